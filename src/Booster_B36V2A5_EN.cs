/*
 * Provides a Windows Forms panel that drives a serial device over a COM port the user selects,
 * sending checksummed frames and checking the short replies. Each command method writes a frame,
 * then sends a query frame and waits until the incoming byte count stops changing. A reply counts
 * only if exactly seven bytes arrive with a valid checksum and the expected echoed value; the
 * methods return 0 for success and 255 otherwise. All of them share the one SerialPort field com
 * and the ReadDelay set when a port is selected, so a port must be opened before any command is
 * sent. Clicking the port list, or a device-removal notice while the port is closed, empties and
 * disables the dependent controls. The window can also be dragged by its client area and gains a
 * minimize box through CreateParams.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Media;
using System.Windows.Forms;

namespace ZenvoVel
{
	public partial class Booster_B36V2A5_EN : Form
	{
        private Point mouseOffset;            //记录鼠标指针的坐标  
        private Boolean isMouseDown = false;    //鼠标按下与否，鼠标左键按下则开始移动窗体，松开则停止  
		
		#region Windows Designer		
		/// <summary>
		/// Control fields used by the handlers below; the port-reset code in WndProc and
		/// CBox_SerialPort_Click clears or disables most of the buttons, scroll bars, text boxes
		/// and radio buttons declared here.
		/// </summary>
		Label Banner;

        GroupBox groupBox1;

        GroupBox groupBox3;
        RadioButton CH_VCAB;
        RadioButton CH_VCB;
        RadioButton CH_VCA;
        Button Button_CoastStop;
        Button Button_FastBrake;
        Button Button_NormalStop;
        Label label17;
        Label label19;
        TextBox Text_Amount;
        Label label20;
        HScrollBar HSB_Velocity;
        Label Back_Amount;
        TextBox Text_Dec;
        Label label22;
        Label Back_Dec;
        TextBox Text_Acc;
        Label label24;
        Label Back_Acc;
        Label Back_Velocity;

        GroupBox groupBox4;
        Label Messages;
		
		Button Button_Return;
		Button Button_Close;
        Button Button_Minimize;
        
		
		Label Text_PresentV;
		Label Text_PresentT;
        TextBox Text_AutoStart;
        TextBox Text_OverCurDet;
        Label Back_WriteMode_No;
        ComboBox CBox_ControlMode;
        Label Back_WriteMode_Yes;
        Label Back_TransmitMode_No;
        HScrollBar HSB_AutoStart;
        Label Back_ControlMode;
        Label Back_AutoStart;
        Label Back_TransmitMode_Yes;
        HScrollBar HSB_OverCurDet;
        Label Back_OverCurDet;

        Label label70;
        Label label72;
        Label label73;
        Label label75;
        
        
        Button Button_Send;
        Button Button_Connect;
        Button Button_EEPSAV;
        Button Button_Perform;
        Button Button_Factory;

        TextBox Text_WriteMode;
        Label label58;
        Label label59;
        HScrollBar HSB_WriteMode;
        Label Back_WriteMode;
        

        Label Text_SoftWare;
        Label label57;
        Label Text_HardWare;
        Label label54;

        Button Button_SetID;
        TextBox Text_ID;
        Label label52;
        Label Back_ID;

        TextBox Text_BaudMode;
        Label label62;
        Label label63;
        HScrollBar HSB_BaudMode;
        Label Back_BaudMode;
        Label label65;
        TextBox Text_BaudRate;
        Label Back_BaudRate;
        ComboBox CBox_SerialPort;
        Label Back_SerialPort;
        Label label42;
        TextBox Text_TimeoutIAB;
        Label label43;
        Label Back_TimeoutIAB;
        Label label45;
        TextBox Text_TimeoutIB;
        Label label46;
        Label Back_TimeoutIB;
        Label label48;
        TextBox Text_TimeoutIA;
        Label label49;
        Label Back_TimeoutIA;
        Label Back_LimitedIAB;
        Label Back_LimitedIB;
        Label Back_LimitedIA;
        Label label30;
        TextBox Text_OverV;
        Label label31;
        Label Back_OverV;
        Label label6;
        TextBox Text_UnderV;
        Label label28;
        Label Back_UnderV;
        Label label3;
        TextBox Text_LimitedT;
        Label label4;
        Label Back_LimitedT;

        TextBox Text_CmdContinuous;
        Label label1;
        Label label2;
        HScrollBar HSB_CmdContinuous;
        Label Back_CmdContinuous;

        ComboBox CBox_LimitedIA;
        ComboBox CBox_LimitedIB;
        ComboBox CBox_LimitedIAB;
        Label label8;
        Label label9;
        Label label10;

        Timer Timer_FlashA;
        Timer Timer_FlashB;
        Button Button_ErrClear;
        Timer Timer_FlashAB;
        Label LED_Tx;
        Label LED_Error;
        Label LED_Rev;
        Label LED_Rx;
        Button Button_ErrGet;
        Label Sketch_B;
        Label Sketch_A;
        Label Sketch_AB;
        Label Sketch;
        Label RegAddress;








        /// <summary>
        /// Stores a negative offset so that MouseMove can set Location to cursor position plus
        /// offset. The frame border and caption height are included so the window keeps its place
        /// relative to the cursor. Example: a click at (50,10) with a border width and height of 4
        /// and a caption of 23 gives an offset of (-54,-37).
        /// </summary>
        private void Booster_B36V2A5_EN_MouseDown(object sender, MouseEventArgs e)    //窗体的鼠标按下事件  
        {
            if (e.Button == MouseButtons.Left)
            {
                int xOffset = -e.X - SystemInformation.FrameBorderSize.Width;
                int yOffset = -e.Y - SystemInformation.CaptionHeight - SystemInformation.FrameBorderSize.Height;
                mouseOffset = new Point(xOffset, yOffset);
                isMouseDown = true;
            }
        }
        /// <summary>
        /// Uses Control.MousePosition, which is in screen coordinates, rather than e.X and e.Y,
        /// which are relative to the form and would shift as the form moves. Continuing the
        /// example, a cursor at screen (300,200) puts the form at (246,163).
        /// </summary>
        private void Booster_B36V2A5_EN_MouseMove(object sender, MouseEventArgs e)    //窗体鼠标移动事件  
        {
            if (isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }
        private void Booster_B36V2A5_EN_MouseUp(object sender, MouseEventArgs e)      //窗体的鼠标停止按下事件  
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }

        /// <summary>
        /// The sound plays only when button.wav exists in the startup folder, which is the same
        /// path ButtonSound was built from; Play returns at once, so the form minimizes while the
        /// sound plays.
        /// </summary>
        void Button_Minimize_Click(object sender, EventArgs e)
        {
            if (File.Exists(Application.StartupPath + "/button.wav"))
            {
                ButtonSound.Play();
            }
            this.WindowState = FormWindowState.Minimized;

        }
        void Button_Close_Click(object sender, EventArgs e)
        {
            if (File.Exists(Application.StartupPath + "/button.wav"))
            {
                ButtonSound.Play();
                // SoundPlayer.Play is asynchronous, so this pause gives the click sound time to be
                // heard before the port is closed and the process exits.
                System.Threading.Thread.Sleep(500);
            }
            // The port is closed before the form is disposed and Application.Exit ends the message
            // loop.
            com.Close();
            this.Close();
            this.Dispose();
            Application.Exit();
        }



        /// <summary>
        /// Shows a new HomeForm before closing this one. Closing and disposing com releases the COM
        /// port, so it can be opened again elsewhere.
        /// </summary>
        private void Button_Return_Click(object sender,EventArgs e)
        {
            HomeForm Willgoto = new HomeForm();
            Willgoto.Show();
            com.Close();
            com.Dispose();
            this.Close();
            this.Dispose();
        }
        /// <summary>
        /// Sends a one-byte command to the device at addr and confirms it, returning 0 on success
        /// and 255 on failure. For most commands a query frame carrying HPID follows, and the reply
        /// must echo this command's checksum.
        /// </summary>
        byte CommandSendCommon(byte addr,byte cmd)       //指令发送核心程序
        {
            // Frame layout: two 0xFF header bytes, an address byte, a length byte counting the
            // bytes after it, the payload, then a checksum. Only six bytes of the seven-byte
            // buffer are sent here.
            byte[] SendBuffer = new byte[7];
            byte[] ReadBuffer = new byte[7];
            int ByteCount;

            /////////////////构建数据帧开始//////////////////
            SendBuffer[0] = 0xFF;
            SendBuffer[1] = 0XFF;
            // The address takes the upper seven bits and BIT_WRITE is added into the low bit. An
            // addr of 128 or more shifts to at least 256, so Convert.ToByte throws
            // OverflowException.
            SendBuffer[2] = Convert.ToByte((addr << 1) + BIT_WRITE);
            SendBuffer[3] = 0X02;
            SendBuffer[4] = cmd;
            // The checksum is 255 minus the low byte of the sum of bytes 2 to 4, so the header is
            // left out. Example: bytes 0x03, 0x02 and 0x10 sum to 21, giving a checksum of 234.
            SendBuffer[5] = Convert.ToByte(255 - (Convert.ToUInt16(SendBuffer[2]) + Convert.ToUInt16(SendBuffer[3]) + Convert.ToUInt16(SendBuffer[4])) % 256);
            // Kept because a good reply must carry this value in its byte 5.
            byte CheckSumCommand = SendBuffer[5];
            
            
            ///////////////构建数据帧结束/////////////////////
            com.Write(SendBuffer, 0, 6);   //发送命令帧    
            // SPID_FC, SPID_EE and SPID_RS are sent without a query and return 0 with no reply
            // checked.
            if((cmd != SPID_FC) && (cmd != SPID_EE) && (cmd != SPID_RS))
            {
                if(cmd == SPID_BB)
                {
                    // SPID_BB gets an extra half second before the query frame is sent.
                    System.Threading.Thread.Sleep(500);
                }
                ///////////////////构建数据帧开始/////////////////////////
                SendBuffer[0] = 0xFF;
                SendBuffer[1] = 0XFF;
                SendBuffer[2] = Convert.ToByte((addr << 1) + BIT_WRITE);
                SendBuffer[3] = 0X02;
                SendBuffer[4] = HPID;
                SendBuffer[5] = Convert.ToByte(255 - (Convert.ToUInt16(SendBuffer[2]) + Convert.ToUInt16(SendBuffer[3]) + Convert.ToUInt16(SendBuffer[4])) % 256);

                // Clearing the input buffer first stops stale bytes from counting toward the
                // seven-byte reply.
                com.DiscardInBuffer();
                com.Write(SendBuffer, 0, 6);     //发送询问帧
                System.Threading.Thread.Sleep(ReadDelay);

                ByteCount = 0;
                // Loops until two reads a ReadDelay apart see the same count. If nothing arrives,
                // BytesToRead stays 0, which equals the starting ByteCount, so the loop exits at
                // once and the method returns 255.
                while (ByteCount != com.BytesToRead)
                {
                    ByteCount = com.BytesToRead;
                    System.Threading.Thread.Sleep(ReadDelay);
                }

                // Any count other than seven, whether short, empty or too long, is treated as
                // failure and the buffer is discarded.
                if (7 == ByteCount)
                {
                    ReadBuffer[0] = Convert.ToByte(com.ReadByte());
                    ReadBuffer[1] = Convert.ToByte(com.ReadByte());
                    ReadBuffer[2] = Convert.ToByte(com.ReadByte());
                    ReadBuffer[3] = Convert.ToByte(com.ReadByte());
                    ReadBuffer[4] = Convert.ToByte(com.ReadByte());
                    ReadBuffer[5] = Convert.ToByte(com.ReadByte());
                    ReadBuffer[6] = Convert.ToByte(com.ReadByte());
                    
                    com.DiscardInBuffer();
                    // Verifies the reply's own checksum over bytes 2 to 5, using the same 255
                    // minus low byte rule; the two header bytes are not checked.
                    if (ReadBuffer[6] == Convert.ToByte(255 - Convert.ToByte((Convert.ToUInt16(ReadBuffer[2]) + Convert.ToUInt16(ReadBuffer[3]) + Convert.ToUInt16(ReadBuffer[4]) + Convert.ToUInt16(ReadBuffer[5])) % 256)))
                    {
                        // Byte 5 of the reply must echo the checksum of the command sent. A reply
                        // with a valid checksum but a different echo still returns 255.
                        if (ReadBuffer[5] == CheckSumCommand)
                        {
                            return 0;       //功能码、校验码都返回正确 
                        }
                    }
                    return 255;

                }
                else
                {
                    com.DiscardInBuffer();
                    return 255;
                }
            }
            else
                return 0;
        }

        /// <summary>
        /// Same send, query and verify sequence as CommandSendCommon, but the payload is the fixed
        /// 0x06 byte followed by cmd, with length 0x03 and a seven-byte frame. There is no skip
        /// list and no extra delay, so every private command waits for and checks a reply.
        /// </summary>
        byte CommandSendPrivate(byte addr, byte cmd)       //指令发送核心程序
        {
            byte[] SendBuffer = new byte[7];
            byte[] ReadBuffer = new byte[7];
            int ByteCount;

            /////////////////构建数据帧开始//////////////////
            SendBuffer[0] = 0xFF;
            SendBuffer[1] = 0XFF;
            SendBuffer[2] = Convert.ToByte((addr << 1) + BIT_WRITE);
            SendBuffer[3] = 0X03;
            SendBuffer[4] = 0X06;       //私有帧识别码
            SendBuffer[5] = cmd;
            // The checksum covers four bytes here, address through cmd. Example: bytes 0x03, 0x03,
            // 0x06 and 0x20 sum to 44, giving 211.
            SendBuffer[6] = Convert.ToByte(255 - (Convert.ToUInt16(SendBuffer[2]) + Convert.ToUInt16(SendBuffer[3]) + Convert.ToUInt16(SendBuffer[4]) + Convert.ToUInt16(SendBuffer[5])) % 256);
            // Kept because the reply's byte 5 must match it.
            byte CheckSumCommand = SendBuffer[6];


            ///////////////构建数据帧结束/////////////////////
            com.Write(SendBuffer, 0, 7);   //发送命令帧    

            ///////////////////构建数据帧开始/////////////////////////
            SendBuffer[0] = 0xFF;
            SendBuffer[1] = 0XFF;
            SendBuffer[2] = Convert.ToByte((addr << 1) + BIT_WRITE);
            SendBuffer[3] = 0X02;
            SendBuffer[4] = HPID;
            SendBuffer[5] = Convert.ToByte(255 - (Convert.ToUInt16(SendBuffer[2]) + Convert.ToUInt16(SendBuffer[3]) + Convert.ToUInt16(SendBuffer[4])) % 256);

            com.DiscardInBuffer();
            com.Write(SendBuffer, 0, 6);     //发送询问帧
            System.Threading.Thread.Sleep(ReadDelay);

            ByteCount = 0;
            while (ByteCount != com.BytesToRead)
            {
                ByteCount = com.BytesToRead;
                System.Threading.Thread.Sleep(ReadDelay);
            }

            if (7 == ByteCount)
            {
                ReadBuffer[0] = Convert.ToByte(com.ReadByte());
                ReadBuffer[1] = Convert.ToByte(com.ReadByte());
                ReadBuffer[2] = Convert.ToByte(com.ReadByte());
                ReadBuffer[3] = Convert.ToByte(com.ReadByte());
                ReadBuffer[4] = Convert.ToByte(com.ReadByte());
                ReadBuffer[5] = Convert.ToByte(com.ReadByte());
                ReadBuffer[6] = Convert.ToByte(com.ReadByte());

                com.DiscardInBuffer();
                if (ReadBuffer[6] == Convert.ToByte(255 - Convert.ToByte((Convert.ToUInt16(ReadBuffer[2]) + Convert.ToUInt16(ReadBuffer[3]) + Convert.ToUInt16(ReadBuffer[4]) + Convert.ToUInt16(ReadBuffer[5])) % 256)))
                {
                    if (ReadBuffer[5] == CheckSumCommand)
                    {
                        return 0;       //功能码、校验码都返回正确 
                    }
                }
                return 255;

            }
            else
            {
                com.DiscardInBuffer();
                return 255;
            }

        }
        /// <summary>
        /// Writes data into register reg and then reads that register back. Success means the value
        /// read back equals data, rather than an echoed checksum, so it confirms what the device
        /// stored.
        /// </summary>
        byte CommandSetReg(byte addr, byte reg, byte data)
        {
            byte[] SendBuffer = new byte[7];
            byte[] ReadBuffer = new byte[7];
            int ByteCount;


            //////////////写入通讯参数(带校验)////////////////
            SendBuffer[0] = 0xFF;
            SendBuffer[1] = 0XFF;
            SendBuffer[2] = Convert.ToByte((addr << 1) + BIT_WRITE);
            SendBuffer[3] = 0X03;
            SendBuffer[4] = reg;
            SendBuffer[5] = data;
            SendBuffer[6] = Convert.ToByte(255 - (Convert.ToUInt16(SendBuffer[2]) + Convert.ToUInt16(SendBuffer[3]) + Convert.ToUInt16(SendBuffer[4]) + Convert.ToUInt16(SendBuffer[5])) % 256);
            byte CheckSumWrite = SendBuffer[6];
            com.Write(SendBuffer, 0, 7);

            //////////////读取通讯参数(带校验)////////////////
            SendBuffer[0] = 0xFF;
            SendBuffer[1] = 0XFF;
            // The read-back frame uses BIT_READ in the low bit of the address byte, where the
            // write frame used BIT_WRITE.
            SendBuffer[2] = Convert.ToByte((addr << 1) + BIT_READ);
            SendBuffer[3] = 0X03;
            SendBuffer[4] = reg;
            // 0x01 takes the data byte's place in the read request.
            SendBuffer[5] = 0X01;
            SendBuffer[6] = Convert.ToByte(255 - (Convert.ToUInt16(SendBuffer[2]) + Convert.ToUInt16(SendBuffer[3]) + Convert.ToUInt16(SendBuffer[4]) + Convert.ToUInt16(SendBuffer[5])) % 256);
            com.DiscardInBuffer();
            com.Write(SendBuffer, 0, 7);
            System.Threading.Thread.Sleep(ReadDelay);

            ByteCount = 0;
            while (ByteCount != com.BytesToRead)
            {
                ByteCount = com.BytesToRead;
                System.Threading.Thread.Sleep(ReadDelay);
            }

            if (7 == ByteCount)
            {
                ReadBuffer[0] = Convert.ToByte(com.ReadByte());
                ReadBuffer[1] = Convert.ToByte(com.ReadByte());
                ReadBuffer[2] = Convert.ToByte(com.ReadByte());
                ReadBuffer[3] = Convert.ToByte(com.ReadByte());
                ReadBuffer[4] = Convert.ToByte(com.ReadByte());
                ReadBuffer[5] = Convert.ToByte(com.ReadByte());
                ReadBuffer[6] = Convert.ToByte(com.ReadByte());
                com.DiscardInBuffer();
                if (ReadBuffer[6] == Convert.ToByte(255 - Convert.ToByte((Convert.ToUInt16(ReadBuffer[2]) + Convert.ToUInt16(ReadBuffer[3]) + Convert.ToUInt16(ReadBuffer[4]) + Convert.ToUInt16(ReadBuffer[5])) % 256)))
                {
                    // Compares the value read back with the one written; a mismatch returns 255
                    // even when the reply checksum is valid.
                    if (ReadBuffer[5] == data)
                    {
                        return 0;       //校验码返回正确
                    }
                }
                return 255;
            }
            else
            {
                com.DiscardInBuffer();
                return 255;
            }
        }

        /// <summary>
        /// Sets the device ID from Text_ID. The address byte in both frames holds only BIT_WRITE,
        /// which means address 0. Otherwise it confirms through the same query and checksum echo as
        /// CommandSendPrivate.
        /// </summary>
        byte CommandSendSetID()
        {
            byte[] SendBuffer = new byte[7];
            byte[] ReadBuffer = new byte[7];
            int ByteCount;

            /////////////////构建数据帧开始//////////////////
            SendBuffer[0] = 0xFF;
            SendBuffer[1] = 0XFF;
            SendBuffer[2] = Convert.ToByte(BIT_WRITE);
            SendBuffer[3] = 0X03;
            SendBuffer[4] = 0X07;       //设置控制器ID
            // Convert.ToByte accepts text for 0 to 255. Other numbers throw OverflowException,
            // non-numeric text throws FormatException, and neither is caught in this method.
            SendBuffer[5] = Convert.ToByte(Text_ID.Text);
            SendBuffer[6] = Convert.ToByte(255 - (Convert.ToUInt16(SendBuffer[2]) + Convert.ToUInt16(SendBuffer[3]) + Convert.ToUInt16(SendBuffer[4]) + Convert.ToUInt16(SendBuffer[5])) % 256);
            byte CheckSumCommand = SendBuffer[6];


            ///////////////构建数据帧结束/////////////////////
            com.Write(SendBuffer, 0, 7);   //发送命令帧    

            ///////////////////构建数据帧开始/////////////////////////
            SendBuffer[0] = 0xFF;
            SendBuffer[1] = 0XFF;
            SendBuffer[2] = Convert.ToByte(BIT_WRITE);
            SendBuffer[3] = 0X02;
            SendBuffer[4] = HPID;
            SendBuffer[5] = Convert.ToByte(255 - (Convert.ToUInt16(SendBuffer[2]) + Convert.ToUInt16(SendBuffer[3]) + Convert.ToUInt16(SendBuffer[4])) % 256);

            com.DiscardInBuffer();
            com.Write(SendBuffer, 0, 6);     //发送询问帧
            System.Threading.Thread.Sleep(ReadDelay);

            ByteCount = 0;
            while (ByteCount != com.BytesToRead)
            {
                ByteCount = com.BytesToRead;
                System.Threading.Thread.Sleep(ReadDelay);
            }

            if (7 == ByteCount)
            {
                ReadBuffer[0] = Convert.ToByte(com.ReadByte());
                ReadBuffer[1] = Convert.ToByte(com.ReadByte());
                ReadBuffer[2] = Convert.ToByte(com.ReadByte());
                ReadBuffer[3] = Convert.ToByte(com.ReadByte());
                ReadBuffer[4] = Convert.ToByte(com.ReadByte());
                ReadBuffer[5] = Convert.ToByte(com.ReadByte());
                ReadBuffer[6] = Convert.ToByte(com.ReadByte());

                com.DiscardInBuffer();
                if (ReadBuffer[6] == Convert.ToByte(255 - Convert.ToByte((Convert.ToUInt16(ReadBuffer[2]) + Convert.ToUInt16(ReadBuffer[3]) + Convert.ToUInt16(ReadBuffer[4]) + Convert.ToUInt16(ReadBuffer[5])) % 256)))
                {
                    if (ReadBuffer[5] == CheckSumCommand)
                    {
                        return 0;       //功能码、校验码都返回正确 
                    }
                }
                return 255;

            }
            else
            {
                com.DiscardInBuffer();
                return 255;
            }

        }
	#endregion

    #region Windows Style
        /// <summary>
        /// WinForms reads this when the window handle is created, so the extra style bit applies
        /// from handle creation onward.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = cp.Style | 0x20000;//添加最小化按钮
                return cp;
            }
        }
        /// <summary>
        /// 0x112 is WM_SYSCOMMAND and 0xF060 is SC_CLOSE, so the system close command exits the
        /// whole application without passing the message on. 0x219 is WM_DEVICECHANGE and 0x8004 is
        /// DBT_DEVICEREMOVECOMPLETE.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if ((m.Msg == 0x112) && ((int)(IntPtr)m.WParam == 0xf060))
            {
                Application.Exit();
            }
            else
            {
                if (m.Msg == 0x219)
                {
                    if (m.WParam.ToInt32() == 0x8004)
                    {
                        // The reset runs only when com is not open; it disposes the port, clears
                        // the port list and disables every command control, as
                        // CBox_SerialPort_Click does.
                        if (com.IsOpen == false)
                        {
                            CBox_SerialPort.Text = "";
                            CBox_SerialPort.Items.Clear();
                            com.Close();
                            com.Dispose();
                            Button_Connect.Enabled = false;
                            Button_Factory.Enabled = false;
                            Button_EEPSAV.Enabled = false;
                            Button_Perform.Enabled = false;
                            Button_Send.Enabled = false;
                            Button_SetID.Enabled = false;
                            Button_ErrGet.Enabled = false;
                            Button_ErrClear.Enabled = false;
                            HSB_BaudMode.Enabled = false;
                            HSB_WriteMode.Enabled = false;
                            HSB_OverCurDet.Enabled = false;
                            HSB_AutoStart.Enabled = false;
                            HSB_CmdContinuous.Enabled = false;
                            Text_Acc.Enabled = false;
                            Text_Acc.Text = "";
                            Text_Dec.Enabled = false;
                            Text_Dec.Text = "";
                            Text_Amount.Enabled = false;
                            Text_Amount.Text = "";
                            HSB_Velocity.Enabled = false;
                            Button_NormalStop.Enabled = false;
                            Button_FastBrake.Enabled = false;
                            Button_CoastStop.Enabled = false;
                            CH_VCA.Enabled = false;
                            CH_VCA.Checked = false;
                            CH_VCB.Enabled = false;
                            CH_VCB.Checked = false;
                            CH_VCAB.Enabled = false;
                            CH_VCAB.Checked = false;
                            CBox_SerialPort.SelectedIndex = -1;
                            CBox_ControlMode.SelectedIndex = -1;
                            Text_PresentT.Text = "";
                            Text_PresentV.Text = "";
                            Text_HardWare.Text = "";
                            Text_SoftWare.Text = "";
                            Text_LimitedT.Text = "";
                            Text_UnderV.Text = "";
                            Text_OverV.Text = "";
                            CBox_LimitedIA.SelectedIndex = -1;
                            Text_TimeoutIA.Text = "";
                            CBox_LimitedIB.SelectedIndex = -1;
                            Text_TimeoutIB.Text = "";
                            CBox_LimitedIAB.SelectedIndex = -1;
                            Text_TimeoutIAB.Text = "";
                            CBox_SerialPort.Focus();
                            Messages.Text = "Please check cable connections";

                        }

                    }
                }
                // Every message except the handled system close reaches the base handler,
                // including device-change messages after the reset.
                base.WndProc(ref m);
            }
        }
        #endregion
		
    #region 变量定义
        /// <summary>
        /// SlipSound and WarnSound load from embedded resources; ButtonSound loads from the wav
        /// path that the button handlers check with File.Exists.
        /// </summary>
        SoundPlayer SlipSound = new SoundPlayer(Properties.Resources.SlipSound);
        SoundPlayer WarnSound = new SoundPlayer(Properties.Resources.WarnSound);
        SoundPlayer ButtonSound = new SoundPlayer(Application.StartupPath + "/button.wav");

        /// <summary>
        /// Matches digits only.
        /// </summary>
        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^\d+$");
        /// <summary>
        /// The single port used by every command method; its settings are applied in
        /// CBox_SerialPort_SelectedIndexChanged.
        /// </summary>
        System.IO.Ports.SerialPort com = new System.IO.Ports.SerialPort();
        /// <summary>
        /// Set to 1 after a successful open and back to 0 when a new selection closes the old port.
        /// </summary>
        Byte FlagIsComOpen = 0;
        ParameterType_BoosterBxxV2A5 Parameter = new ParameterType_BoosterBxxV2A5();

        /// <summary>
        /// Both delays are in milliseconds and are set only when a port is selected. Until then
        /// they are 0, so the Sleep calls in the command methods do not wait.
        /// </summary>
        int ReadDelay;
        int WriteDelay;
        UInt16 FlashCountA = 0;
        UInt16 FlashCountB = 0;
        UInt16 FlashCountAB = 0;
        int FlashIntervalA = 40;
        int FlashIntervalB = 40;
        int FlashIntervalAB = 40;
        byte FlagScroll = 0x00;
        byte TimeoutCmdSend = 0;   //发送命令超时
        UInt16 ErrorWord = 0;
        private IContainer components = null;

    #endregion

        #region 函数部分

        public Booster_B36V2A5_EN()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts all three velocities at VELOCITY_COAST, fixes the text box heights, and fills the
        /// port list.
        /// </summary>
        private void Booster_B36V2A5_EN_Load(object sender, EventArgs e)
        {
            Parameter.VelocityA = VELOCITY_COAST;
            Parameter.VelocityB = VELOCITY_COAST;
            Parameter.VelocityAB = VELOCITY_COAST;

            // A TextBox ignores Height while AutoSize is true, so AutoSize is turned off before
            // each height is set to 18.
            Text_Acc.AutoSize = false;
            Text_Acc.Height = 18;
            Text_Dec.AutoSize = false;
            Text_Dec.Height = 18;
            Text_Amount.AutoSize = false;
            Text_Amount.Height = 18;
            Text_BaudRate.AutoSize = false;
            Text_BaudRate.Height = 18;
            Text_ID.AutoSize = false;
            Text_ID.Height = 18;
            Text_LimitedT.AutoSize = false;
            Text_LimitedT.Height = 18;
            Text_UnderV.AutoSize = false;
            Text_UnderV.Height = 18;
            Text_OverV.AutoSize = false;
            Text_OverV.Height = 18;
            Text_TimeoutIA.AutoSize = false;
            Text_TimeoutIA.Height = 18;
            Text_TimeoutIB.AutoSize = false;
            Text_TimeoutIB.Height = 18;
            Text_TimeoutIAB.AutoSize = false;
            Text_TimeoutIAB.Height = 18;


            CBox_SerialPort.Items.Clear();
            string[] com_list = SerialPort.GetPortNames();
            // The loop variable named com is a string and hides the SerialPort field com inside
            // this loop.
            foreach (string com in com_list)
            {
                CBox_SerialPort.Items.Add(com);
            }
        }

        /// <summary>
        /// Closes any open port, lists the ports again, disables every command control and clears
        /// the displayed values, so a fresh selection starts from a clean state.
        /// </summary>
        private void CBox_SerialPort_Click(object sender, EventArgs e)
        {
            if (com.IsOpen == true)
            {
                com.DiscardInBuffer();
                com.Close();
            }
            CBox_SerialPort.Items.Clear();
            string[] com_list = SerialPort.GetPortNames();
            foreach (string com in com_list)
            {
                CBox_SerialPort.Items.Add(com);
            }
            Button_Connect.Enabled = false;
            Button_Factory.Enabled = false;
            Button_EEPSAV.Enabled = false;
            Button_Perform.Enabled = false;
            Button_Send.Enabled = false;
            Button_SetID.Enabled = false;
            Button_ErrGet.Enabled = false;
            Button_ErrClear.Enabled = false;
            HSB_BaudMode.Enabled = false;
            HSB_WriteMode.Enabled = false;
            HSB_OverCurDet.Enabled = false;
            HSB_AutoStart.Enabled = false;
            HSB_CmdContinuous.Enabled = false;
            Text_Acc.Enabled = false;
            Text_Acc.Text = "";
            Text_Dec.Enabled = false;
            Text_Dec.Text = "";
            Text_Amount.Enabled = false;
            Text_Amount.Text = "";
            HSB_Velocity.Enabled = false;
            Button_NormalStop.Enabled = false;
            Button_FastBrake.Enabled = false;
            Button_CoastStop.Enabled = false;
            CH_VCA.Enabled = false;
            CH_VCA.Checked = false;
            CH_VCB.Enabled = false;
            CH_VCB.Checked = false;
            CH_VCAB.Enabled = false;
            CH_VCAB.Checked = false;
            // Setting SelectedIndex to -1 raises SelectedIndexChanged with empty text, and that
            // handler's guard then does nothing.
            CBox_SerialPort.SelectedIndex = -1;
            CBox_ControlMode.SelectedIndex = -1;
            Text_PresentT.Text = "";
            Text_PresentV.Text = "";
            Text_HardWare.Text = "";
            Text_SoftWare.Text = "";
            Text_LimitedT.Text = "";
            Text_UnderV.Text = "";
            Text_OverV.Text = "";
            CBox_LimitedIA.SelectedIndex = -1;
            Text_TimeoutIA.Text = "";
            CBox_LimitedIB.SelectedIndex = -1;
            Text_TimeoutIB.Text = "";
            CBox_LimitedIAB.SelectedIndex = -1;
            Text_TimeoutIAB.Text = "";

            // Velocities return to coast, matching Load, because the device state is unknown after
            // the port is dropped.
            Parameter.VelocityA = VELOCITY_COAST;
            Parameter.VelocityB = VELOCITY_COAST;
            Parameter.VelocityAB = VELOCITY_COAST;
            CBox_SerialPort.Focus();
        }

        /// <summary>
        /// Opens the chosen port at the baud rate from Text_BaudRate, sets the delays derived from
        /// it, and leaves only Connect enabled when the open succeeds.
        /// </summary>
        private void CBox_SerialPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the empty text produced when code resets SelectedIndex to -1, here and in
            // CBox_SerialPort_Click.
            if (CBox_SerialPort.Text != string.Empty)
            {
                // The baud text must fall within BaudRateMin to BaudRateMax, or nothing is opened
                // or changed.
                if ((Convert.ToInt32(Text_BaudRate.Text) >= BaudRateMin) && (Convert.ToInt32(Text_BaudRate.Text) <= BaudRateMax))
                {
                    if (com.IsOpen == true)
                    {
                        com.DiscardInBuffer();
                        com.Close();
                        FlagIsComOpen = 0;
                    }
                    com.PortName = CBox_SerialPort.Text;
                    com.BaudRate = Convert.ToInt32(Text_BaudRate.Text);
                    com.DataBits = 8;
                    com.Parity = Parity.None;
                    com.StopBits = StopBits.One;
                    com.ReadBufferSize = 4096;
                    com.WriteBufferSize = 4096;
                    try
                    {
                        com.Open();
                        // Spins until IsOpen reports true before the input buffer is cleared and
                        // the port is marked open.
                        do
                        {

                        }
                        while (com.IsOpen == false);
                        com.DiscardInBuffer();
                        FlagIsComOpen = 1;
                        Button_Connect.Enabled = true;

                    }
                    catch
                    {
                        Messages.Text = "Serial Port '";
                        Messages.Text += CBox_SerialPort.Text;
                        Messages.Text += "' is already in use";
                        // Resetting the selection re-raises this handler with empty text, which
                        // the guard above skips.
                        CBox_SerialPort.SelectedIndex = -1;
                    }
                    // The wait is shorter at higher baud rates. Example: 9600 baud gives
                    // 460800/9600 + 100 = 148 ms, and 115200 gives 4 + 100 = 104 ms. It runs even
                    // after a failed open, using the baud rate already assigned.
                    ReadDelay = 460800 / com.BaudRate + 100;
                    WriteDelay = 460800 / com.BaudRate + 100;
                    // Every control except Connect stays disabled after any selection, whether the
                    // open succeeded or not.
                    Button_Factory.Enabled = false;
                    Button_EEPSAV.Enabled = false;
                    Button_Perform.Enabled = false;
                    Button_Send.Enabled = false;
                    Button_SetID.Enabled = false;
                    Button_ErrGet.Enabled = false;
                    Button_ErrClear.Enabled = false;
                    HSB_BaudMode.Enabled = false;
                    HSB_WriteMode.Enabled = false;
                    HSB_OverCurDet.Enabled = false;
                    HSB_AutoStart.Enabled = false;
                    HSB_CmdContinuous.Enabled = false;

                }
            }
        }
        #endregion
    }
}
