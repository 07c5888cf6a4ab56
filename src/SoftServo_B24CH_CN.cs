/*
 * Builds serial frames for 24 channels from the values held in `Parameter` and the form's text
 * boxes, and either writes them to `com` or formats one as a line of text. Every frame has the
 * same layout: two 0xFF bytes, a byte made from the `Text_ID` number and `BIT_WRITE`, a length
 * byte, one more header byte, the payload, and a checksum in the last byte. `SendDataBulk` writes
 * a 54-byte frame of 24 `Parameter.Channel` bytes and 24 `Parameter.Velocity` bytes, and only when
 * `Text_TransmitMode` reads "0". `SendDataControl` writes a 59-byte frame with PWM settings ahead
 * of those 48 bytes, and only when it reads "20". `AddMotion` builds the 54-byte frame only to get
 * its ID byte and checksum, and returns comma-separated text read from the channel text boxes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

using System.IO.Ports;

namespace ZenvoVel
{
    public partial class SoftServo_B24CH_CN : System.Windows.Forms.Form
    {
        #region InitializeComponent
        private System.Drawing.Point mouseOffset;
        private bool isMouseDown = false;

        private System.Windows.Forms.Button Button_SetID;
        private System.Windows.Forms.Button Button_Return;
        private System.Windows.Forms.Button Button_Send;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Button Button_Connect;
        private System.Windows.Forms.Button Button_EEPSAV;
        private System.Windows.Forms.Button Button_Factory;
        private System.Windows.Forms.Button Button_ServoCDN;
        private System.Windows.Forms.TextBox Text_SoftStart;
        private System.Windows.Forms.Label Back_SoftStart_No;
        private System.Windows.Forms.Label Back_SoftStart_Yes;
        private System.Windows.Forms.HScrollBar HSB_SoftStart;           //切换软启动方式滑条
        private System.Windows.Forms.Label Back_SoftStart;
        private System.Windows.Forms.TextBox Text_BaudMode;
        private System.Windows.Forms.Label Back_BaudMode_No;
        private System.Windows.Forms.Label Back_BaudMode_Yes;
        private System.Windows.Forms.HScrollBar HSB_BaudMode;           //切换波特率方式滑条
        private System.Windows.Forms.Label Back_BaudMode;
        /// <summary>
        /// Its text picks the sender: exactly "0" lets `SendDataBulk` write, and exactly "20" lets
        /// `SendDataControl` write; any other text, including "00" or " 0", makes both methods
        /// return without touching the port.
        /// </summary>
        private System.Windows.Forms.TextBox Text_TransmitMode;
        private System.Windows.Forms.Label Back_TransmitMode_No;
        private System.Windows.Forms.Label Back_TransmitMode_Yes;
        private System.Windows.Forms.HScrollBar HSB_TransmitMode;       //切换命令传输方式滑条
        private System.Windows.Forms.Label Back_TransmitMode;
        private System.Windows.Forms.TextBox Text_WriteMode;
        private System.Windows.Forms.Label Back_WriteMode_No;           //启用标签
        private System.Windows.Forms.Label Back_WriteMode_Yes;          //禁用标签
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label Messages;
        private System.Windows.Forms.HScrollBar HSB_WriteMode;          //切换读写方式滑条
        private System.Windows.Forms.Button Button_Action;
        private System.Windows.Forms.Label Back_WriteMode;              //切换读写方式模式

        /// <summary>
        /// `SendDataControl` parses this and `Text_PWM_Min` as unsigned 16-bit numbers (0 to 65535)
        /// and sends each as two bytes, low byte first; text outside that range or not a number
        /// throws from `Convert.ToUInt16`.
        /// </summary>
        private System.Windows.Forms.TextBox Text_PWM_Max;
        private System.Windows.Forms.TextBox Text_PWM_Min;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label27;
        /// <summary>
        /// `SendDataControl` sends this as a single byte, so only text that parses to 0 through 255
        /// is accepted; anything else throws from `Convert.ToByte`.
        /// </summary>
        private System.Windows.Forms.TextBox Text_PWM_Cycle;            //PWM周期
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label Back_PWM_Max;
        private System.Windows.Forms.Label Back_PWM_Min;
        private System.Windows.Forms.Label Back_PWM_Cycle;              //PWM周期
        /// <summary>
        /// All three frame builders parse this text with `Convert.ToUInt16` and shift it left by
        /// one before adding `BIT_WRITE`, so non-numeric text throws a `FormatException` and any ID
        /// whose shifted sum exceeds 255 throws an `OverflowException` when the byte is made.
        /// </summary>
        private System.Windows.Forms.TextBox Text_ID;                   //调整站号值
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox Text_BaudRate;
        private System.Windows.Forms.Label Back_BaudRate;
        private System.Windows.Forms.ComboBox SerialPort;               //DropBox串口选择排序
        private System.Windows.Forms.Label Back_SerialPort;
        private System.Windows.Forms.Button Button_Close;
        private System.Windows.Forms.Button Button_Minimize;
        private System.Windows.Forms.Label Banner;
        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// `AddMotion` copies the `Text` of `Text_PCH1` through `Text_PCH24`, in channel order,
        /// into the text line right after the five header fields, without parsing or range-checking
        /// them.
        /// </summary>
        private System.Windows.Forms.TextBox Text_PCH10;
        private System.Windows.Forms.TextBox Text_PCH9;
        private System.Windows.Forms.TextBox Text_PCH8;
        private System.Windows.Forms.TextBox Text_PCH7;
        private System.Windows.Forms.TextBox Text_PCH6;
        private System.Windows.Forms.TextBox Text_PCH5;
        private System.Windows.Forms.TextBox Text_PCH4;
        private System.Windows.Forms.TextBox Text_PCH3;
        private System.Windows.Forms.TextBox Text_PCH2;
        private System.Windows.Forms.TextBox Text_PCH1;
        private System.Windows.Forms.Label label10;                     //Label索引值提示
        private System.Windows.Forms.Label Index_PCH10;
        private System.Windows.Forms.Label Back_PCH10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label Index_PCH9;
        private System.Windows.Forms.Label Back_PCH9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label Index_PCH8;
        private System.Windows.Forms.Label Back_PCH8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label Index_PCH7;
        private System.Windows.Forms.Label Back_PCH7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label Index_PCH6;
        private System.Windows.Forms.Label Back_PCH6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label Index_PCH5;
        private System.Windows.Forms.Label Back_PCH5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label Index_PCH4;
        private System.Windows.Forms.Label Back_PCH4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label Index_PCH3;
        private System.Windows.Forms.Label Back_PCH3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label Index_PCH2;
        private System.Windows.Forms.Label Back_PCH2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label Index_PCH1;
        private System.Windows.Forms.Label Back_PCH1;
        private System.Windows.Forms.Label Back_ID;
        private System.Windows.Forms.VScrollBar VSB_PCH1;
        private System.Windows.Forms.VScrollBar VSB_PCH2;
        private System.Windows.Forms.VScrollBar VSB_PCH3;
        private System.Windows.Forms.VScrollBar VSB_PCH4;
        private System.Windows.Forms.VScrollBar VSB_PCH5;
        private System.Windows.Forms.VScrollBar VSB_PCH6;
        private System.Windows.Forms.VScrollBar VSB_PCH7;
        private System.Windows.Forms.VScrollBar VSB_PCH8;
        private System.Windows.Forms.VScrollBar VSB_PCH9;
        private System.Windows.Forms.VScrollBar VSB_PCH10;

        private System.Windows.Forms.TextBox Text_PCH12;                //UpDown
        private System.Windows.Forms.Label label31;                     //当量参数提示
        private System.Windows.Forms.Label Index_PCH12;
        private System.Windows.Forms.VScrollBar VSB_PCH12;
        private System.Windows.Forms.TextBox Text_PCH11;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label Index_PCH11;
        private System.Windows.Forms.VScrollBar VSB_PCH11;
        
        /// <summary>
        /// Text is read as it stands, so `Text_PCH13` to `Text_PCH20` may hold anything, and
        /// whatever they hold lands verbatim in the `AddMotion` line.
        /// </summary>
        private System.Windows.Forms.TextBox Text_PCH20;
        private System.Windows.Forms.TextBox Text_PCH19;
        private System.Windows.Forms.TextBox Text_PCH18;
        private System.Windows.Forms.TextBox Text_PCH17;
        private System.Windows.Forms.TextBox Text_PCH16;
        private System.Windows.Forms.TextBox Text_PCH15;
        private System.Windows.Forms.TextBox Text_PCH14;
        private System.Windows.Forms.TextBox Text_PCH13;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label Index_PCH20;                 //Label索引值提示
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label Index_PCH19;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label Index_PCH18;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label Index_PCH17;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label Index_PCH16;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label Index_PCH15;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label Index_PCH14;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label Index_PCH13;
        private System.Windows.Forms.Label Back_PCH11;
        private System.Windows.Forms.Label Back_PCH12;
        private System.Windows.Forms.VScrollBar VSB_PCH13;               //调整UpDown值
        private System.Windows.Forms.Label Back_PCH13;
        private System.Windows.Forms.VScrollBar VSB_PCH14;
        private System.Windows.Forms.Label Back_PCH14;
        private System.Windows.Forms.VScrollBar VSB_PCH15;
        private System.Windows.Forms.Label Back_PCH15;
        private System.Windows.Forms.VScrollBar VSB_PCH16;
        private System.Windows.Forms.Label Back_PCH16;
        private System.Windows.Forms.VScrollBar VSB_PCH17;
        private System.Windows.Forms.Label Back_PCH17;
        private System.Windows.Forms.VScrollBar VSB_PCH18;
        private System.Windows.Forms.Label Back_PCH18;
        private System.Windows.Forms.VScrollBar VSB_PCH19;
        private System.Windows.Forms.Label Back_PCH19;
        private System.Windows.Forms.VScrollBar VSB_PCH20;
        private System.Windows.Forms.Label Back_PCH20;

        private System.Windows.Forms.TextBox Text_PCH22;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label Index_PCH22;
        private System.Windows.Forms.VScrollBar VSB_PCH22;
        private System.Windows.Forms.TextBox Text_PCH21;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label Index_PCH21;
        private System.Windows.Forms.VScrollBar VSB_PCH21;
        private System.Windows.Forms.TextBox Text_PCH24;                //UpDown
        private System.Windows.Forms.TextBox Text_PCH23;
        private System.Windows.Forms.Label label67;                     //Label索引值提示
        private System.Windows.Forms.Label Index_PCH24;                 //Label索引值提示
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label Index_PCH23;
        private System.Windows.Forms.Label Back_PCH21;
        private System.Windows.Forms.Label Back_PCH22;
        private System.Windows.Forms.VScrollBar VSB_PCH23;
        private System.Windows.Forms.Label Back_PCH23;
        private System.Windows.Forms.VScrollBar VSB_PCH24;               //调整UpDown值
        private System.Windows.Forms.Label Back_PCH24;

        private System.Windows.Forms.GroupBox groupBox2;

        /// <summary>
        /// The `Text_SCH` boxes supply the second run of 24 values in the `AddMotion` line, after
        /// all 24 `Text_PCH` values and in order `SCH1` to `SCH24`.
        /// </summary>
        private System.Windows.Forms.TextBox Text_SCH22;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label Index_SCH22;
        private System.Windows.Forms.VScrollBar VSB_SCH22;
        private System.Windows.Forms.TextBox Text_SCH21;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label Index_SCH21;
        private System.Windows.Forms.VScrollBar VSB_SCH21;
        private System.Windows.Forms.TextBox Text_SCH24;                //UpDown
        private System.Windows.Forms.TextBox Text_SCH23;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label Index_SCH24;                 //Label索引值提示
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label Index_SCH23;
        private System.Windows.Forms.Label Back_SCH21;
        private System.Windows.Forms.Label Back_SCH22;
        private System.Windows.Forms.VScrollBar VSB_SCH23;
        private System.Windows.Forms.Label Back_SCH23;
        private System.Windows.Forms.VScrollBar VSB_SCH24;               //调整UpDown值
        private System.Windows.Forms.Label Back_SCH24;

        private System.Windows.Forms.TextBox Text_SCH12;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label Index_SCH12;
        private System.Windows.Forms.VScrollBar VSB_SCH12;
        private System.Windows.Forms.TextBox Text_SCH11;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label Index_SCH11;
        private System.Windows.Forms.VScrollBar VSB_SCH11;

        private System.Windows.Forms.TextBox Text_SCH20;
        private System.Windows.Forms.TextBox Text_SCH19;
        private System.Windows.Forms.TextBox Text_SCH18;
        private System.Windows.Forms.TextBox Text_SCH17;
        private System.Windows.Forms.TextBox Text_SCH16;
        private System.Windows.Forms.TextBox Text_SCH15;
        private System.Windows.Forms.TextBox Text_SCH14;
        private System.Windows.Forms.TextBox Text_SCH13;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label Index_SCH20;                 //Label索引值提示
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label Index_SCH19;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label Index_SCH18;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label Index_SCH17;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label Index_SCH16;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label Index_SCH15;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label Index_SCH14;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label Index_SCH13;
        private System.Windows.Forms.Label Back_SCH11;
        private System.Windows.Forms.Label Back_SCH12;
        private System.Windows.Forms.VScrollBar VSB_SCH13;
        private System.Windows.Forms.Label Back_SCH13;
        private System.Windows.Forms.VScrollBar VSB_SCH14;
        private System.Windows.Forms.Label Back_SCH14;
        private System.Windows.Forms.VScrollBar VSB_SCH15;
        private System.Windows.Forms.Label Back_SCH15;
        private System.Windows.Forms.VScrollBar VSB_SCH16;
        private System.Windows.Forms.Label Back_SCH16;
        private System.Windows.Forms.VScrollBar VSB_SCH17;
        private System.Windows.Forms.Label Back_SCH17;
        private System.Windows.Forms.VScrollBar VSB_SCH18;
        private System.Windows.Forms.Label Back_SCH18;
        private System.Windows.Forms.VScrollBar VSB_SCH19;
        private System.Windows.Forms.Label Back_SCH19;
        private System.Windows.Forms.VScrollBar VSB_SCH20;
        private System.Windows.Forms.Label Back_SCH20;

        private System.Windows.Forms.TextBox Text_SCH2;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label Index_SCH2;
        private System.Windows.Forms.VScrollBar VSB_SCH2;
        private System.Windows.Forms.TextBox Text_SCH1;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label Index_SCH1;
        private System.Windows.Forms.VScrollBar VSB_SCH1;
        private System.Windows.Forms.TextBox Text_SCH10;
        private System.Windows.Forms.TextBox Text_SCH9;
        private System.Windows.Forms.TextBox Text_SCH8;
        private System.Windows.Forms.TextBox Text_SCH7;
        private System.Windows.Forms.TextBox Text_SCH6;
        private System.Windows.Forms.TextBox Text_SCH5;
        private System.Windows.Forms.TextBox Text_SCH4;
        private System.Windows.Forms.TextBox Text_SCH3;
        private System.Windows.Forms.Label label111;                    //当量参数提示
        private System.Windows.Forms.Label Index_SCH10;                 //Label索引值提示
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label Index_SCH9;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label Index_SCH8;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Label Index_SCH7;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Label Index_SCH6;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Label Index_SCH5;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label Index_SCH4;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Label Index_SCH3;
        private System.Windows.Forms.Label Back_SCH1;
        private System.Windows.Forms.Label Back_SCH2;
        private System.Windows.Forms.VScrollBar VSB_SCH3;
        private System.Windows.Forms.Label Back_SCH3;
        private System.Windows.Forms.VScrollBar VSB_SCH4;
        private System.Windows.Forms.Label Back_SCH4;
        private System.Windows.Forms.VScrollBar VSB_SCH5;
        private System.Windows.Forms.Label Back_SCH5;
        private System.Windows.Forms.VScrollBar VSB_SCH6;
        private System.Windows.Forms.Label Back_SCH6;
        private System.Windows.Forms.VScrollBar VSB_SCH7;
        private System.Windows.Forms.Label Back_SCH7;
        private System.Windows.Forms.VScrollBar VSB_SCH8;
        private System.Windows.Forms.Label Back_SCH8;
        private System.Windows.Forms.VScrollBar VSB_SCH9;
        private System.Windows.Forms.Label Back_SCH9;
        private System.Windows.Forms.VScrollBar VSB_SCH10;
        private System.Windows.Forms.Label Back_SCH10;

        private System.Windows.Forms.RichTextBox Text_List;
        private System.Windows.Forms.Button Button_Clear;
        private System.Windows.Forms.Button Button_Delete;
        private System.Windows.Forms.Button Button_Update;
        private System.Windows.Forms.Button Button_Load;
        private System.Windows.Forms.Button Button_Play;
        private System.Windows.Forms.Button Button_Save;
        private System.Windows.Forms.Button Button_Add;
        private System.Windows.Forms.Button Button_Open;
        private System.Windows.Forms.Button Button_ListHide;
        private System.Windows.Forms.Button Button_ListShow;
        private System.Windows.Forms.Label Back_ListHide;
        private System.Windows.Forms.Label Back_Index;
        private System.Windows.Forms.Label Back_TextDelay;
        /// <summary>
        /// `AddMotion` appends this text after the semicolon that ends the frame fields, so the
        /// semicolon separates the frame values from the delay in each returned line.
        /// </summary>
        private System.Windows.Forms.TextBox Text_Delay;
        private System.Windows.Forms.Label Back_Delay;
        private System.Windows.Forms.Button Button_FileListClose;
        private System.Windows.Forms.ComboBox File_List;
        private System.Windows.Forms.Timer Timer_ListShowHide;
        private System.Windows.Forms.Label Text_Index;
        private System.Windows.Forms.Label Text_HardWare;
        private System.Windows.Forms.Label Text_SoftWare;
        #endregion

        private int ReadDelay = 30;
        private int WriteDelay = 0;

        #region AddMotion
        /// <summary>
        /// Returns one text line of 54 comma-separated fields plus the delay. The fields are the
        /// two header bytes 255 and 255, the ID byte, 50 and 13, then 48 text-box values and the
        /// checksum. The ID byte and checksum come from a frame built the same way as in
        /// `SendDataBulk`, from the `Parameter` values, while the 48 listed values are copied from
        /// the text boxes. So the checksum in the line matches the listed values only when each
        /// `Text_PCHn` and `Text_SCHn` shows the same number as the matching `Parameter` field.
        /// Nothing is sent, and `Text_TransmitMode` is not checked.
        /// </summary>
        private string AddMotion()
        {
            string str = "";

            // 6 + 0x30 = 54 bytes: index 0 to 4 is the header, 5 to 52 the 48 payload bytes, and
            // 53 the checksum.
            byte[] buffer = new byte[6 + 0x30];
            buffer[0] = 0xff;
            buffer[1] = 0xff;
            // A throw here, from a bad `Text_ID`, stops `AddMotion` before any text is built, so
            // the caller gets no line at all.
            buffer[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
            // 0x32 is 50, the number of bytes from index 4 through the checksum at index 53; this
            // byte must change if the payload size does.
            buffer[3] = 0x32;
            buffer[4] = OFFSET_POS;
            // Indices 5 to 28 take `Parameter.Channel1` to `Channel24`, one byte each, in order.
            buffer[5] = Parameter.Channel1;
            buffer[6] = Parameter.Channel2;
            buffer[7] = Parameter.Channel3;
            buffer[8] = Parameter.Channel4;
            buffer[9] = Parameter.Channel5;
            buffer[10] = Parameter.Channel6;
            buffer[11] = Parameter.Channel7;
            buffer[12] = Parameter.Channel8;
            buffer[13] = Parameter.Channel9;
            buffer[14] = Parameter.Channel10;
            buffer[15] = Parameter.Channel11;
            buffer[16] = Parameter.Channel12;
            buffer[17] = Parameter.Channel13;
            buffer[18] = Parameter.Channel14;
            buffer[19] = Parameter.Channel15;
            buffer[20] = Parameter.Channel16;
            buffer[21] = Parameter.Channel17;
            buffer[22] = Parameter.Channel18;
            buffer[23] = Parameter.Channel19;
            buffer[24] = Parameter.Channel20;
            buffer[25] = Parameter.Channel21;
            buffer[26] = Parameter.Channel22;
            buffer[27] = Parameter.Channel23;
            buffer[28] = Parameter.Channel24;
            // Indices 29 to 52 take `Parameter.Velocity1` to `Velocity24`; `Velocity24` lands at
            // 52, just before the checksum slot.
            buffer[29] = Parameter.Velocity1;
            buffer[30] = Parameter.Velocity2;
            buffer[31] = Parameter.Velocity3;
            buffer[32] = Parameter.Velocity4;
            buffer[33] = Parameter.Velocity5;
            buffer[34] = Parameter.Velocity6;
            buffer[35] = Parameter.Velocity7;
            buffer[36] = Parameter.Velocity8;
            buffer[37] = Parameter.Velocity9;
            buffer[38] = Parameter.Velocity10;
            buffer[39] = Parameter.Velocity11;
            buffer[40] = Parameter.Velocity12;
            buffer[41] = Parameter.Velocity13;
            buffer[42] = Parameter.Velocity14;
            buffer[43] = Parameter.Velocity15;
            buffer[44] = Parameter.Velocity16;
            buffer[45] = Parameter.Velocity17;
            buffer[46] = Parameter.Velocity18;
            buffer[47] = Parameter.Velocity19;
            buffer[48] = Parameter.Velocity20;
            buffer[49] = Parameter.Velocity21;
            buffer[50] = Parameter.Velocity22;
            buffer[51] = Parameter.Velocity23;
            buffer[52] = Parameter.Velocity24;
            // The checksum slot doubles as the running-sum accumulator, so it must start at zero
            // before the loop adds into it.
            buffer[53] = 0;
            // Sums indices 2 to 52, so the two 0xFF bytes and the checksum slot itself are left
            // out; a byte counter is enough because the bound is 53.
            for (byte i = 2; i < (6 + 0x30 - 1); ++i)
            {
                // Reducing modulo 0x100 after every add keeps the running value within a byte; for
                // example 200 + 100 gives 300 % 256 = 44.
                buffer[(6 + 0x30 - 1)] = (byte)((Convert.ToUInt16(buffer[(6 + 0x30 - 1)]) + Convert.ToUInt16(buffer[i])) % 0x100);
            }
            // Inverting the 8-bit sum gives the checksum: a sum of 44 gives 0xFF - 44 = 211, and a
            // sum of 0 gives 255.
            buffer[(6 + 0x30 - 1)] = Convert.ToByte(0xff - buffer[(6 + 0x30 - 1)]);

            // The text line starts with the two header bytes written as fixed decimal text rather
            // than taken from the buffer.
            str += "255,";
            str += "255,";
            // `PadLeft(3, ' ')` right-aligns each field in three characters, so 7 becomes "  7"
            // and 42 becomes " 42". Text longer than three characters is kept whole, which widens
            // that column.
            str += buffer[2].ToString().PadLeft(3, ' ') + ",";
            // These two fields are fixed text for the length byte (50) and the next header byte
            // (13); they are not read from `buffer[3]` or `buffer[4]`, so changing those bytes
            // does not change the line.
            str += " 50,";
            str += " 13,";
            // The `Text_PCH` values are inserted as raw text, so an empty box yields "   ," and
            // non-numeric text passes through unchanged.
            str += Text_PCH1.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH2.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH3.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH4.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH5.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH6.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH7.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH8.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH9.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH10.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH11.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH12.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH13.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH14.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH15.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH16.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH17.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH18.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH19.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH20.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH21.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH22.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH23.Text.PadLeft(3, ' ') + ",";
            str += Text_PCH24.Text.PadLeft(3, ' ') + ",";
            // The `Text_SCH` values follow in the positions `Parameter.Velocity1` to `Velocity24`
            // occupy in the frame, indices 29 to 52.
            str += Text_SCH1.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH2.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH3.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH4.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH5.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH6.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH7.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH8.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH9.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH10.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH11.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH12.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH13.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH14.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH15.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH16.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH17.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH18.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH19.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH20.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH21.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH22.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH23.Text.PadLeft(3, ' ') + ",";
            str += Text_SCH24.Text.PadLeft(3, ' ') + ",";
            // The checksum computed from the `Parameter` frame closes the field list, followed by
            // ";" instead of a comma.
            str += buffer[(6 + 0x30 - 1)].ToString().PadLeft(3, ' ') + ";";
            // The delay text is appended with no padding or separator after it, so it is the last
            // thing on the line.
            str += Text_Delay.Text;

            return str;
        }
        #endregion

        #region SendMotion
        /// <summary>
        /// Sends the current 24 `Parameter.Channel` and 24 `Parameter.Velocity` bytes as one
        /// 54-byte frame. It does this only while `Text_TransmitMode` reads "0", and writes the
        /// frame three times in a row. The frame layout and checksum are the same as in
        /// `AddMotion`, so a change to one must be made in both to keep the listed text and the
        /// sent bytes in step.
        /// </summary>
        private void SendDataBulk()
        {
            byte[] buffer = new byte[6 + 0x30];
            // With any other mode text the method allocates the buffer and returns without
            // writing, so calling it is harmless when the control mode is selected.
            if (Text_TransmitMode.Text == "0")
            {
                buffer[0] = 0xff;
                buffer[1] = 0xff;
                // A bad `Text_ID` throws here, before anything is written to the port.
                buffer[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
                // 0x32 = 50 counts the bytes from index 4 through the checksum at index 53.
                buffer[3] = 0x32;
                buffer[4] = OFFSET_POS;
                // `Parameter.Channel1` to `Channel24` fill indices 5 to 28, and `Velocity1` to
                // `Velocity24` fill 29 to 52 below.
                buffer[5] = Parameter.Channel1;
                buffer[6] = Parameter.Channel2;
                buffer[7] = Parameter.Channel3;
                buffer[8] = Parameter.Channel4;
                buffer[9] = Parameter.Channel5;
                buffer[10] = Parameter.Channel6;
                buffer[11] = Parameter.Channel7;
                buffer[12] = Parameter.Channel8;
                buffer[13] = Parameter.Channel9;
                buffer[14] = Parameter.Channel10;
                buffer[15] = Parameter.Channel11;
                buffer[16] = Parameter.Channel12;
                buffer[17] = Parameter.Channel13;
                buffer[18] = Parameter.Channel14;
                buffer[19] = Parameter.Channel15;
                buffer[20] = Parameter.Channel16;
                buffer[21] = Parameter.Channel17;
                buffer[22] = Parameter.Channel18;
                buffer[23] = Parameter.Channel19;
                buffer[24] = Parameter.Channel20;
                buffer[25] = Parameter.Channel21;
                buffer[26] = Parameter.Channel22;
                buffer[27] = Parameter.Channel23;
                buffer[28] = Parameter.Channel24;
                buffer[29] = Parameter.Velocity1;
                buffer[30] = Parameter.Velocity2;
                buffer[31] = Parameter.Velocity3;
                buffer[32] = Parameter.Velocity4;
                buffer[33] = Parameter.Velocity5;
                buffer[34] = Parameter.Velocity6;
                buffer[35] = Parameter.Velocity7;
                buffer[36] = Parameter.Velocity8;
                buffer[37] = Parameter.Velocity9;
                buffer[38] = Parameter.Velocity10;
                buffer[39] = Parameter.Velocity11;
                buffer[40] = Parameter.Velocity12;
                buffer[41] = Parameter.Velocity13;
                buffer[42] = Parameter.Velocity14;
                buffer[43] = Parameter.Velocity15;
                buffer[44] = Parameter.Velocity16;
                buffer[45] = Parameter.Velocity17;
                buffer[46] = Parameter.Velocity18;
                buffer[47] = Parameter.Velocity19;
                buffer[48] = Parameter.Velocity20;
                buffer[49] = Parameter.Velocity21;
                buffer[50] = Parameter.Velocity22;
                buffer[51] = Parameter.Velocity23;
                buffer[52] = Parameter.Velocity24;
                // Clears the checksum slot so the summing loop starts from zero.
                buffer[53] = 0;
                // Adds indices 2 to 52 modulo 256 into index 53, leaving out the 0xFF header
                // bytes.
                for (byte i = 2; i < 6 + 0x30 - 1; ++i)
                {
                    buffer[(6 + 0x30 - 1)] = (byte)((Convert.ToUInt16(buffer[(6 + 0x30 - 1)]) + Convert.ToUInt16(buffer[i])) % 0x100);
                }
                // Stores 0xFF minus the 8-bit sum; a running sum of 100 gives a checksum byte of
                // 155.
                buffer[(6 + 0x30 - 1)] = Convert.ToByte(0xff - buffer[(6 + 0x30 - 1)]);

                while (com.BytesToWrite > 0) ;
                // The loop just above spins until the port's `BytesToWrite` reaches zero, so this
                // frame does not queue behind earlier output. That wait runs on the calling thread
                // with no timeout, and nothing returns until the buffer drains.
                com.Write(buffer, 0, 6 + 0x30);
                // The same 54 bytes are written again back to back, with no wait between copies,
                // so the receiver sees three identical consecutive frames.
                com.Write(buffer, 0, 6 + 0x30);
                com.Write(buffer, 0, 6 + 0x30);
            }
        }
        #endregion

        #region SendControl
        /// <summary>
        /// Sends one 59-byte frame, only while `Text_TransmitMode` reads "20". The frame carries
        /// the PWM cycle, minimum and maximum from their text boxes, followed by the same 48
        /// `Parameter` channel and velocity bytes as `SendDataBulk`, shifted five places later. Any
        /// of the four text parses can throw before the port is touched. Unlike `SendDataBulk`, the
        /// frame is written once.
        /// </summary>
        private void SendDataControl()
        {
            // 6 + 0x35 = 59 bytes: index 0 to 4 is the header, 5 to 9 the PWM fields, 10 to 57 the
            // channel and velocity bytes, and 58 the checksum.
            byte[] buffer = new byte[6 + 0x35];
            if (Text_TransmitMode.Text == "20")
            {
                buffer[0] = 0xff;
                buffer[1] = 0xff;
                buffer[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
                // 0x37 is 55, the count of bytes from index 4 through the checksum at index 58,
                // the same rule as 0x32 in the 54-byte frame.
                buffer[3] = 0x37;
                // This header byte is the fixed value 8 here, where the 54-byte frame uses
                // `OFFSET_POS`.
                buffer[4] = 8;
                // The cycle fits in one byte, so any value above 255 throws here rather than being
                // truncated.
                buffer[5] = Convert.ToByte(Text_PWM_Cycle.Text);
                // The minimum is split low byte first: 1500 gives 1500 % 256 = 220 at index 6 and
                // 1500 / 256 = 5 at index 7.
                buffer[6] = Convert.ToByte((Convert.ToUInt16(Text_PWM_Min.Text) % 256));
                buffer[7] = Convert.ToByte((Convert.ToUInt16(Text_PWM_Min.Text) / 256));
                // The maximum uses the same little-endian split: 2500 gives 196 at index 8 and 9
                // at index 9.
                buffer[8] = Convert.ToByte((Convert.ToUInt16(Text_PWM_Max.Text) % 256));
                buffer[9] = Convert.ToByte((Convert.ToUInt16(Text_PWM_Max.Text) / 256));
                // Channel bytes start at index 10 here, not 5, because the PWM fields take indices
                // 5 to 9.
                buffer[10] = Parameter.Channel1;
                buffer[11] = Parameter.Channel2;
                buffer[12] = Parameter.Channel3;
                buffer[13] = Parameter.Channel4;
                buffer[14] = Parameter.Channel5;
                buffer[15] = Parameter.Channel6;
                buffer[16] = Parameter.Channel7;
                buffer[17] = Parameter.Channel8;
                buffer[18] = Parameter.Channel9;
                buffer[19] = Parameter.Channel10;
                buffer[20] = Parameter.Channel11;
                buffer[21] = Parameter.Channel12;
                buffer[22] = Parameter.Channel13;
                buffer[23] = Parameter.Channel14;
                buffer[24] = Parameter.Channel15;
                buffer[25] = Parameter.Channel16;
                buffer[26] = Parameter.Channel17;
                buffer[27] = Parameter.Channel18;
                buffer[28] = Parameter.Channel19;
                buffer[29] = Parameter.Channel20;
                buffer[30] = Parameter.Channel21;
                buffer[31] = Parameter.Channel22;
                buffer[32] = Parameter.Channel23;
                buffer[33] = Parameter.Channel24;
                // `Velocity1` to `Velocity24` fill indices 34 to 57, ending just before the
                // checksum slot.
                buffer[34] = Parameter.Velocity1;
                buffer[35] = Parameter.Velocity2;
                buffer[36] = Parameter.Velocity3;
                buffer[37] = Parameter.Velocity4;
                buffer[38] = Parameter.Velocity5;
                buffer[39] = Parameter.Velocity6;
                buffer[40] = Parameter.Velocity7;
                buffer[41] = Parameter.Velocity8;
                buffer[42] = Parameter.Velocity9;
                buffer[43] = Parameter.Velocity10;
                buffer[44] = Parameter.Velocity11;
                buffer[45] = Parameter.Velocity12;
                buffer[46] = Parameter.Velocity13;
                buffer[47] = Parameter.Velocity14;
                buffer[48] = Parameter.Velocity15;
                buffer[49] = Parameter.Velocity16;
                buffer[50] = Parameter.Velocity17;
                buffer[51] = Parameter.Velocity18;
                buffer[52] = Parameter.Velocity19;
                buffer[53] = Parameter.Velocity20;
                buffer[54] = Parameter.Velocity21;
                buffer[55] = Parameter.Velocity22;
                buffer[56] = Parameter.Velocity23;
                buffer[57] = Parameter.Velocity24;
                // The checksum slot at index 58 must be zero before the summing loop adds into it.
                buffer[58] = 0;
                // Sums indices 2 to 57 modulo 256, so the PWM fields are covered by the checksum
                // along with the ID, length and payload.
                for (byte i = 2; i < 6 + 0x35 - 1; ++i)
                {
                    buffer[(6 + 0x35 - 1)] = (byte)((Convert.ToUInt16(buffer[(6 + 0x35 - 1)]) + Convert.ToUInt16(buffer[i])) % 0x100);
                }
                // Same inversion as the 54-byte frame: a running sum of 0xF0 gives a checksum of
                // 0x0F.
                buffer[(6 + 0x35 - 1)] = Convert.ToByte(0xff - buffer[(6 + 0x35 - 1)]);

                while (com.BytesToWrite > 0);
                // The loop just above waits, without a timeout, until the port reports no pending
                // output, and then the frame is written a single time.
                com.Write(buffer, 0, 6 + 0x35);
            }
        }
        #endregion
    }
}
