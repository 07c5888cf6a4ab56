/*
 * Configures and commands a device over a serial port, using a byte-level protocol. Each outgoing
 * packet has two 0xFF bytes, an address byte, a length, a payload and a one-byte checksum. The
 * send helpers then ask for confirmation and accept only a 7-byte reply whose checksum and echoed
 * byte match. The port is opened when a port name is picked, and ReadDelay, derived there from the
 * baud rate, paces every reply wait. Device removal, port-list refreshes and port changes all
 * return the controls to a disabled, emptied state, and the window is dragged by mouse through
 * shared offset state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Input;
using System.IO;
using System.IO.Ports;

namespace ZenvoVel
{
    public partial class Booster_B24V2A5_EN : Form
    {
        /// <summary>
        /// Offset from the cursor's screen position to the form's top-left corner, set on left
        /// mouse-down and applied on every move while isMouseDown is true.
        /// </summary>
        Point mouseOffset;
        bool isMouseDown = false;
        /// <summary>
        /// Milliseconds each send helper waits between polls of BytesToRead; set from the baud rate
        /// when a port is selected and 0 until then.
        /// </summary>
        private int ReadDelay;
        private int WriteDelay;
        /// <summary>
        /// Built from embedded resources, so unlike ButtonSound these do not depend on a file
        /// beside the executable.
        /// </summary>
        System.Media.SoundPlayer SlipSound = new System.Media.SoundPlayer(ZenvoVel.Properties.Resources.SlipSound);
        System.Media.SoundPlayer WarnSound = new System.Media.SoundPlayer(ZenvoVel.Properties.Resources.WarnSound);
        /// <summary>
        /// Bound to button.wav beside the executable when the form is built; the handlers test that
        /// the file exists before each Play, because this path is fixed here whether or not the
        /// file is present.
        /// </summary>
        System.Media.SoundPlayer ButtonSound = new System.Media.SoundPlayer(System.Windows.Forms.Application.StartupPath + @"/button.wav");

        /// <summary>
        /// Matches only a whole string of one or more decimal digits, such as "115200"; "12a" and
        /// "" do not match.
        /// </summary>
        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^\d+$");

        /// <summary>
        /// The single port shared by every send helper; it is configured and opened in
        /// CBox_SerialPort_SelectedIndexChanged, and the helpers write to it directly, so it must
        /// be open before any of them runs.
        /// </summary>
        System.IO.Ports.SerialPort com = new SerialPort();
        /// <summary>
        /// Set to 1 after a successful Open and back to 0 when an open port is closed for a new
        /// selection.
        /// </summary>
        byte FlagIsComOpen = 0;

        /// <summary>
        /// Holds the per-channel velocities among other settings; they are reset to VELOCITY_COAST
        /// on load and on every port-list refresh.
        /// </summary>
        ParameterType_BoosterBxxV2A5 Parameter = new ParameterType_BoosterBxxV2A5();
        ushort FlashCountA = 0;
        ushort FlashCountB = 0;
        ushort FlashCountAB = 0;
        int FlashIntervalA = 40;
        int FlashIntervalB = 40;
        int FlashIntervalAB = 40;
        byte FlagScroll = 0;
        byte TimeoutCmdSend = 0;
        ushort ErrorWord = 0;

        private System.ComponentModel.IContainer components = null;
        private Label Banner;
        private GroupBox groupBox1;
        private GroupBox groupBox3;
        private RadioButton CH_VCAB;
        private RadioButton CH_VCB;
        private RadioButton CH_VCA;
        private Button Button_CoastStop;
        private Button Button_FastBrake;
        private Button Button_NormalStop;
        private Label label17;
        private Label label19;
        private TextBox Text_Amount;
        private Label label20;
        private HScrollBar HSB_Velocity;
        private Label Back_Amount;
        private TextBox Text_Dec;
        private Label label22;
        private Label Back_Dec;
        private TextBox Text_Acc;
        private Label label24;
        private Label Back_Acc;
        private Label Back_Velocity;
        private GroupBox groupBox4;
        private Label Messages;
        private Button Button_Return;
        private Button Button_Close;
        private Button Button_Minimize;
        private Label Text_PresentV;
        private Label Text_PresentT;
        private TextBox Text_AutoStart;
        private TextBox Text_OverCurDet;
        private Label Back_WriteMode_No;
        private ComboBox CBox_ControlMode;
        private Label Back_WriteMode_Yes;
        private Label Back_TransmitMode_No;
        private HScrollBar HSB_AutoStart;
        private Label Back_ControlMode;
        private Label Back_AutoStart;
        private Label Back_TransmitMode_Yes;
        private HScrollBar HSB_OverCurDet;
        private Label Back_OverCurDet;
        private Label label70;
        private Label label72;
        private Label label73;
        private Label label75;
        private Button Button_Send;
        private Button Button_Connect;
        private Button Button_EEPSAV;
        private Button Button_Perform;
        private Button Button_Factory;
        private TextBox Text_WriteMode;
        private Label label58;
        private Label label59;
        private HScrollBar HSB_WriteMode;
        private Label Back_WriteMode;
        private Label Text_SoftWare;
        private Label label57;
        private Label Text_HardWare;
        private Label label54;
        private Button Button_SetID;
        private TextBox Text_ID;
        private Label label52;
        private Label Back_ID;
        private TextBox Text_BaudMode;
        private Label label62;
        private Label label63;
        private HScrollBar HSB_BaudMode;
        private Label Back_BaudMode;
        private Label label65;
        private TextBox Text_BaudRate;
        private Label Back_BaudRate;
        private ComboBox CBox_SerialPort;
        private Label Back_SerialPort;
        private Label label42;
        private TextBox Text_TimeoutIAB;
        private Label label43;
        private Label Back_TimeoutIAB;
        private Label label45;
        private TextBox Text_TimeoutIB;
        private Label label46;
        private Label Back_TimeoutIB;
        private Label label48;
        private TextBox Text_TimeoutIA;
        private Label label49;
        private Label Back_TimeoutIA;
        private Label Back_LimitedIAB;
        private Label Back_LimitedIB;
        private Label Back_LimitedIA;
        private Label label30;
        private TextBox Text_OverV;
        private Label label31;
        private Label Back_OverV;
        private Label label6;
        private TextBox Text_UnderV;
        private Label label28;
        private Label Back_UnderV;
        private Label label3;
        private TextBox Text_LimitedT;
        private Label label4;
        private Label Back_LimitedT;
        private TextBox Text_CmdContinuous;
        private Label label1;
        private Label label2;
        private HScrollBar HSB_CmdContinuous;
        private Label Back_CmdContinuous;
        private ComboBox CBox_LimitedIA;
        private ComboBox CBox_LimitedIB;
        private ComboBox CBox_LimitedIAB;
        private Label label9;
        private Label label10;
        private System.Windows.Forms.Timer Timer_FlashA;
        private System.Windows.Forms.Timer Timer_FlashB;
        private Button Button_ErrClear;
        private System.Windows.Forms.Timer Timer_FlashAB;
        private Label LED_Tx;
        private Label LED_Error;
        private Label LED_Rev;
        private Label LED_Rx;
        private Button Button_ErrGet;
        private Label Sketch_B;
        private Label Sketch_A;
        private Label Sketch_AB;
        private Label Sketch;
        private Label RegAddress;

        /// <summary>
        /// Sends cmd in a packet with length 2, then, except for SPID_FC, SPID_EE and SPID_RS,
        /// sends an HPID packet and waits for the device's 7-byte reply. Returns 0 on success and
        /// 0xFF when the reply is missing, the wrong size or mismatched; the three excluded
        /// commands return 0 right after writing, without reading anything.
        /// </summary>
        private byte CommandSendCommon(byte addr, byte cmd)
        {
            byte[] DataBuffer = new byte[7];

            DataBuffer[0] = 0xFF;
            DataBuffer[1] = 0xFF;
            // Convert.ToByte throws OverflowException if (addr << 1) plus BIT_WRITE passes 255, so
            // a large address fails here before anything is sent.
            DataBuffer[2] = Convert.ToByte((addr << 1) + BIT_WRITE);
            DataBuffer[3] = 2;
            DataBuffer[4] = cmd;
            // The checksum is 255 minus the low byte of the sum of all bytes after the two 0xFF
            // headers. For example, 0x03, 0x02 and 0x10 sum to 21, giving 234; a sum of 300 gives
            // 300 % 256 = 44 and a checksum of 211.
            DataBuffer[5] = Convert.ToByte(255 - ((Convert.ToUInt16(DataBuffer[2]) + Convert.ToUInt16(DataBuffer[3]) + Convert.ToUInt16(DataBuffer[4])) % 256));
            // Saved because the confirmation reply must echo this exact value in its byte 5.
            byte Checksum = DataBuffer[5];

            // Only 6 of the 7 buffer bytes are written; byte 6 is not part of this shorter packet.
            com.Write(DataBuffer, 0, 6);
            if ((cmd != SPID_FC) && (cmd != SPID_EE) && (cmd != SPID_RS))
            {
                if (cmd == SPID_BB)
                {
                    // SPID_BB gets an extra 500 ms before the query is sent, on top of the
                    // ReadDelay waits below.
                    System.Threading.Thread.Sleep(500);
                }

                DataBuffer[0] = 0xFF;
                DataBuffer[1] = 0xFF;
                DataBuffer[2] = Convert.ToByte((addr << 1) + BIT_WRITE);
                DataBuffer[3] = 2;
                // The follow-up packet uses the same framing with HPID as its payload; the reply
                // to it is what confirms the command.
                DataBuffer[4] = HPID;
                DataBuffer[5] = Convert.ToByte(255 - ((Convert.ToUInt16(DataBuffer[2]) + Convert.ToUInt16(DataBuffer[3]) + Convert.ToUInt16(DataBuffer[4])) % 256));
                // Clearing stale input first means every byte counted below arrived after this
                // query.
                com.DiscardInBuffer();
                com.Write(DataBuffer, 0, 6);

                // Waits until the input stops growing: after one ReadDelay it samples BytesToRead
                // every ReadDelay ms and stops once two samples match. If nothing arrives, Count 0
                // equals BytesToRead 0 at the first test and the loop ends at once. At 115200 baud
                // (ReadDelay 104 ms) a reply that lands during the first sleep is taken after
                // about 208 ms.
                System.Threading.Thread.Sleep(ReadDelay);
                int Count = 0;
                while (Count != com.BytesToRead)
                {
                    Count = com.BytesToRead;
                    System.Threading.Thread.Sleep(ReadDelay);
                }

                // Only a reply of exactly 7 bytes is parsed; more, fewer or none counts as failure
                // and the input is discarded.
                if (Count == 7)
                {
                    DataBuffer[0] = Convert.ToByte(com.ReadByte());
                    DataBuffer[1] = Convert.ToByte(com.ReadByte());
                    DataBuffer[2] = Convert.ToByte(com.ReadByte());
                    DataBuffer[3] = Convert.ToByte(com.ReadByte());
                    DataBuffer[4] = Convert.ToByte(com.ReadByte());
                    DataBuffer[5] = Convert.ToByte(com.ReadByte());
                    DataBuffer[6] = Convert.ToByte(com.ReadByte());
                    com.DiscardInBuffer();

                    // Byte 6 of the reply must be its checksum over bytes 2 to 5, using the same
                    // 255-minus-sum rule as outgoing packets.
                    if (DataBuffer[6] == Convert.ToByte(255 - (Convert.ToByte((Convert.ToUInt16(DataBuffer[2]) + Convert.ToUInt16(DataBuffer[3]) + Convert.ToUInt16(DataBuffer[4]) + Convert.ToUInt16(DataBuffer[5])) % 256))))
                    {
                        // Byte 5 must equal the checksum of the command just sent, so an answer to
                        // some other packet fails even when it is well formed.
                        if (DataBuffer[5] == Checksum)
                        {
                            return 0;	// OK
                        }
                    }
                    return 0xFF;			// FAIL
                }
                else
                {
                    com.DiscardInBuffer();
                    return 0xFF;			// FAIL
                }
            }
            // Reached only for SPID_FC, SPID_EE and SPID_RS, which get no confirmation.
            return 0;				// OK
        }

        /// <summary>
        /// Like CommandSendCommon, except the command goes out in a packet with length 3 and 0x06
        /// ahead of cmd. Every command here is confirmed with the HPID query, with no excluded
        /// commands and no extra delay. Returns 0 when the 7-byte reply has a valid checksum and
        /// echoes this packet's checksum, and 0xFF otherwise.
        /// </summary>
        private byte CommandSendPrivate(byte addr, byte cmd)
        {
            byte[] DataBuffer = new byte[7];

            DataBuffer[0] = 0xFF;
            DataBuffer[1] = 0xFF;
            DataBuffer[2] = Convert.ToByte((addr << 1) + BIT_WRITE);
            DataBuffer[3] = 3;
            DataBuffer[4] = 0x06;
            DataBuffer[5] = cmd;
            // The checksum now spans four bytes, 2 to 5, because the payload is two bytes long.
            DataBuffer[6] = Convert.ToByte(255 - ((Convert.ToUInt16(DataBuffer[2]) + Convert.ToUInt16(DataBuffer[3]) + Convert.ToUInt16(DataBuffer[4]) + Convert.ToUInt16(DataBuffer[5])) % 256));
            byte Checksum = DataBuffer[6];

            com.Write(DataBuffer, 0, 7);

            DataBuffer[0] = 0xFF;
            DataBuffer[1] = 0xFF;
            DataBuffer[2] = Convert.ToByte((addr << 1) + BIT_WRITE);
            DataBuffer[3] = 2;
            DataBuffer[4] = HPID;
            DataBuffer[5] = Convert.ToByte(255 - ((Convert.ToUInt16(DataBuffer[2]) + Convert.ToUInt16(DataBuffer[3]) + Convert.ToUInt16(DataBuffer[4])) % 256));

            com.DiscardInBuffer();
            com.Write(DataBuffer, 0, 6);

            // Same settle-wait as the other helpers: at least two ReadDelay periods when a reply
            // arrives, and one when none does.
            System.Threading.Thread.Sleep(ReadDelay);
            int Count = 0;
            while (Count != com.BytesToRead)
            {
                Count = com.BytesToRead;
                System.Threading.Thread.Sleep(ReadDelay);
            }

            if (Count == 7)
            {
                DataBuffer[0] = Convert.ToByte(com.ReadByte());
                DataBuffer[1] = Convert.ToByte(com.ReadByte());
                DataBuffer[2] = Convert.ToByte(com.ReadByte());
                DataBuffer[3] = Convert.ToByte(com.ReadByte());
                DataBuffer[4] = Convert.ToByte(com.ReadByte());
                DataBuffer[5] = Convert.ToByte(com.ReadByte());
                DataBuffer[6] = Convert.ToByte(com.ReadByte());
                com.DiscardInBuffer();

                if (DataBuffer[6] == Convert.ToByte(255 - (Convert.ToByte((Convert.ToUInt16(DataBuffer[2]) + Convert.ToUInt16(DataBuffer[3]) + Convert.ToUInt16(DataBuffer[4]) + Convert.ToUInt16(DataBuffer[5])) % 256))))
                {
                    // As in CommandSendCommon, the echoed byte 5 ties the reply to the command
                    // checksum saved above.
                    if (DataBuffer[5] == Checksum)
                    {
                        return 0;	// OK
                    }
                }
                return 0xFF;			// FAIL
            }
            else
            {
                com.DiscardInBuffer();
                return 0xFF;			// FAIL
            }
        }

        /// <summary>
        /// Writes data to register reg of device addr, then confirms by reading that register back
        /// instead of using the HPID query. Returns 0 only when a checksummed 7-byte reply carries
        /// data in its byte 5, and 0xFF otherwise.
        /// </summary>
        private byte CommandSetReg(byte addr, byte reg, byte data)
        {
            byte[] DataBuffer = new byte[7];

            DataBuffer[0] = 0xFF;
            DataBuffer[1] = 0xFF;
            DataBuffer[2] = Convert.ToByte((addr << 1) + BIT_WRITE);
            DataBuffer[3] = 3;
            DataBuffer[4] = reg;
            DataBuffer[5] = data;
            DataBuffer[6] = Convert.ToByte(255 - ((Convert.ToUInt16(DataBuffer[2]) + Convert.ToUInt16(DataBuffer[3]) + Convert.ToUInt16(DataBuffer[4]) + Convert.ToUInt16(DataBuffer[5])) % 256));
            byte Checksum = DataBuffer[6];

            com.Write(DataBuffer, 0, 7);

            DataBuffer[0] = 0xFF;
            DataBuffer[1] = 0xFF;
            // The read-back packet puts BIT_READ in the address byte and sends reg followed by 1
            // as its payload.
            DataBuffer[2] = Convert.ToByte((addr << 1) + BIT_READ);
            DataBuffer[3] = 3;
            DataBuffer[4] = reg;
            DataBuffer[5] = 1;
            DataBuffer[6] = Convert.ToByte(255 - ((Convert.ToUInt16(DataBuffer[2]) + Convert.ToUInt16(DataBuffer[3]) + Convert.ToUInt16(DataBuffer[4]) + Convert.ToUInt16(DataBuffer[5])) % 256));  // send command message

            com.DiscardInBuffer();
            com.Write(DataBuffer, 0, 7);

            System.Threading.Thread.Sleep(ReadDelay);
            int Count = 0;
            while (Count != com.BytesToRead)
            {
                Count = com.BytesToRead;
                System.Threading.Thread.Sleep(ReadDelay);
            }

            if (Count == 7)
            {
                DataBuffer[0] = Convert.ToByte(com.ReadByte());
                DataBuffer[1] = Convert.ToByte(com.ReadByte());
                DataBuffer[2] = Convert.ToByte(com.ReadByte());
                DataBuffer[3] = Convert.ToByte(com.ReadByte());
                DataBuffer[4] = Convert.ToByte(com.ReadByte());
                DataBuffer[5] = Convert.ToByte(com.ReadByte());
                DataBuffer[6] = Convert.ToByte(com.ReadByte());
                com.DiscardInBuffer();

                if (DataBuffer[6] == Convert.ToByte(255 - (Convert.ToByte((Convert.ToUInt16(DataBuffer[2]) + Convert.ToUInt16(DataBuffer[3]) + Convert.ToUInt16(DataBuffer[4]) + Convert.ToUInt16(DataBuffer[5])) % 256))))
                {
                    // Success means the value read back equals the value written: writing 5 and
                    // reading 5 returns 0, while reading 4 returns 0xFF.
                    if (DataBuffer[5] == data)
                    {
                        return 0;	// OK
                    }
                }
                return 0xFF;			// FAIL
            }
            else
            {
                com.DiscardInBuffer();
                return 0xFF;			// FAIL
            }
        }

        /// <summary>
        /// Sends the number typed in Text_ID with payload 0x07, using an address byte of BIT_WRITE
        /// alone, which is what address 0 gives after the shift. It then confirms with an HPID
        /// query framed the same way. Convert.ToByte on the text throws FormatException for
        /// non-numeric input and OverflowException above 255 before any byte is written, so Text_ID
        /// must hold 0 to 255.
        /// </summary>
        private byte CommandSendSetID()
        {
            byte[] DataBuffer = new byte[7];

            DataBuffer[0] = 0xFF;
            DataBuffer[1] = 0xFF;
            DataBuffer[2] = BIT_WRITE;
            DataBuffer[3] = 3;
            DataBuffer[4] = 0x07;
            DataBuffer[5] = Convert.ToByte(Text_ID.Text);
            DataBuffer[6] = Convert.ToByte(255 - ((Convert.ToUInt16(DataBuffer[2]) + Convert.ToUInt16(DataBuffer[3]) + Convert.ToUInt16(DataBuffer[4]) + Convert.ToUInt16(DataBuffer[5])) % 256));
            byte Checksum = DataBuffer[6];

            com.Write(DataBuffer, 0, 7);
            DataBuffer[0] = 0xFF;
            DataBuffer[1] = 0xFF;
            // The confirmation query goes to the same address byte as the command, not to the
            // newly sent ID.
            DataBuffer[2] = BIT_WRITE;
            DataBuffer[3] = 2;
            DataBuffer[4] = HPID;
            DataBuffer[5] = Convert.ToByte(255 - ((Convert.ToUInt16(DataBuffer[2]) + Convert.ToUInt16(DataBuffer[3]) + Convert.ToUInt16(DataBuffer[4])) % 256));

            com.DiscardInBuffer();
            com.Write(DataBuffer, 0, 6);

            System.Threading.Thread.Sleep(ReadDelay);
            int Count = 0;
            while (Count != com.BytesToRead)
            {
                Count = com.BytesToRead;
                System.Threading.Thread.Sleep(ReadDelay);
            }

            if (Count == 7)
            {
                DataBuffer[0] = Convert.ToByte(com.ReadByte());
                DataBuffer[1] = Convert.ToByte(com.ReadByte());
                DataBuffer[2] = Convert.ToByte(com.ReadByte());
                DataBuffer[3] = Convert.ToByte(com.ReadByte());
                DataBuffer[4] = Convert.ToByte(com.ReadByte());
                DataBuffer[5] = Convert.ToByte(com.ReadByte());
                DataBuffer[6] = Convert.ToByte(com.ReadByte());
                com.DiscardInBuffer();

                if (DataBuffer[6] == Convert.ToByte(255 - (Convert.ToByte((Convert.ToUInt16(DataBuffer[2]) + Convert.ToUInt16(DataBuffer[3]) + Convert.ToUInt16(DataBuffer[4]) + Convert.ToUInt16(DataBuffer[5])) % 256))))
                {
                    if (DataBuffer[5] == Checksum)
                    {
                        return 0;	// OK
                    }
                }
                return 0xFF;			// FAIL
            }
            else
            {
                com.DiscardInBuffer();
                return 0xFF;			// FAIL
            }
        }

        /// <summary>
        /// Adds one window style bit to whatever the base form supplies; it takes effect whenever
        /// the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= 0x20000;
                return cp;
            }
        }

        /// <summary>
        /// Checks two message cases before default handling. The system-command message carrying
        /// 0xF060 exits the whole application and is never passed to base.WndProc. A device-removal
        /// notice resets the form, but only while the port is closed. Every other message, removal
        /// notices included, still reaches base.WndProc.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {

            if (m.Msg == 0x0112 && (int)m.WParam == 0xF060)
            {
                System.Windows.Forms.Application.Exit();
            }
            else
            {
                if (m.Msg == 0x219)     // WM_DEVICECHANGE
                {
                    if (m.WParam.ToInt32() == 0x8004)       // DBT_DEVICEREMOVECOMPLETE
                    {
                        // An open connection is left untouched; only a closed port leads to this
                        // full reset, which disables and empties every control so the user must
                        // pick a port again.
                        if (!com.IsOpen)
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
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Records how far the form's origin sits from the cursor, allowing for the frame border
        /// and caption height, so that MouseMove keeps the grabbed point under the pointer. For
        /// example, a click at client (50, 10) with a 4-pixel border and a 23-pixel caption gives
        /// an offset of (-54, -37).
        /// </summary>
        private void Booster_B24V2A5_EN_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                var p = -e.X - SystemInformation.FrameBorderSize.Width;
                var q = -e.Y - SystemInformation.CaptionHeight - SystemInformation.FrameBorderSize.Height;
                this.mouseOffset = new Point(p, q);
                isMouseDown = true;
            }
        }

        private void Booster_B24V2A5_EN_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // With that offset, a cursor at screen (300, 200) moves the form to (246, 163).
                Point mousePos = Control.MousePosition;
                mousePos.Offset(this.mouseOffset.X, this.mouseOffset.Y);
                Location = mousePos;
            }
        }

        private void Booster_B24V2A5_EN_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only releasing the left button ends the drag, matching MouseDown, which starts it
            // only for the left button.
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }

        private void Button_Minimize_Click(object sender, EventArgs e)
        {
            // This check guards Play, because ButtonSound is bound to this path whether or not the
            // file exists.
            if (File.Exists(Application.StartupPath + "/button.wav"))
            {
                ButtonSound.Play();
            }
            WindowState = FormWindowState.Minimized;
        }


        private void Button_Close_Click(object sender, EventArgs e)
        {
            if (File.Exists(Application.StartupPath + "/button.wav"))
            {
                ButtonSound.Play();
                // Play is asynchronous, so this pause gives the click sound time to be heard
                // before the port closes and the application exits.
                System.Threading.Thread.Sleep(500);
            }

            com.Close();
            this.Close();
            this.Dispose();
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Shows a new HomeForm first, then closes and disposes the port and this form.
        /// </summary>
        private void Button_Return_Click(object sender, EventArgs e)
        {
            HomeForm f = new HomeForm();
            f.Show();
            com.Close();
            com.Dispose();
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Sets every channel velocity to VELOCITY_COAST, fixes the text boxes at 18 pixels high,
        /// and lists the port names present at load time.
        /// </summary>
        private void Booster_B24V2A5_EN_Load(object sender, EventArgs e)
        {
            Parameter.VelocityA = VELOCITY_COAST;
            Parameter.VelocityB = VELOCITY_COAST;
            Parameter.VelocityAB = VELOCITY_COAST;

            // AutoSize is turned off first; otherwise a single-line box keeps its font-based
            // height and the Height of 18 would not take effect.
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
            // This list is a snapshot; CBox_SerialPort_Click rebuilds it each time the box is
            // clicked.
            string[] SerialPorts = System.IO.Ports.SerialPort.GetPortNames();
            foreach (var serialPort in SerialPorts)
            {
                CBox_SerialPort.Items.Add(serialPort);
            }
        }

        /// <summary>
        /// Each click on the port box closes any open port and rebuilds the list from the ports
        /// present now. It then returns the form to its unconnected state, with every device
        /// control disabled and every readout cleared, so a port must be chosen again to reopen
        /// through SelectedIndexChanged.
        /// </summary>
        private void CBox_SerialPort_Click(object sender, EventArgs e)
        {
            if (com.IsOpen)
            {
                com.DiscardInBuffer();
                com.Close();
            }

            CBox_SerialPort.Items.Clear();
            string[] SerialPorts = System.IO.Ports.SerialPort.GetPortNames();
            for (int i = 0; i < SerialPorts.Length; i++)
            {
                string serialPort = SerialPorts[i];
                CBox_SerialPort.Items.Add(serialPort);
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

            // Velocities go back to VELOCITY_COAST, as on load, so no earlier speed carries over
            // to the next connection.
            Parameter.VelocityA = VELOCITY_COAST;
            Parameter.VelocityB = VELOCITY_COAST;
            Parameter.VelocityAB = VELOCITY_COAST;

            CBox_SerialPort.Focus();
        }

        /// <summary>
        /// Opening the port follows the selection: a non-empty port name and a valid Text_BaudRate
        /// reopen com with 8 data bits, no parity and one stop bit. Only a successful Open enables
        /// Button_Connect, and every other device control is disabled either way.
        /// </summary>
        private void CBox_SerialPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CBox_SerialPort.Text != string.Empty)
            {
                // A rate that is empty, not a number, or outside BaudRateMin to BaudRateMax skips
                // opening the port without any message.
                int EnteredBaudRate;
                if (int.TryParse(Text_BaudRate.Text, out EnteredBaudRate) && (EnteredBaudRate >= BaudRateMin) && (EnteredBaudRate <= BaudRateMax))
                {
                    // PortName cannot be changed while a SerialPort is open, so an open port is
                    // closed first.
                    if (com.IsOpen)
                    {
                        com.DiscardInBuffer();
                        com.Close();
                        FlagIsComOpen = 0;
                    }

                    com.PortName = CBox_SerialPort.Text;
                    // The text has already passed TryParse and the range check above, so this
                    // conversion yields the same in-range number.
                    com.BaudRate = Convert.ToInt32(Text_BaudRate.Text);
                    com.DataBits = 8;
                    com.Parity = System.IO.Ports.Parity.None;
                    com.StopBits = StopBits.One;
                    com.ReadBufferSize = 4096;
                    com.WriteBufferSize = 4096;
                    try
                    {
                        com.Open();
                        if (com.IsOpen)
                        {
                            com.DiscardInBuffer();
                            FlagIsComOpen = 1;
                            Button_Connect.Enabled = true;
                        }
                    }
                    catch
                    {
                        Messages.Text = "Serial Port '";
                        Messages.Text += CBox_SerialPort.Text;
                        Messages.Text += "' is already in use";
                        CBox_SerialPort.SelectedIndex = -1;
                    }

                    // Computed even when Open failed, from the BaudRate set above. Integer
                    // division gives 460800 / 115200 + 100 = 104 ms and 460800 / 9600 + 100 = 148
                    // ms, and any rate above 460800 gives 100 ms.
                    ReadDelay = (460800 / com.BaudRate) + 100;
                    WriteDelay = (460800 / com.BaudRate) + 100;

                    // Button_Connect stays as the Open attempt left it, but every other device
                    // control is disabled here after any port change.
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
    }
}
