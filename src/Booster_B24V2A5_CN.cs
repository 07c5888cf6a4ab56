/*
 * Drives a serial-port control panel for a device with A, B and combined AB output channels. It
 * exchanges framed packets with the device: two 0xFF bytes, an address byte (the ID shifted left
 * one bit plus a read or write flag), a length, the payload, and a checksum equal to 255 minus the
 * low byte of the sum from the address byte onward. Connecting wakes the device, sends a command,
 * reads 32 register bytes from register 0, and fills both the form and the shared Parameter
 * object. Send writes 24 bytes back from register 8 and confirms them with a follow-up query. The
 * other buttons go through CommandSendCommon or CommandSendSetID, with at most three attempts
 * counted in the shared TimeoutCmdSend field, and all I/O runs synchronously on the UI thread
 * using busy-waits and Thread.Sleep.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Media;
using ZenvoVel.Properties;

namespace ZenvoVel
{
    public partial class Booster_B24V2A5_CN : Form
    {
        //连接
        private void Button_Connect_Click(object sender, EventArgs Eve)
        {
            // Buf holds the 7-byte read request. Its first two bytes, 0xFF 0xFF, are also sent on
            // their own as wake-up pulses.
            Byte[] Buf = new Byte[7];
            // BufIn receives the whole reply. Its last slot is reused as the running checksum sum;
            // the received checksum byte is compared straight from the port and never stored.
            Byte[] BufIn = new Byte[ALL_BYTES];
            Byte Index;
            Int32 FrameLength;
            
            // The "0" prefix turns empty text into 0, so an empty box fails the range check
            // instead of throwing; non-digit text still throws FormatException. This method only
            // range-checks the value and does not apply it to the port.
            if (Convert.ToInt32("0" + Text_BaudRate.Text) < BaudRateMin || Convert.ToInt32("0" + Text_BaudRate.Text) > BaudRateMax)
            {
                Messages.Text = "请检查波特率";
                return;
            }
            // Text_ID is converted without the "0" prefix, so empty or non-numeric text throws
            // here. When the ID equals IdMin, a warning sound plays and a confirmation dialog must
            // be accepted before anything is sent.
            if (Convert.ToUInt16(Text_ID.Text) == IdMin)
            {
                WarnSound.Play();

                Dialog_1_CN Dlg;
                Dlg = new Dialog_1_CN();
                Dlg.StartPosition = FormStartPosition.Manual;
                // The dialog is placed at a fixed offset of 286 by 521 pixels from the form's
                // top-left corner.
                Dlg.Location = new Point(Location.X + 286, Location.Y + 521);

                // Cancel ends the connection attempt before any byte is written; every other
                // result continues.
                if ((Dlg.ShowDialog() == DialogResult.Cancel))
                {
                    Dlg.Close();
                    Dlg.Dispose();
                    return;
                }
                Dlg.Close();
                Dlg.Dispose();
            }
            // The read request starts at register 0 and asks for 32 bytes; the length byte 3
            // counts the three bytes after it. The checksum is 255 minus (sum of bytes 2 to 5 mod
            // 256). For example, a sum of 300 gives 300 % 256 = 44, so the checksum is 211.
            // Convert.ToByte throws OverflowException if the shifted ID plus BIT_READ exceeds 255.
            Buf[0] = 0xFF; Buf[1] = 0xFF; Buf[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_READ); Buf[3] = 3; Buf[4] = 0; Buf[5] = 32; Buf[6] = Convert.ToByte(255 - (Convert.ToUInt16(Buf[2]) + Convert.ToUInt16(Buf[3]) + Convert.ToUInt16(Buf[4]) + Convert.ToUInt16(Buf[5])) % 256);
            // If the port flag is anything but 1, the method ends silently with no message.
            if (FlagIsComOpen == 1)
            {
                //唤醒
                for (Index = 0; Index < 5; Index++)
                {
                    // Only this first wake loop is guarded. A write failure shows the
                    // connection-failed message and returns; the second wake loop below has no try
                    // block.
                    try
                    {
                        while (com.BytesToWrite != 0) ;
                        // Only the two 0xFF header bytes go out, with no address or payload. The
                        // busy-wait before the write spins until the previous bytes have left the
                        // output buffer, and the pulses are spaced 20 ms apart.
                        com.Write(Buf, 0, 2);
                    }
                    catch
                    {
                        Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确(当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备)";
                        return;
                    }
                    Thread.Sleep(20);
                }
                while (com.BytesToWrite != 0) ;
                // CommandSendCommon returns 0 on success. The shared counter is zeroed first, and
                // each nonzero return increments it, so a third failure brings it to 3 and the
                // method gives up after exactly three calls.
                TimeoutCmdSend = 0;
                while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_RS) != 0)
                {                            
                    TimeoutCmdSend = (UInt32)(TimeoutCmdSend + 1);
                    if (TimeoutCmdSend >= 3)
                    {
                        Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确(当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备)";
                        return;
                    }
                }

                // After the SPID_RS command succeeds, the code pauses half a second, then sends
                // the same five wake pulses again before the register read.
                Thread.Sleep(500);

                //唤醒
                for (Index = 0; Index < 5; Index++)
                {
                    while (com.BytesToWrite != 0) ;
                    com.Write(Buf, 0, 2);
                    Thread.Sleep(20);
                }

                //获取参数
                while (com.BytesToWrite != 0) ;
                // Stale input is dropped so that the byte count measured next belongs only to the
                // reply to this request.
                com.DiscardInBuffer();
                com.Write(Buf, 0, Buf.Length);

                // The reply is treated as complete once two BytesToRead samples taken one
                // ReadDelay apart agree. If nothing arrives at all, the first check sees 0 == 0
                // and the loop exits at once with a length of 0.
                FrameLength = 0;
                Thread.Sleep(ReadDelay);
                while (FrameLength != com.BytesToRead)
                {
                    FrameLength = com.BytesToRead;
                    Thread.Sleep(ReadDelay);
                }
                // Only a reply of exactly ALL_BYTES bytes is parsed. Shorter or longer replies
                // take the failure branch and are discarded.
                if (FrameLength == ALL_BYTES)
                {
                    // The last slot starts at 0 and accumulates the bytes at indices 2 through
                    // ALL_BYTES-2, modulo 256, as they are read.
                    BufIn[ALL_BYTES - 1] = 0x00;
                    BufIn[0] = Convert.ToByte(com.ReadByte());
                    BufIn[1] = Convert.ToByte(com.ReadByte());
                    if (BufIn[0] == 0xFF)
                    {
                        if (BufIn[1] == 0xFF)
                        {
                            for (Index = 2; Index < (ALL_BYTES - 1); Index++)
                            {
                                BufIn[Index] = Convert.ToByte(com.ReadByte());
                                BufIn[ALL_BYTES - 1] = Convert.ToByte((Convert.ToUInt16(BufIn[ALL_BYTES - 1]) + Convert.ToUInt16(BufIn[Index])) % 256);
                            }
                            // The final byte on the wire must equal 255 minus that sum, the same
                            // rule used for outgoing frames.
                            if (Convert.ToByte(com.ReadByte()) ==  (255 - BufIn[ALL_BYTES - 1]))
                            {
                                // This slide animation runs once. Only while Sketch is still at
                                // its starting X of 81, it moves left to 28 one pixel per 2 ms
                                // step, and the four LEDs follow 199 pixels to its right at fixed
                                // heights. That is 54 steps, at least 108 ms of blocked UI, after
                                // which Sketch stays at 28 and later connections skip the
                                // animation.
                                if (Sketch.Location.X == 81)
                                {
                                    for (Index = 81; Index >= 28; Index--)
                                    {
                                        Sketch.Location = new Point(Index, 25);
                                        LED_Rev.Location = new Point(Convert.ToInt16(Index) + 199, 142);
                                        LED_Error.Location = new Point(Convert.ToInt16(Index) + 199, 135);
                                        LED_Rx.Location = new Point(Convert.ToInt16(Index) + 199, 128);
                                        LED_Tx.Location = new Point(Convert.ToInt16(Index) + 199, 121);
                                        System.Threading.Thread.Sleep(2);
                                    }
                                }

                                // Data bytes begin at BufIn[5] in the order requested from
                                // register 0, so BufIn[13] is register 8, the first field
                                // Button_Send writes. The switch-like texts use "0" and "20" to
                                // match the scrollbar positions. A nonzero baud mode shows 20 and
                                // locks the scrollbar.
                                Parameter.BaudRateMode = BufIn[5];
                                if (BufIn[5] == 0)
                                {
                                    Text_BaudMode.Text = "0";
                                    HSB_BaudMode.Value = 0;
                                    HSB_BaudMode.Enabled = true;
                                }
                                else
                                {
                                    Text_BaudMode.Text = "20";
                                    HSB_BaudMode.Value = 20;
                                    HSB_BaudMode.Enabled = false;
                                }
                                // Write mode is reset to "0" on every connect, so Button_Send
                                // enables Button_Action only after the user moves this switch to
                                // "20".
                                Text_WriteMode.Text = "0";
                                // Each version byte is printed as its high nibble then its low
                                // nibble, both in decimal. For example, 0x12 becomes "V12", and
                                // 0x1A becomes "V110" because the low nibble 10 prints as "10".
                                Parameter.HardwareVer = BufIn[9];
                                Text_HardWare.Text = "V";
                                Text_HardWare.Text += Convert.ToString(BufIn[9] / 16);
                                Text_HardWare.Text += Convert.ToString(BufIn[9] % 16);
                                Parameter.SoftwareVer = BufIn[10];
                                Text_SoftWare.Text = "V";
                                Text_SoftWare.Text += Convert.ToString(BufIn[10] / 16);
                                Text_SoftWare.Text += Convert.ToString(BufIn[10] % 16);
                                // The ID reported by the device overwrites Text_ID, so after a
                                // connection made through address 0, later commands use the
                                // device's real address.
                                Parameter.ID = BufIn[12];
                                Text_ID.Text = Convert.ToString(BufIn[12]);
                                // Only 0 and 1 are mapped, to "0" and "20"; any other value leaves
                                // the previous text in place.
                                Parameter.CmdMode = BufIn[13];
                                if (BufIn[13] == 0)
                                    Text_CmdContinuous.Text = "0";
                                else if (BufIn[13] == 1)
                                    Text_CmdContinuous.Text = "20";
                                Parameter.ControlMode = BufIn[14];
                                // A mode value below 18 is used directly as the combo item index;
                                // 18 or more keeps the old selection.
                                if (BufIn[14] < 18)
                                {
                                    CBox_ControlMode.Text = CBox_ControlMode.Items[BufIn[14]].ToString();
                                    CBox_ControlMode.SelectedIndex = BufIn[14];
                                }
                                Parameter.AutoStart = BufIn[15];
                                // This mapping is inverted: device value 0 shows "20" and 1 shows
                                // "0". Button_Send reverses it the same way.
                                if (BufIn[15] == 0)
                                    Text_AutoStart.Text = "20";
                                else if (BufIn[15] == 1)
                                    Text_AutoStart.Text = "0";
                                // Over-current detection uses the same inverted 0/1 to "20"/"0"
                                // mapping as auto-start.
                                Parameter.ProtectOC = BufIn[16];
                                if (BufIn[16] == 0)
                                    Text_OverCurDet.Text = "20";
                                else if (BufIn[16] == 1)
                                    Text_OverCurDet.Text = "0";
                                Parameter.LimitedT = BufIn[17];
                                Text_LimitedT.Text = Convert.ToString(BufIn[17]);
                                Parameter.CurrentT = BufIn[18];
                                Text_PresentT.Text = Convert.ToString(BufIn[18]);
                                Parameter.LimitedLV = BufIn[19];
                                Text_UnderV.Text = Convert.ToString(BufIn[19]);
                                Parameter.LimitedHV = BufIn[20];
                                Text_OverV.Text = Convert.ToString(BufIn[20]);
                                Parameter.CurrentV = BufIn[21];
                                // Present voltage is the raw byte divided by 5 with one decimal,
                                // so 63 shows as "12.6". The two voltage limits above are shown
                                // raw.
                                Text_PresentV.Text = (Convert.ToDouble(BufIn[21]) / 5d).ToString("F1");
                                // Current-limit codes 25, 50 and 100 map to combo indices 0, 1 and
                                // 2; any other code leaves the selection unchanged. Channels B and
                                // AB below use the same mapping, and Button_Send reverses it.
                                Parameter.LimitedOCA = BufIn[22];
                                if (BufIn[22] == 25)
                                {
                                    CBox_LimitedIA.Text = CBox_LimitedIA.Items[0].ToString();
                                    CBox_LimitedIA.SelectedIndex = 0;
                                }
                                else if (BufIn[22] == 50)
                                {
                                    CBox_LimitedIA.Text = CBox_LimitedIA.Items[1].ToString();
                                    CBox_LimitedIA.SelectedIndex = 1;
                                }
                                else if (BufIn[22] == 100)
                                {
                                    CBox_LimitedIA.Text = CBox_LimitedIA.Items[2].ToString();
                                    CBox_LimitedIA.SelectedIndex = 2;
                                }
                                Parameter.TimeoutOCA = BufIn[23];
                                Text_TimeoutIA.Text = Convert.ToString(BufIn[23]);
                                Parameter.LimitedOCB = BufIn[24];
                                if (BufIn[24] == 25)
                                {
                                    CBox_LimitedIB.Text = CBox_LimitedIB.Items[0].ToString();
                                    CBox_LimitedIB.SelectedIndex = 0;
                                }
                                else if (BufIn[24] == 50)
                                {
                                    CBox_LimitedIB.Text = CBox_LimitedIB.Items[1].ToString();
                                    CBox_LimitedIB.SelectedIndex = 1;
                                }
                                else if (BufIn[24] == 100)
                                {
                                    CBox_LimitedIB.Text = CBox_LimitedIB.Items[2].ToString();
                                    CBox_LimitedIB.SelectedIndex = 2;
                                }
                                Parameter.TimeoutOCB = BufIn[25];
                                Text_TimeoutIB.Text = Convert.ToString(BufIn[25]);
                                // Acceleration, deceleration and speed for channels A and B are
                                // stored only in Parameter, never shown. Button_Send writes them
                                // back unchanged.
                                Parameter.AccA = BufIn[26];
                                Parameter.DecA = BufIn[27];
                                Parameter.AccB = BufIn[28];
                                Parameter.DecB = BufIn[29];
                                Parameter.VelocityA = BufIn[30];
                                Parameter.VelocityB = BufIn[31];
                                Parameter.LimitedOCAB = BufIn[32];
                                if (BufIn[32] == 25)
                                {
                                    CBox_LimitedIAB.Text = CBox_LimitedIAB.Items[0].ToString();
                                    CBox_LimitedIAB.SelectedIndex = 0;
                                }
                                else if (BufIn[32] == 50)
                                {
                                    CBox_LimitedIAB.Text = CBox_LimitedIAB.Items[1].ToString();
                                    CBox_LimitedIAB.SelectedIndex = 1;
                                }
                                else if (BufIn[32] == 100)
                                {
                                    CBox_LimitedIAB.Text = CBox_LimitedIAB.Items[2].ToString();
                                    CBox_LimitedIAB.SelectedIndex = 2;
                                }
                                Parameter.TimeoutOCAB = BufIn[33];
                                Text_TimeoutIAB.Text = Convert.ToString(BufIn[33]);
                                Parameter.AccAB = BufIn[34];
                                Parameter.DecAB = BufIn[35];
                                Parameter.VelocityAB = BufIn[36];

                                // These controls are unlocked only after a fully valid reply.
                                // Button_Action and Button_ErrClear are left as they were.
                                Button_Factory.Enabled = true;
                                Button_EEPSAV.Enabled = true;
                                Button_Send.Enabled = true;
                                Button_SetID.Enabled = true;
                                Button_ErrGet.Enabled = true;
                                HSB_WriteMode.Enabled = true;
                                HSB_OverCurDet.Enabled = true;
                                HSB_AutoStart.Enabled = true;
                                HSB_CmdContinuous.Enabled = true;

                                // Modes 0, 2, 4, 6, 8, 10, 12, 14 and 16 let A and B be chosen
                                // separately and lock the motion inputs. Modes 1, 3, 5, 7, 9, 11,
                                // 13, 15 and 17 force the combined AB channel, unlock the motion
                                // inputs and show the AB values. Any other value leaves all of
                                // these controls as they were.
                                switch(Parameter.ControlMode)
                                {
                                    //BLF/ALF/SLR/AR/ABLF/ABLR
                                    case 0:
                                    case 2:
                                    case 4:
                                    case 6:
                                    case 10:
                                    case 12:
                                    case 14:
                                    case 16:
                                        //选择A/B/AB驱动
                                        CH_VCA.Enabled = true;
                                        CH_VCB.Enabled = true;
                                        CH_VCAB.Enabled = false;
                                        CH_VCA.Checked = false;
                                        CH_VCB.Checked = false;
                                        CH_VCAB.Checked = false;
                                        Sketch_AB.Visible = false;
                                        Sketch_A.Visible = true;
                                        Sketch_B.Visible = true;

                                        //参数设置不可用
                                        Text_Acc.Enabled = false;
                                        Text_Dec.Enabled = false;
                                        Text_Amount.Enabled = false;
                                        HSB_Velocity.Enabled = false;
                                        //运动控制不可用
                                        Button_NormalStop.Enabled = false;
                                        Button_FastBreak.Enabled = false;
                                        Button_CoastStop.Enabled = false;
                                        //数值清空
                                        Text_Acc.Text = "";
                                        Text_Dec.Text = "";
                                        Text_Amount.Text = "";
                                        // The separate-channel view clears the inputs and shows
                                        // the stopped image on both channel sketches.
                                        Sketch_A.Image = Resources.Booster_BxxV2A5_SLC_Stop;
                                        Sketch_B.Image = Resources.Booster_BxxV2A5_SLC_Stop;
                                        break;

                                    //BLC
                                    case 1:
                                    case 5:
                                    case 11:
                                    case 15:
                                        //只能选择AB驱动
                                        CH_VCA.Enabled = false;
                                        CH_VCB.Enabled = false;
                                        CH_VCAB.Enabled = true;
                                        CH_VCA.Checked = false;
                                        CH_VCB.Checked = false;
                                        CH_VCAB.Checked = true;
                                        Sketch_A.Visible = false;
                                        Sketch_B.Visible = false;
                                        Sketch_AB.Visible = true;
                                        // This group starts the velocity bar at VELOCITY_STOP_LC;
                                        // the other AB groups start it at 0.
                                        Sketch_AB.Image = Resources.Booster_BxxV2A5_BLC_Stop;

                                        //参数设置可用
                                        Text_Acc.Enabled = true;
                                        Text_Dec.Enabled = true;
                                        Text_Amount.Enabled = true;
                                        HSB_Velocity.Enabled = true;
                                        //运动控制可用
                                        Button_NormalStop.Enabled = true;
                                        Button_FastBreak.Enabled = true;
                                        Button_CoastStop.Enabled = true;
                                        //设置数值显示
                                        Text_Acc.Text = Parameter.AccAB.ToString();
                                        Text_Dec.Text = Parameter.DecAB.ToString();
                                        Text_Amount.Text = Parameter.VelocityAB.ToString();
                                        HSB_Velocity.Value = VELOCITY_STOP_LC;

                                        break;

                                    //SLC
                                    case 3:
                                    case 7:
                                    case 13:
                                    case 17:
                                        //只能选择AB驱动
                                        CH_VCA.Enabled = false;
                                        CH_VCB.Enabled = false;
                                        CH_VCAB.Enabled = true;
                                        CH_VCA.Checked = false;
                                        CH_VCB.Checked = false;
                                        CH_VCAB.Checked = true;
                                        Sketch_A.Visible = false;
                                        Sketch_B.Visible = false;
                                        Sketch_AB.Visible = true;
                                        // This group reuses the same stopped image as modes 1, 5,
                                        // 11 and 15; it differs from them only in starting the
                                        // velocity bar at 0.
                                        Sketch_AB.Image = Resources.Booster_BxxV2A5_BLC_Stop;

                                        //参数设置可用
                                        Text_Acc.Enabled = true;
                                        Text_Dec.Enabled = true;
                                        Text_Amount.Enabled = true;
                                        HSB_Velocity.Enabled = true;
                                        //运动控制可用
                                        Button_NormalStop.Enabled = true;
                                        Button_FastBreak.Enabled = true;
                                        Button_CoastStop.Enabled = true;
                                        //设置数值显示
                                        Text_Acc.Text = Parameter.AccAB.ToString();
                                        Text_Dec.Text = Parameter.DecAB.ToString();
                                        Text_Amount.Text = Parameter.VelocityAB.ToString();
                                        HSB_Velocity.Value = 0;

                                        break;

                                    //SRA/SRR
                                    case 8:
                                        //选择A/B/AB驱动
                                        CH_VCA.Enabled = true;
                                        // Mode 8 follows the separate-channel layout but shows the
                                        // SRC stopped images.
                                        CH_VCB.Enabled = true;
                                        CH_VCAB.Enabled = false;
                                        CH_VCA.Checked = false;
                                        CH_VCB.Checked = false;
                                        CH_VCAB.Checked = false;
                                        Sketch_AB.Visible = false;
                                        Sketch_A.Visible = true;
                                        Sketch_B.Visible = true;

                                        //参数设置不可用
                                        Text_Acc.Enabled = false;
                                        Text_Dec.Enabled = false;
                                        Text_Amount.Enabled = false;
                                        HSB_Velocity.Enabled = false;
                                        //运动控制不可用
                                        Button_NormalStop.Enabled = false;
                                        Button_FastBreak.Enabled = false;
                                        Button_CoastStop.Enabled = false;
                                        //数值清空
                                        Text_Acc.Text = "";
                                        Text_Dec.Text = "";
                                        Text_Amount.Text = "";
                                        Sketch_A.Image = Resources.Booster_BxxV2A5_SRC_Stop;
                                        Sketch_B.Image = Resources.Booster_BxxV2A5_SRC_Stop;

                                        break;

                                    //BRA/BRR
                                    case 9:
                                        //只能选择AB驱动
                                        CH_VCA.Enabled = false;
                                        // Mode 9 follows the combined-AB layout with the BRC
                                        // stopped image and a starting velocity of 0.
                                        CH_VCB.Enabled = false;
                                        CH_VCAB.Enabled = true;
                                        CH_VCA.Checked = false;
                                        CH_VCB.Checked = false;
                                        CH_VCAB.Checked = true;
                                        Sketch_A.Visible = false;
                                        Sketch_B.Visible = false;
                                        Sketch_AB.Visible = true;
                                        Sketch_AB.Image = Resources.Booster_BxxV2A5_BRC_Stop;

                                        //参数设置可用
                                        Text_Acc.Enabled = true;
                                        Text_Dec.Enabled = true;
                                        Text_Amount.Enabled = true;
                                        HSB_Velocity.Enabled = true;
                                        //运动控制可用
                                        Button_NormalStop.Enabled = true;
                                        Button_FastBreak.Enabled = true;
                                        Button_CoastStop.Enabled = true;
                                        //设置数值显示
                                        Text_Acc.Text = Parameter.AccAB.ToString();
                                        Text_Dec.Text = Parameter.DecAB.ToString();
                                        Text_Amount.Text = Parameter.VelocityAB.ToString();
                                        HSB_Velocity.Value = 0;
                                        break;
                                };

                                // Success is reported only when the length, both header bytes and
                                // the checksum all pass.
                                Messages.Text = "连接成功";
                            }
                            else
                            {
                                Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确(当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备)";
                            }
                        }
                        else
                        {
                            Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确(当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备)";
                        }
                    }
                    else
                    {
                        Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确(当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备)";
                    }
                    // Leftover input is dropped after both the parse and a header or checksum
                    // failure, so the next command starts with an empty buffer.
                    com.DiscardInBuffer();
                }
                else
                {
                    Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确(当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备)";
                    com.DiscardInBuffer();
                }
            }
        }
        //发送
        private void Button_Send_Click(object sender, EventArgs e)
        {
            // Buf first holds the 30-byte write frame, then the 6-byte follow-up query and its
            // 7-byte reply. Buf[29] keeps the write checksum throughout because the later frames
            // only touch indices 0 to 6.
            Byte[] Buf = new Byte[30];
            Byte Index;
            Byte Bytes;

            // In write mode "20", Button_Action is enabled so that Button_Action_Click can be used
            // after this send.
            if (Text_WriteMode.Text == "20")
            {
                Button_Action.Enabled = true;
            }
            
            // Switch texts map back to device values: command duration "0" gives 0 and anything
            // else gives 1; auto-start and over-current "20" give 0 and anything else gives 1,
            // reversing the connect mapping. Current temperature and voltage go out as 0. A
            // control-mode index of -1 makes Convert.ToByte throw before any byte is written.
            Index = 0;
            // The length 26 counts indices 4 to 29: the start register, 24 data bytes and the
            // checksum. The start register is 8, so Buf[k] carries the field the connect reply
            // holds at BufIn[k + 8]. For example, Buf[6] is the control mode read from BufIn[14].
            Buf[0] = 0xFF; Buf[1] = 0xFF; Buf[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE); Buf[3] = 26; Buf[4] = 8;
            //开启/关闭持续时间
            if (Text_CmdContinuous.Text == "0")
                Buf[5] = 0;
            else
                Buf[5] = 1;
            //控制模式
            Buf[6] = Convert.ToByte(CBox_ControlMode.SelectedIndex);
            //上电自锁
            if (Text_AutoStart.Text == "20")
                Buf[7] = 0;
            else
                Buf[7] = 1;
            //过流检测
            if (Text_OverCurDet.Text == "20")
                Buf[8] = 0;
            else
                Buf[8] = 1;
            //限制温度
            Buf[9] = Convert.ToByte("0" + Text_LimitedT.Text);
            //当前温度
            Buf[10] = 0;
            //低电压检测
            Buf[11] = Convert.ToByte("0" + Text_UnderV.Text);
            //过电压检测
            Buf[12] = Convert.ToByte("0" + Text_OverV.Text);
            //当前电压
            Buf[13] = 0;
            //A路限制电流
            switch (CBox_LimitedIA.SelectedIndex)
            {
                // An index of -1 or above 2 matches no case, so this byte keeps the 0 the new
                // array started with. The same applies to the B and AB limits.
                case 0:
                    Buf[14] = 25;
                    break;
                case 1:
                    Buf[14] = 50;
                    break;
                case 2:
                    Buf[14] = 100;
                    break;
            }
            //A路过流保护
            Buf[15] = Convert.ToByte("0" + Text_TimeoutIA.Text);
            //B路限制电流
            switch (CBox_LimitedIB.SelectedIndex)
            {
                case 0:
                    Buf[16] = 25;
                    break;
                case 1:
                    Buf[16] = 50;
                    break;
                case 2:
                    Buf[16] = 100;
                    break;
            }
            // The "0" prefix sends empty text as 0. Values above 255 throw OverflowException and
            // non-digits throw FormatException; either one aborts the send before anything is
            // written.
            Buf[17] = Convert.ToByte("0" + Text_TimeoutIB.Text);
            //A路
            Buf[18] = Parameter.AccA;
            // These bytes come from Parameter as last read from the device, or are VELOCITY_COAST
            // after a factory reset or EEPROM save.
            Buf[19] = Parameter.DecA;
            Buf[20] = Parameter.AccB;
            Buf[21] = Parameter.DecB;
            Buf[22] = Parameter.VelocityA;
            Buf[23] = Parameter.VelocityB;
            //AB路限制电流
            switch (CBox_LimitedIAB.SelectedIndex)
            {
                case 0:
                    Buf[24] = 25;
                    break;
                case 1:
                    Buf[24] = 50;
                    break;
                case 2:
                    Buf[24] = 100;
                    break;
            }
            //AB路过流保护
            Buf[25] = Convert.ToByte("0" + Text_TimeoutIAB.Text);
            //AB路加速度
            Buf[26] = Parameter.AccAB;
            //AB路减速度
            Buf[27] = Parameter.DecAB;
            //AB路速度
            Buf[28] = Parameter.VelocityAB;
            
            //校验
            Buf[29] = 0x00;
            // The checksum covers indices 2 to 28, taken mod 256 at each step and then subtracted
            // from 255.
            for (Index = 2; Index < 29; Index++)
            {
                Buf[29] = Convert.ToByte((Convert.ToUInt16(Buf[29]) + Convert.ToUInt16(Buf[Index])) % 256);
            }
            Buf[29] = Convert.ToByte(255 - Buf[29]);
            com.Write(Buf, 0, 30);

            // The follow-up query's length 2 counts HPID and the checksum byte. Its checksum
            // covers indices 2 to 4 only.
            Buf[0] = 0xFF; Buf[1] = 0xFF; Buf[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE); Buf[3] = 0x02; Buf[4] = HPID;
            Buf[5] = Convert.ToByte(255 - (Convert.ToUInt16(Buf[2]) + Convert.ToUInt16(Buf[3]) + Convert.ToUInt16(Buf[4])) % 256);

            // Input is cleared before the query goes out, so the settle loop counts only the
            // reply.
            com.DiscardInBuffer();
            com.Write(Buf, 0, 6);

            // This uses the same settle-until-stable loop as connecting. Because Bytes is a Byte,
            // Convert.ToByte throws if more than 255 bytes are waiting.
            Thread.Sleep(ReadDelay);
            Bytes = 0;
            while (Bytes != com.BytesToRead)
            {
                Bytes = Convert.ToByte(com.BytesToRead);
                Thread.Sleep(ReadDelay);
            };
            // Only a 7-byte reply is examined; any other count leaves Messages unchanged.
            if (Bytes == 7)
            {
                Buf[0] = Convert.ToByte(com.ReadByte());
                Buf[1] = Convert.ToByte(com.ReadByte());
                Buf[2] = Convert.ToByte(com.ReadByte());
                Buf[3] = Convert.ToByte(com.ReadByte());
                Buf[4] = Convert.ToByte(com.ReadByte());
                Buf[5] = Convert.ToByte(com.ReadByte());
                Buf[6] = Convert.ToByte(com.ReadByte());
                com.DiscardInBuffer();
                // The reply checksum covers reply bytes 2 to 5 with the same 255-minus-sum rule.
                if (Buf[6] == Convert.ToByte(255 - Convert.ToByte((Convert.ToUInt16(Buf[2]) + Convert.ToUInt16(Buf[3]) + Convert.ToUInt16(Buf[4]) + Convert.ToUInt16(Buf[5])) % 256)))
                {
                    // The reply's byte 5 must equal the checksum of the 30-byte frame still held
                    // in Buf[29]. A match shows the reply carries the checksum of the frame just
                    // sent.
                    if (Buf[5] == Buf[29])
                    {
                        Messages.Text = "发送成功";
                    }
                    else
                    {
                        Messages.Text = "发送失败";
                    }
                }
                else
                {
                    Messages.Text = "发送失败";
                }
            }
        }

        //恢复出厂设置
        private void Button_Factory_Click(object sender, EventArgs e)
        {
            // Sends SPID_FC to the current address, with at most three attempts as in connecting.
            TimeoutCmdSend = 0;
            while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_FC) != 0)
            {
                TimeoutCmdSend = (UInt32)(TimeoutCmdSend + 1);
                if (TimeoutCmdSend >= 3)
                {
                    Messages.Text = "还原出厂设置失败";
                    return;
                }
            }

            // On success the form returns to an unconnected state. Every device control is
            // disabled, including Button_Connect, and the fields, combos and serial-port selection
            // are cleared.
            Button_Connect.Enabled = false;
            Button_Factory.Enabled = false;
            Button_EEPSAV.Enabled = false;
            Button_Action.Enabled = false;
            Button_Send.Enabled = false;
            Button_SetID.Enabled = false;
            Button_ErrGet.Enabled = false;
            Button_ErrClear.Enabled = false;
            HSB_BaudMode.Enabled = false;
            HSB_WriteMode.Enabled = false;
            HSB_OverCurDet.Enabled = false;
            HSB_AutoStart.Enabled = false;
            HSB_CmdContinuous.Enabled = false;
            //参数设置不可用
            Text_Acc.Enabled = false;
            Text_Acc.Text = "";
            Text_Dec.Enabled = false;
            Text_Dec.Text = "";
            Text_Amount.Enabled = false;
            Text_Amount.Text = "";
            HSB_Velocity.Enabled = false;
            //运动控制不可用
            Button_NormalStop.Enabled = false;
            Button_FastBreak.Enabled = false;
            Button_CoastStop.Enabled = false;
            //驱动信号不可用
            CH_VCA.Enabled = false;
            CH_VCA.Checked = false;
            CH_VCB.Enabled = false;
            CH_VCB.Checked = false;
            CH_VCAB.Enabled = false;
            CH_VCAB.Checked = false;

            // SelectedIndex -1 clears both the port choice and the control mode. A Send in this
            // state would throw on the control-mode byte.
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

            // Resetting the stored speeds to VELOCITY_COAST means the next Send writes that value
            // for A, B and AB instead of the speeds read earlier.
            Parameter.VelocityA = VELOCITY_COAST;
            Parameter.VelocityB = VELOCITY_COAST;
            Parameter.VelocityAB = VELOCITY_COAST;
            CBox_SerialPort.Focus();
            Messages.Text = "还原出厂设置成功";
        }

        //保存到EEPROM
        private void Button_EEPSAV_Click(object sender, EventArgs e)
        {
            // Sends SPID_EE to the current address, with at most three attempts.
            TimeoutCmdSend = 0;
            while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_EE) != 0)
            {
                TimeoutCmdSend = (UInt32)(TimeoutCmdSend + 1);
                if (TimeoutCmdSend >= 3)
                {
                    Messages.Text = "更新EEPROM失败";
                    return;
                }
            }

            // This reset repeats Button_Factory_Click's list control for control, so a change to
            // one list has to be repeated in the other to keep the two alike.
            Button_Connect.Enabled = false;
            Button_Factory.Enabled = false;
            Button_EEPSAV.Enabled = false;
            Button_Action.Enabled = false;
            Button_Send.Enabled = false;
            Button_SetID.Enabled = false;
            Button_ErrGet.Enabled = false;
            Button_ErrClear.Enabled = false;
            HSB_BaudMode.Enabled = false;
            HSB_WriteMode.Enabled = false;
            HSB_OverCurDet.Enabled = false;
            HSB_AutoStart.Enabled = false;
            HSB_CmdContinuous.Enabled = false;
            //参数设置不可用
            Text_Acc.Enabled = false;
            Text_Acc.Text = "";
            Text_Dec.Enabled = false;
            Text_Dec.Text = "";
            Text_Amount.Enabled = false;
            Text_Amount.Text = "";
            HSB_Velocity.Enabled = false;
            //运动控制不可用
            Button_NormalStop.Enabled = false;
            Button_FastBreak.Enabled = false;
            Button_CoastStop.Enabled = false;
            //驱动信号不可用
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

            // As with a factory reset, the stored speeds become VELOCITY_COAST for the next Send.
            Parameter.VelocityA = VELOCITY_COAST;
            Parameter.VelocityB = VELOCITY_COAST;
            Parameter.VelocityAB = VELOCITY_COAST;
            CBox_SerialPort.Focus();
            Messages.Text = "更新EEPROM成功";
        }

        //执行
        private void Button_Action_Click(object sender, EventArgs e)
        {
            TimeoutCmdSend = 0;
            // The trigger goes to address 0x00 rather than the address in Text_ID.
            while (CommandSendCommon(0x00, SPID_AC) != 0)
            {
                TimeoutCmdSend = (UInt32)(TimeoutCmdSend + 1);
                if (TimeoutCmdSend >= 3)
                {
                    Messages.Text = "执行之前的非即时写操作失败";
                    return;
                }
            }
            // The button stays disabled until another Send with write mode "20" enables it again.
            Button_Action.Enabled = false;

            Messages.Focus();
            Messages.Text = "执行之前的非即时写操作成功";
        }

        //修改地址
        private void Button_SetID_Click(object sender, EventArgs e)
        {

            // Text_ID is converted without a "0" prefix, so empty text throws. An ID of 0 is
            // refused with the failure message and nothing is sent.
            if (Convert.ToUInt16(Text_ID.Text) != 0)
            {
                WarnSound.Play();

                Dialog_1_CN Dlg;
                Dlg = new Dialog_1_CN();
                Dlg.StartPosition = FormStartPosition.Manual;
                Dlg.Location = new Point(Location.X + 286, Location.Y + 521);

                // Cancel aborts before any command is sent; the dialog is disposed on both paths.
                if ((Dlg.ShowDialog() == DialogResult.Cancel))
                {
                    Dlg.Close();
                    Dlg.Dispose();
                    return;
                }

                Dlg.Close();
                Dlg.Dispose();

                TimeoutCmdSend = 0;
                // CommandSendSetID takes no arguments and gets at most three attempts, sharing the
                // TimeoutCmdSend counter.
                while (CommandSendSetID() != 0)
                {
                    TimeoutCmdSend = (UInt32)(TimeoutCmdSend + 1);
                    if (TimeoutCmdSend >= 3)
                    {
                        Messages.Text = "设置地址失败";
                        return;
                    }
                }

                TimeoutCmdSend = 0;
                // The EEPROM save goes to address 0x00, not Text_ID, with its own three-attempt
                // budget. Both steps report the same failure message, so the text does not tell
                // which step failed.
                while (CommandSendCommon(0x00, SPID_EE) != 0)
                {
                    TimeoutCmdSend = (UInt32)(TimeoutCmdSend + 1);
                    if (TimeoutCmdSend >= 3)
                    {
                        Messages.Text = "设置地址失败";
                        return;
                    }                        
                }

                Messages.Text = "设置地址成功";
                
            }
            else
            {
                Messages.Text = "设置地址失败";
            }
        }

        /// <summary>
        /// The body is empty, so a click on the control-mode combo does nothing here.
        /// </summary>
        private void CBox_ControlMode_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The body is empty; the selected index is read only when Button_Send_Click builds the
        /// frame.
        /// </summary>
        private void CBox_ControlMode_SelectedIndexChanged(object sender, EventArgs e)
        {
        
        }
    }
}
