/*
 * Handles the form's mouse and click events. Hover handlers put help text into the shared Messages
 * box, and leave handlers clear it. Click handlers talk to the device over the serial port com.
 * Connecting sends a reset and then a read request, checks the reply's header and checksum, and
 * fills Parameter and the text boxes from fixed reply offsets before enabling the device controls.
 * Factory reset and EEPROM save disable those controls again, and in this file only a successful
 * Connect enables them. Other handlers grow or shrink the window to show a list panel, and pick or
 * clear lines in it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Media;
using System.Threading;

namespace ZenvoVel
{
    public partial class SoftServo_B24CH_EN : Form
    {
        /// <summary>
        /// Colors the CH24 index label red and shows its hint. Each hover/leave pair below works
        /// the same way: hover writes a hint into Messages, and leave empties it.
        /// </summary>
        private void Index_PCH24_MouseHover(object sender, EventArgs e)
        {
            Index_PCH24.ForeColor = Color.FromArgb(230, 0, 0);
            Messages.Text = "Click it, the CH24's periodic PWM signal will be terminated";
        }

        private void Index_PCH24_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH24.ForeColor = Color.FromArgb(255, 255, 255);
            Messages.Text = "";
        }

        private void Banner_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "Thank you for using the actuator controller (SoftServo-B24CH)" + "\r\n"
                          + "                  - - - Velnemex(Robotics and Electronics) - - -";
        }

        private void Banner_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Back_SerialPort_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "(Start Bit : 1) / (Data Bit : 8) / (Stop Bit : 1) / (Parity Bit : None) / (Flow Control : No)";
        }

        private void Back_SerialPort_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Back_BaudRate_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "The baud-rate range is from 1200bps to 115200bps";
        }

        private void Back_BaudRate_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Back_BaudMode_MouseHover(object sender, EventArgs e)
        {
            // Each Y/N hint is built up with += on Messages.Text, with a CRLF between the Y line
            // and the N line. The matching leave handler empties the box.
            Messages.Text = "Y: The baud-rate is detected automatically";
            Messages.Text += "\r\n";
            Messages.Text += "N: Use the last-detected value. There are only two methods to return to the auto baud-rate detection mode, please refer to the device's manual for details";
        }

        private void Back_BaudMode_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Back_TransmitMode_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "Y: (Bulk-Transmission) In this mode, the serial data would be ignored selectively, but it is unnecessary to click the 'Send' button manually";
            Messages.Text += "\r\n";
            Messages.Text += "N: (Control-Transmission) In this mode, any of a valid instruction packet will not be ignored, however, it is necessary to click the 'Send' button manually";
        }

        private void Back_TransmitMode_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Back_PWM_Cycle_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "The PWM signal range is from 5ms to 250ms, when setting it, please make the device working in the Control-Transmission mode, and then click the 'Send' button (if the Non-Real-Time-Write mode has been enabled, please continue to click the 'Perform' button)";
        }

        private void Back_PWM_Cycle_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Back_ID_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "When setting it, please enter a value between 1 and 126, and then click the 'S' button";
            Messages.Text += "\r\n";
            Messages.Text += "(Please note, '0' is the broadcast address)";
        }

        private void Back_ID_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Back_WriteMode_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "Y: (Real-Time-Write) All the user registers will be performed immediately";
            Messages.Text += "\r\n";
            Messages.Text += "N: (Non-Real-Time-Write) All the user registers will not be performed until the 'Perform' button is clicked";
        }

        private void Back_WriteMode_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Back_SoftStart_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "Y: Make actuator rotating slowly when the current position is unknown, but need more current in a short time, so how many actuators can be simultaneously started depend on the power supply";
            Messages.Text += "\r\n";
            Messages.Text += "N: Make actuator rotating to the goal position with full speed";
        }

        private void Back_SoftStart_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_Connect_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "Please select the correct serial port, enter the baud rate and device's address. If the device's address is unknown, please make sure there is only one device on the bus, and then connect it with the broadcast address";
        }

        private void Button_Connect_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_Factory_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "Restore factory settings";
        }

        private void Button_Factory_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_EEPSAV_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "The following parameters will be updated to the EEPROM:";
            Messages.Text += "\r\n";
            Messages.Text += "Address,BaudAuto(Y/N),PWM-Cycle,PWM-Min and PWM-Max";
        }

        private void Button_EEPSAV_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_Action_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "The last Non-Real-Time-Write instruction packet will be performed";
        }

        private void Button_Action_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_Send_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "If the Non-Real-Time-Write mode has been enabled, please continue to click the 'Perform' button";
        }

        private void Button_Send_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_ServoCDN_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "The clock will be synchronized by broadcasting, which is responsible for generating PWM signal. It is useful for multi-controller coordinated operation";
        }

        private void Button_ServoCDN_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_SetID_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "Set the device's address by broadcasting";
        }

        private void Button_SetID_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        /// <summary>
        /// Sends a reset and then a read request to the address in Text_ID, and loads the device's
        /// settings from the reply. Nothing is sent, and no message is written, unless
        /// FlagIsComOpen is 1.
        /// </summary>
        private void Button_Connect_Click(object sender, EventArgs e)
        {
            // Buf is the 7-byte read request, and Data receives the reply. Data's last element
            // doubles as the running checksum while the reply is read.
            byte[] Buf = new byte[7];
            byte[] Data = new byte[ALL_BYTES];
            byte Index;
            int BufLength;
            // This local Dialog_1_EN named MessageBox hides the WinForms MessageBox class inside
            // this method.
            Dialog_1_EN MessageBox;

            // The leading "0" makes an empty box parse as 0 instead of throwing, so an empty box
            // goes through the range check.
            if (!(Convert.ToInt32("0" + Text_BaudRate.Text) >= BaudRateMin && Convert.ToInt32("0" + Text_BaudRate.Text) <= BaudRateMax))
            {
                Messages.Text = "Please check the baud rate";
                return;
            }

            // Unlike the baud check, there is no leading "0" here, so an empty or non-numeric ID
            // box makes Convert throw. An ID equal to IdMin must be confirmed in the dialog, and
            // Cancel returns before anything is sent.
            if (Convert.ToUInt16(Text_ID.Text) == IdMin)
            {
                WarnSound.Play();
                MessageBox = new Dialog_1_EN();
                MessageBox.StartPosition = FormStartPosition.CenterParent;

                if (MessageBox.ShowDialog() == DialogResult.Cancel)
                {
                    MessageBox.Close();
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed on both branches.
                    MessageBox.Dispose();
                    return;
                }

                MessageBox.Close();
                MessageBox.Dispose();
            }

            // Packet layout: two 0xFF header bytes, the address byte, three fixed bytes, and then
            // a checksum.
            Buf[0] = (byte)0xFF;
            Buf[1] = (byte)0xFF;
            // The ID is shifted left one bit and BIT_READ is added. An ID above 127 therefore
            // gives a value over 255, and Convert.ToByte throws OverflowException.
            Buf[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_READ);
            Buf[3] = (byte)3;
            Buf[4] = (byte)0;
            Buf[5] = (byte)61;
            // The checksum is 255 minus the low byte of the sum of bytes 2 to 5. For example, if
            // Buf[2] were 2, the sum is 2+3+0+61 = 66 and the checksum is 189.
            Buf[6] = (byte)(255 - (Convert.ToUInt16(Buf[2]) + Convert.ToUInt16(Buf[3]) + Convert.ToUInt16(Buf[4]) + Convert.ToUInt16(Buf[5])) % 256);

            // The whole exchange runs on the UI thread with blocking sleeps and busy waits, so the
            // form does not respond until it finishes.
            if (FlagIsComOpen == 1)
            {
                // Only the two 0xFF bytes are written here, five times and 20 ms apart. Each write
                // waits until the output buffer has drained.
                for (Index = 0; Index < 5; Index++)
                {
                    while (com.BytesToWrite != 0); com.Write(Buf, 0, 2);
                    Thread.Sleep(20);
                }

                while (com.BytesToWrite != 0);
                while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_RS) != 0);

                // The SPID_RS command just above is retried until CommandSendCommon returns 0, so
                // the handler blocks for as long as it keeps failing. The 500 ms pause then
                // follows the reset.
                Thread.Sleep(500);

                // This second header burst is identical to the first and comes just before the
                // read request.
                for (Index = 0; Index < 5; Index++)
                {
                    while (com.BytesToWrite != 0); com.Write(Buf, 0, 2);
                    Thread.Sleep(20);
                }

                while (com.BytesToWrite != 0);
                // Stale input is dropped right before the request is written, so only bytes that
                // arrive after it are counted as the reply.
                com.DiscardInBuffer();
                com.Write(Buf, 0, Buf.Length);

                BufLength = 0;
                // Waits for the reply to settle: BytesToRead is sampled every ReadDelay ms until
                // two samples in a row match. For example, counts 40, 67, 67 stop at 67. A device
                // that never answers leaves 0 after the first delay, and the loop is skipped.
                Thread.Sleep(ReadDelay);

                while (BufLength != com.BytesToRead)
                {
                    BufLength = com.BytesToRead;
                    Thread.Sleep(ReadDelay);
                }

                // Only a reply of exactly ALL_BYTES bytes is parsed; shorter or longer replies go
                // straight to the failure message.
                if (BufLength == ALL_BYTES)
                {
                    // The last slot starts at 0 and accumulates bytes 2 to ALL_BYTES-2. The
                    // unchecked byte cast keeps only the low 8 bits of each sum.
                    unchecked { Data[ALL_BYTES - 1] = (byte)0; }
                    Data[0] = Convert.ToByte(com.ReadByte());
                    Data[1] = Convert.ToByte(com.ReadByte());

                    // A reply must begin with 0xFF 0xFF. If either header byte differs, or the
                    // checksum does not match, control falls through to the failure message below.
                    if (Data[0] == 255)
                    {
                        if (Data[1] == 255)
                        {
                            Messages.Text = "";

                            // Each body byte is also echoed into Messages, separated by " / ".
                            // This dump is always overwritten by the success or failure text
                            // before the handler returns.
                            for (Index = 2; Index < ALL_BYTES - 1; Index++)
                            {
                                Data[Index] = Convert.ToByte(com.ReadByte());
                                unchecked { Data[ALL_BYTES - 1] = (byte)(Convert.ToUInt16(Data[ALL_BYTES - 1]) + Convert.ToUInt16(Data[Index])); }

                                Messages.Text += Data[Index].ToString();
                                Messages.Text += " / ";
                            }

                            // The final byte must equal 255 minus the running sum, mirroring how
                            // Buf[6] was built. For example, body bytes summing to 300 leave 44 in
                            // the low byte, so the checksum byte must be 211.
                            if (Convert.ToByte(com.ReadByte()) == 255 - Data[ALL_BYTES - 1])
                            {
                                // Offset 5 sets the baud-mode display. A 0 shows "0" and keeps the
                                // baud-mode slider usable; any other value shows "20" and disables
                                // it.
                                if (Data[5] == 0)
                                {
                                    Text_BaudMode.Text = "0";
                                    HSB_BaudMode.Enabled = true;
                                }
                                else
                                {
                                    Text_BaudMode.Text = "20";
                                    HSB_BaudMode.Enabled = false;
                                }

                                // The transmit, write and soft-start displays are set to fixed
                                // values, not read from the reply. WriteMode "0" means Send will
                                // not enable Perform until that display changes.
                                Text_TransmitMode.Text = "20";
                                Text_WriteMode.Text = "0";
                                Text_SoftStart.Text = "20";

                                // Versions are stored one digit per nibble: 0x23 (35) gives 35/16
                                // = 2 and 35%16 = 3, shown as "V23". A nibble above 9 prints as
                                // two digits.
                                Text_HardWare.Text = "V";
                                Text_HardWare.Text += Convert.ToString(Data[9] / 16);
                                Text_HardWare.Text += Convert.ToString(Data[9] % 16);

                                Text_SoftWare.Text = "V";
                                Text_SoftWare.Text += Convert.ToString(Data[10] / 16);
                                Text_SoftWare.Text += Convert.ToString(Data[10] % 16);

                                // Offset 12 holds the address and offset 13 the PWM cycle. Both
                                // are written back into their boxes, so Text_ID shows the device's
                                // real address after a broadcast connect.
                                Text_ID.Text = Convert.ToString(Data[12]);
                                Text_PWM_Cycle.Text = Convert.ToString(Data[13]);
                                // PWM-Min and PWM-Max are little-endian 16-bit values, low byte
                                // first. For example, bytes 244 and 1 give 1*256 + 244 = 500.
                                Text_PWM_Min.Text = Convert.ToString((Convert.ToUInt16(Data[15]) << 8) + Convert.ToUInt16(Data[14]));
                                Text_PWM_Max.Text = Convert.ToString((Convert.ToUInt16(Data[17]) << 8) + Convert.ToUInt16(Data[16]));
                                // Offsets 18 to 41 are the 24 channel values and 42 to 65 the 24
                                // velocity values; each goes into both Parameter and its text box.
                                // Because offset 65 is read in the body loop, ALL_BYTES must be at
                                // least 67.
                                Parameter.Channel1 = Data[18];
                                Text_PCH1.Text = Convert.ToString(Data[18]);
                                Parameter.Channel2 = Data[19];
                                Text_PCH2.Text = Convert.ToString(Data[19]);
                                Parameter.Channel3 = Data[20];
                                Text_PCH3.Text = Convert.ToString(Data[20]);
                                Parameter.Channel4 = Data[21];
                                Text_PCH4.Text = Convert.ToString(Data[21]);
                                Parameter.Channel5 = Data[22];
                                Text_PCH5.Text = Convert.ToString(Data[22]);
                                Parameter.Channel6 = Data[23];
                                Text_PCH6.Text = Convert.ToString(Data[23]);
                                Parameter.Channel7 = Data[24];
                                Text_PCH7.Text = Convert.ToString(Data[24]);
                                Parameter.Channel8 = Data[25];
                                Text_PCH8.Text = Convert.ToString(Data[25]);
                                Parameter.Channel9 = Data[26];
                                Text_PCH9.Text = Convert.ToString(Data[26]);
                                Parameter.Channel10 = Data[27];
                                Text_PCH10.Text = Convert.ToString(Data[27]);
                                Parameter.Channel11 = Data[28];
                                Text_PCH11.Text = Convert.ToString(Data[28]);
                                Parameter.Channel12 = Data[29];
                                Text_PCH12.Text = Convert.ToString(Data[29]);
                                Parameter.Channel13 = Data[30];
                                Text_PCH13.Text = Convert.ToString(Data[30]);
                                Parameter.Channel14 = Data[31];
                                Text_PCH14.Text = Convert.ToString(Data[31]);
                                Parameter.Channel15 = Data[32];
                                Text_PCH15.Text = Convert.ToString(Data[32]);
                                Parameter.Channel16 = Data[33];
                                Text_PCH16.Text = Convert.ToString(Data[33]);
                                Parameter.Channel17 = Data[34];
                                Text_PCH17.Text = Convert.ToString(Data[34]);
                                Parameter.Channel18 = Data[35];
                                Text_PCH18.Text = Convert.ToString(Data[35]);
                                Parameter.Channel19 = Data[36];
                                Text_PCH19.Text = Convert.ToString(Data[36]);
                                Parameter.Channel20 = Data[37];
                                Text_PCH20.Text = Convert.ToString(Data[37]);
                                Parameter.Channel21 = Data[38];
                                Text_PCH21.Text = Convert.ToString(Data[38]);
                                Parameter.Channel22 = Data[39];
                                Text_PCH22.Text = Convert.ToString(Data[39]);
                                Parameter.Channel23 = Data[40];
                                Text_PCH23.Text = Convert.ToString(Data[40]);
                                Parameter.Channel24 = Data[41];
                                Text_PCH24.Text = Convert.ToString(Data[41]);
                                Parameter.Velocity1 = Data[42];
                                Text_SCH1.Text = Convert.ToString(Data[42]);
                                Parameter.Velocity2 = Data[43];
                                Text_SCH2.Text = Convert.ToString(Data[43]);
                                Parameter.Velocity3 = Data[44];
                                Text_SCH3.Text = Convert.ToString(Data[44]);
                                Parameter.Velocity4 = Data[45];
                                Text_SCH4.Text = Convert.ToString(Data[45]);
                                Parameter.Velocity5 = Data[46];
                                Text_SCH5.Text = Convert.ToString(Data[46]);
                                Parameter.Velocity6 = Data[47];
                                Text_SCH6.Text = Convert.ToString(Data[47]);
                                Parameter.Velocity7 = Data[48];
                                Text_SCH7.Text = Convert.ToString(Data[48]);
                                Parameter.Velocity8 = Data[49];
                                Text_SCH8.Text = Convert.ToString(Data[49]);
                                Parameter.Velocity9 = Data[50];
                                Text_SCH9.Text = Convert.ToString(Data[50]);
                                Parameter.Velocity10 = Data[51];
                                Text_SCH10.Text = Convert.ToString(Data[51]);
                                Parameter.Velocity11 = Data[52];
                                Text_SCH11.Text = Convert.ToString(Data[52]);
                                Parameter.Velocity12 = Data[53];
                                Text_SCH12.Text = Convert.ToString(Data[53]);
                                Parameter.Velocity13 = Data[54];
                                Text_SCH13.Text = Convert.ToString(Data[54]);
                                Parameter.Velocity14 = Data[55];
                                Text_SCH14.Text = Convert.ToString(Data[55]);
                                Parameter.Velocity15 = Data[56];
                                Text_SCH15.Text = Convert.ToString(Data[56]);
                                Parameter.Velocity16 = Data[57];
                                Text_SCH16.Text = Convert.ToString(Data[57]);
                                Parameter.Velocity17 = Data[58];
                                Text_SCH17.Text = Convert.ToString(Data[58]);
                                Parameter.Velocity18 = Data[59];
                                Text_SCH18.Text = Convert.ToString(Data[59]);
                                Parameter.Velocity19 = Data[60];
                                Text_SCH19.Text = Convert.ToString(Data[60]);
                                Parameter.Velocity20 = Data[61];
                                Text_SCH20.Text = Convert.ToString(Data[61]);
                                Parameter.Velocity21 = Data[62];
                                Text_SCH21.Text = Convert.ToString(Data[62]);
                                Parameter.Velocity22 = Data[63];
                                Text_SCH22.Text = Convert.ToString(Data[63]);
                                Parameter.Velocity23 = Data[64];
                                Text_SCH23.Text = Convert.ToString(Data[64]);
                                Parameter.Velocity24 = Data[65];
                                Text_SCH24.Text = Convert.ToString(Data[65]);
                                // Enables the controls that need a connected device.
                                // Button_Perform is left unchanged, since Send enables it when the
                                // write mode calls for it.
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

                                Messages.Text = "Connect successfully";
                                // Leftover input is dropped on both success and failure, so the
                                // next exchange starts with an empty buffer.
                                com.DiscardInBuffer();
                                return;
                            }
                        }
                    }

                    Messages.Text = "Connect failure. Please ensure that the device's power is switched on, check cable connections and device's address. If the device's address is unknown, please make sure there is only one device on the bus, and then connect it with the broadcast address";
                }
                else Messages.Text = "Connect failure. Please ensure that the device's power is switched on, check cable connections and device's address. If the device's address is unknown, please make sure there is only one device on the bus, and then connect it with the broadcast address";

                com.DiscardInBuffer();
            }
        }

        /// <summary>
        /// Checks the PWM cycle against PWMCycleMin..PWMCycleMax, sends the control data, and
        /// enables Perform only when the write-mode display reads "20". Digits beyond the Int16
        /// range make Convert.ToInt16 throw.
        /// </summary>
        private void Button_Send_Click(object sender, EventArgs e)
        {
            if (!(Convert.ToInt16("0" + Text_PWM_Cycle.Text) >= PWMCycleMin && Convert.ToInt16("0" + Text_PWM_Cycle.Text) <= PWMCycleMax))
            {
                Messages.Text = "Please check the PWM-Cycle";
                return;
            }

            SendDataControl();

            if (Text_WriteMode.Text == "20")
            {
                Button_Perform.Enabled = true;
            }
        }

        /// <summary>
        /// Sends the factory-reset command, retrying until CommandSendCommon returns 0, and then
        /// disables the device controls. The device must be reconnected before they can be used
        /// again.
        /// </summary>
        private void Button_Factory_Click(object sender, EventArgs e)
        {
            while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_FC) != 0);

            Button_Factory.Enabled = false;
            Button_EEPSAV.Enabled = false;
            Button_Perform.Enabled = false;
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
        /// Same flow as factory reset, but with SPID_EE for the EEPROM save. Button_Play is left
        /// enabled by both handlers.
        /// </summary>
        private void Button_EEPSAV_Click(object sender, EventArgs e)
        {
            while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_EE) != 0);

            Button_Factory.Enabled = false;
            Button_EEPSAV.Enabled = false;
            Button_Perform.Enabled = false;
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
        /// Perform goes to address 0 rather than to Text_ID, in a single attempt. On failure
        /// Perform stays enabled so it can be clicked again; on success it is disabled and focus
        /// moves to Messages.
        /// </summary>
        private void Button_Action_Click(object sender, EventArgs e)
        {
            if (CommandSendCommon(0, SPID_AC) != 0) { Messages.Text = "Failure to perform the previous Non-Real-Time-Write instruction packet"; return; }

            Button_Perform.Enabled = false;
            Messages.Focus();
        }

        /// <summary>
        /// Sends CMD_CLOCK_CDN once through CommandSendPrivate to the address in Text_ID. Only a
        /// failure writes a message.
        /// </summary>
        private void Button_ServoCDN_Click(object sender, EventArgs e)
        {
            if (CommandSendPrivate(Convert.ToByte(Text_ID.Text), CMD_CLOCK_CDN) != 0) { Messages.Text = "Failure to synchronize the clock"; }
        }

        /// <summary>
        /// Sets a device address. It is refused with a message when Text_ID is 0; otherwise the
        /// user must confirm in the dialog before anything is sent.
        /// </summary>
        private void Button_SetID_Click(object sender, EventArgs e)
        {
            Dialog_1_EN MessageBox;

            if (Convert.ToUInt16(Text_ID.Text) != 0)
            {
                WarnSound.Play();
                MessageBox = new Dialog_1_EN();
                MessageBox.StartPosition = FormStartPosition.CenterParent;

                if (MessageBox.ShowDialog() == DialogResult.Cancel)
                {
                    MessageBox.Close();
                    MessageBox.Dispose();
                    return;
                }

                MessageBox.Close();
                MessageBox.Dispose();

                // A failed CommandSendSetID stops here. After success, the SPID_EE save is sent to
                // address 0 and retried until it succeeds.
                if (CommandSendSetID() != 0) { Messages.Text = "Failure to set the device's address"; return; }
                while (CommandSendCommon(0, SPID_EE) != 0);

                Messages.Text = "Set the device's address successfully";
            }
            else Messages.Text = "Failure to set the device's address";
        }

        /// <summary>
        /// Opens the list panel. The six action buttons move up 18 px, and then the window grows
        /// from 594 to 720 px, one pixel per step with a 1 ms sleep between steps.
        /// </summary>
        private void Button_ListShow_Click(object sender, EventArgs e)
        {
            Button_ListShow.Visible = false;
            Button_ListShow.Enabled = false;
            Button_ListHide.Visible = true;
            Button_ListHide.Enabled = true;

            Button_Connect.Location = new Point(Button_Connect.Location.X, Button_Connect.Location.Y - 18);
            Button_Factory.Location = new Point(Button_Factory.Location.X, Button_Factory.Location.Y - 18);
            Button_EEPSAV.Location = new Point(Button_EEPSAV.Location.X, Button_EEPSAV.Location.Y - 18);
            Button_Perform.Location = new Point(Button_Perform.Location.X, Button_Perform.Location.Y - 18);
            Button_ServoCDN.Location = new Point(Button_ServoCDN.Location.X, Button_ServoCDN.Location.Y - 18);
            Button_Send.Location = new Point(Button_Send.Location.X, Button_Send.Location.Y - 18);

            this.Height = 594;

            // Each of the 126 steps adds 1 px of height. Index % 2 moves the window up 1 px on odd
            // steps only, 63 px in total, so half the growth appears above it.
            // Button_ListHide_Click reverses exactly these numbers.
            for (ushort Index = 0; Index < 126; Index++)
            {
                Location = new Point(Location.X, Location.Y - (Index % 2));
                this.Height += 1;
                Thread.Sleep(1);
            }

            // The list controls are shown only after the window has reached its full height.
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
        /// Undoes Button_ListShow_Click in the reverse order. Controls are hidden first, then the
        /// window shrinks from 720 to 594 px while moving down 63 px, and last the buttons move
        /// back down 18 px. File_List and its close button are hidden here too.
        /// </summary>
        private void Button_ListHide_Click(object sender, EventArgs e)
        {
            Button_ListHide.Visible = false;
            Button_ListHide.Enabled = false;
            Button_ListShow.Visible = true;
            Button_ListShow.Enabled = true;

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
            File_List.Visible = false;
            Button_FileListClose.Visible = false;

            this.Height = 720;

            for (ushort Index = 0; Index < 126; Index++)
            {
                Location = new Point(Location.X, Location.Y + (Index % 2));
                this.Height -= 1;
                Thread.Sleep(1);
            }

            Button_Connect.Location = new Point(Button_Connect.Location.X, Button_Connect.Location.Y + 18);
            Button_Factory.Location = new Point(Button_Factory.Location.X, Button_Factory.Location.Y + 18);
            Button_EEPSAV.Location = new Point(Button_EEPSAV.Location.X, Button_EEPSAV.Location.Y + 18);
            Button_Perform.Location = new Point(Button_Perform.Location.X, Button_Perform.Location.Y + 18);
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
        /// Selects the whole line holding the caret and writes that line's zero-based number to
        /// Text_Index; a click on the third line gives "2". An empty list is ignored.
        /// </summary>
        private void Text_List_Click(object sender, EventArgs e)
        {
            int Length;

            if (Text_List.Text != string.Empty)
            {
                Text_List.SelectionStart = Text_List.GetFirstCharIndexOfCurrentLine();
                Length = Text_List.Lines[Text_List.GetLineFromCharIndex(Text_List.SelectionStart)].Length;
                Text_List.Select(Text_List.SelectionStart, Length);
                Text_Index.Text = Text_List.GetLineFromCharIndex(Text_List.SelectionStart).ToString();
            }
        }

        /// <summary>
        /// Empties the list and resets the index box to "0", the number of the first line.
        /// </summary>
        private void Button_Clear_Click(object sender, EventArgs e)
        {
            Text_List.Clear();
            Text_Index.Text = "0";
        }
    }
}
