/*
 * Keeps the text box, vertical scrollbar and highlight panel of each position and speed channel in
 * step, and stores each accepted value in Parameter. Moving a scrollbar writes its value into the
 * text box, and that text box's TextChanged handler does the real work. It checks the text, falls
 * back to a default when the regex or the range rejects it, moves the scrollbar, and stores the
 * value as a byte. It then either uses up one count of the shared IsLoad counter or calls
 * SendDataBulk. Position channels use the range PosMin..PosMax with MidValue as the fallback, and
 * speed channels use SubMin..SubMax with SubMin as the fallback.
 */
namespace ZenvoVel
{
    using System;
    using System.IO.Ports;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class SoftServo_B24CH_EN : Form
    {

        #region FormControl_SoftServo_B24CH_EN

        /// <summary>
        /// Runs on every change to position channel 22's text, whether typed, written by the scroll
        /// handler or written by the index click. It ends by updating Parameter.Channel22 and
        /// possibly the device.
        /// </summary>
        private void Text_PCH22_TextChanged(object sender, EventArgs e)
        {
            // Text the regex rejects is replaced with MidValue. Setting Text to a different value
            // raises TextChanged again, so a nested call checks the replacement first. The outer
            // call then carries on with that same replaced text.
            if (!(regex.IsMatch(Text_PCH22.Text)))
            {
                Text_PCH22.Text = Convert.ToString(MidValue);
            }
            else if (((Convert.ToInt16(Text_PCH22.Text) < PosMin) || (Convert.ToInt16(Text_PCH22.Text) > PosMax)))
            {
                // Numbers outside PosMin..PosMax also fall back to MidValue. For example, typing
                // PosMax + 1 becomes MidValue, and only the final else moves the scrollbar, so the
                // thumb is set only to values that were accepted.
                Text_PCH22.Text = Convert.ToString(MidValue);
            }
            else
                VSB_PCH22.Value = Convert.ToInt16(Text_PCH22.Text);

            // The "0" prefix makes an empty text parse as 0 instead of throwing, and leaves any
            // other number unchanged: "90" becomes "090", which still parses as 90.
            if ((Convert.ToInt16("0" + Text_PCH22.Text) == PosMax))
            {
                // Only the exact value PosMax is painted red, the same red the index click uses.
                // Every other accepted value is painted the olive green that the scroll handler
                // also uses.
                Text_PCH22.ForeColor = Color.FromArgb(230, 0, 0);
                // At PosMax the thumb is moved back to MidValue while the text still reads PosMax,
                // so in this state the two controls show different numbers.
                VSB_PCH22.Value = (int)MidValue;
            }
            else
                Text_PCH22.ForeColor = Color.FromArgb(85, 107, 47);

            // Parameter holds one byte per channel, so this conversion succeeds only while the
            // text is between 0 and 255. The stored value is whatever text the steps above left,
            // including a fallback value.
            Parameter.Channel22 = Convert.ToByte(Text_PCH22.Text);

            // IsLoad is a countdown shared by every channel. While it is nonzero, a handled change
            // only decrements it and sends nothing. With IsLoad at 2, two changes are absorbed and
            // the third calls SendDataBulk. A fallback that re-enters this handler uses up one
            // count for the nested call and one for the outer call.
            if (IsLoad != 0)
                IsLoad--;
            else
                SendDataBulk();
        }

        /// <summary>
        /// Focusing the scrollbar on hover makes mouse-wheel input go to it, and the white panel
        /// behind it marks which channel is active.
        /// </summary>
        private void VSB_PCH23_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH23.Focus();
            Back_PCH23.BackColor = Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// On leaving, focus moves to Banner so the wheel no longer moves this channel, and the
        /// panel returns to olive green.
        /// </summary>
        private void VSB_PCH23_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH23.BackColor = Color.FromArgb(85, 107, 47);
        }

