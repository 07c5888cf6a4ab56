/*
 * Keeps each servo channel's text box and vertical scroll bar in step, and copies the accepted
 * value into Parameter. Moving a bar writes its value into the text box, and the text box's
 * TextChanged handler checks that text, moves the bar back to match, stores the value, then either
 * spends one IsLoad count or calls SendDataBulk. Position channels (PCH22 to PCH24) accept PosMin
 * to PosMax, fall back to MidValue and mark PosMax in red. Speed channels (SCH1 to SCH19) accept
 * SubMin to SubMax and fall back to SubMin. Hovering over a bar gives it focus and highlights its
 * Back panel, and leaving hands focus to Banner.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Windows.Forms;

namespace ZenvoVel
{
    public partial class SoftServo_B24CH_CN : Form
    {
        /// <summary>
        /// Validates the channel 22 text, mirrors it onto VSB_PCH22 and stores it in
        /// Parameter.Channel22. Text that fails regex, or lies outside PosMin to PosMax, is
        /// replaced with MidValue. That assignment raises this handler again for the new text. When
        /// the nested call returns, the outer call carries on through the colour, store and send
        /// steps with the same text, so one rejected entry reaches the IsLoad step twice.
        /// </summary>
        private void Text_PCH22_TextChanged(object sender, EventArgs e)
        {
            // The pattern test runs before any numeric conversion, so the range comparison in the
            // next branch only sees text that matched regex.
            if (!regex.IsMatch(Text_PCH22.Text))
            {
                // Setting Text here re-enters this handler, which then validates and stores
                // MidValue.
                Text_PCH22.Text = Convert.ToString(MidValue);
            }
            else if ((Convert.ToInt16(Text_PCH22.Text) < PosMin) || (Convert.ToInt16(Text_PCH22.Text) > PosMax))
            {
                Text_PCH22.Text = Convert.ToString(MidValue);
            }
            else
            {
                // The bar is moved only after the range check, because ScrollBar.Value throws
                // ArgumentOutOfRangeException for a value outside the bar's Minimum to Maximum. A
                // programmatic Value change raises ValueChanged but not Scroll, so this does not
                // loop back into the Scroll handler.
                VSB_PCH22.Value = Convert.ToInt16(Text_PCH22.Text);
            }
            // The "0" prefix lets empty text parse as 0 instead of throwing, and leaves any other
            // number unchanged: "120" becomes "0120", still 120.
            if (Convert.ToInt16("0" + Text_PCH22.Text) == PosMax)
            {
                // A value equal to PosMax is shown in red.
                Text_PCH22.ForeColor = Color.FromArgb(230, 0, 0);
                // When the value equals PosMax, the range check above first puts the thumb at
                // PosMax, and this line then moves it to MidValue while the text keeps PosMax.
                VSB_PCH22.Value = MidValue;
            }
            else
            {
                // Any other value is drawn in green, which also clears a red left by an earlier
                // PosMax entry or index click.
                Text_PCH22.ForeColor = Color.FromArgb(85, 107, 47);
            }
            // Convert.ToByte reads the final text, so the stored value must be a whole number from
            // 0 to 255. Convert.ToByte throws OverflowException outside that range.
            Parameter.Channel22 = Convert.ToByte(Text_PCH22.Text);
            // IsLoad is a countdown of text changes that update Parameter without transmitting.
            // With IsLoad at 2, two changes store their values and leave it at 1 and then 0. Only
            // the third change calls SendDataBulk.
            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();

        }

        /// <summary>
        /// Focusing the bar under the pointer sends keyboard input to it, and the white Back_PCH23
        /// panel shows which channel is active.
        /// </summary>
        private void VSB_PCH23_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH23.Focus();
            Back_PCH23.BackColor = Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// Focus moves to Banner so the bar stops taking keys, and the panel returns to its green
        /// background.
        /// </summary>
        private void VSB_PCH23_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH23.BackColor = Color.FromArgb(85, 107, 47);
        }

        /// <summary>
        /// Only copies the thumb position into the text box; Text_PCH23_TextChanged does the
        /// validation, storing and sending.
        /// </summary>
        private void VSB_PCH23_Scroll(object sender, ScrollEventArgs e)
        {
            // Green is set before the text, so TextChanged, which runs inside the next assignment,
            // decides the final colour and can still turn it red for PosMax.
            Text_PCH23.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH23.Text = Convert.ToString(VSB_PCH23.Value);
        }
        private void Index_PCH23_Click(object sender, EventArgs e)
        {
            // Text_PCH23_TextChanged recolours the text whenever the next line actually changes
            // it. The red set here therefore survives only if StopValue ends up equal to PosMax,
            // or if the text already held StopValue and no TextChanged was raised.
            Text_PCH23.ForeColor = Color.FromArgb(230, 0, 0);
            // This assignment runs the full TextChanged path, including the Parameter.Channel23
            // store and the IsLoad or SendDataBulk step, with StopValue as the input.
            Text_PCH23.Text = Convert.ToString(StopValue);
            // The thumb is set after the text, overriding whatever TextChanged put there, so the
            // bar rests at MidValue while the text shows StopValue.
            VSB_PCH23.Value = MidValue;
        }
        /// <summary>
        /// Channel 23 follows the same check, mirror, store and send sequence as channel 22, with
        /// Parameter.Channel23 as the target.
        /// </summary>
        private void Text_PCH23_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_PCH23.Text))
            {
                // Rejected text becomes MidValue. The nested handler call stores it and takes one
                // IsLoad count or sends, and this call then does the same again.
                Text_PCH23.Text = Convert.ToString(MidValue);
            }
            else if ((Convert.ToInt16(Text_PCH23.Text) < PosMin) || (Convert.ToInt16(Text_PCH23.Text) > PosMax))
            {
                Text_PCH23.Text = Convert.ToString(MidValue);
            }
            else
            {
                // Reached only for text that matched regex and lies within PosMin to PosMax.
                VSB_PCH23.Value = Convert.ToInt16(Text_PCH23.Text);
            }
            // The "0" prefix keeps this comparison from throwing on empty text.
            if (Convert.ToInt16("0" + Text_PCH23.Text) == PosMax)
            {
                Text_PCH23.ForeColor = Color.FromArgb(230, 0, 0);
                // Moves the thumb off PosMax so the bar shows MidValue while the text stays at
                // PosMax in red.
                VSB_PCH23.Value = MidValue;
            }
            else
            {
                Text_PCH23.ForeColor = Color.FromArgb(85, 107, 47);
            }
            // The value stored is the text as it stands after any reset, so Parameter.Channel23
            // never keeps the rejected input.
            Parameter.Channel23 = Convert.ToByte(Text_PCH23.Text);
            // A nonzero IsLoad absorbs this change without a transmission.
            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();

        }

        /// <summary>
        /// Same hover behaviour for channel 24: the bar takes focus and its Back panel turns white.
        /// </summary>
        private void VSB_PCH24_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH24.Focus();
            Back_PCH24.BackColor = Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// Focus goes back to Banner, so keyboard input no longer moves this bar after the pointer
        /// leaves.
        /// </summary>
        private void VSB_PCH24_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH24.BackColor = Color.FromArgb(85, 107, 47);
        }

        /// <summary>
        /// Like channel 23, the green reset comes first so TextChanged can still apply the PosMax
        /// red.
        /// </summary>
        private void VSB_PCH24_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH24.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH24.Text = Convert.ToString(VSB_PCH24.Value);
        }
        /// <summary>
        /// Puts channel 24 into the StopValue state with the thumb at MidValue. The text colour is
        /// finally decided by Text_PCH24_TextChanged whenever the text changes.
        /// </summary>
        private void Index_PCH24_Click(object sender, EventArgs e)
        {
            Text_PCH24.ForeColor = Color.FromArgb(230, 0, 0);
            // Runs the complete channel 24 TextChanged path, so this click can also send or
            // consume an IsLoad count.
            Text_PCH24.Text = Convert.ToString(StopValue);
            // Runs after TextChanged so the MidValue thumb is what remains.
            VSB_PCH24.Value = MidValue;
        }
        /// <summary>
        /// Validates channel 24 text against PosMin to PosMax, mirrors it onto VSB_PCH24 and stores
        /// it in Parameter.Channel24. A rejected value falls back to MidValue through a nested call
        /// of this same handler.
        /// </summary>
        private void Text_PCH24_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_PCH24.Text))
            {
                // Non-matching text is replaced before any Convert call sees it.
                Text_PCH24.Text = Convert.ToString(MidValue);
            }
            else if ((Convert.ToInt16(Text_PCH24.Text) < PosMin) || (Convert.ToInt16(Text_PCH24.Text) > PosMax))
            {
                // An out-of-range number is replaced by MidValue. The recursive call stores
                // MidValue first, and this call stores it a second time.
                Text_PCH24.Text = Convert.ToString(MidValue);
            }
            else
            {
                // Value is assigned only after the range test, so the bar never receives a number
                // the check rejected.
                VSB_PCH24.Value = Convert.ToInt16(Text_PCH24.Text);
            }
            // An exact PosMax gets the red display and the centred thumb; every other accepted
            // number is green.
            if (Convert.ToInt16("0" + Text_PCH24.Text) == PosMax)
            {
                Text_PCH24.ForeColor = Color.FromArgb(230, 0, 0);
                VSB_PCH24.Value = MidValue;
            }
            else
            {
                Text_PCH24.ForeColor = Color.FromArgb(85, 107, 47);
            }
            // The byte conversion needs the final text to be 0 to 255.
            Parameter.Channel24 = Convert.ToByte(Text_PCH24.Text);
            // IsLoad is shared with every other channel, so a change on any box spends a count,
            // whichever box it is.
            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();

        }
        /// <summary>
        /// Speed channels use the same hover highlight and focus rule as the position channels.
        /// </summary>
        private void VSB_SCH1_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH1.Focus();
            Back_SCH1.BackColor = Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// Returns focus to Banner and restores the green panel.
        /// </summary>
        private void VSB_SCH1_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH1.BackColor = Color.FromArgb(85, 107, 47);
        }

        /// <summary>
        /// Speed bars set no colour before updating the text, because speed text has no red state.
        /// </summary>
        private void VSB_SCH1_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH1.Text = Convert.ToString(VSB_SCH1.Value);
        }
        /// <summary>
        /// Validates speed channel 1 against SubMin to SubMax and stores it in Parameter.Velocity1.
        /// Rejected text falls back to SubMin rather than a midpoint, and there is no PosMax
        /// colouring.
        /// </summary>
        private void Text_SCH1_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_SCH1.Text))
            {
                // The reset re-enters this handler with SubMin. That nested call moves the thumb,
                // stores SubMin and takes the IsLoad or send step before this call continues.
                Text_SCH1.Text = Convert.ToString(SubMin);
            }
            else if ((Convert.ToInt16(Text_SCH1.Text) < SubMin) || (Convert.ToInt16(Text_SCH1.Text) > SubMax))
            {
                // For a number above SubMax or below SubMin, this branch sets SubMin. The nested
                // call accepts it, and this call then stores SubMin and reaches the IsLoad step a
                // second time.
                Text_SCH1.Text = Convert.ToString(SubMin);
            }
            else
            {
                // A number within SubMin to SubMax moves the thumb; ScrollBar.Value would throw
                // for a number outside the bar's own range.
                VSB_SCH1.Value = Convert.ToInt16(Text_SCH1.Text);
            }
            // Convert.ToByte needs the final text to be 0 to 255.
            Parameter.Velocity1 = Convert.ToByte(Text_SCH1.Text);

            // Same countdown as the position channels: each change either lowers IsLoad by one or,
            // once it is 0, transmits through SendDataBulk.
            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();
        }

        private void VSB_SCH2_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH2.Focus();
            Back_SCH2.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void VSB_SCH2_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH2.BackColor = Color.FromArgb(85, 107, 47);
        }

        /// <summary>
        /// Copying the value into Text_SCH2 triggers Text_SCH2_TextChanged, which stores Velocity2
        /// and may send.
        /// </summary>
        private void VSB_SCH2_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH2.Text = Convert.ToString(VSB_SCH2.Value);
        }
        /// <summary>
        /// Speed channel 2 is validated the same way, with the result stored in
        /// Parameter.Velocity2.
        /// </summary>
        private void Text_SCH2_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_SCH2.Text))
            {
                Text_SCH2.Text = Convert.ToString(SubMin);
            }
            else if ((Convert.ToInt16(Text_SCH2.Text) < SubMin) || (Convert.ToInt16(Text_SCH2.Text) > SubMax))
            {
                // Out-of-range text is clamped down to SubMin, not to the nearer limit. A value
                // just above SubMax therefore lands at the bottom of the range.
                Text_SCH2.Text = Convert.ToString(SubMin);
            }
            else
            {
                VSB_SCH2.Value = Convert.ToInt16(Text_SCH2.Text);
            }
            // Even after a reset, the value stored is the corrected text, not the rejected input.
            Parameter.Velocity2 = Convert.ToByte(Text_SCH2.Text);

            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();
        }

        private void VSB_SCH3_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH3.Focus();
            Back_SCH3.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void VSB_SCH3_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH3.BackColor = Color.FromArgb(85, 107, 47);
        }

        /// <summary>
        /// The Scroll event comes only from user interaction, so the programmatic Value assignments
        /// in the TextChanged handler never trigger this handler.
        /// </summary>
        private void VSB_SCH3_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH3.Text = Convert.ToString(VSB_SCH3.Value);
        }
        /// <summary>
        /// Speed channel 3: a value within SubMin to SubMax is stored in Parameter.Velocity3,
        /// anything else becomes SubMin.
        /// </summary>
        private void Text_SCH3_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_SCH3.Text))
            {
                Text_SCH3.Text = Convert.ToString(SubMin);
            }
            else if ((Convert.ToInt16(Text_SCH3.Text) < SubMin) || (Convert.ToInt16(Text_SCH3.Text) > SubMax))
            {
                Text_SCH3.Text = Convert.ToString(SubMin);
            }
            else
            {
                VSB_SCH3.Value = Convert.ToInt16(Text_SCH3.Text);
            }
            Parameter.Velocity3 = Convert.ToByte(Text_SCH3.Text);

            // During a load with a nonzero IsLoad, this change is stored but not transmitted.
            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();
        }

        private void VSB_SCH4_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH4.Focus();
            Back_SCH4.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void VSB_SCH4_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH4.BackColor = Color.FromArgb(85, 107, 47);
        }

        private void VSB_SCH4_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH4.Text = Convert.ToString(VSB_SCH4.Value);
        }
        /// <summary>
        /// Speed channel 4 goes through the same clamp to SubMin, and the result is stored in
        /// Parameter.Velocity4.
        /// </summary>
        private void Text_SCH4_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_SCH4.Text))
            {
                Text_SCH4.Text = Convert.ToString(SubMin);
            }
            else if ((Convert.ToInt16(Text_SCH4.Text) < SubMin) || (Convert.ToInt16(Text_SCH4.Text) > SubMax))
            {
                Text_SCH4.Text = Convert.ToString(SubMin);
            }
            else
            {
                // Keeps the bar in step with typed text; reached only for an accepted number.
                VSB_SCH4.Value = Convert.ToInt16(Text_SCH4.Text);
            }
            Parameter.Velocity4 = Convert.ToByte(Text_SCH4.Text);

            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();
        }

        private void VSB_SCH5_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH5.Focus();
            Back_SCH5.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void VSB_SCH5_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH5.BackColor = Color.FromArgb(85, 107, 47);
        }

        private void VSB_SCH5_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH5.Text = Convert.ToString(VSB_SCH5.Value);
        }
        /// <summary>
        /// Speed channel 5 is stored in Parameter.Velocity5 after the regex and SubMin to SubMax
        /// checks.
        /// </summary>
        private void Text_SCH5_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_SCH5.Text))
            {
                Text_SCH5.Text = Convert.ToString(SubMin);
            }
            else if ((Convert.ToInt16(Text_SCH5.Text) < SubMin) || (Convert.ToInt16(Text_SCH5.Text) > SubMax))
            {
                Text_SCH5.Text = Convert.ToString(SubMin);
            }
            else
            {
                VSB_SCH5.Value = Convert.ToInt16(Text_SCH5.Text);
            }
            Parameter.Velocity5 = Convert.ToByte(Text_SCH5.Text);

            // SendDataBulk runs only when IsLoad is already 0.
            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();
        }

        private void VSB_SCH6_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH6.Focus();
            Back_SCH6.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void VSB_SCH6_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH6.BackColor = Color.FromArgb(85, 107, 47);
        }

        private void VSB_SCH6_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH6.Text = Convert.ToString(VSB_SCH6.Value);
        }
        /// <summary>
        /// Speed channel 6 writes Parameter.Velocity6. A rejected entry sets SubMin and stores it
        /// twice, once in the nested call and once here.
        /// </summary>
        private void Text_SCH6_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_SCH6.Text))
            {
                Text_SCH6.Text = Convert.ToString(SubMin);
            }
            else if ((Convert.ToInt16(Text_SCH6.Text) < SubMin) || (Convert.ToInt16(Text_SCH6.Text) > SubMax))
            {
                Text_SCH6.Text = Convert.ToString(SubMin);
            }
            else
            {
                VSB_SCH6.Value = Convert.ToInt16(Text_SCH6.Text);
            }
            Parameter.Velocity6 = Convert.ToByte(Text_SCH6.Text);

            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();
        }

        private void VSB_SCH7_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH7.Focus();
            Back_SCH7.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void VSB_SCH7_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH7.BackColor = Color.FromArgb(85, 107, 47);
        }

        private void VSB_SCH7_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH7.Text = Convert.ToString(VSB_SCH7.Value);
        }
        /// <summary>
        /// Speed channel 7 has the same validation and writes Parameter.Velocity7.
        /// </summary>
        private void Text_SCH7_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_SCH7.Text))
            {
                Text_SCH7.Text = Convert.ToString(SubMin);
            }
            else if ((Convert.ToInt16(Text_SCH7.Text) < SubMin) || (Convert.ToInt16(Text_SCH7.Text) > SubMax))
            {
                Text_SCH7.Text = Convert.ToString(SubMin);
            }
            else
            {
                VSB_SCH7.Value = Convert.ToInt16(Text_SCH7.Text);
            }
            Parameter.Velocity7 = Convert.ToByte(Text_SCH7.Text);

            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();
        }

        private void VSB_SCH8_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH8.Focus();
            Back_SCH8.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void VSB_SCH8_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH8.BackColor = Color.FromArgb(85, 107, 47);
        }

        private void VSB_SCH8_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH8.Text = Convert.ToString(VSB_SCH8.Value);
        }
        /// <summary>
        /// Speed channel 8 writes Parameter.Velocity8. With IsLoad at 1, the first change here
        /// leaves it at 0 without sending, and the next change on any channel sends.
        /// </summary>
        private void Text_SCH8_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_SCH8.Text))
            {
                Text_SCH8.Text = Convert.ToString(SubMin);
            }
            else if ((Convert.ToInt16(Text_SCH8.Text) < SubMin) || (Convert.ToInt16(Text_SCH8.Text) > SubMax))
            {
                Text_SCH8.Text = Convert.ToString(SubMin);
            }
            else
            {
                VSB_SCH8.Value = Convert.ToInt16(Text_SCH8.Text);
            }
            Parameter.Velocity8 = Convert.ToByte(Text_SCH8.Text);

            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();
        }

        private void VSB_SCH9_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH9.Focus();
            Back_SCH9.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void VSB_SCH9_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH9.BackColor = Color.FromArgb(85, 107, 47);
        }

        private void VSB_SCH9_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH9.Text = Convert.ToString(VSB_SCH9.Value);
        }
        /// <summary>
        /// Speed channel 9 writes Parameter.Velocity9 after clamping to SubMin.
        /// </summary>
        private void Text_SCH9_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_SCH9.Text))
            {
                Text_SCH9.Text = Convert.ToString(SubMin);
            }
            else if ((Convert.ToInt16(Text_SCH9.Text) < SubMin) || (Convert.ToInt16(Text_SCH9.Text) > SubMax))
            {
                Text_SCH9.Text = Convert.ToString(SubMin);
            }
            else
            {
                VSB_SCH9.Value = Convert.ToInt16(Text_SCH9.Text);
            }
            Parameter.Velocity9 = Convert.ToByte(Text_SCH9.Text);

            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();
        }

        private void VSB_SCH10_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH10.Focus();
            Back_SCH10.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void VSB_SCH10_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH10.BackColor = Color.FromArgb(85, 107, 47);
        }

        private void VSB_SCH10_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH10.Text = Convert.ToString(VSB_SCH10.Value);
        }
        /// <summary>
        /// Speed channel 10 writes Parameter.Velocity10, with the same regex and SubMin to SubMax
        /// rules.
        /// </summary>
        private void Text_SCH10_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_SCH10.Text))
            {
                Text_SCH10.Text = Convert.ToString(SubMin);
            }
            else if ((Convert.ToInt16(Text_SCH10.Text) < SubMin) || (Convert.ToInt16(Text_SCH10.Text) > SubMax))
            {
                Text_SCH10.Text = Convert.ToString(SubMin);
            }
            else
            {
                VSB_SCH10.Value = Convert.ToInt16(Text_SCH10.Text);
            }
            Parameter.Velocity10 = Convert.ToByte(Text_SCH10.Text);

            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();
        }

        private void VSB_SCH11_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH11.Focus();
            Back_SCH11.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void VSB_SCH11_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH11.BackColor = Color.FromArgb(85, 107, 47);
        }

        private void VSB_SCH11_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH11.Text = Convert.ToString(VSB_SCH11.Value);
        }
        /// <summary>
        /// Speed channel 11 writes Parameter.Velocity11.
        /// </summary>
        private void Text_SCH11_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_SCH11.Text))
            {
                Text_SCH11.Text = Convert.ToString(SubMin);
            }
            else if ((Convert.ToInt16(Text_SCH11.Text) < SubMin) || (Convert.ToInt16(Text_SCH11.Text) > SubMax))
            {
                Text_SCH11.Text = Convert.ToString(SubMin);
            }
            else
            {
                VSB_SCH11.Value = Convert.ToInt16(Text_SCH11.Text);
            }
            Parameter.Velocity11 = Convert.ToByte(Text_SCH11.Text);

            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();
        }

        private void VSB_SCH12_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH12.Focus();
            Back_SCH12.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void VSB_SCH12_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH12.BackColor = Color.FromArgb(85, 107, 47);
        }

        private void VSB_SCH12_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH12.Text = Convert.ToString(VSB_SCH12.Value);
        }
        /// <summary>
        /// Speed channel 12 writes Parameter.Velocity12; a text equal to SubMax is accepted, since
        /// the range test is inclusive at both ends.
        /// </summary>
        private void Text_SCH12_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_SCH12.Text))
            {
                Text_SCH12.Text = Convert.ToString(SubMin);
            }
            else if ((Convert.ToInt16(Text_SCH12.Text) < SubMin) || (Convert.ToInt16(Text_SCH12.Text) > SubMax))
            {
                Text_SCH12.Text = Convert.ToString(SubMin);
            }
            else
            {
                VSB_SCH12.Value = Convert.ToInt16(Text_SCH12.Text);
            }
            Parameter.Velocity12 = Convert.ToByte(Text_SCH12.Text);

            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();
        }

        private void VSB_SCH13_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH13.Focus();
            Back_SCH13.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void VSB_SCH13_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH13.BackColor = Color.FromArgb(85, 107, 47);
        }

        private void VSB_SCH13_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH13.Text = Convert.ToString(VSB_SCH13.Value);
        }
        /// <summary>
        /// Speed channel 13 writes Parameter.Velocity13.
        /// </summary>
        private void Text_SCH13_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_SCH13.Text))
            {
                Text_SCH13.Text = Convert.ToString(SubMin);
            }
            else if ((Convert.ToInt16(Text_SCH13.Text) < SubMin) || (Convert.ToInt16(Text_SCH13.Text) > SubMax))
            {
                Text_SCH13.Text = Convert.ToString(SubMin);
            }
            else
            {
                VSB_SCH13.Value = Convert.ToInt16(Text_SCH13.Text);
            }
            Parameter.Velocity13 = Convert.ToByte(Text_SCH13.Text);

            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();
        }

        private void VSB_SCH14_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH14.Focus();
            Back_SCH14.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void VSB_SCH14_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH14.BackColor = Color.FromArgb(85, 107, 47);
        }

        private void VSB_SCH14_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH14.Text = Convert.ToString(VSB_SCH14.Value);
        }
        /// <summary>
        /// Speed channel 14 writes Parameter.Velocity14; empty or non-matching text becomes SubMin.
        /// </summary>
        private void Text_SCH14_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_SCH14.Text))
            {
                Text_SCH14.Text = Convert.ToString(SubMin);
            }
            else if ((Convert.ToInt16(Text_SCH14.Text) < SubMin) || (Convert.ToInt16(Text_SCH14.Text) > SubMax))
            {
                Text_SCH14.Text = Convert.ToString(SubMin);
            }
            else
            {
                VSB_SCH14.Value = Convert.ToInt16(Text_SCH14.Text);
            }
            Parameter.Velocity14 = Convert.ToByte(Text_SCH14.Text);

            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();
        }

        private void VSB_SCH15_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH15.Focus();
            Back_SCH15.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void VSB_SCH15_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH15.BackColor = Color.FromArgb(85, 107, 47);
        }

        private void VSB_SCH15_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH15.Text = Convert.ToString(VSB_SCH15.Value);
        }
        /// <summary>
        /// Speed channel 15 writes Parameter.Velocity15.
        /// </summary>
        private void Text_SCH15_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_SCH15.Text))
            {
                Text_SCH15.Text = Convert.ToString(SubMin);
            }
            else if ((Convert.ToInt16(Text_SCH15.Text) < SubMin) || (Convert.ToInt16(Text_SCH15.Text) > SubMax))
            {
                Text_SCH15.Text = Convert.ToString(SubMin);
            }
            else
            {
                VSB_SCH15.Value = Convert.ToInt16(Text_SCH15.Text);
            }
            Parameter.Velocity15 = Convert.ToByte(Text_SCH15.Text);

            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();
        }

        private void VSB_SCH16_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH16.Focus();
            Back_SCH16.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void VSB_SCH16_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH16.BackColor = Color.FromArgb(85, 107, 47);
        }

        private void VSB_SCH16_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH16.Text = Convert.ToString(VSB_SCH16.Value);
        }
        /// <summary>
        /// Speed channel 16 writes Parameter.Velocity16.
        /// </summary>
        private void Text_SCH16_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_SCH16.Text))
            {
                Text_SCH16.Text = Convert.ToString(SubMin);
            }
            else if ((Convert.ToInt16(Text_SCH16.Text) < SubMin) || (Convert.ToInt16(Text_SCH16.Text) > SubMax))
            {
                Text_SCH16.Text = Convert.ToString(SubMin);
            }
            else
            {
                VSB_SCH16.Value = Convert.ToInt16(Text_SCH16.Text);
            }
            Parameter.Velocity16 = Convert.ToByte(Text_SCH16.Text);

            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();
        }

        private void VSB_SCH17_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH17.Focus();
            Back_SCH17.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void VSB_SCH17_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH17.BackColor = Color.FromArgb(85, 107, 47);
        }

        private void VSB_SCH17_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH17.Text = Convert.ToString(VSB_SCH17.Value);
        }
        /// <summary>
        /// Speed channel 17 writes Parameter.Velocity17.
        /// </summary>
        private void Text_SCH17_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_SCH17.Text))
            {
                Text_SCH17.Text = Convert.ToString(SubMin);
            }
            else if ((Convert.ToInt16(Text_SCH17.Text) < SubMin) || (Convert.ToInt16(Text_SCH17.Text) > SubMax))
            {
                Text_SCH17.Text = Convert.ToString(SubMin);
            }
            else
            {
                VSB_SCH17.Value = Convert.ToInt16(Text_SCH17.Text);
            }
            Parameter.Velocity17 = Convert.ToByte(Text_SCH17.Text);

            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();
        }

        private void VSB_SCH18_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH18.Focus();
            Back_SCH18.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void VSB_SCH18_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH18.BackColor = Color.FromArgb(85, 107, 47);
        }

        private void VSB_SCH18_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH18.Text = Convert.ToString(VSB_SCH18.Value);
        }
        /// <summary>
        /// Speed channel 18 writes Parameter.Velocity18 after the same validation.
        /// </summary>
        private void Text_SCH18_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_SCH18.Text))
            {
                Text_SCH18.Text = Convert.ToString(SubMin);
            }
            else if ((Convert.ToInt16(Text_SCH18.Text) < SubMin) || (Convert.ToInt16(Text_SCH18.Text) > SubMax))
            {
                Text_SCH18.Text = Convert.ToString(SubMin);
            }
            else
            {
                VSB_SCH18.Value = Convert.ToInt16(Text_SCH18.Text);
            }
            Parameter.Velocity18 = Convert.ToByte(Text_SCH18.Text);

            if (IsLoad != 0)
            {
                --IsLoad;
            }
            else
                SendDataBulk();
        }

        private void VSB_SCH19_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH19.Focus();
            Back_SCH19.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void VSB_SCH19_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH19.BackColor = Color.FromArgb(85, 107, 47);
        }

        /// <summary>
        /// Copies the channel 19 thumb position into Text_SCH19; that box's TextChanged handler is
        /// responsible for checking and storing it.
        /// </summary>
        private void VSB_SCH19_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH19.Text = Convert.ToString(VSB_SCH19.Value);
        }
    }
}
