/*
 * Event handlers for a form that drives a device over the serial port `com`. Connect sends a fixed
 * 7-byte read frame and checks the checksum of the fixed-length reply. It then copies the reply
 * into the ID, PWM, version, channel and velocity boxes and into `Parameter`, and enables the
 * command buttons. The other device buttons each send one command addressed by the number in
 * Text_ID, through CommandSendCommon, CommandSendPrivate or CommandSendSetID. Factory and EEPSAV
 * disable the controls again, so Connect must be run once more. The list section slides the window
 * open or closed and edits Text_List as CRLF-separated motion lines, with Text_Index holding the
 * zero-based line that Load, Update, Add and Delete act on.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Media;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace ZenvoVel
{
    public partial class ManShow_RC1_CN : Form
    {
        private void Button_Connect_Click(object sender, EventArgs e)
        {
            // Outgoing read frame: bytes 0–1 are a 0xFF 0xFF header, byte 2 holds the address with
            // the read flag, bytes 3–5 are fixed values and byte 6 is the checksum.
            Byte[] lData = new Byte[7];
            // Reply buffer. Its last slot is not filled from the port; it holds the running byte
            // sum that the reply checksum is checked against.
            Byte[] lReadData = new Byte[ALL_BYTES];

            Byte i;
            int Reading_n;

            Dialog_1_CN Dialog_1;

            // The "0" prefix makes an empty box parse as 0, which then fails the range check
            // instead of throwing.
            if ((Convert.ToInt32("0" + Text_BaudRate.Text) < BaudRateMin) || (Convert.ToInt32("0" + Text_BaudRate.Text) > BaudRateMax))
            {
                Messages.Text = "请检查波特率";
            }
            else
            {
                // Text_ID must parse as a ushort or Convert throws. When it equals IdMin, a
                // warning sound and a modal confirmation are shown, and Cancel leaves the handler
                // before anything is sent.
                if (Convert.ToUInt16(Text_ID.Text) == IdMin)
                {
                    WarnSound.Play();
                    Dialog_1 = new Dialog_1_CN();
                    Dialog_1.StartPosition = FormStartPosition.CenterParent;
                    if (Dialog_1.ShowDialog() == DialogResult.Cancel)
                    {
                        Dialog_1.Close();
                        Dialog_1.Dispose();
                        return;
                    }
                    Dialog_1.Close();
                    Dialog_1.Dispose();

                }
                lData[0] = 0xFF;
                lData[1] = 0xFF;
                // The ID is shifted left one bit and BIT_READ is added to it, so ID 5 becomes 10 +
                // BIT_READ. The result must fit in a byte, so IDs of 128 and above make
                // Convert.ToByte throw.
                lData[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_READ);
                lData[3] = 3;
                lData[4] = 0;
                lData[5] = 61;
                // Checksum is 0xFF minus the low byte of the sum of bytes 2–5. For example, if
                // byte 2 were 3, the sum is 3+3+0+61 = 67, giving 255−67 = 188.
                lData[6] = (Byte)(0xFF - ((Convert.ToUInt16(lData[2]) + Convert.ToUInt16(lData[3]) + Convert.ToUInt16(lData[4]) + Convert.ToUInt16(lData[5])) % 256));
                // When the port is not open, the handler ends here without sending anything or
                // changing Messages.
                if (FlagIsComOpen == 1)//如果串口成功打开
                {
                    // Five times, only the two 0xFF header bytes are written, with 20 ms between
                    // writes. Each write first waits for the output buffer to drain.
                    for (i = 0; i < 5; i++)
                    {
                        while (com.BytesToWrite != 0) ;
                        com.Write(lData, 0, 2);
                        Thread.Sleep(20);
                    }
                    while (com.BytesToWrite != 0) ;
                    while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_RS) != 0) ;
                    // This pause follows the SPID_RS command, which the loop above repeats until
                    // CommandSendCommon returns 0.
                    Thread.Sleep(500);
                    // A second burst of five 0xFF 0xFF pairs after the pause, identical to the
                    // first one.
                    for (i = 0; i < 5; i++)
                    {
                        while (com.BytesToWrite != 0) ;
                        com.Write(lData, 0, 2);
                        Thread.Sleep(20);
                    }
                    while (com.BytesToWrite != 0) ;
                    // Stale input is dropped just before the full frame goes out, so the byte
                    // count below covers only the reply to this frame.
                    com.DiscardInBuffer();
                    com.Write(lData, 0, lData.Length);

                    // Reply collection: after one ReadDelay, BytesToRead is sampled every
                    // ReadDelay until two samples match. For example, 0 → 30 → 67 → 67 stops at
                    // 67. If nothing arrived, the loop never runs and the count stays 0.
                    Reading_n = 0;
                    //等待数据传送完成
                    Thread.Sleep(ReadDelay);
                    while (Reading_n != com.BytesToRead)
                    {
                        Reading_n = com.BytesToRead;
                        Thread.Sleep(ReadDelay);
                    }
                    // Only a reply of exactly ALL_BYTES bytes is parsed. A shorter or longer reply
                    // goes to the failure message. Fields are read up to index 65, so the frame
                    // must be at least that long.
                    if (Reading_n == ALL_BYTES)//当接收到预期字节数时
                    {
                        // The checksum accumulator is cleared before summing, because the array
                        // slot is reused as the running total.
                        lReadData[ALL_BYTES - 1] = 0;
                        lReadData[0] = Convert.ToByte(com.ReadByte());
                        lReadData[1] = Convert.ToByte(com.ReadByte());
                        // Both header bytes must be 0xFF. Of the two else branches below, the
                        // first belongs to the second-byte test and the second to the first-byte
                        // test; both give the same failure message.
                        if (lReadData[0] == 0xFF) if (lReadData[1] == 0xFF)
                            {
                                // Messages is cleared and then receives every payload byte (index
                                // 2 up to ALL_BYTES−2) as a decimal value followed by " / ".
                                Messages.Text = "";
                                for (i = 2; i < ALL_BYTES - 1; i++)
                                {
                                    lReadData[i] = Convert.ToByte(com.ReadByte());
                                    // Byte sum kept modulo 256, the same way the outgoing checksum
                                    // is formed.
                                    lReadData[ALL_BYTES - 1] = Convert.ToByte((Convert.ToUInt16(lReadData[ALL_BYTES - 1]) + Convert.ToUInt16(lReadData[i])) % 256);
                                    Messages.Text += lReadData[i].ToString();
                                    Messages.Text += " / ";
                                }
                                // The final byte read from the port must equal 0xFF minus the
                                // payload sum. Otherwise nothing from the reply is applied and the
                                // connection is reported as failed.
                                if (Convert.ToByte(com.ReadByte()) == (0xFF - lReadData[ALL_BYTES - 1]))
                                {
                                    // A reply byte 5 of 0 shows baud mode "0" and enables its
                                    // scroll bar. Any other value shows "20" and locks the scroll
                                    // bar.
                                    if (lReadData[5] == 0)
                                    {
                                        Text_BaudMode.Text = "0";
                                        HSB_BaudMode.Enabled = true;
                                    }
                                    else
                                    {
                                        Text_BaudMode.Text = "20";
                                        HSB_BaudMode.Enabled = false;
                                    }
                                    // These three modes are reset to fixed defaults rather than
                                    // read from the reply.
                                    Text_TransmitMode.Text = "20";
                                    Text_WriteMode.Text = "0";
                                    Text_SoftStart.Text = "20";
                                    Text_HardWare.Text = "V";
                                    // Hardware and software versions print the high and low
                                    // nibbles as decimal numbers. 0x12 gives "V12", while 0x1A
                                    // gives "V1" + "10" = "V110".
                                    Text_HardWare.Text += Convert.ToString(lReadData[9] / 16); //读取硬件版本
                                    Text_HardWare.Text += Convert.ToString(lReadData[9] % 16);
                                    Text_SoftWare.Text = "V";
                                    Text_SoftWare.Text += Convert.ToString(lReadData[10] / 16);  //读取软件版本
                                    Text_SoftWare.Text += Convert.ToString(lReadData[10] % 16);
                                    // The ID box is overwritten with the address the device
                                    // reports, so every later command uses that address instead of
                                    // the one typed before connecting.
                                    Text_ID.Text = Convert.ToString(lReadData[12]);  //读取舵机序号
                                    Text_PWM_Cycle.Text = Convert.ToString(lReadData[13]);  //读取PWM周期
                                    // PWM minimum and maximum are little-endian 16-bit values. Low
                                    // byte 0xE8 and high byte 0x03 give 3×256 + 232 = 1000.
                                    Text_PWM_Min.Text = Convert.ToString((Convert.ToUInt16(lReadData[15]) << 8) + Convert.ToUInt16(lReadData[14]));  //读取最小PWM
                                    Text_PWM_Max.Text = Convert.ToString((Convert.ToUInt16(lReadData[17]) << 8) + Convert.ToUInt16(lReadData[16]));  //读取最大PWM
                                    // Reply bytes 18–41 map in order to Channel1–Channel24 and to
                                    // the PCH boxes. Each value is stored in `Parameter` and also
                                    // shown as text.
                                    Parameter.Channel1 = lReadData[18];  //读取通道数1
                                    Text_PCH1.Text = Convert.ToString(lReadData[18]);
                                    Parameter.Channel2 = lReadData[19];  //读取通道数2
                                    Text_PCH2.Text = Convert.ToString(lReadData[19]);
                                    Parameter.Channel3 = lReadData[20];  //读取通道数3
                                    Text_PCH3.Text = Convert.ToString(lReadData[20]);
                                    Parameter.Channel4 = lReadData[21];  //读取通道数4
                                    Text_PCH4.Text = Convert.ToString(lReadData[21]);
                                    Parameter.Channel5 = lReadData[22];  //读取通道数5
                                    Text_PCH5.Text = Convert.ToString(lReadData[22]);
                                    Parameter.Channel6 = lReadData[23];  //读取通道数6
                                    Text_PCH6.Text = Convert.ToString(lReadData[23]);
                                    Parameter.Channel7 = lReadData[24];  //读取通道数7
                                    Text_PCH7.Text = Convert.ToString(lReadData[24]);
                                    Parameter.Channel8 = lReadData[25];  //读取通道数8
                                    Text_PCH8.Text = Convert.ToString(lReadData[25]);
                                    Parameter.Channel9 = lReadData[26];  //读取通道数9
                                    Text_PCH9.Text = Convert.ToString(lReadData[26]);
                                    Parameter.Channel10 = lReadData[27];  //读取通道数10
                                    Text_PCH10.Text = Convert.ToString(lReadData[27]);
                                    Parameter.Channel11 = lReadData[28];  //读取通道数11
                                    Text_PCH11.Text = Convert.ToString(lReadData[28]);
                                    Parameter.Channel12 = lReadData[29];  //读取通道数12
                                    Text_PCH12.Text = Convert.ToString(lReadData[29]);
                                    Parameter.Channel13 = lReadData[30];  //读取通道数13
                                    Text_PCH13.Text = Convert.ToString(lReadData[30]);
                                    Parameter.Channel14 = lReadData[31];  //读取通道数14
                                    Text_PCH14.Text = Convert.ToString(lReadData[31]);
                                    Parameter.Channel15 = lReadData[32];  //读取通道数15
                                    Text_PCH15.Text = Convert.ToString(lReadData[32]);
                                    Parameter.Channel16 = lReadData[33];  //读取通道数16
                                    Text_PCH16.Text = Convert.ToString(lReadData[33]);
                                    Parameter.Channel17 = lReadData[34];  //读取通道数17
                                    Text_PCH17.Text = Convert.ToString(lReadData[34]);
                                    Parameter.Channel18 = lReadData[35];  //读取通道数18
                                    Text_PCH18.Text = Convert.ToString(lReadData[35]);
                                    Parameter.Channel19 = lReadData[36];  //读取通道数19
                                    Text_PCH19.Text = Convert.ToString(lReadData[36]);
                                    Parameter.Channel20 = lReadData[37];  //读取通道数20
                                    Text_PCH20.Text = Convert.ToString(lReadData[37]);
                                    Parameter.Channel21 = lReadData[38];  //读取通道数21
                                    Text_PCH21.Text = Convert.ToString(lReadData[38]);
                                    Parameter.Channel22 = lReadData[39];  //读取通道数22
                                    Text_PCH22.Text = Convert.ToString(lReadData[39]);
                                    Parameter.Channel23 = lReadData[40];  //读取通道数23
                                    Text_PCH23.Text = Convert.ToString(lReadData[40]);
                                    Parameter.Channel24 = lReadData[41];  //读取通道数24
                                    Text_PCH24.Text = Convert.ToString(lReadData[41]);
                                    // Reply bytes 42–65 map in order to Velocity1–Velocity24 and
                                    // to the SCH boxes.
                                    Parameter.Velocity1 = lReadData[42];  //读取速度1
                                    Text_SCH1.Text = Convert.ToString(lReadData[42]);
                                    Parameter.Velocity2 = lReadData[43];  //读取速度2
                                    Text_SCH2.Text = Convert.ToString(lReadData[43]);
                                    Parameter.Velocity3 = lReadData[44];  //读取速度3
                                    Text_SCH3.Text = Convert.ToString(lReadData[44]);
                                    Parameter.Velocity4 = lReadData[45];  //读取速度4
                                    Text_SCH4.Text = Convert.ToString(lReadData[45]);
                                    Parameter.Velocity5 = lReadData[46];  //读取速度5
                                    Text_SCH5.Text = Convert.ToString(lReadData[46]);
                                    Parameter.Velocity6 = lReadData[47];  //读取速度6
                                    Text_SCH6.Text = Convert.ToString(lReadData[47]);
                                    Parameter.Velocity7 = lReadData[48];  //读取速度7
                                    Text_SCH7.Text = Convert.ToString(lReadData[48]);
                                    Parameter.Velocity8 = lReadData[49];  //读取速度8
                                    Text_SCH8.Text = Convert.ToString(lReadData[49]);
                                    Parameter.Velocity9 = lReadData[50];  //读取速度9
                                    Text_SCH9.Text = Convert.ToString(lReadData[50]);
                                    Parameter.Velocity10 = lReadData[51];  //读取速度10
                                    Text_SCH10.Text = Convert.ToString(lReadData[51]);
                                    Parameter.Velocity11 = lReadData[52];  //读取速度11
                                    Text_SCH11.Text = Convert.ToString(lReadData[52]);
                                    Parameter.Velocity12 = lReadData[53];  //读取速度12
                                    Text_SCH12.Text = Convert.ToString(lReadData[53]);
                                    Parameter.Velocity13 = lReadData[54];  //读取速度13
                                    Text_SCH13.Text = Convert.ToString(lReadData[54]);
                                    Parameter.Velocity14 = lReadData[55];  //读取速度14
                                    Text_SCH14.Text = Convert.ToString(lReadData[55]);
                                    Parameter.Velocity15 = lReadData[56];  //读取速度15
                                    Text_SCH15.Text = Convert.ToString(lReadData[56]);
                                    Parameter.Velocity16 = lReadData[57];  //读取速度16
                                    Text_SCH16.Text = Convert.ToString(lReadData[57]);
                                    Parameter.Velocity17 = lReadData[58];  //读取速度17
                                    Text_SCH17.Text = Convert.ToString(lReadData[58]);
                                    Parameter.Velocity18 = lReadData[59];  //读取速度18
                                    Text_SCH18.Text = Convert.ToString(lReadData[59]);
                                    Parameter.Velocity19 = lReadData[60];  //读取速度19
                                    Text_SCH19.Text = Convert.ToString(lReadData[60]);
                                    Parameter.Velocity20 = lReadData[61];  //读取速度20
                                    Text_SCH20.Text = Convert.ToString(lReadData[61]);
                                    Parameter.Velocity21 = lReadData[62];  //读取速度21
                                    Text_SCH21.Text = Convert.ToString(lReadData[62]);
                                    Parameter.Velocity22 = lReadData[63];  //读取速度22
                                    Text_SCH22.Text = Convert.ToString(lReadData[63]);
                                    Parameter.Velocity23 = lReadData[64];  //读取速度23
                                    Text_SCH23.Text = Convert.ToString(lReadData[64]);
                                    Parameter.Velocity24 = lReadData[65];  //读取速度24
                                    Text_SCH24.Text = Convert.ToString(lReadData[65]);
                                    // The command buttons and mode controls are enabled only after
                                    // a verified reply. Button_Action is not enabled here; Send
                                    // enables it.
                                    Button_Factory.Enabled = true;
                                    Button_EEPSAV.Enabled = true;
                                    Button_ServoCDN.Enabled = true;
                                    Button_Send.Enabled = true;
                                    Button_SetID.Enabled = true;
                                    Button_Play.Enabled = true;
                                    HSB_TransmitMode.Enabled = true;
                                    HSB_WriteMode.Enabled = true;
                                    HSB_SoftStart.Enabled = true;
                                    Text_PWM_Cycle.Enabled = true;
                                    Text_PWM_Min.Enabled = true;
                                    Text_PWM_Max.Enabled = true;
                                    Messages.Text = "连接成功";
                                }
                                else Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确（当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备）";
                            }
                            else Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确（当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备）";
                        else Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确（当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备）";
                        // Any bytes still unread after parsing are discarded, whether or not the
                        // header and checksum matched.
                        com.DiscardInBuffer();
                    }
                    else
                    {
                        // The byte count differed from ALL_BYTES, for example when no device
                        // answered or the reply was cut short or overlong.
                        Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确（当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备）";
                        com.DiscardInBuffer();
                    }
                }
            }
        }

        /// <summary>
        /// Validates the PWM cycle and then hands the actual transmission to SendDataControl.
        /// </summary>
        private void Button_Send_Click(object sender, EventArgs e)
        {
            // The "0" prefix turns an empty box into 0, which then fails the range check. Values
            // beyond the Int16 range still make Convert throw.
            if ((Convert.ToInt16("0" + Text_PWM_Cycle.Text) < PWMCycleMin) || (Convert.ToInt16("0" + Text_PWM_Cycle.Text) > PWMCycleMax))
            {
                Messages.Text = "请检查PWM周期";
            }
            else
            {
                SendDataControl();

                // After a send in write mode "20", Action is enabled so that the pending write can
                // be executed.
                if (Text_WriteMode.Text == "20")
                {
                    Button_Action.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Sends SPID_FC to the current ID, repeating until CommandSendCommon returns 0.
        /// </summary>
        private void Button_Factory_Click(object sender, EventArgs e)
        {
            while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_FC) != 0) ;
            // The device-editing controls are all disabled afterwards, so a new Connect is needed
            // to re-enable them.
            Button_Factory.Enabled = false;
            Button_EEPSAV.Enabled = false;
            Button_Action.Enabled = false;
            Button_ServoCDN.Enabled = false;
            Button_Send.Enabled = false;
            Button_SetID.Enabled = false;
            HSB_BaudMode.Enabled = false;
            HSB_TransmitMode.Enabled = false;
            HSB_WriteMode.Enabled = false;
            HSB_SoftStart.Enabled = false;
            Text_PWM_Cycle.Enabled = false;
            Text_PWM_Min.Enabled = false;
            Text_PWM_Max.Enabled = false;
        }

        /// <summary>
        /// Sends SPID_EE to the current ID, repeating until it succeeds, then disables the same set
        /// of controls as Factory.
        /// </summary>
        private void Button_EEPSAV_Click(object sender, EventArgs e)
        {
            while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_EE) != 0) ;
            Button_Factory.Enabled = false;
            Button_EEPSAV.Enabled = false;
            Button_Action.Enabled = false;
            Button_ServoCDN.Enabled = false;
            Button_Send.Enabled = false;
            Button_SetID.Enabled = false;
            HSB_BaudMode.Enabled = false;
            HSB_TransmitMode.Enabled = false;
            HSB_WriteMode.Enabled = false;
            HSB_SoftStart.Enabled = false;
            Text_PWM_Cycle.Enabled = false;
            Text_PWM_Min.Enabled = false;
            Text_PWM_Max.Enabled = false;
        }

        /// <summary>
        /// Sends SPID_AC to address 0 once, without the retry loop the other commands use.
        /// </summary>
        private void Button_Action_Click(object sender, EventArgs e)
        {
            // On failure the message says that executing the earlier non-immediate write failed,
            // and the button stays enabled so it can be tried again.
            if (CommandSendCommon(0, SPID_AC) != 0)
            {
                Messages.Text = "执行之前的非即时写操作失败";
                return;
            }
            // On success the button is disabled until the next Send in write mode "20" enables it
            // again.
            Button_Action.Enabled = false;
            Messages.Focus();
        }

        /// <summary>
        /// Sends CMD_CLOCK_CDN through CommandSendPrivate to the current ID. Only a failure is
        /// reported, as a clock-sync failure message.
        /// </summary>
        private void Button_ServoCDN_Click(object sender, EventArgs e)
        {
            if (CommandSendPrivate(Convert.ToByte(Text_ID.Text), CMD_CLOCK_CDN) != 0)
            {
                Messages.Text = "时钟同步失败";
            }
        }

        /// <summary>
        /// Assigns a new device address through CommandSendSetID, but only after a warning sound
        /// and a confirmation dialog.
        /// </summary>
        private void Button_SetID_Click(object sender, EventArgs e)
        {
            Dialog_1_CN Dialog_1;
            // An ID of 0 is refused outright with the failure message, and nothing is sent.
            if (Convert.ToUInt16(Text_ID.Text) != 0)
            {
                WarnSound.Play();
                Dialog_1 = new Dialog_1_CN();
                Dialog_1.StartPosition = FormStartPosition.CenterParent;
                if (Dialog_1.ShowDialog() == DialogResult.Cancel)
                {
                    Dialog_1.Close();
                    Dialog_1.Dispose();
                }
                else
                {
                    Dialog_1.Close();
                    Dialog_1.Dispose();

                    // If setting the address fails, the handler stops here and SPID_EE is not
                    // sent.
                    if (CommandSendSetID() != 0)
                    {
                        Messages.Text = "地址设置失败";
                        return;
                    }
                    while (CommandSendCommon(0, SPID_EE) != 0) ;
                    // Success is reported only after SPID_EE, sent to address 0, has returned 0 in
                    // the loop above.
                    Messages.Text = "地址设置成功";
                }
            }
            else Messages.Text = "地址设置失败";
        }

        /// <summary>
        /// Opens the list section. It moves six buttons up 18 px, then grows the window from 594 to
        /// 720 px high while shifting it upward, and only then shows the list controls.
        /// </summary>
        private void Button_ListShow_Click(object sender, EventArgs e)
        {
            ushort i;

            Button_ListShow.Visible = false;
            Button_ListShow.Enabled = false;
            Button_ListHide.Visible = true;
            Button_ListHide.Enabled = true;

            // These six buttons are moved back down by the same 18 px in ListHide, so the two
            // handlers must stay paired.
            Button_Connect.Location = new Point(Button_Connect.Location.X, Button_Connect.Location.Y - 18);
            Button_Factory.Location = new Point(Button_Factory.Location.X, Button_Factory.Location.Y - 18);
            Button_EEPSAV.Location = new Point(Button_EEPSAV.Location.X, Button_EEPSAV.Location.Y - 18);
            Button_Action.Location = new Point(Button_Action.Location.X, Button_Action.Location.Y - 18);
            Button_ServoCDN.Location = new Point(Button_ServoCDN.Location.X, Button_ServoCDN.Location.Y - 18);
            Button_Send.Location = new Point(Button_Send.Location.X, Button_Send.Location.Y - 18);
            // Starting at 594 and adding 1 px on each of 126 steps ends at 720, the height
            // ListHide starts from.
            this.Height = 594;
            for (i = 0; i < 126; i++)
            {
                // Only odd steps move the window, because i % 2 is 1 there, so the form rises 63
                // px in total. Sleep(1) on the UI thread makes the resize visible as an animation.
                Location = new Point(Location.X, Location.Y - i % 2);
                this.Height += 1;
                Thread.Sleep(1);
            }
            // List controls become visible only after the window has finished growing.
            Back_TextDelay.Visible = true;
            Back_Index.Visible = true;
            Back_Delay.Visible = true;
            Text_Index.Visible = true;
            Text_Delay.Visible = true;
            Text_List.Visible = true;
            Back_ListHide.Visible = true;
            Button_Open.Visible = true;
            Button_Save.Visible = true;
            Button_Clear.Visible = true;
            Button_Load.Visible = true;
            Button_Update.Visible = true;
            Button_Add.Visible = true;
            Button_Delete.Visible = true;
            Button_Play.Visible = true;
            Button_ListHide.Focus();
        }

        /// <summary>
        /// Closes the list section in the reverse order of ListShow: it hides the controls, shrinks
        /// the window from 720 to 594 px and then moves the buttons back down.
        /// </summary>
        private void Button_ListHide_Click(object sender, EventArgs e)
        {
            ushort i;

            Button_ListHide.Visible = false;
            Button_ListHide.Enabled = false;
            Button_ListShow.Visible = true;
            Button_ListShow.Enabled = true;

            // The list controls are hidden before the shrink begins.
            Back_TextDelay.Visible = false;
            Back_Index.Visible = false;
            Back_Delay.Visible = false;
            Text_Index.Visible = false;
            Text_Delay.Visible = false;
            Text_List.Visible = false;
            Back_ListHide.Visible = false;
            Button_Open.Visible = false;
            Button_Save.Visible = false;
            Button_Clear.Visible = false;
            Button_Load.Visible = false;
            Button_Update.Visible = false;
            Button_Add.Visible = false;
            Button_Delete.Visible = false;
            Button_Play.Visible = false;

            // The file picker opened by Button_Open is closed as well, so it does not remain
            // visible after the list is hidden.
            File_List.Visible = false;
            Button_FileListClose.Visible = false;
            // This shrink undoes ListShow step by step: minus 126 px of height and plus 63 px of
            // downward movement over the odd steps.
            this.Height = 720;
            for (i = 0; i < 126; i++)
            {
                Location = new Point(Location.X, Location.Y + i % 2);
                this.Height -= 1;
                Thread.Sleep(1);
            }
            // These 18 px offsets mirror the upward moves in ListShow.
            Button_Connect.Location = new Point(Button_Connect.Location.X, Button_Connect.Location.Y + 18);
            Button_Factory.Location = new Point(Button_Factory.Location.X, Button_Factory.Location.Y + 18);
            Button_EEPSAV.Location = new Point(Button_EEPSAV.Location.X, Button_EEPSAV.Location.Y + 18);
            Button_Action.Location = new Point(Button_Action.Location.X, Button_Action.Location.Y + 18);
            Button_ServoCDN.Location = new Point(Button_ServoCDN.Location.X, Button_ServoCDN.Location.Y + 18);
            Button_Send.Location = new Point(Button_Send.Location.X, Button_Send.Location.Y + 18);
        }

        private void Text_List_MouseEnter(object sender, EventArgs e)
        {
        }

        private void Text_List_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selects the whole line under the caret and stores its zero-based line number in
        /// Text_Index. That index is the target for Load, Update, Add and Delete.
        /// </summary>
        private void Text_List_Click(object sender, EventArgs e)
        {
            if (Text_List.Text != string.Empty)
            {
                Text_List.SelectionStart = Text_List.GetFirstCharIndexOfCurrentLine();
                // Selection length is the length of that line in Lines, so the line ending is not
                // selected.
                int iLength = Text_List.Lines[Text_List.GetLineFromCharIndex(Text_List.SelectionStart)].Length;
                Text_List.Select(Text_List.SelectionStart, iLength);
                // For example, clicking the third line sets Text_Index to "2".
                Text_Index.Text = Text_List.GetLineFromCharIndex(Text_List.SelectionStart).ToString();
            }
        }

        /// <summary>
        /// Clears the list and resets the target line to 0, the first line.
        /// </summary>
        private void Button_Clear_Click(object sender, EventArgs e)
        {
            Text_List.Clear();
            Text_Index.Text = "0";
        }

        /// <summary>
        /// Parses the line at the current selection back into the form boxes. The line must have
        /// exactly 55 fields.
        /// </summary>
        private void Button_Load_Click(object sender, EventArgs e)
        {
            string[] iData;
            string iList;

            if (Text_List.Text != string.Empty)
            {
                // Semicolons are treated as commas and all spaces are removed, so "a; b" and "a,b"
                // split the same way.
                iList = Text_List.Lines[Text_List.GetLineFromCharIndex(Text_List.SelectionStart)].Replace(";", ",").Replace(" ", "");
                // Exactly 54 commas means 55 fields, indexed 0–54. Any other count is rejected
                // with the load-failure message.
                if (Regex.Matches(iList, ",").Count == 54)    //当载入字符串中含有54个“,”时
                {
                    iData = iList.Split(',');

                    // IsLoad counts how many of the 48 PCH and SCH fields differ from the values
                    // currently shown. The comparison is made before the boxes are overwritten.
                    IsLoad = 0;
                    if (Text_PCH1.Text != iData[5]) IsLoad++;
                    if (Text_PCH2.Text != iData[6]) IsLoad++;
                    if (Text_PCH3.Text != iData[7]) IsLoad++;
                    if (Text_PCH4.Text != iData[8]) IsLoad++;
                    if (Text_PCH5.Text != iData[9]) IsLoad++;
                    if (Text_PCH6.Text != iData[10]) IsLoad++;
                    if (Text_PCH7.Text != iData[11]) IsLoad++;
                    if (Text_PCH8.Text != iData[12]) IsLoad++;
                    if (Text_PCH9.Text != iData[13]) IsLoad++;
                    if (Text_PCH10.Text != iData[14]) IsLoad++;
                    if (Text_PCH11.Text != iData[15]) IsLoad++;
                    if (Text_PCH12.Text != iData[16]) IsLoad++;
                    if (Text_PCH13.Text != iData[17]) IsLoad++;
                    if (Text_PCH14.Text != iData[18]) IsLoad++;
                    if (Text_PCH15.Text != iData[19]) IsLoad++;
                    if (Text_PCH16.Text != iData[20]) IsLoad++;
                    if (Text_PCH17.Text != iData[21]) IsLoad++;
                    if (Text_PCH18.Text != iData[22]) IsLoad++;
                    if (Text_PCH19.Text != iData[23]) IsLoad++;
                    if (Text_PCH20.Text != iData[24]) IsLoad++;
                    if (Text_PCH21.Text != iData[25]) IsLoad++;
                    if (Text_PCH22.Text != iData[26]) IsLoad++;
                    if (Text_PCH23.Text != iData[27]) IsLoad++;
                    if (Text_PCH24.Text != iData[28]) IsLoad++;
                    if (Text_SCH1.Text != iData[29]) IsLoad++;
                    if (Text_SCH2.Text != iData[30]) IsLoad++;
                    if (Text_SCH3.Text != iData[31]) IsLoad++;
                    if (Text_SCH4.Text != iData[32]) IsLoad++;
                    if (Text_SCH5.Text != iData[33]) IsLoad++;
                    if (Text_SCH6.Text != iData[34]) IsLoad++;
                    if (Text_SCH7.Text != iData[35]) IsLoad++;
                    if (Text_SCH8.Text != iData[36]) IsLoad++;
                    if (Text_SCH9.Text != iData[37]) IsLoad++;
                    if (Text_SCH10.Text != iData[38]) IsLoad++;
                    if (Text_SCH11.Text != iData[39]) IsLoad++;
                    if (Text_SCH12.Text != iData[40]) IsLoad++;
                    if (Text_SCH13.Text != iData[41]) IsLoad++;
                    if (Text_SCH14.Text != iData[42]) IsLoad++;
                    if (Text_SCH15.Text != iData[43]) IsLoad++;
                    if (Text_SCH16.Text != iData[44]) IsLoad++;
                    if (Text_SCH17.Text != iData[45]) IsLoad++;
                    if (Text_SCH18.Text != iData[46]) IsLoad++;
                    if (Text_SCH19.Text != iData[47]) IsLoad++;
                    if (Text_SCH20.Text != iData[48]) IsLoad++;
                    if (Text_SCH21.Text != iData[49]) IsLoad++;
                    if (Text_SCH22.Text != iData[50]) IsLoad++;
                    if (Text_SCH23.Text != iData[51]) IsLoad++;
                    if (Text_SCH24.Text != iData[52]) IsLoad++;
                    // The count is reduced by one when nonzero, so 3 differences leave 2, 1
                    // difference leaves 0, and 0 stays 0.
                    if (IsLoad != 0) IsLoad--;

                    // Field 2 holds the address byte. Shifting it right one bit undoes the ID << 1
                    // encoding used by Connect, so 11 gives 5. The field must be numeric or
                    // Convert throws.
                    Text_ID.Text = (Convert.ToUInt16(iData[2]) >> 1).ToString();
                    // Fields 5–28 fill PCH1–PCH24 as plain text, without any range check.
                    Text_PCH1.Text = iData[5];
                    Text_PCH2.Text = iData[6];
                    Text_PCH3.Text = iData[7];
                    Text_PCH4.Text = iData[8];
                    Text_PCH5.Text = iData[9];
                    Text_PCH6.Text = iData[10];
                    Text_PCH7.Text = iData[11];
                    Text_PCH8.Text = iData[12];
                    Text_PCH9.Text = iData[13];
                    Text_PCH10.Text = iData[14];
                    Text_PCH11.Text = iData[15];
                    Text_PCH12.Text = iData[16];
                    Text_PCH13.Text = iData[17];
                    Text_PCH14.Text = iData[18];
                    Text_PCH15.Text = iData[19];
                    Text_PCH16.Text = iData[20];
                    Text_PCH17.Text = iData[21];
                    Text_PCH18.Text = iData[22];
                    Text_PCH19.Text = iData[23];
                    Text_PCH20.Text = iData[24];
                    Text_PCH21.Text = iData[25];
                    Text_PCH22.Text = iData[26];
                    Text_PCH23.Text = iData[27];
                    Text_PCH24.Text = iData[28];
                    // Fields 29–52 fill SCH1–SCH24.
                    Text_SCH1.Text = iData[29];
                    Text_SCH2.Text = iData[30];
                    Text_SCH3.Text = iData[31];
                    Text_SCH4.Text = iData[32];
                    Text_SCH5.Text = iData[33];
                    Text_SCH6.Text = iData[34];
                    Text_SCH7.Text = iData[35];
                    Text_SCH8.Text = iData[36];
                    Text_SCH9.Text = iData[37];
                    Text_SCH10.Text = iData[38];
                    Text_SCH11.Text = iData[39];
                    Text_SCH12.Text = iData[40];
                    Text_SCH13.Text = iData[41];
                    Text_SCH14.Text = iData[42];
                    Text_SCH15.Text = iData[43];
                    Text_SCH16.Text = iData[44];
                    Text_SCH17.Text = iData[45];
                    Text_SCH18.Text = iData[46];
                    Text_SCH19.Text = iData[47];
                    Text_SCH20.Text = iData[48];
                    Text_SCH21.Text = iData[49];
                    Text_SCH22.Text = iData[50];
                    Text_SCH23.Text = iData[51];
                    Text_SCH24.Text = iData[52];
                    // Field 54 is the delay. Fields 0, 1, 3, 4 and 53 are not used here.
                    Text_Delay.Text = iData[54];

                    Messages.Text = "载入成功";

                }
                else
                {
                    Messages.Text = "载入失败";
                }
            }
            else
            {
                Messages.Text = "载入失败";
            }
        }

        /// <summary>
        /// Replaces the line at Text_Index with a fresh AddMotion() line and rebuilds the list.
        /// </summary>
        private void Button_Update_Click(object sender, EventArgs e)
        {
            string[] iAllData;
            string iList;
            int i;

            if (Text_List.Text != string.Empty)
            {
                // CR characters are removed and each LF becomes '@' before splitting, so an '@'
                // already present in the text also starts a new entry.
                iAllData = Text_List.Text.Replace("\r", "").Replace("\n", "@").Split('@');

                iList = "";
                for (i = 0; i < iAllData.Length; i++)
                {
                    // Text_Index must parse as an int. If it lies outside the line range, no line
                    // is replaced, but success is still reported.
                    if (i == Convert.ToInt32(Text_Index.Text))
                    {
                        // Lines are rejoined with CRLF, and the last line gets no trailing line
                        // break.
                        iList += AddMotion() + (i == (iAllData.Length - 1) ? "" : "\r\n");
                    }
                    else iList += (iAllData[i] + (i == (iAllData.Length - 1) ? "" : "\r\n"));
                }
                // Assigning Text resets the text box contents with the rebuilt list.
                Text_List.Text = iList;
                Messages.Text = "更新成功";
            }
            else
            {
                Messages.Text = "更新失败";
            }
        }

        /// <summary>
        /// Removes the line at Text_Index and moves the index back by one line.
        /// </summary>
        private void Button_Delete_Click(object sender, EventArgs e)
        {
            // Lines are split the same way as in Update. Empty text yields one empty entry, and
            // deleting it leaves the list empty.
            string[] iAllData = Text_List.Text.Replace("\r", "").Replace("\n", "@").Split('@');
            string iList = "";
            int i;

            for (i = 0; i < iAllData.Length; i++)
            {
                // The target line is skipped, so it does not appear in the rebuilt text.
                if (i == Convert.ToInt32(Text_Index.Text)) //如果该行为删除的行时
                {
                    //do noting
                }
                else if ((iAllData.Length - 1) == Convert.ToInt32(Text_Index.Text))
                {
                    // When the last line is deleted, the line before it becomes the new last line
                    // and gets no CRLF. Lines A, B, C with index 2 give "A\r\nB".
                    if (i == iAllData.Length - 2)
                    {
                        iList += iAllData[i];

                    }
                    else iList += (iAllData[i] + (i == (iAllData.Length - 1) ? "" : "\r\n"));
                }
                else iList += (iAllData[i] + (i == (iAllData.Length - 1) ? "" : "\r\n"));

            }
            Text_List.Text = iList;
            if (Text_Index.Text != "0")
            {
                Text_Index.Text = (Convert.ToInt32(Text_Index.Text) - 1).ToString();
            }
        }

        /// <summary>
        /// Inserts a new AddMotion() line directly after the line at Text_Index and moves the index
        /// to that new line.
        /// </summary>
        private void Button_Add_Click(object sender, EventArgs e)
        {
            string[] iAllData;  //所有列表数据
            string iList;
            int iMove, i;   //待插入位置,i

            if (Text_List.Text != string.Empty)
            {
                iAllData = Text_List.Text.Replace("\r", "").Replace("\n", "@").Split('@');

                iList = "";
                // Text_Index must parse as an int. If it is beyond the last line, nothing is
                // inserted, but the index is still incremented.
                iMove = Convert.ToInt32(Text_Index.Text);
                for (i = 0; i < iAllData.Length; i++)
                {
                    iList += iAllData[i];
                    // Every line gets a CRLF except the last one, unless the insertion goes after
                    // it. With A, B, C and index 1 the result is "A\r\nB\r\nM\r\nC"; with index 2
                    // it is "A\r\nB\r\nC\r\nM".
                    if (!((i == iAllData.Length - 1) && (iMove != iAllData.Length - 1)))
                    {
                        iList += "\r\n";
                    }
                    // The new line goes right after line iMove and takes a trailing CRLF only when
                    // more lines follow it.
                    if (i == iMove)
                    {
                        iList += AddMotion();
                        iList += iMove == (iAllData.Length - 1) ? "" : "\r\n";
                    }

                }
                Text_List.Text = iList;
                // The index advances to point at the inserted line.
                Text_Index.Text = (Convert.ToInt32(Text_Index.Text) + 1).ToString();
            }
            else
            {
                // On an empty list, the new line becomes the whole text and Text_Index is left
                // unchanged.
                Text_List.Text = AddMotion();
            }
        }

        /// <summary>
        /// Shows the file picker and fills it with the names, without directory, of the "*.gf"
        /// files in the application's startup folder.
        /// </summary>
        private void Button_Open_Click(object sender, EventArgs e)
        {
            File_List.Visible = true;
            File_List.Focus();
            Button_FileListClose.Visible = true;
            File_List.Items.Clear();
            // Only the top level of the startup folder is searched, and subfolders are ignored.
            string[] Files = Directory.GetFiles(Application.StartupPath, "*.gf", SearchOption.TopDirectoryOnly);
            for (int i = 0; i < Files.Length; i++)
            {
                FileInfo file = new FileInfo(Files[i]);
                File_List.Items.Add(file.Name);
            }
        }

        /// <summary>
        /// A click on the picker clears it and scans the startup folder again, so the list reflects
        /// .gf files that were added or removed since it opened.
        /// </summary>
        private void File_List_Click(object sender, EventArgs e)
        {
            File_List.Items.Clear();
            string[] Files = Directory.GetFiles(Application.StartupPath, "*.gf", SearchOption.TopDirectoryOnly);
            for (int i = 0; i < Files.Length; i++)
            {
                FileInfo file = new FileInfo(Files[i]);
                File_List.Items.Add(file.Name);
            }
        }
    }
}
