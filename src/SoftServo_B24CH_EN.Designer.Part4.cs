/*
 * Lays out the remaining channel scroll bars (range 1 to 259) and their olive backing panels 45
 * pixels apart, plus the window, file-list and playback controls, most of which start hidden.
 */
using System;
using System.Collections;                                                                                   //需引用命名空间
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;                                                                                      //需引用命名空间
using System.Threading;                                                                                     //需引用命名空间
using System.Windows.Forms;

namespace ZenvoVel
{
    public partial class SoftServo_B24CH_EN : Form
    {
        /// <summary>
        /// Resumes layout of the form and its group boxes only at the end, so all the property
        /// changes above are applied in one layout pass.
        /// </summary>
        private void InitializeComponentPart4()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SoftServo_B24CH_EN));
            this.VSB_SCH16.Location = new System.Drawing.Point(693, 27);
            this.VSB_SCH16.Maximum = 259;
            this.VSB_SCH16.Minimum = 1;
            this.VSB_SCH16.Name = "VSB_SCH16";
            this.VSB_SCH16.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH16.TabIndex = 95;
            this.VSB_SCH16.Value = 1;
            this.VSB_SCH16.MouseLeave += new System.EventHandler(this.VSB_SCH16_MouseLeave);
            this.VSB_SCH16.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH16_Scroll);
            this.VSB_SCH16.MouseHover += new System.EventHandler(this.VSB_SCH16_MouseHover);
            this.VSB_SCH16.MouseEnter += new System.EventHandler(this.VSB_SCH16_MouseEnter);
            // 
            // VSB_SCH17
            // 
            this.VSB_SCH17.Location = new System.Drawing.Point(738, 27);
            this.VSB_SCH17.Maximum = 259;
            this.VSB_SCH17.Minimum = 1;
            this.VSB_SCH17.Name = "VSB_SCH17";
            this.VSB_SCH17.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH17.TabIndex = 96;
            this.VSB_SCH17.Value = 1;
            this.VSB_SCH17.MouseLeave += new System.EventHandler(this.VSB_SCH17_MouseLeave);
            this.VSB_SCH17.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH17_Scroll);
            this.VSB_SCH17.MouseHover += new System.EventHandler(this.VSB_SCH17_MouseHover);
            this.VSB_SCH17.MouseEnter += new System.EventHandler(this.VSB_SCH17_MouseEnter);
            // 
            // VSB_SCH18
            // 
            this.VSB_SCH18.Location = new System.Drawing.Point(783, 27);
            this.VSB_SCH18.Maximum = 259;
            this.VSB_SCH18.Minimum = 1;
            this.VSB_SCH18.Name = "VSB_SCH18";
            this.VSB_SCH18.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH18.TabIndex = 97;
            this.VSB_SCH18.Value = 1;
            this.VSB_SCH18.MouseLeave += new System.EventHandler(this.VSB_SCH18_MouseLeave);
            this.VSB_SCH18.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH18_Scroll);
            this.VSB_SCH18.MouseHover += new System.EventHandler(this.VSB_SCH18_MouseHover);
            this.VSB_SCH18.MouseEnter += new System.EventHandler(this.VSB_SCH18_MouseEnter);
            // 
            // VSB_SCH19
            // 
            this.VSB_SCH19.Location = new System.Drawing.Point(828, 27);
            this.VSB_SCH19.Maximum = 259;
            this.VSB_SCH19.Minimum = 1;
            this.VSB_SCH19.Name = "VSB_SCH19";
            this.VSB_SCH19.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH19.TabIndex = 98;
            this.VSB_SCH19.Value = 1;
            this.VSB_SCH19.MouseLeave += new System.EventHandler(this.VSB_SCH19_MouseLeave);
            this.VSB_SCH19.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH19_Scroll);
            this.VSB_SCH19.MouseHover += new System.EventHandler(this.VSB_SCH19_MouseHover);
            this.VSB_SCH19.MouseEnter += new System.EventHandler(this.VSB_SCH19_MouseEnter);
            // 
            // VSB_SCH20
            // 
            this.VSB_SCH20.Location = new System.Drawing.Point(873, 27);
            this.VSB_SCH20.Maximum = 259;
            this.VSB_SCH20.Minimum = 1;
            this.VSB_SCH20.Name = "VSB_SCH20";
            this.VSB_SCH20.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH20.TabIndex = 99;
            this.VSB_SCH20.Value = 1;
            this.VSB_SCH20.MouseLeave += new System.EventHandler(this.VSB_SCH20_MouseLeave);
            this.VSB_SCH20.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH20_Scroll);
            this.VSB_SCH20.MouseHover += new System.EventHandler(this.VSB_SCH20_MouseHover);
            this.VSB_SCH20.MouseEnter += new System.EventHandler(this.VSB_SCH20_MouseEnter);
            // 
            // VSB_SCH21
            // 
            this.VSB_SCH21.Location = new System.Drawing.Point(918, 27);
            this.VSB_SCH21.Maximum = 259;
            this.VSB_SCH21.Minimum = 1;
            this.VSB_SCH21.Name = "VSB_SCH21";
            this.VSB_SCH21.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH21.TabIndex = 116;
            this.VSB_SCH21.Value = 1;
            this.VSB_SCH21.MouseLeave += new System.EventHandler(this.VSB_SCH21_MouseLeave);
            this.VSB_SCH21.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH21_Scroll);
            this.VSB_SCH21.MouseHover += new System.EventHandler(this.VSB_SCH21_MouseHover);
            this.VSB_SCH21.MouseEnter += new System.EventHandler(this.VSB_SCH21_MouseEnter);
            // 
            // VSB_SCH22
            // 
            this.VSB_SCH22.Location = new System.Drawing.Point(963, 27);
            this.VSB_SCH22.Maximum = 259;
            this.VSB_SCH22.Minimum = 1;
            this.VSB_SCH22.Name = "VSB_SCH22";
            this.VSB_SCH22.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH22.TabIndex = 117;
            this.VSB_SCH22.Value = 1;
            this.VSB_SCH22.MouseLeave += new System.EventHandler(this.VSB_SCH22_MouseLeave);
            this.VSB_SCH22.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH22_Scroll);
            this.VSB_SCH22.MouseHover += new System.EventHandler(this.VSB_SCH22_MouseHover);
            this.VSB_SCH22.MouseEnter += new System.EventHandler(this.VSB_SCH22_MouseEnter);
            // 
            // VSB_SCH23
            // 
            this.VSB_SCH23.Location = new System.Drawing.Point(1008, 27);
            this.VSB_SCH23.Maximum = 259;
            this.VSB_SCH23.Minimum = 1;
            this.VSB_SCH23.Name = "VSB_SCH23";
            this.VSB_SCH23.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH23.TabIndex = 118;
            this.VSB_SCH23.Value = 1;
            this.VSB_SCH23.MouseLeave += new System.EventHandler(this.VSB_SCH23_MouseLeave);
            this.VSB_SCH23.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH23_Scroll);
            this.VSB_SCH23.MouseHover += new System.EventHandler(this.VSB_SCH23_MouseHover);
            this.VSB_SCH23.MouseEnter += new System.EventHandler(this.VSB_SCH23_MouseEnter);
            // 
            // VSB_SCH24
            // 
            this.VSB_SCH24.Location = new System.Drawing.Point(1053, 27);
            this.VSB_SCH24.Maximum = 259;
            this.VSB_SCH24.Minimum = 1;
            this.VSB_SCH24.Name = "VSB_SCH24";
            this.VSB_SCH24.Size = new System.Drawing.Size(20, 150);
            this.VSB_SCH24.TabIndex = 119;
            this.VSB_SCH24.Value = 1;
            this.VSB_SCH24.MouseLeave += new System.EventHandler(this.VSB_SCH24_MouseLeave);
            this.VSB_SCH24.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH24_Scroll);
            this.VSB_SCH24.MouseHover += new System.EventHandler(this.VSB_SCH24_MouseHover);
            this.VSB_SCH24.MouseEnter += new System.EventHandler(this.VSB_SCH24_MouseEnter);
            // 
            // Back_SCH4
            // 
            this.Back_SCH4.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH4.Location = new System.Drawing.Point(152, 34);
            this.Back_SCH4.Name = "Back_SCH4";
            this.Back_SCH4.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH4.TabIndex = 0;
            // 
            // Back_SCH5
            // 
            this.Back_SCH5.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH5.Location = new System.Drawing.Point(197, 34);
            this.Back_SCH5.Name = "Back_SCH5";
            this.Back_SCH5.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH5.TabIndex = 0;
            // 
            // Back_SCH6
            // 
            this.Back_SCH6.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH6.Location = new System.Drawing.Point(242, 34);
            this.Back_SCH6.Name = "Back_SCH6";
            this.Back_SCH6.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH6.TabIndex = 0;
            // 
            // Back_SCH7
            // 
            this.Back_SCH7.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH7.Location = new System.Drawing.Point(287, 34);
            this.Back_SCH7.Name = "Back_SCH7";
            this.Back_SCH7.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH7.TabIndex = 0;
            // 
            // Back_SCH8
            // 
            this.Back_SCH8.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH8.Location = new System.Drawing.Point(332, 34);
            this.Back_SCH8.Name = "Back_SCH8";
            this.Back_SCH8.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH8.TabIndex = 0;
            // 
            // Back_SCH9
            // 
            this.Back_SCH9.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH9.Location = new System.Drawing.Point(377, 34);
            this.Back_SCH9.Name = "Back_SCH9";
            this.Back_SCH9.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH9.TabIndex = 0;
            // 
            // Back_SCH10
            // 
            this.Back_SCH10.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH10.Location = new System.Drawing.Point(422, 34);
            this.Back_SCH10.Name = "Back_SCH10";
            this.Back_SCH10.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH10.TabIndex = 0;
            // 
            // Back_SCH11
            // 
            this.Back_SCH11.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH11.Location = new System.Drawing.Point(467, 34);
            this.Back_SCH11.Name = "Back_SCH11";
            this.Back_SCH11.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH11.TabIndex = 65;
            // 
            // Back_SCH12
            // 
            this.Back_SCH12.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH12.Location = new System.Drawing.Point(512, 34);
            this.Back_SCH12.Name = "Back_SCH12";
            this.Back_SCH12.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH12.TabIndex = 67;
            // 
            // Back_SCH13
            // 
            this.Back_SCH13.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH13.Location = new System.Drawing.Point(557, 34);
            this.Back_SCH13.Name = "Back_SCH13";
            this.Back_SCH13.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH13.TabIndex = 69;
            // 
            // Back_SCH14
            // 
            this.Back_SCH14.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH14.Location = new System.Drawing.Point(602, 34);
            this.Back_SCH14.Name = "Back_SCH14";
            this.Back_SCH14.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH14.TabIndex = 68;
            // 
            // Back_SCH15
            // 
            this.Back_SCH15.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH15.Location = new System.Drawing.Point(647, 34);
            this.Back_SCH15.Name = "Back_SCH15";
            this.Back_SCH15.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH15.TabIndex = 61;
            // 
            // Back_SCH16
            // 
            this.Back_SCH16.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH16.Location = new System.Drawing.Point(692, 34);
            this.Back_SCH16.Name = "Back_SCH16";
            this.Back_SCH16.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH16.TabIndex = 60;
            // 
            // Back_SCH17
            // 
            this.Back_SCH17.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH17.Location = new System.Drawing.Point(737, 34);
            this.Back_SCH17.Name = "Back_SCH17";
            this.Back_SCH17.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH17.TabIndex = 62;
            // 
            // Back_SCH18
            // 
            this.Back_SCH18.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH18.Location = new System.Drawing.Point(782, 34);
            this.Back_SCH18.Name = "Back_SCH18";
            this.Back_SCH18.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH18.TabIndex = 64;
            // 
            // Back_SCH19
            // 
            this.Back_SCH19.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH19.Location = new System.Drawing.Point(827, 34);
            this.Back_SCH19.Name = "Back_SCH19";
            this.Back_SCH19.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH19.TabIndex = 63;
            // 
            // Back_SCH20
            // 
            this.Back_SCH20.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH20.Location = new System.Drawing.Point(872, 34);
            this.Back_SCH20.Name = "Back_SCH20";
            this.Back_SCH20.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH20.TabIndex = 59;
            // 
            // Back_SCH21
            // 
            this.Back_SCH21.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH21.Location = new System.Drawing.Point(917, 34);
            this.Back_SCH21.Name = "Back_SCH21";
            this.Back_SCH21.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH21.TabIndex = 101;
            // 
            // Back_SCH22
            // 
            this.Back_SCH22.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH22.Location = new System.Drawing.Point(962, 34);
            this.Back_SCH22.Name = "Back_SCH22";
            this.Back_SCH22.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH22.TabIndex = 102;
            // 
            // Back_SCH23
            // 
            this.Back_SCH23.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH23.Location = new System.Drawing.Point(1007, 34);
            this.Back_SCH23.Name = "Back_SCH23";
            this.Back_SCH23.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH23.TabIndex = 111;
            // 
            // Back_SCH24
            // 
            this.Back_SCH24.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SCH24.Location = new System.Drawing.Point(1052, 34);
            this.Back_SCH24.Name = "Back_SCH24";
            this.Back_SCH24.Size = new System.Drawing.Size(22, 139);
            this.Back_SCH24.TabIndex = 109;
            // 
            // Button_Return
            // 
            this.Button_Return.FlatStyle = FlatStyle.Flat;
            this.Button_Return.Font = new Font("Forte", 14.25f, ((FontStyle)(FontStyle.Bold)), GraphicsUnit.Point, 0);
            this.Button_Return.ForeColor = Color.DarkOliveGreen;
            this.Button_Return.Image = global::ZenvoVel.Properties.Resources.return_button;
            this.Button_Return.Location = new Point(1072, 5);
            this.Button_Return.Margin = new Padding(1);
            this.Button_Return.Name = "Button_Return";
            this.Button_Return.Size = new Size(26, 26);
            this.Button_Return.TabIndex = 98;
            this.Button_Return.UseVisualStyleBackColor = true;
            this.Button_Return.Click += new EventHandler(this.Button_Return_Click);
            // 
            // Button_Close
            // 
            this.Button_Close.FlatStyle = FlatStyle.Flat;
            this.Button_Close.ForeColor = Color.DarkOliveGreen;
            this.Button_Close.Image = global::ZenvoVel.Properties.Resources.close_button;
            this.Button_Close.Location = new Point(1128, 5);
            this.Button_Close.Margin = new Padding(1);
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new Size(26, 26);
            this.Button_Close.TabIndex = 100;
            this.Button_Close.UseVisualStyleBackColor = true;
            this.Button_Close.Click += new EventHandler(this.Button_Close_Click);
            // 
            // Button_Minimize
            // 
            this.Button_Minimize.FlatStyle = FlatStyle.Flat;
            this.Button_Minimize.Font = new Font("Forte", 14.25f, ((FontStyle)(FontStyle.Bold)), GraphicsUnit.Point, 0);
            this.Button_Minimize.ForeColor = Color.DarkOliveGreen;
            this.Button_Minimize.Image = global::ZenvoVel.Properties.Resources.minimize_button;
            this.Button_Minimize.Location = new Point(1100, 5);
            this.Button_Minimize.Margin = new Padding(1);
            this.Button_Minimize.Name = "Button_Minimize";
            this.Button_Minimize.Size = new Size(26, 26);
            this.Button_Minimize.TabIndex = 99;
            this.Button_Minimize.UseVisualStyleBackColor = true;
            this.Button_Minimize.Click += new EventHandler(this.Button_Minimize_Click);
            // 
            // Banner
            // 
            this.Banner.Image = global::ZenvoVel.Properties.Resources.SoftServoB24CH_banner;
            this.Banner.Location = new Point(0, 0);
            this.Banner.Name = "Banner";
            this.Banner.Size = new Size(50, 594);
            this.Banner.TabIndex = 58;
            this.Banner.MouseLeave += new EventHandler(this.Banner_MouseLeave);
            this.Banner.MouseHover += new EventHandler(this.Banner_MouseHover);
            // 
            // Text_List
            // 
            this.Text_List.BackColor = Color.White;
            this.Text_List.BorderStyle = BorderStyle.None;
            this.Text_List.Cursor = Cursors.Default;
            this.Text_List.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Text_List.ForeColor = Color.DarkOliveGreen;
            this.Text_List.Location = new Point(64, 594);
            this.Text_List.Name = "Text_List";
            this.Text_List.ReadOnly = true;
            this.Text_List.Size = new Size(1020, 120);
            this.Text_List.TabIndex = 103;
            this.Text_List.Text = "";
            this.Text_List.Visible = false;
            this.Text_List.WordWrap = false;
            this.Text_List.Click += new EventHandler(this.Text_List_Click);
            // 
            // Button_Clear
            // 
            this.Button_Clear.BackColor = Color.White;
            this.Button_Clear.FlatStyle = FlatStyle.Flat;
            this.Button_Clear.Font = new Font("Arial", 9.75f, ((FontStyle)(FontStyle.Bold)), GraphicsUnit.Point, 0);
            this.Button_Clear.ForeColor = Color.DarkOliveGreen;
            this.Button_Clear.Location = new Point(734, 548);
            this.Button_Clear.Name = "Button_Clear";
            this.Button_Clear.Size = new Size(52, 30);
            this.Button_Clear.TabIndex = 111;
            this.Button_Clear.Text = "Clear";
            this.Button_Clear.UseVisualStyleBackColor = false;
            this.Button_Clear.Visible = false;
            this.Button_Clear.Click += new EventHandler(this.Button_Clear_Click);
            // 
            // Button_Delete
            // 
            this.Button_Delete.FlatStyle = FlatStyle.Flat;
            this.Button_Delete.Font = new Font("Arial", 9.75f, ((FontStyle)(FontStyle.Bold)), GraphicsUnit.Point, 0);
            this.Button_Delete.ForeColor = Color.White;
            this.Button_Delete.Location = new Point(1017, 549);
            this.Button_Delete.Name = "Button_Delete";
            this.Button_Delete.Size = new Size(63, 28);
            this.Button_Delete.TabIndex = 110;
            this.Button_Delete.Text = "Delete";
            this.Button_Delete.UseVisualStyleBackColor = true;
            this.Button_Delete.Visible = false;
            this.Button_Delete.MouseLeave += new EventHandler(this.Button_Delete_MouseLeave);
            this.Button_Delete.Click += new EventHandler(this.Button_Delete_Click);
            this.Button_Delete.MouseHover += new EventHandler(this.Button_Delete_MouseHover);
            // 
            // Button_Update
            // 
            this.Button_Update.FlatStyle = FlatStyle.Flat;
            this.Button_Update.Font = new Font("Arial", 9.75f, ((FontStyle)(FontStyle.Bold)), GraphicsUnit.Point, 0);
            this.Button_Update.ForeColor = Color.White;
            this.Button_Update.Location = new Point(873, 549);
            this.Button_Update.Name = "Button_Update";
            this.Button_Update.Size = new Size(63, 28);
            this.Button_Update.TabIndex = 109;
            this.Button_Update.Text = "Update";
            this.Button_Update.UseVisualStyleBackColor = true;
            this.Button_Update.Visible = false;
            this.Button_Update.MouseLeave += new EventHandler(this.Button_Update_MouseLeave);
            this.Button_Update.Click += new EventHandler(this.Button_Update_Click);
            this.Button_Update.MouseHover += new EventHandler(this.Button_Update_MouseHover);
            // 
            // Button_Load
            // 
            this.Button_Load.FlatStyle = FlatStyle.Flat;
            this.Button_Load.Font = new Font("Arial", 9.75f, ((FontStyle)(FontStyle.Bold)), GraphicsUnit.Point, 0);
            this.Button_Load.ForeColor = Color.White;
            this.Button_Load.Location = new Point(800, 549);
            this.Button_Load.Name = "Button_Load";
            this.Button_Load.Size = new Size(63, 28);
            this.Button_Load.TabIndex = 108;
            this.Button_Load.Text = "Load";
            this.Button_Load.UseVisualStyleBackColor = true;
            this.Button_Load.Visible = false;
            this.Button_Load.MouseLeave += new EventHandler(this.Button_Load_MouseLeave);
            this.Button_Load.Click += new EventHandler(this.Button_Load_Click);
            this.Button_Load.MouseHover += new EventHandler(this.Button_Load_MouseHover);
            // 
            // Button_Play
            // 
            this.Button_Play.Enabled = false;
            this.Button_Play.FlatStyle = FlatStyle.Flat;
            this.Button_Play.Font = new Font("Arial", 9.75f, ((FontStyle)(FontStyle.Bold)), GraphicsUnit.Point, 0);
            this.Button_Play.ForeColor = Color.White;
            this.Button_Play.Location = new Point(1090, 549);
            this.Button_Play.Name = "Button_Play";
            this.Button_Play.Size = new Size(63, 28);
            this.Button_Play.TabIndex = 107;
            this.Button_Play.Text = "Play";
            this.Button_Play.UseVisualStyleBackColor = true;
            this.Button_Play.Visible = false;
            this.Button_Play.Click += new EventHandler(this.Button_Play_Click);
            // 
            // Button_Save
            // 
            this.Button_Save.BackColor = Color.White;
            this.Button_Save.FlatStyle = FlatStyle.Flat;
            this.Button_Save.Font = new Font("Arial", 9.75f, ((FontStyle)(FontStyle.Bold)), GraphicsUnit.Point, 0);
            this.Button_Save.ForeColor = Color.DarkOliveGreen;
            this.Button_Save.Location = new Point(674, 548);
            this.Button_Save.Name = "Button_Save";
            this.Button_Save.Size = new Size(52, 30);
            this.Button_Save.TabIndex = 106;
            this.Button_Save.Text = "Save";
            this.Button_Save.UseVisualStyleBackColor = false;
            this.Button_Save.Visible = false;
            this.Button_Save.Click += new EventHandler(this.Button_Save_Click);
            // 
            // Button_Add
            // 
            this.Button_Add.FlatStyle = FlatStyle.Flat;
            this.Button_Add.Font = new Font("Arial", 9.75f, ((FontStyle)(FontStyle.Bold)), GraphicsUnit.Point, 0);
            this.Button_Add.ForeColor = Color.White;
            this.Button_Add.Location = new Point(945, 549);
            this.Button_Add.Name = "Button_Add";
            this.Button_Add.Size = new Size(63, 28);
            this.Button_Add.TabIndex = 105;
            this.Button_Add.Text = "Add";
            this.Button_Add.UseVisualStyleBackColor = true;
            this.Button_Add.Visible = false;
            this.Button_Add.MouseLeave += new EventHandler(this.Button_Add_MouseLeave);
            this.Button_Add.Click += new EventHandler(this.Button_Add_Click);
            this.Button_Add.MouseHover += new EventHandler(this.Button_Add_MouseHover);
            // 
            // Button_Open
            // 
            this.Button_Open.BackColor = Color.White;
            this.Button_Open.FlatStyle = FlatStyle.Flat;
            this.Button_Open.Font = new Font("Arial", 9.75f, ((FontStyle)(FontStyle.Bold)), GraphicsUnit.Point, 0);
            this.Button_Open.ForeColor = Color.DarkOliveGreen;
            this.Button_Open.Location = new Point(616, 548);
            this.Button_Open.Name = "Button_Open";
            this.Button_Open.Size = new Size(52, 30);
            this.Button_Open.TabIndex = 104;
            this.Button_Open.Text = "Open";
            this.Button_Open.UseVisualStyleBackColor = false;
            this.Button_Open.Visible = false;
            this.Button_Open.Click += new EventHandler(this.Button_Open_Click);
            // 
            // Button_ListHide
            // 
            this.Button_ListHide.BackColor = Color.White;
            this.Button_ListHide.Enabled = false;
            this.Button_ListHide.FlatStyle = FlatStyle.Flat;
            this.Button_ListHide.Font = new Font("Arial", 9.75f, ((FontStyle)(FontStyle.Bold)), GraphicsUnit.Point, 0);
            this.Button_ListHide.ForeColor = Color.White;
            this.Button_ListHide.Image = global::ZenvoVel.Properties.Resources.Button_ListHide;
            this.Button_ListHide.Location = new Point(12, 694);
            this.Button_ListHide.Name = "Button_ListHide";
            this.Button_ListHide.Size = new Size(26, 26);
            this.Button_ListHide.TabIndex = 113;
            this.Button_ListHide.UseVisualStyleBackColor = false;
            this.Button_ListHide.Visible = false;
            this.Button_ListHide.MouseLeave += new EventHandler(this.Button_ListHide_MouseLeave);
            this.Button_ListHide.Click += new EventHandler(this.Button_ListHide_Click);
            this.Button_ListHide.MouseHover += new EventHandler(this.Button_ListHide_MouseHover);
            // 
            // Button_ListShow
            // 
            this.Button_ListShow.BackColor = Color.White;
            this.Button_ListShow.FlatStyle = FlatStyle.Flat;
            this.Button_ListShow.Font = new Font("Arial", 9.75f, ((FontStyle)(FontStyle.Bold)), GraphicsUnit.Point, 0);
            this.Button_ListShow.ForeColor = Color.White;
            this.Button_ListShow.Image = global::ZenvoVel.Properties.Resources.Button_ListShow;
            this.Button_ListShow.Location = new Point(12, 568);
            this.Button_ListShow.Name = "Button_ListShow";
            this.Button_ListShow.Size = new Size(26, 26);
            this.Button_ListShow.TabIndex = 112;
            this.Button_ListShow.UseVisualStyleBackColor = false;
            this.Button_ListShow.MouseLeave += new EventHandler(this.Button_ListShow_MouseLeave);
            this.Button_ListShow.Click += new EventHandler(this.Button_ListShow_Click);
            this.Button_ListShow.MouseHover += new EventHandler(this.Button_ListShow_MouseHover);
            // 
            // Back_ListHide
            // 
            this.Back_ListHide.BackColor = Color.White;
            this.Back_ListHide.Location = new Point(0, 594);
            this.Back_ListHide.Name = "Back_ListHide";
            this.Back_ListHide.Size = new Size(50, 126);
            this.Back_ListHide.TabIndex = 114;
            this.Back_ListHide.Visible = false;
            // 
            // Back_Index
            // 
            this.Back_Index.BackColor = Color.White;
            this.Back_Index.Font = new Font("Arial", 9f, ((FontStyle)(FontStyle.Bold)));
            this.Back_Index.ForeColor = Color.DarkOliveGreen;
            this.Back_Index.Location = new Point(1092, 606);
            this.Back_Index.Name = "Back_Index";
            this.Back_Index.Size = new Size(60, 40);
            this.Back_Index.TabIndex = 115;
            this.Back_Index.Text = "Index";
            this.Back_Index.TextAlign = ContentAlignment.TopCenter;
            this.Back_Index.Visible = false;
            // 
            // Back_TextDelay
            // 
            this.Back_TextDelay.Location = new Point(1094, 679);
            this.Back_TextDelay.Name = "Back_TextDelay";
            this.Back_TextDelay.Size = new Size(56, 4);
            this.Back_TextDelay.TabIndex = 120;
            this.Back_TextDelay.Visible = false;
            // 
            // Text_Delay
            // 
            this.Text_Delay.BackColor = Color.DarkOliveGreen;
            this.Text_Delay.BorderStyle = BorderStyle.None;
            this.Text_Delay.Font = new Font("Arial", 9f, ((FontStyle)(FontStyle.Bold)));
            this.Text_Delay.ForeColor = Color.White;
            this.Text_Delay.Location = new Point(1094, 682);
            this.Text_Delay.MaxLength = 6;
            this.Text_Delay.Name = "Text_Delay";
            this.Text_Delay.Size = new Size(56, 14);
            this.Text_Delay.TabIndex = 119;
            this.Text_Delay.Text = "1000";
            this.Text_Delay.TextAlign = HorizontalAlignment.Center;
            this.Text_Delay.TextChanged += new EventHandler(this.Text_Delay_TextChanged);
            // 
            // Back_Delay
            // 
            this.Back_Delay.BackColor = Color.White;
            this.Back_Delay.Font = new Font("Arial", 9f, ((FontStyle)(FontStyle.Bold)));
            this.Back_Delay.ForeColor = Color.DarkOliveGreen;
            this.Back_Delay.Location = new Point(1092, 662);
            this.Back_Delay.Name = "Back_Delay";
            this.Back_Delay.Size = new Size(60, 40);
            this.Back_Delay.TabIndex = 118;
            this.Back_Delay.Text = "Delay-ms";
            this.Back_Delay.TextAlign = ContentAlignment.TopCenter;
            this.Back_Delay.Visible = false;
            // 
            // Button_FileListClose
            // 
            this.Button_FileListClose.FlatStyle = FlatStyle.Flat;
            this.Button_FileListClose.Font = new Font("Arial", 9.75f, ((FontStyle)(FontStyle.Bold)), GraphicsUnit.Point, 0);
            this.Button_FileListClose.ForeColor = Color.White;
            this.Button_FileListClose.Image = global::ZenvoVel.Properties.Resources.Button_FileListClose;
            this.Button_FileListClose.Location = new Point(707, 596);
            this.Button_FileListClose.Name = "Button_FileListClose";
            this.Button_FileListClose.Size = new Size(23, 23);
            this.Button_FileListClose.TabIndex = 122;
            this.Button_FileListClose.UseVisualStyleBackColor = true;
            this.Button_FileListClose.Visible = false;
            this.Button_FileListClose.Click += new EventHandler(this.Button_FileListClose_Click);
            // 
            // File_List
            // 
            this.File_List.BackColor = Color.DarkOliveGreen;
            this.File_List.DropDownStyle = ComboBoxStyle.DropDownList;
            this.File_List.FlatStyle = FlatStyle.Flat;
            this.File_List.Font = new Font("Arial", 9f, ((FontStyle)(FontStyle.Bold)), GraphicsUnit.Point, 0);
            this.File_List.ForeColor = Color.White;
            this.File_List.FormattingEnabled = true;
            this.File_List.IntegralHeight = false;
            this.File_List.ItemHeight = 15;
            this.File_List.Location = new Point(440, 596);
            this.File_List.MaxDropDownItems = 6;
            this.File_List.Name = "File_List";
            this.File_List.Size = new Size(267, 23);
            this.File_List.Sorted = true;
            this.File_List.TabIndex = 121;
            this.File_List.Visible = false;
            this.File_List.SelectedIndexChanged += new EventHandler(this.File_List_SelectedIndexChanged);
            this.File_List.Click += new EventHandler(this.File_List_Click);
            // 
            // Timer_ListShowHide
            // 
            this.Timer_ListShowHide.Enabled = true;
            this.Timer_ListShowHide.Interval = 500;
            this.Timer_ListShowHide.Tick += new EventHandler(this.Timer_ListShowHide_Tick);
            // 
            // Text_Index
            // 
            this.Text_Index.Enabled = false;
            this.Text_Index.Font = new Font("Arial", 9f, ((FontStyle)(FontStyle.Bold)));
            this.Text_Index.Location = new Point(1094, 623);
            this.Text_Index.Name = "Text_Index";
            this.Text_Index.Size = new Size(56, 21);
            this.Text_Index.TabIndex = 116;
            this.Text_Index.Text = "0";
            this.Text_Index.TextAlign = ContentAlignment.MiddleCenter;
            this.Text_Index.Visible = false;
            // 
            // label33
            // 
            this.label33.BackColor = Color.White;
            this.label33.Font = new Font("Arial", 9f, ((FontStyle)(FontStyle.Bold)));
            this.label33.ForeColor = Color.DarkOliveGreen;
            this.label33.Location = new Point(432, 449);
            this.label33.Name = "label33";
            this.label33.Size = new Size(77, 40);
            this.label33.TabIndex = 72;
            this.label33.Text = "SoftWare";
            this.label33.TextAlign = ContentAlignment.TopCenter;
            // 
            // Text_HardWare
            // 
            this.Text_HardWare.Enabled = false;
            this.Text_HardWare.Font = new Font("Arial", 9f, ((FontStyle)(FontStyle.Bold)));
            this.Text_HardWare.Location = new Point(342, 466);
            this.Text_HardWare.Name = "Text_HardWare";
            this.Text_HardWare.Size = new Size(73, 21);
            this.Text_HardWare.TabIndex = 83;
            this.Text_HardWare.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Text_SoftWare
            // 
            this.Text_SoftWare.Enabled = false;
            this.Text_SoftWare.Font = new Font("Arial", 9f, ((FontStyle)(FontStyle.Bold)));
            this.Text_SoftWare.Location = new Point(434, 466);
            this.Text_SoftWare.Name = "Text_SoftWare";
            this.Text_SoftWare.Size = new Size(73, 21);
            this.Text_SoftWare.TabIndex = 84;
            this.Text_SoftWare.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // SoftServo_B24CH_EN
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.DarkOliveGreen;
            this.ClientSize = new Size(1170, 720);
            this.Controls.Add(this.Text_SoftWare);
            this.Controls.Add(this.Text_HardWare);
            this.Controls.Add(this.Text_Index);
            this.Controls.Add(this.Button_FileListClose);
            this.Controls.Add(this.File_List);
            this.Controls.Add(this.Back_TextDelay);
            this.Controls.Add(this.Text_Delay);
            this.Controls.Add(this.Back_Delay);
            this.Controls.Add(this.Back_Index);
            this.Controls.Add(this.Button_ListHide);
            this.Controls.Add(this.Button_ListShow);
            this.Controls.Add(this.Back_ListHide);
            this.Controls.Add(this.Button_Clear);
            this.Controls.Add(this.Button_Delete);
            this.Controls.Add(this.Button_Update);
            this.Controls.Add(this.Button_Load);
            this.Controls.Add(this.Button_Play);
            this.Controls.Add(this.Button_Save);
            this.Controls.Add(this.Button_Add);
            this.Controls.Add(this.Button_Open);
            this.Controls.Add(this.Text_List);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.Button_SetID);
            this.Controls.Add(this.Button_Return);
            this.Controls.Add(this.Button_Send);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.Button_Connect);
            this.Controls.Add(this.Button_EEPSAV);
            this.Controls.Add(this.Button_Factory);
            this.Controls.Add(this.Button_ServoCDN);
            this.Controls.Add(this.Text_SoftStart);
            this.Controls.Add(this.Back_SoftStart_No);
            this.Controls.Add(this.Back_SoftStart_Yes);
            this.Controls.Add(this.HSB_SoftStart);
            this.Controls.Add(this.Back_SoftStart);
            this.Controls.Add(this.Text_BaudMode);
            this.Controls.Add(this.Back_BaudMode_No);
            this.Controls.Add(this.Back_BaudMode_Yes);
            this.Controls.Add(this.HSB_BaudMode);
            this.Controls.Add(this.Back_BaudMode);
            this.Controls.Add(this.Text_TransmitMode);
            this.Controls.Add(this.Back_TransmitMode_No);
            this.Controls.Add(this.Back_TransmitMode_Yes);
            this.Controls.Add(this.HSB_TransmitMode);
            this.Controls.Add(this.Back_TransmitMode);
            this.Controls.Add(this.Text_WriteMode);
            this.Controls.Add(this.Back_WriteMode_No);
            this.Controls.Add(this.Back_WriteMode_Yes);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.HSB_WriteMode);
            this.Controls.Add(this.Button_Perform);
            this.Controls.Add(this.Back_WriteMode);
            this.Controls.Add(this.Text_PWM_Max);
            this.Controls.Add(this.Text_PWM_Min);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.Text_PWM_Cycle);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.Back_PWM_Max);
            this.Controls.Add(this.Back_PWM_Min);
            this.Controls.Add(this.Back_PWM_Cycle);
            this.Controls.Add(this.Text_ID);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.Text_BaudRate);
            this.Controls.Add(this.Back_BaudRate);
            this.Controls.Add(this.SerialPort);
            this.Controls.Add(this.Back_SerialPort);
            this.Controls.Add(this.Button_Close);
            this.Controls.Add(this.Button_Minimize);
            this.Controls.Add(this.Banner);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Back_ID);
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SoftServo_B24CH_EN";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SoftServo_B24CH";
            this.Load += new EventHandler(this.SoftServo_B24CH_Load);
            this.MouseUp += new MouseEventHandler(this.SoftServo_B24CH_MouseUp);
            this.MouseDown += new MouseEventHandler(this.SoftServo_B24CH_MouseDown);
            this.MouseMove += new MouseEventHandler(this.SoftServo_B24CH_MouseMove);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
