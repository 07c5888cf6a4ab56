/*
 * Drives a 10-channel servo controller over a serial port from a Windows Forms window. Every frame
 * has the same layout: two 0xFF header bytes, an address byte, a length byte, a payload, and a
 * final byte. The address byte is the ID text shifted left one bit plus BIT_WRITE, and the final
 * byte is 255 minus the low byte of the sum from the address byte onward. Position and velocity
 * bytes come from Parameter and the PWM and ID values come from the text boxes. Choosing a port
 * opens com and sets ReadDelay, which the command methods use while waiting for the 7-byte answer
 * to a follow-up HPID query. Clicking the port list, or a device removal while com is closed,
 * disables the command controls until a port is chosen again.
 */
namespace ZenvoVel
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Media;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class SoftServo_B10CH_CN : Form
    {
        private Point mouseOffset;
        private bool isMouseDown = false;
        private GroupBox groupBox1;
        private HScrollBar HSB_PCH1;
        private Label Back_PCH1;
        private Label Index_PCH1;
        private Label label1;
        private Label label3;
        private Label Index_PCH3;
        private HScrollBar HSB_PCH3;
        private Label Back_PCH3;
        private Label label2;
        private HScrollBar HSB_PCH2;
        private Label Back_PCH2;
        private Label label10;
        private Label Index_PCH10;
        private HScrollBar HSB_PCH10;
        private Label Back_PCH10;
        private Label label9;
        private Label Index_PCH9;
        private HScrollBar HSB_PCH9;
        private Label Back_PCH9;
        private Label label8;
        private Label Index_PCH8;
        private HScrollBar HSB_PCH8;
        private Label Back_PCH8;
        private Label label7;
        private Label Index_PCH7;
        private HScrollBar HSB_PCH7;
        private Label Back_PCH7;
        private Label label6;
        private Label Index_PCH6;
        private HScrollBar HSB_PCH6;
        private Label Back_PCH6;
        private Label label5;
        private Label Index_PCH5;
        private HScrollBar HSB_PCH5;
        private Label Back_PCH5;
        private Label label4;
        private Label Index_PCH4;
        private HScrollBar HSB_PCH4;
        private Label Back_PCH4;
        private Label Banner;
        private TextBox Text_PCH1;
        private TextBox Text_PCH10;
        private TextBox Text_PCH9;
        private TextBox Text_PCH8;
        private TextBox Text_PCH7;
        private TextBox Text_PCH6;
        private TextBox Text_PCH5;
        private TextBox Text_PCH4;
        private TextBox Text_PCH3;
        private TextBox Text_PCH2;
        private Label Index_PCH2;
        private GroupBox groupBox2;
        private TextBox Text_SCH10;
        private TextBox Text_SCH9;
        private TextBox Text_SCH8;
        private TextBox Text_SCH7;
        private TextBox Text_SCH6;
        private TextBox Text_SCH5;
        private TextBox Text_SCH4;
        private TextBox Text_SCH3;
        private TextBox Text_SCH2;
        private TextBox Text_SCH1;
        private Label label20;
        private Label Index_SCH10;
        private HScrollBar HSB_SCH10;
        private Label Back_SCH10;
        private Label label19;
        private Label Index_SCH9;
        private HScrollBar HSB_SCH9;
        private Label Back_SCH9;
        private Label label18;
        private Label Index_SCH8;
        private HScrollBar HSB_SCH8;
        private Label Back_SCH8;
        private Label label17;
        private Label Index_SCH7;
        private HScrollBar HSB_SCH7;
        private Label Back_SCH7;
        private Label label16;
        private Label Index_SCH6;
        private HScrollBar HSB_SCH6;
        private Label Back_SCH6;
        private Label label15;
        private Label Index_SCH5;
        private HScrollBar HSB_SCH5;
        private Label Back_SCH5;
        private Label label14;
        private Label Index_SCH4;
        private HScrollBar HSB_SCH4;
        private Label Back_SCH4;
        private Label label13;
        private Label Index_SCH3;
        private HScrollBar HSB_SCH3;
        private Label Back_SCH3;
        private Label label12;
        private Label Index_SCH2;
        private HScrollBar HSB_SCH2;
        private Label Back_SCH2;
        private Label label11;
        private Label Index_SCH1;
        private HScrollBar HSB_SCH1;
        private Label Back_SCH1;
        private Button Button_Close;
        private Button Button_Minimize;
        private Label Back_SerialPort;
        private ComboBox SerialPort;
        private Label Back_BaudRate;
        private TextBox Text_BaudRate;
        private Label label21;
        private Label Back_ID;
        private Label label22;
        private TextBox Text_ID;
        private Label Back_PWM_Cycle;
        private Label Back_PWM_Min;
        private Label Back_PWM_Max;
        private Label label26;
        private TextBox Text_PWM_Cycle;
        private Label label27;
        private Label label23;
        private Label label28;
        private Label label29;
        private Label label30;
        private TextBox Text_PWM_Min;
        private TextBox Text_PWM_Max;
        private Label Back_WriteMode;
        private Button Button_Action;
        private HScrollBar HSB_WriteMode;
        private Label Messages;
        private GroupBox groupBox3;
        private Label Back_WriteMode_Yes;
        private Label Back_WriteMode_No;
        private TextBox Text_WriteMode;
        private Label Back_TransmitMode_No;
        private Label Back_TransmitMode_Yes;
        private HScrollBar HSB_TransmitMode;
        private Label Back_TransmitMode;
        private TextBox Text_BaudMode;
        private Label Back_BaudMode_No;
        private Label Back_BaudMode_Yes;
        private Label Back_BaudMode;
        private HScrollBar HSB_BaudMode;
        private TextBox Text_SoftStart;
        private Label Back_SoftStart_No;
        private Label Back_SoftStart_Yes;
        private HScrollBar HSB_SoftStart;
        private Label Back_SoftStart;
        private Button Button_ServoCDN;
        private Button Button_Factory;
        private Button Button_EEPSAV;
        private Button Button_Connect;
        private Label label32;
        private Label label33;
        private Button Button_Send;
        private Button Button_Return;
        private TextBox Text_TransmitMode;
        private Button Button_SetID;
        /// <summary>
        /// Both players load their waves from embedded resources when the form is constructed.
        /// </summary>
        private SoundPlayer SlipSound = new SoundPlayer(Properties.Resources.SlipSound);
        private SoundPlayer WarnSound = new SoundPlayer(Properties.Resources.WarnSound);
        /// <summary>
        /// Unlike the other two sounds, this one names a file beside the executable, so button.wav
        /// has to be present in the startup folder.
        /// </summary>
        private SoundPlayer ButtonSound = new SoundPlayer(Application.StartupPath + "/button.wav");
        /// <summary>
        /// Matches text made only of one or more decimal digits, so empty text, signs, spaces and
        /// decimal points all fail.
        /// </summary>
        private Regex regex = new Regex(@"^\d+$");
        /// <summary>
        /// The single port shared by every send and receive method; it is configured and opened in
        /// SerialPort_SelectedIndexChanged.
        /// </summary>
        private SerialPort com = new SerialPort();
        /// <summary>
        /// Set to 1 once com has opened in SerialPort_SelectedIndexChanged, and back to 0 when that
        /// handler first closes an already open port.
        /// </summary>
        private byte FlagIsComOpen = 0;
        private Button Button_ListShow;
        private Button Button_ListHide;
        private Button Button_Open;
        private Button Button_Add;
        private Button Button_Save;
        private Button Button_Play;
        private RichTextBox Text_List;
        private Button Button_Load;
        private Button Button_Update;
        private Button Button_Delete;
        private Button Button_Clear;
        private Label Back_ListHide;
        private Label Back_Index;
        private Label Back_Delay;
        private TextBox Text_Delay;
        private Label Back_TextDelay;
        private ComboBox File_List;
        private Button Button_FileListClose;
        private Timer Timer_ListShowHide;
        private Label Text_Index;
        /// <summary>
        /// Supplies the ten position bytes and ten velocity bytes copied into both the motion frame
        /// and the control frame.
        /// </summary>
        private ParameterType_SoftServoB10CH Parameter;
        private Label Text_SoftWare;
        private Label Text_HardWare;
        private byte IsLoad = 0;
        /// <summary>
        /// Pause in milliseconds between polls of BytesToRead; it stays 0 until a port has been
        /// chosen, then follows the baud rate.
        /// </summary>
        private int ReadDelay;
        /// <summary>
        /// Derived with the same formula as ReadDelay whenever a port is chosen.
        /// </summary>
        private int WriteDelay;

        private IContainer components = null;

        public SoftServo_B10CH_CN()
        {
            // Set after InitializeComponent so it overrides the height the designer code gave the
            // form.
            this.InitializeComponent();
            this.Height = 494;
        }

        /// <summary>
        /// Builds one motion frame and returns it as a text line: 26 comma-separated numbers each
        /// padded to width three, a semicolon, then the delay text. Nothing is written to the port.
        /// </summary>
        private string AddMotion()
        {
            string MotionInfo = "";

            // Layout: header at 0-1, address at 2, length 22 at 3, OFFSET_POS at 4, positions at
            // 5-14, velocities at 15-24, checksum at 25. The ID text must parse as a UInt16, and
            // the shifted address must fit in a byte, or Convert throws before the text is built.
            byte[] by = new byte[26];
            by[0] = 0xFF;
            by[1] = 0xFF;
            by[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
            by[3] = 22;
            by[4] = OFFSET_POS;
            by[5] = Parameter.Channel1;
            by[6] = Parameter.Channel2;
            by[7] = Parameter.Channel3;
            by[8] = Parameter.Channel4;
            by[9] = Parameter.Channel5;
            by[10] = Parameter.Channel6;
            by[11] = Parameter.Channel7;
            by[12] = Parameter.Channel8;
            by[13] = Parameter.Channel9;
            by[14] = Parameter.Channel10;
            by[15] = Parameter.Velocity1;
            by[16] = Parameter.Velocity2;
            by[17] = Parameter.Velocity3;
            by[18] = Parameter.Velocity4;
            by[19] = Parameter.Velocity5;
            by[20] = Parameter.Velocity6;
            by[21] = Parameter.Velocity7;
            by[22] = Parameter.Velocity8;
            by[23] = Parameter.Velocity9;
            by[24] = Parameter.Velocity10;
            by[25] = 0;
            // Taking the remainder at every step keeps the running value below 256, so it ends as
            // the low byte of the sum of bytes 2 to 24. For a sum of 300 it holds 44, and the
            // checksum becomes 255 - 44 = 211.
            for (byte i = 2; i < 25; i++)
                by[25] = Convert.ToByte((Convert.ToUInt16(by[25]) + Convert.ToUInt16(by[i])) % 256);
            by[25] = Convert.ToByte((0xFF - by[25]));

            // The header, the length and the 13 are written as fixed text, while the address and
            // checksum columns come from the bytes computed above.
            MotionInfo += "255,";
            MotionInfo += "255,";
            MotionInfo += by[2].ToString().PadLeft(3, ' ') + ",";
            MotionInfo += " 22,";
            MotionInfo += " 13,";
            // The position and velocity columns are copied from the text boxes, but the checksum
            // column was computed from Parameter, so the two agree only while Parameter holds the
            // values shown in the boxes. PadLeft widens only text shorter than three characters;
            // longer text is kept whole.
            MotionInfo += Text_PCH1.Text.PadLeft(3, ' ') + ",";
            MotionInfo += Text_PCH2.Text.PadLeft(3, ' ') + ",";
            MotionInfo += Text_PCH3.Text.PadLeft(3, ' ') + ",";
            MotionInfo += Text_PCH4.Text.PadLeft(3, ' ') + ",";
            MotionInfo += Text_PCH5.Text.PadLeft(3, ' ') + ",";
            MotionInfo += Text_PCH6.Text.PadLeft(3, ' ') + ",";
            MotionInfo += Text_PCH7.Text.PadLeft(3, ' ') + ",";
            MotionInfo += Text_PCH8.Text.PadLeft(3, ' ') + ",";
            MotionInfo += Text_PCH9.Text.PadLeft(3, ' ') + ",";
            MotionInfo += Text_PCH10.Text.PadLeft(3, ' ') + ",";
            MotionInfo += Text_SCH1.Text.PadLeft(3, ' ') + ",";
            MotionInfo += Text_SCH2.Text.PadLeft(3, ' ') + ",";
            MotionInfo += Text_SCH3.Text.PadLeft(3, ' ') + ",";
            MotionInfo += Text_SCH4.Text.PadLeft(3, ' ') + ",";
            MotionInfo += Text_SCH5.Text.PadLeft(3, ' ') + ",";
            MotionInfo += Text_SCH6.Text.PadLeft(3, ' ') + ",";
            MotionInfo += Text_SCH7.Text.PadLeft(3, ' ') + ",";
            MotionInfo += Text_SCH8.Text.PadLeft(3, ' ') + ",";
            MotionInfo += Text_SCH9.Text.PadLeft(3, ' ') + ",";
            MotionInfo += Text_SCH10.Text.PadLeft(3, ' ') + ",";
            MotionInfo += by[25].ToString().PadLeft(3, ' ') + ";";
            // The delay text follows the semicolon with nothing after it.
            MotionInfo += Text_Delay.Text;

            return MotionInfo;
        }

        /// <summary>
        /// Sends the motion frame only when the transmit mode text is exactly "0"; in any other
        /// mode this method writes nothing.
        /// </summary>
        private void SendDataBulk()
        {
            byte[] by = new byte[26];

            if (Text_TransmitMode.Text == "0")
            {
                by[0] = 0xFF;
                by[1] = 0xFF;
                by[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
                by[3] = 22;
                by[4] = OFFSET_POS;
                by[5] = Parameter.Channel1;
                by[6] = Parameter.Channel2;
                by[7] = Parameter.Channel3;
                by[8] = Parameter.Channel4;
                by[9] = Parameter.Channel5;
                by[10] = Parameter.Channel6;
                by[11] = Parameter.Channel7;
                by[12] = Parameter.Channel8;
                by[13] = Parameter.Channel9;
                by[14] = Parameter.Channel10;
                by[15] = Parameter.Velocity1;
                by[16] = Parameter.Velocity2;
                by[17] = Parameter.Velocity3;
                by[18] = Parameter.Velocity4;
                by[19] = Parameter.Velocity5;
                by[20] = Parameter.Velocity6;
                by[21] = Parameter.Velocity7;
                by[22] = Parameter.Velocity8;
                by[23] = Parameter.Velocity9;
                by[24] = Parameter.Velocity10;
                by[25] = 0;
                // Same checksum as in AddMotion: 255 minus the low byte of the sum of bytes 2 to
                // 24.
                for (byte i = 2; i < 25; i++)
                    by[25] = Convert.ToByte((Convert.ToUInt16(by[25]) + Convert.ToUInt16(by[i])) % 256);
                by[25] = Convert.ToByte((0xFF - by[25]));

                while (0 != com.BytesToWrite) ;
                // The loop above spins until the driver's output buffer is empty, and then the
                // same 26-byte frame is written three times back to back.
                com.Write(by, 0, 26);
                com.Write(by, 0, 26);
                com.Write(by, 0, 26);
            }
        }

        /// <summary>
        /// Sends the 31-byte control frame only when the transmit mode text is exactly "20". It
        /// carries the PWM settings ahead of the positions and velocities.
        /// </summary>
        private void SendDataControl()
        {
            byte[] by = new byte[31];

            // Layout: length 27 at 3, 8 at 4, cycle at 5, PWM min low then high byte at 6-7, PWM
            // max likewise at 8-9, positions at 10-19, velocities at 20-29, checksum at 30. A
            // minimum of 1500 becomes 220 then 5, because 1500 % 256 = 220 and 1500 / 256 = 5. The
            // cycle must fit a byte and the limits a UInt16, or Convert throws.
            if (Text_TransmitMode.Text == "20")
            {
                by[0] = 0xFF;
                by[1] = 0xFF;
                by[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
                by[3] = 27;
                by[4] = 8;
                by[5] = Convert.ToByte(Text_PWM_Cycle.Text);
                by[6] = Convert.ToByte(Convert.ToUInt16(Text_PWM_Min.Text) % 256);
                by[7] = Convert.ToByte(Convert.ToUInt16(Text_PWM_Min.Text) / 256);
                by[8] = Convert.ToByte(Convert.ToUInt16(Text_PWM_Max.Text) % 256);
                by[9] = Convert.ToByte(Convert.ToUInt16(Text_PWM_Max.Text) / 256);
                by[10] = Parameter.Channel1;
                by[11] = Parameter.Channel2;
                by[12] = Parameter.Channel3;
                by[13] = Parameter.Channel4;
                by[14] = Parameter.Channel5;
                by[15] = Parameter.Channel6;
                by[16] = Parameter.Channel7;
                by[17] = Parameter.Channel8;
                by[18] = Parameter.Channel9;
                by[19] = Parameter.Channel10;
                by[20] = Parameter.Velocity1;
                by[21] = Parameter.Velocity2;
                by[22] = Parameter.Velocity3;
                by[23] = Parameter.Velocity4;
                by[24] = Parameter.Velocity5;
                by[25] = Parameter.Velocity6;
                by[26] = Parameter.Velocity7;
                by[27] = Parameter.Velocity8;
                by[28] = Parameter.Velocity9;
                by[29] = Parameter.Velocity10;
                by[30] = 0;
                // Here the checksum covers bytes 2 to 29, everything after the header.
                for (byte i = 2; i < 30; i++)
                    by[30] = Convert.ToByte((Convert.ToUInt16(by[30]) + Convert.ToUInt16(by[i])) % 256);
                by[30] = Convert.ToByte((0xFF - by[30]));

                while (0 != com.BytesToWrite) ;
                // Written once only, after the loop above has waited for BytesToWrite to reach 0.
                com.Write(by, 0, 31);
            }
        }

        /// <summary>
        /// Sends a length-2 command frame and, for most commands, follows it with an HPID query
        /// whose answer is checked. The method returns 0 for success and 0xFF for failure.
        /// </summary>
        private byte CommandSendCommon(byte addr, byte cmd)
        {
            // Seven slots although only six are sent, so the same array can hold the 7-byte
            // answer.
            byte[] by = new byte[7];

            by[0] = (byte)0xFF;
            by[1] = (byte)0xFF;
            by[2] = Convert.ToByte(((addr << 1) + BIT_WRITE));
            by[3] = (byte)2;
            by[4] = (byte)cmd;
            by[5] = Convert.ToByte((0xFF - (Convert.ToUInt16(by[2]) + Convert.ToUInt16(by[3]) + Convert.ToUInt16(by[4])) % 256));
            // The checksum of the command just sent is kept, because a valid answer must carry it
            // back as its data byte.
            byte by_temp = by[5];
            com.Write(by, 0, 6);

            // FC, EE and RS are sent without any query and report success at once, whatever the
            // device does.
            if (cmd != SPID_FC && cmd != SPID_EE && cmd != SPID_RS)
            {
                // BB gets an extra half-second pause before the query goes out.
                if (cmd == SPID_BB)
                    System.Threading.Thread.Sleep(500);
                by[0] = (byte)0xFF;
                by[1] = (byte)0xFF;
                by[2] = Convert.ToByte(((addr << 1) + BIT_WRITE));
                by[3] = (byte)2;
                by[4] = HPID;
                by[5] = Convert.ToByte((0xFF - (Convert.ToUInt16(by[2]) + Convert.ToUInt16(by[3]) + Convert.ToUInt16(by[4])) % 256));
                // new command: reject any remaining query
                com.DiscardInBuffer();
                // now inquire for data
                com.Write(by, 0, 6);

                // After one ReadDelay pause, BytesToRead is sampled every ReadDelay until two
                // samples agree, meaning the count has stopped growing. If nothing has arrived, 0
                // already equals len and the loop ends at once.
                int len;
                System.Threading.Thread.Sleep(ReadDelay);
                for (len = 0; len != com.BytesToRead; System.Threading.Thread.Sleep(ReadDelay))
                    len = com.BytesToRead;
                // Only an answer of exactly 7 bytes is parsed; any other count, including none, is
                // discarded and reported as 0xFF.
                if (len == 7)
                {
                    by[0] = Convert.ToByte(com.ReadByte());
                    by[1] = Convert.ToByte(com.ReadByte());
                    by[2] = Convert.ToByte(com.ReadByte());
                    by[3] = Convert.ToByte(com.ReadByte());
                    by[4] = Convert.ToByte(com.ReadByte());
                    by[5] = Convert.ToByte(com.ReadByte());
                    by[6] = Convert.ToByte(com.ReadByte());
                    // new command: make sure no other data need to be read, then reject it and go.
                    com.DiscardInBuffer();

                    // Answer checksum: byte 6 must equal 255 minus the low byte of the sum of
                    // bytes 2 to 5.
                    if (by[6] == Convert.ToByte((0xFF - Convert.ToByte((Convert.ToUInt16(by[2]) + Convert.ToUInt16(by[3]) + Convert.ToUInt16(by[4]) + Convert.ToUInt16(by[5])) % 256))))
                    {
                        // The data byte must echo the checksum saved from the sent command; a
                        // well-formed answer carrying any other value still fails.
                        if (by[5] == by_temp)
                        {
                            return 0;
                        }
                    }
                    // Reached when either the answer checksum or the echo does not match.
                    return 0xFF;
                }
                else
                {
                    // new command: reject any fault command.
                    com.DiscardInBuffer();
                    return 0xFF;
                }
            }
            else
                return 0;
        }

        /// <summary>
        /// Sends the command as the data byte after a fixed 6 in a length-3 frame. It then runs the
        /// same HPID query and answer check as CommandSendCommon, and here every command waits for
        /// an answer.
        /// </summary>
        private byte CommandSendPrivate(byte addr, byte cmd)
        {
            byte[] by = new byte[7];

            by[0] = (byte)0xFF;
            by[1] = (byte)0xFF;
            by[2] = Convert.ToByte(((addr << 1) + BIT_WRITE));
            by[3] = (byte)3;
            by[4] = (byte)6;
            by[5] = (byte)cmd;
            by[6] = Convert.ToByte((0xFF - (Convert.ToUInt16(by[2]) + Convert.ToUInt16(by[3]) + Convert.ToUInt16(by[4]) + Convert.ToUInt16(by[5])) % 256));
            // The saved checksum is the value the answer must echo in its data byte.
            byte by_temp = by[6];
            com.Write(by, 0, 7);

            by[0] = (byte)0xFF;
            by[1] = (byte)0xFF;
            by[2] = Convert.ToByte(((addr << 1) + BIT_WRITE));
            by[3] = (byte)2;
            by[4] = HPID;
            by[5] = Convert.ToByte((0xFF - (Convert.ToUInt16(by[2]) + Convert.ToUInt16(by[3]) + Convert.ToUInt16(by[4])) % 256));
            // new command: reject any remaining query
            com.DiscardInBuffer();
            // now inquire for data
            com.Write(by, 0, 6);

            // Same settle wait as in CommandSendCommon: BytesToRead is polled every ReadDelay
            // until two samples agree.
            int len;
            System.Threading.Thread.Sleep(ReadDelay);
            for (len = 0; len != com.BytesToRead; System.Threading.Thread.Sleep(ReadDelay))
                len = com.BytesToRead;
            // Any count other than 7 is discarded and returns 0xFF.
            if (len == 7)
            {
                by[0] = Convert.ToByte(com.ReadByte());
                by[1] = Convert.ToByte(com.ReadByte());
                by[2] = Convert.ToByte(com.ReadByte());
                by[3] = Convert.ToByte(com.ReadByte());
                by[4] = Convert.ToByte(com.ReadByte());
                by[5] = Convert.ToByte(com.ReadByte());
                by[6] = Convert.ToByte(com.ReadByte());
                // new command: make sure no other data need to be read, then reject it and go.
                com.DiscardInBuffer();

                // Byte 6 must be 255 minus the low byte of the sum of bytes 2 to 5.
                if (by[6] == Convert.ToByte((0xFF - Convert.ToByte((Convert.ToUInt16(by[2]) + Convert.ToUInt16(by[3]) + Convert.ToUInt16(by[4]) + Convert.ToUInt16(by[5])) % 256))))
                {
                    // Success also needs the data byte to equal the checksum of the frame sent
                    // above.
                    if (by[5] == by_temp)
                    {
                        return 0;
                    }
                }
                return 0xFF;
            }
            else
            {
                // new command: reject any fault command.
                com.DiscardInBuffer();
                return 0xFF;
            }
        }

        /// <summary>
        /// Writes the value in Text_ID to the device. The address byte is BIT_WRITE alone, the form
        /// (0 &lt;&lt; 1) + BIT_WRITE, so this frame and the query after it both use ID field 0
        /// rather than the device's current ID.
        /// </summary>
        private byte CommandSendSetID()
        {
            byte[] by = new byte[7];

            by[0] = (byte)0xFF;
            by[1] = (byte)0xFF;
            by[2] = (byte)BIT_WRITE;
            by[3] = (byte)3;
            by[4] = (byte)7;
            by[5] = Convert.ToByte(Text_ID.Text);
            by[6] = Convert.ToByte((0xFF - (Convert.ToUInt16(by[2]) + Convert.ToUInt16(by[3]) + Convert.ToUInt16(by[4]) + Convert.ToUInt16(by[5])) % 256));
            // Saved for the echo check. The ID text must have parsed as a byte above, or Convert
            // threw before anything was written.
            byte by_temp = by[6];
            // The answer is handled exactly as in the other command methods: 0 for a 7-byte answer
            // with a valid checksum and the matching echo, 0xFF otherwise.
            com.Write(by, 0, 7);

            by[0] = (byte)0xFF;
            by[1] = (byte)0xFF;
            by[2] = (byte)BIT_WRITE;
            by[3] = (byte)2;
            by[4] = HPID;
            by[5] = Convert.ToByte((0xFF - (Convert.ToUInt16(by[2]) + Convert.ToUInt16(by[3]) + Convert.ToUInt16(by[4])) % 256));
            // new command: reject any remaining query
            com.DiscardInBuffer();
            // now inquire for data
            com.Write(by, 0, 6);

            int len;
            System.Threading.Thread.Sleep(ReadDelay);
            for (len = 0; len != com.BytesToRead; System.Threading.Thread.Sleep(ReadDelay))
                len = com.BytesToRead;
            // Any count other than 7 is discarded and returns 0xFF.
            if (len == 7)
            {
                by[0] = Convert.ToByte(com.ReadByte());
                by[1] = Convert.ToByte(com.ReadByte());
                by[2] = Convert.ToByte(com.ReadByte());
                by[3] = Convert.ToByte(com.ReadByte());
                by[4] = Convert.ToByte(com.ReadByte());
                by[5] = Convert.ToByte(com.ReadByte());
                by[6] = Convert.ToByte(com.ReadByte());
                // new command: make sure no other data need to be read, then reject it and go.
                com.DiscardInBuffer();

                // The answer checksum is checked over bytes 2 to 5.
                if (by[6] == Convert.ToByte((0xFF - Convert.ToByte((Convert.ToUInt16(by[2]) + Convert.ToUInt16(by[3]) + Convert.ToUInt16(by[4]) + Convert.ToUInt16(by[5])) % 256))))
                {
                    // The data byte must echo the checksum of the ID frame.
                    if (by[5] == by_temp)
                    {
                        return 0;
                    }
                }
                return 0xFF;
            }
            else
            {
                // new command: reject any fault command.
                com.DiscardInBuffer();
                return 0xFF;
            }
        }

        /// <summary>
        /// Adds the minimize-box style bit to the parameters the window is created with; the other
        /// styles come from the base class unchanged.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // turn on WS_MINIMIZEBOX
                cp.Style |= 0x00020000;
                return cp;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // WM_SYSCOMMAND with SC_CLOSE ends the whole application, and this message never
            // reaches base.WndProc.
            if (m.Msg == 0x0112 && (int)m.WParam == 0xF060)
            {
                Application.Exit();
            }
            else
            {
                // WM_DEVICECHANGE with DBT_DEVICEREMOVECOMPLETE arrives for any removed device;
                // the controls are reset only when com is not open at that moment.
                if (m.Msg == 0x0219 && m.WParam.ToInt32() == 0x8004)
                {
                    if (!com.IsOpen)
                    {
                        // Empties the port list, then disables every command, mode and PWM
                        // control, so a port must be picked again before anything can be sent.
                        SerialPort.Text = "";
                        SerialPort.Items.Clear();
                        com.Close();
                        com.Dispose();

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
                        // Tells the user to check that the communication cable is firmly
                        // connected.
                        Messages.Text = ("请确认通讯线缆是否可靠连接");
                    }
                }
                // Every message except the close command reaches the base handler, the device
                // change included.
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Turns off AutoSize so the text boxes can be fixed at height 18, hides the index label
        /// and the delay box, and fills the port list with the names the system reports.
        /// </summary>
        private void SoftServo_B10CH_Load(object sender, EventArgs e)
        {
            // BaudRate
            Text_BaudRate.AutoSize = false;
            Text_BaudRate.Height = 18;
            // ID    
            Text_ID.AutoSize = false;
            Text_ID.Height = 18;
            // PWM_Cycle    
            Text_PWM_Cycle.AutoSize = false;
            Text_PWM_Cycle.Height=18;
            // PWM_Min    
            Text_PWM_Min.AutoSize = false;
            Text_PWM_Min.Height = 18;
            // PWM_Max    
            Text_PWM_Max.AutoSize = false;
            Text_PWM_Max.Height = 18;
            // Index
            Text_Index.Visible = false;
            // Delay
            Text_Delay.AutoSize = false;
            Text_Delay.Height = 18;
            Text_Delay.Visible = false;

            SerialPort.Items.Clear();
            string[] allSerialPortName = System.IO.Ports.SerialPort.GetPortNames();
            foreach (string serialName in allSerialPortName)
                SerialPort.Items.Add(serialName);
        }

        /// <summary>
        /// Any click on the port list closes an open port, re-reads the system port names and
        /// disables all port-dependent controls, including Button_Connect.
        /// </summary>
        private void SerialPort_Click(object sender, EventArgs e)
        {
            if (com.IsOpen)
            {
                // new command: reject any remaining query
                com.DiscardInBuffer();
                com.Close();
            }

            SerialPort.Items.Clear();
            string[] allSerialPortName = System.IO.Ports.SerialPort.GetPortNames();
            foreach (string serialName in allSerialPortName)
                SerialPort.Items.Add(serialName);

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

        /// <summary>
        /// Opens the chosen port only when the baud text lies in BaudRateMin..BaudRateMax. A baud
        /// text that does not parse is ignored here.
        /// </summary>
        private void SerialPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The two ifs have no braces between them, so nothing happens unless a port name is
            // shown and the baud text parses within range.
            int baud;
            if(SerialPort.Text != string.Empty)
            if (int.TryParse(Text_BaudRate.Text, out baud) && baud >= BaudRateMin && baud <= BaudRateMax)
            {
                // An open port is closed first because SerialPort does not accept a new PortName
                // while open.
                if (com.IsOpen)
                {
                    // new command: reject any remaining query
                    com.DiscardInBuffer();
                    com.Close();
                    FlagIsComOpen = 0;
                }
                com.PortName = SerialPort.Text;
                // The baud text was already checked by TryParse, so this conversion gives the same
                // value.
                com.BaudRate = Convert.ToInt32(Text_BaudRate.Text);
                com.DataBits = 8;
                com.Parity = Parity.None;
                com.StopBits = StopBits.One;
                // Both driver buffers are set to 4096 bytes before Open.
                com.ReadBufferSize = 4096;
                com.WriteBufferSize = 4096;
                try
                {
                    // If Open throws, for example when another program holds the port, the catch
                    // below runs and Button_Connect is not enabled.
                    com.Open();

                    while (!com.IsOpen) ;
                    // new command: reject any remaining query
                    com.DiscardInBuffer();
                    FlagIsComOpen = 1;
                    Button_Connect.Enabled = true;
                }
                catch
                {
                    // The message reports the port as occupied whatever exception Open raised.
                    Messages.Text = "串行端口“";
                    Messages.Text += SerialPort.Text;
                    Messages.Text += "”已被占用";
                    // Clearing the selection can raise this handler again.
                    SerialPort.SelectedIndex = (-1);
                }

                // The delay grows as the baud rate falls, using integer division: 115200 gives 4 +
                // 100 = 104 ms and 9600 gives 48 + 100 = 148 ms. This runs even after a failed
                // Open, using the baud just assigned.
                ReadDelay = (460800 / com.BaudRate) + 100;
                WriteDelay = (460800 / com.BaudRate) + 100;

                // After every port change the command controls stay disabled; only Button_Connect
                // is enabled, and only when Open succeeded.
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
}
