using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenvoVel
{
    public partial class ManShow_RC1_CN : System.Windows.Forms.Form
    {
        /// <summary>
        /// Mode scroll bars can only reach 20 by the user: Maximum 29 − LargeChange 10 + 1.
        /// </summary>
        private void InitializeComponent() {
this.components = new System.ComponentModel.Container();
this.Button_SetID = new System.Windows.Forms.Button();
this.Button_Send = new System.Windows.Forms.Button();
this.label33 = new System.Windows.Forms.Label();
this.label32 = new System.Windows.Forms.Label();
this.Button_Connect = new System.Windows.Forms.Button();
this.Button_EEPSAV = new System.Windows.Forms.Button();
this.Button_Factory = new System.Windows.Forms.Button();
this.Button_ServoCDN = new System.Windows.Forms.Button();
this.Text_SoftStart = new System.Windows.Forms.TextBox();
this.Back_SoftStart_No = new System.Windows.Forms.Label();
this.Back_SoftStart_Yes = new System.Windows.Forms.Label();
this.HSB_SoftStart = new System.Windows.Forms.HScrollBar();
this.Back_SoftStart = new System.Windows.Forms.Label();
this.Text_BaudMode = new System.Windows.Forms.TextBox();
this.Back_BaudMode_No = new System.Windows.Forms.Label();
this.Back_BaudMode_Yes = new System.Windows.Forms.Label();
this.HSB_BaudMode = new System.Windows.Forms.HScrollBar();
this.Back_BaudMode = new System.Windows.Forms.Label();
this.Text_TransmitMode = new System.Windows.Forms.TextBox();
this.Back_TransmitMode_No = new System.Windows.Forms.Label();
this.Back_TransmitMode_Yes = new System.Windows.Forms.Label();
this.HSB_TransmitMode = new System.Windows.Forms.HScrollBar();
this.Back_TransmitMode = new System.Windows.Forms.Label();
this.Text_WriteMode = new System.Windows.Forms.TextBox();
this.Back_WriteMode_No = new System.Windows.Forms.Label();
this.Back_WriteMode_Yes = new System.Windows.Forms.Label();
this.groupBox3 = new System.Windows.Forms.GroupBox();
this.Messages = new System.Windows.Forms.Label();
this.HSB_WriteMode = new System.Windows.Forms.HScrollBar();
this.Button_Action = new System.Windows.Forms.Button();
this.Back_WriteMode = new System.Windows.Forms.Label();
this.Text_PWM_Max = new System.Windows.Forms.TextBox();
this.Text_PWM_Min = new System.Windows.Forms.TextBox();
this.label30 = new System.Windows.Forms.Label();
this.label29 = new System.Windows.Forms.Label();
this.label28 = new System.Windows.Forms.Label();
this.label23 = new System.Windows.Forms.Label();
this.label27 = new System.Windows.Forms.Label();
this.Text_PWM_Cycle = new System.Windows.Forms.TextBox();
this.label26 = new System.Windows.Forms.Label();
this.Back_PWM_Max = new System.Windows.Forms.Label();
this.Back_PWM_Min = new System.Windows.Forms.Label();
this.Back_PWM_Cycle = new System.Windows.Forms.Label();
this.Text_ID = new System.Windows.Forms.TextBox();
this.label22 = new System.Windows.Forms.Label();
this.label21 = new System.Windows.Forms.Label();
this.Text_BaudRate = new System.Windows.Forms.TextBox();
this.Back_BaudRate = new System.Windows.Forms.Label();
this.SerialPort = new System.Windows.Forms.ComboBox();
this.Back_SerialPort = new System.Windows.Forms.Label();
this.groupBox1 = new System.Windows.Forms.GroupBox();
this.Text_PCH22 = new System.Windows.Forms.TextBox();
this.label63 = new System.Windows.Forms.Label();
this.Index_PCH22 = new System.Windows.Forms.Label();
this.VSB_PCH22 = new System.Windows.Forms.VScrollBar();
this.Text_PCH21 = new System.Windows.Forms.TextBox();
this.label65 = new System.Windows.Forms.Label();
this.Index_PCH21 = new System.Windows.Forms.Label();
this.VSB_PCH21 = new System.Windows.Forms.VScrollBar();
this.Text_PCH24 = new System.Windows.Forms.TextBox();
this.Text_PCH23 = new System.Windows.Forms.TextBox();
this.label67 = new System.Windows.Forms.Label();
this.Index_PCH24 = new System.Windows.Forms.Label();
this.label69 = new System.Windows.Forms.Label();
this.Index_PCH23 = new System.Windows.Forms.Label();
this.Back_PCH21 = new System.Windows.Forms.Label();
this.Back_PCH22 = new System.Windows.Forms.Label();
this.VSB_PCH23 = new System.Windows.Forms.VScrollBar();
this.Back_PCH23 = new System.Windows.Forms.Label();
this.VSB_PCH24 = new System.Windows.Forms.VScrollBar();
this.Back_PCH24 = new System.Windows.Forms.Label();
this.Text_PCH12 = new System.Windows.Forms.TextBox();
this.label31 = new System.Windows.Forms.Label();
this.Index_PCH12 = new System.Windows.Forms.Label();
this.VSB_PCH12 = new System.Windows.Forms.VScrollBar();
this.Text_PCH11 = new System.Windows.Forms.TextBox();
this.label35 = new System.Windows.Forms.Label();
this.Index_PCH11 = new System.Windows.Forms.Label();
this.VSB_PCH11 = new System.Windows.Forms.VScrollBar();
this.Text_PCH20 = new System.Windows.Forms.TextBox();
this.Text_PCH19 = new System.Windows.Forms.TextBox();
this.Text_PCH18 = new System.Windows.Forms.TextBox();
this.Text_PCH17 = new System.Windows.Forms.TextBox();
this.Text_PCH16 = new System.Windows.Forms.TextBox();
this.Text_PCH15 = new System.Windows.Forms.TextBox();
this.Text_PCH14 = new System.Windows.Forms.TextBox();
this.Text_PCH13 = new System.Windows.Forms.TextBox();
this.label37 = new System.Windows.Forms.Label();
this.Index_PCH20 = new System.Windows.Forms.Label();
this.label39 = new System.Windows.Forms.Label();
this.Index_PCH19 = new System.Windows.Forms.Label();
this.label41 = new System.Windows.Forms.Label();
this.Index_PCH18 = new System.Windows.Forms.Label();
this.label43 = new System.Windows.Forms.Label();
this.Index_PCH17 = new System.Windows.Forms.Label();
this.label45 = new System.Windows.Forms.Label();
this.Index_PCH16 = new System.Windows.Forms.Label();
this.label47 = new System.Windows.Forms.Label();
this.Index_PCH15 = new System.Windows.Forms.Label();
this.label49 = new System.Windows.Forms.Label();
this.Index_PCH14 = new System.Windows.Forms.Label();
this.label51 = new System.Windows.Forms.Label();
this.Index_PCH13 = new System.Windows.Forms.Label();
this.Back_PCH11 = new System.Windows.Forms.Label();
this.Back_PCH12 = new System.Windows.Forms.Label();
this.VSB_PCH13 = new System.Windows.Forms.VScrollBar();
this.Back_PCH13 = new System.Windows.Forms.Label();
this.VSB_PCH14 = new System.Windows.Forms.VScrollBar();
this.Back_PCH14 = new System.Windows.Forms.Label();
this.VSB_PCH15 = new System.Windows.Forms.VScrollBar();
this.Back_PCH15 = new System.Windows.Forms.Label();
this.VSB_PCH16 = new System.Windows.Forms.VScrollBar();
this.Back_PCH16 = new System.Windows.Forms.Label();
this.VSB_PCH17 = new System.Windows.Forms.VScrollBar();
this.Back_PCH17 = new System.Windows.Forms.Label();
this.VSB_PCH18 = new System.Windows.Forms.VScrollBar();
this.Back_PCH18 = new System.Windows.Forms.Label();
this.VSB_PCH19 = new System.Windows.Forms.VScrollBar();
this.Back_PCH19 = new System.Windows.Forms.Label();
this.VSB_PCH20 = new System.Windows.Forms.VScrollBar();
this.Back_PCH20 = new System.Windows.Forms.Label();
this.Text_PCH2 = new System.Windows.Forms.TextBox();
this.label2 = new System.Windows.Forms.Label();
this.Index_PCH2 = new System.Windows.Forms.Label();
this.VSB_PCH2 = new System.Windows.Forms.VScrollBar();
this.Text_PCH1 = new System.Windows.Forms.TextBox();
this.label1 = new System.Windows.Forms.Label();
this.Index_PCH1 = new System.Windows.Forms.Label();
this.VSB_PCH1 = new System.Windows.Forms.VScrollBar();
this.Text_PCH10 = new System.Windows.Forms.TextBox();
this.Text_PCH9 = new System.Windows.Forms.TextBox();
this.Text_PCH8 = new System.Windows.Forms.TextBox();
this.Text_PCH7 = new System.Windows.Forms.TextBox();
this.Text_PCH6 = new System.Windows.Forms.TextBox();
this.Text_PCH5 = new System.Windows.Forms.TextBox();
this.Text_PCH4 = new System.Windows.Forms.TextBox();
this.Text_PCH3 = new System.Windows.Forms.TextBox();
this.label10 = new System.Windows.Forms.Label();
this.Index_PCH10 = new System.Windows.Forms.Label();
this.label9 = new System.Windows.Forms.Label();
this.Index_PCH9 = new System.Windows.Forms.Label();
this.label8 = new System.Windows.Forms.Label();
this.Index_PCH8 = new System.Windows.Forms.Label();
this.label7 = new System.Windows.Forms.Label();
this.Index_PCH7 = new System.Windows.Forms.Label();
this.label6 = new System.Windows.Forms.Label();
this.Index_PCH6 = new System.Windows.Forms.Label();
this.label5 = new System.Windows.Forms.Label();
this.Index_PCH5 = new System.Windows.Forms.Label();
this.label4 = new System.Windows.Forms.Label();
this.Index_PCH4 = new System.Windows.Forms.Label();
this.label3 = new System.Windows.Forms.Label();
this.Index_PCH3 = new System.Windows.Forms.Label();
this.Back_PCH1 = new System.Windows.Forms.Label();
this.Back_PCH2 = new System.Windows.Forms.Label();
this.VSB_PCH3 = new System.Windows.Forms.VScrollBar();
this.Back_PCH3 = new System.Windows.Forms.Label();
this.VSB_PCH4 = new System.Windows.Forms.VScrollBar();
this.Back_PCH4 = new System.Windows.Forms.Label();
this.VSB_PCH5 = new System.Windows.Forms.VScrollBar();
this.Back_PCH5 = new System.Windows.Forms.Label();
this.VSB_PCH6 = new System.Windows.Forms.VScrollBar();
this.Back_PCH6 = new System.Windows.Forms.Label();
this.VSB_PCH7 = new System.Windows.Forms.VScrollBar();
this.Back_PCH7 = new System.Windows.Forms.Label();
this.VSB_PCH8 = new System.Windows.Forms.VScrollBar();
this.Back_PCH8 = new System.Windows.Forms.Label();
this.VSB_PCH9 = new System.Windows.Forms.VScrollBar();
this.Back_PCH9 = new System.Windows.Forms.Label();
this.VSB_PCH10 = new System.Windows.Forms.VScrollBar();
this.Back_PCH10 = new System.Windows.Forms.Label();
this.Back_ID = new System.Windows.Forms.Label();
this.groupBox2 = new System.Windows.Forms.GroupBox();
this.Text_SCH22 = new System.Windows.Forms.TextBox();
this.label11 = new System.Windows.Forms.Label();
this.Index_SCH22 = new System.Windows.Forms.Label();
this.Text_SCH21 = new System.Windows.Forms.TextBox();
this.label13 = new System.Windows.Forms.Label();
this.Index_SCH21 = new System.Windows.Forms.Label();
this.Text_SCH24 = new System.Windows.Forms.TextBox();
this.Text_SCH23 = new System.Windows.Forms.TextBox();
this.label15 = new System.Windows.Forms.Label();
this.Index_SCH24 = new System.Windows.Forms.Label();
this.label17 = new System.Windows.Forms.Label();
this.Index_SCH23 = new System.Windows.Forms.Label();
this.Text_SCH12 = new System.Windows.Forms.TextBox();
this.label77 = new System.Windows.Forms.Label();
this.Index_SCH12 = new System.Windows.Forms.Label();
this.Text_SCH11 = new System.Windows.Forms.TextBox();
this.label79 = new System.Windows.Forms.Label();
this.Index_SCH11 = new System.Windows.Forms.Label();
this.Text_SCH20 = new System.Windows.Forms.TextBox();
this.Text_SCH19 = new System.Windows.Forms.TextBox();
this.Text_SCH18 = new System.Windows.Forms.TextBox();
this.Text_SCH17 = new System.Windows.Forms.TextBox();
this.Text_SCH16 = new System.Windows.Forms.TextBox();
this.Text_SCH15 = new System.Windows.Forms.TextBox();
this.Text_SCH14 = new System.Windows.Forms.TextBox();
this.Text_SCH13 = new System.Windows.Forms.TextBox();
this.label81 = new System.Windows.Forms.Label();
this.Index_SCH20 = new System.Windows.Forms.Label();
this.label83 = new System.Windows.Forms.Label();
this.Index_SCH19 = new System.Windows.Forms.Label();
this.label85 = new System.Windows.Forms.Label();
this.Index_SCH18 = new System.Windows.Forms.Label();
this.label87 = new System.Windows.Forms.Label();
this.Index_SCH17 = new System.Windows.Forms.Label();
this.label89 = new System.Windows.Forms.Label();
this.Index_SCH16 = new System.Windows.Forms.Label();
this.label91 = new System.Windows.Forms.Label();
this.Index_SCH15 = new System.Windows.Forms.Label();
this.label93 = new System.Windows.Forms.Label();
this.Index_SCH14 = new System.Windows.Forms.Label();
this.label95 = new System.Windows.Forms.Label();
this.Index_SCH13 = new System.Windows.Forms.Label();
this.Text_SCH2 = new System.Windows.Forms.TextBox();
this.label107 = new System.Windows.Forms.Label();
this.Index_SCH2 = new System.Windows.Forms.Label();
this.Text_SCH1 = new System.Windows.Forms.TextBox();
this.label109 = new System.Windows.Forms.Label();
this.Index_SCH1 = new System.Windows.Forms.Label();
this.Text_SCH10 = new System.Windows.Forms.TextBox();
this.Text_SCH9 = new System.Windows.Forms.TextBox();
this.Text_SCH8 = new System.Windows.Forms.TextBox();
this.Text_SCH7 = new System.Windows.Forms.TextBox();
this.Text_SCH6 = new System.Windows.Forms.TextBox();
this.Text_SCH5 = new System.Windows.Forms.TextBox();
this.Text_SCH4 = new System.Windows.Forms.TextBox();
this.Text_SCH3 = new System.Windows.Forms.TextBox();
this.label111 = new System.Windows.Forms.Label();
this.Index_SCH10 = new System.Windows.Forms.Label();
this.label113 = new System.Windows.Forms.Label();
this.Index_SCH9 = new System.Windows.Forms.Label();
this.label115 = new System.Windows.Forms.Label();
this.Index_SCH8 = new System.Windows.Forms.Label();
this.label117 = new System.Windows.Forms.Label();
this.Index_SCH7 = new System.Windows.Forms.Label();
this.label119 = new System.Windows.Forms.Label();
this.Index_SCH6 = new System.Windows.Forms.Label();
this.label121 = new System.Windows.Forms.Label();
this.Index_SCH5 = new System.Windows.Forms.Label();
this.label123 = new System.Windows.Forms.Label();
this.Index_SCH4 = new System.Windows.Forms.Label();
this.label125 = new System.Windows.Forms.Label();
this.Index_SCH3 = new System.Windows.Forms.Label();
this.VSB_SCH1 = new System.Windows.Forms.VScrollBar();
this.Back_SCH1 = new System.Windows.Forms.Label();
this.VSB_SCH2 = new System.Windows.Forms.VScrollBar();
this.Back_SCH2 = new System.Windows.Forms.Label();
this.VSB_SCH3 = new System.Windows.Forms.VScrollBar();
this.Back_SCH3 = new System.Windows.Forms.Label();
this.VSB_SCH4 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH5 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH6 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH7 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH8 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH9 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH10 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH11 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH12 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH13 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH14 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH15 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH16 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH17 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH18 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH19 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH20 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH21 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH22 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH23 = new System.Windows.Forms.VScrollBar();
this.VSB_SCH24 = new System.Windows.Forms.VScrollBar();
this.Back_SCH4 = new System.Windows.Forms.Label();
this.Back_SCH5 = new System.Windows.Forms.Label();
this.Back_SCH6 = new System.Windows.Forms.Label();
this.Back_SCH7 = new System.Windows.Forms.Label();
this.Back_SCH8 = new System.Windows.Forms.Label();
this.Back_SCH9 = new System.Windows.Forms.Label();
this.Back_SCH10 = new System.Windows.Forms.Label();
this.Back_SCH11 = new System.Windows.Forms.Label();
this.Back_SCH12 = new System.Windows.Forms.Label();
this.Back_SCH13 = new System.Windows.Forms.Label();
this.Back_SCH14 = new System.Windows.Forms.Label();
this.Back_SCH15 = new System.Windows.Forms.Label();
this.Back_SCH16 = new System.Windows.Forms.Label();
this.Back_SCH17 = new System.Windows.Forms.Label();
this.Back_SCH18 = new System.Windows.Forms.Label();
this.Back_SCH19 = new System.Windows.Forms.Label();
this.Back_SCH20 = new System.Windows.Forms.Label();
this.Back_SCH21 = new System.Windows.Forms.Label();
this.Back_SCH22 = new System.Windows.Forms.Label();
this.Back_SCH23 = new System.Windows.Forms.Label();
this.Back_SCH24 = new System.Windows.Forms.Label();
this.Text_List = new System.Windows.Forms.RichTextBox();
this.Button_Clear = new System.Windows.Forms.Button();
this.Button_Delete = new System.Windows.Forms.Button();
this.Button_Update = new System.Windows.Forms.Button();
this.Button_Load = new System.Windows.Forms.Button();
this.Button_Play = new System.Windows.Forms.Button();
this.Button_Save = new System.Windows.Forms.Button();
this.Button_Add = new System.Windows.Forms.Button();
this.Button_Open = new System.Windows.Forms.Button();
this.Back_ListHide = new System.Windows.Forms.Label();
this.Back_Index = new System.Windows.Forms.Label();
this.Back_TextDelay = new System.Windows.Forms.Label();
this.Text_Delay = new System.Windows.Forms.TextBox();
this.Back_Delay = new System.Windows.Forms.Label();
this.File_List = new System.Windows.Forms.ComboBox();
this.Timer_ListShowHide = new System.Windows.Forms.Timer(this.components);
this.Text_Index = new System.Windows.Forms.Label();
this.Text_HardWare = new System.Windows.Forms.Label();
this.Text_SoftWare = new System.Windows.Forms.Label();
this.Button_FileListClose = new System.Windows.Forms.Button();
this.Button_ListHide = new System.Windows.Forms.Button();
this.Button_ListShow = new System.Windows.Forms.Button();
this.Button_Return = new System.Windows.Forms.Button();
this.Button_Close = new System.Windows.Forms.Button();
this.Button_Minimize = new System.Windows.Forms.Button();
this.Banner = new System.Windows.Forms.Label();
this.groupBox3.SuspendLayout();
this.groupBox1.SuspendLayout();
this.groupBox2.SuspendLayout();
this.SuspendLayout();
// 
// Button_SetID
// 
this.Button_SetID.BackColor = System.Drawing.Color.DarkOliveGreen;
this.Button_SetID.Enabled = false;
this.Button_SetID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.Button_SetID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Button_SetID.Location = new System.Drawing.Point(572, 465);
this.Button_SetID.Name = "Button_SetID";
this.Button_SetID.Size = new System.Drawing.Size(28, 23);
this.Button_SetID.TabIndex = 101;
this.Button_SetID.Text = "S";
this.Button_SetID.UseVisualStyleBackColor = false;
this.Button_SetID.MouseLeave += new System.EventHandler(this.Button_SetID_MouseLeave);
this.Button_SetID.Click += new System.EventHandler(this.Button_SetID_Click);
this.Button_SetID.MouseHover += new System.EventHandler(this.Button_SetID_MouseHover);
// 
// Button_Send
// 
this.Button_Send.Enabled = false;
this.Button_Send.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.Button_Send.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.Button_Send.ForeColor = System.Drawing.Color.White;
this.Button_Send.Location = new System.Drawing.Point(1076, 523);
this.Button_Send.Name = "Button_Send";
this.Button_Send.Size = new System.Drawing.Size(77, 30);
this.Button_Send.TabIndex = 97;
this.Button_Send.Text = "发送";
this.Button_Send.UseVisualStyleBackColor = true;
this.Button_Send.MouseLeave += new System.EventHandler(this.Button_Send_MouseLeave);
this.Button_Send.Click += new System.EventHandler(this.Button_Send_Click);
this.Button_Send.MouseHover += new System.EventHandler(this.Button_Send_MouseHover);
// 
// label33
// 
this.label33.BackColor = System.Drawing.Color.White;
this.label33.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.label33.ForeColor = System.Drawing.Color.DarkOliveGreen;
this.label33.Location = new System.Drawing.Point(432, 449);
this.label33.Name = "label33";
this.label33.Size = new System.Drawing.Size(77, 40);
this.label33.TabIndex = 72;
this.label33.Text = "软件版本";
this.label33.TextAlign = System.Drawing.ContentAlignment.TopCenter;
// 
// label32
// 
this.label32.BackColor = System.Drawing.Color.White;
this.label32.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.label32.ForeColor = System.Drawing.Color.DarkOliveGreen;
this.label32.Location = new System.Drawing.Point(340, 449);
this.label32.Name = "label32";
this.label32.Size = new System.Drawing.Size(77, 40);
this.label32.TabIndex = 70;
this.label32.Text = "硬件版本";
this.label32.TextAlign = System.Drawing.ContentAlignment.TopCenter;
// 
// Button_Connect
// 
this.Button_Connect.Enabled = false;
this.Button_Connect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.Button_Connect.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.Button_Connect.ForeColor = System.Drawing.Color.White;
this.Button_Connect.Location = new System.Drawing.Point(616, 523);
this.Button_Connect.Name = "Button_Connect";
this.Button_Connect.Size = new System.Drawing.Size(77, 30);
this.Button_Connect.TabIndex = 92;
this.Button_Connect.Text = "连接";
this.Button_Connect.UseVisualStyleBackColor = true;
this.Button_Connect.MouseLeave += new System.EventHandler(this.Button_Connect_MouseLeave);
this.Button_Connect.Click += new System.EventHandler(this.Button_Connect_Click);
this.Button_Connect.MouseHover += new System.EventHandler(this.Button_Connect_MouseHover);
// 
// Button_EEPSAV
// 
this.Button_EEPSAV.Enabled = false;
this.Button_EEPSAV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.Button_EEPSAV.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.Button_EEPSAV.ForeColor = System.Drawing.Color.White;
this.Button_EEPSAV.Location = new System.Drawing.Point(800, 523);
this.Button_EEPSAV.Name = "Button_EEPSAV";
this.Button_EEPSAV.Size = new System.Drawing.Size(77, 30);
this.Button_EEPSAV.TabIndex = 94;
this.Button_EEPSAV.Text = "EEP保存";
this.Button_EEPSAV.UseVisualStyleBackColor = true;
this.Button_EEPSAV.MouseLeave += new System.EventHandler(this.Button_EEPSAV_MouseLeave);
this.Button_EEPSAV.Click += new System.EventHandler(this.Button_EEPSAV_Click);
this.Button_EEPSAV.MouseHover += new System.EventHandler(this.Button_EEPSAV_MouseHover);
// 
// Button_Factory
// 
this.Button_Factory.Enabled = false;
this.Button_Factory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.Button_Factory.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.Button_Factory.ForeColor = System.Drawing.Color.White;
this.Button_Factory.Location = new System.Drawing.Point(708, 523);
this.Button_Factory.Name = "Button_Factory";
this.Button_Factory.Size = new System.Drawing.Size(77, 30);
this.Button_Factory.TabIndex = 93;
this.Button_Factory.Text = "出厂";
this.Button_Factory.UseVisualStyleBackColor = true;
this.Button_Factory.MouseLeave += new System.EventHandler(this.Button_Factory_MouseLeave);
this.Button_Factory.Click += new System.EventHandler(this.Button_Factory_Click);
this.Button_Factory.MouseHover += new System.EventHandler(this.Button_Factory_MouseHover);
// 
// Button_ServoCDN
// 
this.Button_ServoCDN.Enabled = false;
this.Button_ServoCDN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.Button_ServoCDN.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.Button_ServoCDN.ForeColor = System.Drawing.Color.White;
this.Button_ServoCDN.Location = new System.Drawing.Point(984, 523);
this.Button_ServoCDN.Name = "Button_ServoCDN";
this.Button_ServoCDN.Size = new System.Drawing.Size(77, 30);
this.Button_ServoCDN.TabIndex = 96;
this.Button_ServoCDN.Text = "同步";
this.Button_ServoCDN.UseVisualStyleBackColor = true;
this.Button_ServoCDN.MouseLeave += new System.EventHandler(this.Button_ServoCDN_MouseLeave);
this.Button_ServoCDN.Click += new System.EventHandler(this.Button_ServoCDN_Click);
this.Button_ServoCDN.MouseHover += new System.EventHandler(this.Button_ServoCDN_MouseHover);
// 
// Text_SoftStart
// 
this.Text_SoftStart.BackColor = System.Drawing.Color.White;
this.Text_SoftStart.ForeColor = System.Drawing.Color.DarkOliveGreen;
this.Text_SoftStart.Location = new System.Drawing.Point(1059, 468);
this.Text_SoftStart.MaxLength = 3;
this.Text_SoftStart.Name = "Text_SoftStart";
this.Text_SoftStart.Size = new System.Drawing.Size(17, 21);
this.Text_SoftStart.TabIndex = 74;
this.Text_SoftStart.Text = "20";
this.Text_SoftStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.Text_SoftStart.Visible = false;
this.Text_SoftStart.TextChanged += new System.EventHandler(this.Text_SoftStart_TextChanged);
// 
// Back_SoftStart_No
// 
this.Back_SoftStart_No.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Back_SoftStart_No.Location = new System.Drawing.Point(1134, 467);
this.Back_SoftStart_No.Name = "Back_SoftStart_No";
this.Back_SoftStart_No.Size = new System.Drawing.Size(17, 20);
this.Back_SoftStart_No.TabIndex = 73;
this.Back_SoftStart_No.Text = "否";
this.Back_SoftStart_No.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// Back_SoftStart_Yes
// 
this.Back_SoftStart_Yes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Back_SoftStart_Yes.Location = new System.Drawing.Point(1078, 467);
this.Back_SoftStart_Yes.Name = "Back_SoftStart_Yes";
this.Back_SoftStart_Yes.Size = new System.Drawing.Size(17, 20);
this.Back_SoftStart_Yes.TabIndex = 68;
this.Back_SoftStart_Yes.Text = "是";
this.Back_SoftStart_Yes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// HSB_SoftStart
// 
this.HSB_SoftStart.Enabled = false;
this.HSB_SoftStart.Location = new System.Drawing.Point(1078, 467);
this.HSB_SoftStart.Maximum = 29;
this.HSB_SoftStart.Name = "HSB_SoftStart";
this.HSB_SoftStart.Size = new System.Drawing.Size(73, 20);
this.HSB_SoftStart.SmallChange = 10;
this.HSB_SoftStart.TabIndex = 91;
this.HSB_SoftStart.Value = 20;
this.HSB_SoftStart.ValueChanged += new System.EventHandler(this.HSB_SoftStart_ValueChanged);
// 
// Back_SoftStart
// 
this.Back_SoftStart.BackColor = System.Drawing.Color.White;
this.Back_SoftStart.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Back_SoftStart.ForeColor = System.Drawing.Color.DarkOliveGreen;
this.Back_SoftStart.Location = new System.Drawing.Point(1076, 449);
this.Back_SoftStart.Name = "Back_SoftStart";
this.Back_SoftStart.Size = new System.Drawing.Size(77, 40);
this.Back_SoftStart.TabIndex = 69;
this.Back_SoftStart.Text = "软启动";
this.Back_SoftStart.TextAlign = System.Drawing.ContentAlignment.TopCenter;
this.Back_SoftStart.MouseLeave += new System.EventHandler(this.Back_SoftStart_MouseLeave);
this.Back_SoftStart.MouseHover += new System.EventHandler(this.Back_SoftStart_MouseHover);
// 
// Text_BaudMode
// 
this.Text_BaudMode.BackColor = System.Drawing.Color.White;
this.Text_BaudMode.ForeColor = System.Drawing.Color.DarkOliveGreen;
this.Text_BaudMode.Location = new System.Drawing.Point(231, 468);
this.Text_BaudMode.MaxLength = 3;
this.Text_BaudMode.Name = "Text_BaudMode";
this.Text_BaudMode.Size = new System.Drawing.Size(17, 21);
this.Text_BaudMode.TabIndex = 80;
this.Text_BaudMode.Text = "0";
this.Text_BaudMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.Text_BaudMode.Visible = false;
this.Text_BaudMode.TextChanged += new System.EventHandler(this.Text_BaudMode_TextChanged);
// 
// Back_BaudMode_No
// 
this.Back_BaudMode_No.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Back_BaudMode_No.Location = new System.Drawing.Point(306, 467);
this.Back_BaudMode_No.Name = "Back_BaudMode_No";
this.Back_BaudMode_No.Size = new System.Drawing.Size(17, 20);
this.Back_BaudMode_No.TabIndex = 79;
this.Back_BaudMode_No.Text = "否";
this.Back_BaudMode_No.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// Back_BaudMode_Yes
// 
this.Back_BaudMode_Yes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Back_BaudMode_Yes.Location = new System.Drawing.Point(250, 467);
this.Back_BaudMode_Yes.Name = "Back_BaudMode_Yes";
this.Back_BaudMode_Yes.Size = new System.Drawing.Size(17, 20);
this.Back_BaudMode_Yes.TabIndex = 77;
this.Back_BaudMode_Yes.Text = "是";
this.Back_BaudMode_Yes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// HSB_BaudMode
// 
this.HSB_BaudMode.Enabled = false;
this.HSB_BaudMode.Location = new System.Drawing.Point(250, 467);
this.HSB_BaudMode.Maximum = 29;
this.HSB_BaudMode.Name = "HSB_BaudMode";
this.HSB_BaudMode.Size = new System.Drawing.Size(73, 20);
this.HSB_BaudMode.SmallChange = 10;
this.HSB_BaudMode.TabIndex = 82;
this.HSB_BaudMode.ValueChanged += new System.EventHandler(this.HSB_BaudMode_ValueChanged);
// 
// Back_BaudMode
// 
this.Back_BaudMode.BackColor = System.Drawing.Color.White;
this.Back_BaudMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Back_BaudMode.ForeColor = System.Drawing.Color.DarkOliveGreen;
this.Back_BaudMode.Location = new System.Drawing.Point(248, 449);
this.Back_BaudMode.Name = "Back_BaudMode";
this.Back_BaudMode.Size = new System.Drawing.Size(77, 40);
this.Back_BaudMode.TabIndex = 78;
this.Back_BaudMode.Text = "波特率自动";
this.Back_BaudMode.TextAlign = System.Drawing.ContentAlignment.TopCenter;
this.Back_BaudMode.MouseLeave += new System.EventHandler(this.Back_BaudMode_MouseLeave);
this.Back_BaudMode.MouseHover += new System.EventHandler(this.Back_BaudMode_MouseHover);
// 
// Text_TransmitMode
// 
this.Text_TransmitMode.BackColor = System.Drawing.Color.White;
this.Text_TransmitMode.ForeColor = System.Drawing.Color.DarkOliveGreen;
this.Text_TransmitMode.Location = new System.Drawing.Point(875, 468);
this.Text_TransmitMode.MaxLength = 3;
this.Text_TransmitMode.Name = "Text_TransmitMode";
this.Text_TransmitMode.Size = new System.Drawing.Size(17, 21);
this.Text_TransmitMode.TabIndex = 76;
this.Text_TransmitMode.Text = "20";
this.Text_TransmitMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.Text_TransmitMode.Visible = false;
this.Text_TransmitMode.TextChanged += new System.EventHandler(this.Text_TransmitMode_TextChanged);
// 
// Back_TransmitMode_No
// 
this.Back_TransmitMode_No.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Back_TransmitMode_No.Location = new System.Drawing.Point(950, 467);
this.Back_TransmitMode_No.Name = "Back_TransmitMode_No";
this.Back_TransmitMode_No.Size = new System.Drawing.Size(17, 20);
this.Back_TransmitMode_No.TabIndex = 66;
this.Back_TransmitMode_No.Text = "否";
this.Back_TransmitMode_No.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// Back_TransmitMode_Yes
// 
this.Back_TransmitMode_Yes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Back_TransmitMode_Yes.Location = new System.Drawing.Point(894, 467);
this.Back_TransmitMode_Yes.Name = "Back_TransmitMode_Yes";
this.Back_TransmitMode_Yes.Size = new System.Drawing.Size(17, 20);
this.Back_TransmitMode_Yes.TabIndex = 50;
this.Back_TransmitMode_Yes.Text = "是";
this.Back_TransmitMode_Yes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// HSB_TransmitMode
// 
this.HSB_TransmitMode.Enabled = false;
this.HSB_TransmitMode.Location = new System.Drawing.Point(894, 467);
this.HSB_TransmitMode.Maximum = 29;
this.HSB_TransmitMode.Name = "HSB_TransmitMode";
this.HSB_TransmitMode.Size = new System.Drawing.Size(73, 20);
this.HSB_TransmitMode.SmallChange = 10;
this.HSB_TransmitMode.TabIndex = 86;
this.HSB_TransmitMode.Value = 20;
this.HSB_TransmitMode.ValueChanged += new System.EventHandler(this.HSB_TransmitMode_ValueChanged);
// 
// Back_TransmitMode
// 
this.Back_TransmitMode.BackColor = System.Drawing.Color.White;
this.Back_TransmitMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Back_TransmitMode.ForeColor = System.Drawing.Color.DarkOliveGreen;
this.Back_TransmitMode.Location = new System.Drawing.Point(892, 449);
this.Back_TransmitMode.Name = "Back_TransmitMode";
this.Back_TransmitMode.Size = new System.Drawing.Size(77, 40);
this.Back_TransmitMode.TabIndex = 49;
this.Back_TransmitMode.Text = "批量传输";
this.Back_TransmitMode.TextAlign = System.Drawing.ContentAlignment.TopCenter;
this.Back_TransmitMode.MouseLeave += new System.EventHandler(this.Back_TransmitMode_MouseLeave);
this.Back_TransmitMode.MouseHover += new System.EventHandler(this.Back_TransmitMode_MouseHover);
// 
// Text_WriteMode
// 
this.Text_WriteMode.BackColor = System.Drawing.Color.White;
this.Text_WriteMode.ForeColor = System.Drawing.Color.DarkOliveGreen;
this.Text_WriteMode.Location = new System.Drawing.Point(967, 468);
this.Text_WriteMode.MaxLength = 3;
this.Text_WriteMode.Name = "Text_WriteMode";
this.Text_WriteMode.Size = new System.Drawing.Size(17, 21);
this.Text_WriteMode.TabIndex = 48;
this.Text_WriteMode.Text = "0";
this.Text_WriteMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.Text_WriteMode.Visible = false;
this.Text_WriteMode.TextChanged += new System.EventHandler(this.Text_WriteMode_TextChanged);
// 
// Back_WriteMode_No
// 
this.Back_WriteMode_No.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Back_WriteMode_No.Location = new System.Drawing.Point(1042, 467);
this.Back_WriteMode_No.Name = "Back_WriteMode_No";
this.Back_WriteMode_No.Size = new System.Drawing.Size(17, 20);
this.Back_WriteMode_No.TabIndex = 75;
this.Back_WriteMode_No.Text = "否";
this.Back_WriteMode_No.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// Back_WriteMode_Yes
// 
this.Back_WriteMode_Yes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Back_WriteMode_Yes.Location = new System.Drawing.Point(986, 467);
this.Back_WriteMode_Yes.Name = "Back_WriteMode_Yes";
this.Back_WriteMode_Yes.Size = new System.Drawing.Size(17, 20);
this.Back_WriteMode_Yes.TabIndex = 52;
this.Back_WriteMode_Yes.Text = "是";
this.Back_WriteMode_Yes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// groupBox3
// 
this.groupBox3.Controls.Add(this.Messages);
this.groupBox3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
this.groupBox3.ForeColor = System.Drawing.Color.White;
this.groupBox3.Location = new System.Drawing.Point(64, 498);
this.groupBox3.Name = "groupBox3";
this.groupBox3.Size = new System.Drawing.Size(537, 80);
this.groupBox3.TabIndex = 51;
this.groupBox3.TabStop = false;
this.groupBox3.Text = "信息";
// 
// Messages
// 
this.Messages.BackColor = System.Drawing.Color.DarkOliveGreen;
this.Messages.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.Messages.Location = new System.Drawing.Point(2, 18);
this.Messages.Name = "Messages";
this.Messages.Size = new System.Drawing.Size(533, 60);
this.Messages.TabIndex = 0;
this.Messages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// HSB_WriteMode
// 
this.HSB_WriteMode.Enabled = false;
this.HSB_WriteMode.Location = new System.Drawing.Point(986, 467);
this.HSB_WriteMode.Maximum = 29;
this.HSB_WriteMode.Name = "HSB_WriteMode";
this.HSB_WriteMode.Size = new System.Drawing.Size(73, 20);
this.HSB_WriteMode.SmallChange = 10;
this.HSB_WriteMode.TabIndex = 87;
this.HSB_WriteMode.ValueChanged += new System.EventHandler(this.HSB_WriteMode_ValueChanged);
// 
// Button_Action
// 
this.Button_Action.Enabled = false;
this.Button_Action.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.Button_Action.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.Button_Action.ForeColor = System.Drawing.Color.White;
this.Button_Action.Location = new System.Drawing.Point(892, 523);
this.Button_Action.Name = "Button_Action";
this.Button_Action.Size = new System.Drawing.Size(77, 30);
this.Button_Action.TabIndex = 95;
this.Button_Action.Text = "执行";
this.Button_Action.UseVisualStyleBackColor = true;
this.Button_Action.MouseLeave += new System.EventHandler(this.Button_Action_MouseLeave);
this.Button_Action.Click += new System.EventHandler(this.Button_Action_Click);
this.Button_Action.MouseHover += new System.EventHandler(this.Button_Action_MouseHover);
// 
// Back_WriteMode
// 
this.Back_WriteMode.BackColor = System.Drawing.Color.White;
this.Back_WriteMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Back_WriteMode.ForeColor = System.Drawing.Color.DarkOliveGreen;
this.Back_WriteMode.Location = new System.Drawing.Point(984, 449);
this.Back_WriteMode.Name = "Back_WriteMode";
this.Back_WriteMode.Size = new System.Drawing.Size(77, 40);
this.Back_WriteMode.TabIndex = 44;
this.Back_WriteMode.Text = "即时写";
this.Back_WriteMode.TextAlign = System.Drawing.ContentAlignment.TopCenter;
this.Back_WriteMode.MouseLeave += new System.EventHandler(this.Back_WriteMode_MouseLeave);
this.Back_WriteMode.MouseHover += new System.EventHandler(this.Back_WriteMode_MouseHover);
// 
// Text_PWM_Max
// 
this.Text_PWM_Max.BackColor = System.Drawing.Color.DarkOliveGreen;
this.Text_PWM_Max.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.Text_PWM_Max.Enabled = false;
this.Text_PWM_Max.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Text_PWM_Max.ForeColor = System.Drawing.Color.White;
this.Text_PWM_Max.Location = new System.Drawing.Point(802, 469);
this.Text_PWM_Max.MaxLength = 6;
this.Text_PWM_Max.Name = "Text_PWM_Max";
this.Text_PWM_Max.Size = new System.Drawing.Size(45, 14);
this.Text_PWM_Max.TabIndex = 90;
this.Text_PWM_Max.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
// 
// Text_PWM_Min
// 
this.Text_PWM_Min.BackColor = System.Drawing.Color.DarkOliveGreen;
this.Text_PWM_Min.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.Text_PWM_Min.Enabled = false;
this.Text_PWM_Min.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Text_PWM_Min.ForeColor = System.Drawing.Color.White;
this.Text_PWM_Min.Location = new System.Drawing.Point(710, 469);
this.Text_PWM_Min.MaxLength = 6;
this.Text_PWM_Min.Name = "Text_PWM_Min";
this.Text_PWM_Min.Size = new System.Drawing.Size(45, 14);
this.Text_PWM_Min.TabIndex = 89;
this.Text_PWM_Min.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
// 
// label30
// 
this.label30.Location = new System.Drawing.Point(802, 466);
this.label30.Name = "label30";
this.label30.Size = new System.Drawing.Size(45, 4);
this.label30.TabIndex = 43;
// 
// label29
// 
this.label29.Location = new System.Drawing.Point(710, 466);
this.label29.Name = "label29";
this.label29.Size = new System.Drawing.Size(45, 4);
this.label29.TabIndex = 42;
// 
// label28
// 
this.label28.BackColor = System.Drawing.Color.White;
this.label28.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.label28.ForeColor = System.Drawing.Color.DarkOliveGreen;
this.label28.Location = new System.Drawing.Point(850, 466);
this.label28.Name = "label28";
this.label28.Size = new System.Drawing.Size(25, 21);
this.label28.TabIndex = 47;
this.label28.Text = "us";
this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
// 
// label23
// 
this.label23.BackColor = System.Drawing.Color.White;
this.label23.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.label23.ForeColor = System.Drawing.Color.DarkOliveGreen;
this.label23.Location = new System.Drawing.Point(758, 466);
this.label23.Name = "label23";
this.label23.Size = new System.Drawing.Size(25, 21);
this.label23.TabIndex = 46;
this.label23.Text = "us";
this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
// 
// label27
// 
this.label27.BackColor = System.Drawing.Color.White;
this.label27.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.label27.ForeColor = System.Drawing.Color.DarkOliveGreen;
this.label27.Location = new System.Drawing.Point(666, 466);
this.label27.Name = "label27";
this.label27.Size = new System.Drawing.Size(25, 21);
this.label27.TabIndex = 45;
this.label27.Text = "ms";
this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
// 
// Text_PWM_Cycle
// 
this.Text_PWM_Cycle.BackColor = System.Drawing.Color.DarkOliveGreen;
this.Text_PWM_Cycle.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.Text_PWM_Cycle.Enabled = false;
this.Text_PWM_Cycle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Text_PWM_Cycle.ForeColor = System.Drawing.Color.White;
this.Text_PWM_Cycle.Location = new System.Drawing.Point(618, 469);
this.Text_PWM_Cycle.MaxLength = 3;
this.Text_PWM_Cycle.Name = "Text_PWM_Cycle";
this.Text_PWM_Cycle.Size = new System.Drawing.Size(45, 14);
this.Text_PWM_Cycle.TabIndex = 88;
this.Text_PWM_Cycle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.Text_PWM_Cycle.TextChanged += new System.EventHandler(this.Text_PWM_Cycle_TextChanged);
// 
// label26
// 
this.label26.Location = new System.Drawing.Point(618, 466);
this.label26.Name = "label26";
this.label26.Size = new System.Drawing.Size(45, 4);
this.label26.TabIndex = 62;
// 
// Back_PWM_Max
// 
this.Back_PWM_Max.BackColor = System.Drawing.Color.White;
this.Back_PWM_Max.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Back_PWM_Max.ForeColor = System.Drawing.Color.DarkOliveGreen;
this.Back_PWM_Max.Location = new System.Drawing.Point(800, 449);
this.Back_PWM_Max.Name = "Back_PWM_Max";
this.Back_PWM_Max.Size = new System.Drawing.Size(77, 40);
this.Back_PWM_Max.TabIndex = 61;
this.Back_PWM_Max.Text = "PWM最大值";
this.Back_PWM_Max.TextAlign = System.Drawing.ContentAlignment.TopCenter;
this.Back_PWM_Max.MouseLeave += new System.EventHandler(this.Back_PWM_Max_MouseLeave);
this.Back_PWM_Max.MouseHover += new System.EventHandler(this.Back_PWM_Max_MouseHover);
// 
// Back_PWM_Min
// 
this.Back_PWM_Min.BackColor = System.Drawing.Color.White;
this.Back_PWM_Min.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Back_PWM_Min.ForeColor = System.Drawing.Color.DarkOliveGreen;
this.Back_PWM_Min.Location = new System.Drawing.Point(708, 449);
this.Back_PWM_Min.Name = "Back_PWM_Min";
this.Back_PWM_Min.Size = new System.Drawing.Size(77, 40);
this.Back_PWM_Min.TabIndex = 60;
this.Back_PWM_Min.Text = "PWM最小值";
this.Back_PWM_Min.TextAlign = System.Drawing.ContentAlignment.TopCenter;
this.Back_PWM_Min.MouseLeave += new System.EventHandler(this.Back_PWM_Min_MouseLeave);
this.Back_PWM_Min.MouseHover += new System.EventHandler(this.Back_PWM_Min_MouseHover);
// 
// Back_PWM_Cycle
// 
this.Back_PWM_Cycle.BackColor = System.Drawing.Color.White;
this.Back_PWM_Cycle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Back_PWM_Cycle.ForeColor = System.Drawing.Color.DarkOliveGreen;
this.Back_PWM_Cycle.Location = new System.Drawing.Point(616, 449);
this.Back_PWM_Cycle.Name = "Back_PWM_Cycle";
this.Back_PWM_Cycle.Size = new System.Drawing.Size(77, 40);
this.Back_PWM_Cycle.TabIndex = 65;
this.Back_PWM_Cycle.Text = "PWM周期";
this.Back_PWM_Cycle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
this.Back_PWM_Cycle.MouseLeave += new System.EventHandler(this.Back_PWM_Cycle_MouseLeave);
this.Back_PWM_Cycle.MouseHover += new System.EventHandler(this.Back_PWM_Cycle_MouseHover);
// 
// Text_ID
// 
this.Text_ID.BackColor = System.Drawing.Color.DarkOliveGreen;
this.Text_ID.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.Text_ID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Text_ID.ForeColor = System.Drawing.Color.White;
this.Text_ID.Location = new System.Drawing.Point(526, 469);
this.Text_ID.MaxLength = 3;
this.Text_ID.Name = "Text_ID";
this.Text_ID.Size = new System.Drawing.Size(45, 14);
this.Text_ID.TabIndex = 85;
this.Text_ID.Text = "1";
this.Text_ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.Text_ID.TextChanged += new System.EventHandler(this.Text_ID_TextChanged);
// 
// label22
// 
this.label22.Location = new System.Drawing.Point(526, 466);
this.label22.Name = "label22";
this.label22.Size = new System.Drawing.Size(45, 4);
this.label22.TabIndex = 64;
// 
// label21
// 
this.label21.Location = new System.Drawing.Point(158, 466);
this.label21.Name = "label21";
this.label21.Size = new System.Drawing.Size(73, 4);
this.label21.TabIndex = 63;
// 
// Text_BaudRate
// 
this.Text_BaudRate.BackColor = System.Drawing.Color.DarkOliveGreen;
this.Text_BaudRate.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.Text_BaudRate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Text_BaudRate.ForeColor = System.Drawing.Color.White;
this.Text_BaudRate.Location = new System.Drawing.Point(158, 469);
this.Text_BaudRate.MaxLength = 6;
this.Text_BaudRate.Name = "Text_BaudRate";
this.Text_BaudRate.Size = new System.Drawing.Size(73, 14);
this.Text_BaudRate.TabIndex = 81;
this.Text_BaudRate.Text = "115200";
this.Text_BaudRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.Text_BaudRate.TextChanged += new System.EventHandler(this.Text_BaudRate_TextChanged);
// 
// Back_BaudRate
// 
this.Back_BaudRate.BackColor = System.Drawing.Color.White;
this.Back_BaudRate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Back_BaudRate.ForeColor = System.Drawing.Color.DarkOliveGreen;
this.Back_BaudRate.Location = new System.Drawing.Point(156, 449);
this.Back_BaudRate.Name = "Back_BaudRate";
this.Back_BaudRate.Size = new System.Drawing.Size(77, 40);
this.Back_BaudRate.TabIndex = 56;
this.Back_BaudRate.Text = "波特率";
this.Back_BaudRate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
this.Back_BaudRate.MouseLeave += new System.EventHandler(this.Back_BaudRate_MouseLeave);
this.Back_BaudRate.MouseHover += new System.EventHandler(this.Back_BaudRate_MouseHover);
// 
// SerialPort
// 
this.SerialPort.BackColor = System.Drawing.Color.DarkOliveGreen;
this.SerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.SerialPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.SerialPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.SerialPort.ForeColor = System.Drawing.Color.White;
this.SerialPort.FormattingEnabled = true;
this.SerialPort.IntegralHeight = false;
this.SerialPort.Location = new System.Drawing.Point(65, 465);
this.SerialPort.MaxDropDownItems = 5;
this.SerialPort.Name = "SerialPort";
this.SerialPort.Size = new System.Drawing.Size(75, 23);
this.SerialPort.TabIndex = 55;
this.SerialPort.SelectedIndexChanged += new System.EventHandler(this.SerialPort_SelectedIndexChanged);
this.SerialPort.Click += new System.EventHandler(this.SerialPort_Click);
// 
// Back_SerialPort
// 
this.Back_SerialPort.BackColor = System.Drawing.Color.White;
this.Back_SerialPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.Back_SerialPort.ForeColor = System.Drawing.Color.DarkOliveGreen;
this.Back_SerialPort.Location = new System.Drawing.Point(64, 449);
this.Back_SerialPort.Name = "Back_SerialPort";
this.Back_SerialPort.Size = new System.Drawing.Size(77, 40);
this.Back_SerialPort.TabIndex = 54;
this.Back_SerialPort.Text = "串行端口";
this.Back_SerialPort.TextAlign = System.Drawing.ContentAlignment.TopCenter;
this.Back_SerialPort.MouseLeave += new System.EventHandler(this.Back_SerialPort_MouseLeave);
this.Back_SerialPort.MouseHover += new System.EventHandler(this.Back_SerialPort_MouseHover);
// 
// groupBox1
// 
this.groupBox1.Controls.Add(this.Text_PCH22);
this.groupBox1.Controls.Add(this.label63);
this.groupBox1.Controls.Add(this.Index_PCH22);
this.groupBox1.Controls.Add(this.VSB_PCH22);
this.groupBox1.Controls.Add(this.Text_PCH21);
this.groupBox1.Controls.Add(this.label65);
this.groupBox1.Controls.Add(this.Index_PCH21);
this.groupBox1.Controls.Add(this.VSB_PCH21);
this.groupBox1.Controls.Add(this.Text_PCH24);
this.groupBox1.Controls.Add(this.Text_PCH23);
this.groupBox1.Controls.Add(this.label67);
this.groupBox1.Controls.Add(this.Index_PCH24);
this.groupBox1.Controls.Add(this.label69);
this.groupBox1.Controls.Add(this.Index_PCH23);
this.groupBox1.Controls.Add(this.Back_PCH21);
this.groupBox1.Controls.Add(this.Back_PCH22);
this.groupBox1.Controls.Add(this.VSB_PCH23);
this.groupBox1.Controls.Add(this.Back_PCH23);
this.groupBox1.Controls.Add(this.VSB_PCH24);
this.groupBox1.Controls.Add(this.Back_PCH24);
this.groupBox1.Controls.Add(this.Text_PCH12);
this.groupBox1.Controls.Add(this.label31);
this.groupBox1.Controls.Add(this.Index_PCH12);
this.groupBox1.Controls.Add(this.VSB_PCH12);
this.groupBox1.Controls.Add(this.Text_PCH11);
this.groupBox1.Controls.Add(this.label35);
this.groupBox1.Controls.Add(this.Index_PCH11);
this.groupBox1.Controls.Add(this.VSB_PCH11);
this.groupBox1.Controls.Add(this.Text_PCH20);
this.groupBox1.Controls.Add(this.Text_PCH19);
this.groupBox1.Controls.Add(this.Text_PCH18);
this.groupBox1.Controls.Add(this.Text_PCH17);
this.groupBox1.Controls.Add(this.Text_PCH16);
this.groupBox1.Controls.Add(this.Text_PCH15);
this.groupBox1.Controls.Add(this.Text_PCH14);
this.groupBox1.Controls.Add(this.Text_PCH13);
this.groupBox1.Controls.Add(this.label37);
this.groupBox1.Controls.Add(this.Index_PCH20);
this.groupBox1.Controls.Add(this.label39);
this.groupBox1.Controls.Add(this.Index_PCH19);
this.groupBox1.Controls.Add(this.label41);
this.groupBox1.Controls.Add(this.Index_PCH18);
this.groupBox1.Controls.Add(this.label43);
this.groupBox1.Controls.Add(this.Index_PCH17);
this.groupBox1.Controls.Add(this.label45);
this.groupBox1.Controls.Add(this.Index_PCH16);
this.groupBox1.Controls.Add(this.label47);
this.groupBox1.Controls.Add(this.Index_PCH15);
this.groupBox1.Controls.Add(this.label49);
this.groupBox1.Controls.Add(this.Index_PCH14);
this.groupBox1.Controls.Add(this.label51);
this.groupBox1.Controls.Add(this.Index_PCH13);
this.groupBox1.Controls.Add(this.Back_PCH11);
this.groupBox1.Controls.Add(this.Back_PCH12);
this.groupBox1.Controls.Add(this.VSB_PCH13);
this.groupBox1.Controls.Add(this.Back_PCH13);
this.groupBox1.Controls.Add(this.VSB_PCH14);
this.groupBox1.Controls.Add(this.Back_PCH14);
this.groupBox1.Controls.Add(this.VSB_PCH15);
this.groupBox1.Controls.Add(this.Back_PCH15);
this.groupBox1.Controls.Add(this.VSB_PCH16);
this.groupBox1.Controls.Add(this.Back_PCH16);
this.groupBox1.Controls.Add(this.VSB_PCH17);
this.groupBox1.Controls.Add(this.Back_PCH17);
this.groupBox1.Controls.Add(this.VSB_PCH18);
this.groupBox1.Controls.Add(this.Back_PCH18);
this.groupBox1.Controls.Add(this.VSB_PCH19);
this.groupBox1.Controls.Add(this.Back_PCH19);
this.groupBox1.Controls.Add(this.VSB_PCH20);
this.groupBox1.Controls.Add(this.Back_PCH20);
this.groupBox1.Controls.Add(this.Text_PCH2);
this.groupBox1.Controls.Add(this.label2);
this.groupBox1.Controls.Add(this.Index_PCH2);
this.groupBox1.Controls.Add(this.VSB_PCH2);
this.groupBox1.Controls.Add(this.Text_PCH1);
this.groupBox1.Controls.Add(this.label1);
this.groupBox1.Controls.Add(this.Index_PCH1);
this.groupBox1.Controls.Add(this.VSB_PCH1);
this.groupBox1.Controls.Add(this.Text_PCH10);
this.groupBox1.Controls.Add(this.Text_PCH9);
this.groupBox1.Controls.Add(this.Text_PCH8);
this.groupBox1.Controls.Add(this.Text_PCH7);
this.groupBox1.Controls.Add(this.Text_PCH6);
this.groupBox1.Controls.Add(this.Text_PCH5);
this.groupBox1.Controls.Add(this.Text_PCH4);
this.groupBox1.Controls.Add(this.Text_PCH3);
this.groupBox1.Controls.Add(this.label10);
this.groupBox1.Controls.Add(this.Index_PCH10);
this.groupBox1.Controls.Add(this.label9);
this.groupBox1.Controls.Add(this.Index_PCH9);
this.groupBox1.Controls.Add(this.label8);
this.groupBox1.Controls.Add(this.Index_PCH8);
this.groupBox1.Controls.Add(this.label7);
this.groupBox1.Controls.Add(this.Index_PCH7);
this.groupBox1.Controls.Add(this.label6);
this.groupBox1.Controls.Add(this.Index_PCH6);
this.groupBox1.Controls.Add(this.label5);
this.groupBox1.Controls.Add(this.Index_PCH5);
this.groupBox1.Controls.Add(this.label4);
this.groupBox1.Controls.Add(this.Index_PCH4);
this.groupBox1.Controls.Add(this.label3);
this.groupBox1.Controls.Add(this.Index_PCH3);
this.groupBox1.Controls.Add(this.Back_PCH1);
this.groupBox1.Controls.Add(this.Back_PCH2);
this.groupBox1.Controls.Add(this.VSB_PCH3);
this.groupBox1.Controls.Add(this.Back_PCH3);
this.groupBox1.Controls.Add(this.VSB_PCH4);
this.groupBox1.Controls.Add(this.Back_PCH4);
this.groupBox1.Controls.Add(this.VSB_PCH5);
this.groupBox1.Controls.Add(this.Back_PCH5);
this.groupBox1.Controls.Add(this.VSB_PCH6);
this.groupBox1.Controls.Add(this.Back_PCH6);
this.groupBox1.Controls.Add(this.VSB_PCH7);
this.groupBox1.Controls.Add(this.Back_PCH7);
this.groupBox1.Controls.Add(this.VSB_PCH8);
this.groupBox1.Controls.Add(this.Back_PCH8);
this.groupBox1.Controls.Add(this.VSB_PCH9);
this.groupBox1.Controls.Add(this.Back_PCH9);
this.groupBox1.Controls.Add(this.VSB_PCH10);
this.groupBox1.Controls.Add(this.Back_PCH10);
this.groupBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
this.groupBox1.ForeColor = System.Drawing.Color.White;
this.groupBox1.Location = new System.Drawing.Point(64, 34);
this.groupBox1.Name = "groupBox1";
this.groupBox1.Size = new System.Drawing.Size(1090, 200);
this.groupBox1.TabIndex = 57;
this.groupBox1.TabStop = false;
this.groupBox1.Text = "当量位置";
// 
// Text_PCH22
// 
this.Text_PCH22.BackColor = System.Drawing.Color.White;
this.Text_PCH22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
this.Text_PCH22.Location = new System.Drawing.Point(959, 168);
this.Text_PCH22.MaxLength = 3;
this.Text_PCH22.Name = "Text_PCH22";
this.Text_PCH22.Size = new System.Drawing.Size(28, 22);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
