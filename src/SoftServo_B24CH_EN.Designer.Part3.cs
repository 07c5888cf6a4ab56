/*
 * Continues the channel form's layout: the last PCH scroll bars, the address label, and the
 * subdivision group with per-channel CH1–CH24 controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZenvoVel
{
    public partial class SoftServo_B24CH_EN : Form
    {
        /// <summary>
        /// Every control used here must already be constructed.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // 
            // Back_PCH7
            // 
            this.Back_PCH7.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_PCH7.Location = new System.Drawing.Point(287, 34);
            this.Back_PCH7.Name = "Back_PCH7";
            this.Back_PCH7.Size = new System.Drawing.Size(22, 139);
            this.Back_PCH7.TabIndex = 0;
            // 
            // VSB_PCH8
            // 
            this.VSB_PCH8.Location = new System.Drawing.Point(333, 27);
            this.VSB_PCH8.Maximum = 259;
            this.VSB_PCH8.Name = "VSB_PCH8";
            this.VSB_PCH8.Size = new System.Drawing.Size(20, 150);
            this.VSB_PCH8.TabIndex = 47;
            this.VSB_PCH8.Value = 125;
            this.VSB_PCH8.MouseLeave += new System.EventHandler(this.VSB_PCH8_MouseLeave);
            this.VSB_PCH8.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH8_Scroll);
            this.VSB_PCH8.MouseHover += new System.EventHandler(this.VSB_PCH8_MouseHover);
            this.VSB_PCH8.MouseEnter += new System.EventHandler(this.VSB_PCH8_MouseEnter);
            // 
            // Back_PCH8
            // 
            this.Back_PCH8.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_PCH8.Location = new System.Drawing.Point(332, 34);
            this.Back_PCH8.Name = "Back_PCH8";
            this.Back_PCH8.Size = new System.Drawing.Size(22, 139);
            this.Back_PCH8.TabIndex = 0;
            // 
            // VSB_PCH9
            // 
            this.VSB_PCH9.Location = new System.Drawing.Point(378, 27);
            this.VSB_PCH9.Maximum = 259;
            this.VSB_PCH9.Name = "VSB_PCH9";
            this.VSB_PCH9.Size = new System.Drawing.Size(20, 150);
            this.VSB_PCH9.TabIndex = 48;
            this.VSB_PCH9.Value = 125;
            this.VSB_PCH9.MouseLeave += new System.EventHandler(this.VSB_PCH9_MouseLeave);
            this.VSB_PCH9.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH9_Scroll);
            this.VSB_PCH9.MouseHover += new System.EventHandler(this.VSB_PCH9_MouseHover);
            this.VSB_PCH9.MouseEnter += new System.EventHandler(this.VSB_PCH9_MouseEnter);
            // 
            // Back_PCH9
            // 
            this.Back_PCH9.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_PCH9.Location = new System.Drawing.Point(377, 34);
            this.Back_PCH9.Name = "Back_PCH9";
            this.Back_PCH9.Size = new System.Drawing.Size(22, 139);
            this.Back_PCH9.TabIndex = 0;
            // 
            // VSB_PCH10
            // 
            this.VSB_PCH10.Location = new System.Drawing.Point(423, 27);
            this.VSB_PCH10.Maximum = 259;
            this.VSB_PCH10.Name = "VSB_PCH10";
            this.VSB_PCH10.Size = new System.Drawing.Size(20, 150);
            this.VSB_PCH10.TabIndex = 49;
            this.VSB_PCH10.Value = 125;
            this.VSB_PCH10.MouseLeave += new System.EventHandler(this.VSB_PCH10_MouseLeave);
            this.VSB_PCH10.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH10_Scroll);
            this.VSB_PCH10.MouseHover += new System.EventHandler(this.VSB_PCH10_MouseHover);
            this.VSB_PCH10.MouseEnter += new System.EventHandler(this.VSB_PCH10_MouseEnter);
            // 
            // Back_PCH10
            // 
            this.Back_PCH10.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_PCH10.Location = new System.Drawing.Point(422, 34);
            this.Back_PCH10.Name = "Back_PCH10";
            this.Back_PCH10.Size = new System.Drawing.Size(22, 139);
            this.Back_PCH10.TabIndex = 0;
            // 
            // Back_ID
            // 
            this.Back_ID.BackColor = System.Drawing.Color.White;
            this.Back_ID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_ID.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_ID.Location = new System.Drawing.Point(524, 449);
            this.Back_ID.Name = "Back_ID";
            this.Back_ID.Size = new System.Drawing.Size(77, 40);
            this.Back_ID.TabIndex = 53;
            this.Back_ID.Text = "Address";
            this.Back_ID.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_ID.MouseLeave += new System.EventHandler(this.Back_ID_MouseLeave);
            this.Back_ID.MouseHover += new System.EventHandler(this.Back_ID_MouseHover);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Text_SCH22);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.Index_SCH22);
            this.groupBox2.Controls.Add(this.Text_SCH21);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.Index_SCH21);
            this.groupBox2.Controls.Add(this.Text_SCH24);
            this.groupBox2.Controls.Add(this.Text_SCH23);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.Index_SCH24);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.Index_SCH23);
            this.groupBox2.Controls.Add(this.Text_SCH12);
            this.groupBox2.Controls.Add(this.label77);
            this.groupBox2.Controls.Add(this.Index_SCH12);
            this.groupBox2.Controls.Add(this.Text_SCH11);
            this.groupBox2.Controls.Add(this.label79);
            this.groupBox2.Controls.Add(this.Index_SCH11);
            this.groupBox2.Controls.Add(this.Text_SCH20);
            this.groupBox2.Controls.Add(this.Text_SCH19);
            this.groupBox2.Controls.Add(this.Text_SCH18);
            this.groupBox2.Controls.Add(this.Text_SCH17);
            this.groupBox2.Controls.Add(this.Text_SCH16);
            this.groupBox2.Controls.Add(this.Text_SCH15);
            this.groupBox2.Controls.Add(this.Text_SCH14);
            this.groupBox2.Controls.Add(this.Text_SCH13);
            this.groupBox2.Controls.Add(this.label81);
            this.groupBox2.Controls.Add(this.Index_SCH20);
            this.groupBox2.Controls.Add(this.label83);
            this.groupBox2.Controls.Add(this.Index_SCH19);
            this.groupBox2.Controls.Add(this.label85);
            this.groupBox2.Controls.Add(this.Index_SCH18);
            this.groupBox2.Controls.Add(this.label87);
            this.groupBox2.Controls.Add(this.Index_SCH17);
            this.groupBox2.Controls.Add(this.label89);
            this.groupBox2.Controls.Add(this.Index_SCH16);
            this.groupBox2.Controls.Add(this.label91);
            this.groupBox2.Controls.Add(this.Index_SCH15);
            this.groupBox2.Controls.Add(this.label93);
            this.groupBox2.Controls.Add(this.Index_SCH14);
            this.groupBox2.Controls.Add(this.label95);
            this.groupBox2.Controls.Add(this.Index_SCH13);
            this.groupBox2.Controls.Add(this.Text_SCH2);
            this.groupBox2.Controls.Add(this.label107);
            this.groupBox2.Controls.Add(this.Index_SCH2);
            this.groupBox2.Controls.Add(this.Text_SCH1);
            this.groupBox2.Controls.Add(this.label109);
            this.groupBox2.Controls.Add(this.Index_SCH1);
            this.groupBox2.Controls.Add(this.Text_SCH10);
            this.groupBox2.Controls.Add(this.Text_SCH9);
            this.groupBox2.Controls.Add(this.Text_SCH8);
            this.groupBox2.Controls.Add(this.Text_SCH7);
            this.groupBox2.Controls.Add(this.Text_SCH6);
            this.groupBox2.Controls.Add(this.Text_SCH5);
            this.groupBox2.Controls.Add(this.Text_SCH4);
            this.groupBox2.Controls.Add(this.Text_SCH3);
            this.groupBox2.Controls.Add(this.label111);
            this.groupBox2.Controls.Add(this.Index_SCH10);
            this.groupBox2.Controls.Add(this.label113);
            this.groupBox2.Controls.Add(this.Index_SCH9);
            this.groupBox2.Controls.Add(this.label115);
            this.groupBox2.Controls.Add(this.Index_SCH8);
            this.groupBox2.Controls.Add(this.label117);
            this.groupBox2.Controls.Add(this.Index_SCH7);
            this.groupBox2.Controls.Add(this.label119);
            this.groupBox2.Controls.Add(this.Index_SCH6);
            this.groupBox2.Controls.Add(this.label121);
            this.groupBox2.Controls.Add(this.Index_SCH5);
            this.groupBox2.Controls.Add(this.label123);
            this.groupBox2.Controls.Add(this.Index_SCH4);
            this.groupBox2.Controls.Add(this.label125);
            this.groupBox2.Controls.Add(this.Index_SCH3);
            this.groupBox2.Controls.Add(this.VSB_SCH1);
            this.groupBox2.Controls.Add(this.Back_SCH1);
            this.groupBox2.Controls.Add(this.VSB_SCH2);
            this.groupBox2.Controls.Add(this.Back_SCH2);
            this.groupBox2.Controls.Add(this.VSB_SCH3);
            this.groupBox2.Controls.Add(this.Back_SCH3);
            this.groupBox2.Controls.Add(this.VSB_SCH4);
            this.groupBox2.Controls.Add(this.VSB_SCH5);
            this.groupBox2.Controls.Add(this.VSB_SCH6);
            this.groupBox2.Controls.Add(this.VSB_SCH7);
            this.groupBox2.Controls.Add(this.VSB_SCH8);
            this.groupBox2.Controls.Add(this.VSB_SCH9);
            this.groupBox2.Controls.Add(this.VSB_SCH10);
            this.groupBox2.Controls.Add(this.VSB_SCH11);
            this.groupBox2.Controls.Add(this.VSB_SCH12);
            this.groupBox2.Controls.Add(this.VSB_SCH13);
            this.groupBox2.Controls.Add(this.VSB_SCH14);
            this.groupBox2.Controls.Add(this.VSB_SCH15);
            this.groupBox2.Controls.Add(this.VSB_SCH16);
            this.groupBox2.Controls.Add(this.VSB_SCH17);
            this.groupBox2.Controls.Add(this.VSB_SCH18);
            this.groupBox2.Controls.Add(this.VSB_SCH19);
            this.groupBox2.Controls.Add(this.VSB_SCH20);
            this.groupBox2.Controls.Add(this.VSB_SCH21);
            this.groupBox2.Controls.Add(this.VSB_SCH22);
            this.groupBox2.Controls.Add(this.VSB_SCH23);
            this.groupBox2.Controls.Add(this.VSB_SCH24);
            this.groupBox2.Controls.Add(this.Back_SCH4);
            this.groupBox2.Controls.Add(this.Back_SCH5);
            this.groupBox2.Controls.Add(this.Back_SCH6);
            this.groupBox2.Controls.Add(this.Back_SCH7);
            this.groupBox2.Controls.Add(this.Back_SCH8);
            this.groupBox2.Controls.Add(this.Back_SCH9);
            this.groupBox2.Controls.Add(this.Back_SCH10);
            this.groupBox2.Controls.Add(this.Back_SCH11);
            this.groupBox2.Controls.Add(this.Back_SCH12);
            this.groupBox2.Controls.Add(this.Back_SCH13);
            this.groupBox2.Controls.Add(this.Back_SCH14);
            this.groupBox2.Controls.Add(this.Back_SCH15);
            this.groupBox2.Controls.Add(this.Back_SCH16);
            this.groupBox2.Controls.Add(this.Back_SCH17);
            this.groupBox2.Controls.Add(this.Back_SCH18);
            this.groupBox2.Controls.Add(this.Back_SCH19);
            this.groupBox2.Controls.Add(this.Back_SCH20);
            this.groupBox2.Controls.Add(this.Back_SCH21);
            this.groupBox2.Controls.Add(this.Back_SCH22);
            this.groupBox2.Controls.Add(this.Back_SCH23);
            this.groupBox2.Controls.Add(this.Back_SCH24);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(64, 237);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1090, 200);
            this.groupBox2.TabIndex = 102;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Equivalent-Speed (Subdivision)";
            // 
            // Text_SCH22
            // 
            this.Text_SCH22.BackColor = System.Drawing.Color.White;
            this.Text_SCH22.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH22.Location = new System.Drawing.Point(959, 168);
            this.Text_SCH22.MaxLength = 3;
            this.Text_SCH22.Name = "Text_SCH22";
            this.Text_SCH22.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH22.TabIndex = 113;
            this.Text_SCH22.Text = "1";
            this.Text_SCH22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH22.TextChanged += new System.EventHandler(this.Text_SCH22_TextChanged);
            // 
            // label11
            // 
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(958, 161);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(30, 22);
            this.label11.TabIndex = 108;
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH22
            // 
            this.Index_SCH22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH22.Location = new System.Drawing.Point(953, 23);
            this.Index_SCH22.Name = "Index_SCH22";
            this.Index_SCH22.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH22.TabIndex = 107;
            this.Index_SCH22.Text = "CH22";
            this.Index_SCH22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Text_SCH21
            // 
            this.Text_SCH21.BackColor = System.Drawing.Color.White;
            this.Text_SCH21.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH21.Location = new System.Drawing.Point(914, 168);
            this.Text_SCH21.MaxLength = 3;
            this.Text_SCH21.Name = "Text_SCH21";
            this.Text_SCH21.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH21.TabIndex = 112;
            this.Text_SCH21.Text = "1";
            this.Text_SCH21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH21.TextChanged += new System.EventHandler(this.Text_SCH21_TextChanged);
            // 
            // label13
            // 
            this.label13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label13.Location = new System.Drawing.Point(913, 161);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(30, 22);
            this.label13.TabIndex = 110;
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH21
            // 
            this.Index_SCH21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH21.Location = new System.Drawing.Point(908, 23);
            this.Index_SCH21.Name = "Index_SCH21";
            this.Index_SCH21.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH21.TabIndex = 106;
            this.Index_SCH21.Text = "CH21";
            this.Index_SCH21.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Text_SCH24
            // 
            this.Text_SCH24.BackColor = System.Drawing.Color.White;
            this.Text_SCH24.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH24.Location = new System.Drawing.Point(1049, 168);
            this.Text_SCH24.MaxLength = 3;
            this.Text_SCH24.Name = "Text_SCH24";
            this.Text_SCH24.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH24.TabIndex = 115;
            this.Text_SCH24.Text = "1";
            this.Text_SCH24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH24.TextChanged += new System.EventHandler(this.Text_SCH24_TextChanged);
            // 
            // Text_SCH23
            // 
            this.Text_SCH23.BackColor = System.Drawing.Color.White;
            this.Text_SCH23.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH23.Location = new System.Drawing.Point(1004, 168);
            this.Text_SCH23.MaxLength = 3;
            this.Text_SCH23.Name = "Text_SCH23";
            this.Text_SCH23.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH23.TabIndex = 114;
            this.Text_SCH23.Text = "1";
            this.Text_SCH23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH23.TextChanged += new System.EventHandler(this.Text_SCH23_TextChanged);
            // 
            // label15
            // 
            this.label15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label15.Location = new System.Drawing.Point(1048, 161);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(30, 22);
            this.label15.TabIndex = 105;
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH24
            // 
            this.Index_SCH24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH24.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH24.Location = new System.Drawing.Point(1043, 23);
            this.Index_SCH24.Name = "Index_SCH24";
            this.Index_SCH24.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH24.TabIndex = 104;
            this.Index_SCH24.Text = "CH24";
            this.Index_SCH24.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label17
            // 
            this.label17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label17.Location = new System.Drawing.Point(1003, 161);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(30, 22);
            this.label17.TabIndex = 103;
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH23
            // 
            this.Index_SCH23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH23.Location = new System.Drawing.Point(998, 23);
            this.Index_SCH23.Name = "Index_SCH23";
            this.Index_SCH23.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH23.TabIndex = 100;
            this.Index_SCH23.Text = "CH23";
            this.Index_SCH23.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Text_SCH12
            // 
            this.Text_SCH12.BackColor = System.Drawing.Color.White;
            this.Text_SCH12.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH12.Location = new System.Drawing.Point(509, 168);
            this.Text_SCH12.MaxLength = 3;
            this.Text_SCH12.Name = "Text_SCH12";
            this.Text_SCH12.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH12.TabIndex = 81;
            this.Text_SCH12.Text = "1";
            this.Text_SCH12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH12.TextChanged += new System.EventHandler(this.Text_SCH12_TextChanged);
            // 
            // label77
            // 
            this.label77.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label77.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label77.Location = new System.Drawing.Point(508, 161);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(30, 22);
            this.label77.TabIndex = 75;
            this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH12
            // 
            this.Index_SCH12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH12.Location = new System.Drawing.Point(503, 23);
            this.Index_SCH12.Name = "Index_SCH12";
            this.Index_SCH12.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH12.TabIndex = 73;
            this.Index_SCH12.Text = "CH12";
            this.Index_SCH12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Text_SCH11
            // 
            this.Text_SCH11.BackColor = System.Drawing.Color.White;
            this.Text_SCH11.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH11.Location = new System.Drawing.Point(464, 168);
            this.Text_SCH11.MaxLength = 3;
            this.Text_SCH11.Name = "Text_SCH11";
            this.Text_SCH11.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH11.TabIndex = 80;
            this.Text_SCH11.Text = "1";
            this.Text_SCH11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH11.TextChanged += new System.EventHandler(this.Text_SCH11_TextChanged);
            // 
            // label79
            // 
            this.label79.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label79.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label79.Location = new System.Drawing.Point(463, 161);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(30, 22);
            this.label79.TabIndex = 71;
            this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH11
            // 
            this.Index_SCH11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH11.Location = new System.Drawing.Point(458, 23);
            this.Index_SCH11.Name = "Index_SCH11";
            this.Index_SCH11.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH11.TabIndex = 72;
            this.Index_SCH11.Text = "CH11";
            this.Index_SCH11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Text_SCH20
            // 
            this.Text_SCH20.BackColor = System.Drawing.Color.White;
            this.Text_SCH20.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH20.Location = new System.Drawing.Point(869, 168);
            this.Text_SCH20.MaxLength = 3;
            this.Text_SCH20.Name = "Text_SCH20";
            this.Text_SCH20.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH20.TabIndex = 89;
            this.Text_SCH20.Text = "1";
            this.Text_SCH20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH20.TextChanged += new System.EventHandler(this.Text_SCH20_TextChanged);
            // 
            // Text_SCH19
            // 
            this.Text_SCH19.BackColor = System.Drawing.Color.White;
            this.Text_SCH19.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH19.Location = new System.Drawing.Point(824, 168);
            this.Text_SCH19.MaxLength = 3;
            this.Text_SCH19.Name = "Text_SCH19";
            this.Text_SCH19.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH19.TabIndex = 88;
            this.Text_SCH19.Text = "1";
            this.Text_SCH19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH19.TextChanged += new System.EventHandler(this.Text_SCH19_TextChanged);
            // 
            // Text_SCH18
            // 
            this.Text_SCH18.BackColor = System.Drawing.Color.White;
            this.Text_SCH18.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH18.Location = new System.Drawing.Point(779, 168);
            this.Text_SCH18.MaxLength = 3;
            this.Text_SCH18.Name = "Text_SCH18";
            this.Text_SCH18.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH18.TabIndex = 87;
            this.Text_SCH18.Text = "1";
            this.Text_SCH18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH18.TextChanged += new System.EventHandler(this.Text_SCH18_TextChanged);
            // 
            // Text_SCH17
            // 
            this.Text_SCH17.BackColor = System.Drawing.Color.White;
            this.Text_SCH17.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH17.Location = new System.Drawing.Point(734, 168);
            this.Text_SCH17.MaxLength = 3;
            this.Text_SCH17.Name = "Text_SCH17";
            this.Text_SCH17.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH17.TabIndex = 86;
            this.Text_SCH17.Text = "1";
            this.Text_SCH17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH17.TextChanged += new System.EventHandler(this.Text_SCH17_TextChanged);
            // 
            // Text_SCH16
            // 
            this.Text_SCH16.BackColor = System.Drawing.Color.White;
            this.Text_SCH16.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH16.Location = new System.Drawing.Point(689, 168);
            this.Text_SCH16.MaxLength = 3;
            this.Text_SCH16.Name = "Text_SCH16";
            this.Text_SCH16.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH16.TabIndex = 85;
            this.Text_SCH16.Text = "1";
            this.Text_SCH16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH16.TextChanged += new System.EventHandler(this.Text_SCH16_TextChanged);
            // 
            // Text_SCH15
            // 
            this.Text_SCH15.BackColor = System.Drawing.Color.White;
            this.Text_SCH15.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH15.Location = new System.Drawing.Point(644, 168);
            this.Text_SCH15.MaxLength = 3;
            this.Text_SCH15.Name = "Text_SCH15";
            this.Text_SCH15.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH15.TabIndex = 84;
            this.Text_SCH15.Text = "1";
            this.Text_SCH15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH15.TextChanged += new System.EventHandler(this.Text_SCH15_TextChanged);
            // 
            // Text_SCH14
            // 
            this.Text_SCH14.BackColor = System.Drawing.Color.White;
            this.Text_SCH14.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH14.Location = new System.Drawing.Point(599, 168);
            this.Text_SCH14.MaxLength = 3;
            this.Text_SCH14.Name = "Text_SCH14";
            this.Text_SCH14.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH14.TabIndex = 83;
            this.Text_SCH14.Text = "1";
            this.Text_SCH14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH14.TextChanged += new System.EventHandler(this.Text_SCH14_TextChanged);
            // 
            // Text_SCH13
            // 
            this.Text_SCH13.BackColor = System.Drawing.Color.White;
            this.Text_SCH13.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH13.Location = new System.Drawing.Point(554, 168);
            this.Text_SCH13.MaxLength = 3;
            this.Text_SCH13.Name = "Text_SCH13";
            this.Text_SCH13.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH13.TabIndex = 82;
            this.Text_SCH13.Text = "1";
            this.Text_SCH13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH13.TextChanged += new System.EventHandler(this.Text_SCH13_TextChanged);
            // 
            // label81
            // 
            this.label81.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label81.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label81.Location = new System.Drawing.Point(868, 161);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(30, 22);
            this.label81.TabIndex = 78;
            this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH20
            // 
            this.Index_SCH20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH20.Location = new System.Drawing.Point(863, 23);
            this.Index_SCH20.Name = "Index_SCH20";
            this.Index_SCH20.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH20.TabIndex = 77;
            this.Index_SCH20.Text = "CH20";
            this.Index_SCH20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label83
            // 
            this.label83.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label83.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label83.Location = new System.Drawing.Point(823, 161);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(30, 22);
            this.label83.TabIndex = 76;
            this.label83.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH19
            // 
            this.Index_SCH19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH19.Location = new System.Drawing.Point(818, 23);
            this.Index_SCH19.Name = "Index_SCH19";
            this.Index_SCH19.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH19.TabIndex = 79;
            this.Index_SCH19.Text = "CH19";
            this.Index_SCH19.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label85
            // 
            this.label85.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label85.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label85.Location = new System.Drawing.Point(778, 161);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(30, 22);
            this.label85.TabIndex = 70;
            this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH18
            // 
            this.Index_SCH18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH18.Location = new System.Drawing.Point(773, 23);
            this.Index_SCH18.Name = "Index_SCH18";
            this.Index_SCH18.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH18.TabIndex = 56;
            this.Index_SCH18.Text = "CH18";
            this.Index_SCH18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label87
            // 
            this.label87.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label87.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label87.Location = new System.Drawing.Point(733, 161);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(30, 22);
            this.label87.TabIndex = 55;
            this.label87.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH17
            // 
            this.Index_SCH17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH17.Location = new System.Drawing.Point(728, 23);
            this.Index_SCH17.Name = "Index_SCH17";
            this.Index_SCH17.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH17.TabIndex = 57;
            this.Index_SCH17.Text = "CH17";
            this.Index_SCH17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label89
            // 
            this.label89.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label89.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label89.Location = new System.Drawing.Point(688, 161);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(30, 22);
            this.label89.TabIndex = 74;
            this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH16
            // 
            this.Index_SCH16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH16.Location = new System.Drawing.Point(683, 23);
            this.Index_SCH16.Name = "Index_SCH16";
            this.Index_SCH16.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH16.TabIndex = 58;
            this.Index_SCH16.Text = "CH16";
            this.Index_SCH16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label91
            // 
            this.label91.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label91.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label91.Location = new System.Drawing.Point(643, 161);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(30, 22);
            this.label91.TabIndex = 51;
            this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH15
            // 
            this.Index_SCH15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH15.Location = new System.Drawing.Point(638, 23);
            this.Index_SCH15.Name = "Index_SCH15";
            this.Index_SCH15.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH15.TabIndex = 50;
            this.Index_SCH15.Text = "CH15";
            this.Index_SCH15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label93
            // 
            this.label93.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label93.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label93.Location = new System.Drawing.Point(598, 161);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(30, 22);
            this.label93.TabIndex = 52;
            this.label93.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH14
            // 
            this.Index_SCH14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH14.Location = new System.Drawing.Point(593, 23);
            this.Index_SCH14.Name = "Index_SCH14";
            this.Index_SCH14.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH14.TabIndex = 54;
            this.Index_SCH14.Text = "CH14";
            this.Index_SCH14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label95
            // 
            this.label95.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label95.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label95.Location = new System.Drawing.Point(553, 161);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(30, 22);
            this.label95.TabIndex = 53;
            this.label95.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH13
            // 
            this.Index_SCH13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH13.Location = new System.Drawing.Point(548, 23);
            this.Index_SCH13.Name = "Index_SCH13";
            this.Index_SCH13.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH13.TabIndex = 66;
            this.Index_SCH13.Text = "CH13";
            this.Index_SCH13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Text_SCH2
            // 
            this.Text_SCH2.BackColor = System.Drawing.Color.White;
            this.Text_SCH2.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH2.Location = new System.Drawing.Point(59, 168);
            this.Text_SCH2.MaxLength = 3;
            this.Text_SCH2.Name = "Text_SCH2";
            this.Text_SCH2.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH2.TabIndex = 23;
            this.Text_SCH2.Text = "1";
            this.Text_SCH2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH2.TextChanged += new System.EventHandler(this.Text_SCH2_TextChanged);
            // 
            // label107
            // 
            this.label107.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label107.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label107.Location = new System.Drawing.Point(58, 161);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(30, 22);
            this.label107.TabIndex = 0;
            this.label107.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH2
            // 
            this.Index_SCH2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH2.Location = new System.Drawing.Point(53, 23);
            this.Index_SCH2.Name = "Index_SCH2";
            this.Index_SCH2.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH2.TabIndex = 0;
            this.Index_SCH2.Text = "CH2";
            this.Index_SCH2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Text_SCH1
            // 
            this.Text_SCH1.BackColor = System.Drawing.Color.White;
            this.Text_SCH1.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH1.Location = new System.Drawing.Point(14, 168);
            this.Text_SCH1.MaxLength = 3;
            this.Text_SCH1.Name = "Text_SCH1";
            this.Text_SCH1.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH1.TabIndex = 21;
            this.Text_SCH1.Text = "1";
            this.Text_SCH1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH1.TextChanged += new System.EventHandler(this.Text_SCH1_TextChanged);
            // 
            // label109
            // 
            this.label109.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label109.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label109.Location = new System.Drawing.Point(13, 161);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(30, 22);
            this.label109.TabIndex = 0;
            this.label109.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH1
            // 
            this.Index_SCH1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH1.Location = new System.Drawing.Point(8, 23);
            this.Index_SCH1.Name = "Index_SCH1";
            this.Index_SCH1.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH1.TabIndex = 0;
            this.Index_SCH1.Text = "CH1";
            this.Index_SCH1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Text_SCH10
            // 
            this.Text_SCH10.BackColor = System.Drawing.Color.White;
            this.Text_SCH10.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH10.Location = new System.Drawing.Point(419, 168);
            this.Text_SCH10.MaxLength = 3;
            this.Text_SCH10.Name = "Text_SCH10";
            this.Text_SCH10.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH10.TabIndex = 39;
            this.Text_SCH10.Text = "1";
            this.Text_SCH10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH10.TextChanged += new System.EventHandler(this.Text_SCH10_TextChanged);
            // 
            // Text_SCH9
            // 
            this.Text_SCH9.BackColor = System.Drawing.Color.White;
            this.Text_SCH9.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH9.Location = new System.Drawing.Point(374, 168);
            this.Text_SCH9.MaxLength = 3;
            this.Text_SCH9.Name = "Text_SCH9";
            this.Text_SCH9.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH9.TabIndex = 37;
            this.Text_SCH9.Text = "1";
            this.Text_SCH9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH9.TextChanged += new System.EventHandler(this.Text_SCH9_TextChanged);
            // 
            // Text_SCH8
            // 
            this.Text_SCH8.BackColor = System.Drawing.Color.White;
            this.Text_SCH8.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH8.Location = new System.Drawing.Point(329, 168);
            this.Text_SCH8.MaxLength = 3;
            this.Text_SCH8.Name = "Text_SCH8";
            this.Text_SCH8.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH8.TabIndex = 35;
            this.Text_SCH8.Text = "1";
            this.Text_SCH8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH8.TextChanged += new System.EventHandler(this.Text_SCH8_TextChanged);
            // 
            // Text_SCH7
            // 
            this.Text_SCH7.BackColor = System.Drawing.Color.White;
            this.Text_SCH7.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH7.Location = new System.Drawing.Point(284, 168);
            this.Text_SCH7.MaxLength = 3;
            this.Text_SCH7.Name = "Text_SCH7";
            this.Text_SCH7.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH7.TabIndex = 33;
            this.Text_SCH7.Text = "1";
            this.Text_SCH7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH7.TextChanged += new System.EventHandler(this.Text_SCH7_TextChanged);
            // 
            // Text_SCH6
            // 
            this.Text_SCH6.BackColor = System.Drawing.Color.White;
            this.Text_SCH6.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH6.Location = new System.Drawing.Point(239, 168);
            this.Text_SCH6.MaxLength = 3;
            this.Text_SCH6.Name = "Text_SCH6";
            this.Text_SCH6.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH6.TabIndex = 31;
            this.Text_SCH6.Text = "1";
            this.Text_SCH6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH6.TextChanged += new System.EventHandler(this.Text_SCH6_TextChanged);
            // 
            // Text_SCH5
            // 
            this.Text_SCH5.BackColor = System.Drawing.Color.White;
            this.Text_SCH5.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH5.Location = new System.Drawing.Point(194, 168);
            this.Text_SCH5.MaxLength = 3;
            this.Text_SCH5.Name = "Text_SCH5";
            this.Text_SCH5.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH5.TabIndex = 29;
            this.Text_SCH5.Text = "1";
            this.Text_SCH5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH5.TextChanged += new System.EventHandler(this.Text_SCH5_TextChanged);
            // 
            // Text_SCH4
            // 
            this.Text_SCH4.BackColor = System.Drawing.Color.White;
            this.Text_SCH4.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH4.Location = new System.Drawing.Point(149, 168);
            this.Text_SCH4.MaxLength = 3;
            this.Text_SCH4.Name = "Text_SCH4";
            this.Text_SCH4.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH4.TabIndex = 27;
            this.Text_SCH4.Text = "1";
            this.Text_SCH4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH4.TextChanged += new System.EventHandler(this.Text_SCH4_TextChanged);
            // 
            // Text_SCH3
            // 
            this.Text_SCH3.BackColor = System.Drawing.Color.White;
            this.Text_SCH3.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_SCH3.Location = new System.Drawing.Point(104, 168);
            this.Text_SCH3.MaxLength = 3;
            this.Text_SCH3.Name = "Text_SCH3";
            this.Text_SCH3.Size = new System.Drawing.Size(28, 22);
            this.Text_SCH3.TabIndex = 25;
            this.Text_SCH3.Text = "1";
            this.Text_SCH3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_SCH3.TextChanged += new System.EventHandler(this.Text_SCH3_TextChanged);
            // 
            // label111
            // 
            this.label111.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label111.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label111.Location = new System.Drawing.Point(418, 161);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(30, 22);
            this.label111.TabIndex = 0;
            this.label111.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH10
            // 
            this.Index_SCH10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH10.Location = new System.Drawing.Point(413, 23);
            this.Index_SCH10.Name = "Index_SCH10";
            this.Index_SCH10.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH10.TabIndex = 0;
            this.Index_SCH10.Text = "CH10";
            this.Index_SCH10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label113
            // 
            this.label113.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label113.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label113.Location = new System.Drawing.Point(373, 161);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(30, 22);
            this.label113.TabIndex = 0;
            this.label113.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH9
            // 
            this.Index_SCH9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH9.Location = new System.Drawing.Point(368, 23);
            this.Index_SCH9.Name = "Index_SCH9";
            this.Index_SCH9.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH9.TabIndex = 0;
            this.Index_SCH9.Text = "CH9";
            this.Index_SCH9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label115
            // 
            this.label115.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label115.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label115.Location = new System.Drawing.Point(328, 161);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(30, 22);
            this.label115.TabIndex = 0;
            this.label115.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH8
            // 
            this.Index_SCH8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH8.Location = new System.Drawing.Point(323, 23);
            this.Index_SCH8.Name = "Index_SCH8";
            this.Index_SCH8.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH8.TabIndex = 0;
            this.Index_SCH8.Text = "CH8";
            this.Index_SCH8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label117
            // 
            this.label117.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label117.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label117.Location = new System.Drawing.Point(283, 161);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(30, 22);
            this.label117.TabIndex = 0;
            this.label117.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH7
            // 
            this.Index_SCH7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH7.Location = new System.Drawing.Point(278, 23);
            this.Index_SCH7.Name = "Index_SCH7";
            this.Index_SCH7.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH7.TabIndex = 0;
            this.Index_SCH7.Text = "CH7";
            this.Index_SCH7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label119
            // 
            this.label119.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label119.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label119.Location = new System.Drawing.Point(238, 161);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(30, 22);
            this.label119.TabIndex = 0;
            this.label119.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH6
            // 
            this.Index_SCH6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH6.Location = new System.Drawing.Point(233, 23);
            this.Index_SCH6.Name = "Index_SCH6";
            this.Index_SCH6.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH6.TabIndex = 0;
            this.Index_SCH6.Text = "CH6";
            this.Index_SCH6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label121
            // 
            this.label121.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label121.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label121.Location = new System.Drawing.Point(193, 161);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(30, 22);
            this.label121.TabIndex = 0;
            this.label121.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH5
            // 
            this.Index_SCH5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH5.Location = new System.Drawing.Point(188, 23);
            this.Index_SCH5.Name = "Index_SCH5";
            this.Index_SCH5.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH5.TabIndex = 0;
            this.Index_SCH5.Text = "CH5";
            this.Index_SCH5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label123
            // 
            this.label123.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label123.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label123.Location = new System.Drawing.Point(148, 161);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(30, 22);
            this.label123.TabIndex = 0;
            this.label123.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH4
            // 
            this.Index_SCH4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH4.Location = new System.Drawing.Point(143, 23);
            this.Index_SCH4.Name = "Index_SCH4";
            this.Index_SCH4.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH4.TabIndex = 0;
            this.Index_SCH4.Text = "CH4";
            this.Index_SCH4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label125
            // 
            this.label125.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label125.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label125.Location = new System.Drawing.Point(103, 161);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(30, 22);
            this.label125.TabIndex = 0;
            this.label125.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Index_SCH3
            // 
            this.Index_SCH3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Index_SCH3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Index_SCH3.Location = new System.Drawing.Point(98, 23);
            this.Index_SCH3.Name = "Index_SCH3";
            this.Index_SCH3.Size = new System.Drawing.Size(40, 20);
            this.Index_SCH3.TabIndex = 0;
            this.Index_SCH3.Text = "CH3";
            this.Index_SCH3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // VSB_SCH1
            // 
            this.VSB_SCH1.Location = new System.Drawing.Point(18, 27);
            this.VSB_SCH1.Maximum = 259;
            this.VSB_SCH1.Minimum = 1;
            this.VSB_SCH1.Name = "VSB_SCH1";
            this.VSB_SCH1.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH1.TabIndex = 40;
            this.VSB_SCH1.Value = 1;
            this.VSB_SCH1.MouseLeave += new System.EventHandler(this.VSB_SCH1_MouseLeave);
            this.VSB_SCH1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH1_Scroll);
            this.VSB_SCH1.MouseHover += new System.EventHandler(this.VSB_SCH1_MouseHover);
            this.VSB_SCH1.MouseEnter += new System.EventHandler(this.VSB_SCH1_MouseEnter);
            // 
            // Back_SCH1
            // 
            this.Back_SCH1.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH1.Location = new System.Drawing.Point(17, 34);
            this.Back_SCH1.Name = "Back_SCH1";
            this.Back_SCH1.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH1.TabIndex = 0;
            // 
            // VSB_SCH2
            // 
            this.VSB_SCH2.Location = new System.Drawing.Point(63, 27);
            this.VSB_SCH2.Maximum = 259;
            this.VSB_SCH2.Minimum = 1;
            this.VSB_SCH2.Name = "VSB_SCH2";
            this.VSB_SCH2.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH2.TabIndex = 41;
            this.VSB_SCH2.Value = 1;
            this.VSB_SCH2.MouseLeave += new System.EventHandler(this.VSB_SCH2_MouseLeave);
            this.VSB_SCH2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH2_Scroll);
            this.VSB_SCH2.MouseHover += new System.EventHandler(this.VSB_SCH2_MouseHover);
            this.VSB_SCH2.MouseEnter += new System.EventHandler(this.VSB_SCH2_MouseEnter);
            // 
            // Back_SCH2
            // 
            this.Back_SCH2.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH2.Location = new System.Drawing.Point(62, 34);
            this.Back_SCH2.Name = "Back_SCH2";
            this.Back_SCH2.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH2.TabIndex = 0;
            // 
            // VSB_SCH3
            // 
            this.VSB_SCH3.Location = new System.Drawing.Point(108, 27);
            this.VSB_SCH3.Maximum = 259;
            this.VSB_SCH3.Minimum = 1;
            this.VSB_SCH3.Name = "VSB_SCH3";
            this.VSB_SCH3.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH3.TabIndex = 42;
            this.VSB_SCH3.Value = 1;
            this.VSB_SCH3.MouseLeave += new System.EventHandler(this.VSB_SCH3_MouseLeave);
            this.VSB_SCH3.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH3_Scroll);
            this.VSB_SCH3.MouseHover += new System.EventHandler(this.VSB_SCH3_MouseHover);
            this.VSB_SCH3.MouseEnter += new System.EventHandler(this.VSB_SCH3_MouseEnter);
            // 
            // Back_SCH3
            // 
            this.Back_SCH3.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH3.Location = new System.Drawing.Point(107, 34);
            this.Back_SCH3.Name = "Back_SCH3";
            this.Back_SCH3.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH3.TabIndex = 0;
            // 
            // VSB_SCH4
            // 
            this.VSB_SCH4.Location = new System.Drawing.Point(153, 27);
            this.VSB_SCH4.Maximum = 259;
            this.VSB_SCH4.Minimum = 1;
            this.VSB_SCH4.Name = "VSB_SCH4";
            this.VSB_SCH4.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH4.TabIndex = 43;
            this.VSB_SCH4.Value = 1;
            this.VSB_SCH4.MouseLeave += new System.EventHandler(this.VSB_SCH4_MouseLeave);
            this.VSB_SCH4.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH4_Scroll);
            this.VSB_SCH4.MouseHover += new System.EventHandler(this.VSB_SCH4_MouseHover);
            this.VSB_SCH4.MouseEnter += new System.EventHandler(this.VSB_SCH4_MouseEnter);
            // 
            // VSB_SCH5
            // 
            this.VSB_SCH5.Location = new System.Drawing.Point(198, 27);
            this.VSB_SCH5.Maximum = 259;
            this.VSB_SCH5.Minimum = 1;
            this.VSB_SCH5.Name = "VSB_SCH5";
            this.VSB_SCH5.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH5.TabIndex = 44;
            this.VSB_SCH5.Value = 1;
            this.VSB_SCH5.MouseLeave += new System.EventHandler(this.VSB_SCH5_MouseLeave);
            this.VSB_SCH5.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH5_Scroll);
            this.VSB_SCH5.MouseHover += new System.EventHandler(this.VSB_SCH5_MouseHover);
            this.VSB_SCH5.MouseEnter += new System.EventHandler(this.VSB_SCH5_MouseEnter);
            // 
            // VSB_SCH6
            // 
            this.VSB_SCH6.Location = new System.Drawing.Point(243, 27);
            this.VSB_SCH6.Maximum = 259;
            this.VSB_SCH6.Minimum = 1;
            this.VSB_SCH6.Name = "VSB_SCH6";
            this.VSB_SCH6.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH6.TabIndex = 45;
            this.VSB_SCH6.Value = 1;
            this.VSB_SCH6.MouseLeave += new System.EventHandler(this.VSB_SCH6_MouseLeave);
            this.VSB_SCH6.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH6_Scroll);
            this.VSB_SCH6.MouseHover += new System.EventHandler(this.VSB_SCH6_MouseHover);
            this.VSB_SCH6.MouseEnter += new System.EventHandler(this.VSB_SCH6_MouseEnter);
            // 
            // VSB_SCH7
            // 
            this.VSB_SCH7.Location = new System.Drawing.Point(288, 27);
            this.VSB_SCH7.Maximum = 259;
            this.VSB_SCH7.Minimum = 1;
            this.VSB_SCH7.Name = "VSB_SCH7";
            this.VSB_SCH7.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH7.TabIndex = 46;
            this.VSB_SCH7.Value = 1;
            this.VSB_SCH7.MouseLeave += new System.EventHandler(this.VSB_SCH7_MouseLeave);
            this.VSB_SCH7.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH7_Scroll);
            this.VSB_SCH7.MouseHover += new System.EventHandler(this.VSB_SCH7_MouseHover);
            this.VSB_SCH7.MouseEnter += new System.EventHandler(this.VSB_SCH7_MouseEnter);
            // 
            // VSB_SCH8
            // 
            this.VSB_SCH8.Location = new System.Drawing.Point(333, 27);
            this.VSB_SCH8.Maximum = 259;
            this.VSB_SCH8.Minimum = 1;
            this.VSB_SCH8.Name = "VSB_SCH8";
            this.VSB_SCH8.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH8.TabIndex = 47;
            this.VSB_SCH8.Value = 1;
            this.VSB_SCH8.MouseLeave += new System.EventHandler(this.VSB_SCH8_MouseLeave);
            this.VSB_SCH8.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH8_Scroll);
            this.VSB_SCH8.MouseHover += new System.EventHandler(this.VSB_SCH8_MouseHover);
            this.VSB_SCH8.MouseEnter += new System.EventHandler(this.VSB_SCH8_MouseEnter);
            // 
            // VSB_SCH9
            // 
            this.VSB_SCH9.Location = new System.Drawing.Point(378, 27);
            this.VSB_SCH9.Maximum = 259;
            this.VSB_SCH9.Minimum = 1;
            this.VSB_SCH9.Name = "VSB_SCH9";
            this.VSB_SCH9.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH9.TabIndex = 48;
            this.VSB_SCH9.Value = 1;
            this.VSB_SCH9.MouseLeave += new System.EventHandler(this.VSB_SCH9_MouseLeave);
            this.VSB_SCH9.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH9_Scroll);
            this.VSB_SCH9.MouseHover += new System.EventHandler(this.VSB_SCH9_MouseHover);
            this.VSB_SCH9.MouseEnter += new System.EventHandler(this.VSB_SCH9_MouseEnter);
            // 
            // VSB_SCH10
            // 
            this.VSB_SCH10.Location = new System.Drawing.Point(423, 27);
            this.VSB_SCH10.Maximum = 259;
            this.VSB_SCH10.Minimum = 1;
            this.VSB_SCH10.Name = "VSB_SCH10";
            this.VSB_SCH10.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH10.TabIndex = 49;
            this.VSB_SCH10.Value = 1;
            this.VSB_SCH10.MouseLeave += new System.EventHandler(this.VSB_SCH10_MouseLeave);
            this.VSB_SCH10.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH10_Scroll);
            this.VSB_SCH10.MouseHover += new System.EventHandler(this.VSB_SCH10_MouseHover);
            this.VSB_SCH10.MouseEnter += new System.EventHandler(this.VSB_SCH10_MouseEnter);
            // 
            // VSB_SCH11
            // 
            this.VSB_SCH11.Location = new System.Drawing.Point(468, 27);
            this.VSB_SCH11.Maximum = 259;
            this.VSB_SCH11.Minimum = 1;
            this.VSB_SCH11.Name = "VSB_SCH11";
            this.VSB_SCH11.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH11.TabIndex = 90;
            this.VSB_SCH11.Value = 1;
            this.VSB_SCH11.MouseLeave += new System.EventHandler(this.VSB_SCH11_MouseLeave);
            this.VSB_SCH11.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH11_Scroll);
            this.VSB_SCH11.MouseHover += new System.EventHandler(this.VSB_SCH11_MouseHover);
            this.VSB_SCH11.MouseEnter += new System.EventHandler(this.VSB_SCH11_MouseEnter);
            // 
            // VSB_SCH12
            // 
            this.VSB_SCH12.Location = new System.Drawing.Point(513, 27);
            this.VSB_SCH12.Maximum = 259;
            this.VSB_SCH12.Minimum = 1;
            this.VSB_SCH12.Name = "VSB_SCH12";
            this.VSB_SCH12.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH12.TabIndex = 91;
            this.VSB_SCH12.Value = 1;
            this.VSB_SCH12.MouseLeave += new System.EventHandler(this.VSB_SCH12_MouseLeave);
            this.VSB_SCH12.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH12_Scroll);
            this.VSB_SCH12.MouseHover += new System.EventHandler(this.VSB_SCH12_MouseHover);
            this.VSB_SCH12.MouseEnter += new System.EventHandler(this.VSB_SCH12_MouseEnter);
            // 
            // VSB_SCH13
            // 
            this.VSB_SCH13.Location = new System.Drawing.Point(558, 27);
            this.VSB_SCH13.Maximum = 259;
            this.VSB_SCH13.Minimum = 1;
            this.VSB_SCH13.Name = "VSB_SCH13";
            this.VSB_SCH13.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH13.TabIndex = 92;
            this.VSB_SCH13.Value = 1;
            this.VSB_SCH13.MouseLeave += new System.EventHandler(this.VSB_SCH13_MouseLeave);
            this.VSB_SCH13.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH13_Scroll);
            this.VSB_SCH13.MouseHover += new System.EventHandler(this.VSB_SCH13_MouseHover);
            this.VSB_SCH13.MouseEnter += new System.EventHandler(this.VSB_SCH13_MouseEnter);
            // 
            // VSB_SCH14
            // 
            this.VSB_SCH14.Location = new System.Drawing.Point(603, 27);
            this.VSB_SCH14.Maximum = 259;
            this.VSB_SCH14.Minimum = 1;
            this.VSB_SCH14.Name = "VSB_SCH14";
            this.VSB_SCH14.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH14.TabIndex = 93;
            this.VSB_SCH14.Value = 1;
            this.VSB_SCH14.MouseLeave += new System.EventHandler(this.VSB_SCH14_MouseLeave);
            this.VSB_SCH14.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH14_Scroll);
            this.VSB_SCH14.MouseHover += new System.EventHandler(this.VSB_SCH14_MouseHover);
            this.VSB_SCH14.MouseEnter += new System.EventHandler(this.VSB_SCH14_MouseEnter);
            // 
            // VSB_SCH15
            // 
            this.VSB_SCH15.Location = new System.Drawing.Point(648, 27);
            this.VSB_SCH15.Maximum = 259;
            this.VSB_SCH15.Minimum = 1;
            this.VSB_SCH15.Name = "VSB_SCH15";
            this.VSB_SCH15.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH15.TabIndex = 94;
            this.VSB_SCH15.Value = 1;
            this.VSB_SCH15.MouseLeave += new System.EventHandler(this.VSB_SCH15_MouseLeave);
            this.VSB_SCH15.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH15_Scroll);
            this.VSB_SCH15.MouseHover += new System.EventHandler(this.VSB_SCH15_MouseHover);
            this.VSB_SCH15.MouseEnter += new System.EventHandler(this.VSB_SCH15_MouseEnter);
        }
    }
}