        /// <summary>
        /// A drag or click on the scrollbar rewrites the text in olive green. That assignment
        /// triggers Text_PCH23_TextChanged, so scrollbar edits and typed edits share one path to
        /// Parameter and SendDataBulk.
        /// </summary>
        private void VSB_PCH23_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH23.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH23.Text = Convert.ToString(VSB_PCH23.Value);
        }

        /// <summary>
        /// The text colour is set to red before the Text assignment runs the TextChanged handler,
        /// and that handler repaints it. The red therefore stays only when StopValue equals PosMax;
        /// otherwise the text turns olive green.
        /// </summary>
        private void Index_PCH23_Click(object sender, EventArgs e)
        {
            Text_PCH23.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH23.Text = Convert.ToString(StopValue);
            // This assignment runs after the handler has already placed the scrollbar, so the
            // thumb always ends at MidValue after an index click.
            VSB_PCH23.Value = (int)MidValue;
        }

        /// <summary>
        /// Uses the same check, store and send sequence as channel 22, but writes to the channel 23
        /// controls and Parameter.Channel23.
        /// </summary>
        private void Text_PCH23_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_PCH23.Text)))
            {
                Text_PCH23.Text = Convert.ToString(MidValue);
            }
            else if (((Convert.ToInt16(Text_PCH23.Text) < PosMin) || (Convert.ToInt16(Text_PCH23.Text) > PosMax)))
            {
                Text_PCH23.Text = Convert.ToString(MidValue);
            }
            else
                VSB_PCH23.Value = Convert.ToInt16(Text_PCH23.Text);

            // The "0" prefix guards the empty-text case here as well, so "" compares as 0 and is
            // never treated as PosMax.
            if ((Convert.ToInt16("0" + Text_PCH23.Text) == PosMax))
            {
                Text_PCH23.ForeColor = Color.FromArgb(230, 0, 0);
                VSB_PCH23.Value = (int)MidValue;
            }
            else
                Text_PCH23.ForeColor = Color.FromArgb(85, 107, 47);

            // The stored byte comes from the text after any fallback, so a rejected entry stores
            // MidValue rather than the typed value.
            Parameter.Channel23 = Convert.ToByte(Text_PCH23.Text);

            // A change made while IsLoad is above zero updates Parameter without a send, so those
            // values reach the device only on a later SendDataBulk.
            if (IsLoad != 0)
                IsLoad--;
            else
                SendDataBulk();
        }

        /// <summary>
        /// Hover handling for channel 24 matches the other channels: the scrollbar takes focus and
        /// the white panel marks it active.
        /// </summary>
        private void VSB_PCH24_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH24.Focus();
            Back_PCH24.BackColor = Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// Handing focus to Banner on leave keeps a stray wheel turn from changing channel 24 after
        /// the pointer has moved away.
        /// </summary>
        private void VSB_PCH24_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH24.BackColor = Color.FromArgb(85, 107, 47);
        }

        /// <summary>
        /// The scrollbar value becomes text, and the TextChanged handler validates it and sends it.
        /// Resetting the colour here clears a red left over from a PosMax value.
        /// </summary>
        private void VSB_PCH24_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH24.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH24.Text = Convert.ToString(VSB_PCH24.Value);
        }

        /// <summary>
        /// The index click sets the text to StopValue and lets the TextChanged handler store it. It
        /// then places the thumb at MidValue, which overrides where the handler put it.
        /// </summary>
        private void Index_PCH24_Click(object sender, EventArgs e)
        {
            Text_PCH24.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH24.Text = Convert.ToString(StopValue);
            VSB_PCH24.Value = (int)MidValue;
        }

        /// <summary>
        /// Validates channel 24's text and stores it in Parameter.Channel24. Both the regex
        /// fallback and the range fallback write MidValue back into the box.
        /// </summary>
        private void Text_PCH24_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_PCH24.Text)))
            {
                Text_PCH24.Text = Convert.ToString(MidValue);
            }
            else if (((Convert.ToInt16(Text_PCH24.Text) < PosMin) || (Convert.ToInt16(Text_PCH24.Text) > PosMax)))
            {
                Text_PCH24.Text = Convert.ToString(MidValue);
            }
            else
                VSB_PCH24.Value = Convert.ToInt16(Text_PCH24.Text);

            // The check is exact equality, so values just below PosMax stay olive green, and the
            // MidValue fallback turns red only if MidValue equals PosMax.
            if ((Convert.ToInt16("0" + Text_PCH24.Text) == PosMax))
            {
                Text_PCH24.ForeColor = Color.FromArgb(230, 0, 0);
                VSB_PCH24.Value = (int)MidValue;
            }
            else
                Text_PCH24.ForeColor = Color.FromArgb(85, 107, 47);

            // Channel24 receives the byte form of the final text, including the PosMax case, where
            // the thumb was moved to MidValue but the text was not.
            Parameter.Channel24 = Convert.ToByte(Text_PCH24.Text);

            // Only when the counter is already zero does this edit call SendDataBulk.
            if (IsLoad != 0)
                IsLoad--;
            else
                SendDataBulk();
        }

        /// <summary>
        /// The speed channel scrollbars use the same hover rule: focus goes to the scrollbar under
        /// the pointer and its panel turns white.
        /// </summary>
        private void VSB_SCH1_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH1.Focus();
            Back_SCH1.BackColor = Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// Returning focus to Banner and restoring the olive panel ends wheel control of speed
        /// channel 1.
        /// </summary>
        private void VSB_SCH1_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH1.BackColor = Color.FromArgb(85, 107, 47);
        }

        /// <summary>
        /// Unlike the position handlers, the speed scroll handlers leave the text colour alone, and
        /// no handler in this file changes a speed text's colour.
        /// </summary>
        private void VSB_SCH1_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH1.Text = Convert.ToString(VSB_SCH1.Value);
        }

        /// <summary>
        /// Checks speed channel 1 against SubMin..SubMax. Text the regex rejects, and numbers
        /// outside the range, both fall back to SubMin, the bottom of the range, rather than to a
        /// midpoint.
        /// </summary>
        private void Text_SCH1_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_SCH1.Text)))
            {
                Text_SCH1.Text = Convert.ToString(SubMin);
            }
            else if (((Convert.ToInt16(Text_SCH1.Text) < SubMin) || (Convert.ToInt16(Text_SCH1.Text) > SubMax)))
            {
                // For example, entering SubMax + 1 replaces the text with SubMin. The nested
                // TextChanged call accepts SubMin and moves the scrollbar to it before the outer
                // call continues.
                Text_SCH1.Text = Convert.ToString(SubMin);
            }
            else
                VSB_SCH1.Value = Convert.ToInt16(Text_SCH1.Text);

            // Speed values go into Parameter.Velocity1 as one byte, so SubMax must not exceed 255
            // for this conversion to succeed.
            Parameter.Velocity1 = Convert.ToByte(Text_SCH1.Text);

            // This is the same IsLoad countdown the position channels use, so absorbed changes
            // from any channel share one count.
            if (IsLoad != 0)
                IsLoad--;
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

        private void VSB_SCH2_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH2.Text = Convert.ToString(VSB_SCH2.Value);
        }

        /// <summary>
        /// Speed channel 2 follows channel 1 exactly: a rejected or out-of-range entry becomes
        /// SubMin, and an accepted one moves VSB_SCH2.
        /// </summary>
        private void Text_SCH2_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_SCH2.Text)))
            {
                Text_SCH2.Text = Convert.ToString(SubMin);
            }
            else if (((Convert.ToInt16(Text_SCH2.Text) < SubMin) || (Convert.ToInt16(Text_SCH2.Text) > SubMax)))
            {
                Text_SCH2.Text = Convert.ToString(SubMin);
            }
            else
                VSB_SCH2.Value = Convert.ToInt16(Text_SCH2.Text);

            // Velocity2 is written on every handled change, including while IsLoad is absorbing
            // sends.
            Parameter.Velocity2 = Convert.ToByte(Text_SCH2.Text);

            if (IsLoad != 0)
                IsLoad--;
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

        private void VSB_SCH3_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH3.Text = Convert.ToString(VSB_SCH3.Value);
        }

        /// <summary>
        /// Validates speed channel 3 with the SubMin fallback and stores the result in
        /// Parameter.Velocity3.
        /// </summary>
        private void Text_SCH3_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_SCH3.Text)))
            {
                Text_SCH3.Text = Convert.ToString(SubMin);
            }
            else if (((Convert.ToInt16(Text_SCH3.Text) < SubMin) || (Convert.ToInt16(Text_SCH3.Text) > SubMax)))
            {
                Text_SCH3.Text = Convert.ToString(SubMin);
            }
            else
                VSB_SCH3.Value = Convert.ToInt16(Text_SCH3.Text);

            // Velocity3 is assigned before the IsLoad check, so Parameter is up to date even when
            // no send follows.
            Parameter.Velocity3 = Convert.ToByte(Text_SCH3.Text);

            if (IsLoad != 0)
                IsLoad--;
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
        /// Same speed sequence for channel 4: validate, fall back to SubMin if needed, move the
        /// scrollbar, store Velocity4, then count down or send.
        /// </summary>
        private void Text_SCH4_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_SCH4.Text)))
            {
                Text_SCH4.Text = Convert.ToString(SubMin);
            }
            else if (((Convert.ToInt16(Text_SCH4.Text) < SubMin) || (Convert.ToInt16(Text_SCH4.Text) > SubMax)))
            {
                Text_SCH4.Text = Convert.ToString(SubMin);
            }
            else
                VSB_SCH4.Value = Convert.ToInt16(Text_SCH4.Text);

            Parameter.Velocity4 = Convert.ToByte(Text_SCH4.Text);

            if (IsLoad != 0)
                IsLoad--;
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
        /// Speed channel 5: the nested TextChanged raised by a fallback stores SubMin first, and
        /// the outer call stores the same value again.
        /// </summary>
        private void Text_SCH5_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_SCH5.Text)))
            {
                Text_SCH5.Text = Convert.ToString(SubMin);
            }
            else if (((Convert.ToInt16(Text_SCH5.Text) < SubMin) || (Convert.ToInt16(Text_SCH5.Text) > SubMax)))
            {
                Text_SCH5.Text = Convert.ToString(SubMin);
            }
            else
                VSB_SCH5.Value = Convert.ToInt16(Text_SCH5.Text);

            Parameter.Velocity5 = Convert.ToByte(Text_SCH5.Text);

            if (IsLoad != 0)
                IsLoad--;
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
        /// Speed channel 6 uses the shared regex and the SubMin..SubMax bounds. Empty text fails
        /// the regex check or the range check and becomes SubMin.
        /// </summary>
        private void Text_SCH6_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_SCH6.Text)))
            {
                Text_SCH6.Text = Convert.ToString(SubMin);
            }
            else if (((Convert.ToInt16(Text_SCH6.Text) < SubMin) || (Convert.ToInt16(Text_SCH6.Text) > SubMax)))
            {
                Text_SCH6.Text = Convert.ToString(SubMin);
            }
            else
                VSB_SCH6.Value = Convert.ToInt16(Text_SCH6.Text);

            Parameter.Velocity6 = Convert.ToByte(Text_SCH6.Text);

            if (IsLoad != 0)
                IsLoad--;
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
        /// Speed channel 7 handler. Its fallback is SubMin, so clearing the box leaves the lowest
        /// speed rather than the middle value the position channels use.
        /// </summary>
        private void Text_SCH7_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_SCH7.Text)))
            {
                Text_SCH7.Text = Convert.ToString(SubMin);
            }
            else if (((Convert.ToInt16(Text_SCH7.Text) < SubMin) || (Convert.ToInt16(Text_SCH7.Text) > SubMax)))
            {
                Text_SCH7.Text = Convert.ToString(SubMin);
            }
            else
                VSB_SCH7.Value = Convert.ToInt16(Text_SCH7.Text);

            Parameter.Velocity7 = Convert.ToByte(Text_SCH7.Text);

            if (IsLoad != 0)
                IsLoad--;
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
        /// Speed channel 8 handler. An accepted value also moves VSB_SCH8, so text typed into the
        /// box and the thumb stay in step.
        /// </summary>
        private void Text_SCH8_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_SCH8.Text)))
            {
                Text_SCH8.Text = Convert.ToString(SubMin);
            }
            else if (((Convert.ToInt16(Text_SCH8.Text) < SubMin) || (Convert.ToInt16(Text_SCH8.Text) > SubMax)))
            {
                Text_SCH8.Text = Convert.ToString(SubMin);
            }
            else
                VSB_SCH8.Value = Convert.ToInt16(Text_SCH8.Text);

            Parameter.Velocity8 = Convert.ToByte(Text_SCH8.Text);

            if (IsLoad != 0)
                IsLoad--;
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
        /// Speed channel 9 handler, stored in Parameter.Velocity9 and sent through SendDataBulk
        /// once IsLoad is zero.
        /// </summary>
        private void Text_SCH9_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_SCH9.Text)))
            {
                Text_SCH9.Text = Convert.ToString(SubMin);
            }
            else if (((Convert.ToInt16(Text_SCH9.Text) < SubMin) || (Convert.ToInt16(Text_SCH9.Text) > SubMax)))
            {
                Text_SCH9.Text = Convert.ToString(SubMin);
            }
            else
                VSB_SCH9.Value = Convert.ToInt16(Text_SCH9.Text);

            Parameter.Velocity9 = Convert.ToByte(Text_SCH9.Text);

            if (IsLoad != 0)
                IsLoad--;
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
        /// Speed channel 10 handler. Out-of-range numbers never reach the scrollbar because only
        /// the final else assigns VSB_SCH10.Value.
        /// </summary>
        private void Text_SCH10_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_SCH10.Text)))
            {
                Text_SCH10.Text = Convert.ToString(SubMin);
            }
            else if (((Convert.ToInt16(Text_SCH10.Text) < SubMin) || (Convert.ToInt16(Text_SCH10.Text) > SubMax)))
            {
                Text_SCH10.Text = Convert.ToString(SubMin);
            }
            else
                VSB_SCH10.Value = Convert.ToInt16(Text_SCH10.Text);

            Parameter.Velocity10 = Convert.ToByte(Text_SCH10.Text);

            if (IsLoad != 0)
                IsLoad--;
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
        /// Speed channel 11 handler, using the same check, store and send order as the other speed
        /// channels.
        /// </summary>
        private void Text_SCH11_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_SCH11.Text)))
            {
                Text_SCH11.Text = Convert.ToString(SubMin);
            }
            else if (((Convert.ToInt16(Text_SCH11.Text) < SubMin) || (Convert.ToInt16(Text_SCH11.Text) > SubMax)))
            {
                Text_SCH11.Text = Convert.ToString(SubMin);
            }
            else
                VSB_SCH11.Value = Convert.ToInt16(Text_SCH11.Text);

            Parameter.Velocity11 = Convert.ToByte(Text_SCH11.Text);

            if (IsLoad != 0)
                IsLoad--;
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
        /// Speed channel 12 handler. Each accepted edit sends data on its own unless IsLoad still
        /// has counts left.
        /// </summary>
        private void Text_SCH12_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_SCH12.Text)))
            {
                Text_SCH12.Text = Convert.ToString(SubMin);
            }
            else if (((Convert.ToInt16(Text_SCH12.Text) < SubMin) || (Convert.ToInt16(Text_SCH12.Text) > SubMax)))
            {
                Text_SCH12.Text = Convert.ToString(SubMin);
            }
            else
                VSB_SCH12.Value = Convert.ToInt16(Text_SCH12.Text);

            Parameter.Velocity12 = Convert.ToByte(Text_SCH12.Text);

            if (IsLoad != 0)
                IsLoad--;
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
        /// Speed channel 13 handler, with SubMin as the value for both rejection cases.
        /// </summary>
        private void Text_SCH13_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_SCH13.Text)))
            {
                Text_SCH13.Text = Convert.ToString(SubMin);
            }
            else if (((Convert.ToInt16(Text_SCH13.Text) < SubMin) || (Convert.ToInt16(Text_SCH13.Text) > SubMax)))
            {
                Text_SCH13.Text = Convert.ToString(SubMin);
            }
            else
                VSB_SCH13.Value = Convert.ToInt16(Text_SCH13.Text);

            Parameter.Velocity13 = Convert.ToByte(Text_SCH13.Text);

            if (IsLoad != 0)
                IsLoad--;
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
        /// Speed channel 14 handler, storing the final text as Parameter.Velocity14.
        /// </summary>
        private void Text_SCH14_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_SCH14.Text)))
            {
                Text_SCH14.Text = Convert.ToString(SubMin);
            }
            else if (((Convert.ToInt16(Text_SCH14.Text) < SubMin) || (Convert.ToInt16(Text_SCH14.Text) > SubMax)))
            {
                Text_SCH14.Text = Convert.ToString(SubMin);
            }
            else
                VSB_SCH14.Value = Convert.ToInt16(Text_SCH14.Text);

            Parameter.Velocity14 = Convert.ToByte(Text_SCH14.Text);

            if (IsLoad != 0)
                IsLoad--;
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
        /// Speed channel 15 handler. A fallback re-enters this method, so one bad entry can consume
        /// two IsLoad counts or trigger two sends.
        /// </summary>
        private void Text_SCH15_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_SCH15.Text)))
            {
                Text_SCH15.Text = Convert.ToString(SubMin);
            }
            else if (((Convert.ToInt16(Text_SCH15.Text) < SubMin) || (Convert.ToInt16(Text_SCH15.Text) > SubMax)))
            {
                Text_SCH15.Text = Convert.ToString(SubMin);
            }
            else
                VSB_SCH15.Value = Convert.ToInt16(Text_SCH15.Text);

            Parameter.Velocity15 = Convert.ToByte(Text_SCH15.Text);

            if (IsLoad != 0)
                IsLoad--;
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
        /// Speed channel 16 handler, following the same sequence as channel 1.
        /// </summary>
        private void Text_SCH16_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_SCH16.Text)))
            {
                Text_SCH16.Text = Convert.ToString(SubMin);
            }
            else if (((Convert.ToInt16(Text_SCH16.Text) < SubMin) || (Convert.ToInt16(Text_SCH16.Text) > SubMax)))
            {
                Text_SCH16.Text = Convert.ToString(SubMin);
            }
            else
                VSB_SCH16.Value = Convert.ToInt16(Text_SCH16.Text);

            Parameter.Velocity16 = Convert.ToByte(Text_SCH16.Text);

            if (IsLoad != 0)
                IsLoad--;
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
        /// Speed channel 17 handler. Writing Velocity17 before the send means SendDataBulk sees
        /// this channel's new value.
        /// </summary>
        private void Text_SCH17_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_SCH17.Text)))
            {
                Text_SCH17.Text = Convert.ToString(SubMin);
            }
            else if (((Convert.ToInt16(Text_SCH17.Text) < SubMin) || (Convert.ToInt16(Text_SCH17.Text) > SubMax)))
            {
                Text_SCH17.Text = Convert.ToString(SubMin);
            }
            else
                VSB_SCH17.Value = Convert.ToInt16(Text_SCH17.Text);

            Parameter.Velocity17 = Convert.ToByte(Text_SCH17.Text);

            if (IsLoad != 0)
                IsLoad--;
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
        /// Speed channel 18 handler. Its fallback of SubMin also sets VSB_SCH18 through the nested
        /// call.
        /// </summary>
        private void Text_SCH18_TextChanged(object sender, EventArgs e)
        {
            if (!(regex.IsMatch(Text_SCH18.Text)))
            {
                Text_SCH18.Text = Convert.ToString(SubMin);
            }
            else if (((Convert.ToInt16(Text_SCH18.Text) < SubMin) || (Convert.ToInt16(Text_SCH18.Text) > SubMax)))
            {
                Text_SCH18.Text = Convert.ToString(SubMin);
            }
            else
                VSB_SCH18.Value = Convert.ToInt16(Text_SCH18.Text);

            Parameter.Velocity18 = Convert.ToByte(Text_SCH18.Text);

            if (IsLoad != 0)
                IsLoad--;
            else
                SendDataBulk();
        }

        /// <summary>
        /// Hover on speed channel 19 gives its scrollbar focus so the wheel adjusts it, and turns
        /// its panel white.
        /// </summary>
        private void VSB_SCH19_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH19.Focus();
            Back_SCH19.BackColor = Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// Leaving speed channel 19 gives focus back to Banner and restores the olive panel colour.
        /// </summary>
        private void VSB_SCH19_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH19.BackColor = Color.FromArgb(85, 107, 47);
        }

        /// <summary>
        /// Copies the scrollbar value into Text_SCH19 and leaves the colour unchanged. Validating
        /// and storing that value is left to the channel's TextChanged handler.
        /// </summary>
        private void VSB_SCH19_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH19.Text = Convert.ToString(VSB_SCH19.Value);
        }
        #endregion

    }
}
