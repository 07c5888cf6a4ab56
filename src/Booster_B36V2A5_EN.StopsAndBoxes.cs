/*
 * Checks typed values for a device reached over the serial port `com` and sends velocity and stop
 * commands to it. The TextChanged handlers accept or reject text in the limit, timeout,
 * acceleration, deceleration, ID and baud-rate boxes; a rejected entry is overwritten with the
 * value stored in `Parameter`. The Return key in the amount box and the three stop buttons update
 * the velocity of the channel picked by `CH_VCA`, `CH_VCB` or `CH_VCAB`, move `HSB_Velocity`, and
 * write a checksummed frame to `com`. `Parameter.ControlMode` decides both the frame layout (even:
 * separate A and B fields, odd: one combined AB field) and where the slider rests when stopped.
 * Changing the baud rate reopens `com` and then disables and clears the controls.
 */
namespace ZenvoVel
{
    using System;
    using System.IO.Ports;
    using System.Windows.Forms;

    public partial class Booster_B36V2A5_EN : Form
    {
        /// <summary>
        /// Rejected text (failing `regex`, or above `TMP_MAX`) is replaced by `Parameter.LimitedT`.
        /// The `"0"` prefix makes an empty box read as 0, so clearing the box does not refill it,
        /// provided `regex` accepts `"0"`. Writing the stored value back raises this handler again,
        /// and the restored text is checked once more.
        /// </summary>
        private void Text_LimitedT_TextChanged(object sender, EventArgs e)
        {
            if (!this.regex.IsMatch(("0" + this.Text_LimitedT.Text)))
            {
                this.Text_LimitedT.Text = System.Convert.ToString(this.Parameter.LimitedT);
            }
            else
            {
                if (!(System.Convert.ToInt16(("0" + this.Text_LimitedT.Text)) <= TMP_MAX))
                {
                    this.Text_LimitedT.Text = System.Convert.ToString(this.Parameter.LimitedT);
                }
            }
        }

        /// <summary>
        /// Same check as the temperature box, bounded by `VOLTAGE_MAX`, restoring
        /// `Parameter.LimitedLV` on rejection.
        /// </summary>
        private void Text_UnderV_TextChanged(object sender, EventArgs e)
        {
            if (!this.regex.IsMatch(("0" + this.Text_UnderV.Text)))
            {
                this.Text_UnderV.Text = System.Convert.ToString(this.Parameter.LimitedLV);
            }
            else
            {
                if (!(System.Convert.ToInt16(("0" + this.Text_UnderV.Text)) <= VOLTAGE_MAX))
                {
                    this.Text_UnderV.Text = System.Convert.ToString(this.Parameter.LimitedLV);
                }
            }
        }

        /// <summary>
        /// Bounded by the same `VOLTAGE_MAX` as the under-voltage box; the two boxes are checked
        /// independently of each other. `Parameter.LimitedHV` is the fallback.
        /// </summary>
        private void Text_OverV_TextChanged(object sender, EventArgs e)
        {
            if (!this.regex.IsMatch(("0" + this.Text_OverV.Text)))
            {
                this.Text_OverV.Text = System.Convert.ToString(this.Parameter.LimitedHV);
            }
            else
            {
                if (!(System.Convert.ToInt16(("0" + this.Text_OverV.Text)) <= VOLTAGE_MAX))
                {
                    this.Text_OverV.Text = System.Convert.ToString(this.Parameter.LimitedHV);
                }
            }
        }

        /// <summary>
        /// The three timeout boxes share one pattern: the `"0"`-prefixed text must match `regex`
        /// and be at most `TIMEOUT_MAX`, else the matching stored timeout is written back.
        /// </summary>
        private void Text_TimeoutIA_TextChanged(object sender, EventArgs e)
        {
            if (!this.regex.IsMatch(("0" + this.Text_TimeoutIA.Text)))
            {
                this.Text_TimeoutIA.Text = System.Convert.ToString(this.Parameter.TimeoutOCA);
            }
            else
            {
                if (!(System.Convert.ToInt16(("0" + this.Text_TimeoutIA.Text)) <= TIMEOUT_MAX))
                {
                    this.Text_TimeoutIA.Text = System.Convert.ToString(this.Parameter.TimeoutOCA);
                }
            }
        }

