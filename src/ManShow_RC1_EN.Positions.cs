/*
 * Keeps each channel's vertical scroll bar and its text box in step, and passes accepted values to
 * SendDataBulk. Moving a bar writes its value into the text box. The text box's TextChanged
 * handler then validates the text, resets bad or out-of-range input to MidValue, sets the color,
 * stores the value in the matching Parameter.ChannelN byte, and either uses up one IsLoad count or
 * calls SendDataBulk. Clicking a channel's index control writes StopValue into the text and
 * recentres the bar on MidValue. Hovering over a bar gives it focus and highlights its backing
 * panel. The regex, PosMin, PosMax, MidValue, StopValue, IsLoad and Parameter members are shared
 * by the channels.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace ZenvoVel
{
    public partial class ManShow_RC1_EN : System.Windows.Forms.Form
    {
        #region CHANNEL CONTROL 1

        /// <summary>
        /// WinForms raises Scroll only when the user moves the bar, not when code assigns
        /// VSB_PCH2.Value, so the assignments in Text_PCH2_TextChanged do not loop back here.
        /// Setting Text runs Text_PCH2_TextChanged at once, and that handler does the validating,
        /// storing and sending. This handler only resets the normal green color first.
        /// </summary>
        private void VSB_PCH2_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH2.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH2.Text = Convert.ToString(VSB_PCH2.Value);
        }
        /// <summary>
        /// Red is set before the text, but the Text assignment runs Text_PCH2_TextChanged right
        /// away, and that handler sets the color again. The text stays red only if StopValue equals
        /// PosMax; otherwise it goes back to green. The bar is recentred on MidValue only after
        /// that handler has run.
        /// </summary>
        private void Index_PCH2_Click(object sender, EventArgs e)        
        {
            Text_PCH2.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH2.Text = Convert.ToString(StopValue);
            VSB_PCH2.Value = (Int32)MidValue;
        }
        private void Text_PCH2_TextChanged(object sender, EventArgs e)
        {
            // Text that fails the regex is replaced by MidValue, and so is matching text outside
            // PosMin..PosMax inclusive. For example, a value one above PosMax becomes MidValue's
            // text. Each replacement re-enters this handler with the new text, which runs the
            // whole method before the outer call resumes and repeats the store and the send or
            // IsLoad step. The Value setter throws if the bar's Minimum..Maximum range does not
            // cover PosMin..PosMax.
            if (!regex.IsMatch(Text_PCH2.Text)) { Text_PCH2.Text = Convert.ToString(MidValue); }
            else { if (Convert.ToInt16(Text_PCH2.Text) >= PosMin && Convert.ToInt16(Text_PCH2.Text) <= PosMax) { VSB_PCH2.Value = (Int32)Convert.ToInt16(Text_PCH2.Text); } else { Text_PCH2.Text = Convert.ToString(MidValue); } }
            // The "0" prefix keeps empty text parseable: "" becomes "0" and parses to 0, while
            // "150" becomes "0150" and still parses to 150. At PosMax the text turns red and the
            // bar jumps back to MidValue while the text still shows PosMax, so the stored value
            // and the bar position differ in that case.
            if (Convert.ToInt16("0" + Text_PCH2.Text) == PosMax) { Text_PCH2.ForeColor = Color.FromArgb(230, 0, 0); VSB_PCH2.Value = (Int32)MidValue; } else { Text_PCH2.ForeColor = Color.FromArgb(85, 107, 47); }
            // Convert.ToByte throws for values below 0 or above 255, so PosMin..PosMax must lie
            // within 0..255 for every accepted value to be stored.
            Parameter.Channel2 = Convert.ToByte(Text_PCH2.Text);
            // While IsLoad is nonzero, each text change decrements it and sends nothing; once it
            // reaches zero, every later change calls SendDataBulk. Code that sets IsLoad before
            // filling the boxes must count every TextChanged event that load raises, including the
            // re-entries caused by rewrites above.
            if (IsLoad != 0) { IsLoad--; } else { SendDataBulk(); }
        }
        #endregion

        #region CHANNEL CONTROL 2

        /// <summary>
        /// Focusing the bar lets keyboard and mouse-wheel input move it while the pointer is over
        /// it. The white backing panel marks it as the channel being worked on.
        /// </summary>
        private void VSB_PCH3_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH3.Focus();
            Back_PCH3.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH3_MouseLeave(object sender, EventArgs e)
        {
            // Moving focus to Banner takes keyboard and wheel input away from the bar once the
            // pointer leaves, and the panel goes back to the normal green.
            Banner.Focus();
            Back_PCH3.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// The text assignment triggers Text_PCH3_TextChanged, which stores the value in
        /// Parameter.Channel3 and sends it unless IsLoad is still counting down.
        /// </summary>
        private void VSB_PCH3_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH3.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH3.Text = Convert.ToString(VSB_PCH3.Value);
        }
        /// <summary>
        /// Writing StopValue runs Text_PCH3_TextChanged before the bar is recentred, so StopValue
        /// is checked against the regex and range like typed input.
        /// </summary>
        private void Index_PCH3_Click(object sender, EventArgs e)        
        {
            Text_PCH3.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH3.Text = Convert.ToString(StopValue);
            VSB_PCH3.Value = (Int32)MidValue;
        }
        private void Text_PCH3_TextChanged(object sender, EventArgs e)
        {
            // Same checks as channel 2, in the same order: regex, then the inclusive
            // PosMin..PosMax range, with MidValue as the fallback in both cases.
            if (!regex.IsMatch(Text_PCH3.Text)) { Text_PCH3.Text = Convert.ToString(MidValue); }
            else { if (Convert.ToInt16(Text_PCH3.Text) >= PosMin && Convert.ToInt16(Text_PCH3.Text) <= PosMax) { VSB_PCH3.Value = (Int32)Convert.ToInt16(Text_PCH3.Text); } else { Text_PCH3.Text = Convert.ToString(MidValue); } }
            if (Convert.ToInt16("0" + Text_PCH3.Text) == PosMax) { Text_PCH3.ForeColor = Color.FromArgb(230, 0, 0); VSB_PCH3.Value = (Int32)MidValue; } else { Text_PCH3.ForeColor = Color.FromArgb(85, 107, 47); }
            // Parameter.Channel3 always receives the value the text box holds at this point, which
            // may be MidValue rather than what was typed.
            Parameter.Channel3 = Convert.ToByte(Text_PCH3.Text);
            if (IsLoad != 0) { IsLoad--; } else { SendDataBulk(); }
        }
        #endregion

        #region CHANNEL CONTROL 3

        /// <summary>
        /// Same focus and highlight behaviour as the other bars, applied to VSB_PCH4 and its panel
        /// Back_PCH4.
        /// </summary>
        private void VSB_PCH4_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH4.Focus();
            Back_PCH4.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH4_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH4.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// Green is set before the text changes; if the drag lands on PosMax, Text_PCH4_TextChanged
        /// turns the text red and snaps the bar to MidValue.
        /// </summary>
        private void VSB_PCH4_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH4.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH4.Text = Convert.ToString(VSB_PCH4.Value);
        }
        /// <summary>
        /// The value sent for this click is StopValue as it passes through Text_PCH4_TextChanged;
        /// the later MidValue assignment only moves the bar.
        /// </summary>
        private void Index_PCH4_Click(object sender, EventArgs e)        
        {
            Text_PCH4.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH4.Text = Convert.ToString(StopValue);
            VSB_PCH4.Value = (Int32)MidValue;
        }
        private void Text_PCH4_TextChanged(object sender, EventArgs e)
        {
            // Convert.ToInt16 is reached only for text the regex accepts, so the regex decides
            // which strings can throw a format or overflow error here.
            if (!regex.IsMatch(Text_PCH4.Text)) { Text_PCH4.Text = Convert.ToString(MidValue); }
            else { if (Convert.ToInt16(Text_PCH4.Text) >= PosMin && Convert.ToInt16(Text_PCH4.Text) <= PosMax) { VSB_PCH4.Value = (Int32)Convert.ToInt16(Text_PCH4.Text); } else { Text_PCH4.Text = Convert.ToString(MidValue); } }
            if (Convert.ToInt16("0" + Text_PCH4.Text) == PosMax) { Text_PCH4.ForeColor = Color.FromArgb(230, 0, 0); VSB_PCH4.Value = (Int32)MidValue; } else { Text_PCH4.ForeColor = Color.FromArgb(85, 107, 47); }
            // The byte stored in Parameter.Channel4 must fit 0..255, or Convert.ToByte throws
            // before SendDataBulk is reached.
            Parameter.Channel4 = Convert.ToByte(Text_PCH4.Text);
            if (IsLoad != 0) { IsLoad--; } else { SendDataBulk(); }
        }
        #endregion

        #region CHANNEL CONTROL 4

        /// <summary>
        /// Focus and white highlight for channel 5, undone in VSB_PCH5_MouseLeave.
        /// </summary>
        private void VSB_PCH5_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH5.Focus();
            Back_PCH5.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH5_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH5.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// Only user moves reach this handler; code that sets VSB_PCH5.Value must set Text_PCH5 as
        /// well if the stored value is to follow.
        /// </summary>
        private void VSB_PCH5_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH5.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH5.Text = Convert.ToString(VSB_PCH5.Value);
        }
        /// <summary>
        /// The text is set before the bar, so Text_PCH5_TextChanged sees StopValue and sends it
        /// before VSB_PCH5 is moved.
        /// </summary>
        private void Index_PCH5_Click(object sender, EventArgs e)        
        {
            Text_PCH5.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH5.Text = Convert.ToString(StopValue);
            VSB_PCH5.Value = (Int32)MidValue;
        }
        private void Text_PCH5_TextChanged(object sender, EventArgs e)
        {
            // Invalid or out-of-range text is rewritten to MidValue, which re-enters this handler
            // once more for that new text.
            if (!regex.IsMatch(Text_PCH5.Text)) { Text_PCH5.Text = Convert.ToString(MidValue); }
            else { if (Convert.ToInt16(Text_PCH5.Text) >= PosMin && Convert.ToInt16(Text_PCH5.Text) <= PosMax) { VSB_PCH5.Value = (Int32)Convert.ToInt16(Text_PCH5.Text); } else { Text_PCH5.Text = Convert.ToString(MidValue); } }
            if (Convert.ToInt16("0" + Text_PCH5.Text) == PosMax) { Text_PCH5.ForeColor = Color.FromArgb(230, 0, 0); VSB_PCH5.Value = (Int32)MidValue; } else { Text_PCH5.ForeColor = Color.FromArgb(85, 107, 47); }
            // Parameter.Channel5 is written on every pass, including the inner pass caused by a
            // rewrite.
            Parameter.Channel5 = Convert.ToByte(Text_PCH5.Text);
            if (IsLoad != 0) { IsLoad--; } else { SendDataBulk(); }
        }
        #endregion

        #region CHANNEL CONTROL 5

        /// <summary>
        /// Focus and highlight for channel 6, undone when the pointer leaves.
        /// </summary>
        private void VSB_PCH6_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH6.Focus();
            Back_PCH6.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH6_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH6.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// The bar's value becomes the text, and Text_PCH6_TextChanged then updates
        /// Parameter.Channel6.
        /// </summary>
        private void VSB_PCH6_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH6.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH6.Text = Convert.ToString(VSB_PCH6.Value);
        }
        /// <summary>
        /// StopValue is shown in red, but the color kept afterwards depends on whether it equals
        /// PosMax.
        /// </summary>
        private void Index_PCH6_Click(object sender, EventArgs e)        
        {
            Text_PCH6.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH6.Text = Convert.ToString(StopValue);
            VSB_PCH6.Value = (Int32)MidValue;
        }
        private void Text_PCH6_TextChanged(object sender, EventArgs e)
        {
            // Range limits are inclusive: exactly PosMin or exactly PosMax is accepted and moves
            // the bar.
            if (!regex.IsMatch(Text_PCH6.Text)) { Text_PCH6.Text = Convert.ToString(MidValue); }
            else { if (Convert.ToInt16(Text_PCH6.Text) >= PosMin && Convert.ToInt16(Text_PCH6.Text) <= PosMax) { VSB_PCH6.Value = (Int32)Convert.ToInt16(Text_PCH6.Text); } else { Text_PCH6.Text = Convert.ToString(MidValue); } }
            // An accepted PosMax is kept in the text and stored, but the bar is moved back to
            // MidValue and the text is marked red.
            if (Convert.ToInt16("0" + Text_PCH6.Text) == PosMax) { Text_PCH6.ForeColor = Color.FromArgb(230, 0, 0); VSB_PCH6.Value = (Int32)MidValue; } else { Text_PCH6.ForeColor = Color.FromArgb(85, 107, 47); }
            Parameter.Channel6 = Convert.ToByte(Text_PCH6.Text);
            // Every text change here either uses one IsLoad count or calls SendDataBulk; nothing
            // skips both.
            if (IsLoad != 0) { IsLoad--; } else { SendDataBulk(); }
        }
        #endregion

        #region CHANNEL CONTROL 6

        /// <summary>
        /// Same hover handling as channel 6, applied to VSB_PCH7 and Back_PCH7.
        /// </summary>
        private void VSB_PCH7_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH7.Focus();
            Back_PCH7.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH7_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH7.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// Channel 7's bar passes its value through the text box so that the text handler stays the
        /// only place that validates and sends.
        /// </summary>
        private void VSB_PCH7_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH7.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH7.Text = Convert.ToString(VSB_PCH7.Value);
        }
        private void Index_PCH7_Click(object sender, EventArgs e)        
        {
            // Clicking stores and sends StopValue through Text_PCH7_TextChanged, then recentres
            // the bar.
            Text_PCH7.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH7.Text = Convert.ToString(StopValue);
            VSB_PCH7.Value = (Int32)MidValue;
        }
        private void Text_PCH7_TextChanged(object sender, EventArgs e)
        {
            // If MidValue itself failed these checks, the rewrite would re-enter this handler
            // again, so MidValue must pass the regex and lie in range.
            if (!regex.IsMatch(Text_PCH7.Text)) { Text_PCH7.Text = Convert.ToString(MidValue); }
            else { if (Convert.ToInt16(Text_PCH7.Text) >= PosMin && Convert.ToInt16(Text_PCH7.Text) <= PosMax) { VSB_PCH7.Value = (Int32)Convert.ToInt16(Text_PCH7.Text); } else { Text_PCH7.Text = Convert.ToString(MidValue); } }
            if (Convert.ToInt16("0" + Text_PCH7.Text) == PosMax) { Text_PCH7.ForeColor = Color.FromArgb(230, 0, 0); VSB_PCH7.Value = (Int32)MidValue; } else { Text_PCH7.ForeColor = Color.FromArgb(85, 107, 47); }
            // This is the value sent for channel 7 when IsLoad is zero.
            Parameter.Channel7 = Convert.ToByte(Text_PCH7.Text);
            if (IsLoad != 0) { IsLoad--; } else { SendDataBulk(); }
        }
        #endregion

        #region CHANNEL CONTROL 7

        /// <summary>
        /// Hover handling for channel 8, matching the other bars.
        /// </summary>
        private void VSB_PCH8_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH8.Focus();
            Back_PCH8.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH8_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH8.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// Dragging channel 8 writes text, and that text drives Parameter.Channel8 and the send.
        /// </summary>
        private void VSB_PCH8_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH8.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH8.Text = Convert.ToString(VSB_PCH8.Value);
        }
        private void Index_PCH8_Click(object sender, EventArgs e)        
        {
            Text_PCH8.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH8.Text = Convert.ToString(StopValue);
            VSB_PCH8.Value = (Int32)MidValue;
        }
        private void Text_PCH8_TextChanged(object sender, EventArgs e)
        {
            // Channel 8 uses the same parse, range check and MidValue fallback as the others.
            if (!regex.IsMatch(Text_PCH8.Text)) { Text_PCH8.Text = Convert.ToString(MidValue); }
            else { if (Convert.ToInt16(Text_PCH8.Text) >= PosMin && Convert.ToInt16(Text_PCH8.Text) <= PosMax) { VSB_PCH8.Value = (Int32)Convert.ToInt16(Text_PCH8.Text); } else { Text_PCH8.Text = Convert.ToString(MidValue); } }
            if (Convert.ToInt16("0" + Text_PCH8.Text) == PosMax) { Text_PCH8.ForeColor = Color.FromArgb(230, 0, 0); VSB_PCH8.Value = (Int32)MidValue; } else { Text_PCH8.ForeColor = Color.FromArgb(85, 107, 47); }
            Parameter.Channel8 = Convert.ToByte(Text_PCH8.Text);
            // During a load, IsLoad counts down here instead of sending.
            if (IsLoad != 0) { IsLoad--; } else { SendDataBulk(); }
        }
        #endregion

        #region CHANNEL CONTROL 8

        private void VSB_PCH9_MouseEnter(object sender, EventArgs e)
        {
            // Hover handling for channel 9.
            VSB_PCH9.Focus();
            Back_PCH9.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH9_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH9.BackColor = Color.FromArgb(85, 107, 47);
        }
        private void VSB_PCH9_Scroll(object sender, ScrollEventArgs e)
        {
            // Sets the text from VSB_PCH9, and Text_PCH9_TextChanged does the rest.
            Text_PCH9.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH9.Text = Convert.ToString(VSB_PCH9.Value);
        }
        private void Index_PCH9_Click(object sender, EventArgs e)        
        {
            Text_PCH9.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH9.Text = Convert.ToString(StopValue);
            VSB_PCH9.Value = (Int32)MidValue;
        }
        /// <summary>
        /// Validation, coloring, storage in Parameter.Channel9 and sending for channel 9, with the
        /// same re-entry on rewrite.
        /// </summary>
        private void Text_PCH9_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_PCH9.Text)) { Text_PCH9.Text = Convert.ToString(MidValue); }
            else { if (Convert.ToInt16(Text_PCH9.Text) >= PosMin && Convert.ToInt16(Text_PCH9.Text) <= PosMax) { VSB_PCH9.Value = (Int32)Convert.ToInt16(Text_PCH9.Text); } else { Text_PCH9.Text = Convert.ToString(MidValue); } }
            if (Convert.ToInt16("0" + Text_PCH9.Text) == PosMax) { Text_PCH9.ForeColor = Color.FromArgb(230, 0, 0); VSB_PCH9.Value = (Int32)MidValue; } else { Text_PCH9.ForeColor = Color.FromArgb(85, 107, 47); }
            Parameter.Channel9 = Convert.ToByte(Text_PCH9.Text);
            if (IsLoad != 0) { IsLoad--; } else { SendDataBulk(); }
        }
        #endregion

        #region CHANNEL CONTROL 9

        private void VSB_PCH10_MouseEnter(object sender, EventArgs e)
        {
            // Hover handling for channel 10.
            VSB_PCH10.Focus();
            Back_PCH10.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH10_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH10.BackColor = Color.FromArgb(85, 107, 47);
        }
        private void VSB_PCH10_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH10.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH10.Text = Convert.ToString(VSB_PCH10.Value);
        }
        /// <summary>
        /// Channel 10 receives StopValue through its text handler before the bar returns to
        /// MidValue.
        /// </summary>
        private void Index_PCH10_Click(object sender, EventArgs e)        
        {
            Text_PCH10.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH10.Text = Convert.ToString(StopValue);
            VSB_PCH10.Value = (Int32)MidValue;
        }
        private void Text_PCH10_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_PCH10.Text)) { Text_PCH10.Text = Convert.ToString(MidValue); }
            else { if (Convert.ToInt16(Text_PCH10.Text) >= PosMin && Convert.ToInt16(Text_PCH10.Text) <= PosMax) { VSB_PCH10.Value = (Int32)Convert.ToInt16(Text_PCH10.Text); } else { Text_PCH10.Text = Convert.ToString(MidValue); } }
            if (Convert.ToInt16("0" + Text_PCH10.Text) == PosMax) { Text_PCH10.ForeColor = Color.FromArgb(230, 0, 0); VSB_PCH10.Value = (Int32)MidValue; } else { Text_PCH10.ForeColor = Color.FromArgb(85, 107, 47); }
            // The value kept for channel 10 is the final text after any rewrite.
            Parameter.Channel10 = Convert.ToByte(Text_PCH10.Text);
            if (IsLoad != 0) { IsLoad--; } else { SendDataBulk(); }
        }
        #endregion

        #region CHANNEL CONTROL 10

        private void VSB_PCH11_MouseEnter(object sender, EventArgs e)
        {
            // Hover handling for channel 11.
            VSB_PCH11.Focus();
            Back_PCH11.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH11_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH11.BackColor = Color.FromArgb(85, 107, 47);
        }
        private void VSB_PCH11_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH11.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH11.Text = Convert.ToString(VSB_PCH11.Value);
        }
        private void Index_PCH11_Click(object sender, EventArgs e)        
        {
            Text_PCH11.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH11.Text = Convert.ToString(StopValue);
            VSB_PCH11.Value = (Int32)MidValue;
        }
        /// <summary>
        /// Channel 11 follows the same order: check, fall back, set color, store in
        /// Parameter.Channel11, then send or count down IsLoad.
        /// </summary>
        private void Text_PCH11_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_PCH11.Text)) { Text_PCH11.Text = Convert.ToString(MidValue); }
            else { if (Convert.ToInt16(Text_PCH11.Text) >= PosMin && Convert.ToInt16(Text_PCH11.Text) <= PosMax) { VSB_PCH11.Value = (Int32)Convert.ToInt16(Text_PCH11.Text); } else { Text_PCH11.Text = Convert.ToString(MidValue); } }
            if (Convert.ToInt16("0" + Text_PCH11.Text) == PosMax) { Text_PCH11.ForeColor = Color.FromArgb(230, 0, 0); VSB_PCH11.Value = (Int32)MidValue; } else { Text_PCH11.ForeColor = Color.FromArgb(85, 107, 47); }
            Parameter.Channel11 = Convert.ToByte(Text_PCH11.Text);
            if (IsLoad != 0) { IsLoad--; } else { SendDataBulk(); }
        }
        #endregion

        #region CHANNEL CONTROL 11

        private void VSB_PCH12_MouseEnter(object sender, EventArgs e)
        {
            // Hover handling for channel 12.
            VSB_PCH12.Focus();
            Back_PCH12.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH12_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH12.BackColor = Color.FromArgb(85, 107, 47);
        }
        private void VSB_PCH12_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH12.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH12.Text = Convert.ToString(VSB_PCH12.Value);
        }
        private void Index_PCH12_Click(object sender, EventArgs e)        
        {
            Text_PCH12.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH12.Text = Convert.ToString(StopValue);
            VSB_PCH12.Value = (Int32)MidValue;
        }
        /// <summary>
        /// Channel 12 text handling; a rewrite to MidValue triggers a second store and a second
        /// send or IsLoad step.
        /// </summary>
        private void Text_PCH12_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_PCH12.Text)) { Text_PCH12.Text = Convert.ToString(MidValue); }
            else { if (Convert.ToInt16(Text_PCH12.Text) >= PosMin && Convert.ToInt16(Text_PCH12.Text) <= PosMax) { VSB_PCH12.Value = (Int32)Convert.ToInt16(Text_PCH12.Text); } else { Text_PCH12.Text = Convert.ToString(MidValue); } }
            if (Convert.ToInt16("0" + Text_PCH12.Text) == PosMax) { Text_PCH12.ForeColor = Color.FromArgb(230, 0, 0); VSB_PCH12.Value = (Int32)MidValue; } else { Text_PCH12.ForeColor = Color.FromArgb(85, 107, 47); }
            Parameter.Channel12 = Convert.ToByte(Text_PCH12.Text);
            if (IsLoad != 0) { IsLoad--; } else { SendDataBulk(); }
        }
        #endregion

        #region CHANNEL CONTROL 12

        private void VSB_PCH13_MouseEnter(object sender, EventArgs e)
        {
            // Hover handling for channel 13.
            VSB_PCH13.Focus();
            Back_PCH13.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH13_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH13.BackColor = Color.FromArgb(85, 107, 47);
        }
        private void VSB_PCH13_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH13.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH13.Text = Convert.ToString(VSB_PCH13.Value);
        }
        private void Index_PCH13_Click(object sender, EventArgs e)        
        {
            Text_PCH13.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH13.Text = Convert.ToString(StopValue);
            VSB_PCH13.Value = (Int32)MidValue;
        }
        private void Text_PCH13_TextChanged(object sender, EventArgs e)
        {
            // Channel 13 uses the same checks; the bar moves only for text accepted within
            // PosMin..PosMax.
            if (!regex.IsMatch(Text_PCH13.Text)) { Text_PCH13.Text = Convert.ToString(MidValue); }
            else { if (Convert.ToInt16(Text_PCH13.Text) >= PosMin && Convert.ToInt16(Text_PCH13.Text) <= PosMax) { VSB_PCH13.Value = (Int32)Convert.ToInt16(Text_PCH13.Text); } else { Text_PCH13.Text = Convert.ToString(MidValue); } }
            if (Convert.ToInt16("0" + Text_PCH13.Text) == PosMax) { Text_PCH13.ForeColor = Color.FromArgb(230, 0, 0); VSB_PCH13.Value = (Int32)MidValue; } else { Text_PCH13.ForeColor = Color.FromArgb(85, 107, 47); }
            Parameter.Channel13 = Convert.ToByte(Text_PCH13.Text);
            if (IsLoad != 0) { IsLoad--; } else { SendDataBulk(); }
        }
        #endregion

        #region CHANNEL CONTROL 13

        private void VSB_PCH14_MouseEnter(object sender, EventArgs e)
        {
            // Hover handling for channel 14.
            VSB_PCH14.Focus();
            Back_PCH14.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH14_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH14.BackColor = Color.FromArgb(85, 107, 47);
        }
        private void VSB_PCH14_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH14.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH14.Text = Convert.ToString(VSB_PCH14.Value);
        }
        private void Index_PCH14_Click(object sender, EventArgs e)        
        {
            Text_PCH14.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH14.Text = Convert.ToString(StopValue);
            VSB_PCH14.Value = (Int32)MidValue;
        }
        /// <summary>
        /// Channel 14 handler; the value stored in Parameter.Channel14 must fit a byte.
        /// </summary>
        private void Text_PCH14_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_PCH14.Text)) { Text_PCH14.Text = Convert.ToString(MidValue); }
            else { if (Convert.ToInt16(Text_PCH14.Text) >= PosMin && Convert.ToInt16(Text_PCH14.Text) <= PosMax) { VSB_PCH14.Value = (Int32)Convert.ToInt16(Text_PCH14.Text); } else { Text_PCH14.Text = Convert.ToString(MidValue); } }
            if (Convert.ToInt16("0" + Text_PCH14.Text) == PosMax) { Text_PCH14.ForeColor = Color.FromArgb(230, 0, 0); VSB_PCH14.Value = (Int32)MidValue; } else { Text_PCH14.ForeColor = Color.FromArgb(85, 107, 47); }
            Parameter.Channel14 = Convert.ToByte(Text_PCH14.Text);
            if (IsLoad != 0) { IsLoad--; } else { SendDataBulk(); }
        }
        #endregion

        #region CHANNEL CONTROL 14

        private void VSB_PCH15_MouseEnter(object sender, EventArgs e)
        {
            // Hover handling for channel 15.
            VSB_PCH15.Focus();
            Back_PCH15.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH15_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH15.BackColor = Color.FromArgb(85, 107, 47);
        }
        private void VSB_PCH15_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH15.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH15.Text = Convert.ToString(VSB_PCH15.Value);
        }
        private void Index_PCH15_Click(object sender, EventArgs e)        
        {
            Text_PCH15.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH15.Text = Convert.ToString(StopValue);
            VSB_PCH15.Value = (Int32)MidValue;
        }
        /// <summary>
        /// Channel 15 text handling, ending in a send or an IsLoad decrement.
        /// </summary>
        private void Text_PCH15_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_PCH15.Text)) { Text_PCH15.Text = Convert.ToString(MidValue); }
            else { if (Convert.ToInt16(Text_PCH15.Text) >= PosMin && Convert.ToInt16(Text_PCH15.Text) <= PosMax) { VSB_PCH15.Value = (Int32)Convert.ToInt16(Text_PCH15.Text); } else { Text_PCH15.Text = Convert.ToString(MidValue); } }
            if (Convert.ToInt16("0" + Text_PCH15.Text) == PosMax) { Text_PCH15.ForeColor = Color.FromArgb(230, 0, 0); VSB_PCH15.Value = (Int32)MidValue; } else { Text_PCH15.ForeColor = Color.FromArgb(85, 107, 47); }
            Parameter.Channel15 = Convert.ToByte(Text_PCH15.Text);
            if (IsLoad != 0) { IsLoad--; } else { SendDataBulk(); }
        }
        #endregion

        #region CHANNEL CONTROL 15

        private void VSB_PCH16_MouseEnter(object sender, EventArgs e)
        {
            // Hover handling for channel 16, giving VSB_PCH16 focus and a white panel.
            VSB_PCH16.Focus();
            Back_PCH16.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH16_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH16.BackColor = Color.FromArgb(85, 107, 47);
        }
        private void VSB_PCH16_Scroll(object sender, ScrollEventArgs e)
        {
            // Writes VSB_PCH16's value into Text_PCH16 with the normal green color.
            Text_PCH16.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH16.Text = Convert.ToString(VSB_PCH16.Value);
        }
        private void Index_PCH16_Click(object sender, EventArgs e)        
        {
            // Shows StopValue in red for channel 16 and recentres its bar on MidValue.
            Text_PCH16.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH16.Text = Convert.ToString(StopValue);
            VSB_PCH16.Value = (Int32)MidValue;
        }
        #endregion
    }
}
