using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenvoVel
{
    public partial class ManShow_RC1_CN
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManShow_RC1_CN));
            VSB_SCH15.TabIndex = 94;
            VSB_SCH15.Value = 1;
            VSB_SCH15.MouseLeave += new System.EventHandler(this.VSB_SCH15_MouseLeave);
            VSB_SCH15.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH15_Scroll);
            VSB_SCH15.MouseHover += new System.EventHandler(this.VSB_SCH15_MouseHover);
            VSB_SCH15.MouseEnter += new System.EventHandler(this.VSB_SCH15_MouseEnter);
            // 
            // VSB_SCH16
            // 
            VSB_SCH16.Location = new System.Drawing.Point(693, 27);
            VSB_SCH16.Maximum = 259;
            VSB_SCH16.Minimum = 1;
            VSB_SCH16.Name = "VSB_SCH16";
            VSB_SCH16.Size = new System.Drawing.Size(20, 150);
            VSB_SCH16.TabIndex = 95;
            VSB_SCH16.Value = 1;
            VSB_SCH16.MouseLeave += new System.EventHandler(this.VSB_SCH16_MouseLeave);
            VSB_SCH16.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH16_Scroll);
            VSB_SCH16.MouseHover += new System.EventHandler(this.VSB_SCH16_MouseHover);
            VSB_SCH16.MouseEnter += new System.EventHandler(this.VSB_SCH16_MouseEnter);
            // 
            // VSB_SCH17
            // 
            VSB_SCH17.Location = new System.Drawing.Point(738, 27);
            VSB_SCH17.Maximum = 259;
            VSB_SCH17.Minimum = 1;
            VSB_SCH17.Name = "VSB_SCH17";
            VSB_SCH17.Size = new System.Drawing.Size(20, 150);
            VSB_SCH17.TabIndex = 96;
            VSB_SCH17.Value = 1;
            VSB_SCH17.MouseLeave += new System.EventHandler(this.VSB_SCH17_MouseLeave);
            VSB_SCH17.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH17_Scroll);
            VSB_SCH17.MouseHover += new System.EventHandler(this.VSB_SCH17_MouseHover);
            VSB_SCH17.MouseEnter += new System.EventHandler(this.VSB_SCH17_MouseEnter);
            // 
            // VSB_SCH18
            // 
            VSB_SCH18.Location = new System.Drawing.Point(783, 27);
            VSB_SCH18.Maximum = 259;
            VSB_SCH18.Minimum = 1;
            VSB_SCH18.Name = "VSB_SCH18";
            VSB_SCH18.Size = new System.Drawing.Size(20, 150);
            VSB_SCH18.TabIndex = 97;
            VSB_SCH18.Value = 1;
            VSB_SCH18.MouseLeave += new System.EventHandler(this.VSB_SCH18_MouseLeave);
            VSB_SCH18.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH18_Scroll);
            VSB_SCH18.MouseHover += new System.EventHandler(this.VSB_SCH18_MouseHover);
            VSB_SCH18.MouseEnter += new System.EventHandler(this.VSB_SCH18_MouseEnter);
            // 
            // VSB_SCH19
            // 
            VSB_SCH19.Location = new System.Drawing.Point(828, 27);
            VSB_SCH19.Maximum = 259;
            VSB_SCH19.Minimum = 1;
            VSB_SCH19.Name = "VSB_SCH19";
            VSB_SCH19.Size = new System.Drawing.Size(20, 150);
            VSB_SCH19.TabIndex = 98;
            VSB_SCH19.Value = 1;
            VSB_SCH19.MouseLeave += new System.EventHandler(this.VSB_SCH19_MouseLeave);
            VSB_SCH19.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH19_Scroll);
            VSB_SCH19.MouseHover += new System.EventHandler(this.VSB_SCH19_MouseHover);
            VSB_SCH19.MouseEnter += new System.EventHandler(this.VSB_SCH19_MouseEnter);
            // 
            // VSB_SCH20
            // 
            VSB_SCH20.Location = new System.Drawing.Point(873, 27);
            VSB_SCH20.Maximum = 259;
            VSB_SCH20.Minimum = 1;
            VSB_SCH20.Name = "VSB_SCH20";
            VSB_SCH20.Size = new System.Drawing.Size(20, 150);
            VSB_SCH20.TabIndex = 99;
            VSB_SCH20.Value = 1;
            VSB_SCH20.MouseLeave += new System.EventHandler(this.VSB_SCH20_MouseLeave);
            VSB_SCH20.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH20_Scroll);
            VSB_SCH20.MouseHover += new System.EventHandler(this.VSB_SCH20_MouseHover);
            VSB_SCH20.MouseEnter += new System.EventHandler(this.VSB_SCH20_MouseEnter);
            // 
            // VSB_SCH21
            // 
            VSB_SCH21.Location = new System.Drawing.Point(918, 27);
            VSB_SCH21.Maximum = 259;
            VSB_SCH21.Minimum = 1;
            VSB_SCH21.Name = "VSB_SCH21";
            VSB_SCH21.Size = new System.Drawing.Size(20, 150);
            VSB_SCH21.TabIndex = 116;
            VSB_SCH21.Value = 1;
            VSB_SCH21.MouseLeave += new System.EventHandler(this.VSB_SCH21_MouseLeave);
            VSB_SCH21.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH21_Scroll);
            VSB_SCH21.MouseHover += new System.EventHandler(this.VSB_SCH21_MouseHover);
            VSB_SCH21.MouseEnter += new System.EventHandler(this.VSB_SCH21_MouseEnter);
            // 
            // VSB_SCH22
            // 
            VSB_SCH22.Location = new System.Drawing.Point(963, 27);
            VSB_SCH22.Maximum = 259;
            VSB_SCH22.Minimum = 1;
            VSB_SCH22.Name = "VSB_SCH22";
            VSB_SCH22.Size = new System.Drawing.Size(20, 150);
            VSB_SCH22.TabIndex = 117;
            VSB_SCH22.Value = 1;
            VSB_SCH22.MouseLeave += new System.EventHandler(this.VSB_SCH22_MouseLeave);
            VSB_SCH22.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH22_Scroll);
            VSB_SCH22.MouseHover += new System.EventHandler(this.VSB_SCH22_MouseHover);
            VSB_SCH22.MouseEnter += new System.EventHandler(this.VSB_SCH22_MouseEnter);
            // 
            // VSB_SCH23
            // 
            VSB_SCH23.Location = new System.Drawing.Point(1008, 27);
            VSB_SCH23.Maximum = 259;
            VSB_SCH23.Minimum = 1;
            VSB_SCH23.Name = "VSB_SCH23";
            VSB_SCH23.Size = new System.Drawing.Size(20, 150);
            VSB_SCH23.TabIndex = 118;
            VSB_SCH23.Value = 1;
            VSB_SCH23.MouseLeave += new System.EventHandler(this.VSB_SCH23_MouseLeave);
            VSB_SCH23.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH23_Scroll);
            VSB_SCH23.MouseHover += new System.EventHandler(this.VSB_SCH23_MouseHover);
            VSB_SCH23.MouseEnter += new System.EventHandler(this.VSB_SCH23_MouseEnter);
            // 
            // VSB_SCH24
            // 
            VSB_SCH24.Location = new System.Drawing.Point(1053, 27);
            VSB_SCH24.Maximum = 259;
            VSB_SCH24.Minimum = 1;
            VSB_SCH24.Name = "VSB_SCH24";
            VSB_SCH24.Size = new System.Drawing.Size(20, 150);
            VSB_SCH24.TabIndex = 119;
            VSB_SCH24.Value = 1;
            VSB_SCH24.MouseLeave += new System.EventHandler(this.VSB_SCH24_MouseLeave);
            VSB_SCH24.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_SCH24_Scroll);
            VSB_SCH24.MouseHover += new System.EventHandler(this.VSB_SCH24_MouseHover);
            VSB_SCH24.MouseEnter += new System.EventHandler(this.VSB_SCH24_MouseEnter);
            // 
            // Back_SCH4
            // 
            Back_SCH4.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH4.Location = new System.Drawing.Point(152, 34);
            Back_SCH4.Name = "Back_SCH4";
            Back_SCH4.Size = new System.Drawing.Size(22, 139);
            Back_SCH4.TabIndex = 0;
            // 
            // Back_SCH5
            // 
            Back_SCH5.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH5.Location = new System.Drawing.Point(197, 34);
            Back_SCH5.Name = "Back_SCH5";
            Back_SCH5.Size = new System.Drawing.Size(22, 139);
            Back_SCH5.TabIndex = 0;
            // 
            // Back_SCH6
            // 
            Back_SCH6.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH6.Location = new System.Drawing.Point(242, 34);
            Back_SCH6.Name = "Back_SCH6";
            Back_SCH6.Size = new System.Drawing.Size(22, 139);
            Back_SCH6.TabIndex = 0;
            // 
            // Back_SCH7
            // 
            Back_SCH7.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH7.Location = new System.Drawing.Point(287, 34);
            Back_SCH7.Name = "Back_SCH7";
            Back_SCH7.Size = new System.Drawing.Size(22, 139);
            Back_SCH7.TabIndex = 0;
            // 
            // Back_SCH8
            // 
            Back_SCH8.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH8.Location = new System.Drawing.Point(332, 34);
            Back_SCH8.Name = "Back_SCH8";
            Back_SCH8.Size = new System.Drawing.Size(22, 139);
            Back_SCH8.TabIndex = 0;
            // 
            // Back_SCH9
            // 
            Back_SCH9.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH9.Location = new System.Drawing.Point(377, 34);
            Back_SCH9.Name = "Back_SCH9";
            Back_SCH9.Size = new System.Drawing.Size(22, 139);
            Back_SCH9.TabIndex = 0;
            // 
            // Back_SCH10
            // 
            Back_SCH10.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH10.Location = new System.Drawing.Point(422, 34);
            Back_SCH10.Name = "Back_SCH10";
            Back_SCH10.Size = new System.Drawing.Size(22, 139);
            Back_SCH10.TabIndex = 0;
            // 
            // Back_SCH11
            // 
            Back_SCH11.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH11.Location = new System.Drawing.Point(467, 34);
            Back_SCH11.Name = "Back_SCH11";
            Back_SCH11.Size = new System.Drawing.Size(22, 139);
            Back_SCH11.TabIndex = 65;
            // 
            // Back_SCH12
            // 
            Back_SCH12.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH12.Location = new System.Drawing.Point(512, 34);
            Back_SCH12.Name = "Back_SCH12";
            Back_SCH12.Size = new System.Drawing.Size(22, 139);
            Back_SCH12.TabIndex = 67;
            // 
            // Back_SCH13
            // 
            Back_SCH13.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH13.Location = new System.Drawing.Point(557, 34);
            Back_SCH13.Name = "Back_SCH13";
            Back_SCH13.Size = new System.Drawing.Size(22, 139);
            Back_SCH13.TabIndex = 69;
            // 
            // Back_SCH14
            // 
            Back_SCH14.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH14.Location = new System.Drawing.Point(602, 34);
            Back_SCH14.Name = "Back_SCH14";
            Back_SCH14.Size = new System.Drawing.Size(22, 139);
            Back_SCH14.TabIndex = 68;
            // 
            // Back_SCH15
            // 
            Back_SCH15.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH15.Location = new System.Drawing.Point(647, 34);
            Back_SCH15.Name = "Back_SCH15";
            Back_SCH15.Size = new System.Drawing.Size(22, 139);
            Back_SCH15.TabIndex = 61;
            // 
            // Back_SCH16
            // 
            Back_SCH16.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH16.Location = new System.Drawing.Point(692, 34);
            Back_SCH16.Name = "Back_SCH16";
            Back_SCH16.Size = new System.Drawing.Size(22, 139);
            Back_SCH16.TabIndex = 60;
            // 
            // Back_SCH17
            // 
            Back_SCH17.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH17.Location = new System.Drawing.Point(737, 34);
            Back_SCH17.Name = "Back_SCH17";
            Back_SCH17.Size = new System.Drawing.Size(22, 139);
            Back_SCH17.TabIndex = 62;
            // 
            // Back_SCH18
            // 
            Back_SCH18.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH18.Location = new System.Drawing.Point(782, 34);
            Back_SCH18.Name = "Back_SCH18";
            Back_SCH18.Size = new System.Drawing.Size(22, 139);
            Back_SCH18.TabIndex = 64;
            // 
            // Back_SCH19
            // 
            Back_SCH19.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH19.Location = new System.Drawing.Point(827, 34);
            Back_SCH19.Name = "Back_SCH19";
            Back_SCH19.Size = new System.Drawing.Size(22, 139);
            Back_SCH19.TabIndex = 63;
            // 
            // Back_SCH20
            // 
            Back_SCH20.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH20.Location = new System.Drawing.Point(872, 34);
            Back_SCH20.Name = "Back_SCH20";
            Back_SCH20.Size = new System.Drawing.Size(22, 139);
            Back_SCH20.TabIndex = 59;
            // 
            // Back_SCH21
            // 
            Back_SCH21.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH21.Location = new System.Drawing.Point(917, 34);
            Back_SCH21.Name = "Back_SCH21";
            Back_SCH21.Size = new System.Drawing.Size(22, 139);
            Back_SCH21.TabIndex = 101;
            // 
            // Back_SCH22
            // 
            Back_SCH22.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH22.Location = new System.Drawing.Point(962, 34);
            Back_SCH22.Name = "Back_SCH22";
            Back_SCH22.Size = new System.Drawing.Size(22, 139);
            Back_SCH22.TabIndex = 102;
            // 
            // Back_SCH23
            // 
            Back_SCH23.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH23.Location = new System.Drawing.Point(1007, 34);
            Back_SCH23.Name = "Back_SCH23";
            Back_SCH23.Size = new System.Drawing.Size(22, 139);
            Back_SCH23.TabIndex = 111;
            // 
            // Back_SCH24
            // 
            Back_SCH24.BackColor = System.Drawing.Color.DarkOliveGreen;
            Back_SCH24.Location = new System.Drawing.Point(1052, 34);
            Back_SCH24.Name = "Back_SCH24";
            Back_SCH24.Size = new System.Drawing.Size(22, 139);
            Back_SCH24.TabIndex = 109;
            // 
            // Text_List
            // 
            Text_List.BackColor = System.Drawing.Color.White;
            Text_List.BorderStyle = System.Windows.Forms.BorderStyle.None;
            Text_List.Cursor = System.Windows.Forms.Cursors.Default;
            Text_List.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Text_List.ForeColor = System.Drawing.Color.DarkOliveGreen;
            Text_List.Location = new System.Drawing.Point(64, 594);
            Text_List.Name = "Text_List";
            Text_List.ReadOnly = true;
            Text_List.Size = new System.Drawing.Size(1020, 120);
            Text_List.TabIndex = 103;
            Text_List.Text = "";
            Text_List.Visible = false;
            Text_List.WordWrap = false;
            Text_List.Click += new System.EventHandler(this.Text_List_Click);
            // 
            // Button_Clear
            // 
            Button_Clear.BackColor = System.Drawing.Color.White;
            Button_Clear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button_Clear.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Button_Clear.ForeColor = System.Drawing.Color.DarkOliveGreen;
            Button_Clear.Location = new System.Drawing.Point(734, 548);
            Button_Clear.Name = "Button_Clear";
            Button_Clear.Size = new System.Drawing.Size(52, 30);
            Button_Clear.TabIndex = 111;
            Button_Clear.Text = "清空";
            Button_Clear.UseVisualStyleBackColor = false;
            Button_Clear.Visible = false;
            Button_Clear.Click += new System.EventHandler(this.Button_Clear_Click);
            // 
            // Button_Delete
            // 
            Button_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button_Delete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Button_Delete.ForeColor = System.Drawing.Color.White;
            Button_Delete.Location = new System.Drawing.Point(1017, 549);
            Button_Delete.Name = "Button_Delete";
            Button_Delete.Size = new System.Drawing.Size(63, 28);
            Button_Delete.TabIndex = 110;
            Button_Delete.Text = "删除";
            Button_Delete.UseVisualStyleBackColor = true;
            Button_Delete.Visible = false;
            Button_Delete.MouseLeave += new System.EventHandler(this.Button_Delete_MouseLeave);
            Button_Delete.Click += new System.EventHandler(this.Button_Delete_Click);
            Button_Delete.MouseHover += new System.EventHandler(this.Button_Delete_MouseHover);
            // 
            // Button_Update
            // 
            Button_Update.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button_Update.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Button_Update.ForeColor = System.Drawing.Color.White;
            Button_Update.Location = new System.Drawing.Point(873, 549);
            Button_Update.Name = "Button_Update";
            Button_Update.Size = new System.Drawing.Size(63, 28);
            Button_Update.TabIndex = 109;
            Button_Update.Text = "更新";
            Button_Update.UseVisualStyleBackColor = true;
            Button_Update.Visible = false;
            Button_Update.MouseLeave += new System.EventHandler(this.Button_Update_MouseLeave);
            Button_Update.Click += new System.EventHandler(this.Button_Update_Click);
            Button_Update.MouseHover += new System.EventHandler(this.Button_Update_MouseHover);
            // 
            // Button_Load
            // 
            Button_Load.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button_Load.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Button_Load.ForeColor = System.Drawing.Color.White;
            Button_Load.Location = new System.Drawing.Point(800, 549);
            Button_Load.Name = "Button_Load";
            Button_Load.Size = new System.Drawing.Size(63, 28);
            Button_Load.TabIndex = 108;
            Button_Load.Text = "载入";
            Button_Load.UseVisualStyleBackColor = true;
            Button_Load.Visible = false;
            Button_Load.MouseLeave += new System.EventHandler(this.Button_Load_MouseLeave);
            Button_Load.Click += new System.EventHandler(this.Button_Load_Click);
            Button_Load.MouseHover += new System.EventHandler(this.Button_Load_MouseHover);
            // 
            // Button_Play
            // 
            Button_Play.Enabled = false;
            Button_Play.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button_Play.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Button_Play.ForeColor = System.Drawing.Color.White;
            Button_Play.Location = new System.Drawing.Point(1090, 549);
            Button_Play.Name = "Button_Play";
            Button_Play.Size = new System.Drawing.Size(63, 28);
            Button_Play.TabIndex = 107;
            Button_Play.Text = "播放";
            Button_Play.UseVisualStyleBackColor = true;
            Button_Play.Visible = false;
            Button_Play.Click += new System.EventHandler(this.Button_Play_Click);
            // 
            // Button_Save
            // 
            Button_Save.BackColor = System.Drawing.Color.White;
            Button_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button_Save.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Button_Save.ForeColor = System.Drawing.Color.DarkOliveGreen;
            Button_Save.Location = new System.Drawing.Point(674, 548);
            Button_Save.Name = "Button_Save";
            Button_Save.Size = new System.Drawing.Size(52, 30);
            Button_Save.TabIndex = 106;
            Button_Save.Text = "保存";
            Button_Save.UseVisualStyleBackColor = false;
            Button_Save.Visible = false;
            Button_Save.Click += new System.EventHandler(this.Button_Save_Click);
            // 
            // Button_Add
            // 
            Button_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button_Add.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Button_Add.ForeColor = System.Drawing.Color.White;
            Button_Add.Location = new System.Drawing.Point(945, 549);
            Button_Add.Name = "Button_Add";
            Button_Add.Size = new System.Drawing.Size(63, 28);
            Button_Add.TabIndex = 105;
            Button_Add.Text = "添加";
            Button_Add.UseVisualStyleBackColor = true;
            Button_Add.Visible = false;
            Button_Add.MouseLeave += new System.EventHandler(this.Button_Add_MouseLeave);
            Button_Add.Click += new System.EventHandler(this.Button_Add_Click);
            Button_Add.MouseHover += new System.EventHandler(this.Button_Add_MouseHover);
            // 
            // Button_Open
            // 
            Button_Open.BackColor = System.Drawing.Color.White;
            Button_Open.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button_Open.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Button_Open.ForeColor = System.Drawing.Color.DarkOliveGreen;
            Button_Open.Location = new System.Drawing.Point(616, 548);
            Button_Open.Name = "Button_Open";
            Button_Open.Size = new System.Drawing.Size(52, 30);
            Button_Open.TabIndex = 104;
            Button_Open.Text = "打开";
            Button_Open.UseVisualStyleBackColor = false;
            Button_Open.Visible = false;
            Button_Open.Click += new System.EventHandler(this.Button_Open_Click);
            // 
            // Back_ListHide
            // 
            Back_ListHide.BackColor = System.Drawing.Color.White;
            Back_ListHide.Location = new System.Drawing.Point(0, 594);
            Back_ListHide.Name = "Back_ListHide";
            Back_ListHide.Size = new System.Drawing.Size(50, 126);
            Back_ListHide.TabIndex = 114;
            Back_ListHide.Visible = false;
            // 
            // Back_Index
            // 
            Back_Index.BackColor = System.Drawing.Color.White;
            Back_Index.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            Back_Index.ForeColor = System.Drawing.Color.DarkOliveGreen;
            Back_Index.Location = new System.Drawing.Point(1092, 606);
            Back_Index.Name = "Back_Index";
            Back_Index.Size = new System.Drawing.Size(60, 40);
            Back_Index.TabIndex = 115;
            Back_Index.Text = "索引";
            Back_Index.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            Back_Index.Visible = false;
            // 
            // Back_TextDelay
            // 
            Back_TextDelay.Location = new System.Drawing.Point(1094, 679);
            Back_TextDelay.Name = "Back_TextDelay";
            Back_TextDelay.Size = new System.Drawing.Size(56, 4);
            Back_TextDelay.TabIndex = 120;
            Back_TextDelay.Visible = false;
            // 
            // Text_Delay
            // 
            Text_Delay.BackColor = System.Drawing.Color.DarkOliveGreen;
            Text_Delay.BorderStyle = System.Windows.Forms.BorderStyle.None;
            Text_Delay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            Text_Delay.ForeColor = System.Drawing.Color.White;
            Text_Delay.Location = new System.Drawing.Point(1094, 682);
            Text_Delay.MaxLength = 6;
            Text_Delay.Name = "Text_Delay";
            Text_Delay.Size = new System.Drawing.Size(56, 14);
            Text_Delay.TabIndex = 119;
            Text_Delay.Text = "1000";
            Text_Delay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            Text_Delay.TextChanged += new System.EventHandler(this.Text_Delay_TextChanged);
            // 
            // Back_Delay
            // 
            Back_Delay.BackColor = System.Drawing.Color.White;
            Back_Delay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            Back_Delay.ForeColor = System.Drawing.Color.DarkOliveGreen;
            Back_Delay.Location = new System.Drawing.Point(1092, 662);
            Back_Delay.Name = "Back_Delay";
            Back_Delay.Size = new System.Drawing.Size(60, 40);
            Back_Delay.TabIndex = 118;
            Back_Delay.Text = "延时-ms";
            Back_Delay.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            Back_Delay.Visible = false;
            // 
            // File_List
            // 
            File_List.BackColor = System.Drawing.Color.DarkOliveGreen;
            File_List.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            File_List.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            File_List.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            File_List.ForeColor = System.Drawing.Color.White;
            File_List.FormattingEnabled = true;
            File_List.IntegralHeight = false;
            File_List.ItemHeight = 15;
            File_List.Location = new System.Drawing.Point(440, 596);
            File_List.MaxDropDownItems = 6;
            File_List.Name = "File_List";
            File_List.Size = new System.Drawing.Size(267, 23);
            File_List.Sorted = true;
            File_List.TabIndex = 121;
            File_List.Visible = false;
            File_List.SelectedIndexChanged += new System.EventHandler(this.File_List_SelectedIndexChanged);
            File_List.Click += new System.EventHandler(this.File_List_Click);
            // 
            // Timer_ListShowHide
            // 
            Timer_ListShowHide.Enabled = true;
            Timer_ListShowHide.Interval = 500;
            Timer_ListShowHide.Tick += new System.EventHandler(this.Timer_ListShowHide_Tick);
            // 
            // Text_Index
            // 
            Text_Index.Enabled = false;
            Text_Index.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            Text_Index.Location = new System.Drawing.Point(1094, 623);
            Text_Index.Name = "Text_Index";
            Text_Index.Size = new System.Drawing.Size(56, 21);
            Text_Index.TabIndex = 116;
            Text_Index.Text = "0";
            Text_Index.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Text_Index.Visible = false;
            // 
            // Text_HardWare
            // 
            Text_HardWare.Enabled = false;
            Text_HardWare.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            Text_HardWare.Location = new System.Drawing.Point(342, 466);
            Text_HardWare.Name = "Text_HardWare";
            Text_HardWare.Size = new System.Drawing.Size(73, 21);
            Text_HardWare.TabIndex = 83;
            Text_HardWare.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Text_SoftWare
            // 
            Text_SoftWare.Enabled = false;
            Text_SoftWare.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            Text_SoftWare.Location = new System.Drawing.Point(434, 466);
            Text_SoftWare.Name = "Text_SoftWare";
            Text_SoftWare.Size = new System.Drawing.Size(73, 21);
            Text_SoftWare.TabIndex = 84;
            Text_SoftWare.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Button_FileListClose
            // 
            Button_FileListClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button_FileListClose.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Button_FileListClose.ForeColor = System.Drawing.Color.White;
            Button_FileListClose.Image = global::ZenvoVel.Properties.Resources.Button_FileListClose;
            Button_FileListClose.Location = new System.Drawing.Point(707, 596);
            Button_FileListClose.Name = "Button_FileListClose";
            Button_FileListClose.Size = new System.Drawing.Size(23, 23);
            Button_FileListClose.TabIndex = 122;
            Button_FileListClose.UseVisualStyleBackColor = true;
            Button_FileListClose.Visible = false;
            Button_FileListClose.Click += new System.EventHandler(this.Button_FileListClose_Click);
            // 
            // Button_ListHide
            // 
            Button_ListHide.BackColor = System.Drawing.Color.White;
            Button_ListHide.Enabled = false;
            Button_ListHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button_ListHide.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Button_ListHide.ForeColor = System.Drawing.Color.White;
            Button_ListHide.Image = global::ZenvoVel.Properties.Resources.Button_ListHide;
            Button_ListHide.Location = new System.Drawing.Point(12, 694);
            Button_ListHide.Name = "Button_ListHide";
            Button_ListHide.Size = new System.Drawing.Size(26, 26);
            Button_ListHide.TabIndex = 113;
            Button_ListHide.UseVisualStyleBackColor = false;
            Button_ListHide.Visible = false;
            Button_ListHide.MouseLeave += new System.EventHandler(this.Button_ListHide_MouseLeave);
            Button_ListHide.Click += new System.EventHandler(this.Button_ListHide_Click);
            Button_ListHide.MouseHover += new System.EventHandler(this.Button_ListHide_MouseHover);
            // 
            // Button_ListShow
            // 
            Button_ListShow.BackColor = System.Drawing.Color.White;
            Button_ListShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button_ListShow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Button_ListShow.ForeColor = System.Drawing.Color.White;
            Button_ListShow.Image = global::ZenvoVel.Properties.Resources.Button_ListShow;
            Button_ListShow.Location = new System.Drawing.Point(12, 568);
            Button_ListShow.Name = "Button_ListShow";
            Button_ListShow.Size = new System.Drawing.Size(26, 26);
            Button_ListShow.TabIndex = 112;
            Button_ListShow.UseVisualStyleBackColor = false;
            Button_ListShow.MouseLeave += new System.EventHandler(this.Button_ListShow_MouseLeave);
            Button_ListShow.Click += new System.EventHandler(this.Button_ListShow_Click);
            Button_ListShow.MouseHover += new System.EventHandler(this.Button_ListShow_MouseHover);
            // 
            // Button_Return
            // 
            Button_Return.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button_Return.Font = new System.Drawing.Font("Forte", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Button_Return.ForeColor = System.Drawing.Color.DarkOliveGreen;
            Button_Return.Image = global::ZenvoVel.Properties.Resources.return_button;
            Button_Return.Location = new System.Drawing.Point(1072, 5);
            Button_Return.Margin = new System.Windows.Forms.Padding(1);
            Button_Return.Name = "Button_Return";
            Button_Return.Size = new System.Drawing.Size(26, 26);
            Button_Return.TabIndex = 98;
            Button_Return.UseVisualStyleBackColor = true;
            Button_Return.Click += new System.EventHandler(this.Button_Return_Click);
            // 
            // Button_Close
            // 
            Button_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button_Close.ForeColor = System.Drawing.Color.DarkOliveGreen;
            Button_Close.Image = global::ZenvoVel.Properties.Resources.close_button;
            Button_Close.Location = new System.Drawing.Point(1128, 5);
            Button_Close.Margin = new System.Windows.Forms.Padding(1);
            Button_Close.Name = "Button_Close";
            Button_Close.Size = new System.Drawing.Size(26, 26);
            Button_Close.TabIndex = 100;
            Button_Close.UseVisualStyleBackColor = true;
            Button_Close.Click += new System.EventHandler(this.Button_Close_Click);
            // 
            // Button_Minimize
            // 
            Button_Minimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button_Minimize.Font = new System.Drawing.Font("Forte", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Button_Minimize.ForeColor = System.Drawing.Color.DarkOliveGreen;
            Button_Minimize.Image = global::ZenvoVel.Properties.Resources.minimize_button;
            Button_Minimize.Location = new System.Drawing.Point(1100, 5);
            Button_Minimize.Margin = new System.Windows.Forms.Padding(1);
            Button_Minimize.Name = "Button_Minimize";
            Button_Minimize.Size = new System.Drawing.Size(26, 26);
            Button_Minimize.TabIndex = 99;
            Button_Minimize.UseVisualStyleBackColor = true;
            Button_Minimize.Click += new System.EventHandler(this.Button_Minimize_Click);
            // 
            // Banner
            // 
            Banner.Image = global::ZenvoVel.Properties.Resources.ManShowRC1_banner;
            Banner.Location = new System.Drawing.Point(0, 0);
            Banner.Name = "Banner";
            Banner.Size = new System.Drawing.Size(50, 594);
            Banner.TabIndex = 58;
            Banner.MouseLeave += new System.EventHandler(this.Banner_MouseLeave);
            Banner.MouseHover += new System.EventHandler(this.Banner_MouseHover);
            // 
            // ManShow_RC1_CN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.ClientSize = new System.Drawing.Size(1170, 720);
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
            this.Controls.Add(this.Button_Action);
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
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ManShow_RC1_CN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SoftServo_B24CH";
            this.Load += new System.EventHandler(this.ManShow_RC1_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(ManShow_RC1_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(ManShow_RC1_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(ManShow_RC1_MouseMove);
            groupBox3.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