        /// <summary>
        /// Falls back to `Parameter.TimeoutOCB`.
        /// </summary>
        private void Text_TimeoutIB_TextChanged(object sender, EventArgs e)
        {
            if (!this.regex.IsMatch(("0" + this.Text_TimeoutIB.Text)))
            {
                this.Text_TimeoutIB.Text = System.Convert.ToString(this.Parameter.TimeoutOCB);
            }
            else
            {
                if (!(System.Convert.ToInt16(("0" + this.Text_TimeoutIB.Text)) <= TIMEOUT_MAX))
                {
                    this.Text_TimeoutIB.Text = System.Convert.ToString(this.Parameter.TimeoutOCB);
                }
            }
        }

        /// <summary>
        /// Falls back to `Parameter.TimeoutOCAB`.
        /// </summary>
        private void Text_TimeoutIAB_TextChanged(object sender, EventArgs e)
        {
            if (!this.regex.IsMatch(("0" + this.Text_TimeoutIAB.Text)))
            {
                this.Text_TimeoutIAB.Text = System.Convert.ToString(this.Parameter.TimeoutOCAB);
            }
            else
            {
                if (!(System.Convert.ToInt16(("0" + this.Text_TimeoutIAB.Text)) <= TIMEOUT_MAX))
                {
                    this.Text_TimeoutIAB.Text = System.Convert.ToString(this.Parameter.TimeoutOCAB);
                }
            }
        }

