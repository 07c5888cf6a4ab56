/*
 * Handles the form's stop buttons, the acceleration, deceleration and speed boxes, and the
 * serial-port and limit text boxes. Each stop button, and Enter in the speed box, updates the
 * shared Parameter velocities for the checked channel, moves HSB_Velocity to a neutral position,
 * and writes one checksummed frame to the port com. When Parameter.ControlMode is even the frame
 * is 12 bytes and carries separate A and B values; when it is odd the frame is 9 bytes and carries
 * the combined AB channel. The TextChanged handlers check input with the shared regex and put back
 * the last stored Parameter value on bad input, which raises the handler again with a valid value.
 * Changing the baud rate reopens com, then disables the device controls and clears their readouts.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO.Ports;

namespace ZenvoVel
{
    public partial class Booster_B36V2A5_CN : Form
    {
        /// <summary>
        /// Sets the checked channel to its stop value, VELOCITY_STOP_LC or 0 depending on the mode.
        /// Only the first checked box among CH_VCA, CH_VCB and CH_VCAB is changed. If no box is
        /// checked, the frame still goes out with the stored values.
        /// </summary>
        private void Button_NormalStop_Click(object sender, EventArgs e)
        {
            // Sized for the 12-byte frame; the odd-mode branch fills and sends only the first 9
            // bytes.
            byte[] frame = new byte[12];

            // When Text_WriteMode shows "20", a speed change enables Button_Action; each send path
            // repeats this check.
            if (Text_WriteMode.Text == "20")
            {
                Button_Action.Enabled = true;
            }

            // Modes 0, 1, 4, 5, 10, 11, 14 and 15 use VELOCITY_STOP_LC as the stop value and
            // slider position; every other mode uses 0. The same set recurs in the other stop
            // handlers and in the Enter path.
            if (Parameter.ControlMode == 0 || Parameter.ControlMode == 1 || Parameter.ControlMode == 4 || Parameter.ControlMode == 5 ||
                Parameter.ControlMode == 10 || Parameter.ControlMode == 11 || Parameter.ControlMode == 14 || Parameter.ControlMode == 15)
            {
                if (CH_VCA.Checked)
                {
                    Parameter.VelocityA = VELOCITY_STOP_LC;
                }
                else if (CH_VCB.Checked)
                {
                    Parameter.VelocityB = VELOCITY_STOP_LC;
                }
                else if (CH_VCAB.Checked)
                {
                    Parameter.VelocityAB = VELOCITY_STOP_LC;
                }
                // Writing Text_Amount.Text does not raise Text_Amount_KeyDown, so no second frame
                // is sent.
                HSB_Velocity.Value = VELOCITY_STOP_LC;
                Text_Amount.Text = HSB_Velocity.Value.ToString();
            }
            else
            {
                if (CH_VCA.Checked)
                {
                    Parameter.VelocityA = 0;
                }
                else if (CH_VCB.Checked)
                {
                    Parameter.VelocityB = 0;
                }
                else if (CH_VCAB.Checked)
                {
                    Parameter.VelocityAB = 0;
                }
                HSB_Velocity.Value = 0;
                Text_Amount.Text = HSB_Velocity.Value.ToString();
            }

            // Even modes send channels A and B separately; odd modes send the combined AB channel.
            if (Parameter.ControlMode % 2 == 0)
            {
                frame[0] = 255;
                frame[1] = 255;
                // The ID from Text_ID is shifted left one bit and BIT_WRITE is added.
                // Convert.ToUInt16 throws on non-numeric text, and Convert.ToByte throws
                // OverflowException if the sum exceeds 255, in both cases before anything is
                // written.
                frame[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
                // Byte 3 counts the bytes from the command byte through the checksum, here bytes 4
                // to 11, which makes 8.
                frame[3] = 8;
                // Command 21 takes A acc, A dec, B acc, B dec, A velocity and B velocity in that
                // order.
                frame[4] = 21;
                frame[5] = Parameter.AccA;
                frame[6] = Parameter.DecA;
                frame[7] = Parameter.AccB;
                frame[8] = Parameter.DecB;
                frame[9] = Parameter.VelocityA;
                frame[10] = Parameter.VelocityB;
                frame[11] = 0;
                // The checksum covers bytes 2 to 10 and leaves out the two header bytes. The
                // running mod keeps each partial sum below 256. For example, if those bytes total
                // 300, the sum ends at 44 and byte 11 becomes 255 - 44 = 211.
                for (byte i = 2; i < 11; i++)
                {
                    frame[11] = Convert.ToByte((frame[11] + frame[i]) % 256);
                }
                frame[11] = Convert.ToByte(255 - frame[11]);
                // com must already be open, because SerialPort.Write throws
                // InvalidOperationException on a closed port.
                com.Write(frame, 0, 12);
            }
            else
            {
                frame[0] = 255;
                frame[1] = 255;
                frame[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
                // Byte 3 is 5 here, counting the command, AB acc, AB dec, AB velocity and the
                // checksum.
                frame[3] = 5;
                frame[4] = 29;
                frame[5] = Parameter.AccAB;
                frame[6] = Parameter.DecAB;
                frame[7] = Parameter.VelocityAB;
                frame[8] = 0;
                // The same inverted-sum checksum runs over bytes 2 to 7 and is placed in byte 8,
                // so only 9 bytes are written.
                for (byte i = 2; i < 8; i++)
                {
                    frame[8] = Convert.ToByte((frame[8] + frame[i]) % 256);
                }
                frame[8] = Convert.ToByte(255 - frame[8]);
                com.Write(frame, 0, 9);
            }
        }

        /// <summary>
        /// Stores VELOCITY_BREAK in the checked channel whatever the mode. It then returns the
        /// slider to neutral, shows the fixed text "251" in the amount box, and builds the frame as
        /// Button_NormalStop_Click does.
        /// </summary>
        private void Button_FastBreak_Click(object sender, EventArgs e)
        {
            byte[] frame = new byte[12];

            if (Text_WriteMode.Text == "20")
            {
                Button_Action.Enabled = true;
            }

            // Here the stored velocity differs from the slider position, so the slider does not
            // show the value being sent.
            if (CH_VCA.Checked)
            {
                Parameter.VelocityA = VELOCITY_BREAK;
            }
            else if (CH_VCB.Checked)
            {
                Parameter.VelocityB = VELOCITY_BREAK;
            }
            else if (CH_VCAB.Checked)
            {
                Parameter.VelocityAB = VELOCITY_BREAK;
            }

            if (Parameter.ControlMode == 0 || Parameter.ControlMode == 1 || Parameter.ControlMode == 4 || Parameter.ControlMode == 5 ||
                Parameter.ControlMode == 10 || Parameter.ControlMode == 11 || Parameter.ControlMode == 14 || Parameter.ControlMode == 15)
            {
                HSB_Velocity.Value = VELOCITY_STOP_LC;
                Text_Amount.Text = "251";
            }
            else
            {
                HSB_Velocity.Value = 0;
                Text_Amount.Text = "251";
            }

            // The frame layouts match the normal stop: 12 bytes with command 21 in even modes, 9
            // bytes with command 29 in odd modes.
            if (Parameter.ControlMode % 2 == 0)
            {
                frame[0] = 255;
                frame[1] = 255;
                frame[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
                frame[3] = 8;
                frame[4] = 21;
                frame[5] = Parameter.AccA;
                frame[6] = Parameter.DecA;
                frame[7] = Parameter.AccB;
                frame[8] = Parameter.DecB;
                frame[9] = Parameter.VelocityA;
                frame[10] = Parameter.VelocityB;
                frame[11] = 0;
                for (byte i = 2; i < 11; i++)
                {
                    frame[11] = Convert.ToByte((frame[11] + frame[i]) % 256);
                }
                frame[11] = Convert.ToByte(255 - frame[11]);
                com.Write(frame, 0, 12);
            }
            else
            {
                frame[0] = 255;
                frame[1] = 255;
                frame[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
                frame[3] = 5;
                frame[4] = 29;
                frame[5] = Parameter.AccAB;
                frame[6] = Parameter.DecAB;
                frame[7] = Parameter.VelocityAB;
                frame[8] = 0;
                for (byte i = 2; i < 8; i++)
                {
                    frame[8] = Convert.ToByte((frame[8] + frame[i]) % 256);
                }
                frame[8] = Convert.ToByte(255 - frame[8]);
                com.Write(frame, 0, 9);
            }
        }

        /// <summary>
        /// Ignores the channel checkboxes. Even modes set both VelocityA and VelocityB to
        /// VELOCITY_COAST, and odd modes set VelocityAB, so every velocity field of the chosen
        /// frame carries VELOCITY_COAST.
        /// </summary>
        private void Button_CoastStop_Click(object sender, EventArgs e)
        {
            byte[] frame = new byte[12];

            if (Text_WriteMode.Text == "20")
            {
                Button_Action.Enabled = true;
            }

            if (Parameter.ControlMode % 2 == 0)
            {
                Parameter.VelocityA = VELOCITY_COAST;
                Parameter.VelocityB = VELOCITY_COAST;
            }
            else
            {
                Parameter.VelocityAB = VELOCITY_COAST;
            }

            // The slider goes neutral as in the other stops, and the amount box shows the fixed
            // text "252".
            if (Parameter.ControlMode == 0 || Parameter.ControlMode == 1 || Parameter.ControlMode == 4 || Parameter.ControlMode == 5 ||
                Parameter.ControlMode == 10 || Parameter.ControlMode == 11 || Parameter.ControlMode == 14 || Parameter.ControlMode == 15)
            {
                HSB_Velocity.Value = VELOCITY_STOP_LC;
                Text_Amount.Text = "252";
            }
            else
            {
                HSB_Velocity.Value = 0;
                Text_Amount.Text = "252";
            }

            if (Parameter.ControlMode % 2 == 0)
            {
                frame[0] = 255;
                frame[1] = 255;
                frame[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
                frame[3] = 8;
                frame[4] = 21;
                frame[5] = Parameter.AccA;
                frame[6] = Parameter.DecA;
                frame[7] = Parameter.AccB;
                frame[8] = Parameter.DecB;
                frame[9] = Parameter.VelocityA;
                frame[10] = Parameter.VelocityB;
                frame[11] = 0;
                for (byte i = 2; i < 11; i++)
                {
                    frame[11] = Convert.ToByte((frame[11] + frame[i]) % 256);
                }
                frame[11] = Convert.ToByte(255 - frame[11]);
                com.Write(frame, 0, 12);
            }
            else
            {
                frame[0] = 255;
                frame[1] = 255;
                frame[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
                frame[3] = 5;
                frame[4] = 29;
                frame[5] = Parameter.AccAB;
                frame[6] = Parameter.DecAB;
                frame[7] = Parameter.VelocityAB;
                frame[8] = 0;
                for (byte i = 2; i < 8; i++)
                {
                    frame[8] = Convert.ToByte((frame[8] + frame[i]) % 256);
                }
                frame[8] = Convert.ToByte(255 - frame[8]);
                com.Write(frame, 0, 9);
            }
        }

        /// <summary>
        /// Checks the acceleration box and stores it in the checked channel's Acc field. The value
        /// reaches the device only with the next stop or Enter frame.
        /// </summary>
        private void Text_Acc_TextChanged(object sender, EventArgs e)
        {
            // Empty text is left as it is, so the box can be cleared while typing and when the
            // baud-rate handler blanks it.
            if (Text_Acc.Text == string.Empty)
            {
                return;
            }

            // A regex failure short-circuits before any parse. Text that fails or lies outside
            // ACC_DEC_MIN..ACC_DEC_MAX is replaced by the checked channel's stored value, which
            // raises this handler again with that value. If no channel is checked, the text stays.
            if (!regex.IsMatch(Text_Acc.Text) || Convert.ToInt16("0" + Text_Acc.Text) > ACC_DEC_MAX || Convert.ToInt16("0" + Text_Acc.Text) < ACC_DEC_MIN)
            {
                if (CH_VCA.Checked)
                {
                    Text_Acc.Text = Parameter.AccA.ToString();
                }
                else if (CH_VCB.Checked)
                {
                    Text_Acc.Text = Parameter.AccB.ToString();
                }
                else if (CH_VCAB.Checked)
                {
                    Text_Acc.Text = Parameter.AccAB.ToString();
                }
            }
            else if (Convert.ToInt16("0" + Text_Acc.Text) <= 250)
            {
                // A value that passes the range check but is above 250 never reaches this point,
                // so it is neither put back nor stored.
                if (CH_VCA.Checked)
                {
                    // Parses as Int16 and then narrows to byte; the 250 cap keeps Convert.ToByte
                    // in range.
                    Parameter.AccA = Convert.ToByte(Convert.ToInt16("0" + Text_Acc.Text));
                }
                else if (CH_VCB.Checked)
                {
                    Parameter.AccB = Convert.ToByte(Convert.ToInt16("0" + Text_Acc.Text));
                }
                else if (CH_VCAB.Checked)
                {
                    Parameter.AccAB = Convert.ToByte(Convert.ToInt16("0" + Text_Acc.Text));
                }
            }
        }

        /// <summary>
        /// Applies the same checks and storage as Text_Acc_TextChanged to DecA, DecB and DecAB.
        /// </summary>
        private void Text_Dec_TextChanged(object sender, EventArgs e)
        {
            if (Text_Dec.Text == string.Empty)
            {
                return;
            }

            if (!regex.IsMatch(Text_Dec.Text) || Convert.ToInt16("0" + Text_Dec.Text) > ACC_DEC_MAX || Convert.ToInt16("0" + Text_Dec.Text) < ACC_DEC_MIN)
            {
                if (CH_VCA.Checked)
                {
                    Text_Dec.Text = Parameter.DecA.ToString();
                }
                else if (CH_VCB.Checked)
                {
                    Text_Dec.Text = Parameter.DecB.ToString();
                }
                else if (CH_VCAB.Checked)
                {
                    Text_Dec.Text = Parameter.DecAB.ToString();
                }
            }
            else if (Convert.ToInt16("0" + Text_Dec.Text) <= 250)
            {
                if (CH_VCA.Checked)
                {
                    Parameter.DecA = Convert.ToByte(Convert.ToInt16("0" + Text_Dec.Text));
                }
                else if (CH_VCB.Checked)
                {
                    Parameter.DecB = Convert.ToByte(Convert.ToInt16("0" + Text_Dec.Text));
                }
                else if (CH_VCAB.Checked)
                {
                    Parameter.DecAB = Convert.ToByte(Convert.ToInt16("0" + Text_Dec.Text));
                }
            }
        }

        /// <summary>
        /// On Enter, applies the typed speed to the checked channel, updates its flash interval and
        /// sends one frame. Other keys and empty text do nothing.
        /// </summary>
        private void Text_Amount_KeyDown(object sender, KeyEventArgs e)
        {
            byte[] frame = new byte[12];

            if (e.KeyCode != Keys.Return || Text_Amount.Text == string.Empty)
            {
                return;
            }

            // Text that fails the regex or exceeds VELOCITY_COAST is replaced by the stored
            // velocity, and the handler returns before any frame is built.
            if (!regex.IsMatch(Text_Amount.Text) || Convert.ToInt16("0" + Text_Amount.Text) > VELOCITY_COAST)
            {
                if (CH_VCA.Checked)
                {
                    Text_Amount.Text = Parameter.VelocityA.ToString();
                }
                else if (CH_VCB.Checked)
                {
                    Text_Amount.Text = Parameter.VelocityB.ToString();
                }
                else if (CH_VCAB.Checked)
                {
                    Text_Amount.Text = Parameter.VelocityAB.ToString();
                }
                return;
            }

            // A value from 0 to 250 is an ordinary speed. It drives the slider, and the slider
            // value supplies the stored byte.
            if (Convert.ToInt16("0" + Text_Amount.Text) <= 250)
            {
                if (Text_WriteMode.Text == "20")
                {
                    Button_Action.Enabled = true;
                }
                // ScrollBar.Value throws ArgumentOutOfRangeException for a number outside the
                // slider's Minimum..Maximum.
                HSB_Velocity.Value = Convert.ToInt16("0" + Text_Amount.Text);

                if (CH_VCA.Checked)
                {
                    Parameter.VelocityA = Convert.ToByte(HSB_Velocity.Value);
                    // In modes 0, 4, 10 and 14 the interval is largest near VELOCITY_STOP_LC:
                    // below it the interval is 40 + v, above it 290 - v, and exactly at it the
                    // previous interval stays. For example, v = 100 gives 140 and v = 200 gives
                    // 90.
                    if (Parameter.ControlMode == 0 || Parameter.ControlMode == 4 || Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
                    {
                        if (Parameter.VelocityA < VELOCITY_STOP_LC)
                        {
                            FlashIntervalA = 40 + Parameter.VelocityA;
                        }
                        else if (Parameter.VelocityA > VELOCITY_STOP_LC)
                        {
                            FlashIntervalA = 290 - Parameter.VelocityA;
                        }
                    }
                    else
                    {
                        // In the other modes integer division gives 165 at v = 0, 114 at v = 101
                        // and 40 at v = 250.
                        FlashIntervalA = 40 + (250 - Parameter.VelocityA) / 2;
                    }
                }
                else if (CH_VCB.Checked)
                {
                    Parameter.VelocityB = Convert.ToByte(HSB_Velocity.Value);
                    // Channel B follows the same interval rule into FlashIntervalB.
                    if (Parameter.ControlMode == 0 || Parameter.ControlMode == 4 || Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
                    {
                        if (Parameter.VelocityB < VELOCITY_STOP_LC)
                        {
                            FlashIntervalB = 40 + Parameter.VelocityB;
                        }
                        else if (Parameter.VelocityB > VELOCITY_STOP_LC)
                        {
                            FlashIntervalB = 290 - Parameter.VelocityB;
                        }
                    }
                    else
                    {
                        FlashIntervalB = 40 + (250 - Parameter.VelocityB) / 2;
                    }
                }
                else if (CH_VCAB.Checked)
                {
                    Parameter.VelocityAB = Convert.ToByte(HSB_Velocity.Value);
                    // The AB branch tests the odd modes 1, 5, 11 and 15 instead, applying the same
                    // two formulas to FlashIntervalAB.
                    if (Parameter.ControlMode == 1 || Parameter.ControlMode == 5 || Parameter.ControlMode == 11 || Parameter.ControlMode == 15)
                    {
                        if (Parameter.VelocityAB < VELOCITY_STOP_LC)
                        {
                            FlashIntervalAB = 40 + Parameter.VelocityAB;
                        }
                        else if (Parameter.VelocityAB > VELOCITY_STOP_LC)
                        {
                            FlashIntervalAB = 290 - Parameter.VelocityAB;
                        }
                    }
                    else
                    {
                        FlashIntervalAB = 40 + (250 - Parameter.VelocityAB) / 2;
                    }
                }
            }
            else if (Convert.ToInt16(Text_Amount.Text) == VELOCITY_BREAK || Convert.ToInt16(Text_Amount.Text) == VELOCITY_COAST)
            {
                // This branch is reached when the number is above 250 and equals VELOCITY_BREAK or
                // VELOCITY_COAST. That number is stored as given, and the slider moves to neutral.
                // Unlike the checks above, this parse has no "0" prefix.
                if (Parameter.ControlMode == 0 || Parameter.ControlMode == 1 || Parameter.ControlMode == 4 || Parameter.ControlMode == 5 ||
                    Parameter.ControlMode == 10 || Parameter.ControlMode == 11 || Parameter.ControlMode == 14 || Parameter.ControlMode == 15)
                {
                    HSB_Velocity.Value = VELOCITY_STOP_LC;
                }
                else
                {
                    HSB_Velocity.Value = 0;
                }

                if (CH_VCA.Checked)
                {
                    // The text already passed the regex and the VELOCITY_COAST limit, so the byte
                    // parse stays in range.
                    Parameter.VelocityA = Convert.ToByte(Text_Amount.Text);
                }
                else if (CH_VCB.Checked)
                {
                    Parameter.VelocityB = Convert.ToByte(Text_Amount.Text);
                }
                else if (CH_VCAB.Checked)
                {
                    Parameter.VelocityAB = Convert.ToByte(Text_Amount.Text);
                }
            }

            // Every Enter that gets this far sends the current stored values in the stop buttons'
            // layouts. That includes a number above 250 that matches neither VELOCITY_BREAK nor
            // VELOCITY_COAST, which changes nothing before being sent.
            if (Parameter.ControlMode % 2 == 0)
            {
                frame[0] = 255;
                frame[1] = 255;
                frame[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
                frame[3] = 8;
                frame[4] = 21;
                frame[5] = Parameter.AccA;
                frame[6] = Parameter.DecA;
                frame[7] = Parameter.AccB;
                frame[8] = Parameter.DecB;
                frame[9] = Parameter.VelocityA;
                frame[10] = Parameter.VelocityB;
                frame[11] = 0;
                for (byte i = 2; i < 11; i++)
                {
                    frame[11] = Convert.ToByte((frame[11] + frame[i]) % 256);
                }
                frame[11] = Convert.ToByte(255 - frame[11]);
                com.Write(frame, 0, 12);
            }
            else
            {
                frame[0] = 255;
                frame[1] = 255;
                frame[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
                frame[3] = 5;
                frame[4] = 29;
                frame[5] = Parameter.AccAB;
                frame[6] = Parameter.DecAB;
                frame[7] = Parameter.VelocityAB;
                frame[8] = 0;
                for (byte i = 2; i < 8; i++)
                {
                    frame[8] = Convert.ToByte((frame[8] + frame[i]) % 256);
                }
                frame[8] = Convert.ToByte(255 - frame[8]);
                com.Write(frame, 0, 9);
            }
        }

        /// <summary>
        /// Reopens com at the typed rate when a port is named and the rate is valid and new, then
        /// resets the device controls.
        /// </summary>
        private void Text_BaudRate_TextChanged(object sender, EventArgs e)
        {
            // Non-matching text is replaced by BaudRateDefault, which raises this handler again
            // with the default rate.
            if (!regex.IsMatch(Text_BaudRate.Text))
            {
                Text_BaudRate.Text = Convert.ToString(BaudRateDefault);
            }

            if (CBox_SerialPort.Text == string.Empty)
            {
                return;
            }

            // Returning when the rate is unchanged on an open port stops the reset below from
            // running again when the box is reassigned the same value.
            if (Convert.ToInt32(Text_BaudRate.Text) < BaudRateMin || Convert.ToInt32(Text_BaudRate.Text) > BaudRateMax ||
                (com.BaudRate == Convert.ToInt32(Text_BaudRate.Text) && com.IsOpen))
            {
                return;
            }

            // An open port is flushed and closed before its settings change, and FlagIsComOpen
            // drops to 0.
            if (com.IsOpen)
            {
                com.DiscardInBuffer();
                com.Close();
                FlagIsComOpen = 0;
            }

            com.PortName = CBox_SerialPort.Text;
            com.BaudRate = Convert.ToInt32(Text_BaudRate.Text);
            // Uses 8 data bits, no parity and one stop bit. The 4096-byte buffer sizes can only be
            // set while the port is closed, which the step above ensures.
            com.DataBits = 8;
            com.Parity = Parity.None;
            com.StopBits = StopBits.One;
            com.ReadBufferSize = 4096;
            com.WriteBufferSize = 4096;
            try
            {
                com.Open();
                // Busy-waits on the UI thread until IsOpen reports true, then discards any bytes
                // already received.
                while (!com.IsOpen)
                {
                }
                com.DiscardInBuffer();
                // FlagIsComOpen becomes 1 only after a successful open; if the open fails, the
                // flag keeps its earlier value.
                FlagIsComOpen = 1;
            }
            catch
            {
                // Any exception from Open is reported as the named port being in use.
                Messages.Text = "串行端口“";
                Messages.Text += CBox_SerialPort.Text;
                Messages.Text += "”已被占用";
            }

            // These delays are computed even when the open failed, using the rate already
            // assigned. Integer division gives 460800 / 115200 + 100 = 104 and 460800 / 9600 + 100
            // = 148. SerialPort rejects rates of zero or below, so the division is never by zero.
            ReadDelay = 460800 / com.BaudRate + 100;
            WriteDelay = 460800 / com.BaudRate + 100;

            // After every reopen attempt the device controls are disabled and the readouts
            // cleared; nothing in this handler enables them again.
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
            Text_Acc.Enabled = false;
            // Blanking Text_Acc and Text_Dec raises their TextChanged handlers, which return at
            // once on empty text.
            Text_Acc.Text = "";
            Text_Dec.Enabled = false;
            Text_Dec.Text = "";
            Text_Amount.Enabled = false;
            Text_Amount.Text = "";
            HSB_Velocity.Enabled = false;
            Button_NormalStop.Enabled = false;
            Button_FastBreak.Enabled = false;
            Button_CoastStop.Enabled = false;
            CH_VCA.Enabled = false;
            // With every channel box unchecked, the else-if chains in the stop and speed handlers
            // match no channel.
            CH_VCA.Checked = false;
            CH_VCB.Enabled = false;
            CH_VCB.Checked = false;
            CH_VCAB.Enabled = false;
            CH_VCAB.Checked = false;
            CBox_ControlMode.SelectedIndex = -1;
            Text_PresentT.Text = "";
            Text_PresentV.Text = "";
            Text_HardWare.Text = "";
            Text_SoftWare.Text = "";
            // Blanking the limit boxes raises their handlers. Those check "0" + text, so an empty
            // box is tested as 0 against its maximum and stays empty.
            Text_LimitedT.Text = "";
            Text_UnderV.Text = "";
            Text_OverV.Text = "";
            CBox_LimitedIA.SelectedIndex = -1;
            Text_TimeoutIA.Text = "";
            CBox_LimitedIB.SelectedIndex = -1;
            Text_TimeoutIB.Text = "";
            CBox_LimitedIAB.SelectedIndex = -1;
            Text_TimeoutIAB.Text = "";
        }

        /// <summary>
        /// Puts back Parameter.ID when the text fails the regex or lies outside IdMin..IdMax, which
        /// raises the handler again with the stored ID. No "0" is prepended here, so the text is
        /// parsed exactly as typed.
        /// </summary>
        private void Text_ID_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_ID.Text))
            {
                Text_ID.Text = Convert.ToString(Parameter.ID);
            }
            else if (Convert.ToInt16(Text_ID.Text) < IdMin || Convert.ToInt16(Text_ID.Text) > IdMax)
            {
                Text_ID.Text = Convert.ToString(Parameter.ID);
            }
        }

        /// <summary>
        /// The limit and timeout handlers check only the text and an upper bound, and never write
        /// to Parameter. A rejected entry is replaced by the stored LimitedT. The "0" prefix makes
        /// an empty box count as 0.
        /// </summary>
        private void Text_LimitedT_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch("0" + Text_LimitedT.Text))
            {
                Text_LimitedT.Text = Convert.ToString(Parameter.LimitedT);
            }
            else if (Convert.ToInt16("0" + Text_LimitedT.Text) > TMP_MAX)
            {
                Text_LimitedT.Text = Convert.ToString(Parameter.LimitedT);
            }
        }

        /// <summary>
        /// Applies the same check against VOLTAGE_MAX, putting back Parameter.LimitedLV.
        /// </summary>
        private void Text_UnderV_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch("0" + Text_UnderV.Text))
            {
                Text_UnderV.Text = Convert.ToString(Parameter.LimitedLV);
            }
            else if (Convert.ToInt16("0" + Text_UnderV.Text) > VOLTAGE_MAX)
            {
                Text_UnderV.Text = Convert.ToString(Parameter.LimitedLV);
            }
        }

        /// <summary>
        /// Applies the same check against VOLTAGE_MAX, putting back Parameter.LimitedHV.
        /// </summary>
        private void Text_OverV_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch("0" + Text_OverV.Text))
            {
                Text_OverV.Text = Convert.ToString(Parameter.LimitedHV);
            }
            else if (Convert.ToInt16("0" + Text_OverV.Text) > VOLTAGE_MAX)
            {
                Text_OverV.Text = Convert.ToString(Parameter.LimitedHV);
            }
        }

        /// <summary>
        /// Applies the same pattern with TIMEOUT_MAX, putting back TimeoutOCA; the two handlers
        /// below do the same for TimeoutOCB and TimeoutOCAB.
        /// </summary>
        private void Text_TimeoutIA_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch("0" + Text_TimeoutIA.Text))
            {
                Text_TimeoutIA.Text = Convert.ToString(Parameter.TimeoutOCA);
            }
            else if (Convert.ToInt16("0" + Text_TimeoutIA.Text) > TIMEOUT_MAX)
            {
                Text_TimeoutIA.Text = Convert.ToString(Parameter.TimeoutOCA);
            }
        }

        private void Text_TimeoutIB_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch("0" + Text_TimeoutIB.Text))
            {
                Text_TimeoutIB.Text = Convert.ToString(Parameter.TimeoutOCB);
            }
            else if (Convert.ToInt16("0" + Text_TimeoutIB.Text) > TIMEOUT_MAX)
            {
                Text_TimeoutIB.Text = Convert.ToString(Parameter.TimeoutOCB);
            }
        }

        private void Text_TimeoutIAB_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch("0" + Text_TimeoutIAB.Text))
            {
                Text_TimeoutIAB.Text = Convert.ToString(Parameter.TimeoutOCAB);
            }
            else if (Convert.ToInt16("0" + Text_TimeoutIAB.Text) > TIMEOUT_MAX)
            {
                Text_TimeoutIAB.Text = Convert.ToString(Parameter.TimeoutOCAB);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the explicit Dispose path, when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposal runs on both paths.
            base.Dispose(disposing);
        }
    }
}
