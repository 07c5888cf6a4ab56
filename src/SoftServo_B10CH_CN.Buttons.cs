/*
 * Handles the serial servo controller form's events: connecting to a device, sending configuration
 * commands, and editing, saving and replaying a text list of motion frames. Connect sends a fixed
 * read request and waits until the reply stops growing. It then checks the reply's checksum, fills
 * the text boxes and Parameter from its fields, and enables the device controls that Factory and
 * EEPSAV later disable again. The motion list is kept in Text_List, one comma-separated frame per
 * line, and Text_Index holds the current line number shared by Load, Update, Add, Delete and Play.
 * Serial waits, command retries, playback delays and the window animations all run on the UI
 * thread and block it while they last.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Media;
using System.Threading;
using System.Windows.Forms;

namespace ZenvoVel
{
    public partial class SoftServo_B10CH_CN : Form
    {
        private void Button_Connect_Click(object sender, EventArgs e)
        {
            // bData is the 7-byte read request built below; sDataGet receives the whole reply, and
            // its last slot is reused as the running checksum.
            byte[] bData = new byte[7];
            byte[] sDataGet = new byte[ALL_BYTES];
            // Prefixing "0" makes an empty box parse as 0, so it fails the minimum check instead
            // of throwing; non-numeric text still throws FormatException.
            if (System.Convert.ToInt32("0" + Text_BaudRate.Text) < BaudRateMin || System.Convert.ToInt32("0" + Text_BaudRate.Text) > BaudRateMax) { Messages.Text = "请检查波特率"; return; }
            // Connecting with the ID equal to IdMin first plays a warning and asks for
            // confirmation; Cancel aborts before anything is written to the port.
            if (System.Convert.ToUInt16(Text_ID.Text) == IdMin)
            {
                WarnSound.Play();
                Dialog_1_CN dialog_a = new Dialog_1_CN();
                dialog_a.StartPosition = FormStartPosition.CenterParent;
                if (dialog_a.ShowDialog() == DialogResult.Cancel)
                {
                    dialog_a.Close();
                    dialog_a.Dispose();
                    return;
                }
                else
                {
                    dialog_a.Close();
                    dialog_a.Dispose();
                }
            }
            // Frame layout: two 0xff header bytes, then the ID shifted left one bit plus BIT_READ,
            // then 0x3, 0x0, 0x21 and a checksum. Precedence makes the checksum 0xff minus (sum of
            // bytes 2..5 mod 0x100); for example, if those bytes sum to 0x126, then 0x126 % 0x100
            // = 0x26 and the checksum is 0xff - 0x26 = 0xD9. ToByte throws OverflowException if
            // the shifted ID plus BIT_READ exceeds 255.
            bData[0] = 0xff; bData[1] = 0xff; bData[2] = System.Convert.ToByte((System.Convert.ToUInt16(Text_ID.Text) << 1) + BIT_READ); bData[3] = 0x3; bData[4] = 0x0; bData[5] = 0x21; bData[6] = System.Convert.ToByte(0xff - (System.Convert.ToUInt16(bData[2]) + System.Convert.ToUInt16(bData[3]) + System.Convert.ToUInt16(bData[4]) + System.Convert.ToUInt16(bData[5])) % 0x100);
            // When the port is not open the handler does nothing and shows no message.
            if (FlagIsComOpen == 1)//复位设备
            {
                // Only the two 0xff header bytes are sent, five times with 20 ms gaps, and each
                // write waits for the output buffer to drain first.
                for (byte i = 0; i < 5; i++) { while (com.BytesToWrite != 0) { } com.Write(bData, 0, 2); Thread.Sleep(20); }
                while (com.BytesToWrite != 0) { }
                // Retries until CommandSendCommon returns 0, so a device that never acknowledges
                // keeps the form frozen here.
                while (CommandSendCommon(System.Convert.ToByte(Text_ID.Text), SPID_RS) != 0) { }//复位到出厂操作
                // The 500 ms pause separates the reset command from the second burst of header
                // bytes.
                Thread.Sleep(500);
                for (byte i = 0; i < 5; i++) { while (com.BytesToWrite != 0) { } com.Write(bData, 0, 2); Thread.Sleep(20); }//停止
                while (com.BytesToWrite != 0) { }

                // Clearing stale input here means the byte count measured next belongs only to the
                // reply to this request.
                com.DiscardInBuffer();
                com.Write(bData, 0, bData.Length);

                // Polls BytesToRead every ReadDelay ms until two readings in a row match, i.e. no
                // new byte arrived during one interval; t1 then holds the reply length.
                int t1 = 0;//设备响应命令
                Thread.Sleep(ReadDelay);
                while (t1 != com.BytesToRead) { t1 = com.BytesToRead; Thread.Sleep(ReadDelay); };
                // Only a reply of exactly ALL_BYTES is parsed; a shorter or longer one is treated
                // as a failed connection.
                if (t1 == ALL_BYTES)
                {
                    // The last slot is zeroed so it can accumulate the sum of bytes 2 through
                    // ALL_BYTES-2, mod 0x100.
                    sDataGet[ALL_BYTES - 1] = 0;
                    sDataGet[0] = System.Convert.ToByte(com.ReadByte());
                    sDataGet[1] = System.Convert.ToByte(com.ReadByte());
                    // Both header bytes must be 0xff; any other value falls to the failure message
                    // with the rest of the reply left unread until the discard below.
                    if (sDataGet[0] == 0xff)
                    {
                        if (sDataGet[1] == 0xff)
                        {
                            Messages.Text = "";
                            // Each data byte is stored, added to the checksum, and echoed into
                            // Messages separated by " / "; a later success or failure message
                            // replaces that echo.
                            for (byte i = 2; i < (ALL_BYTES - 1); i++)
                            {
                                sDataGet[i] = System.Convert.ToByte(com.ReadByte());
                                sDataGet[ALL_BYTES - 1] = System.Convert.ToByte((System.Convert.ToUInt16(sDataGet[ALL_BYTES - 1]) + System.Convert.ToUInt16(sDataGet[i])) % 0x100);
                                Messages.Text += sDataGet[i].ToString();
                                Messages.Text += " / ";
                            }
                            // The reply's final byte must equal 0xff minus the accumulated sum.
                            // For example, a data sum of 0x4C mod 0x100 requires a final byte of
                            // 0xB3.
                            if (System.Convert.ToByte(com.ReadByte()) == (0xff - sDataGet[ALL_BYTES - 1]))//处理数据
                            {
                                // A zero byte 5 shows baud mode "0" and leaves its slider usable;
                                // any other value shows "20" and locks it.
                                if (sDataGet[5] == 0)
                                {
                                    Text_BaudMode.Text = "0"; HSB_BaudMode.Enabled = true;
                                }
                                else
                                {
                                    Text_BaudMode.Text = "20"; HSB_BaudMode.Enabled = false;
                                }
                                // These three modes and the soft start value are reset to fixed
                                // defaults rather than read from the reply.
                                Text_TransmitMode.Text = "20";
                                Text_WriteMode.Text = "0";
                                Text_SoftStart.Text = "20";
                                Text_HardWare.Text = "V";
                                // The version byte is split into its high and low nibble, each
                                // printed in decimal: 0x12 shows "V12", while 0x1A shows "V110"
                                // because the low nibble 10 prints as two digits.
                                Text_HardWare.Text += System.Convert.ToString(sDataGet[9] / 16);
                                Text_HardWare.Text += System.Convert.ToString(sDataGet[9] % 16);
                                Text_SoftWare.Text = "V";
                                Text_SoftWare.Text += System.Convert.ToString(sDataGet[10] / 16);
                                Text_SoftWare.Text += System.Convert.ToString(sDataGet[10] % 16);
                                // The reply's own ID replaces the typed one, so a connection made
                                // with a shared address leaves the device's real ID in the box.
                                Text_ID.Text = System.Convert.ToString(sDataGet[12]);
                                Text_PWM_Cycle.Text = System.Convert.ToString(sDataGet[13]);
                                // PWM limits are 16-bit little-endian pairs, low byte first: bytes
                                // 0xF4 and 0x01 give (0x01 << 8) + 0xF4 = 500.
                                Text_PWM_Min.Text = System.Convert.ToString((System.Convert.ToUInt16(sDataGet[15]) << 8) + System.Convert.ToUInt16(sDataGet[14]));
                                Text_PWM_Max.Text = System.Convert.ToString((System.Convert.ToUInt16(sDataGet[17]) << 8) + System.Convert.ToUInt16(sDataGet[16]));
                                // Reply bytes 18 to 27 are the ten channel values, stored both in
                                // Parameter and in the PCH boxes; bytes 28 to 37 below are the ten
                                // velocities.
                                Parameter.Channel1 = sDataGet[18]; Text_PCH1.Text = System.Convert.ToString(sDataGet[18]);
                                Parameter.Channel2 = sDataGet[19]; Text_PCH2.Text = System.Convert.ToString(sDataGet[19]);
                                Parameter.Channel3 = sDataGet[20]; Text_PCH3.Text = System.Convert.ToString(sDataGet[20]);
                                Parameter.Channel4 = sDataGet[21]; Text_PCH4.Text = System.Convert.ToString(sDataGet[21]);
                                Parameter.Channel5 = sDataGet[22]; Text_PCH5.Text = System.Convert.ToString(sDataGet[22]);
                                Parameter.Channel6 = sDataGet[23]; Text_PCH6.Text = System.Convert.ToString(sDataGet[23]);
                                Parameter.Channel7 = sDataGet[24]; Text_PCH7.Text = System.Convert.ToString(sDataGet[24]);
                                Parameter.Channel8 = sDataGet[25]; Text_PCH8.Text = System.Convert.ToString(sDataGet[25]);
                                Parameter.Channel9 = sDataGet[26]; Text_PCH9.Text = System.Convert.ToString(sDataGet[26]);
                                Parameter.Channel10 = sDataGet[27]; Text_PCH10.Text = System.Convert.ToString(sDataGet[27]);
                                Parameter.Velocity1 = sDataGet[28]; Text_SCH1.Text = System.Convert.ToString(sDataGet[28]);
                                Parameter.Velocity2 = sDataGet[29]; Text_SCH2.Text = System.Convert.ToString(sDataGet[29]);
                                Parameter.Velocity3 = sDataGet[30]; Text_SCH3.Text = System.Convert.ToString(sDataGet[30]);
                                Parameter.Velocity4 = sDataGet[31]; Text_SCH4.Text = System.Convert.ToString(sDataGet[31]);
                                Parameter.Velocity5 = sDataGet[32]; Text_SCH5.Text = System.Convert.ToString(sDataGet[32]);
                                Parameter.Velocity6 = sDataGet[33]; Text_SCH6.Text = System.Convert.ToString(sDataGet[33]);
                                Parameter.Velocity7 = sDataGet[34]; Text_SCH7.Text = System.Convert.ToString(sDataGet[34]);
                                Parameter.Velocity8 = sDataGet[35]; Text_SCH8.Text = System.Convert.ToString(sDataGet[35]);
                                Parameter.Velocity9 = sDataGet[36]; Text_SCH9.Text = System.Convert.ToString(sDataGet[36]);
                                Parameter.Velocity10 = sDataGet[37]; Text_SCH10.Text = System.Convert.ToString(sDataGet[37]);
                                // Success enables the device controls; Button_Action stays
                                // disabled until Send is used in write mode "20".
                                Button_Factory.Enabled = true; Button_EEPSAV.Enabled = true; Button_ServoCDN.Enabled = true; Button_Send.Enabled = true; Button_SetID.Enabled = true; Button_Play.Enabled = true;
                                HSB_TransmitMode.Enabled = true; HSB_WriteMode.Enabled = true; HSB_SoftStart.Enabled = true;
                                Text_PWM_Cycle.Enabled = true; Text_PWM_Min.Enabled = true; Text_PWM_Max.Enabled = true;
                                Messages.Text = "连接成功";
                            }
                            else
                            {
                                Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确（当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备）";
                            }
                        }
                        else
                        { Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确（当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备）"; }
                    }
                    else
                    { Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确（当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备）"; }
                    // Whatever is left in the input buffer is dropped so the next command starts
                    // with an empty buffer.
                    com.DiscardInBuffer();
                }
                else
                { Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确（当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备）"; com.DiscardInBuffer(); }
            }
        }
        private void Button_Send_Click(object sender, EventArgs e)
        {
            // Same "0" prefix trick as the baud check: an empty box becomes 0 and is rejected by
            // the range check instead of throwing.
            if (System.Convert.ToInt16("0" + Text_PWM_Cycle.Text) < PWMCycleMin || System.Convert.ToInt16("0" + Text_PWM_Cycle.Text) > PWMCycleMax) { Messages.Text = "请检查PWM周期"; return; }
            SendDataControl();
            // In write mode "20" the data just sent still has to be applied, so Execute is enabled
            // for that step.
            if (Text_WriteMode.Text == "20") { Button_Action.Enabled = true; }
        }
        private void Button_Factory_Click(object sender, EventArgs e)
        {
            // Retries the SPID_FC command until CommandSendCommon returns 0, blocking the form
            // meanwhile.
            do { } while (CommandSendCommon(System.Convert.ToByte(Text_ID.Text), SPID_FC) != 0);
            // After the command, every device control is disabled, so the user has to connect
            // again before sending anything else.
            Button_Factory.Enabled = false; Button_EEPSAV.Enabled = false; Button_Action.Enabled = false; Button_ServoCDN.Enabled = false; Button_Send.Enabled = false; Button_SetID.Enabled = false;
            HSB_BaudMode.Enabled = false;
            HSB_TransmitMode.Enabled = false; HSB_WriteMode.Enabled = false; HSB_SoftStart.Enabled = false;
            Text_PWM_Cycle.Enabled = false; Text_PWM_Min.Enabled = false; Text_PWM_Max.Enabled = false;
        }
        private void Button_EEPSAV_Click(object sender, EventArgs e)
        {
            // Same retry-then-lock pattern as Factory, with the SPID_EE command.
            do { } while (CommandSendCommon(System.Convert.ToByte(Text_ID.Text), SPID_EE) != 0);
            Button_Factory.Enabled = false; Button_EEPSAV.Enabled = false; Button_Action.Enabled = false; Button_ServoCDN.Enabled = false; Button_Send.Enabled = false; Button_SetID.Enabled = false;
            HSB_BaudMode.Enabled = false;
            HSB_TransmitMode.Enabled = false; HSB_WriteMode.Enabled = false; HSB_SoftStart.Enabled = false;
            Text_PWM_Cycle.Enabled = false; Text_PWM_Min.Enabled = false; Text_PWM_Max.Enabled = false;
        }
        private void Button_Action_Click(object sender, EventArgs e)
        {
            // SPID_AC goes to address 0, which the connection message describes as the broadcast
            // address. It is tried once, and a failure leaves Execute enabled so it can be pressed
            // again.
            if (CommandSendCommon(0, SPID_AC) != 0) { Messages.Text = "执行之前的非即时写操作失败"; return; }
            Button_Action.Enabled = false;
            // Moving focus away keeps keyboard input off the now-disabled button.
            Messages.Focus();
        }
        private void Button_ServoCDN_Click(object sender, EventArgs e)
        {
            // Sends CMD_CLOCK_CDN once through CommandSendPrivate; a nonzero result only shows the
            // clock-sync failure message.
            if (CommandSendPrivate(System.Convert.ToByte(Text_ID.Text), CMD_CLOCK_CDN) != 0) { Messages.Text = "时钟同步失败"; }
        }
        private void Button_SetID_Click(object sender, EventArgs e)
        {
            // An ID of 0 is refused outright; any other ID needs confirmation in the warning
            // dialog first.
            if (System.Convert.ToUInt16(Text_ID.Text) != 0)
            {
                WarnSound.Play();
                Dialog_1_CN dialog_a = new Dialog_1_CN();
                dialog_a.StartPosition = FormStartPosition.CenterParent;
                if (dialog_a.ShowDialog() == DialogResult.Cancel)
                {
                    dialog_a.Close(); dialog_a.Dispose(); return;
                }
                else
                {
                    dialog_a.Close();
                    dialog_a.Dispose();
                    // If CommandSendSetID fails, the handler stops here and the SPID_EE save below
                    // is never sent.
                    if (CommandSendSetID() != 0) { Messages.Text = "地址设置失败"; return; }
                    // The save command goes to address 0 and is retried until it succeeds,
                    // blocking the form.
                    do { } while (CommandSendCommon(0, SPID_EE) != 0);
                    Messages.Text = "地址设置成功";
                }
            }
            else
            { Messages.Text = "地址设置失败"; }
        }
        private void Button_ListShow_Click(object sender, EventArgs e)
        {
            Button_ListShow.Visible = false; Button_ListShow.Enabled = false;
            Button_ListHide.Visible = true; Button_ListHide.Enabled = true;
            // The form starts at 494 px and grows 1 px per step for 210 steps, ending at 704 px,
            // the height that ListHide starts from. The top edge moves up 1 px on each odd step,
            // 105 px in all, so the window expands upward.
            this.Height = 494;
            for (ushort i = 0; i < 210; i++)
            { this.Location = new Point(Location.X, Location.Y - i % 2); this.Height += 1; Thread.Sleep(1); }
            // The list panel controls are shown only after the animation, so they appear at full
            // size.
            Back_TextDelay.Visible = true; Back_Index.Visible = true; Back_Delay.Visible = true;
            Text_Index.Visible = true; Text_Delay.Visible = true; Text_List.Visible = true; Back_ListHide.Visible = true;
            Button_Open.Visible = true; Button_Save.Visible = true; Button_Clear.Visible = true; Button_Load.Visible = true; Button_Update.Visible = true; Button_Add.Visible = true; Button_Delete.Visible = true; Button_Play.Visible = true;
            Button_ListHide.Focus();
        }
        private void Button_ListHide_Click(object sender, EventArgs e)
        {
            Button_ListHide.Visible = false; Button_ListHide.Enabled = false;
            Button_ListShow.Visible = true; Button_ListShow.Enabled = true;
            Back_TextDelay.Visible = false; Back_Index.Visible = false; Back_Delay.Visible = false;
            Text_Index.Visible = false; Text_Delay.Visible = false; Text_List.Visible = false; Back_ListHide.Visible = false;
            Button_Open.Visible = false; Button_Save.Visible = false; Button_Clear.Visible = false; Button_Load.Visible = false; Button_Update.Visible = false; Button_Add.Visible = false; Button_Delete.Visible = false; Button_Play.Visible = false;
            // The file picker is also hidden, so no picker is left floating over the collapsed
            // form.
            File_List.Visible = false; Button_FileListClose.Visible = false;
            this.Height = 704;
            // Mirrors ListShow: 210 one-pixel steps take the form from 704 px back to 494 px, and
            // it moves down 105 px.
            for (ushort i = 0; i < 210; i++)//界面动画
            { this.Location = new Point(Location.X, Location.Y + i % 2); this.Height -= 1; Thread.Sleep(1); }
        }
        private void Text_List_MouseEnter(object sender, EventArgs e)
        {
        }
        private void Text_List_MouseLeave(object sender, EventArgs e)
        {
        }
        private void Text_List_Click(object sender, EventArgs e)
        {
            // On a non-empty list, a click selects the whole line under the caret and records that
            // line number as the current index used by Load, Update, Add and Delete.
            if (Text_List.Text != string.Empty)
            {
                Text_List.SelectionStart = Text_List.GetFirstCharIndexOfCurrentLine();
                int a = Text_List.Lines[Text_List.GetLineFromCharIndex(Text_List.SelectionStart)].Length;
                Text_List.Select(Text_List.SelectionStart, a);
                Text_Index.Text = Text_List.GetLineFromCharIndex(Text_List.SelectionStart).ToString();
            }
        }
        private void Button_Clear_Click(object sender, EventArgs e)
        {
            Text_List.Clear();
            Text_Index.Text = "0";
        }
        private void Button_Load_Click(object sender, EventArgs e)
        {
            if (Text_List.Text != string.Empty)
            {
                // Semicolons are turned into commas and spaces are dropped, so either separator
                // works in a saved line.
                string a = Text_List.Lines[Text_List.GetLineFromCharIndex(Text_List.SelectionStart)].Replace(";", ",").Replace(" ", "");
                // A valid frame has exactly 26 commas, which gives 27 fields: fields 0 to 25 are
                // frame bytes and field 26 is the delay in milliseconds.
                if (System.Text.RegularExpressions.Regex.Matches(a, ",").Count == 26)
                {
                    string[] str = a.Split(',');
                    // IsLoad counts how many of the 20 channel and velocity boxes differ from the
                    // line, then drops by one if any differ: 3 mismatches leave IsLoad at 2, and
                    // none leave it at 0.
                    IsLoad = 0;
                    if (Text_PCH1.Text != str[5]) IsLoad++;
                    if (Text_PCH2.Text != str[6]) IsLoad++;
                    if (Text_PCH3.Text != str[7]) IsLoad++;
                    if (Text_PCH4.Text != str[8]) IsLoad++;
                    if (Text_PCH5.Text != str[9]) IsLoad++;
                    if (Text_PCH6.Text != str[10]) IsLoad++;
                    if (Text_PCH7.Text != str[11]) IsLoad++;
                    if (Text_PCH8.Text != str[12]) IsLoad++;
                    if (Text_PCH9.Text != str[13]) IsLoad++;
                    if (Text_PCH10.Text != str[14]) IsLoad++;
                    if (Text_SCH1.Text != str[15]) IsLoad++;
                    if (Text_SCH2.Text != str[16]) IsLoad++;
                    if (Text_SCH3.Text != str[17]) IsLoad++;
                    if (Text_SCH4.Text != str[18]) IsLoad++;
                    if (Text_SCH5.Text != str[19]) IsLoad++;
                    if (Text_SCH6.Text != str[20]) IsLoad++;
                    if (Text_SCH7.Text != str[21]) IsLoad++;
                    if (Text_SCH8.Text != str[22]) IsLoad++;
                    if (Text_SCH9.Text != str[23]) IsLoad++;
                    if (Text_SCH10.Text != str[24]) IsLoad++;
                    if (IsLoad != 0) IsLoad--;
                    // Field 2 is the address byte, ID << 1 plus a low bit, so shifting right
                    // restores the ID: 0x05 gives 2.
                    Text_ID.Text = (System.Convert.ToUInt16(str[2]) >> 1).ToString();
                    Text_PCH1.Text = str[5];
                    Text_PCH2.Text = str[6];
                    Text_PCH3.Text = str[7];
                    Text_PCH4.Text = str[8];
                    Text_PCH5.Text = str[9];
                    Text_PCH6.Text = str[10];
                    Text_PCH7.Text = str[11];
                    Text_PCH8.Text = str[12];
                    Text_PCH9.Text = str[13];
                    Text_PCH10.Text = str[14];
                    Text_SCH1.Text = str[15];
                    Text_SCH2.Text = str[16];
                    Text_SCH3.Text = str[17];
                    Text_SCH4.Text = str[18];
                    Text_SCH5.Text = str[19];
                    Text_SCH6.Text = str[20];
                    Text_SCH7.Text = str[21];
                    Text_SCH8.Text = str[22];
                    Text_SCH9.Text = str[23];
                    Text_SCH10.Text = str[24];
                    Text_Delay.Text = str[26];
                    Messages.Text = "载入成功";
                }
                else { Messages.Text = "载入失败"; }
            }
            else { Messages.Text = "载入失败"; }
        }
        private void Button_Update_Click(object sender, EventArgs e)
        {
            if (Text_List.Text != string.Empty)
            {
                string[] Lines_List;
                string Lines_NEW;
                // Line breaks are reduced to "\n" and then turned into '@' so one Split on '@'
                // yields the logical lines, including an empty last line after a trailing break.
                Lines_List = Text_List.Text.Replace("\r", "").Replace("\n", "@").Split('@');
                Lines_NEW = "";
                for (int i = 0; i < Lines_List.Length; i++)
                {
                    // Only the line at Text_Index is replaced with AddMotion(); an index outside
                    // the list leaves the text unchanged even though success is reported.
                    if (i == System.Convert.ToInt32(Text_Index.Text))
                    {
                        // Lines are joined with "\r\n" and no break is added after the last one,
                        // so the line count stays the same.
                        Lines_NEW +=AddMotion()+ (i == (Lines_List.Length - 1) ? "" : "\r\n");
                    }
                    else
                        Lines_NEW += Lines_List[i]+ (i == (Lines_List.Length - 1) ? "" : "\r\n");
                }
                Text_List.Text = Lines_NEW;
                Messages.Text = "更新成功";
            }
            else { Messages.Text = "更新失败"; }
        }
        private void Button_Delete_Click(object sender, EventArgs e)
        {
            string[] Lines_List;
            string Lines_NEW;
            Lines_List = Text_List.Text.Replace("\r", "").Replace("\n", "@").Split('@');
            Lines_NEW = "";
            for (int i = 0; i < Lines_List.Length; i++)
            {
                // The line at the current index is skipped; every other line is copied with "\r\n"
                // after it unless it is the last line.
                if (i == System.Convert.ToInt32(Text_Index.Text))
                {
                }
                else
                {
                    // When the last line is deleted, the line before it becomes the new last line
                    // and gets no trailing break. For lines a, b, c with index 2, the result is
                    // "a\r\nb".
                    if (Lines_List.Length - 1 == System.Convert.ToInt32(Text_Index.Text))
                    {
                        if (i == Lines_List.Length - 2)
                        {
                            Lines_NEW += Lines_List[i];
                        }
                        else
                        Lines_NEW += Lines_List[i] + (i == (Lines_List.Length - 1) ? "" : "\r\n");
                    }
                    else
                        Lines_NEW += Lines_List[i] + (i == (Lines_List.Length - 1) ? "" : "\r\n");
                }
            }
            Text_List.Text = Lines_NEW;
            // The index moves back one line so it points at a line that still exists, stopping at
            // 0.
            if (Text_Index.Text != "0")
            {
                Text_Index.Text = (System.Convert.ToInt32(Text_Index.Text) - 1).ToString();
            }
        }
        private void Button_Add_Click(object sender, EventArgs e)
        {
            if (Text_List.Text != string.Empty)
            {
                string[] Lines_List;
                string Lines_NEW;
                Lines_List = Text_List.Text.Replace("\r", "").Replace("\n", "@").Split('@');
                Lines_NEW = "";
                int Index = System.Convert.ToInt32(Text_Index.Text);
                for (int i = 0; i < Lines_List.Length; i++)
                {
                    Lines_NEW += Lines_List[i];
                    // Every line gets a break after it except the original last line, which gets
                    // one only when the new frame is appended after it. For a, b, c with index 1
                    // the result is "a\r\nb\r\nM\r\nc"; with index 2 it is "a\r\nb\r\nc\r\nM".
                    if (!((i == Lines_List.Length - 1)
                        && (Index != Lines_List.Length - 1)))
                    {
                        Lines_NEW += "\r\n";
                    }
                    if (i == Index)
                    {
                        Lines_NEW += AddMotion();
                        Lines_NEW += Index == (Lines_List.Length - 1) ? "" : "\r\n";
                    }
                }
                Text_List.Text = Lines_NEW;
                // The index advances to the newly inserted line, so repeated Adds build frames in
                // order.
                Text_Index.Text = (System.Convert.ToInt32(Text_Index.Text) + 1).ToString();
            }
            else
                Text_List.Text = AddMotion();
        }
        private void Button_Open_Click(object sender, EventArgs e)
        {
            File_List.Visible = true; File_List.Focus(); Button_FileListClose.Visible = true;
            File_List.Items.Clear();
            // Only ".gf" files directly in the application folder are listed, by file name without
            // the folder path.
            string[] allFiles = Directory.GetFiles(Application.StartupPath, "*.gf", SearchOption.TopDirectoryOnly);
            for (int i = 0; i < allFiles.Length; i++)
            {
                FileInfo fi = new FileInfo(allFiles[i]);
                File_List.Items.Add(fi.Name);
            }
        }
        private void File_List_Click(object sender, EventArgs e)
        {
            File_List.Items.Clear();
            // Each click rebuilds the list from the folder so files saved meanwhile appear.
            string[] allFiles = Directory.GetFiles(Application.StartupPath, "*.gf", SearchOption.TopDirectoryOnly);
            for (int i = 0; i < allFiles.Length; i++)
            {
                FileInfo fi = new FileInfo(allFiles[i]);
                File_List.Items.Add(fi.Name);
            }
        }
        private void File_List_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty File_List.Text, as when nothing is selected, skips loading; either way the
            // picker closes.
            if (File_List.Text != string.Empty)
            {
                // The file is read as plain text and replaces the whole motion list.
                Text_List.LoadFile(Application.StartupPath + "\\" + File_List.Text, RichTextBoxStreamType.PlainText);
            }
            File_List.Visible = false; Button_FileListClose.Visible = false;
        }
        private void Button_FileListClose_Click(object sender, EventArgs e)
        {
            File_List.Visible = false; Button_FileListClose.Visible = false;
        }
        private void Button_Save_Click(object sender, EventArgs e)
        {
            File_List.Visible = false; Button_FileListClose.Visible = false;
            Dialog_2_CN dialog_a = new Dialog_2_CN();
            dialog_a.StartPosition = FormStartPosition.Manual;
            // The name dialog is placed at a fixed offset from the form's top-left corner, not
            // centered.
            dialog_a.Location = new Point(this.Location.X + 290, this.Location.Y + 506);
            if (dialog_a.ShowDialog() == DialogResult.Cancel)
            {
                dialog_a.Close();
                dialog_a.Dispose();
            }
            else
            {
                // The name is read before the dialog is disposed; an empty name saves nothing.
                string FileName = dialog_a.FileName_List.Text;
                dialog_a.Close();
                dialog_a.Dispose();
                if (FileName != string.Empty)
                {
                    // Any existing file of that name is removed first, so the save always writes a
                    // fresh file with the ".gf" extension.
                    File.Delete(Application.StartupPath + "\\" + FileName + ".gf");
                    Text_List.SaveFile(Application.StartupPath + "\\" + FileName + ".gf", RichTextBoxStreamType.PlainText);
                }
            }
        }
        private void Button_Play_Click(object sender, EventArgs e)
        {
            if (Text_List.Text != string.Empty)
            {
                // One 26-byte buffer is reused for every frame; it is fully overwritten before
                // each send.
                byte[] a = new byte[26];
                for (int i = 0; i < Text_List.Lines.Length; i++)
                {
                    string str = Text_List.Lines[i].Replace(";", ",").Replace(" ", "");
                    // Each line is highlighted and its index shown, and the explicit Refresh calls
                    // repaint these while the loop keeps the UI thread busy.
                    Text_Index.Text = i.ToString();
                    Text_List.Focus();
                    Text_List.Select(Text_List.GetFirstCharIndexFromLine(i), Text_List.Lines[i].Length);
                    Text_Index.Refresh(); Text_Delay.Refresh();
                    // Lines without exactly 26 commas are skipped with no delay.
                    if (System.Text.RegularExpressions.Regex.Matches(str, ",").Count == 26)
                    {
                        string[] str1 = str.Split(',');

                        // Each field is parsed as Int16 and reduced mod 256: "300" becomes 44. A
                        // negative field keeps its sign after %, and ToByte then throws
                        // OverflowException.
                        for (int j = 0; j < 26; j++)
                            a[j] = System.Convert.ToByte(System.Convert.ToInt16(str1[j]) % 256);
                        while (com.BytesToWrite != 0) { }
                        // Transmit mode "0" writes the frame three times in a row; any other mode
                        // writes it once.
                        if (Text_TransmitMode.Text == "0")
                        {
                            com.Write(a, 0, a.Length);
                            com.Write(a, 0, a.Length);
                            com.Write(a, 0, a.Length);
                        }
                        else
                        {
                            com.Write(a, 0, a.Length);
                        }
                        // Field 26 gives the pause in milliseconds before the next line is sent.
                        Thread.Sleep(System.Convert.ToInt32(str1[26]));
                    }
                }
            }
        }
        private void Text_Delay_TextChanged(object sender, EventArgs e)
        {
            // Any text that does not match the regex field is replaced with 1000; setting Text
            // raises this event once more for the new value.
            if (!regex.IsMatch(Text_Delay.Text))
            {
                Text_Delay.Text = System.Convert.ToString(1000);
            }
        }
        private void Button_Load_MouseHover(object sender, EventArgs e)
        {
            // Hover hints in Messages: Load puts the current line's frame into the sliders; each
            // MouseLeave clears the hint.
            Messages.Text = "将当前索引对应的动作代码载入滑动条";
        }
        private void Button_Load_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }
        private void Button_Update_MouseHover(object sender, EventArgs e)
        {
            // Update writes the slider values back into the current line.
            Messages.Text = "将滑动条的数据更新到当前索引对应的动作代码";
        }
        private void Button_Update_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }
        private void Button_Add_MouseHover(object sender, EventArgs e)
        {
            // Add inserts a new frame after the current line.
            Messages.Text = "在当前索引之后添加一组新的动作代码";
        }
        private void Button_Add_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }
        private void Button_Delete_MouseHover(object sender, EventArgs e)
        {
            // Delete removes the current line.
            Messages.Text = "删除当前索引对应的动作代码";
        }
        private void Button_Delete_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }       
        private void Back_PWM_Min_MouseHover(object sender, EventArgs e)
        {
            // The PWM minimum only reaches the device through Send in control transmit mode,
            // followed by Execute for a non-immediate write.
            Messages.Text = "欲设置该参数，请在控制传输模式下，点击“发送”按钮（若为非即时写，请继续点击“执行”按钮）";
        }
        private void Back_PWM_Min_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }
        private void Back_PWM_Max_MouseHover(object sender, EventArgs e)
        {
            // Same hint for the PWM maximum.
            Messages.Text = "欲设置该参数，请在控制传输模式下，点击“发送”按钮（若为非即时写，请继续点击“执行”按钮）";
        }
        private void Back_PWM_Max_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }        
        private void Timer_ListShowHide_Tick(object sender, EventArgs e)
        {
            // Each tick toggles the image of an unfocused list button on or off, making it blink;
            // a focused button keeps its current image.
            if (!Button_ListShow.Focused)
            {
                if (Button_ListShow.Image != null)
                {
                    Button_ListShow.Image = null;
                }
                else
                {
                    Button_ListShow.Image = Properties.Resources.Button_ListShow;
                }
            }
            if (!Button_ListHide.Focused)
            {
                if (Button_ListHide.Image != null)
                {
                    Button_ListHide.Image = null;
                }
                else
                {
                    Button_ListHide.Image = Properties.Resources.Button_ListHide;
                }
            }
        }
        private void Button_ListShow_MouseHover(object sender, EventArgs e)
        {
            // Hovering focuses the button and sets its image, which stops the timer's blinking
            // while the pointer is over it.
            Button_ListShow.Focus();
            Button_ListShow.Image = Properties.Resources.Button_ListShow;
        }
        private void Button_ListShow_MouseLeave(object sender, EventArgs e)
        {
            // Moving focus to Messages on leave lets the timer resume blinking this button.
            Messages.Focus();
        }
        private void Button_ListHide_MouseHover(object sender, EventArgs e)
        {
            // Same hover behavior for the hide button.
            Button_ListHide.Focus();
            Button_ListHide.Image = Properties.Resources.Button_ListHide;
        }
        private void Button_ListHide_MouseLeave(object sender, EventArgs e)
        {
            // Returns focus to Messages so the hide button blinks again.
            Messages.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose and only if it was
            // created; the base class then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