        /// <summary>
        /// On Return, checks the amount and stores it in the checked channel's velocity: 0 to 250
        /// as a speed, or a break or coast code. It then recomputes that channel's flash interval
        /// and sends the whole parameter frame for the current control mode. Text that is rejected
        /// is reverted and nothing is sent.
        /// </summary>
        private void Text_Amount_KeyDown(object sender, KeyEventArgs e)
        {
            // Sized for the larger 12-byte frame; the combined-channel frame uses only its first 9
            // bytes.
            byte[] Write = new byte[12];
            byte Index;


            // Any other key passes through untouched, so typing into the box never sends anything.
            if (e.KeyCode == Keys.Return)
            {
                // An empty box is ignored rather than treated as 0.
                if (Text_Amount.Text != String.Empty)
                {
                    short amount;
                    // Three rejections: a `regex` mismatch, text that does not fit a `short`
                    // (`TryParse` fails instead of throwing on long digit strings), or a value
                    // above `VELOCITY_COAST`.
                    if (!this.regex.IsMatch(Text_Amount.Text) || !System.Int16.TryParse(("0" + Text_Amount.Text), out amount) || amount > VELOCITY_COAST)
                    {
                        // A is tried before B, and B before AB. If no box is checked, the rejected
                        // text stays in place.
                        if (this.CH_VCA.Checked)
                        {
                            this.Text_Amount.Text = this.Parameter.VelocityA.ToString();
                        }
                        else
                        {
                            if (this.CH_VCB.Checked)
                            {
                                this.Text_Amount.Text = this.Parameter.VelocityB.ToString();
                            }
                            else
                            {
                                if (this.CH_VCAB.Checked)
                                {
                                    this.Text_Amount.Text = this.Parameter.VelocityAB.ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Values 0 to 250 are speeds. Larger accepted values go to the
                        // special-code branch below.
                        if (System.Convert.ToInt16(("0" + Text_Amount.Text)) <= 250)
                        {
                            // `Button_Perform` is enabled only while the write-mode box reads
                            // exactly `"20"`.
                            if (this.Text_WriteMode.Text == "20")
                            {
                                this.Button_Perform.Enabled = true;
                            }

                            // Keeps the slider in step with the typed speed before it is copied
                            // into the channel byte.
                            this.HSB_Velocity.Value = System.Convert.ToInt16(("0" + Text_Amount.Text));

                            if (this.CH_VCA.Checked)
                            {
                                this.Parameter.VelocityA = System.Convert.ToByte(this.HSB_Velocity.Value);
                                // In modes 0, 4, 10 and 14 the interval grows with distance from
                                // the ends of the range: 40 + v below `VELOCITY_STOP_LC`, 290 − v
                                // above it. For example, v = 10 gives 50 and v = 240 gives 50. At
                                // exactly `VELOCITY_STOP_LC` the interval keeps its previous
                                // value.
                                if (Parameter.ControlMode == 0 || Parameter.ControlMode == 4 || Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
                                {
                                    if (Parameter.VelocityA < VELOCITY_STOP_LC)
                                        FlashIntervalA = 40 + Parameter.VelocityA;
                                    else if (Parameter.VelocityA > VELOCITY_STOP_LC)
                                        FlashIntervalA = 290 - Parameter.VelocityA;
                                }
                                else
                                {
                                    // In every other mode: 40 + (250 − v) / 2 with integer
                                    // division. So v = 250 gives 40, v = 0 gives 165, and v = 101
                                    // gives 40 + 74 = 114.
                                    FlashIntervalA = 40 + ((250 - this.Parameter.VelocityA) / 2);
                                }
                            }
                            else
                            {
                                if (this.CH_VCB.Checked)
                                {
                                    this.Parameter.VelocityB = System.Convert.ToByte(this.HSB_Velocity.Value);
                                    // Same rule as channel A, applied to B.
                                    if (Parameter.ControlMode == 0 || Parameter.ControlMode == 4 || Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
                                    {
                                        if (Parameter.VelocityB < VELOCITY_STOP_LC)
                                            FlashIntervalB = 40 + Parameter.VelocityB;
                                        else if (Parameter.VelocityB > VELOCITY_STOP_LC)
                                            FlashIntervalB = 290 - Parameter.VelocityB;
                                    }
                                    else
                                    {
                                        FlashIntervalB = 40 + ((250 - this.Parameter.VelocityB) / 2);
                                    }
                                }
                                else
                                {
                                    if (this.CH_VCAB.Checked)
                                    {
                                        this.Parameter.VelocityAB = System.Convert.ToByte(this.HSB_Velocity.Value);
                                        // The combined channel uses the odd modes 1, 5, 11 and 15
                                        // for the stop-centred rule instead of the even ones used
                                        // by A and B.
                                        if (Parameter.ControlMode == 1 || Parameter.ControlMode == 5 || Parameter.ControlMode == 11 || Parameter.ControlMode == 15)
                                        {
                                            if (Parameter.VelocityAB < VELOCITY_STOP_LC)
                                                FlashIntervalAB = 40 + Parameter.VelocityAB;
                                            else if (Parameter.VelocityAB > VELOCITY_STOP_LC)
                                                FlashIntervalAB = 290 - Parameter.VelocityAB;
                                        }
                                        else
                                        {
                                            FlashIntervalAB = 40 + ((250 - this.Parameter.VelocityAB) / 2);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Values from 251 to `VELOCITY_COAST` land here. Only the break and
                            // coast codes are stored; any other value leaves slider and parameters
                            // as they were, yet the frame below is still sent.
                            if (System.Convert.ToInt16(Text_Amount.Text) == VELOCITY_BREAK || System.Convert.ToInt16(Text_Amount.Text) == VELOCITY_COAST)
                            {
                                // These eight modes rest the slider at `VELOCITY_STOP_LC`, all
                                // others at 0. The stop buttons repeat the same list.
                                if (Parameter.ControlMode == 0 || Parameter.ControlMode == 1 || Parameter.ControlMode == 4 || Parameter.ControlMode == 5 ||
                                    Parameter.ControlMode == 10 || Parameter.ControlMode == 11 || Parameter.ControlMode == 14 || Parameter.ControlMode == 15)
                                    this.HSB_Velocity.Value = VELOCITY_STOP_LC;
                                else
                                    this.HSB_Velocity.Value = 0;

                                // The raw code is stored in the velocity byte, while the slider
                                // shows only the resting position.
                                if (this.CH_VCA.Checked)
                                    this.Parameter.VelocityA = System.Convert.ToByte(this.Text_Amount.Text);
                                else
                                {
                                    if (this.CH_VCB.Checked)
                                        this.Parameter.VelocityB = System.Convert.ToByte(this.Text_Amount.Text);
                                    else
                                    {
                                        if (this.CH_VCAB.Checked)
                                            this.Parameter.VelocityAB = System.Convert.ToByte(this.Text_Amount.Text);
                                    }
                                }
                            }
                        }

                        // Even modes send one frame that carries both channels. Odd modes send the
                        // shorter frame with the combined channel only.
                        if ((this.Parameter.ControlMode % 2) == 0)
                        {
                            // Both frame layouts begin with two 255 bytes.
                            Write[0] = 255;
                            Write[1] = 255;
                            // The ID is shifted left one bit and `BIT_WRITE` is added.
                            // `Convert.ToByte` throws `OverflowException` if the sum exceeds 255,
                            // and `ToUInt16` throws on non-numeric ID text.
                            Write[2] = System.Convert.ToByte(((System.Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE));
                            // 8 equals the number of bytes after this one: bytes 4 through the
                            // checksum at byte 11.
                            Write[3] = 8;
                            // Byte 4 holds 21 in this layout and 29 in the combined-channel
                            // layout.
                            Write[4] = 21;

                            // Acceleration, deceleration and velocity of both channels go out
                            // together, so the channel not being edited resends its stored values.
                            Write[5] = this.Parameter.AccA;
                            Write[6] = this.Parameter.DecA;
                            Write[7] = this.Parameter.AccB;
                            Write[8] = this.Parameter.DecB;
                            Write[9] = this.Parameter.VelocityA;
                            Write[10] = this.Parameter.VelocityB;
                            Write[11] = 0;
                            // Checksum: bytes 2 to 10 are summed, reducing mod 256 at each step so
                            // the running value always fits `ToByte`, then subtracted from 255.
                            // For example, a sum of 300 becomes 44, and the checksum is 211.
                            for (Index = 2; Index < 11; Index++)
                            {
                                //%取餘數
                                Write[11] = System.Convert.ToByte((System.Convert.ToUInt16(Write[11]) + System.Convert.ToUInt16(Write[Index])) % 256);
                            }
                            Write[11] = System.Convert.ToByte(255 - Write[11]);

                            // Writes all 12 bytes.
                            this.com.Write(Write, 0, 12);
                        }
                        else
                        {
                            Write[0] = 255;
                            Write[1] = 255;
                            Write[2] = System.Convert.ToByte(((System.Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE));
                            // 5 again counts the bytes after this one, bytes 4 to 8.
                            Write[3] = 5;
                            Write[4] = 29;

                            Write[5] = this.Parameter.AccAB;
                            Write[6] = this.Parameter.DecAB;
                            Write[7] = this.Parameter.VelocityAB;
                            Write[8] = 0;
                            // The checksum covers bytes 2 to 7 here, so it is written at byte 8.
                            for (Index = 2; Index < 8; Index++)
                            {
                                Write[8] = System.Convert.ToByte((System.Convert.ToUInt16(Write[8]) + System.Convert.ToUInt16(Write[Index])) % 256);
                            }
                            Write[8] = System.Convert.ToByte(255 - Write[8]);

                            // Only the first 9 bytes of the buffer are written.
                            this.com.Write(Write, 0, 9);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the checked channel's velocity to the resting value for the current mode, mirrors
        /// it on the slider and amount box, and sends the frame. `FlashInterval` values are not
        /// updated here.
        /// </summary>
        private void Button_NormalStop_Click(object sender, EventArgs e)
        {
            byte[] Write = new byte[12];
            byte Index;

            if (this.Text_WriteMode.Text == "20")
            {
                this.Button_Perform.Enabled = true;
            }

            // In these modes the rest point is `VELOCITY_STOP_LC`; in all others it is 0.
            if (Parameter.ControlMode == 0 || Parameter.ControlMode == 1 || Parameter.ControlMode == 4 || Parameter.ControlMode == 5 ||
                Parameter.ControlMode == 10 || Parameter.ControlMode == 11 || Parameter.ControlMode == 14 || Parameter.ControlMode == 15)
            {
                if (this.CH_VCA.Checked)
                {
                    this.Parameter.VelocityA = VELOCITY_STOP_LC;
                }
                else
                {
                    if (this.CH_VCB.Checked)
                    {
                        this.Parameter.VelocityB = VELOCITY_STOP_LC;
                    }
                    else
                    {
                        if (this.CH_VCAB.Checked)
                        {
                            this.Parameter.VelocityAB = VELOCITY_STOP_LC;
                        }
                    }
                }

                this.HSB_Velocity.Value = VELOCITY_STOP_LC;
                // Setting `Text` raises no `KeyDown`, so the Return handler does not send a second
                // frame.
                this.Text_Amount.Text = this.HSB_Velocity.Value.ToString();
            }
            else
            {
                if (this.CH_VCA.Checked)
                {
                    this.Parameter.VelocityA = 0;
                }
                else
                {
                    if (this.CH_VCB.Checked)
                    {
                        this.Parameter.VelocityB = 0;
                    }
                    else
                    {
                        if (this.CH_VCAB.Checked)
                        {
                            this.Parameter.VelocityAB = 0;
                        }
                    }
                }

                // The resting value 0 is written to both slider and text box.
                this.HSB_Velocity.Value = 0;
                this.Text_Amount.Text = this.HSB_Velocity.Value.ToString();
            }

            // Same frame layouts and checksum as in the Return handler.
            if ((this.Parameter.ControlMode % 2) == 0)
            {
                Write[0] = 255;
                Write[1] = 255;
                Write[2] = System.Convert.ToByte(((System.Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE));
                Write[3] = 8;
                Write[4] = 21;

                Write[5] = this.Parameter.AccA;
                Write[6] = this.Parameter.DecA;
                Write[7] = this.Parameter.AccB;
                Write[8] = this.Parameter.DecB;
                Write[9] = this.Parameter.VelocityA;
                Write[10] = this.Parameter.VelocityB;
                Write[11] = 0;
                for (Index = 2; Index < 11; Index++)
                {
                    Write[11] = System.Convert.ToByte((System.Convert.ToUInt16(Write[11]) + System.Convert.ToUInt16(Write[Index])) % 256);
                }
                Write[11] = System.Convert.ToByte(255 - Write[11]);

                this.com.Write(Write, 0, 12);
            }
            else
            {
                Write[0] = 255;
                Write[1] = 255;
                Write[2] = System.Convert.ToByte(((System.Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE));
                Write[3] = 5;
                Write[4] = 29;

                Write[5] = this.Parameter.AccAB;
                Write[6] = this.Parameter.DecAB;
                Write[7] = this.Parameter.VelocityAB;
                Write[8] = 0;
                for (Index = 2; Index < 8; Index++)
                {
                    Write[8] = System.Convert.ToByte((System.Convert.ToUInt16(Write[8]) + System.Convert.ToUInt16(Write[Index])) % 256);
                }
                Write[8] = System.Convert.ToByte(255 - Write[8]);

                this.com.Write(Write, 0, 9);
            }
        }

        /// <summary>
        /// Stores `VELOCITY_BREAK` in the checked channel's velocity whatever the mode, shows
        /// `"251"` in the amount box, and sends the frame.
        /// </summary>
        private void Button_FastBreak_Click(object sender, EventArgs e)
        {
            byte[] Write = new byte[12];
            byte Index;

            if (this.Text_WriteMode.Text == "20")
            {
                this.Button_Perform.Enabled = true;
            }

            // If no channel box is checked, no velocity changes, but the frame is still sent with
            // the stored values.
            if (this.CH_VCA.Checked)
            {
                this.Parameter.VelocityA = VELOCITY_BREAK;
            }
            else
            {
                if (this.CH_VCB.Checked)
                {
                    this.Parameter.VelocityB = VELOCITY_BREAK;
                }
                else
                {
                    if (this.CH_VCAB.Checked)
                    {
                        this.Parameter.VelocityAB = VELOCITY_BREAK;
                    }
                }
            }

            // Only the slider position depends on the mode; the stored velocity is the break code
            // in every mode.
            if (Parameter.ControlMode == 0 || Parameter.ControlMode == 1 || Parameter.ControlMode == 4 || Parameter.ControlMode == 5 ||
                Parameter.ControlMode == 10 || Parameter.ControlMode == 11 || Parameter.ControlMode == 14 || Parameter.ControlMode == 15)
            {
                this.HSB_Velocity.Value = VELOCITY_STOP_LC;
                // The box shows the code while the slider shows the resting position, so the two
                // intentionally disagree.
                this.Text_Amount.Text = "251";
            }
            else
            {
                this.HSB_Velocity.Value = 0;
                this.Text_Amount.Text = "251";
            }

            // Same frame construction as the other senders in this file.
            if ((this.Parameter.ControlMode % 2) == 0)
            {
                Write[0] = 255;
                Write[1] = 255;
                Write[2] = System.Convert.ToByte(((System.Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE));
                Write[3] = 8;
                Write[4] = 21;

                Write[5] = this.Parameter.AccA;
                Write[6] = this.Parameter.DecA;
                Write[7] = this.Parameter.AccB;
                Write[8] = this.Parameter.DecB;
                Write[9] = this.Parameter.VelocityA;
                Write[10] = this.Parameter.VelocityB;
                Write[11] = 0;
                for (Index = 2; Index < 11; Index++)
                {
                    Write[11] = System.Convert.ToByte((System.Convert.ToUInt16(Write[11]) + System.Convert.ToUInt16(Write[Index])) % 256);
                }
                Write[11] = System.Convert.ToByte(255 - Write[11]);

                this.com.Write(Write, 0, 12);
            }
            else
            {
                Write[0] = 255;
                Write[1] = 255;
                Write[2] = System.Convert.ToByte(((System.Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE));
                Write[3] = 5;
                Write[4] = 29;

                Write[5] = this.Parameter.AccAB;
                Write[6] = this.Parameter.DecAB;
                Write[7] = this.Parameter.VelocityAB;
                Write[8] = 0;
                for (Index = 2; Index < 8; Index++)
                {
                    Write[8] = System.Convert.ToByte((System.Convert.ToUInt16(Write[8]) + System.Convert.ToUInt16(Write[Index])) % 256);
                }
                Write[8] = System.Convert.ToByte(255 - Write[8]);

                this.com.Write(Write, 0, 9);
            }
        }

        /// <summary>
        /// Coast ignores the channel check boxes and applies to every channel of the current
        /// layout.
        /// </summary>
        private void Button_CoastStop_Click(object sender, EventArgs e)
        {
            byte[] Write = new byte[12];
            byte Index;

            if (this.Text_WriteMode.Text == "20")
            {
                this.Button_Perform.Enabled = true;
            }

            // Even modes set both A and B to `VELOCITY_COAST`; odd modes set only the combined
            // channel.
            if ((this.Parameter.ControlMode % 2) == 0)
            {
                this.Parameter.VelocityA = VELOCITY_COAST;
                this.Parameter.VelocityB = VELOCITY_COAST;
            }
            else
            {
                this.Parameter.VelocityAB = VELOCITY_COAST;
            }

            if (Parameter.ControlMode == 0 || Parameter.ControlMode == 1 || Parameter.ControlMode == 4 || Parameter.ControlMode == 5 ||
                Parameter.ControlMode == 10 || Parameter.ControlMode == 11 || Parameter.ControlMode == 14 || Parameter.ControlMode == 15)
            {
                this.HSB_Velocity.Value = VELOCITY_STOP_LC;
                // `"252"` is shown in the box; the slider goes to the mode's resting position as
                // in the other stop buttons.
                this.Text_Amount.Text = "252";
            }
            else
            {
                this.HSB_Velocity.Value = 0;
                this.Text_Amount.Text = "252";
            }

            // Sends the frame with the coast values just stored.
            if ((this.Parameter.ControlMode % 2) == 0)
            {
                Write[0] = 255;
                Write[1] = 255;
                Write[2] = System.Convert.ToByte(((System.Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE));
                Write[3] = 8;
                Write[4] = 21;

                Write[5] = this.Parameter.AccA;
                Write[6] = this.Parameter.DecA;
                Write[7] = this.Parameter.AccB;
                Write[8] = this.Parameter.DecB;
                Write[9] = this.Parameter.VelocityA;
                Write[10] = this.Parameter.VelocityB;
                Write[11] = 0;
                for (Index = 2; Index < 11; Index++)
                {
                    Write[11] = System.Convert.ToByte((System.Convert.ToUInt16(Write[11]) + System.Convert.ToUInt16(Write[Index])) % 256);
                }
                Write[11] = System.Convert.ToByte(255 - Write[11]);

                this.com.Write(Write, 0, 12);
            }
            else
            {
                Write[0] = 255;
                Write[1] = 255;
                Write[2] = System.Convert.ToByte(((System.Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE));
                Write[3] = 5;
                Write[4] = 29;

                Write[5] = this.Parameter.AccAB;
                Write[6] = this.Parameter.DecAB;
                Write[7] = this.Parameter.VelocityAB;
                Write[8] = 0;
                for (Index = 2; Index < 8; Index++)
                {
                    Write[8] = System.Convert.ToByte((System.Convert.ToUInt16(Write[8]) + System.Convert.ToUInt16(Write[Index])) % 256);
                }
                Write[8] = System.Convert.ToByte(255 - Write[8]);

                this.com.Write(Write, 0, 9);
            }
        }

        /// <summary>
        /// Empty text is skipped, so the box can be cleared while typing. A value failing `regex`
        /// or outside `ACC_DEC_MIN`..`ACC_DEC_MAX` is replaced by the checked channel's stored
        /// acceleration. Accepted values are only stored; in this file they reach the device with
        /// the next frame built by the Return handler or a stop button.
        /// </summary>
        private void Text_Acc_TextChanged(object sender, EventArgs e)
        {
            if (Text_Acc.Text != String.Empty)
            {
                if (!this.regex.IsMatch(Text_Acc.Text) || System.Convert.ToInt16(("0" + Text_Acc.Text)) > ACC_DEC_MAX || System.Convert.ToInt16(("0" + Text_Acc.Text)) < ACC_DEC_MIN)
                {
                    if (this.CH_VCA.Checked)
                        Text_Acc.Text = this.Parameter.AccA.ToString();
                    else
                    {
                        if (this.CH_VCB.Checked)
                            Text_Acc.Text = this.Parameter.AccB.ToString();
                        else
                        {
                            if (this.CH_VCAB.Checked)
                                Text_Acc.Text = this.Parameter.AccAB.ToString();
                        }
                    }
                }
                else
                {
                    // An extra cap of 250: a value that passes `ACC_DEC_MAX` but exceeds 250 is
                    // neither stored nor reverted.
                    if (System.Convert.ToInt16(("0" + Text_Acc.Text)) <= 250)
                    {
                        if (this.CH_VCA.Checked)
                        {
                            // The accepted value, at most 250 here, is converted to the byte
                            // field.
                            this.Parameter.AccA = System.Convert.ToByte(System.Convert.ToInt16(("0" + Text_Acc.Text)));
                        }
                        else
                        {
                            if (this.CH_VCB.Checked)
                            {
                                this.Parameter.AccB = System.Convert.ToByte(System.Convert.ToInt16(("0" + Text_Acc.Text)));
                            }
                            else
                            {
                                if (this.CH_VCAB.Checked)
                                {
                                    this.Parameter.AccAB = System.Convert.ToByte(System.Convert.ToInt16(("0" + Text_Acc.Text)));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the acceleration handler for the deceleration fields, with the same
        /// `ACC_DEC_MIN`/`ACC_DEC_MAX` range and 250 cap.
        /// </summary>
        private void Text_Dec_TextChanged(object sender, EventArgs e)
        {
            if (Text_Dec.Text != String.Empty)
            {
                if (!this.regex.IsMatch(Text_Dec.Text) || System.Convert.ToInt16(("0" + Text_Dec.Text)) > ACC_DEC_MAX || System.Convert.ToInt16(("0" + Text_Dec.Text)) < ACC_DEC_MIN)
                {
                    if (this.CH_VCA.Checked)
                        Text_Dec.Text = this.Parameter.DecA.ToString();
                    else
                    {
                        if (this.CH_VCB.Checked)
                            Text_Dec.Text = this.Parameter.DecB.ToString();
                        else
                        {
                            if (this.CH_VCAB.Checked)
                                Text_Dec.Text = this.Parameter.DecAB.ToString();
                        }
                    }
                }
                else
                {
                    // Same 250 cap as for acceleration.
                    if (System.Convert.ToInt16(("0" + Text_Dec.Text)) <= 250)
                    {
                        if (this.CH_VCA.Checked)
                        {
                            this.Parameter.DecA = System.Convert.ToByte(System.Convert.ToInt16(("0" + Text_Dec.Text)));
                        }
                        else
                        {
                            if (this.CH_VCB.Checked)
                            {
                                this.Parameter.DecB = System.Convert.ToByte(System.Convert.ToInt16(("0" + Text_Dec.Text)));
                            }
                            else
                            {
                                if (this.CH_VCAB.Checked)
                                {
                                    this.Parameter.DecAB = System.Convert.ToByte(System.Convert.ToInt16(("0" + Text_Dec.Text)));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reopens `com` at the typed rate on the selected port, then disables and clears the
        /// device controls.
        /// </summary>
        private void Text_BaudRate_TextChanged(object sender, EventArgs e)
        {
            // Text failing `regex` is replaced by `BaudRateDefault`, which raises this handler
            // again with the default.
            if (!this.regex.IsMatch(Text_BaudRate.Text))
            {
                Text_BaudRate.Text = System.Convert.ToString(BaudRateDefault);
            }

            if (this.CBox_SerialPort.Text != String.Empty)
            {
                // The port is reopened only when the rate is in range and differs from the current
                // one, or the port is closed. This also keeps the reassignment of Text above from
                // reopening an open port a second time.
                if (System.Convert.ToInt32(Text_BaudRate.Text) >= BaudRateMin && System.Convert.ToInt32(Text_BaudRate.Text) <= BaudRateMax
                    && (this.com.BaudRate != System.Convert.ToInt32(Text_BaudRate.Text) || !this.com.IsOpen))
                {
                    // An open port is emptied and closed before its settings change, and
                    // `FlagIsComOpen` is cleared.
                    if (this.com.IsOpen)
                    {
                        this.com.DiscardInBuffer();
                        this.com.Close();
                        this.FlagIsComOpen = 0;
                    }

                    // The port is configured as 8 data bits, no parity, one stop bit, with
                    // 4096-byte read and write buffers.
                    this.com.PortName = this.CBox_SerialPort.Text;
                    this.com.BaudRate = System.Convert.ToInt32(Text_BaudRate.Text);
                    this.com.DataBits = 8;
                    this.com.Parity = System.IO.Ports.Parity.None;
                    this.com.StopBits = System.IO.Ports.StopBits.One;
                    this.com.ReadBufferSize = 4096;
                    this.com.WriteBufferSize = 4096;

                    //嘗試
                    try
                    {
                        //開啟埠串列
                        this.com.Open();
                        // Spins until `IsOpen` reports true, then drops bytes received so far so
                        // they are not read later.
                        do
                        {
                        } while (!this.com.IsOpen);
                        this.com.DiscardInBuffer();

                        // `FlagIsComOpen` becomes 1 only after `Open` succeeds.
                        this.FlagIsComOpen = 1;
                    }

                    catch
                    {
                        // Any exception from opening is reported as the port being in use.
                        // `FlagIsComOpen` is not set to 1 in this case.
                        this.Messages.Text = "Serial Port '";
                        this.Messages.Text += this.CBox_SerialPort.Text;
                        this.Messages.Text += "' is already in use";
                    }

                    // Integer division: 115200 baud gives 4 + 100 = 104, 9600 gives 48 + 100 =
                    // 148, and 460800 gives 101. Both delays are set even when opening failed.
                    ReadDelay = ((460800 / this.com.BaudRate) + 100);
                    WriteDelay = ((460800 / this.com.BaudRate + 100));

                    // After every reopen the command and setting controls are disabled, whether or
                    // not the port opened.
                    this.Button_Factory.Enabled = false;
                    this.Button_EEPSAV.Enabled = false;
                    this.Button_Perform.Enabled = false;
                    this.Button_Send.Enabled = false;

                    this.Button_SetID.Enabled = false;
                    this.Button_ErrGet.Enabled = false;
                    this.Button_ErrClear.Enabled = false;
                    this.HSB_BaudMode.Enabled = false;
                    this.HSB_WriteMode.Enabled = false;
                    this.HSB_OverCurDet.Enabled = false;
                    this.HSB_AutoStart.Enabled = false;
                    this.HSB_CmdContinuous.Enabled = false;

                    this.Text_Acc.Enabled = false;
                    // The acceleration and deceleration handlers skip empty text, so clearing
                    // these boxes leaves the stored `Parameter` values untouched.
                    this.Text_Acc.Text = "";
                    this.Text_Dec.Enabled = false;
                    this.Text_Dec.Text = "";
                    this.Text_Amount.Enabled = false;
                    this.Text_Amount.Text = "";

                    this.HSB_Velocity.Enabled = false;
                    this.Button_NormalStop.Enabled = false;
                    this.Button_FastBrake.Enabled = false;
                    this.Button_CoastStop.Enabled = false;
                    this.CH_VCA.Enabled = false;
                    // Unchecking all three channel boxes means a later stop or Return leaves
                    // channel velocities unchanged until one is checked again.
                    this.CH_VCA.Checked = false;

                    this.CH_VCB.Enabled = false;
                    this.CH_VCB.Checked = false;

                    this.CH_VCAB.Enabled = false;
                    this.CH_VCAB.Checked = false;

                    // `SelectedIndex` of -1 leaves the mode list with no selection.
                    this.CBox_ControlMode.SelectedIndex = -1;

                    Text_PresentT.Text = ""; //Present溫度
                    Text_PresentV.Text = ""; //Present速度
                    Text_HardWare.Text = ""; //硬體
                    Text_SoftWare.Text = ""; //軟體

                    // Clearing these boxes raises their TextChanged handlers, which read `""` as
                    // `"0"`.
                    this.Text_LimitedT.Text = "";
                    this.Text_UnderV.Text = "";
                    this.Text_OverV.Text = "";

                    this.CBox_LimitedIA.SelectedIndex = -1;
                    this.Text_TimeoutIA.Text = "";

                    this.CBox_LimitedIB.SelectedIndex = -1;
                    this.Text_TimeoutIB.Text = "";

                    this.CBox_LimitedIAB.SelectedIndex = -1;
                    this.Text_TimeoutIAB.Text = "";
                }
            }
        }

        /// <summary>
        /// Unlike the limit boxes there is no `"0"` prefix, so the raw text must match `regex`. An
        /// ID outside `IdMin`..`IdMax` is replaced by `Parameter.ID`, which bounds the ID placed in
        /// byte 2 of every frame.
        /// </summary>
        private void Text_ID_TextChanged(object sender, EventArgs e)
        {
            if (!this.regex.IsMatch(Text_ID.Text))
            {
                Text_ID.Text = System.Convert.ToString(Parameter.ID);
            }
            else
            {
                if (!(System.Convert.ToInt16(Text_ID.Text) >= IdMin && System.Convert.ToInt16(Text_ID.Text) <= IdMax))
                {
                    Text_ID.Text = System.Convert.ToString(Parameter.ID);
                }
            }
        }

        /// <summary>
        /// When `disposing` is true, the `components` container is disposed before the base form.
        /// When false, only the base form's cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
