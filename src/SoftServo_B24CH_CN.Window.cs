/*
 * Drives a servo controller over a serial port. The user picks a port, which opens it and sets
 * ReadDelay from the baud rate. Command helpers write a frame made of two 0xFF bytes, an address
 * byte, a length, a payload and an inverted-sum checksum, then send an HPID query and wait for a
 * 7-byte reply that must carry a valid checksum and echo the checksum of the frame just sent. Each
 * channel's scroll bar and text box stay in step through the TextChanged handlers, which store the
 * value in Parameter and call SendDataBulk unless IsLoad is still counting down. Reopening or
 * re-listing ports, or the device being removed while the port is closed, disables the command
 * controls again.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Text.RegularExpressions;
using System.Media;

namespace ZenvoVel
{
    public partial class SoftServo_B24CH_CN : Form
    {
        SoundPlayer SlipSound = new SoundPlayer(Properties.Resources.SlipSound);
        SoundPlayer WarnSound = new SoundPlayer(Properties.Resources.WarnSound);
        /// <summary>
        /// ButtonSound reads button.wav from the application's startup folder; the click handlers
        /// check that the file exists before playing it, so the sound is optional.
        /// </summary>
        SoundPlayer ButtonSound = new SoundPlayer(Application.StartupPath + "/button.wav");
        /// <summary>
        /// Matches text made only of digits, at least one; an empty box, a sign, a space or a
        /// decimal point fails the match.
        /// </summary>
        Regex regex = new Regex("^\\d+$"); 
        SerialPort com = new SerialPort();
        /// <summary>
        /// Set to 1 after a successful open in SerialPort_SelectedIndexChanged, and back to 0 when
        /// that handler closes the port before reopening it.
        /// </summary>
        byte FlagIsComOpen = 0;
        ParameterType_SoftServoB24CH Parameter = new ParameterType_SoftServoB24CH();
        /// <summary>
        /// While nonzero, each channel TextChanged handler decrements this instead of calling
        /// SendDataBulk, so code that fills the boxes can set it to the number of change events it
        /// expects and nothing is transmitted for them.
        /// </summary>
        byte IsLoad = 0;
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sends a 6-byte command frame to addr and returns 0x00 on success or 0xFF on failure.
        /// SPID_FC, SPID_EE and SPID_RS return 0x00 straight after the write; every other command
        /// is confirmed by the HPID query and reply check that follow.
        /// </summary>
        byte CommandSendCommon(byte addr,byte cmd)
        {
            byte[] Data = new byte[7];
            Data[0] = 0xFF;
            Data[1] = 0xFF;
            // The address takes the upper seven bits and BIT_WRITE is added below it, so addr
            // values from 128 upward lose their top bit when cast to byte.
            Data[2] = (byte)((addr << 1) + BIT_WRITE);
            Data[3] = 0x02;
            Data[4] = cmd;
            // Checksum is 0xFF minus the low byte of the sum of bytes 2 to 4. For example, if byte
            // 2 were 0x03 with length 0x02 and cmd 0x10, the sum is 0x15 and the checksum is 0xEA.
            Data[5] = (byte)(0xFF - ((Data[2] + Data[3] + Data[4]) % 0x100));
            // Kept aside because Data is reused for the query and the reply, and the reply's byte
            // 5 is compared with this value.
            byte CheckSum = Data[5];
            // Only six of the seven buffer bytes are written; Data[6] is used only to hold the
            // reply.
            com.Write(Data, 0, 6);
            if (cmd != SPID_FC && cmd != SPID_EE && cmd != SPID_RS)
            {
                if (cmd == SPID_BB)
                {
                    // SPID_BB waits a fixed 500 ms before the status query is sent.
                    Thread.Sleep(500);
                }
                Data[0] = 0xFF;
                Data[1] = 0xFF;
                Data[2] = (byte)((addr << 1) + BIT_WRITE);
                Data[3] = 0x02;
                Data[4] = HPID;
                Data[5] = (byte)(0xFF - ((Data[2] + Data[3] + Data[4]) % 0x100));
                // Input is cleared before the query so that the bytes counted next belong only to
                // the reply.
                com.DiscardInBuffer();
                com.Write(Data, 0, 6);
                // ReadDelay is in milliseconds and depends on the baud rate chosen when the port
                // was opened.
                Thread.Sleep(ReadDelay);
                int DataLength = 0;
                // The loop ends once two readings of BytesToRead, one ReadDelay apart, are equal.
                // If nothing has arrived by the first check, it ends at once with 0 bytes, and the
                // call returns 0xFF.
                while (DataLength != com.BytesToRead)
                {
                    DataLength = com.BytesToRead;
                    Thread.Sleep(ReadDelay);
                }
                // Only a reply of exactly 7 bytes is examined; any other count is discarded and
                // treated as failure.
                if (DataLength == 7)
                {
                    Data[0] = Convert.ToByte(com.ReadByte());
                    Data[1] = Convert.ToByte(com.ReadByte());
                    Data[2] = Convert.ToByte(com.ReadByte());
                    Data[3] = Convert.ToByte(com.ReadByte());
                    Data[4] = Convert.ToByte(com.ReadByte());
                    Data[5] = Convert.ToByte(com.ReadByte());
                    Data[6] = Convert.ToByte(com.ReadByte());
                    com.DiscardInBuffer();
                    // The reply checksum covers bytes 2 to 5 and is summed in 16 bits, so even
                    // four bytes of 0xFF (1020) do not overflow before the modulo. The two header
                    // bytes are not checked.
                    if (Data[6] == Convert.ToByte(0xFF - Convert.ToByte((Convert.ToUInt16(Data[2]) + Convert.ToUInt16(Data[3]) + Convert.ToUInt16(Data[4]) + Convert.ToUInt16(Data[5])) % 0x100)))
                    {
                        // A reply with a valid checksum still fails unless its byte 5 equals the
                        // checksum of the command frame written above.
                        if (Data[5] == CheckSum)
                        {
                            return 0x00;
                        }
                    }
                }
                else
                {
                    com.DiscardInBuffer();
                }
                return 0xFF;
            }
            return 0x00;
        }

        /// <summary>
        /// Like CommandSendCommon, but the frame is 7 bytes with length 3, a fixed 0x06 byte ahead
        /// of cmd, and a checksum over bytes 2 to 5. Every command here is confirmed; none skip the
        /// reply check.
        /// </summary>
        byte CommandSendPrivate(byte addr, byte cmd)
        {
            byte[] Data = new byte[7];
            Data[0] = 0xFF;
            Data[1] = 0xFF;
            Data[2] = (byte)((addr << 1) + BIT_WRITE);
            Data[3] = 0x03;
            Data[4] = 0x06;
            Data[5] = cmd;
            Data[6] = (byte)(0xFF - ((Data[2] + Data[3] + Data[4] + Data[5]) % 0x100));
            byte CheckSum = Data[6];
            com.Write(Data, 0, 7);
            Data[0] = 0xFF;
            Data[1] = 0xFF;
            Data[2] = (byte)((addr << 1) + BIT_WRITE);
            Data[3] = 0x02;
            Data[4] = HPID;
            Data[5] = (byte)(0xFF - ((Data[2] + Data[3] + Data[4]) % 0x100));
            com.DiscardInBuffer();
            com.Write(Data, 0, 6);
            Thread.Sleep(ReadDelay);
            int DataLength = 0;
            while (DataLength != com.BytesToRead)
            {
                DataLength = com.BytesToRead;
                Thread.Sleep(ReadDelay);
            }
            if (DataLength == 7)
            {
                Data[0] = Convert.ToByte(com.ReadByte());
                Data[1] = Convert.ToByte(com.ReadByte());
                Data[2] = Convert.ToByte(com.ReadByte());
                Data[3] = Convert.ToByte(com.ReadByte());
                Data[4] = Convert.ToByte(com.ReadByte());
                Data[5] = Convert.ToByte(com.ReadByte());
                Data[6] = Convert.ToByte(com.ReadByte());
                com.DiscardInBuffer();
                if (Data[6] == Convert.ToByte(0xFF - Convert.ToByte((Convert.ToUInt16(Data[2]) + Convert.ToUInt16(Data[3]) + Convert.ToUInt16(Data[4]) + Convert.ToUInt16(Data[5])) % 0x100)))
                {
                    if (Data[5] == CheckSum)
                    {
                        return 0x00;
                    }
                }
            }
            else
            {
                com.DiscardInBuffer();
            }
            return 0xFF;
        }

        /// <summary>
        /// Sends the ID change with address bits zero, so byte 2 is BIT_WRITE alone, and then
        /// queries HPID at that same address. Returns 0x00 when the reply passes both checks and
        /// 0xFF otherwise.
        /// </summary>
        byte CommandSendSetID()
        {
            byte[] Data = new byte[7];
            Data[0] = 0xFF;
            Data[1] = 0xFF;
            Data[2] = BIT_WRITE;
            Data[3] = 0x03;
            Data[4] = 0x07;
            // Convert.ToByte throws on empty or non-numeric text or values above 255, and nothing
            // has been written to the port at that point.
            Data[5] = Convert.ToByte(Text_ID.Text);
            Data[6] = (byte)(0xFF - ((Data[2] + Data[3] + Data[4] + Data[5]) % 0x100));
            byte CheckSum = Data[6];
            com.Write(Data, 0, 7);
            Data[0] = 0xFF;
            Data[1] = 0xFF;
            Data[2] = BIT_WRITE;
            Data[3] = 0x02;
            Data[4] = HPID;
            Data[5] = (byte)(0xFF - ((Data[2] + Data[3] + Data[4]) % 0x100));
            com.DiscardInBuffer();
            com.Write(Data, 0, 6);
            Thread.Sleep(ReadDelay);
            int DataLength = 0;
            while (DataLength != com.BytesToRead)
            {
                DataLength = com.BytesToRead;
                Thread.Sleep(ReadDelay);
            }
            if (DataLength == 7)
            {
                Data[0] = Convert.ToByte(com.ReadByte());
                Data[1] = Convert.ToByte(com.ReadByte());
                Data[2] = Convert.ToByte(com.ReadByte());
                Data[3] = Convert.ToByte(com.ReadByte());
                Data[4] = Convert.ToByte(com.ReadByte());
                Data[5] = Convert.ToByte(com.ReadByte());
                Data[6] = Convert.ToByte(com.ReadByte());
                com.DiscardInBuffer();
                if (Data[6] == Convert.ToByte(0xFF - Convert.ToByte((Convert.ToUInt16(Data[2]) + Convert.ToUInt16(Data[3]) + Convert.ToUInt16(Data[4]) + Convert.ToUInt16(Data[5])) % 0x100)))
                {
                    if (Data[5] == CheckSum)
                    {
                        return 0x00;
                    }
                }
            }
            else
            {
                com.DiscardInBuffer();
            }
            return 0xFF;
        }

        /// <summary>
        /// WinForms reads this when it creates the window handle, so the added style bit is in
        /// place from the first time the form is shown.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams baseParams = base.CreateParams;
                baseParams.Style |= 0x00020000; //用WS_MINIMIZEBOX参数的"或"来添加到任务栏
                return baseParams;
            }
        }

        /// <summary>
        /// A system close command calls Application.Exit and is not passed to base.WndProc. A
        /// device-removal notice resets the port list and controls only when com reports closed.
        /// All other messages go to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Only the close system command is intercepted here; other system commands, such as
            // minimize, fall through to base.WndProc.
            if ((m.Msg == 0x0112) && ((int)m.WParam == 0xF060)) //用户正在关闭应用程序
            {
                Application.Exit();
            }
            else
            {
                if (m.Msg == 0x0219) //接收到Windows系消息
                {
                    if (m.WParam.ToInt32() == (int)0x8004) //监测到设备硬件断连
                    {
                        // If com still reports open, the removal notice changes nothing and the
                        // controls stay enabled.
                        if (com.IsOpen==false)
                        {
                            SerialPort.Text = "";
                            SerialPort.Items.Clear();
                            com.Close();
                            com.Dispose();
                            // Button_Connect is disabled too, so the user has to pick a port again
                            // before any command can be sent.
                            Button_Connect.Enabled = false;
                            Button_Factory.Enabled = false;
                            Button_EEPSAV.Enabled = false;
                            Button_Action.Enabled = false;
                            Button_ServoCDN.Enabled = false;
                            Button_Send.Enabled = false;
                            Button_SetID.Enabled = false;
                            Button_Play.Enabled = false;
                            HSB_BaudMode.Enabled = false;
                            HSB_TransmitMode.Enabled = false;
                            HSB_WriteMode.Enabled = false;
                            HSB_SoftStart.Enabled = false;
                            Text_PWM_Cycle.Enabled = false;
                            Text_PWM_Min.Enabled = false;
                            Text_PWM_Max.Enabled = false;
                            Messages.Focus();
                            Messages.Text = "请确认通讯线缆是否可靠连接";
                        }
                    }
                }

                base.WndProc(ref m);
            }
        }


        /// <summary>
        /// The height is set after InitializeComponent, so it replaces whatever height the designer
        /// assigned.
        /// </summary>
        public SoftServo_B24CH_CN()
        {
            InitializeComponent();
            this.Height = 594;
        }

        /// <summary>
        /// Turning AutoSize off is what lets each text box keep the fixed height of 18. The index
        /// and delay boxes start hidden, and the port list is filled from the ports present at load
        /// time.
        /// </summary>
        private void SoftServo_B24CH_Load(object sender, EventArgs e)
        {
            Text_BaudRate.AutoSize = false;
            Text_BaudRate.Height = 18;
            Text_ID.AutoSize = false;
            Text_ID.Height = 18;
            Text_PWM_Cycle.AutoSize = false;
            Text_PWM_Cycle.Height = 18;
            Text_PWM_Min.AutoSize = false;
            Text_PWM_Min.Height = 18;
            Text_PWM_Max.AutoSize = false;
            Text_PWM_Max.Height = 18;
            Text_Index.Visible = false;
            Text_Delay.AutoSize = false;
            Text_Delay.Height = 18;
            Text_Delay.Visible = false;
            SerialPort.Items.Clear();
            foreach (string portName in System.IO.Ports.SerialPort.GetPortNames())
            {
                SerialPort.Items.Add(portName);
            }
        }
        /// <summary>
        /// Clicking the port list closes any open port, lists the current ports again and disables
        /// every command control, including Button_Connect, until a port is chosen again.
        /// </summary>
        private void SerialPort_Click(object sender, EventArgs e)
        {
            if (com.IsOpen == true)
            {
                com.DiscardInBuffer();
                com.Close();
            }
            SerialPort.Items.Clear();
            foreach (string portName in System.IO.Ports.SerialPort.GetPortNames())
            {
                SerialPort.Items.Add(portName);
            }
            Button_Connect.Enabled = false;
            Button_Factory.Enabled = false;
            Button_EEPSAV.Enabled = false;
            Button_Action.Enabled = false;
            Button_ServoCDN.Enabled = false;
            Button_Send.Enabled = false;
            Button_SetID.Enabled = false;
            Button_Play.Enabled = false;
            HSB_BaudMode.Enabled = false;
            HSB_TransmitMode.Enabled = false;
            HSB_WriteMode.Enabled = false;
            HSB_SoftStart.Enabled = false;
            Text_PWM_Cycle.Enabled = false;
            Text_PWM_Min.Enabled = false;
            Text_PWM_Max.Enabled = false;
        }
        private void SerialPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SerialPort.Text != string.Empty)
            {
                // The baud rate must be inside BaudRateMin to BaudRateMax, or nothing happens.
                // Text in Text_BaudRate that is not an integer also leaves the port as it is.
                int BaudRateValue;
                if (int.TryParse(Text_BaudRate.Text, out BaudRateValue) && BaudRateValue >= BaudRateMin && BaudRateValue <= BaudRateMax)
                {
                    // The old port is closed first because PortName cannot be changed while a
                    // SerialPort is open.
                    if (com.IsOpen == true)
                    {
                        com.DiscardInBuffer();
                        com.Close();
                        FlagIsComOpen = 0;
                    }
                    com.PortName = SerialPort.Text;
                    // Parsing the text again is safe here, because TryParse above has already
                    // accepted it.
                    com.BaudRate = Convert.ToInt32(Text_BaudRate.Text);
                    com.DataBits = 8;
                    com.Parity = Parity.None;
                    com.StopBits = StopBits.One;
                    com.ReadBufferSize = 4096;
                    com.WriteBufferSize = 4096;
                    try
                    {
                        com.Open();
                        // Waits in a spin until the port reports open before the input buffer is
                        // cleared.
                        do
                        {
                        } while (com.IsOpen == false);
                        com.DiscardInBuffer();
                        FlagIsComOpen = 1;
                        Button_Connect.Enabled = true;
                    }
                    catch
                    {
                        Messages.Text = "串行端口“";
                        Messages.Text += SerialPort.Text;
                        Messages.Text += "”已被占用";
                        // Setting SelectedIndex to -1 raises this handler again with empty text,
                        // which the first check turns away.
                        SerialPort.SelectedIndex = -1;
                    }
                    // Integer division in milliseconds. At 115200 baud this gives 4 + 100 = 104
                    // ms, and at 9600 it gives 48 + 100 = 148 ms. It runs even when Open failed,
                    // using the baud rate just assigned.
                    ReadDelay = 460800 / com.BaudRate + 100;
                    WriteDelay = 460800 / com.BaudRate + 100;
                    // Whether or not the open succeeded, every command control except
                    // Button_Connect is disabled here.
                    Button_Factory.Enabled = false;
                    Button_EEPSAV.Enabled = false;
                    Button_Action.Enabled = false;
                    Button_ServoCDN.Enabled = false;
                    Button_Send.Enabled = false;
                    Button_SetID.Enabled = false;
                    Button_Play.Enabled = false;
                    HSB_BaudMode.Enabled = false;
                    HSB_TransmitMode.Enabled = false;
                    HSB_WriteMode.Enabled = false;
                    HSB_SoftStart.Enabled = false;
                    Text_PWM_Cycle.Enabled = false;
                    Text_PWM_Min.Enabled = false;
                    Text_PWM_Max.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Records where the left button went down so that the MouseMove handler can drag the form.
        /// </summary>
        private void SoftServo_B24CH_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The offset is the negated click point, less the frame border and caption height.
                // A click at (50, 10) with a border of 4 and a caption of 23 gives (-54, -37).
                int xOffset = -e.X - SystemInformation.FrameBorderSize.Width;
                int yOffset = -e.Y - SystemInformation.CaptionHeight - SystemInformation.FrameBorderSize.Height;
                mouseOffset = new Point(xOffset, yOffset);
                isMouseDown = true;
            }
        }
        /// <summary>
        /// Adding the stored offset to the screen position of the pointer gives the form's new
        /// top-left corner. With the offset (-54, -37) and the pointer at (400, 300), the form
        /// moves to (346, 263).
        /// </summary>
        private void SoftServo_B24CH_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                this.Location = mousePos;
            }
        }
        /// <summary>
        /// Dragging stops only when the left button is released; releasing other buttons leaves it
        /// active.
        /// </summary>
        private void SoftServo_B24CH_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }

        /// <summary>
        /// The click sound plays only when button.wav is present.
        /// </summary>
        private void Button_Minimize_Click(object sender, EventArgs e)
        {
            if (File.Exists(Application.StartupPath + "/button.wav"))
            {
                ButtonSound.Play();
            }
            WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// SoundPlayer.Play returns before the sound finishes, so the 500 ms pause lets it be
        /// heard. After that the port is closed, the form is closed and disposed, and the
        /// application exits.
        /// </summary>
        private void Button_Close_Click(object sender, EventArgs e)
        {
            if (File.Exists(Application.StartupPath + "/button.wav"))
            {
                ButtonSound.Play();
                Thread.Sleep(500);
            }
            com.Close();
            Close();
            this.Dispose();
            Application.Exit();
        }
        /// <summary>
        /// A new HomeForm is shown before this form closes, and the port is closed and disposed
        /// before the form itself.
        /// </summary>
        private void Button_Return_Click(object sender, EventArgs e)
        {
            HomeForm HomeformCN = new HomeForm();
            HomeformCN.Show();
            com.Close();
            com.Dispose();
            Close();
            this.Dispose();
        }

        /// <summary>
        /// While the pointer is over the scroll bar it has focus and its background panel turns
        /// white; leaving moves focus to Banner and restores the green.
        /// </summary>
        private void VSB_PCH1_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH1.Focus();
            Back_PCH1.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH1_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH1.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// Setting the text raises Text_PCH1_TextChanged, which is how a scroll reaches
        /// Parameter.Channel1 and SendDataBulk.
        /// </summary>
        private void VSB_PCH1_Scroll(object sender, ScrollEventArgs e)
        {
            this.Text_PCH1.ForeColor = Color.FromArgb(85, 107, 47);
            this.Text_PCH1.Text = Convert.ToString(VSB_PCH1.Value);
        }
        /// <summary>
        /// Writing StopValue raises Text_PCH1_TextChanged first, and that handler resets the red
        /// colour unless the value equals PosMax. Assigning Value afterwards raises no Scroll
        /// event, so the bar moves to MidValue without changing the text.
        /// </summary>
        private void Index_PCH1_Click(object sender, EventArgs e)
        {
            this.Text_PCH1.ForeColor = Color.FromArgb(230, 0, 0);
            this.Text_PCH1.Text = Convert.ToString(StopValue);
            VSB_PCH1.Value = MidValue;
        }
        /// <summary>
        /// Text is validated, stored in Parameter.Channel1 and then sent. Rejected text is replaced
        /// with MidValue, which runs this handler again nested inside itself. The outer call then
        /// carries on to the end as well, so every call, nested ones included, either decrements
        /// IsLoad or calls SendDataBulk.
        /// </summary>
        private void Text_PCH1_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_PCH1.Text))
            {
                Text_PCH1.Text = Convert.ToString(MidValue);
            }
            else
            {
                // Values outside PosMin to PosMax are also replaced with MidValue, and that again
                // comes back through this handler. The regex also accepts decimals such as "1.5",
                // which are replaced with MidValue in the same way.
                short ValuePCH1;
                if (!short.TryParse(Text_PCH1.Text, out ValuePCH1) || ValuePCH1 < PosMin || ValuePCH1 > PosMax)
                {
                    Text_PCH1.Text = Convert.ToString(MidValue);
                }
                else
                {
                    // The text and the bar are kept in step only for accepted values; rejected
                    // ones were already replaced above.
                    VSB_PCH1.Value = Convert.ToInt16(Text_PCH1.Text);
                }
            }
            // The "0" prefix lets an empty box parse as 0. When the value equals PosMax, the text
            // turns red and the bar moves to MidValue while the text keeps PosMax.
            if (Convert.ToInt16("0" + Text_PCH1.Text) == PosMax)
            {
                Text_PCH1.ForeColor = Color.FromArgb(230, 0, 0);
                VSB_PCH1.Value = MidValue;
            }
            else
            {
                Text_PCH1.ForeColor = Color.FromArgb(85, 107, 47);
            }
            // The channel is stored as a byte, so Convert.ToByte throws for any value above 255.
            Parameter.Channel1 = Convert.ToByte(Text_PCH1.Text);
            if (IsLoad != 0)
                IsLoad--;
            else
                SendDataBulk();
        }

        /// <summary>
        /// Hovering works as for channel 1, with focus and the highlight applied to VSB_PCH2 and
        /// Back_PCH2.
        /// </summary>
        private void VSB_PCH2_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH2.Focus();
            Back_PCH2.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH2_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH2.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// Writing the text runs Text_PCH2_TextChanged, which stores and sends the new value.
        /// </summary>
        private void VSB_PCH2_Scroll(object sender, ScrollEventArgs e)
        {
            this.Text_PCH2.ForeColor = Color.FromArgb(85, 107, 47);
            this.Text_PCH2.Text = Convert.ToString(VSB_PCH2.Value);
        }
        /// <summary>
        /// Writes StopValue to channel 2 and moves its bar to MidValue; the colour set here is kept
        /// only if the handler finds the value equal to PosMax.
        /// </summary>
        private void Index_PCH2_Click(object sender, EventArgs e)
        {
            this.Text_PCH2.ForeColor = Color.FromArgb(230, 0, 0);
            this.Text_PCH2.Text = Convert.ToString(StopValue);
            VSB_PCH2.Value = MidValue;
        }
        /// <summary>
        /// Same validation, storage and sending as channel 1, writing to Parameter.Channel2;
        /// rejected text re-enters this handler with MidValue.
        /// </summary>
        private void Text_PCH2_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_PCH2.Text))
            {
                Text_PCH2.Text = Convert.ToString(MidValue);
            }
            else
            {
                short ValuePCH2;
                if (!short.TryParse(Text_PCH2.Text, out ValuePCH2) || ValuePCH2 < PosMin || ValuePCH2 > PosMax)
                {
                    Text_PCH2.Text = Convert.ToString(MidValue);
                }
                else
                {
                    VSB_PCH2.Value = Convert.ToInt16(Text_PCH2.Text);
                }
            }
            if (Convert.ToInt16("0" + Text_PCH2.Text) == PosMax)
            {
                Text_PCH2.ForeColor = Color.FromArgb(230, 0, 0);
                VSB_PCH2.Value = MidValue;
            }
            else
            {
                Text_PCH2.ForeColor = Color.FromArgb(85, 107, 47);
            }
            // Only the digit text that survived the checks above reaches the byte conversion.
            Parameter.Channel2 = Convert.ToByte(Text_PCH2.Text);
            if (IsLoad != 0)
                IsLoad--;
            else
                SendDataBulk();
        }

        /// <summary>
        /// Hover focus and highlight for channel 3.
        /// </summary>
        private void VSB_PCH3_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH3.Focus();
            Back_PCH3.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH3_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH3.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// Scroll changes reach Parameter.Channel3 through the text box's change handler.
        /// </summary>
        private void VSB_PCH3_Scroll(object sender, ScrollEventArgs e)
        {
            this.Text_PCH3.ForeColor = Color.FromArgb(85, 107, 47);
            this.Text_PCH3.Text = Convert.ToString(VSB_PCH3.Value);
        }
        /// <summary>
        /// Resets channel 3 to StopValue in the text box and MidValue on the bar.
        /// </summary>
        private void Index_PCH3_Click(object sender, EventArgs e)
        {
            this.Text_PCH3.ForeColor = Color.FromArgb(230, 0, 0);
            this.Text_PCH3.Text = Convert.ToString(StopValue);
            VSB_PCH3.Value = MidValue;
        }
        /// <summary>
        /// Validates channel 3 text against the regex and the PosMin to PosMax range, then stores
        /// Parameter.Channel3 and sends unless IsLoad is nonzero.
        /// </summary>
        private void Text_PCH3_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_PCH3.Text))
            {
                Text_PCH3.Text = Convert.ToString(MidValue);
            }
            else
            {
                short ValuePCH3;
                if (!short.TryParse(Text_PCH3.Text, out ValuePCH3) || ValuePCH3 < PosMin || ValuePCH3 > PosMax)
                {
                    Text_PCH3.Text = Convert.ToString(MidValue);
                }
                else
                {
                    VSB_PCH3.Value = Convert.ToInt16(Text_PCH3.Text);
                }
            }
            if (Convert.ToInt16("0" + Text_PCH3.Text) == PosMax)
            {
                Text_PCH3.ForeColor = Color.FromArgb(230, 0, 0);
                VSB_PCH3.Value = MidValue;
            }
            else
            {
                Text_PCH3.ForeColor = Color.FromArgb(85, 107, 47);
            }
            Parameter.Channel3 = Convert.ToByte(Text_PCH3.Text);
            if (IsLoad != 0)
                IsLoad--;
            else
                SendDataBulk();
        }

        /// <summary>
        /// Hover focus and highlight for channel 4.
        /// </summary>
        private void VSB_PCH4_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH4.Focus();
            Back_PCH4.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH4_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH4.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// Scroll changes reach Parameter.Channel4 through Text_PCH4_TextChanged.
        /// </summary>
        private void VSB_PCH4_Scroll(object sender, ScrollEventArgs e)
        {
            this.Text_PCH4.ForeColor = Color.FromArgb(85, 107, 47);
            this.Text_PCH4.Text = Convert.ToString(VSB_PCH4.Value);
        }
        /// <summary>
        /// Resets channel 4 to StopValue in the text box and MidValue on the bar.
        /// </summary>
        private void Index_PCH4_Click(object sender, EventArgs e)
        {
            this.Text_PCH4.ForeColor = Color.FromArgb(230, 0, 0);
            this.Text_PCH4.Text = Convert.ToString(StopValue);
            VSB_PCH4.Value = MidValue;
        }
        /// <summary>
        /// Validates channel 4 text and stores it in Parameter.Channel4; a value equal to PosMax is
        /// shown red and the bar returns to MidValue.
        /// </summary>
        private void Text_PCH4_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_PCH4.Text))
            {
                Text_PCH4.Text = Convert.ToString(MidValue);
            }
            else
            {
                short ValuePCH4;
                if (!short.TryParse(Text_PCH4.Text, out ValuePCH4) || ValuePCH4 < PosMin || ValuePCH4 > PosMax)
                {
                    Text_PCH4.Text = Convert.ToString(MidValue);
                }
                else
                {
                    VSB_PCH4.Value = Convert.ToInt16(Text_PCH4.Text);
                }
            }
            if (Convert.ToInt16("0" + Text_PCH4.Text) == PosMax)
            {
                Text_PCH4.ForeColor = Color.FromArgb(230, 0, 0);
                VSB_PCH4.Value = MidValue;
            }
            else
            {
                Text_PCH4.ForeColor = Color.FromArgb(85, 107, 47);
            }
            Parameter.Channel4 = Convert.ToByte(Text_PCH4.Text);
            if (IsLoad != 0)
                IsLoad--;
            else
                SendDataBulk();
        }

        /// <summary>
        /// Hover focus and highlight for channel 5.
        /// </summary>
        private void VSB_PCH5_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH5.Focus();
            Back_PCH5.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH5_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH5.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// Scroll changes reach Parameter.Channel5 through Text_PCH5_TextChanged.
        /// </summary>
        private void VSB_PCH5_Scroll(object sender, ScrollEventArgs e)
        {
            this.Text_PCH5.ForeColor = Color.FromArgb(85, 107, 47);
            this.Text_PCH5.Text = Convert.ToString(VSB_PCH5.Value);
        }
        /// <summary>
        /// Resets channel 5 to StopValue in the text box and MidValue on the bar.
        /// </summary>
        private void Index_PCH5_Click(object sender, EventArgs e)
        {
            this.Text_PCH5.ForeColor = Color.FromArgb(230, 0, 0);
            this.Text_PCH5.Text = Convert.ToString(StopValue);
            VSB_PCH5.Value = MidValue;
        }
        /// <summary>
        /// Validates channel 5 text, stores Parameter.Channel5, then either consumes one IsLoad
        /// count or calls SendDataBulk.
        /// </summary>
        private void Text_PCH5_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_PCH5.Text))
            {
                Text_PCH5.Text = Convert.ToString(MidValue);
            }
            else
            {
                short ValuePCH5;
                if (!short.TryParse(Text_PCH5.Text, out ValuePCH5) || ValuePCH5 < PosMin || ValuePCH5 > PosMax)
                {
                    Text_PCH5.Text = Convert.ToString(MidValue);
                }
                else
                {
                    VSB_PCH5.Value = Convert.ToInt16(Text_PCH5.Text);
                }
            }
            if (Convert.ToInt16("0" + Text_PCH5.Text) == PosMax)
            {
                Text_PCH5.ForeColor = Color.FromArgb(230, 0, 0);
                VSB_PCH5.Value = MidValue;
            }
            else
            {
                Text_PCH5.ForeColor = Color.FromArgb(85, 107, 47);
            }
            Parameter.Channel5 = Convert.ToByte(Text_PCH5.Text);
            if (IsLoad != 0)
                IsLoad--;
            else
                SendDataBulk();
        }

        /// <summary>
        /// Hover focus and highlight for channel 6.
        /// </summary>
        private void VSB_PCH6_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH6.Focus();
            Back_PCH6.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH6_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH6.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// Scroll changes reach Parameter.Channel6 through Text_PCH6_TextChanged.
        /// </summary>
        private void VSB_PCH6_Scroll(object sender, ScrollEventArgs e)
        {
            this.Text_PCH6.ForeColor = Color.FromArgb(85, 107, 47);
            this.Text_PCH6.Text = Convert.ToString(VSB_PCH6.Value);
        }
        /// <summary>
        /// Resets channel 6 to StopValue in the text box and MidValue on the bar.
        /// </summary>
        private void Index_PCH6_Click(object sender, EventArgs e)
        {
            this.Text_PCH6.ForeColor = Color.FromArgb(230, 0, 0);
            this.Text_PCH6.Text = Convert.ToString(StopValue);
            VSB_PCH6.Value = MidValue;
        }
        /// <summary>
        /// Validates channel 6 text and stores it in Parameter.Channel6; replaced text runs this
        /// handler again before the outer call finishes.
        /// </summary>
        private void Text_PCH6_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_PCH6.Text))
            {
                Text_PCH6.Text = Convert.ToString(MidValue);
            }
            else
            {
                short ValuePCH6;
                if (!short.TryParse(Text_PCH6.Text, out ValuePCH6) || ValuePCH6 < PosMin || ValuePCH6 > PosMax)
                {
                    Text_PCH6.Text = Convert.ToString(MidValue);
                }
                else
                {
                    VSB_PCH6.Value = Convert.ToInt16(Text_PCH6.Text);
                }
            }
            if (Convert.ToInt16("0" + Text_PCH6.Text) == PosMax)
            {
                Text_PCH6.ForeColor = Color.FromArgb(230, 0, 0);
                VSB_PCH6.Value = MidValue;
            }
            else
            {
                Text_PCH6.ForeColor = Color.FromArgb(85, 107, 47);
            }
            Parameter.Channel6 = Convert.ToByte(Text_PCH6.Text);
            if (IsLoad != 0)
                IsLoad--;
            else
                SendDataBulk();
        }

        /// <summary>
        /// Hover focus and highlight for channel 7.
        /// </summary>
        private void VSB_PCH7_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH7.Focus();
            Back_PCH7.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH7_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH7.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// Scroll changes reach Parameter.Channel7 through Text_PCH7_TextChanged.
        /// </summary>
        private void VSB_PCH7_Scroll(object sender, ScrollEventArgs e)
        {
            this.Text_PCH7.ForeColor = Color.FromArgb(85, 107, 47);
            this.Text_PCH7.Text = Convert.ToString(VSB_PCH7.Value);
        }
        /// <summary>
        /// Resets channel 7 to StopValue in the text box and MidValue on the bar.
        /// </summary>
        private void Index_PCH7_Click(object sender, EventArgs e)
        {
            this.Text_PCH7.ForeColor = Color.FromArgb(230, 0, 0);
            this.Text_PCH7.Text = Convert.ToString(StopValue);
            VSB_PCH7.Value = MidValue;
        }
        /// <summary>
        /// Validates channel 7 text, stores Parameter.Channel7 and sends unless IsLoad is still
        /// counting down.
        /// </summary>
        private void Text_PCH7_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_PCH7.Text))
            {
                Text_PCH7.Text = Convert.ToString(MidValue);
            }
            else
            {
                short ValuePCH7;
                if (!short.TryParse(Text_PCH7.Text, out ValuePCH7) || ValuePCH7 < PosMin || ValuePCH7 > PosMax)
                {
                    Text_PCH7.Text = Convert.ToString(MidValue);
                }
                else
                {
                    VSB_PCH7.Value = Convert.ToInt16(Text_PCH7.Text);
                }
            }
            if (Convert.ToInt16("0" + Text_PCH7.Text) == PosMax)
            {
                Text_PCH7.ForeColor = Color.FromArgb(230, 0, 0);
                VSB_PCH7.Value = MidValue;
            }
            else
            {
                Text_PCH7.ForeColor = Color.FromArgb(85, 107, 47);
            }
            Parameter.Channel7 = Convert.ToByte(Text_PCH7.Text);
            if (IsLoad != 0)
                IsLoad--;
            else
                SendDataBulk();
        }

        /// <summary>
        /// While the pointer is over channel 8's bar it has focus and its panel turns white.
        /// </summary>
        private void VSB_PCH8_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH8.Focus();
            Back_PCH8.BackColor = Color.FromArgb(255, 255, 255);
        }
        /// <summary>
        /// Leaving channel 8's bar moves focus to Banner and restores the panel's green.
        /// </summary>
        private void VSB_PCH8_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH8.BackColor = Color.FromArgb(85, 107, 47);
        }
    }
}
