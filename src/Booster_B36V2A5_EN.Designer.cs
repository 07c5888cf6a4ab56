using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;


namespace ZenvoVel
{
    public partial class Booster_B36V2A5_EN : Form
    {
        #region InitializeComponent
        /// <summary>
        /// The form is borderless, so only its mouse down, move and up handlers can drag it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Booster_B36V2A5_EN));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Sketch_AB = new System.Windows.Forms.Label();
            this.Sketch_B = new System.Windows.Forms.Label();
            this.Sketch_A = new System.Windows.Forms.Label();
            this.LED_Tx = new System.Windows.Forms.Label();
            this.LED_Rx = new System.Windows.Forms.Label();
            this.LED_Error = new System.Windows.Forms.Label();
            this.LED_Rev = new System.Windows.Forms.Label();
            this.Sketch = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.CH_VCAB = new System.Windows.Forms.RadioButton();
            this.CH_VCB = new System.Windows.Forms.RadioButton();
            this.CH_VCA = new System.Windows.Forms.RadioButton();
            this.Button_CoastStop = new System.Windows.Forms.Button();
            this.Button_FastBrake = new System.Windows.Forms.Button();
            this.Button_NormalStop = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.Text_Amount = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.Back_Amount = new System.Windows.Forms.Label();
            this.Text_Dec = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.Back_Dec = new System.Windows.Forms.Label();
            this.Text_Acc = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.Back_Acc = new System.Windows.Forms.Label();
            this.HSB_Velocity = new System.Windows.Forms.HScrollBar();
            this.Back_Velocity = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Messages = new System.Windows.Forms.Label();
            this.Text_PresentV = new System.Windows.Forms.Label();
            this.Text_PresentT = new System.Windows.Forms.Label();
            this.Text_AutoStart = new System.Windows.Forms.TextBox();
            this.Text_OverCurDet = new System.Windows.Forms.TextBox();
            this.Back_WriteMode_No = new System.Windows.Forms.Label();
            this.CBox_ControlMode = new System.Windows.Forms.ComboBox();
            this.Back_WriteMode_Yes = new System.Windows.Forms.Label();
            this.Back_TransmitMode_No = new System.Windows.Forms.Label();
            this.HSB_AutoStart = new System.Windows.Forms.HScrollBar();
            this.Back_ControlMode = new System.Windows.Forms.Label();
            this.Back_AutoStart = new System.Windows.Forms.Label();
            this.Back_TransmitMode_Yes = new System.Windows.Forms.Label();
            this.HSB_OverCurDet = new System.Windows.Forms.HScrollBar();
            this.Back_OverCurDet = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.Button_Send = new System.Windows.Forms.Button();
            this.Button_Connect = new System.Windows.Forms.Button();
            this.Button_EEPSAV = new System.Windows.Forms.Button();
            this.Button_Perform = new System.Windows.Forms.Button();
            this.Button_Factory = new System.Windows.Forms.Button();
            this.Text_WriteMode = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.HSB_WriteMode = new System.Windows.Forms.HScrollBar();
            this.Back_WriteMode = new System.Windows.Forms.Label();
            this.Text_SoftWare = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.Text_HardWare = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.Button_SetID = new System.Windows.Forms.Button();
            this.Text_ID = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.Back_ID = new System.Windows.Forms.Label();
            this.Text_BaudMode = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.HSB_BaudMode = new System.Windows.Forms.HScrollBar();
            this.Back_BaudMode = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.Text_BaudRate = new System.Windows.Forms.TextBox();
            this.Back_BaudRate = new System.Windows.Forms.Label();
            this.CBox_SerialPort = new System.Windows.Forms.ComboBox();
            this.Back_SerialPort = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.Text_TimeoutIAB = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.Back_TimeoutIAB = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.Text_TimeoutIB = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.Back_TimeoutIB = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.Text_TimeoutIA = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.Back_TimeoutIA = new System.Windows.Forms.Label();
            this.Back_LimitedIAB = new System.Windows.Forms.Label();
            this.Back_LimitedIB = new System.Windows.Forms.Label();
            this.Back_LimitedIA = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.Text_OverV = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.Back_OverV = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.Text_UnderV = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.Back_UnderV = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Text_LimitedT = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Back_LimitedT = new System.Windows.Forms.Label();
            this.Text_CmdContinuous = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.HSB_CmdContinuous = new System.Windows.Forms.HScrollBar();
            this.Back_CmdContinuous = new System.Windows.Forms.Label();
            this.CBox_LimitedIA = new System.Windows.Forms.ComboBox();
            this.CBox_LimitedIB = new System.Windows.Forms.ComboBox();
            this.CBox_LimitedIAB = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.Timer_FlashA = new System.Windows.Forms.Timer(this.components);
            this.Timer_FlashB = new System.Windows.Forms.Timer(this.components);
            this.Button_ErrClear = new System.Windows.Forms.Button();
            this.Timer_FlashAB = new System.Windows.Forms.Timer(this.components);
            this.Button_ErrGet = new System.Windows.Forms.Button();
            this.RegAddress = new System.Windows.Forms.Label();
            this.Button_Return = new System.Windows.Forms.Button();
            this.Button_Close = new System.Windows.Forms.Button();
            this.Button_Minimize = new System.Windows.Forms.Button();
            this.Banner = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // groupBox1
            this.groupBox1.Controls.Add(this.Sketch_AB);
            this.groupBox1.Controls.Add(this.Sketch_B);
            this.groupBox1.Controls.Add(this.Sketch_A);
            this.groupBox1.Controls.Add(this.LED_Tx);
            this.groupBox1.Controls.Add(this.LED_Rx);
            this.groupBox1.Controls.Add(this.LED_Error);
            this.groupBox1.Controls.Add(this.LED_Rev);
            this.groupBox1.Controls.Add(this.Sketch);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(70, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox1.Size = new System.Drawing.Size(395, 254);
            this.groupBox1.TabIndex = 500;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sketch";
            // Sketch_AB
            this.Sketch_AB.BackColor = System.Drawing.Color.Transparent;
            this.Sketch_AB.Location = new System.Drawing.Point(257, 82);
            this.Sketch_AB.Name = "Sketch_AB";
            this.Sketch_AB.Size = new System.Drawing.Size(106, 104);
            this.Sketch_AB.TabIndex = 10;
            this.Sketch_AB.Visible = false;
            // Sketch_B
            this.Sketch_B.Location = new System.Drawing.Point(257, 62);
            this.Sketch_B.Name = "Sketch_B";
            this.Sketch_B.Size = new System.Drawing.Size(105, 65);
            this.Sketch_B.TabIndex = 7;
            this.Sketch_B.Visible = false;
            // Sketch_A
            this.Sketch_A.Location = new System.Drawing.Point(257, 140);
            this.Sketch_A.Name = "Sketch_A";
            this.Sketch_A.Size = new System.Drawing.Size(105, 65);
            this.Sketch_A.TabIndex = 8;
            this.Sketch_A.Visible = false;
            // LED_Tx
            this.LED_Tx.BackColor = System.Drawing.Color.White;
            this.LED_Tx.Location = new System.Drawing.Point(280, 121);
            this.LED_Tx.Name = "LED_Tx";
            this.LED_Tx.Size = new System.Drawing.Size(12, 5);
            this.LED_Tx.TabIndex = 12;
            // LED_Rx
            this.LED_Rx.BackColor = System.Drawing.Color.White;
            this.LED_Rx.Location = new System.Drawing.Point(280, 128);
            this.LED_Rx.Name = "LED_Rx";
            this.LED_Rx.Size = new System.Drawing.Size(12, 5);
            this.LED_Rx.TabIndex = 13;
            // LED_Error
            this.LED_Error.BackColor = System.Drawing.Color.White;
            this.LED_Error.Location = new System.Drawing.Point(280, 135);
            this.LED_Error.Name = "LED_Error";
            this.LED_Error.Size = new System.Drawing.Size(12, 5);
            this.LED_Error.TabIndex = 11;
            // LED_Rev
            this.LED_Rev.BackColor = System.Drawing.Color.White;
            this.LED_Rev.Location = new System.Drawing.Point(280, 142);
            this.LED_Rev.Name = "LED_Rev";
            this.LED_Rev.Size = new System.Drawing.Size(12, 5);
            this.LED_Rev.TabIndex = 14;
            // Sketch
            this.Sketch.Image = ((System.Drawing.Image)(resources.GetObject("Sketch.Image")));
            this.Sketch.Location = new System.Drawing.Point(81, 25);
            this.Sketch.Name = "Sketch";
            this.Sketch.Size = new System.Drawing.Size(232, 217);
            this.Sketch.TabIndex = 6;
            // groupBox3
            this.groupBox3.Controls.Add(this.CH_VCAB);
            this.groupBox3.Controls.Add(this.CH_VCB);
            this.groupBox3.Controls.Add(this.CH_VCA);
            this.groupBox3.Controls.Add(this.Button_CoastStop);
            this.groupBox3.Controls.Add(this.Button_FastBrake);
            this.groupBox3.Controls.Add(this.Button_NormalStop);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.Text_Amount);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.Back_Amount);
            this.groupBox3.Controls.Add(this.Text_Dec);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.Back_Dec);
            this.groupBox3.Controls.Add(this.Text_Acc);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.Back_Acc);
            this.groupBox3.Controls.Add(this.HSB_Velocity);
            this.groupBox3.Controls.Add(this.Back_Velocity);
            this.groupBox3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(70, 310);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox3.Size = new System.Drawing.Size(395, 205);
            this.groupBox3.TabIndex = 500;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Control";
            // CH_VCAB
            this.CH_VCAB.AutoSize = true;
            this.CH_VCAB.Enabled = false;
            this.CH_VCAB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.CH_VCAB.Location = new System.Drawing.Point(272, 166);
            this.CH_VCAB.Name = "CH_VCAB";
            this.CH_VCAB.Size = new System.Drawing.Size(64, 19);
            this.CH_VCAB.TabIndex = 500;
            this.CH_VCAB.TabStop = true;
            this.CH_VCAB.Text = "AB_CH";
            this.CH_VCAB.UseVisualStyleBackColor = true;
            this.CH_VCAB.MouseLeave += new System.EventHandler(this.CH_VCAB_MouseLeave);
            this.CH_VCAB.Click += new System.EventHandler(this.CH_VCAB_Click);
            this.CH_VCAB.MouseHover += new EventHandler(this.CH_VCAB_MouseHover);
            // CH_VCB
            this.CH_VCB.AutoSize = true;
            this.CH_VCB.Enabled = false;
            this.CH_VCB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.CH_VCB.Location = new System.Drawing.Point(158, 166);
            this.CH_VCB.Name = "CH_VCB";
            this.CH_VCB.Size = new System.Drawing.Size(56, 19);
            this.CH_VCB.TabIndex = 500;
            this.CH_VCB.TabStop = true;
            this.CH_VCB.Text = "B_CH";
            this.CH_VCB.UseVisualStyleBackColor = true;
            this.CH_VCB.MouseLeave += new System.EventHandler(this.CH_VCB_MouseLeave);
            this.CH_VCB.Click += new System.EventHandler(this.CH_VCB_Click);
            this.CH_VCB.MouseHover += new EventHandler(this.CH_VCB_MouseHover);
            // CH_VCA
            this.CH_VCA.AutoSize = true;
            this.CH_VCA.Enabled = false;
            this.CH_VCA.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.CH_VCA.Location = new System.Drawing.Point(44, 166);
            this.CH_VCA.Name = "CH_VCA";
            this.CH_VCA.Size = new System.Drawing.Size(56, 19);
            this.CH_VCA.TabIndex = 500;
            this.CH_VCA.TabStop = true;
            this.CH_VCA.Text = "A_CH";
            this.CH_VCA.UseVisualStyleBackColor = true;
            this.CH_VCA.MouseLeave += new System.EventHandler(this.CH_VCA_MouseLeave);
            this.CH_VCA.Click += new System.EventHandler(this.CH_VCA_Click);
            this.CH_VCA.MouseHover += new EventHandler(this.CH_VCA_MouseHover);
            // Button_CoastStop
            this.Button_CoastStop.Enabled = false;
            this.Button_CoastStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_CoastStop.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Button_CoastStop.ForeColor = System.Drawing.Color.White;
            this.Button_CoastStop.Location = new System.Drawing.Point(272, 125);
            this.Button_CoastStop.Name = "Button_CoastStop";
            this.Button_CoastStop.Size = new System.Drawing.Size(79, 28);
            this.Button_CoastStop.TabIndex = 500;
            this.Button_CoastStop.Text = "Coast";
            this.Button_CoastStop.UseVisualStyleBackColor = true;
            this.Button_CoastStop.MouseLeave += new System.EventHandler(this.Button_CoastStop_MouseLeave);
            this.Button_CoastStop.MouseHover += new System.EventHandler(this.Button_CoastStop_MouseHover);
            this.Button_CoastStop.Click += new System.EventHandler(this.Button_CoastStop_Click);
            // Button_FastBrake
            this.Button_FastBrake.Enabled = false;
            this.Button_FastBrake.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_FastBrake.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Button_FastBrake.ForeColor = System.Drawing.Color.White;
            this.Button_FastBrake.Location = new System.Drawing.Point(158, 125);
            this.Button_FastBrake.Name = "Button_FastBrake";
            this.Button_FastBrake.Size = new System.Drawing.Size(79, 28);
            this.Button_FastBrake.TabIndex = 500;
            this.Button_FastBrake.Text = "Brake";
            this.Button_FastBrake.UseVisualStyleBackColor = true;
            this.Button_FastBrake.MouseLeave += new System.EventHandler(this.Button_FastBreak_MouseLeave);
            this.Button_FastBrake.MouseHover += new System.EventHandler(this.Button_FastBreak_MouseHover);
            this.Button_FastBrake.Click += new System.EventHandler(this.Button_FastBreak_Click);
            // Button_NormalStop
            this.Button_NormalStop.Enabled = false;
            this.Button_NormalStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_NormalStop.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Button_NormalStop.ForeColor = System.Drawing.Color.White;
            this.Button_NormalStop.Location = new System.Drawing.Point(44, 125);
            this.Button_NormalStop.Name = "Button_NormalStop";
            this.Button_NormalStop.Size = new System.Drawing.Size(79, 28);
            this.Button_NormalStop.TabIndex = 500;
            this.Button_NormalStop.Text = "Normal";
            this.Button_NormalStop.UseVisualStyleBackColor = true;
            this.Button_NormalStop.MouseLeave += new System.EventHandler(this.Button_NormalStop_MouseLeave);
            this.Button_NormalStop.MouseHover += new System.EventHandler(this.Button_NormalStop_MouseHover);
            this.Button_NormalStop.Click += new System.EventHandler(this.Button_NormalStop_Click);
            // label17
            this.label17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label17.Location = new System.Drawing.Point(351, 88);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(17, 22);
            this.label17.TabIndex = 500;
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label19
            this.label19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label19.Location = new System.Drawing.Point(27, 88);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(17, 22);
            this.label19.TabIndex = 500;
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // Text_Amount
            this.Text_Amount.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_Amount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text_Amount.Enabled = false;
            this.Text_Amount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text_Amount.ForeColor = System.Drawing.Color.White;
            this.Text_Amount.Location = new System.Drawing.Point(274, 53);
            this.Text_Amount.MaxLength = 3;
            this.Text_Amount.Name = "Text_Amount";
            this.Text_Amount.Size = new System.Drawing.Size(75, 14);
            this.Text_Amount.TabIndex = 500;
            this.Text_Amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_Amount.MouseLeave += new System.EventHandler(this.Text_Amount_MouseLeave);
            this.Text_Amount.MouseHover += new System.EventHandler(this.Text_Amount_MouseHover);
            this.Text_Amount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_Amount_KeyDown);
            // label20
            this.label20.Location = new System.Drawing.Point(274, 50);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(75, 4);
            this.label20.TabIndex = 500;
            // Back_Amount
            this.Back_Amount.BackColor = System.Drawing.Color.White;
            this.Back_Amount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_Amount.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_Amount.Location = new System.Drawing.Point(272, 33);
            this.Back_Amount.Name = "Back_Amount";
            this.Back_Amount.Size = new System.Drawing.Size(79, 40);
            this.Back_Amount.TabIndex = 500;
            this.Back_Amount.Text = "Amount";
            this.Back_Amount.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_Amount.MouseLeave += new System.EventHandler(this.Back_Amount_MouseLeave);
            this.Back_Amount.MouseHover += new System.EventHandler(this.Back_Amount_MouseHover);
            // Text_Dec
            this.Text_Dec.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_Dec.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text_Dec.Enabled = false;
            this.Text_Dec.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text_Dec.ForeColor = System.Drawing.Color.White;
            this.Text_Dec.Location = new System.Drawing.Point(160, 53);
            this.Text_Dec.MaxLength = 3;
            this.Text_Dec.Name = "Text_Dec";
            this.Text_Dec.Size = new System.Drawing.Size(75, 14);
            this.Text_Dec.TabIndex = 500;
            this.Text_Dec.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_Dec.MouseLeave += new System.EventHandler(this.Text_Dec_MouseLeave);
            this.Text_Dec.MouseHover += new System.EventHandler(this.Text_Dec_MouseHover);
            this.Text_Dec.TextChanged += new System.EventHandler(this.Text_Dec_TextChanged);
            // label22
            this.label22.Location = new System.Drawing.Point(160, 50);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(75, 4);
            this.label22.TabIndex = 500;
            // Back_Dec
            this.Back_Dec.BackColor = System.Drawing.Color.White;
            this.Back_Dec.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_Dec.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_Dec.Location = new System.Drawing.Point(158, 33);
            this.Back_Dec.Name = "Back_Dec";
            this.Back_Dec.Size = new System.Drawing.Size(79, 40);
            this.Back_Dec.TabIndex = 500;
            this.Back_Dec.Text = "Deceleration";
            this.Back_Dec.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_Dec.MouseLeave += new System.EventHandler(this.Back_Dec_MouseLeave);
            this.Back_Dec.MouseHover += new System.EventHandler(this.Back_Dec_MouseHover);
            // Text_Acc
            this.Text_Acc.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_Acc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text_Acc.Enabled = false;
            this.Text_Acc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text_Acc.ForeColor = System.Drawing.Color.White;
            this.Text_Acc.Location = new System.Drawing.Point(46, 53);
            this.Text_Acc.MaxLength = 3;
            this.Text_Acc.Name = "Text_Acc";
            this.Text_Acc.Size = new System.Drawing.Size(75, 14);
            this.Text_Acc.TabIndex = 500;
            this.Text_Acc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_Acc.TextChanged += new System.EventHandler(this.Text_Acc_TextChanged);
            this.Text_Acc.MouseLeave += new System.EventHandler(this.Text_Acc_MouseLeave);
            this.Text_Acc.MouseHover += new System.EventHandler(this.Text_Acc_MouseHover);
            // label24
            this.label24.Location = new System.Drawing.Point(46, 50);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(75, 4);
            this.label24.TabIndex = 500;
            // Back_Acc
            this.Back_Acc.BackColor = System.Drawing.Color.White;
            this.Back_Acc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_Acc.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_Acc.Location = new System.Drawing.Point(44, 33);
            this.Back_Acc.Name = "Back_Acc";
            this.Back_Acc.Size = new System.Drawing.Size(79, 40);
            this.Back_Acc.TabIndex = 500;
            this.Back_Acc.Text = "Acceleration";
            this.Back_Acc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_Acc.MouseLeave += new System.EventHandler(this.Back_Acc_MouseLeave);
            this.Back_Acc.MouseHover += new System.EventHandler(this.Back_Acc_MouseHover);
            // HSB_Velocity
            this.HSB_Velocity.Enabled = false;
            this.HSB_Velocity.Location = new System.Drawing.Point(27, 89);
            this.HSB_Velocity.Maximum = 259;
            this.HSB_Velocity.Name = "HSB_Velocity";
            this.HSB_Velocity.Size = new System.Drawing.Size(341, 20);
            this.HSB_Velocity.TabIndex = 500;
            this.HSB_Velocity.Value = 125;
            this.HSB_Velocity.MouseLeave += new System.EventHandler(this.HSB_Velocity_MouseLeave);
            this.HSB_Velocity.MouseHover += new System.EventHandler(this.HSB_Velocity_MouseHover);
            this.HSB_Velocity.ValueChanged += new System.EventHandler(this.HSB_Velocity_ValueChanged);
            this.HSB_Velocity.MouseEnter += new System.EventHandler(this.HSB_Velocity_MouseEnter);
            // Back_Velocity
            this.Back_Velocity.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_Velocity.Location = new System.Drawing.Point(44, 88);
            this.Back_Velocity.Name = "Back_Velocity";
            this.Back_Velocity.Size = new System.Drawing.Size(307, 22);
            this.Back_Velocity.TabIndex = 500;
            // groupBox4
            this.groupBox4.Controls.Add(this.Messages);
            this.groupBox4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.ForeColor = System.Drawing.Color.White;
            this.groupBox4.Location = new System.Drawing.Point(70, 527);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(680, 80);
            this.groupBox4.TabIndex = 500;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Messages";
            // Messages
            this.Messages.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Messages.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Messages.Location = new System.Drawing.Point(2, 17);
            this.Messages.Name = "Messages";
            this.Messages.Size = new System.Drawing.Size(676, 60);
            this.Messages.TabIndex = 500;
            this.Messages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Text_PresentV
            this.Text_PresentV.Enabled = false;
            this.Text_PresentV.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text_PresentV.Location = new System.Drawing.Point(579, 386);
            this.Text_PresentV.Name = "Text_PresentV";
            this.Text_PresentV.Size = new System.Drawing.Size(47, 21);
            this.Text_PresentV.TabIndex = 500;
            this.Text_PresentV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // Text_PresentT
            this.Text_PresentT.Enabled = false;
            this.Text_PresentT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text_PresentT.Location = new System.Drawing.Point(579, 333);
            this.Text_PresentT.Name = "Text_PresentT";
            this.Text_PresentT.Size = new System.Drawing.Size(47, 21);
            this.Text_PresentT.TabIndex = 500;
            this.Text_PresentT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // Text_AutoStart
            this.Text_AutoStart.BackColor = System.Drawing.Color.White;
            this.Text_AutoStart.Font = new System.Drawing.Font("宋体", 9F);
            this.Text_AutoStart.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_AutoStart.Location = new System.Drawing.Point(654, 176);
            this.Text_AutoStart.MaxLength = 3;
            this.Text_AutoStart.Name = "Text_AutoStart";
            this.Text_AutoStart.Size = new System.Drawing.Size(17, 21);
            this.Text_AutoStart.TabIndex = 500;
            this.Text_AutoStart.Text = "20";
            this.Text_AutoStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_AutoStart.Visible = false;
            this.Text_AutoStart.TextChanged += new System.EventHandler(this.Text_AutoStart_TextChanged);
            // Text_OverCurDet
            this.Text_OverCurDet.BackColor = System.Drawing.Color.White;
            this.Text_OverCurDet.Font = new System.Drawing.Font("宋体", 9F);
            this.Text_OverCurDet.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_OverCurDet.Location = new System.Drawing.Point(654, 123);
            this.Text_OverCurDet.MaxLength = 3;
            this.Text_OverCurDet.Name = "Text_OverCurDet";
            this.Text_OverCurDet.Size = new System.Drawing.Size(17, 21);
            this.Text_OverCurDet.TabIndex = 500;
            this.Text_OverCurDet.Text = "0";
            this.Text_OverCurDet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_OverCurDet.Visible = false;
            this.Text_OverCurDet.TextChanged += new System.EventHandler(this.Text_OverCurDet_TextChanged);
            // Back_WriteMode_No
            this.Back_WriteMode_No.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_WriteMode_No.Location = new System.Drawing.Point(637, 175);
            this.Back_WriteMode_No.Name = "Back_WriteMode_No";
            this.Back_WriteMode_No.Size = new System.Drawing.Size(17, 20);
            this.Back_WriteMode_No.TabIndex = 500;
            this.Back_WriteMode_No.Text = "N";
            this.Back_WriteMode_No.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // CBox_ControlMode
            this.CBox_ControlMode.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.CBox_ControlMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_ControlMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBox_ControlMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBox_ControlMode.ForeColor = System.Drawing.Color.White;
            this.CBox_ControlMode.FormattingEnabled = true;
            this.CBox_ControlMode.IntegralHeight = false;
            this.CBox_ControlMode.Items.AddRange(new object[] {
            "Mode0",
            "Mode1",
            "Mode2",
            "Mode3",
            "Mode4",
            "Mode5",
            "Mode6",
            "Mode7",
            "Mode8",
            "Mode9",
            "Mode10",
            "Mode11",
            "Mode12",
            "Mode13",
            "Mode14",
            "Mode15",
            "Mode16",
            "Mode17"});
            this.CBox_ControlMode.Location = new System.Drawing.Point(578, 67);
            this.CBox_ControlMode.MaxDropDownItems = 4;
            this.CBox_ControlMode.Name = "CBox_ControlMode";
            this.CBox_ControlMode.Size = new System.Drawing.Size(77, 23);
            this.CBox_ControlMode.TabIndex = 500;
            this.CBox_ControlMode.MouseHover += new System.EventHandler(this.CBox_ControlMode_MouseHover);
            this.CBox_ControlMode.Click += new System.EventHandler(this.CBox_ControlMode_Click);
            this.CBox_ControlMode.MouseLeave += new System.EventHandler(this.CBox_ControlMode_MouseLeave);
            this.CBox_ControlMode.SelectedIndexChanged += new System.EventHandler(this.CBox_ControlMode_SelectedIndexChanged);
            // Back_WriteMode_Yes
            this.Back_WriteMode_Yes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_WriteMode_Yes.Location = new System.Drawing.Point(579, 175);
            this.Back_WriteMode_Yes.Name = "Back_WriteMode_Yes";
            this.Back_WriteMode_Yes.Size = new System.Drawing.Size(17, 20);
            this.Back_WriteMode_Yes.TabIndex = 500;
            this.Back_WriteMode_Yes.Text = "Y";
            this.Back_WriteMode_Yes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // Back_TransmitMode_No
            this.Back_TransmitMode_No.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_TransmitMode_No.Location = new System.Drawing.Point(637, 122);
            this.Back_TransmitMode_No.Name = "Back_TransmitMode_No";
            this.Back_TransmitMode_No.Size = new System.Drawing.Size(17, 20);
            this.Back_TransmitMode_No.TabIndex = 500;
            this.Back_TransmitMode_No.Text = "N";
            this.Back_TransmitMode_No.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // HSB_AutoStart
            this.HSB_AutoStart.Enabled = false;
            this.HSB_AutoStart.Location = new System.Drawing.Point(579, 175);
            this.HSB_AutoStart.Maximum = 29;
            this.HSB_AutoStart.Name = "HSB_AutoStart";
            this.HSB_AutoStart.Size = new System.Drawing.Size(75, 20);
            this.HSB_AutoStart.SmallChange = 10;
            this.HSB_AutoStart.TabIndex = 500;
            this.HSB_AutoStart.Value = 20;
            this.HSB_AutoStart.MouseLeave += new System.EventHandler(this.HSB_AutoStart_MouseLeave);
            this.HSB_AutoStart.MouseHover += new System.EventHandler(this.HSB_AutoStart_MouseHover);
            this.HSB_AutoStart.ValueChanged += new System.EventHandler(this.HSB_AutoStart_ValueChanged);
            // Back_ControlMode
            this.Back_ControlMode.BackColor = System.Drawing.Color.White;
            this.Back_ControlMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_ControlMode.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_ControlMode.Location = new System.Drawing.Point(577, 51);
            this.Back_ControlMode.Name = "Back_ControlMode";
            this.Back_ControlMode.Size = new System.Drawing.Size(79, 40);
            this.Back_ControlMode.TabIndex = 500;
            this.Back_ControlMode.Text = "ControlMode";
            this.Back_ControlMode.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_ControlMode.MouseLeave += new System.EventHandler(this.Back_ControlMode_MouseLeave);
            this.Back_ControlMode.MouseHover += new System.EventHandler(this.Back_ControlMode_MouseHover);
            // Back_AutoStart
            this.Back_AutoStart.BackColor = System.Drawing.Color.White;
            this.Back_AutoStart.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_AutoStart.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_AutoStart.Location = new System.Drawing.Point(577, 157);
            this.Back_AutoStart.Name = "Back_AutoStart";
            this.Back_AutoStart.Size = new System.Drawing.Size(79, 40);
            this.Back_AutoStart.TabIndex = 500;
            this.Back_AutoStart.Text = "AutoStart";
            this.Back_AutoStart.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_AutoStart.MouseLeave += new System.EventHandler(this.Back_AutoStart_MouseLeave);
            this.Back_AutoStart.MouseHover += new System.EventHandler(this.Back_AutoStart_MouseHover);
            // Back_TransmitMode_Yes
            this.Back_TransmitMode_Yes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_TransmitMode_Yes.Location = new System.Drawing.Point(579, 122);
            this.Back_TransmitMode_Yes.Name = "Back_TransmitMode_Yes";
            this.Back_TransmitMode_Yes.Size = new System.Drawing.Size(17, 20);
            this.Back_TransmitMode_Yes.TabIndex = 500;
            this.Back_TransmitMode_Yes.Text = "Y";
            this.Back_TransmitMode_Yes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // HSB_OverCurDet
            this.HSB_OverCurDet.Enabled = false;
            this.HSB_OverCurDet.Location = new System.Drawing.Point(579, 122);
            this.HSB_OverCurDet.Maximum = 29;
            this.HSB_OverCurDet.Name = "HSB_OverCurDet";
            this.HSB_OverCurDet.Size = new System.Drawing.Size(75, 20);
            this.HSB_OverCurDet.SmallChange = 10;
            this.HSB_OverCurDet.TabIndex = 500;
            this.HSB_OverCurDet.MouseLeave += new System.EventHandler(this.HSB_OverCurDet_MouseLeave);
            this.HSB_OverCurDet.MouseHover += new System.EventHandler(this.HSB_OverCurDet_MouseHover);
            this.HSB_OverCurDet.ValueChanged += new System.EventHandler(this.HSB_OverCurDet_ValueChanged);
            // Back_OverCurDet
            this.Back_OverCurDet.BackColor = System.Drawing.Color.White;
            this.Back_OverCurDet.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_OverCurDet.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_OverCurDet.Location = new System.Drawing.Point(577, 104);
            this.Back_OverCurDet.Name = "Back_OverCurDet";
            this.Back_OverCurDet.Size = new System.Drawing.Size(79, 40);
            this.Back_OverCurDet.TabIndex = 500;
            this.Back_OverCurDet.Text = "OverCurrent";
            this.Back_OverCurDet.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_OverCurDet.MouseLeave += new System.EventHandler(this.Back_OverCurDet_MouseLeave);
            this.Back_OverCurDet.MouseHover += new System.EventHandler(this.Back_OverCurDet_MouseHover);
            // label70
            this.label70.BackColor = System.Drawing.Color.White;
            this.label70.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label70.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.label70.Location = new System.Drawing.Point(628, 386);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(27, 21);
            this.label70.TabIndex = 500;
            this.label70.Text = "V";
            this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label72
            this.label72.BackColor = System.Drawing.Color.White;
            this.label72.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label72.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.label72.Location = new System.Drawing.Point(577, 369);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(79, 40);
            this.label72.TabIndex = 500;
            this.label72.Text = "CurrentV";
            this.label72.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // label73
            this.label73.BackColor = System.Drawing.Color.White;
            this.label73.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label73.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.label73.Location = new System.Drawing.Point(628, 333);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(27, 21);
            this.label73.TabIndex = 500;
            this.label73.Text = "C";
            this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label75
            this.label75.BackColor = System.Drawing.Color.White;
            this.label75.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label75.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.label75.Location = new System.Drawing.Point(577, 316);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(79, 40);
            this.label75.TabIndex = 500;
            this.label75.Text = "CurrentT";
            this.label75.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // Button_Send
            this.Button_Send.Enabled = false;
            this.Button_Send.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_Send.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Send.ForeColor = System.Drawing.Color.White;
            this.Button_Send.Location = new System.Drawing.Point(485, 449);
            this.Button_Send.Name = "Button_Send";
            this.Button_Send.Size = new System.Drawing.Size(79, 28);
            this.Button_Send.TabIndex = 500;
            this.Button_Send.Text = "Send";
            this.Button_Send.UseVisualStyleBackColor = true;
            this.Button_Send.MouseLeave += new System.EventHandler(this.Button_Send_MouseLeave);
            this.Button_Send.MouseHover += new System.EventHandler(this.Button_Send_MouseHover);
            this.Button_Send.Click += new System.EventHandler(this.Button_Send_Click);
            // Button_Connect
            this.Button_Connect.Enabled = false;
            this.Button_Connect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_Connect.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Connect.ForeColor = System.Drawing.Color.White;
            this.Button_Connect.Location = new System.Drawing.Point(485, 486);
            this.Button_Connect.Name = "Button_Connect";
            this.Button_Connect.Size = new System.Drawing.Size(79, 28);
            this.Button_Connect.TabIndex = 4;
            this.Button_Connect.Text = "Connect";
            this.Button_Connect.UseVisualStyleBackColor = true;
            this.Button_Connect.MouseLeave += new System.EventHandler(this.Button_Connect_MouseLeave);
            this.Button_Connect.MouseHover += new System.EventHandler(this.Button_Connect_MouseHover);
            this.Button_Connect.Click += new System.EventHandler(this.Button_Connect_Click);
            // Button_EEPSAV
            this.Button_EEPSAV.Enabled = false;
            this.Button_EEPSAV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_EEPSAV.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_EEPSAV.ForeColor = System.Drawing.Color.White;
            this.Button_EEPSAV.Location = new System.Drawing.Point(485, 301);
            this.Button_EEPSAV.Name = "Button_EEPSAV";
            this.Button_EEPSAV.Size = new System.Drawing.Size(79, 28);
            this.Button_EEPSAV.TabIndex = 500;
            this.Button_EEPSAV.Text = "EEPSav";
            this.Button_EEPSAV.UseVisualStyleBackColor = true;
            this.Button_EEPSAV.MouseLeave += new System.EventHandler(this.Button_EEPSAV_MouseLeave);
            this.Button_EEPSAV.MouseHover += new System.EventHandler(this.Button_EEPSAV_MouseHover);
            this.Button_EEPSAV.Click += new System.EventHandler(this.Button_EEPSAV_Click);
            // Button_Perform
            this.Button_Perform.Enabled = false;
            this.Button_Perform.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_Perform.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Perform.ForeColor = System.Drawing.Color.White;
            this.Button_Perform.Location = new System.Drawing.Point(485, 412);
            this.Button_Perform.Name = "Button_Perform";
            this.Button_Perform.Size = new System.Drawing.Size(79, 28);
            this.Button_Perform.TabIndex = 500;
            this.Button_Perform.Text = "Perform";
            this.Button_Perform.UseVisualStyleBackColor = true;
            this.Button_Perform.MouseLeave += new System.EventHandler(this.Button_Action_MouseLeave);
            this.Button_Perform.MouseHover += new System.EventHandler(this.Button_Action_MouseHover);
            this.Button_Perform.Click += new System.EventHandler(this.Button_Action_Click);
            // Button_Factory
            this.Button_Factory.Enabled = false;
            this.Button_Factory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_Factory.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Factory.ForeColor = System.Drawing.Color.White;
            this.Button_Factory.Location = new System.Drawing.Point(485, 264);
            this.Button_Factory.Name = "Button_Factory";
            this.Button_Factory.Size = new System.Drawing.Size(79, 28);
            this.Button_Factory.TabIndex = 500;
            this.Button_Factory.Text = "Factory";
            this.Button_Factory.UseVisualStyleBackColor = true;
            this.Button_Factory.MouseLeave += new System.EventHandler(this.Button_Factory_MouseLeave);
            this.Button_Factory.MouseHover += new System.EventHandler(this.Button_Factory_MouseHover);
            this.Button_Factory.Click += new System.EventHandler(this.Button_Factory_Click);
            // Text_WriteMode
            this.Text_WriteMode.BackColor = System.Drawing.Color.White;
            this.Text_WriteMode.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_WriteMode.Location = new System.Drawing.Point(653, 282);
            this.Text_WriteMode.MaxLength = 3;
            this.Text_WriteMode.Name = "Text_WriteMode";
            this.Text_WriteMode.Size = new System.Drawing.Size(17, 21);
            this.Text_WriteMode.TabIndex = 500;
            this.Text_WriteMode.Text = "0";
            this.Text_WriteMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_WriteMode.Visible = false;
            this.Text_WriteMode.TextChanged += new System.EventHandler(this.Text_WriteMode_TextChanged);
            // label58
            this.label58.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label58.Location = new System.Drawing.Point(637, 281);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(17, 20);
            this.label58.TabIndex = 500;
            this.label58.Text = "N";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label59
            this.label59.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label59.Location = new System.Drawing.Point(579, 281);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(17, 20);
            this.label59.TabIndex = 500;
            this.label59.Text = "Y";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // HSB_WriteMode
            this.HSB_WriteMode.Enabled = false;
            this.HSB_WriteMode.Location = new System.Drawing.Point(579, 281);
            this.HSB_WriteMode.Maximum = 29;
            this.HSB_WriteMode.Name = "HSB_WriteMode";
            this.HSB_WriteMode.Size = new System.Drawing.Size(75, 20);
            this.HSB_WriteMode.SmallChange = 10;
            this.HSB_WriteMode.TabIndex = 500;
            this.HSB_WriteMode.MouseLeave += new System.EventHandler(this.HSB_WriteMode_MouseLeave);
            this.HSB_WriteMode.MouseHover += new System.EventHandler(this.HSB_WriteMode_MouseHover);
            this.HSB_WriteMode.ValueChanged += new System.EventHandler(this.HSB_WriteMode_ValueChanged);
            // Back_WriteMode
            this.Back_WriteMode.BackColor = System.Drawing.Color.White;
            this.Back_WriteMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_WriteMode.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_WriteMode.Location = new System.Drawing.Point(577, 263);
            this.Back_WriteMode.Name = "Back_WriteMode";
            this.Back_WriteMode.Size = new System.Drawing.Size(79, 40);
            this.Back_WriteMode.TabIndex = 500;
            this.Back_WriteMode.Text = "RealTime";
            this.Back_WriteMode.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_WriteMode.MouseLeave += new System.EventHandler(this.Back_WriteMode_MouseLeave);
            this.Back_WriteMode.MouseHover += new System.EventHandler(this.Back_WriteMode_MouseHover);
            // Text_SoftWare
            this.Text_SoftWare.Enabled = false;
            this.Text_SoftWare.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text_SoftWare.Location = new System.Drawing.Point(579, 492);
            this.Text_SoftWare.Name = "Text_SoftWare";
            this.Text_SoftWare.Size = new System.Drawing.Size(75, 21);
            this.Text_SoftWare.TabIndex = 500;
            this.Text_SoftWare.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label57
            this.label57.BackColor = System.Drawing.Color.White;
            this.label57.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label57.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.label57.Location = new System.Drawing.Point(577, 475);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(79, 40);
            this.label57.TabIndex = 500;
            this.label57.Text = "SoftWare";
            this.label57.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // Text_HardWare
            this.Text_HardWare.Enabled = false;
            this.Text_HardWare.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text_HardWare.Location = new System.Drawing.Point(579, 439);
            this.Text_HardWare.Name = "Text_HardWare";
            this.Text_HardWare.Size = new System.Drawing.Size(75, 21);
            this.Text_HardWare.TabIndex = 500;
            this.Text_HardWare.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label54
            this.label54.BackColor = System.Drawing.Color.White;
            this.label54.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label54.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.label54.Location = new System.Drawing.Point(577, 422);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(79, 40);
            this.label54.TabIndex = 500;
            this.label54.Text = "HardWare";
            this.label54.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // Button_SetID
            this.Button_SetID.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Button_SetID.Enabled = false;
            this.Button_SetID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_SetID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Button_SetID.Location = new System.Drawing.Point(535, 226);
            this.Button_SetID.Name = "Button_SetID";
            this.Button_SetID.Size = new System.Drawing.Size(28, 23);
            this.Button_SetID.TabIndex = 500;
            this.Button_SetID.Text = "S";
            this.Button_SetID.UseVisualStyleBackColor = false;
            this.Button_SetID.MouseLeave += new System.EventHandler(this.Button_SetID_MouseLeave);
            this.Button_SetID.MouseHover += new System.EventHandler(this.Button_SetID_MouseHover);
            this.Button_SetID.Click += new System.EventHandler(this.Button_SetID_Click);
            // Text_ID
            this.Text_ID.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_ID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text_ID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text_ID.ForeColor = System.Drawing.Color.White;
            this.Text_ID.Location = new System.Drawing.Point(487, 230);
            this.Text_ID.MaxLength = 3;
            this.Text_ID.Name = "Text_ID";
            this.Text_ID.Size = new System.Drawing.Size(47, 14);
            this.Text_ID.TabIndex = 3;
            this.Text_ID.Text = "1";
            this.Text_ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_ID.MouseLeave += new System.EventHandler(this.Text_ID_MouseLeave);
            this.Text_ID.MouseHover += new System.EventHandler(this.Text_ID_MouseHover);
            this.Text_ID.TextChanged += new System.EventHandler(this.Text_ID_TextChanged);
            // label52
            this.label52.Location = new System.Drawing.Point(487, 227);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(47, 4);
            this.label52.TabIndex = 500;
            // Back_ID
            this.Back_ID.BackColor = System.Drawing.Color.White;
            this.Back_ID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_ID.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_ID.Location = new System.Drawing.Point(485, 210);
            this.Back_ID.Name = "Back_ID";
            this.Back_ID.Size = new System.Drawing.Size(79, 40);
            this.Back_ID.TabIndex = 500;
            this.Back_ID.Text = "Address";
            this.Back_ID.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_ID.MouseLeave += new System.EventHandler(this.Back_ID_MouseLeave);
            this.Back_ID.MouseHover += new System.EventHandler(this.Back_ID_MouseHover);
            // Text_BaudMode
            this.Text_BaudMode.BackColor = System.Drawing.Color.White;
            this.Text_BaudMode.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_BaudMode.Location = new System.Drawing.Point(467, 176);
            this.Text_BaudMode.MaxLength = 3;
            this.Text_BaudMode.Name = "Text_BaudMode";
            this.Text_BaudMode.Size = new System.Drawing.Size(17, 21);
            this.Text_BaudMode.TabIndex = 500;
            this.Text_BaudMode.Text = "0";
            this.Text_BaudMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_BaudMode.Visible = false;
            this.Text_BaudMode.TextChanged += new System.EventHandler(this.Text_BaudMode_TextChanged);
            // label62
            this.label62.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label62.Location = new System.Drawing.Point(545, 175);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(17, 20);
            this.label62.TabIndex = 500;
            this.label62.Text = "否";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // label63
            this.label63.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label63.Location = new System.Drawing.Point(487, 175);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(17, 20);
            this.label63.TabIndex = 500;
            this.label63.Text = "是";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // HSB_BaudMode
            this.HSB_BaudMode.Enabled = false;
            this.HSB_BaudMode.LargeChange = 12;
            this.HSB_BaudMode.Location = new System.Drawing.Point(487, 175);
            this.HSB_BaudMode.Maximum = 29;
            this.HSB_BaudMode.Name = "HSB_BaudMode";
            this.HSB_BaudMode.Size = new System.Drawing.Size(75, 20);
            this.HSB_BaudMode.SmallChange = 10;
            this.HSB_BaudMode.TabIndex = 500;
            this.HSB_BaudMode.MouseLeave += new System.EventHandler(this.HSB_BaudMode_MouseLeave);
            this.HSB_BaudMode.MouseHover += new System.EventHandler(this.HSB_BaudMode_MouseHover);
            this.HSB_BaudMode.ValueChanged += new System.EventHandler(this.HSB_BaudMode_ValueChanged);
            // Back_BaudMode
            this.Back_BaudMode.BackColor = System.Drawing.Color.White;
            this.Back_BaudMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_BaudMode.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_BaudMode.Location = new System.Drawing.Point(485, 157);
            this.Back_BaudMode.Name = "Back_BaudMode";
            this.Back_BaudMode.Size = new System.Drawing.Size(79, 40);
            this.Back_BaudMode.TabIndex = 500;
            this.Back_BaudMode.Text = "BaudAuto";
            this.Back_BaudMode.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_BaudMode.MouseLeave += new System.EventHandler(this.Back_BaudMode_MouseLeave);
            this.Back_BaudMode.MouseHover += new System.EventHandler(this.Back_BaudMode_MouseHover);
            // label65
            this.label65.Location = new System.Drawing.Point(487, 121);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(75, 4);
            this.label65.TabIndex = 500;
            // Text_BaudRate
            this.Text_BaudRate.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_BaudRate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text_BaudRate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text_BaudRate.ForeColor = System.Drawing.Color.White;
            this.Text_BaudRate.Location = new System.Drawing.Point(487, 124);
            this.Text_BaudRate.MaxLength = 6;
            this.Text_BaudRate.Name = "Text_BaudRate";
            this.Text_BaudRate.Size = new System.Drawing.Size(75, 14);
            this.Text_BaudRate.TabIndex = 1;
            this.Text_BaudRate.Text = "115200";
            this.Text_BaudRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_BaudRate.MouseLeave += new System.EventHandler(this.Text_BaudRate_MouseLeave);
            this.Text_BaudRate.MouseHover += new System.EventHandler(this.Text_BaudRate_MouseHover);
            this.Text_BaudRate.TextChanged += new System.EventHandler(this.Text_BaudRate_TextChanged);
            // Back_BaudRate
            this.Back_BaudRate.BackColor = System.Drawing.Color.White;
            this.Back_BaudRate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_BaudRate.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_BaudRate.Location = new System.Drawing.Point(485, 104);
            this.Back_BaudRate.Name = "Back_BaudRate";
            this.Back_BaudRate.Size = new System.Drawing.Size(79, 40);
            this.Back_BaudRate.TabIndex = 500;
            this.Back_BaudRate.Text = "BaudRate";
            this.Back_BaudRate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_BaudRate.MouseLeave += new System.EventHandler(this.Back_BaudRate_MouseLeave);
            this.Back_BaudRate.MouseHover += new System.EventHandler(this.Back_BaudRate_MouseHover);
            // CBox_SerialPort
            this.CBox_SerialPort.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.CBox_SerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_SerialPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBox_SerialPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBox_SerialPort.ForeColor = System.Drawing.Color.White;
            this.CBox_SerialPort.FormattingEnabled = true;
            this.CBox_SerialPort.IntegralHeight = false;
            this.CBox_SerialPort.Location = new System.Drawing.Point(486, 67);
            this.CBox_SerialPort.MaxDropDownItems = 4;
            this.CBox_SerialPort.Name = "CBox_SerialPort";
            this.CBox_SerialPort.Size = new System.Drawing.Size(77, 23);
            this.CBox_SerialPort.TabIndex = 0;
            this.CBox_SerialPort.MouseHover += new System.EventHandler(this.CBox_SerialPort_MouseHover);
            this.CBox_SerialPort.Click += new System.EventHandler(this.CBox_SerialPort_Click);
            this.CBox_SerialPort.MouseLeave += new System.EventHandler(this.CBox_SerialPort_MouseLeave);
            this.CBox_SerialPort.SelectedIndexChanged += new System.EventHandler(this.CBox_SerialPort_SelectedIndexChanged);
            // Back_SerialPort
            this.Back_SerialPort.BackColor = System.Drawing.Color.White;
            this.Back_SerialPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_SerialPort.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_SerialPort.Location = new System.Drawing.Point(485, 51);
            this.Back_SerialPort.Name = "Back_SerialPort";
            this.Back_SerialPort.Size = new System.Drawing.Size(79, 40);
            this.Back_SerialPort.TabIndex = 500;
            this.Back_SerialPort.Text = "SerialPort";
            this.Back_SerialPort.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_SerialPort.MouseLeave += new System.EventHandler(this.Back_SerialPort_MouseLeave);
            this.Back_SerialPort.MouseHover += new System.EventHandler(this.Back_SerialPort_MouseHover);
            // label42
            this.label42.BackColor = System.Drawing.Color.White;
            this.label42.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label42.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.label42.Location = new System.Drawing.Point(720, 493);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(27, 21);
            this.label42.TabIndex = 500;
            this.label42.Text = "ms";
            this.label42.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // Text_TimeoutIAB
            this.Text_TimeoutIAB.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_TimeoutIAB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text_TimeoutIAB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text_TimeoutIAB.ForeColor = System.Drawing.Color.White;
            this.Text_TimeoutIAB.Location = new System.Drawing.Point(671, 495);
            this.Text_TimeoutIAB.MaxLength = 3;
            this.Text_TimeoutIAB.Name = "Text_TimeoutIAB";
            this.Text_TimeoutIAB.Size = new System.Drawing.Size(47, 14);
            this.Text_TimeoutIAB.TabIndex = 500;
            this.Text_TimeoutIAB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_TimeoutIAB.MouseLeave += new System.EventHandler(this.Text_TimeoutIAB_MouseLeave);
            this.Text_TimeoutIAB.MouseHover += new System.EventHandler(this.Text_TimeoutIAB_MouseHover);
            this.Text_TimeoutIAB.TextChanged += new System.EventHandler(this.Text_TimeoutIAB_TextChanged);
            // label43
            this.label43.Location = new System.Drawing.Point(671, 492);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(47, 4);
            this.label43.TabIndex = 500;
            // Back_TimeoutIAB
            this.Back_TimeoutIAB.BackColor = System.Drawing.Color.White;
            this.Back_TimeoutIAB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_TimeoutIAB.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_TimeoutIAB.Location = new System.Drawing.Point(669, 475);
            this.Back_TimeoutIAB.Name = "Back_TimeoutIAB";
            this.Back_TimeoutIAB.Size = new System.Drawing.Size(79, 40);
            this.Back_TimeoutIAB.TabIndex = 500;
            this.Back_TimeoutIAB.Text = "TimeoutIAB";
            this.Back_TimeoutIAB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_TimeoutIAB.MouseLeave += new System.EventHandler(this.Back_TimeoutIAB_MouseLeave);
            this.Back_TimeoutIAB.MouseHover += new System.EventHandler(this.Back_TimeoutIAB_MouseHover);
            // label45
            this.label45.BackColor = System.Drawing.Color.White;
            this.label45.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label45.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.label45.Location = new System.Drawing.Point(720, 387);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(27, 21);
            this.label45.TabIndex = 500;
            this.label45.Text = "ms";
            this.label45.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // Text_TimeoutIB
            this.Text_TimeoutIB.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_TimeoutIB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text_TimeoutIB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text_TimeoutIB.ForeColor = System.Drawing.Color.White;
            this.Text_TimeoutIB.Location = new System.Drawing.Point(671, 389);
            this.Text_TimeoutIB.MaxLength = 3;
            this.Text_TimeoutIB.Name = "Text_TimeoutIB";
            this.Text_TimeoutIB.Size = new System.Drawing.Size(47, 14);
            this.Text_TimeoutIB.TabIndex = 500;
            this.Text_TimeoutIB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_TimeoutIB.MouseLeave += new System.EventHandler(this.Text_TimeoutIB_MouseLeave);
            this.Text_TimeoutIB.MouseHover += new System.EventHandler(this.Text_TimeoutIB_MouseHover);
            this.Text_TimeoutIB.TextChanged += new System.EventHandler(this.Text_TimeoutIB_TextChanged);
            // label46
            this.label46.Location = new System.Drawing.Point(671, 386);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(47, 4);
            this.label46.TabIndex = 500;
            // Back_TimeoutIB
            this.Back_TimeoutIB.BackColor = System.Drawing.Color.White;
            this.Back_TimeoutIB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_TimeoutIB.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_TimeoutIB.Location = new System.Drawing.Point(669, 369);
            this.Back_TimeoutIB.Name = "Back_TimeoutIB";
            this.Back_TimeoutIB.Size = new System.Drawing.Size(79, 40);
            this.Back_TimeoutIB.TabIndex = 500;
            this.Back_TimeoutIB.Text = "TimeoutIB";
            this.Back_TimeoutIB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_TimeoutIB.MouseLeave += new System.EventHandler(this.Back_TimeoutIB_MouseLeave);
            this.Back_TimeoutIB.MouseHover += new System.EventHandler(this.Back_TimeoutIB_MouseHover);
            // label48
            this.label48.BackColor = System.Drawing.Color.White;
            this.label48.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label48.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.label48.Location = new System.Drawing.Point(720, 282);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(27, 21);
            this.label48.TabIndex = 500;
            this.label48.Text = "ms";
            this.label48.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // Text_TimeoutIA
            this.Text_TimeoutIA.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_TimeoutIA.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text_TimeoutIA.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text_TimeoutIA.ForeColor = System.Drawing.Color.White;
            this.Text_TimeoutIA.Location = new System.Drawing.Point(671, 283);
            this.Text_TimeoutIA.MaxLength = 3;
            this.Text_TimeoutIA.Name = "Text_TimeoutIA";
            this.Text_TimeoutIA.Size = new System.Drawing.Size(47, 14);
            this.Text_TimeoutIA.TabIndex = 500;
            this.Text_TimeoutIA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_TimeoutIA.MouseLeave += new System.EventHandler(this.Text_TimeoutIA_MouseLeave);
            this.Text_TimeoutIA.MouseHover += new System.EventHandler(this.Text_TimeoutIA_MouseHover);
            this.Text_TimeoutIA.TextChanged += new System.EventHandler(this.Text_TimeoutIA_TextChanged);
            // label49
            this.label49.Location = new System.Drawing.Point(671, 280);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(47, 4);
            this.label49.TabIndex = 500;
            // Back_TimeoutIA
            this.Back_TimeoutIA.BackColor = System.Drawing.Color.White;
            this.Back_TimeoutIA.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_TimeoutIA.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_TimeoutIA.Location = new System.Drawing.Point(669, 263);
            this.Back_TimeoutIA.Name = "Back_TimeoutIA";
            this.Back_TimeoutIA.Size = new System.Drawing.Size(79, 40);
            this.Back_TimeoutIA.TabIndex = 500;
            this.Back_TimeoutIA.Text = "TimeoutIA";
            this.Back_TimeoutIA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_TimeoutIA.MouseLeave += new System.EventHandler(this.Back_TimeoutIA_MouseLeave);
            this.Back_TimeoutIA.MouseHover += new System.EventHandler(this.Back_TimeoutIA_MouseHover);
            // Back_LimitedIAB
            this.Back_LimitedIAB.BackColor = System.Drawing.Color.White;
            this.Back_LimitedIAB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_LimitedIAB.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_LimitedIAB.Location = new System.Drawing.Point(669, 422);
            this.Back_LimitedIAB.Name = "Back_LimitedIAB";
            this.Back_LimitedIAB.Size = new System.Drawing.Size(79, 40);
            this.Back_LimitedIAB.TabIndex = 500;
            this.Back_LimitedIAB.Text = "LimitedIAB";
            this.Back_LimitedIAB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_LimitedIAB.MouseLeave += new System.EventHandler(this.Back_LimitedIAB_MouseLeave);
            this.Back_LimitedIAB.MouseHover += new System.EventHandler(this.Back_LimitedIAB_MouseHover);
            // Back_LimitedIB
            this.Back_LimitedIB.BackColor = System.Drawing.Color.White;
            this.Back_LimitedIB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_LimitedIB.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_LimitedIB.Location = new System.Drawing.Point(669, 316);
            this.Back_LimitedIB.Name = "Back_LimitedIB";
            this.Back_LimitedIB.Size = new System.Drawing.Size(79, 40);
            this.Back_LimitedIB.TabIndex = 500;
            this.Back_LimitedIB.Text = "LimitedIB";
            this.Back_LimitedIB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_LimitedIB.MouseLeave += new System.EventHandler(this.Back_LimitedIB_MouseLeave);
            this.Back_LimitedIB.MouseHover += new System.EventHandler(this.Back_LimitedIB_MouseHover);
            // Back_LimitedIA
            this.Back_LimitedIA.BackColor = System.Drawing.Color.White;
            this.Back_LimitedIA.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_LimitedIA.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_LimitedIA.Location = new System.Drawing.Point(669, 210);
            this.Back_LimitedIA.Name = "Back_LimitedIA";
            this.Back_LimitedIA.Size = new System.Drawing.Size(79, 40);
            this.Back_LimitedIA.TabIndex = 500;
            this.Back_LimitedIA.Text = "LimitedIA";
            this.Back_LimitedIA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_LimitedIA.MouseLeave += new System.EventHandler(this.Back_LimitedIA_MouseLeave);
            this.Back_LimitedIA.MouseHover += new System.EventHandler(this.Back_LimitedIA_MouseHover);
            // label30
            this.label30.BackColor = System.Drawing.Color.White;
            this.label30.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label30.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.label30.Location = new System.Drawing.Point(720, 174);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(27, 21);
            this.label30.TabIndex = 500;
            this.label30.Text = "V/5";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // Text_OverV
            this.Text_OverV.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_OverV.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text_OverV.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text_OverV.ForeColor = System.Drawing.Color.White;
            this.Text_OverV.Location = new System.Drawing.Point(671, 177);
            this.Text_OverV.MaxLength = 3;
            this.Text_OverV.Name = "Text_OverV";
            this.Text_OverV.Size = new System.Drawing.Size(47, 14);
            this.Text_OverV.TabIndex = 500;
            this.Text_OverV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_OverV.MouseLeave += new System.EventHandler(this.Text_OverV_MouseLeave);
            this.Text_OverV.MouseHover += new System.EventHandler(this.Text_OverV_MouseHover);
            this.Text_OverV.TextChanged += new System.EventHandler(this.Text_OverV_TextChanged);
            // label31
            this.label31.Location = new System.Drawing.Point(671, 174);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(47, 4);
            this.label31.TabIndex = 500;
            // Back_OverV
            this.Back_OverV.BackColor = System.Drawing.Color.White;
            this.Back_OverV.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_OverV.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_OverV.Location = new System.Drawing.Point(669, 157);
            this.Back_OverV.Name = "Back_OverV";
            this.Back_OverV.Size = new System.Drawing.Size(79, 40);
            this.Back_OverV.TabIndex = 500;
            this.Back_OverV.Text = "OverV";
            this.Back_OverV.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_OverV.MouseLeave += new System.EventHandler(this.Back_OverV_MouseLeave);
            this.Back_OverV.MouseHover += new System.EventHandler(this.Back_OverV_MouseHover);
            // label6
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label6.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.label6.Location = new System.Drawing.Point(720, 121);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 21);
            this.label6.TabIndex = 500;
            this.label6.Text = "V/5";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // Text_UnderV
            this.Text_UnderV.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_UnderV.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text_UnderV.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text_UnderV.ForeColor = System.Drawing.Color.White;
            this.Text_UnderV.Location = new System.Drawing.Point(671, 124);
            this.Text_UnderV.MaxLength = 3;
            this.Text_UnderV.Name = "Text_UnderV";
            this.Text_UnderV.Size = new System.Drawing.Size(47, 14);
            this.Text_UnderV.TabIndex = 500;
            this.Text_UnderV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_UnderV.MouseLeave += new System.EventHandler(this.Text_UnderV_MouseLeave);
            this.Text_UnderV.MouseHover += new System.EventHandler(this.Text_UnderV_MouseHover);
            this.Text_UnderV.TextChanged += new System.EventHandler(this.Text_UnderV_TextChanged);
            // label28
            this.label28.Location = new System.Drawing.Point(671, 121);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(47, 4);
            this.label28.TabIndex = 500;
            // Back_UnderV
            this.Back_UnderV.BackColor = System.Drawing.Color.White;
            this.Back_UnderV.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_UnderV.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_UnderV.Location = new System.Drawing.Point(669, 104);
            this.Back_UnderV.Name = "Back_UnderV";
            this.Back_UnderV.Size = new System.Drawing.Size(79, 40);
            this.Back_UnderV.TabIndex = 500;
            this.Back_UnderV.Text = "UnderV";
            this.Back_UnderV.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_UnderV.MouseLeave += new System.EventHandler(this.Back_UnderV_MouseLeave);
            this.Back_UnderV.MouseHover += new System.EventHandler(this.Back_UnderV_MouseHover);
            // label3
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.label3.Location = new System.Drawing.Point(720, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 21);
            this.label3.TabIndex = 500;
            this.label3.Text = "C";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // Text_LimitedT
            this.Text_LimitedT.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_LimitedT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Text_LimitedT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Text_LimitedT.ForeColor = System.Drawing.Color.White;
            this.Text_LimitedT.Location = new System.Drawing.Point(671, 71);
            this.Text_LimitedT.MaxLength = 3;
            this.Text_LimitedT.Name = "Text_LimitedT";
            this.Text_LimitedT.Size = new System.Drawing.Size(47, 14);
            this.Text_LimitedT.TabIndex = 500;
            this.Text_LimitedT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_LimitedT.MouseLeave += new System.EventHandler(this.Text_LimitedT_MouseLeave);
            this.Text_LimitedT.MouseHover += new System.EventHandler(this.Text_LimitedT_MouseHover);
            this.Text_LimitedT.TextChanged += new System.EventHandler(this.Text_LimitedT_TextChanged);
            // label4
            this.label4.Location = new System.Drawing.Point(671, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 4);
            this.label4.TabIndex = 500;
            // Back_LimitedT
            this.Back_LimitedT.BackColor = System.Drawing.Color.White;
            this.Back_LimitedT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_LimitedT.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_LimitedT.Location = new System.Drawing.Point(669, 51);
            this.Back_LimitedT.Name = "Back_LimitedT";
            this.Back_LimitedT.Size = new System.Drawing.Size(79, 40);
            this.Back_LimitedT.TabIndex = 500;
            this.Back_LimitedT.Text = "LimitedT";
            this.Back_LimitedT.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_LimitedT.MouseLeave += new System.EventHandler(this.Back_LimitedT_MouseLeave);
            this.Back_LimitedT.MouseHover += new System.EventHandler(this.Back_LimitedT_MouseHover);
            // Text_CmdContinuous
            this.Text_CmdContinuous.BackColor = System.Drawing.Color.White;
            this.Text_CmdContinuous.Font = new System.Drawing.Font("宋体", 9F);
            this.Text_CmdContinuous.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Text_CmdContinuous.Location = new System.Drawing.Point(654, 229);
            this.Text_CmdContinuous.MaxLength = 3;
            this.Text_CmdContinuous.Name = "Text_CmdContinuous";
            this.Text_CmdContinuous.Size = new System.Drawing.Size(17, 21);
            this.Text_CmdContinuous.TabIndex = 500;
            this.Text_CmdContinuous.Text = "0";
            this.Text_CmdContinuous.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Text_CmdContinuous.Visible = false;
            this.Text_CmdContinuous.TextChanged += new System.EventHandler(this.Text_CmdContinuous_TextChanged);
            // label1
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(637, 228);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 20);
            this.label1.TabIndex = 500;
            this.label1.Text = "N";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label2
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(579, 228);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 20);
            this.label2.TabIndex = 500;
            this.label2.Text = "Y";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // HSB_CmdContinuous
            this.HSB_CmdContinuous.Enabled = false;
            this.HSB_CmdContinuous.Location = new System.Drawing.Point(579, 228);
            this.HSB_CmdContinuous.Maximum = 29;
            this.HSB_CmdContinuous.Name = "HSB_CmdContinuous";
            this.HSB_CmdContinuous.Size = new System.Drawing.Size(75, 20);
            this.HSB_CmdContinuous.SmallChange = 10;
            this.HSB_CmdContinuous.TabIndex = 500;
            this.HSB_CmdContinuous.MouseLeave += new System.EventHandler(this.HSB_CmdContinuous_MouseLeave);
            this.HSB_CmdContinuous.MouseHover += new System.EventHandler(this.HSB_CmdContinuous_MouseHover);
            this.HSB_CmdContinuous.ValueChanged += new System.EventHandler(this.HSB_CmdContinuous_ValueChanged);
            // Back_CmdContinuous
            this.Back_CmdContinuous.BackColor = System.Drawing.Color.White;
            this.Back_CmdContinuous.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Back_CmdContinuous.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Back_CmdContinuous.Location = new System.Drawing.Point(577, 210);
            this.Back_CmdContinuous.Name = "Back_CmdContinuous";
            this.Back_CmdContinuous.Size = new System.Drawing.Size(79, 40);
            this.Back_CmdContinuous.TabIndex = 500;
            this.Back_CmdContinuous.Text = "CmdCont";
            this.Back_CmdContinuous.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Back_CmdContinuous.MouseLeave += new System.EventHandler(this.Back_CmdContinuous_MouseLeave);
            this.Back_CmdContinuous.MouseHover += new System.EventHandler(this.Back_CmdContinuous_MouseHover);
            // CBox_LimitedIA
            this.CBox_LimitedIA.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.CBox_LimitedIA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_LimitedIA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBox_LimitedIA.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBox_LimitedIA.ForeColor = System.Drawing.Color.White;
            this.CBox_LimitedIA.FormattingEnabled = true;
            this.CBox_LimitedIA.IntegralHeight = false;
            this.CBox_LimitedIA.Items.AddRange(new object[] {
            "2.5 A",
            "5 A",
            "10 A"});
            this.CBox_LimitedIA.Location = new System.Drawing.Point(670, 226);
            this.CBox_LimitedIA.MaxDropDownItems = 5;
            this.CBox_LimitedIA.Name = "CBox_LimitedIA";
            this.CBox_LimitedIA.Size = new System.Drawing.Size(77, 23);
            this.CBox_LimitedIA.TabIndex = 501;
            this.CBox_LimitedIA.MouseHover += new System.EventHandler(this.CBox_LimitedIA_MouseHover);
            this.CBox_LimitedIA.MouseLeave += new System.EventHandler(this.CBox_LimitedIA_MouseLeave);
            // CBox_LimitedIB
            this.CBox_LimitedIB.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.CBox_LimitedIB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_LimitedIB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBox_LimitedIB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBox_LimitedIB.ForeColor = System.Drawing.Color.White;
            this.CBox_LimitedIB.FormattingEnabled = true;
            this.CBox_LimitedIB.IntegralHeight = false;
            this.CBox_LimitedIB.Items.AddRange(new object[] {
            "2.5 A",
            "5 A",
            "10 A"});
            this.CBox_LimitedIB.Location = new System.Drawing.Point(670, 332);
            this.CBox_LimitedIB.MaxDropDownItems = 5;
            this.CBox_LimitedIB.Name = "CBox_LimitedIB";
            this.CBox_LimitedIB.Size = new System.Drawing.Size(77, 23);
            this.CBox_LimitedIB.TabIndex = 502;
            this.CBox_LimitedIB.MouseHover += new System.EventHandler(this.CBox_LimitedIB_MouseHover);
            this.CBox_LimitedIB.MouseLeave += new System.EventHandler(this.CBox_LimitedIB_MouseLeave);
            // CBox_LimitedIAB
            this.CBox_LimitedIAB.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.CBox_LimitedIAB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBox_LimitedIAB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBox_LimitedIAB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBox_LimitedIAB.ForeColor = System.Drawing.Color.White;
            this.CBox_LimitedIAB.FormattingEnabled = true;
            this.CBox_LimitedIAB.IntegralHeight = false;
            this.CBox_LimitedIAB.Items.AddRange(new object[] {
            "2.5 A",
            "5 A",
            "10 A"});
            this.CBox_LimitedIAB.Location = new System.Drawing.Point(670, 438);
            this.CBox_LimitedIAB.MaxDropDownItems = 5;
            this.CBox_LimitedIAB.Name = "CBox_LimitedIAB";
            this.CBox_LimitedIAB.Size = new System.Drawing.Size(77, 23);
            this.CBox_LimitedIAB.TabIndex = 503;
            this.CBox_LimitedIAB.MouseHover += new System.EventHandler(this.CBox_LimitedIAB_MouseHover);
            this.CBox_LimitedIAB.MouseLeave += new System.EventHandler(this.CBox_LimitedIAB_MouseLeave);
            // label8
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.label8.Location = new System.Drawing.Point(718, 278);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 13);
            this.label8.TabIndex = 504;
            this.label8.Text = "x100";
            // label9
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Bold);
            this.label9.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.label9.Location = new System.Drawing.Point(718, 383);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 13);
            this.label9.TabIndex = 505;
            this.label9.Text = "x100";
            // label10
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.label10.Location = new System.Drawing.Point(718, 489);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(30, 13);
            this.label10.TabIndex = 506;
            this.label10.Text = "x100";
            // Timer_FlashA
            this.Timer_FlashA.Enabled = true;
            this.Timer_FlashA.Interval = 40;
            this.Timer_FlashA.Tick += new System.EventHandler(this.Timer_FlashA_Tick);
            // Timer_FlashB
            this.Timer_FlashB.Enabled = true;
            this.Timer_FlashB.Interval = 40;
            this.Timer_FlashB.Tick += new System.EventHandler(this.Timer_FlashB_Tick);
            // Button_ErrClear
            this.Button_ErrClear.Enabled = false;
            this.Button_ErrClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_ErrClear.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_ErrClear.ForeColor = System.Drawing.Color.White;
            this.Button_ErrClear.Location = new System.Drawing.Point(485, 375);
            this.Button_ErrClear.Name = "Button_ErrClear";
            this.Button_ErrClear.Size = new System.Drawing.Size(79, 28);
            this.Button_ErrClear.TabIndex = 507;
            this.Button_ErrClear.Text = "ERRClear";
            this.Button_ErrClear.UseVisualStyleBackColor = true;
            this.Button_ErrClear.MouseLeave += new System.EventHandler(this.Button_ErrClear_MouseLeave);
            this.Button_ErrClear.MouseHover += new System.EventHandler(this.Button_ErrClear_MouseHover);
            this.Button_ErrClear.Click += new System.EventHandler(this.Button_ErrClear_Click);
            // Timer_FlashAB
            this.Timer_FlashAB.Enabled = true;
            this.Timer_FlashAB.Interval = 40;
            this.Timer_FlashAB.Tick += new System.EventHandler(this.Timer_FlashAB_Tick);
            // Button_ErrGet
            this.Button_ErrGet.Enabled = false;
            this.Button_ErrGet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_ErrGet.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_ErrGet.ForeColor = System.Drawing.Color.White;
            this.Button_ErrGet.Location = new System.Drawing.Point(485, 338);
            this.Button_ErrGet.Name = "Button_ErrGet";
            this.Button_ErrGet.Size = new System.Drawing.Size(79, 28);
            this.Button_ErrGet.TabIndex = 508;
            this.Button_ErrGet.Text = "INFGet";
            this.Button_ErrGet.UseVisualStyleBackColor = true;
            this.Button_ErrGet.MouseLeave += new System.EventHandler(this.Button_ErrGet_MouseLeave);
            this.Button_ErrGet.MouseHover += new System.EventHandler(this.Button_ErrGet_MouseHover);
            this.Button_ErrGet.Click += new System.EventHandler(this.Button_ErrGet_Click);
            // RegAddress
            this.RegAddress.Enabled = false;
            this.RegAddress.Font = new System.Drawing.Font("Arial", 9F);
            this.RegAddress.Location = new System.Drawing.Point(70, 609);
            this.RegAddress.Name = "RegAddress";
            this.RegAddress.Size = new System.Drawing.Size(680, 17);
            this.RegAddress.TabIndex = 509;
            this.RegAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // Button_Return
            this.Button_Return.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_Return.Font = new System.Drawing.Font("Forte", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Return.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Button_Return.Image = global::ZenvoVel.Properties.Resources.return_button;
            this.Button_Return.Location = new System.Drawing.Point(667, 5);
            this.Button_Return.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.Button_Return.Name = "Button_Return";
            this.Button_Return.Size = new System.Drawing.Size(26, 26);
            this.Button_Return.TabIndex = 500;
            this.Button_Return.UseVisualStyleBackColor = true;
            this.Button_Return.Click += new System.EventHandler(this.Button_Return_Click);
            // Button_Close
            this.Button_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_Close.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Button_Close.Image = global::ZenvoVel.Properties.Resources.close_button;
            this.Button_Close.Location = new System.Drawing.Point(723, 5);
            this.Button_Close.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new System.Drawing.Size(26, 26);
            this.Button_Close.TabIndex = 500;
            this.Button_Close.UseVisualStyleBackColor = true;
            this.Button_Close.Click += new System.EventHandler(this.Button_Close_Click);
            // Button_Minimize
            this.Button_Minimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_Minimize.Font = new System.Drawing.Font("Forte", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Button_Minimize.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.Button_Minimize.Image = global::ZenvoVel.Properties.Resources.minimize_button;
            this.Button_Minimize.Location = new System.Drawing.Point(695, 5);
            this.Button_Minimize.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.Button_Minimize.Name = "Button_Minimize";
            this.Button_Minimize.Size = new System.Drawing.Size(26, 26);
            this.Button_Minimize.TabIndex = 500;
            this.Button_Minimize.UseVisualStyleBackColor = true;
            this.Button_Minimize.Click += new System.EventHandler(this.Button_Minimize_Click);
            // Banner
            this.Banner.Image = global::ZenvoVel.Properties.Resources.BoosterB36V2A5_banner;
            this.Banner.Location = new System.Drawing.Point(0, 0);
            this.Banner.Name = "Banner";
            this.Banner.Size = new System.Drawing.Size(50, 627);
            this.Banner.TabIndex = 500;
            this.Banner.MouseLeave += new System.EventHandler(this.Banner_MouseLeave);
            this.Banner.MouseHover += new System.EventHandler(this.Banner_MouseHover);
            // Booster_B36V2A5_EN
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.ClientSize = new System.Drawing.Size(770, 627);
            this.Controls.Add(this.RegAddress);
            this.Controls.Add(this.Button_ErrGet);
            this.Controls.Add(this.Button_ErrClear);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.CBox_LimitedIAB);
            this.Controls.Add(this.CBox_LimitedIB);
            this.Controls.Add(this.CBox_LimitedIA);
            this.Controls.Add(this.Text_CmdContinuous);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.HSB_CmdContinuous);
            this.Controls.Add(this.Back_CmdContinuous);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.Text_TimeoutIAB);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.Back_TimeoutIAB);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.Text_TimeoutIB);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.Back_TimeoutIB);
            this.Controls.Add(this.Text_TimeoutIA);
            this.Controls.Add(this.label49);
            this.Controls.Add(this.Back_TimeoutIA);
            this.Controls.Add(this.Back_LimitedIAB);
            this.Controls.Add(this.Back_LimitedIB);
            this.Controls.Add(this.Back_LimitedIA);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.Text_OverV);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.Back_OverV);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.Text_UnderV);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.Back_UnderV);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Text_LimitedT);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Back_LimitedT);
            this.Controls.Add(this.Button_Send);
            this.Controls.Add(this.Button_Connect);
            this.Controls.Add(this.Button_EEPSAV);
            this.Controls.Add(this.Button_Perform);
            this.Controls.Add(this.Button_Factory);
            this.Controls.Add(this.Text_WriteMode);
            this.Controls.Add(this.label58);
            this.Controls.Add(this.label59);
            this.Controls.Add(this.HSB_WriteMode);
            this.Controls.Add(this.Back_WriteMode);
            this.Controls.Add(this.Text_SoftWare);
            this.Controls.Add(this.label57);
            this.Controls.Add(this.Text_HardWare);
            this.Controls.Add(this.label54);
            this.Controls.Add(this.Button_SetID);
            this.Controls.Add(this.Text_ID);
            this.Controls.Add(this.label52);
            this.Controls.Add(this.Back_ID);
            this.Controls.Add(this.Text_BaudMode);
            this.Controls.Add(this.label62);
            this.Controls.Add(this.label63);
            this.Controls.Add(this.HSB_BaudMode);
            this.Controls.Add(this.Back_BaudMode);
            this.Controls.Add(this.label65);
            this.Controls.Add(this.Text_BaudRate);
            this.Controls.Add(this.Back_BaudRate);
            this.Controls.Add(this.CBox_SerialPort);
            this.Controls.Add(this.Back_SerialPort);
            this.Controls.Add(this.Text_PresentV);
            this.Controls.Add(this.Text_PresentT);
            this.Controls.Add(this.Text_AutoStart);
            this.Controls.Add(this.Text_OverCurDet);
            this.Controls.Add(this.Back_WriteMode_No);
            this.Controls.Add(this.CBox_ControlMode);
            this.Controls.Add(this.Back_WriteMode_Yes);
            this.Controls.Add(this.Back_TransmitMode_No);
            this.Controls.Add(this.HSB_AutoStart);
            this.Controls.Add(this.Back_ControlMode);
            this.Controls.Add(this.Back_AutoStart);
            this.Controls.Add(this.Back_TransmitMode_Yes);
            this.Controls.Add(this.HSB_OverCurDet);
            this.Controls.Add(this.Back_OverCurDet);
            this.Controls.Add(this.label70);
            this.Controls.Add(this.label72);
            this.Controls.Add(this.Button_Return);
            this.Controls.Add(this.label73);
            this.Controls.Add(this.Button_Close);
            this.Controls.Add(this.Button_Minimize);
            this.Controls.Add(this.label75);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Banner);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Booster_B36V2A5_EN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Booster_B36V2A5_EN";
            this.Load += new System.EventHandler(this.Booster_B36V2A5_EN_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Booster_B36V2A5_EN_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Booster_B36V2A5_EN_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Booster_B36V2A5_EN_MouseUp);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
