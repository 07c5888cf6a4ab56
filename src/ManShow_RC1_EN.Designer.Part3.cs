/*
 * Lays out channel scroll bars, text boxes and labels, and wires their events.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace ZenvoVel
{
    public partial class ManShow_RC1_EN : Form
    {
        #region -- 初始化 -- 3 --
        /// <summary>
        /// With the default LargeChange of 10, dragging tops out at 259 − 10 + 1 = 250.
        /// </summary>
        private void InitializeComponentPart3()
        {
            Back_PCH7.BackColor = Color.DarkOliveGreen;
            Back_PCH7.Location = new Point(287, 34);
            Back_PCH7.Name = "Back_PCH7";
            Back_PCH7.Size = new Size(22, 139);
            Back_PCH7.TabIndex = 0;
            // 
            // VSB_PCH8
            // 
            VSB_PCH8.Location = new Point(333, 27);
            VSB_PCH8.Maximum = 259;
            VSB_PCH8.Name = "VSB_PCH8";
            VSB_PCH8.Size = new Size(20, 150);
            VSB_PCH8.TabIndex = 47;
            VSB_PCH8.Value = 125;
            VSB_PCH8.MouseLeave += new EventHandler(VSB_PCH8_MouseLeave);
            VSB_PCH8.Scroll += new ScrollEventHandler(VSB_PCH8_Scroll);
            VSB_PCH8.MouseHover += new EventHandler(VSB_PCH8_MouseHover);
            VSB_PCH8.MouseEnter += new EventHandler(VSB_PCH8_MouseEnter);
            // 
            // Back_PCH8
            // 
            Back_PCH8.BackColor = Color.DarkOliveGreen;
            Back_PCH8.Location = new Point(332, 34);
            Back_PCH8.Name = "Back_PCH8";
            Back_PCH8.Size = new Size(22, 139);
            Back_PCH8.TabIndex = 0;
            // 
            // VSB_PCH9
            // 
            VSB_PCH9.Location = new Point(378, 27);
            VSB_PCH9.Maximum = 259;
            VSB_PCH9.Name = "VSB_PCH9";
            VSB_PCH9.Size = new Size(20, 150);
            VSB_PCH9.TabIndex = 48;
            VSB_PCH9.Value = 125;
            VSB_PCH9.MouseLeave += new EventHandler(VSB_PCH9_MouseLeave);
            VSB_PCH9.Scroll += new ScrollEventHandler(VSB_PCH9_Scroll);
            VSB_PCH9.MouseHover += new EventHandler(VSB_PCH9_MouseHover);
            VSB_PCH9.MouseEnter += new EventHandler(VSB_PCH9_MouseEnter);
            // 
            // Back_PCH9
            // 
            Back_PCH9.BackColor = Color.DarkOliveGreen;
            Back_PCH9.Location = new Point(377, 34);
            Back_PCH9.Name = "Back_PCH9";
            Back_PCH9.Size = new Size(22, 139);
            Back_PCH9.TabIndex = 0;
            // 
            // VSB_PCH10
            // 
            VSB_PCH10.Location = new Point(423, 27);
            VSB_PCH10.Maximum = 259;
            VSB_PCH10.Name = "VSB_PCH10";
            VSB_PCH10.Size = new Size(20, 150);
            VSB_PCH10.TabIndex = 49;
            VSB_PCH10.Value = 125;
            VSB_PCH10.MouseLeave += new EventHandler(VSB_PCH10_MouseLeave);
            VSB_PCH10.Scroll += new ScrollEventHandler(VSB_PCH10_Scroll);
            VSB_PCH10.MouseHover += new EventHandler(VSB_PCH10_MouseHover);
            VSB_PCH10.MouseEnter += new EventHandler(VSB_PCH10_MouseEnter);
            // 
            // Back_PCH10
            // 
            Back_PCH10.BackColor = Color.DarkOliveGreen;
            Back_PCH10.Location = new Point(422, 34);
            Back_PCH10.Name = "Back_PCH10";
            Back_PCH10.Size = new Size(22, 139);
            Back_PCH10.TabIndex = 0;
            // 
            // Back_ID
            // 
            Back_ID.BackColor = Color.White;
            Back_ID.Font = new Font("Arial", 9F, FontStyle.Bold);
            Back_ID.ForeColor = Color.DarkOliveGreen;
            Back_ID.Location = new Point(524, 449);
            Back_ID.Name = "Back_ID";
            Back_ID.Size = new Size(77, 40);
            Back_ID.TabIndex = 53;
            Back_ID.Text = "Address";
            Back_ID.TextAlign = ContentAlignment.TopCenter;
            Back_ID.MouseLeave += new EventHandler(Back_ID_MouseLeave);
            Back_ID.MouseHover += new EventHandler(Back_ID_MouseHover);
            groupBox2.Controls.Add(this.Text_SCH22);
            groupBox2.Controls.Add(this.label11);
            groupBox2.Controls.Add(this.Index_SCH22);
            groupBox2.Controls.Add(this.Text_SCH21);
            groupBox2.Controls.Add(this.label13);
            groupBox2.Controls.Add(this.Index_SCH21);
            groupBox2.Controls.Add(this.Text_SCH24);
            groupBox2.Controls.Add(this.Text_SCH23);
            groupBox2.Controls.Add(this.label15);
            groupBox2.Controls.Add(this.Index_SCH24);
            groupBox2.Controls.Add(this.label17);
            groupBox2.Controls.Add(this.Index_SCH23);
            groupBox2.Controls.Add(this.Text_SCH12);
            groupBox2.Controls.Add(this.label77);
            groupBox2.Controls.Add(this.Index_SCH12);
            groupBox2.Controls.Add(this.Text_SCH11);
            groupBox2.Controls.Add(this.label79);
            groupBox2.Controls.Add(this.Index_SCH11);
            groupBox2.Controls.Add(this.Text_SCH20);
            groupBox2.Controls.Add(this.Text_SCH19);
            groupBox2.Controls.Add(this.Text_SCH18);
            groupBox2.Controls.Add(this.Text_SCH17);
            groupBox2.Controls.Add(this.Text_SCH16);
            groupBox2.Controls.Add(this.Text_SCH15);
            groupBox2.Controls.Add(this.Text_SCH14);
            groupBox2.Controls.Add(this.Text_SCH13);
            groupBox2.Controls.Add(this.label81);
            groupBox2.Controls.Add(this.Index_SCH20);
            groupBox2.Controls.Add(this.label83);
            groupBox2.Controls.Add(this.Index_SCH19);
            groupBox2.Controls.Add(this.label85);
            groupBox2.Controls.Add(this.Index_SCH18);
            groupBox2.Controls.Add(this.label87);
            groupBox2.Controls.Add(this.Index_SCH17);
            groupBox2.Controls.Add(this.label89);
            groupBox2.Controls.Add(this.Index_SCH16);
            groupBox2.Controls.Add(this.label91);
            groupBox2.Controls.Add(this.Index_SCH15);
            groupBox2.Controls.Add(this.label93);
            groupBox2.Controls.Add(this.Index_SCH14);
            groupBox2.Controls.Add(this.label95);
            groupBox2.Controls.Add(this.Index_SCH13);
            groupBox2.Controls.Add(this.Text_SCH2);
            groupBox2.Controls.Add(this.label107);
            groupBox2.Controls.Add(this.Index_SCH2);
            groupBox2.Controls.Add(this.Text_SCH1);
            groupBox2.Controls.Add(this.label109);
            groupBox2.Controls.Add(this.Index_SCH1);
            groupBox2.Controls.Add(this.Text_SCH10);
            groupBox2.Controls.Add(this.Text_SCH9);
            groupBox2.Controls.Add(this.Text_SCH8);
            groupBox2.Controls.Add(this.Text_SCH7);
            groupBox2.Controls.Add(this.Text_SCH6);
            groupBox2.Controls.Add(this.Text_SCH5);
            groupBox2.Controls.Add(this.Text_SCH4);
            groupBox2.Controls.Add(this.Text_SCH3);
            groupBox2.Controls.Add(this.label111);
            groupBox2.Controls.Add(this.Index_SCH10);
            groupBox2.Controls.Add(this.label113);
            groupBox2.Controls.Add(this.Index_SCH9);
            groupBox2.Controls.Add(this.label115);
            groupBox2.Controls.Add(this.Index_SCH8);
            groupBox2.Controls.Add(this.label117);
            groupBox2.Controls.Add(this.Index_SCH7);
            groupBox2.Controls.Add(this.label119);
            groupBox2.Controls.Add(this.Index_SCH6);
            groupBox2.Controls.Add(this.label121);
            groupBox2.Controls.Add(this.Index_SCH5);
            groupBox2.Controls.Add(this.label123);
            groupBox2.Controls.Add(this.Index_SCH4);
            groupBox2.Controls.Add(this.label125);
            groupBox2.Controls.Add(this.Index_SCH3);
            groupBox2.Controls.Add(this.VSB_SCH1);
            groupBox2.Controls.Add(this.Back_SCH1);
            groupBox2.Controls.Add(this.VSB_SCH2);
            groupBox2.Controls.Add(this.Back_SCH2);
            groupBox2.Controls.Add(this.VSB_SCH3);
            groupBox2.Controls.Add(this.Back_SCH3);
            groupBox2.Controls.Add(this.VSB_SCH4);
            groupBox2.Controls.Add(this.VSB_SCH5);
            groupBox2.Controls.Add(this.VSB_SCH6);
            groupBox2.Controls.Add(this.VSB_SCH7);
            groupBox2.Controls.Add(this.VSB_SCH8);
            groupBox2.Controls.Add(this.VSB_SCH9);
            groupBox2.Controls.Add(this.VSB_SCH10);
            groupBox2.Controls.Add(this.VSB_SCH11);
            groupBox2.Controls.Add(this.VSB_SCH12);
            groupBox2.Controls.Add(this.VSB_SCH13);
            groupBox2.Controls.Add(this.VSB_SCH14);
            groupBox2.Controls.Add(this.VSB_SCH15);
            groupBox2.Controls.Add(this.VSB_SCH16);
            groupBox2.Controls.Add(this.VSB_SCH17);
            groupBox2.Controls.Add(this.VSB_SCH18);
            groupBox2.Controls.Add(this.VSB_SCH19);
            groupBox2.Controls.Add(this.VSB_SCH20);
            groupBox2.Controls.Add(this.VSB_SCH21);
            groupBox2.Controls.Add(this.VSB_SCH22);
            groupBox2.Controls.Add(this.VSB_SCH23);
            groupBox2.Controls.Add(this.VSB_SCH24);
            groupBox2.Controls.Add(this.Back_SCH4);
            groupBox2.Controls.Add(this.Back_SCH5);
            groupBox2.Controls.Add(this.Back_SCH6);
            groupBox2.Controls.Add(this.Back_SCH7);
            groupBox2.Controls.Add(this.Back_SCH8);
            groupBox2.Controls.Add(this.Back_SCH9);
            groupBox2.Controls.Add(this.Back_SCH10);
            groupBox2.Controls.Add(this.Back_SCH11);
            groupBox2.Controls.Add(this.Back_SCH12);
            groupBox2.Controls.Add(this.Back_SCH13);
            groupBox2.Controls.Add(this.Back_SCH14);
            groupBox2.Controls.Add(this.Back_SCH15);
            groupBox2.Controls.Add(this.Back_SCH16);
            groupBox2.Controls.Add(this.Back_SCH17);
            groupBox2.Controls.Add(this.Back_SCH18);
            groupBox2.Controls.Add(this.Back_SCH19);
            groupBox2.Controls.Add(this.Back_SCH20);
            groupBox2.Controls.Add(this.Back_SCH21);
            groupBox2.Controls.Add(this.Back_SCH22);
            groupBox2.Controls.Add(this.Back_SCH23);
            groupBox2.Controls.Add(this.Back_SCH24);
            // 
            // groupBox2
            // 
            groupBox2.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            groupBox2.ForeColor = Color.White;
            groupBox2.Location = new Point(64, 237);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(1090, 200);
            groupBox2.TabIndex = 102;
            groupBox2.TabStop = false;
            groupBox2.Text = "Equivalent-Speed (Subdivision)";
            // 
            // Text_SCH22
            // 
            Text_SCH22.BackColor = Color.White;
            Text_SCH22.ForeColor = Color.DarkOliveGreen;
            Text_SCH22.Location = new Point(959, 168);
            Text_SCH22.MaxLength = 3;
            Text_SCH22.Name = "Text_SCH22";
            Text_SCH22.Size = new Size(28, 22);
            Text_SCH22.TabIndex = 113;
            Text_SCH22.Text = "1";
            Text_SCH22.TextAlign = HorizontalAlignment.Center;
            Text_SCH22.TextChanged += new EventHandler(Text_SCH22_TextChanged);
            // 
            // label11
            // 
            label11.FlatStyle = FlatStyle.Flat;
            label11.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label11.Location = new Point(958, 161);
            label11.Name = "label11";
            label11.Size = new Size(30, 22);
            label11.TabIndex = 108;
            label11.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH22
            // 
            Index_SCH22.FlatStyle = FlatStyle.Flat;
            Index_SCH22.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH22.Location = new Point(953, 23);
            Index_SCH22.Name = "Index_SCH22";
            Index_SCH22.Size = new Size(40, 20);
            Index_SCH22.TabIndex = 107;
            Index_SCH22.Text = "CH22";
            Index_SCH22.TextAlign = ContentAlignment.TopCenter;
            // 
            // Text_SCH21
            // 
            Text_SCH21.BackColor = Color.White;
            Text_SCH21.ForeColor = Color.DarkOliveGreen;
            Text_SCH21.Location = new Point(914, 168);
            Text_SCH21.MaxLength = 3;
            Text_SCH21.Name = "Text_SCH21";
            Text_SCH21.Size = new Size(28, 22);
            Text_SCH21.TabIndex = 112;
            Text_SCH21.Text = "1";
            Text_SCH21.TextAlign = HorizontalAlignment.Center;
            Text_SCH21.TextChanged += new EventHandler(Text_SCH21_TextChanged);
            // 
            // label13
            // 
            label13.FlatStyle = FlatStyle.Flat;
            label13.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label13.Location = new Point(913, 161);
            label13.Name = "label13";
            label13.Size = new Size(30, 22);
            label13.TabIndex = 110;
            label13.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH21
            // 
            Index_SCH21.FlatStyle = FlatStyle.Flat;
            Index_SCH21.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH21.Location = new Point(908, 23);
            Index_SCH21.Name = "Index_SCH21";
            Index_SCH21.Size = new Size(40, 20);
            Index_SCH21.TabIndex = 106;
            Index_SCH21.Text = "CH21";
            Index_SCH21.TextAlign = ContentAlignment.TopCenter;
            // 
            // Text_SCH24
            // 
            Text_SCH24.BackColor = Color.White;
            Text_SCH24.ForeColor = Color.DarkOliveGreen;
            Text_SCH24.Location = new Point(1049, 168);
            Text_SCH24.MaxLength = 3;
            Text_SCH24.Name = "Text_SCH24";
            Text_SCH24.Size = new Size(28, 22);
            Text_SCH24.TabIndex = 115;
            Text_SCH24.Text = "1";
            Text_SCH24.TextAlign = HorizontalAlignment.Center;
            Text_SCH24.TextChanged += new EventHandler(Text_SCH24_TextChanged);
            // 
            // Text_SCH23
            // 
            Text_SCH23.BackColor = Color.White;
            Text_SCH23.ForeColor = Color.DarkOliveGreen;
            Text_SCH23.Location = new Point(1004, 168);
            Text_SCH23.MaxLength = 3;
            Text_SCH23.Name = "Text_SCH23";
            Text_SCH23.Size = new Size(28, 22);
            Text_SCH23.TabIndex = 114;
            Text_SCH23.Text = "1";
            Text_SCH23.TextAlign = HorizontalAlignment.Center;
            Text_SCH23.TextChanged += new EventHandler(Text_SCH23_TextChanged);
            // 
            // label15
            // 
            label15.FlatStyle = FlatStyle.Flat;
            label15.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label15.Location = new Point(1048, 161);
            label15.Name = "label15";
            label15.Size = new Size(30, 22);
            label15.TabIndex = 105;
            label15.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH24
            // 
            Index_SCH24.FlatStyle = FlatStyle.Flat;
            Index_SCH24.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH24.Location = new Point(1043, 23);
            Index_SCH24.Name = "Index_SCH24";
            Index_SCH24.Size = new Size(40, 20);
            Index_SCH24.TabIndex = 104;
            Index_SCH24.Text = "CH24";
            Index_SCH24.TextAlign = ContentAlignment.TopCenter;
            // 
            // label17
            // 
            label17.FlatStyle = FlatStyle.Flat;
            label17.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label17.Location = new Point(1003, 161);
            label17.Name = "label17";
            label17.Size = new Size(30, 22);
            label17.TabIndex = 103;
            label17.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH23
            // 
            Index_SCH23.FlatStyle = FlatStyle.Flat;
            Index_SCH23.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH23.Location = new Point(998, 23);
            Index_SCH23.Name = "Index_SCH23";
            Index_SCH23.Size = new Size(40, 20);
            Index_SCH23.TabIndex = 100;
            Index_SCH23.Text = "CH23";
            Index_SCH23.TextAlign = ContentAlignment.TopCenter;
            // 
            // Text_SCH12
            // 
            Text_SCH12.BackColor = Color.White;
            Text_SCH12.ForeColor = Color.DarkOliveGreen;
            Text_SCH12.Location = new Point(509, 168);
            Text_SCH12.MaxLength = 3;
            Text_SCH12.Name = "Text_SCH12";
            Text_SCH12.Size = new Size(28, 22);
            Text_SCH12.TabIndex = 81;
            Text_SCH12.Text = "1";
            Text_SCH12.TextAlign = HorizontalAlignment.Center;
            Text_SCH12.TextChanged += new EventHandler(Text_SCH12_TextChanged);
            // 
            // label77
            // 
            label77.FlatStyle = FlatStyle.Flat;
            label77.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label77.Location = new Point(508, 161);
            label77.Name = "label77";
            label77.Size = new Size(30, 22);
            label77.TabIndex = 75;
            label77.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH12
            // 
            Index_SCH12.FlatStyle = FlatStyle.Flat;
            Index_SCH12.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH12.Location = new Point(503, 23);
            Index_SCH12.Name = "Index_SCH12";
            Index_SCH12.Size = new Size(40, 20);
            Index_SCH12.TabIndex = 73;
            Index_SCH12.Text = "CH12";
            Index_SCH12.TextAlign = ContentAlignment.TopCenter;
            // 
            // Text_SCH11
            // 
            Text_SCH11.BackColor = Color.White;
            Text_SCH11.ForeColor = Color.DarkOliveGreen;
            Text_SCH11.Location = new Point(464, 168);
            Text_SCH11.MaxLength = 3;
            Text_SCH11.Name = "Text_SCH11";
            Text_SCH11.Size = new Size(28, 22);
            Text_SCH11.TabIndex = 80;
            Text_SCH11.Text = "1";
            Text_SCH11.TextAlign = HorizontalAlignment.Center;
            Text_SCH11.TextChanged += new EventHandler(Text_SCH11_TextChanged);
            // 
            // label79
            // 
            label79.FlatStyle = FlatStyle.Flat;
            label79.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label79.Location = new Point(463, 161);
            label79.Name = "label79";
            label79.Size = new Size(30, 22);
            label79.TabIndex = 71;
            label79.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH11
            // 
            Index_SCH11.FlatStyle = FlatStyle.Flat;
            Index_SCH11.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH11.Location = new Point(458, 23);
            Index_SCH11.Name = "Index_SCH11";
            Index_SCH11.Size = new Size(40, 20);
            Index_SCH11.TabIndex = 72;
            Index_SCH11.Text = "CH11";
            Index_SCH11.TextAlign = ContentAlignment.TopCenter;
            // 
            // Text_SCH20
            // 
            Text_SCH20.BackColor = Color.White;
            Text_SCH20.ForeColor = Color.DarkOliveGreen;
            Text_SCH20.Location = new Point(869, 168);
            Text_SCH20.MaxLength = 3;
            Text_SCH20.Name = "Text_SCH20";
            Text_SCH20.Size = new Size(28, 22);
            Text_SCH20.TabIndex = 89;
            Text_SCH20.Text = "1";
            Text_SCH20.TextAlign = HorizontalAlignment.Center;
            Text_SCH20.TextChanged += new EventHandler(Text_SCH20_TextChanged);
            // 
            // Text_SCH19
            // 
            Text_SCH19.BackColor = Color.White;
            Text_SCH19.ForeColor = Color.DarkOliveGreen;
            Text_SCH19.Location = new Point(824, 168);
            Text_SCH19.MaxLength = 3;
            Text_SCH19.Name = "Text_SCH19";
            Text_SCH19.Size = new Size(28, 22);
            Text_SCH19.TabIndex = 88;
            Text_SCH19.Text = "1";
            Text_SCH19.TextAlign = HorizontalAlignment.Center;
            Text_SCH19.TextChanged += new EventHandler(Text_SCH19_TextChanged);
            // 
            // Text_SCH18
            // 
            Text_SCH18.BackColor = Color.White;
            Text_SCH18.ForeColor = Color.DarkOliveGreen;
            Text_SCH18.Location = new Point(779, 168);
            Text_SCH18.MaxLength = 3;
            Text_SCH18.Name = "Text_SCH18";
            Text_SCH18.Size = new Size(28, 22);
            Text_SCH18.TabIndex = 87;
            Text_SCH18.Text = "1";
            Text_SCH18.TextAlign = HorizontalAlignment.Center;
            Text_SCH18.TextChanged += new EventHandler(Text_SCH18_TextChanged);
            // 
            // Text_SCH17
            // 
            Text_SCH17.BackColor = Color.White;
            Text_SCH17.ForeColor = Color.DarkOliveGreen;
            Text_SCH17.Location = new Point(734, 168);
            Text_SCH17.MaxLength = 3;
            Text_SCH17.Name = "Text_SCH17";
            Text_SCH17.Size = new Size(28, 22);
            Text_SCH17.TabIndex = 86;
            Text_SCH17.Text = "1";
            Text_SCH17.TextAlign = HorizontalAlignment.Center;
            Text_SCH17.TextChanged += new EventHandler(Text_SCH17_TextChanged);
            // 
            // Text_SCH16
            // 
            Text_SCH16.BackColor = Color.White;
            Text_SCH16.ForeColor = Color.DarkOliveGreen;
            Text_SCH16.Location = new Point(689, 168);
            Text_SCH16.MaxLength = 3;
            Text_SCH16.Name = "Text_SCH16";
            Text_SCH16.Size = new Size(28, 22);
            Text_SCH16.TabIndex = 85;
            Text_SCH16.Text = "1";
            Text_SCH16.TextAlign = HorizontalAlignment.Center;
            Text_SCH16.TextChanged += new EventHandler(Text_SCH16_TextChanged);
            // 
            // Text_SCH15
            // 
            Text_SCH15.BackColor = Color.White;
            Text_SCH15.ForeColor = Color.DarkOliveGreen;
            Text_SCH15.Location = new Point(644, 168);
            Text_SCH15.MaxLength = 3;
            Text_SCH15.Name = "Text_SCH15";
            Text_SCH15.Size = new Size(28, 22);
            Text_SCH15.TabIndex = 84;
            Text_SCH15.Text = "1";
            Text_SCH15.TextAlign = HorizontalAlignment.Center;
            Text_SCH15.TextChanged += new EventHandler(Text_SCH15_TextChanged);
            // 
            // Text_SCH14
            // 
            Text_SCH14.BackColor = Color.White;
            Text_SCH14.ForeColor = Color.DarkOliveGreen;
            Text_SCH14.Location = new Point(599, 168);
            Text_SCH14.MaxLength = 3;
            Text_SCH14.Name = "Text_SCH14";
            Text_SCH14.Size = new Size(28, 22);
            Text_SCH14.TabIndex = 83;
            Text_SCH14.Text = "1";
            Text_SCH14.TextAlign = HorizontalAlignment.Center;
            Text_SCH14.TextChanged += new EventHandler(Text_SCH14_TextChanged);
            // 
            // Text_SCH13
            // 
            Text_SCH13.BackColor = Color.White;
            Text_SCH13.ForeColor = Color.DarkOliveGreen;
            Text_SCH13.Location = new Point(554, 168);
            Text_SCH13.MaxLength = 3;
            Text_SCH13.Name = "Text_SCH13";
            Text_SCH13.Size = new Size(28, 22);
            Text_SCH13.TabIndex = 82;
            Text_SCH13.Text = "1";
            Text_SCH13.TextAlign = HorizontalAlignment.Center;
            Text_SCH13.TextChanged += new EventHandler(Text_SCH13_TextChanged);
            // 
            // label81
            // 
            label81.FlatStyle = FlatStyle.Flat;
            label81.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label81.Location = new Point(868, 161);
            label81.Name = "label81";
            label81.Size = new Size(30, 22);
            label81.TabIndex = 78;
            label81.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH20
            // 
            Index_SCH20.FlatStyle = FlatStyle.Flat;
            Index_SCH20.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH20.Location = new Point(863, 23);
            Index_SCH20.Name = "Index_SCH20";
            Index_SCH20.Size = new Size(40, 20);
            Index_SCH20.TabIndex = 77;
            Index_SCH20.Text = "CH20";
            Index_SCH20.TextAlign = ContentAlignment.TopCenter;
            // 
            // label83
            // 
            label83.FlatStyle = FlatStyle.Flat;
            label83.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label83.Location = new Point(823, 161);
            label83.Name = "label83";
            label83.Size = new Size(30, 22);
            label83.TabIndex = 76;
            label83.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH19
            // 
            Index_SCH19.FlatStyle = FlatStyle.Flat;
            Index_SCH19.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH19.Location = new Point(818, 23);
            Index_SCH19.Name = "Index_SCH19";
            Index_SCH19.Size = new Size(40, 20);
            Index_SCH19.TabIndex = 79;
            Index_SCH19.Text = "CH19";
            Index_SCH19.TextAlign = ContentAlignment.TopCenter;
            // 
            // label85
            // 
            label85.FlatStyle = FlatStyle.Flat;
            label85.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label85.Location = new Point(778, 161);
            label85.Name = "label85";
            label85.Size = new Size(30, 22);
            label85.TabIndex = 70;
            label85.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH18
            // 
            Index_SCH18.FlatStyle = FlatStyle.Flat;
            Index_SCH18.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH18.Location = new Point(773, 23);
            Index_SCH18.Name = "Index_SCH18";
            Index_SCH18.Size = new Size(40, 20);
            Index_SCH18.TabIndex = 56;
            Index_SCH18.Text = "CH18";
            Index_SCH18.TextAlign = ContentAlignment.TopCenter;
            // 
            // label87
            // 
            label87.FlatStyle = FlatStyle.Flat;
            label87.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label87.Location = new Point(733, 161);
            label87.Name = "label87";
            label87.Size = new Size(30, 22);
            label87.TabIndex = 55;
            label87.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH17
            // 
            Index_SCH17.FlatStyle = FlatStyle.Flat;
            Index_SCH17.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH17.Location = new Point(728, 23);
            Index_SCH17.Name = "Index_SCH17";
            Index_SCH17.Size = new Size(40, 20);
            Index_SCH17.TabIndex = 57;
            Index_SCH17.Text = "CH17";
            Index_SCH17.TextAlign = ContentAlignment.TopCenter;
            // 
            // label89
            // 
            label89.FlatStyle = FlatStyle.Flat;
            label89.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label89.Location = new Point(688, 161);
            label89.Name = "label89";
            label89.Size = new Size(30, 22);
            label89.TabIndex = 74;
            label89.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH16
            // 
            Index_SCH16.FlatStyle = FlatStyle.Flat;
            Index_SCH16.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH16.Location = new Point(683, 23);
            Index_SCH16.Name = "Index_SCH16";
            Index_SCH16.Size = new Size(40, 20);
            Index_SCH16.TabIndex = 58;
            Index_SCH16.Text = "CH16";
            Index_SCH16.TextAlign = ContentAlignment.TopCenter;
            // 
            // label91
            // 
            label91.FlatStyle = FlatStyle.Flat;
            label91.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label91.Location = new Point(643, 161);
            label91.Name = "label91";
            label91.Size = new Size(30, 22);
            label91.TabIndex = 51;
            label91.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH15
            // 
            Index_SCH15.FlatStyle = FlatStyle.Flat;
            Index_SCH15.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH15.Location = new Point(638, 23);
            Index_SCH15.Name = "Index_SCH15";
            Index_SCH15.Size = new Size(40, 20);
            Index_SCH15.TabIndex = 50;
            Index_SCH15.Text = "CH15";
            Index_SCH15.TextAlign = ContentAlignment.TopCenter;
            // 
            // label93
            // 
            label93.FlatStyle = FlatStyle.Flat;
            label93.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label93.Location = new Point(598, 161);
            label93.Name = "label93";
            label93.Size = new Size(30, 22);
            label93.TabIndex = 52;
            label93.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH14
            // 
            Index_SCH14.FlatStyle = FlatStyle.Flat;
            Index_SCH14.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH14.Location = new Point(593, 23);
            Index_SCH14.Name = "Index_SCH14";
            Index_SCH14.Size = new Size(40, 20);
            Index_SCH14.TabIndex = 54;
            Index_SCH14.Text = "CH14";
            Index_SCH14.TextAlign = ContentAlignment.TopCenter;
            // 
            // label95
            // 
            label95.FlatStyle = FlatStyle.Flat;
            label95.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label95.Location = new Point(553, 161);
            label95.Name = "label95";
            label95.Size = new Size(30, 22);
            label95.TabIndex = 53;
            label95.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH13
            // 
            Index_SCH13.FlatStyle = FlatStyle.Flat;
            Index_SCH13.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH13.Location = new Point(548, 23);
            Index_SCH13.Name = "Index_SCH13";
            Index_SCH13.Size = new Size(40, 20);
            Index_SCH13.TabIndex = 66;
            Index_SCH13.Text = "CH13";
            Index_SCH13.TextAlign = ContentAlignment.TopCenter;
            // 
            // Text_SCH2
            // 
            Text_SCH2.BackColor = Color.White;
            Text_SCH2.ForeColor = Color.DarkOliveGreen;
            Text_SCH2.Location = new Point(59, 168);
            Text_SCH2.MaxLength = 3;
            Text_SCH2.Name = "Text_SCH2";
            Text_SCH2.Size = new Size(28, 22);
            Text_SCH2.TabIndex = 23;
            Text_SCH2.Text = "1";
            Text_SCH2.TextAlign = HorizontalAlignment.Center;
            Text_SCH2.TextChanged += new EventHandler(Text_SCH2_TextChanged);
            // 
            // label107
            // 
            label107.FlatStyle = FlatStyle.Flat;
            label107.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label107.Location = new Point(58, 161);
            label107.Name = "label107";
            label107.Size = new Size(30, 22);
            label107.TabIndex = 0;
            label107.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH2
            // 
            Index_SCH2.FlatStyle = FlatStyle.Flat;
            Index_SCH2.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH2.Location = new Point(53, 23);
            Index_SCH2.Name = "Index_SCH2";
            Index_SCH2.Size = new Size(40, 20);
            Index_SCH2.TabIndex = 0;
            Index_SCH2.Text = "CH2";
            Index_SCH2.TextAlign = ContentAlignment.TopCenter;
            // 
            // Text_SCH1
            // 
            Text_SCH1.BackColor = Color.White;
            Text_SCH1.ForeColor = Color.DarkOliveGreen;
            Text_SCH1.Location = new Point(14, 168);
            Text_SCH1.MaxLength = 3;
            Text_SCH1.Name = "Text_SCH1";
            Text_SCH1.Size = new Size(28, 22);
            Text_SCH1.TabIndex = 21;
            Text_SCH1.Text = "1";
            Text_SCH1.TextAlign = HorizontalAlignment.Center;
            Text_SCH1.TextChanged += new EventHandler(Text_SCH1_TextChanged);
            // 
            // label109
            // 
            label109.FlatStyle = FlatStyle.Flat;
            label109.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label109.Location = new Point(13, 161);
            label109.Name = "label109";
            label109.Size = new Size(30, 22);
            label109.TabIndex = 0;
            label109.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH1
            // 
            Index_SCH1.FlatStyle = FlatStyle.Flat;
            Index_SCH1.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH1.Location = new Point(8, 23);
            Index_SCH1.Name = "Index_SCH1";
            Index_SCH1.Size = new Size(40, 20);
            Index_SCH1.TabIndex = 0;
            Index_SCH1.Text = "CH1";
            Index_SCH1.TextAlign = ContentAlignment.TopCenter;
            // 
            // Text_SCH10
            // 
            Text_SCH10.BackColor = Color.White;
            Text_SCH10.ForeColor = Color.DarkOliveGreen;
            Text_SCH10.Location = new Point(419, 168);
            Text_SCH10.MaxLength = 3;
            Text_SCH10.Name = "Text_SCH10";
            Text_SCH10.Size = new Size(28, 22);
            Text_SCH10.TabIndex = 39;
            Text_SCH10.Text = "1";
            Text_SCH10.TextAlign = HorizontalAlignment.Center;
            Text_SCH10.TextChanged += new EventHandler(Text_SCH10_TextChanged);
            // 
            // Text_SCH9
            // 
            Text_SCH9.BackColor = Color.White;
            Text_SCH9.ForeColor = Color.DarkOliveGreen;
            Text_SCH9.Location = new Point(374, 168);
            Text_SCH9.MaxLength = 3;
            Text_SCH9.Name = "Text_SCH9";
            Text_SCH9.Size = new Size(28, 22);
            Text_SCH9.TabIndex = 37;
            Text_SCH9.Text = "1";
            Text_SCH9.TextAlign = HorizontalAlignment.Center;
            Text_SCH9.TextChanged += new EventHandler(Text_SCH9_TextChanged);
            // 
            // Text_SCH8
            // 
            Text_SCH8.BackColor = Color.White;
            Text_SCH8.ForeColor = Color.DarkOliveGreen;
            Text_SCH8.Location = new Point(329, 168);
            Text_SCH8.MaxLength = 3;
            Text_SCH8.Name = "Text_SCH8";
            Text_SCH8.Size = new Size(28, 22);
            Text_SCH8.TabIndex = 35;
            Text_SCH8.Text = "1";
            Text_SCH8.TextAlign = HorizontalAlignment.Center;
            Text_SCH8.TextChanged += new EventHandler(Text_SCH8_TextChanged);
            // 
            // Text_SCH7
            // 
            Text_SCH7.BackColor = Color.White;
            Text_SCH7.ForeColor = Color.DarkOliveGreen;
            Text_SCH7.Location = new Point(284, 168);
            Text_SCH7.MaxLength = 3;
            Text_SCH7.Name = "Text_SCH7";
            Text_SCH7.Size = new Size(28, 22);
            Text_SCH7.TabIndex = 33;
            Text_SCH7.Text = "1";
            Text_SCH7.TextAlign = HorizontalAlignment.Center;
            Text_SCH7.TextChanged += new EventHandler(Text_SCH7_TextChanged);
            // 
            // Text_SCH6
            // 
            Text_SCH6.BackColor = Color.White;
            Text_SCH6.ForeColor = Color.DarkOliveGreen;
            Text_SCH6.Location = new Point(239, 168);
            Text_SCH6.MaxLength = 3;
            Text_SCH6.Name = "Text_SCH6";
            Text_SCH6.Size = new Size(28, 22);
            Text_SCH6.TabIndex = 31;
            Text_SCH6.Text = "1";
            Text_SCH6.TextAlign = HorizontalAlignment.Center;
            Text_SCH6.TextChanged += new EventHandler(Text_SCH6_TextChanged);
            // 
            // Text_SCH5
            // 
            Text_SCH5.BackColor = Color.White;
            Text_SCH5.ForeColor = Color.DarkOliveGreen;
            Text_SCH5.Location = new Point(194, 168);
            Text_SCH5.MaxLength = 3;
            Text_SCH5.Name = "Text_SCH5";
            Text_SCH5.Size = new Size(28, 22);
            Text_SCH5.TabIndex = 29;
            Text_SCH5.Text = "1";
            Text_SCH5.TextAlign = HorizontalAlignment.Center;
            Text_SCH5.TextChanged += new EventHandler(Text_SCH5_TextChanged);
            // 
            // Text_SCH4
            // 
            Text_SCH4.BackColor = Color.White;
            Text_SCH4.ForeColor = Color.DarkOliveGreen;
            Text_SCH4.Location = new Point(149, 168);
            Text_SCH4.MaxLength = 3;
            Text_SCH4.Name = "Text_SCH4";
            Text_SCH4.Size = new Size(28, 22);
            Text_SCH4.TabIndex = 27;
            Text_SCH4.Text = "1";
            Text_SCH4.TextAlign = HorizontalAlignment.Center;
            Text_SCH4.TextChanged += new EventHandler(Text_SCH4_TextChanged);
            // 
            // Text_SCH3
            // 
            Text_SCH3.BackColor = Color.White;
            Text_SCH3.ForeColor = Color.DarkOliveGreen;
            Text_SCH3.Location = new Point(104, 168);
            Text_SCH3.MaxLength = 3;
            Text_SCH3.Name = "Text_SCH3";
            Text_SCH3.Size = new Size(28, 22);
            Text_SCH3.TabIndex = 25;
            Text_SCH3.Text = "1";
            Text_SCH3.TextAlign = HorizontalAlignment.Center;
            Text_SCH3.TextChanged += new EventHandler(Text_SCH3_TextChanged);
            // 
            // label111
            // 
            label111.FlatStyle = FlatStyle.Flat;
            label111.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label111.Location = new Point(418, 161);
            label111.Name = "label111";
            label111.Size = new Size(30, 22);
            label111.TabIndex = 0;
            label111.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH10
            // 
            Index_SCH10.FlatStyle = FlatStyle.Flat;
            Index_SCH10.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH10.Location = new Point(413, 23);
            Index_SCH10.Name = "Index_SCH10";
            Index_SCH10.Size = new Size(40, 20);
            Index_SCH10.TabIndex = 0;
            Index_SCH10.Text = "CH10";
            Index_SCH10.TextAlign = ContentAlignment.TopCenter;
            // 
            // label113
            // 
            label113.FlatStyle = FlatStyle.Flat;
            label113.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label113.Location = new Point(373, 161);
            label113.Name = "label113";
            label113.Size = new Size(30, 22);
            label113.TabIndex = 0;
            label113.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH9
            // 
            Index_SCH9.FlatStyle = FlatStyle.Flat;
            Index_SCH9.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH9.Location = new Point(368, 23);
            Index_SCH9.Name = "Index_SCH9";
            Index_SCH9.Size = new Size(40, 20);
            Index_SCH9.TabIndex = 0;
            Index_SCH9.Text = "CH9";
            Index_SCH9.TextAlign = ContentAlignment.TopCenter;
            // 
            // label115
            // 
            label115.FlatStyle = FlatStyle.Flat;
            label115.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label115.Location = new Point(328, 161);
            label115.Name = "label115";
            label115.Size = new Size(30, 22);
            label115.TabIndex = 0;
            label115.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH8
            // 
            Index_SCH8.FlatStyle = FlatStyle.Flat;
            Index_SCH8.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH8.Location = new Point(323, 23);
            Index_SCH8.Name = "Index_SCH8";
            Index_SCH8.Size = new Size(40, 20);
            Index_SCH8.TabIndex = 0;
            Index_SCH8.Text = "CH8";
            Index_SCH8.TextAlign = ContentAlignment.TopCenter;
            // 
            // label117
            // 
            label117.FlatStyle = FlatStyle.Flat;
            label117.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label117.Location = new Point(283, 161);
            label117.Name = "label117";
            label117.Size = new Size(30, 22);
            label117.TabIndex = 0;
            label117.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH7
            // 
            Index_SCH7.FlatStyle = FlatStyle.Flat;
            Index_SCH7.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH7.Location = new Point(278, 23);
            Index_SCH7.Name = "Index_SCH7";
            Index_SCH7.Size = new Size(40, 20);
            Index_SCH7.TabIndex = 0;
            Index_SCH7.Text = "CH7";
            Index_SCH7.TextAlign = ContentAlignment.TopCenter;
            // 
            // label119
            // 
            label119.FlatStyle = FlatStyle.Flat;
            label119.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label119.Location = new Point(238, 161);
            label119.Name = "label119";
            label119.Size = new Size(30, 22);
            label119.TabIndex = 0;
            label119.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH6
            // 
            Index_SCH6.FlatStyle = FlatStyle.Flat;
            Index_SCH6.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH6.Location = new Point(233, 23);
            Index_SCH6.Name = "Index_SCH6";
            Index_SCH6.Size = new Size(40, 20);
            Index_SCH6.TabIndex = 0;
            Index_SCH6.Text = "CH6";
            Index_SCH6.TextAlign = ContentAlignment.TopCenter;
            // 
            // label121
            // 
            label121.FlatStyle = FlatStyle.Flat;
            label121.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label121.Location = new Point(193, 161);
            label121.Name = "label121";
            label121.Size = new Size(30, 22);
            label121.TabIndex = 0;
            label121.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH5
            // 
            Index_SCH5.FlatStyle = FlatStyle.Flat;
            Index_SCH5.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH5.Location = new Point(188, 23);
            Index_SCH5.Name = "Index_SCH5";
            Index_SCH5.Size = new Size(40, 20);
            Index_SCH5.TabIndex = 0;
            Index_SCH5.Text = "CH5";
            Index_SCH5.TextAlign = ContentAlignment.TopCenter;
            // 
            // label123
            // 
            label123.FlatStyle = FlatStyle.Flat;
            label123.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label123.Location = new Point(148, 161);
            label123.Name = "label123";
            label123.Size = new Size(30, 22);
            label123.TabIndex = 0;
            label123.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH4
            // 
            Index_SCH4.FlatStyle = FlatStyle.Flat;
            Index_SCH4.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH4.Location = new Point(143, 23);
            Index_SCH4.Name = "Index_SCH4";
            Index_SCH4.Size = new Size(40, 20);
            Index_SCH4.TabIndex = 0;
            Index_SCH4.Text = "CH4";
            Index_SCH4.TextAlign = ContentAlignment.TopCenter;
            // 
            // label125
            // 
            label125.FlatStyle = FlatStyle.Flat;
            label125.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            label125.Location = new Point(103, 161);
            label125.Name = "label125";
            label125.Size = new Size(30, 22);
            label125.TabIndex = 0;
            label125.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Index_SCH3
            // 
            Index_SCH3.FlatStyle = FlatStyle.Flat;
            Index_SCH3.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            Index_SCH3.Location = new Point(98, 23);
            Index_SCH3.Name = "Index_SCH3";
            Index_SCH3.Size = new Size(40, 20);
            Index_SCH3.TabIndex = 0;
            Index_SCH3.Text = "CH3";
            Index_SCH3.TextAlign = ContentAlignment.TopCenter;
            // 
            // VSB_SCH1
            // 
            VSB_SCH1.Location = new Point(18, 27);
            VSB_SCH1.Maximum = 259;
            VSB_SCH1.Minimum = 1;
            VSB_SCH1.Name = "VSB_SCH1";
            VSB_SCH1.Size = new Size(20, 150);
            VSB_SCH1.TabIndex = 40;
            VSB_SCH1.Value = 1;
            VSB_SCH1.MouseLeave += new EventHandler(VSB_SCH1_MouseLeave);
            VSB_SCH1.Scroll += new ScrollEventHandler(VSB_SCH1_Scroll);
            VSB_SCH1.MouseHover += new EventHandler(VSB_SCH1_MouseHover);
            VSB_SCH1.MouseEnter += new EventHandler(VSB_SCH1_MouseEnter);
            // 
            // Back_SCH1
            // 
            Back_SCH1.BackColor = Color.DarkOliveGreen;
            Back_SCH1.Location = new Point(17, 34);
            Back_SCH1.Name = "Back_SCH1";
            Back_SCH1.Size = new Size(22, 139);
            Back_SCH1.TabIndex = 0;
            // 
            // VSB_SCH2
            // 
            VSB_SCH2.Location = new Point(63, 27);
            VSB_SCH2.Maximum = 259;
            VSB_SCH2.Minimum = 1;
            VSB_SCH2.Name = "VSB_SCH2";
            VSB_SCH2.Size = new Size(20, 150);
            VSB_SCH2.TabIndex = 41;
            VSB_SCH2.Value = 1;
            VSB_SCH2.MouseLeave += new EventHandler(VSB_SCH2_MouseLeave);
            VSB_SCH2.Scroll += new ScrollEventHandler(VSB_SCH2_Scroll);
            VSB_SCH2.MouseHover += new EventHandler(VSB_SCH2_MouseHover);
            VSB_SCH2.MouseEnter += new EventHandler(VSB_SCH2_MouseEnter);
            // 
            // Back_SCH2
            // 
            Back_SCH2.BackColor = Color.DarkOliveGreen;
            Back_SCH2.Location = new Point(62, 34);
            Back_SCH2.Name = "Back_SCH2";
            Back_SCH2.Size = new Size(22, 139);
            Back_SCH2.TabIndex = 0;
            // 
            // VSB_SCH3
            // 
            VSB_SCH3.Location = new Point(108, 27);
            VSB_SCH3.Maximum = 259;
            VSB_SCH3.Minimum = 1;
            VSB_SCH3.Name = "VSB_SCH3";
            VSB_SCH3.Size = new Size(20, 150);
            VSB_SCH3.TabIndex = 42;
            VSB_SCH3.Value = 1;
            VSB_SCH3.MouseLeave += new EventHandler(VSB_SCH3_MouseLeave);
            VSB_SCH3.Scroll += new ScrollEventHandler(VSB_SCH3_Scroll);
            VSB_SCH3.MouseHover += new EventHandler(VSB_SCH3_MouseHover);
            VSB_SCH3.MouseEnter += new EventHandler(VSB_SCH3_MouseEnter);
            // 
            // Back_SCH3
            // 
            Back_SCH3.BackColor = Color.DarkOliveGreen;
            Back_SCH3.Location = new Point(107, 34);
            Back_SCH3.Name = "Back_SCH3";
            Back_SCH3.Size = new Size(22, 139);
            Back_SCH3.TabIndex = 0;
            // 
            // VSB_SCH4
            // 
            VSB_SCH4.Location = new Point(153, 27);
            VSB_SCH4.Maximum = 259;
            VSB_SCH4.Minimum = 1;
            VSB_SCH4.Name = "VSB_SCH4";
            VSB_SCH4.Size = new Size(20, 150);
            VSB_SCH4.TabIndex = 43;
            VSB_SCH4.Value = 1;
            VSB_SCH4.MouseLeave += new EventHandler(VSB_SCH4_MouseLeave);
            VSB_SCH4.Scroll += new ScrollEventHandler(VSB_SCH4_Scroll);
            VSB_SCH4.MouseHover += new EventHandler(VSB_SCH4_MouseHover);
            VSB_SCH4.MouseEnter += new EventHandler(VSB_SCH4_MouseEnter);
            // 
            // VSB_SCH5
            // 
            VSB_SCH5.Location = new Point(198, 27);
            VSB_SCH5.Maximum = 259;
            VSB_SCH5.Minimum = 1;
            VSB_SCH5.Name = "VSB_SCH5";
            VSB_SCH5.Size = new Size(20, 150);
            VSB_SCH5.TabIndex = 44;
            VSB_SCH5.Value = 1;
            VSB_SCH5.MouseLeave += new EventHandler(VSB_SCH5_MouseLeave);
            VSB_SCH5.Scroll += new ScrollEventHandler(VSB_SCH5_Scroll);
            VSB_SCH5.MouseHover += new EventHandler(VSB_SCH5_MouseHover);
            VSB_SCH5.MouseEnter += new EventHandler(VSB_SCH5_MouseEnter);
            // 
            // VSB_SCH6
            // 
            VSB_SCH6.Location = new Point(243, 27);
            VSB_SCH6.Maximum = 259;
            VSB_SCH6.Minimum = 1;
            VSB_SCH6.Name = "VSB_SCH6";
            VSB_SCH6.Size = new Size(20, 150);
            VSB_SCH6.TabIndex = 45;
            VSB_SCH6.Value = 1;
            VSB_SCH6.MouseLeave += new EventHandler(VSB_SCH6_MouseLeave);
            VSB_SCH6.Scroll += new ScrollEventHandler(VSB_SCH6_Scroll);
            VSB_SCH6.MouseHover += new EventHandler(VSB_SCH6_MouseHover);
            VSB_SCH6.MouseEnter += new EventHandler(VSB_SCH6_MouseEnter);
            // 
            // VSB_SCH7
            // 
            VSB_SCH7.Location = new Point(288, 27);
            VSB_SCH7.Maximum = 259;
            VSB_SCH7.Minimum = 1;
            VSB_SCH7.Name = "VSB_SCH7";
            VSB_SCH7.Size = new Size(20, 150);
            VSB_SCH7.TabIndex = 46;
            VSB_SCH7.Value = 1;
            VSB_SCH7.MouseLeave += new EventHandler(VSB_SCH7_MouseLeave);
            VSB_SCH7.Scroll += new ScrollEventHandler(VSB_SCH7_Scroll);
            VSB_SCH7.MouseHover += new EventHandler(VSB_SCH7_MouseHover);
            VSB_SCH7.MouseEnter += new EventHandler(VSB_SCH7_MouseEnter);
            // 
            // VSB_SCH8
            // 
            VSB_SCH8.Location = new Point(333, 27);
            VSB_SCH8.Maximum = 259;
            VSB_SCH8.Minimum = 1;
            VSB_SCH8.Name = "VSB_SCH8";
            VSB_SCH8.Size = new Size(20, 150);
            VSB_SCH8.TabIndex = 47;
            VSB_SCH8.Value = 1;
            VSB_SCH8.MouseLeave += new EventHandler(VSB_SCH8_MouseLeave);
            VSB_SCH8.Scroll += new ScrollEventHandler(VSB_SCH8_Scroll);
            VSB_SCH8.MouseHover += new EventHandler(VSB_SCH8_MouseHover);
            VSB_SCH8.MouseEnter += new EventHandler(VSB_SCH8_MouseEnter);
            // 
            // VSB_SCH9
            // 
            VSB_SCH9.Location = new Point(378, 27);
            VSB_SCH9.Maximum = 259;
            VSB_SCH9.Minimum = 1;
            VSB_SCH9.Name = "VSB_SCH9";
            VSB_SCH9.Size = new Size(20, 150);
            VSB_SCH9.TabIndex = 48;
            VSB_SCH9.Value = 1;
            VSB_SCH9.MouseLeave += new EventHandler(VSB_SCH9_MouseLeave);
            VSB_SCH9.Scroll += new ScrollEventHandler(VSB_SCH9_Scroll);
            VSB_SCH9.MouseHover += new EventHandler(VSB_SCH9_MouseHover);
            VSB_SCH9.MouseEnter += new EventHandler(VSB_SCH9_MouseEnter);
            // 
            // VSB_SCH10
            // 
            VSB_SCH10.Location = new Point(423, 27);
            VSB_SCH10.Maximum = 259;
            VSB_SCH10.Minimum = 1;
            VSB_SCH10.Name = "VSB_SCH10";
            VSB_SCH10.Size = new Size(20, 150);
            VSB_SCH10.TabIndex = 49;
            VSB_SCH10.Value = 1;
            VSB_SCH10.MouseLeave += new EventHandler(VSB_SCH10_MouseLeave);
            VSB_SCH10.Scroll += new ScrollEventHandler(VSB_SCH10_Scroll);
            VSB_SCH10.MouseHover += new EventHandler(VSB_SCH10_MouseHover);
            VSB_SCH10.MouseEnter += new EventHandler(VSB_SCH10_MouseEnter);
            // 
            // VSB_SCH11
            // 
            VSB_SCH11.Location = new Point(468, 27);
            VSB_SCH11.Maximum = 259;
            VSB_SCH11.Minimum = 1;
            VSB_SCH11.Name = "VSB_SCH11";
            VSB_SCH11.Size = new Size(20, 150);
            VSB_SCH11.TabIndex = 90;
            VSB_SCH11.Value = 1;
            VSB_SCH11.MouseLeave += new EventHandler(VSB_SCH11_MouseLeave);
            VSB_SCH11.Scroll += new ScrollEventHandler(VSB_SCH11_Scroll);
            VSB_SCH11.MouseHover += new EventHandler(VSB_SCH11_MouseHover);
            VSB_SCH11.MouseEnter += new EventHandler(VSB_SCH11_MouseEnter);
            // 
            // VSB_SCH12
            // 
            VSB_SCH12.Location = new Point(513, 27);
            VSB_SCH12.Maximum = 259;
            VSB_SCH12.Minimum = 1;
            VSB_SCH12.Name = "VSB_SCH12";
            VSB_SCH12.Size = new Size(20, 150);
            VSB_SCH12.TabIndex = 91;
            VSB_SCH12.Value = 1;
            VSB_SCH12.MouseLeave += new EventHandler(VSB_SCH12_MouseLeave);
            VSB_SCH12.Scroll += new ScrollEventHandler(VSB_SCH12_Scroll);
            VSB_SCH12.MouseHover += new EventHandler(VSB_SCH12_MouseHover);
            VSB_SCH12.MouseEnter += new EventHandler(VSB_SCH12_MouseEnter);
            // 
            // VSB_SCH13
            // 
            VSB_SCH13.Location = new Point(558, 27);
            VSB_SCH13.Maximum = 259;
            VSB_SCH13.Minimum = 1;
            VSB_SCH13.Name = "VSB_SCH13";
            VSB_SCH13.Size = new Size(20, 150);
            VSB_SCH13.TabIndex = 92;
            VSB_SCH13.Value = 1;
            VSB_SCH13.MouseLeave += new EventHandler(VSB_SCH13_MouseLeave);
            VSB_SCH13.Scroll += new ScrollEventHandler(VSB_SCH13_Scroll);
            VSB_SCH13.MouseHover += new EventHandler(VSB_SCH13_MouseHover);
            VSB_SCH13.MouseEnter += new EventHandler(VSB_SCH13_MouseEnter);
            // 
            // VSB_SCH14
            // 
            VSB_SCH14.Location = new Point(603, 27);
            VSB_SCH14.Maximum = 259;
            VSB_SCH14.Minimum = 1;
            VSB_SCH14.Name = "VSB_SCH14";
            VSB_SCH14.Size = new Size(20, 150);
            VSB_SCH14.TabIndex = 93;
            VSB_SCH14.Value = 1;
            VSB_SCH14.MouseLeave += new EventHandler(VSB_SCH14_MouseLeave);
            VSB_SCH14.Scroll += new ScrollEventHandler(VSB_SCH14_Scroll);
            VSB_SCH14.MouseHover += new EventHandler(VSB_SCH14_MouseHover);
            VSB_SCH14.MouseEnter += new EventHandler(VSB_SCH14_MouseEnter);
            // 
            // VSB_SCH15
            // 
            VSB_SCH15.Location = new Point(648, 27);
            VSB_SCH15.Maximum = 259;
            VSB_SCH15.Minimum = 1;
            VSB_SCH15.Name = "VSB_SCH15";
            VSB_SCH15.Size = new Size(20, 150);
            VSB_SCH15.TabIndex = 94;
            VSB_SCH15.Value = 1;
            VSB_SCH15.MouseLeave += new EventHandler(VSB_SCH15_MouseLeave);
            VSB_SCH15.Scroll += new ScrollEventHandler(VSB_SCH15_Scroll);
            VSB_SCH15.MouseHover += new EventHandler(VSB_SCH15_MouseHover);
            VSB_SCH15.MouseEnter += new EventHandler(VSB_SCH15_MouseEnter);
        }
        #endregion
    }
}
