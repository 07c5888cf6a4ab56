/*
 * Keeps each channel's position and speed setting in step across three places: a scroll bar, a
 * text box and a field on Parameter. Dragging a bar writes its value into the box. The box's
 * TextChanged handler then checks the text, moves the bar and stores the byte in Parameter. It
 * calls SendDataBulk unless the IsLoad counter still has counts left. Position boxes fall back to
 * MidValue and speed boxes to SubMin when text fails the regex or the range check. Hover handlers
 * move focus onto the bar under the mouse, light its backing panel and play SlipSound, and the two
 * mode bars snap to 0 or 20.
 */
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace ZenvoVel
{
    // 소프트웨어 서보 설정하는 폼입니다.
    ///////////////////////////////////////////////////////////////////////////////////////////////
    // <주요 영역. 1>
    ///////////////////////////////////////////////////////////////////////////////////////////////
    // C. Positon
    ///////////////////////////////////////////////////////////////////////////////////////////////
    public partial class SoftServo_B10CH_EN : Form
    {
        // Manual text input
        private void Text_PCH4_TextChanged(object sender, EventArgs e)
        {
            // Text that fails the shared regex is replaced by MidValue. Assigning a different Text
            // raises TextChanged again, so this handler re-enters and runs to its end with the
            // replacement text before this outer call carries on with the lines below.
            if (regex.IsMatch(Text_PCH4.Text) == false) {
                Text_PCH4.Text = System.Convert.ToString(MidValue);
            }
            else {
                // Accepted text inside PosMin..PosMax moves the bar to match. An out-of-range
                // number is replaced by MidValue, which re-enters this handler as above. Setting
                // Value from code does not raise the bar's Scroll event, so this step does not
                // loop back through HSB_PCH4_Scroll.
                if ((System.Convert.ToInt16(Text_PCH4.Text) >= PosMin) && (System.Convert.ToInt16(Text_PCH4.Text) <= PosMax)) {
                    HSB_PCH4.Value = System.Convert.ToInt16(Text_PCH4.Text);
                }
                else {
                    Text_PCH4.Text = System.Convert.ToString(MidValue);
                }
            }

            // Prefixing "0" lets an empty box parse as 0 rather than fail, and leaves a number's
            // value as it was: "" becomes "0", which is 0, and "120" becomes "0120", which is
            // still 120. A value of exactly PosMax turns the text red and parks the bar at
            // MidValue, so bar and box then show different numbers.
            if (System.Convert.ToInt16("0" + Text_PCH4.Text) == PosMax) {
                Text_PCH4.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
                HSB_PCH4.Value = (int)MidValue;
            }
            else {
                // Any value other than PosMax restores the normal green, which also clears red
                // left by a Safe zone click or an earlier PosMax entry.
                Text_PCH4.ForeColor = System.Drawing.Color.FromArgb(85, 107, 47);
            }

            // The byte stored for the channel is the box text after the checks above. It may be a
            // typed value, MidValue from a reset, or PosMax. Convert.ToByte accepts it only if it
            // lies in 0..255.
            Parameter.Channel4 = System.Convert.ToByte(Text_PCH4.Text);

            // IsLoad counts changes that are let through without sending. While it is above zero,
            // each call only lowers it by one, and SendDataBulk runs only once it is zero. For
            // example, with IsLoad at 2, two edits drop it to 1 and then 0 silently, and the third
            // edit sends. A reset that re-enters the handler uses up a count of its own.
            if (IsLoad != 0) {
                IsLoad--;
            }
            else SendDataBulk();
        }

        // Hover
        private void HSB_PCH5_MouseEnter(object sender, EventArgs e)
        {
            // Focusing the bar while the mouse is over it sends keyboard input to this channel,
            // and the white backing panel shows which channel is active.
            HSB_PCH5.Focus();
            Back_PCH5.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }
        private void HSB_PCH5_MouseLeave(object sender, EventArgs e)
        {
            // Focus moves to Banner rather than staying on the bar, and the panel returns to the
            // green used as the normal colour throughout this form.
            Banner.Focus();
            Back_PCH5.BackColor = System.Drawing.Color.FromArgb(85, 107, 47);
        }

        // Scroll
        private void HSB_PCH5_Scroll(object sender, ScrollEventArgs e)
        {
            // The green set here stands only when the text does not change. Otherwise the Text
            // assignment below raises Text_PCH5_TextChanged, which sets the colour again.
            Text_PCH5.ForeColor = System.Drawing.Color.FromArgb(85, 107, 47);
            // Writing the bar value into the box runs the whole TextChanged pipeline, so a drag
            // ends up in Parameter.Channel5 and may call SendDataBulk.
            Text_PCH5.Text = System.Convert.ToString(HSB_PCH5.Value);
        }

        // Safe zone
        private void Index_PCH5_Click(object sender, EventArgs e)
        {
            // Index_PCH5 writes StopValue into the box and sends the bar to MidValue. The Text
            // assignment runs Text_PCH5_TextChanged before the next line, and that handler colours
            // the box by comparing it with PosMax. The red set first therefore survives only if
            // StopValue equals PosMax or the box already held StopValue.
            Text_PCH5.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
            Text_PCH5.Text = System.Convert.ToString(StopValue);
            // The bar is set last and from code, so no Scroll event copies MidValue back over the
            // StopValue in the box.
            HSB_PCH5.Value = (int)MidValue;
        }

        // Manual text input
        private void Text_PCH5_TextChanged(object sender, EventArgs e)
        {
            // Same pipeline as the channel 4 handler, ending in Parameter.Channel5. A failed match
            // resets to MidValue and re-enters.
            if (regex.IsMatch(Text_PCH5.Text) == false) {
                Text_PCH5.Text = System.Convert.ToString(MidValue);
            }
            else {
                if ((System.Convert.ToInt16(Text_PCH5.Text) >= PosMin) && (System.Convert.ToInt16(Text_PCH5.Text) <= PosMax)) {
                    HSB_PCH5.Value = System.Convert.ToInt16(Text_PCH5.Text);
                }
                else {
                    Text_PCH5.Text = System.Convert.ToString(MidValue);
                }
            }

            // Typing PosMax turns the box red and jumps the bar to MidValue, yet the text keeps
            // PosMax, so Channel5 below still receives PosMax.
            if (System.Convert.ToInt16("0" + Text_PCH5.Text) == PosMax) {
                Text_PCH5.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
                HSB_PCH5.Value = (int)MidValue;
            }
            else {
                Text_PCH5.ForeColor = System.Drawing.Color.FromArgb(85, 107, 47);
            }

            Parameter.Channel5 = System.Convert.ToByte(Text_PCH5.Text);

            // Each nested call caused by a reset either uses up one IsLoad count or sends once on
            // its own.
            if (IsLoad != 0) {
                IsLoad--;
            }
            else SendDataBulk();
        }

        // Hover
        private void HSB_PCH6_MouseEnter(object sender, EventArgs e)
        {
            // Hover on channel 6 follows the same focus-and-highlight steps as channel 5.
            HSB_PCH6.Focus();
            Back_PCH6.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }
        private void HSB_PCH6_MouseLeave(object sender, EventArgs e)
        {
            // Leaving restores the green panel and hands focus back to Banner, so a later key
            // press no longer moves this bar.
            Banner.Focus();
            Back_PCH6.BackColor = System.Drawing.Color.FromArgb(85, 107, 47);
        }

        // Scroll
        private void HSB_PCH6_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling always clears a red mark first, though the TextChanged run triggered by
            // the next line may set red again if the bar sits at PosMax.
            Text_PCH6.ForeColor = System.Drawing.Color.FromArgb(85, 107, 47);
            Text_PCH6.Text = System.Convert.ToString(HSB_PCH6.Value);
        }

        // Safe zone
        private void Index_PCH6_Click(object sender, EventArgs e)
        {
            Text_PCH6.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
            // The box gets StopValue while the bar below is set to MidValue. The two show
            // different numbers until the user moves either one.
            Text_PCH6.Text = System.Convert.ToString(StopValue);
            HSB_PCH6.Value = (int)MidValue;
        }

        // Manual text input
        private void Text_PCH6_TextChanged(object sender, EventArgs e)
        {
            // A failed match resets channel 6 to MidValue. The re-entered call sees the new text
            // and finishes the pipeline before this call resumes.
            if (regex.IsMatch(Text_PCH6.Text) == false) {
                Text_PCH6.Text = System.Convert.ToString(MidValue);
            }
            else {
                // Bounds are inclusive: PosMin and PosMax themselves both pass and move the bar.
                if ((System.Convert.ToInt16(Text_PCH6.Text) >= PosMin) && (System.Convert.ToInt16(Text_PCH6.Text) <= PosMax)) {
                    HSB_PCH6.Value = System.Convert.ToInt16(Text_PCH6.Text);
                }
                else {
                    Text_PCH6.Text = System.Convert.ToString(MidValue);
                }
            }

            // The "0" prefix again keeps an empty box from failing to parse here.
            if (System.Convert.ToInt16("0" + Text_PCH6.Text) == PosMax) {
                Text_PCH6.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
                HSB_PCH6.Value = (int)MidValue;
            }
            else {
                Text_PCH6.ForeColor = System.Drawing.Color.FromArgb(85, 107, 47);
            }

            // Parameter.Channel6 gets the final text as a byte, whichever branch above produced
            // it.
            Parameter.Channel6 = System.Convert.ToByte(Text_PCH6.Text);

            // With IsLoad at zero, every accepted edit calls SendDataBulk at once, with no
            // batching across channels.
            if (IsLoad != 0) {
                IsLoad--;
            }
            else SendDataBulk();
        }

        // Hover
        private void HSB_PCH7_MouseEnter(object sender, EventArgs e)
        {
            // Same hover steps for channel 7: focus on the bar, white panel.
            HSB_PCH7.Focus();
            Back_PCH7.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }
        private void HSB_PCH7_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            // Panel colour returns to the shared green on leave.
            Back_PCH7.BackColor = System.Drawing.Color.FromArgb(85, 107, 47);
        }

        // Scroll
        private void HSB_PCH7_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH7.ForeColor = System.Drawing.Color.FromArgb(85, 107, 47);
            // The value from the bar reaches Parameter.Channel7 only through
            // Text_PCH7_TextChanged, raised by this assignment.
            Text_PCH7.Text = System.Convert.ToString(HSB_PCH7.Value);
        }

        // Safe zone
        private void Index_PCH7_Click(object sender, EventArgs e)
        {
            // Red is set before the text so that it stays only when TextChanged is not raised or
            // keeps it.
            Text_PCH7.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
            Text_PCH7.Text = System.Convert.ToString(StopValue);
            HSB_PCH7.Value = (int)MidValue;
        }

        // Manual text input
        private void Text_PCH7_TextChanged(object sender, EventArgs e)
        {
            // Channel 7 validation: the regex first, then the PosMin..PosMax range, with MidValue
            // as the fallback in both cases.
            if (regex.IsMatch(Text_PCH7.Text) == false) {
                Text_PCH7.Text = System.Convert.ToString(MidValue);
            }
            else {
                if ((System.Convert.ToInt16(Text_PCH7.Text) >= PosMin) && (System.Convert.ToInt16(Text_PCH7.Text) <= PosMax)) {
                    HSB_PCH7.Value = System.Convert.ToInt16(Text_PCH7.Text);
                }
                else {
                    Text_PCH7.Text = System.Convert.ToString(MidValue);
                }
            }

            // At exactly PosMax, the bar is forced back to MidValue after the range step above has
            // just set it to PosMax.
            if (System.Convert.ToInt16("0" + Text_PCH7.Text) == PosMax) {
                Text_PCH7.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
                HSB_PCH7.Value = (int)MidValue;
            }
            else {
                Text_PCH7.ForeColor = System.Drawing.Color.FromArgb(85, 107, 47);
            }

            // The stored byte is taken after recolouring, so the colour steps never change what is
            // stored.
            Parameter.Channel7 = System.Convert.ToByte(Text_PCH7.Text);

            // IsLoad is shared by every channel handler, so a count set for one batch of changes
            // is used up by whichever boxes change first.
            if (IsLoad != 0) {
                IsLoad--;
            }
            else SendDataBulk();
        }

        // Hover
        private void HSB_PCH8_MouseEnter(object sender, EventArgs e)
        {
            // Channel 8 hover: the bar takes focus and its panel turns white.
            HSB_PCH8.Focus();
            Back_PCH8.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }
        private void HSB_PCH8_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH8.BackColor = System.Drawing.Color.FromArgb(85, 107, 47);
        }

        // Scroll
        private void HSB_PCH8_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH8.ForeColor = System.Drawing.Color.FromArgb(85, 107, 47);
            // Channel 8 text is rewritten from the bar position, which starts the full TextChanged
            // pipeline.
            Text_PCH8.Text = System.Convert.ToString(HSB_PCH8.Value);
        }

        // Safe zone
        private void Index_PCH8_Click(object sender, EventArgs e)
        {
            Text_PCH8.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
            // StopValue goes to the box, and then the bar goes to MidValue below.
            Text_PCH8.Text = System.Convert.ToString(StopValue);
            HSB_PCH8.Value = (int)MidValue;
        }

        // Manual text input
        private void Text_PCH8_TextChanged(object sender, EventArgs e)
        {
            // A failed match resets to MidValue. For example, if the current text fails the regex
            // and MidValue passes, the nested call stores MidValue and may send before this call
            // continues.
            if (regex.IsMatch(Text_PCH8.Text) == false) {
                Text_PCH8.Text = System.Convert.ToString(MidValue);
            }
            else {
                if ((System.Convert.ToInt16(Text_PCH8.Text) >= PosMin) && (System.Convert.ToInt16(Text_PCH8.Text) <= PosMax)) {
                    HSB_PCH8.Value = System.Convert.ToInt16(Text_PCH8.Text);
                }
                else {
                    Text_PCH8.Text = System.Convert.ToString(MidValue);
                }
            }

            // The PosMax check reads the box text after any reset, so a reset to MidValue is
            // tested here too.
            if (System.Convert.ToInt16("0" + Text_PCH8.Text) == PosMax) {
                Text_PCH8.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
                HSB_PCH8.Value = (int)MidValue;
            }
            else {
                Text_PCH8.ForeColor = System.Drawing.Color.FromArgb(85, 107, 47);
            }

            // Parameter.Channel8 holds the last accepted or reset value from the box.
            Parameter.Channel8 = System.Convert.ToByte(Text_PCH8.Text);

            // A send only happens when no IsLoad counts remain.
            if (IsLoad != 0) {
                IsLoad--;
            }
            else SendDataBulk();
        }

        // Hover
        private void HSB_PCH9_MouseEnter(object sender, EventArgs e)
        {
            // Channel 9 hover highlight and focus.
            HSB_PCH9.Focus();
            Back_PCH9.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }
        private void HSB_PCH9_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH9.BackColor = System.Drawing.Color.FromArgb(85, 107, 47);
        }

        // Scroll
        private void HSB_PCH9_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH9.ForeColor = System.Drawing.Color.FromArgb(85, 107, 47);
            // The bar value is written as decimal text into the box, which then runs the
            // TextChanged checks.
            Text_PCH9.Text = System.Convert.ToString(HSB_PCH9.Value);
        }

        // Safe zone
        private void Index_PCH9_Click(object sender, EventArgs e)
        {
            Text_PCH9.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
            // Safe zone for channel 9: StopValue in the box and MidValue on the bar.
            Text_PCH9.Text = System.Convert.ToString(StopValue);
            HSB_PCH9.Value = (int)MidValue;
        }

        // Manual text input
        private void Text_PCH9_TextChanged(object sender, EventArgs e)
        {
            // Channel 9 validation follows the same order: regex, then range, then the PosMax
            // mark.
            if (regex.IsMatch(Text_PCH9.Text) == false) {
                Text_PCH9.Text = System.Convert.ToString(MidValue);
            }
            else {
                if ((System.Convert.ToInt16(Text_PCH9.Text) >= PosMin) && (System.Convert.ToInt16(Text_PCH9.Text) <= PosMax)) {
                    HSB_PCH9.Value = System.Convert.ToInt16(Text_PCH9.Text);
                }
                else {
                    Text_PCH9.Text = System.Convert.ToString(MidValue);
                }
            }

            // The red mark and the bar reset apply only to the exact PosMax value, not to values
            // near it.
            if (System.Convert.ToInt16("0" + Text_PCH9.Text) == PosMax) {
                Text_PCH9.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
                HSB_PCH9.Value = (int)MidValue;
            }
            else {
                Text_PCH9.ForeColor = System.Drawing.Color.FromArgb(85, 107, 47);
            }

            // Parameter.Channel9 gets the final text as a byte.
            Parameter.Channel9 = System.Convert.ToByte(Text_PCH9.Text);

            // The IsLoad check runs last, after Parameter has been updated, so values are stored
            // even when the send is skipped.
            if (IsLoad != 0) {
                IsLoad--;
            }
            else SendDataBulk();
        }

        // Hover
        private void HSB_PCH10_MouseEnter(object sender, EventArgs e)
        {
            // Channel 10 hover: focus on the bar and a white panel.
            HSB_PCH10.Focus();
            Back_PCH10.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }
        private void HSB_PCH10_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH10.BackColor = System.Drawing.Color.FromArgb(85, 107, 47);
        }

        // Scroll
        private void HSB_PCH10_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH10.ForeColor = System.Drawing.Color.FromArgb(85, 107, 47);
            // A drag on channel 10 flows through the box into Parameter.Channel10.
            Text_PCH10.Text = System.Convert.ToString(HSB_PCH10.Value);
        }

        // Safe zone
        private void Index_PCH10_Click(object sender, EventArgs e)
        {
            Text_PCH10.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
            // StopValue in the box, and MidValue on the bar below.
            Text_PCH10.Text = System.Convert.ToString(StopValue);
            HSB_PCH10.Value = (int)MidValue;
        }

        // Manual text input
        private void Text_PCH10_TextChanged(object sender, EventArgs e)
        {
            // A failed match resets to MidValue and re-enters before the range step runs.
            if (regex.IsMatch(Text_PCH10.Text) == false) {
                Text_PCH10.Text = System.Convert.ToString(MidValue);
            }
            else {
                if ((System.Convert.ToInt16(Text_PCH10.Text) >= PosMin) && (System.Convert.ToInt16(Text_PCH10.Text) <= PosMax)) {
                    HSB_PCH10.Value = System.Convert.ToInt16(Text_PCH10.Text);
                }
                else {
                    Text_PCH10.Text = System.Convert.ToString(MidValue);
                }
            }

            // At PosMax the box turns red and the bar moves to MidValue.
            if (System.Convert.ToInt16("0" + Text_PCH10.Text) == PosMax) {
                Text_PCH10.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
                HSB_PCH10.Value = (int)MidValue;
            }
            else {
                Text_PCH10.ForeColor = System.Drawing.Color.FromArgb(85, 107, 47);
            }

            // Parameter.Channel10 takes the text as a byte after all checks.
            Parameter.Channel10 = System.Convert.ToByte(Text_PCH10.Text);

            // The same IsLoad countdown applies: it either lowers the count or sends.
            if (IsLoad != 0) {
                IsLoad--;
            }
            else SendDataBulk();
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        // D.Speed
        ///////////////////////////////////////////////////////////////////////////////////////////////

        // Hover
        private void HSB_SCH1_MouseEnter(object sender, EventArgs e)
        {
            // Speed bars use the same hover pattern as the position bars.
            HSB_SCH1.Focus();
            Back_SCH1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }
        private void HSB_SCH1_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH1.BackColor = System.Drawing.Color.FromArgb(85, 107, 47);
        }

        // Scroll
        private void HSB_SCH1_Scroll(object sender, ScrollEventArgs e)
        {
            // Unlike the position bars, no colour is set here, and the speed handlers in this file
            // never mark text red.
            Text_SCH1.Text = System.Convert.ToString(HSB_SCH1.Value);
        }

        // Manual text input
        private void Text_SCH1_TextChanged(object sender, EventArgs e)
        {
            // Speed text that fails the regex falls back to SubMin, not MidValue, and the reset
            // re-enters this handler.
            if (regex.IsMatch(Text_SCH1.Text) == false) {
                Text_SCH1.Text = System.Convert.ToString(SubMin);
            }
            else {
                // Speed values must lie in SubMin..SubMax, both ends included. There is no PosMax
                // step afterwards, so valid text always leaves the bar matching the box.
                if ((System.Convert.ToInt16(Text_SCH1.Text) >= SubMin) && (System.Convert.ToInt16(Text_SCH1.Text) <= SubMax)) {
                    HSB_SCH1.Value = System.Convert.ToInt16(Text_SCH1.Text);
                }
                else {
                    Text_SCH1.Text = System.Convert.ToString(SubMin);
                }
            }

            // Velocity1 takes the box text as a byte, so speed values must lie in 0..255 for
            // Convert.ToByte to accept them.
            Parameter.Velocity1 = System.Convert.ToByte(Text_SCH1.Text);

            // Speed edits share the IsLoad countdown with the position edits.
            if (IsLoad != 0) {
                IsLoad--;
            }
            else SendDataBulk();
        }

        // Hover
        private void HSB_SCH2_MouseEnter(object sender, EventArgs e)
        {
            // Speed channel 2 hover: focus and a white panel.
            HSB_SCH2.Focus();
            Back_SCH2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }
        private void HSB_SCH2_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH2.BackColor = System.Drawing.Color.FromArgb(85, 107, 47);
        }

        // Scroll
        private void HSB_SCH2_Scroll(object sender, ScrollEventArgs e)
        {
            // Speed channel 2 drag writes the bar value into the box, which triggers validation
            // and storage.
            Text_SCH2.Text = System.Convert.ToString(HSB_SCH2.Value);
        }

        // Manual text input
        private void Text_SCH2_TextChanged(object sender, EventArgs e)
        {
            // A failed match resets to SubMin.
            if (regex.IsMatch(Text_SCH2.Text) == false) {
                Text_SCH2.Text = System.Convert.ToString(SubMin);
            }
            else {
                // An out-of-range number is also replaced by SubMin, which re-enters the handler
                // with that text.
                if ((System.Convert.ToInt16(Text_SCH2.Text) >= SubMin) && (System.Convert.ToInt16(Text_SCH2.Text) <= SubMax)) {
                    HSB_SCH2.Value = System.Convert.ToInt16(Text_SCH2.Text);
                }
                else {
                    Text_SCH2.Text = System.Convert.ToString(SubMin);
                }
            }

            // Parameter.Velocity2 gets the final text as a byte.
            Parameter.Velocity2 = System.Convert.ToByte(Text_SCH2.Text);

            if (IsLoad != 0) {
                IsLoad--;
            }
            else SendDataBulk();
        }

        // Hover
        private void HSB_SCH3_MouseEnter(object sender, EventArgs e)
        {
            // Speed channel 3 hover.
            HSB_SCH3.Focus();
            Back_SCH3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }
        private void HSB_SCH3_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH3.BackColor = System.Drawing.Color.FromArgb(85, 107, 47);
        }

        // Scroll
        private void HSB_SCH3_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH3.Text = System.Convert.ToString(HSB_SCH3.Value);
        }

        // Manual text input
        private void Text_SCH3_TextChanged(object sender, EventArgs e)
        {
            // Speed channel 3 follows the same order: regex, then range, with SubMin on either
            // failure.
            if (regex.IsMatch(Text_SCH3.Text) == false) {
                Text_SCH3.Text = System.Convert.ToString(SubMin);
            }
            else {
                if ((System.Convert.ToInt16(Text_SCH3.Text) >= SubMin) && (System.Convert.ToInt16(Text_SCH3.Text) <= SubMax)) {
                    HSB_SCH3.Value = System.Convert.ToInt16(Text_SCH3.Text);
                }
                else {
                    Text_SCH3.Text = System.Convert.ToString(SubMin);
                }
            }

            // Velocity3 is stored before the send decision.
            Parameter.Velocity3 = System.Convert.ToByte(Text_SCH3.Text);

            if (IsLoad != 0) {
                IsLoad--;
            }
            else SendDataBulk();
        }

        // Hover
        private void HSB_SCH4_MouseEnter(object sender, EventArgs e)
        {
            // Speed channel 4 hover.
            HSB_SCH4.Focus();
            Back_SCH4.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }
        private void HSB_SCH4_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH4.BackColor = System.Drawing.Color.FromArgb(85, 107, 47);
        }

        // Scroll
        private void HSB_SCH4_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH4.Text = System.Convert.ToString(HSB_SCH4.Value);
        }

        // Manual text input
        private void Text_SCH4_TextChanged(object sender, EventArgs e)
        {
            // Speed channel 4 validation. For example, if the regex passes but the number is below
            // SubMin, the box becomes SubMin and the nested call stores that.
            if (regex.IsMatch(Text_SCH4.Text) == false) {
                Text_SCH4.Text = System.Convert.ToString(SubMin);
            }
            else {
                if ((System.Convert.ToInt16(Text_SCH4.Text) >= SubMin) && (System.Convert.ToInt16(Text_SCH4.Text) <= SubMax)) {
                    HSB_SCH4.Value = System.Convert.ToInt16(Text_SCH4.Text);
                }
                else {
                    Text_SCH4.Text = System.Convert.ToString(SubMin);
                }
            }

            // Parameter.Velocity4 gets the final text as a byte.
            Parameter.Velocity4 = System.Convert.ToByte(Text_SCH4.Text);

            if (IsLoad != 0) {
                IsLoad--;
            }
            else SendDataBulk();
        }

        // Hover
        private void HSB_SCH5_MouseEnter(object sender, EventArgs e)
        {
            // Speed channel 5 hover.
            HSB_SCH5.Focus();
            Back_SCH5.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }
        private void HSB_SCH5_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH5.BackColor = System.Drawing.Color.FromArgb(85, 107, 47);
        }

        // Scroll
        private void HSB_SCH5_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH5.Text = System.Convert.ToString(HSB_SCH5.Value);
        }

        // Manual text input
        private void Text_SCH5_TextChanged(object sender, EventArgs e)
        {
            // Speed channel 5: regex, then SubMin..SubMax, with SubMin as the fallback.
            if (regex.IsMatch(Text_SCH5.Text) == false) {
                Text_SCH5.Text = System.Convert.ToString(SubMin);
            }
            else {
                if ((System.Convert.ToInt16(Text_SCH5.Text) >= SubMin) && (System.Convert.ToInt16(Text_SCH5.Text) <= SubMax)) {
                    HSB_SCH5.Value = System.Convert.ToInt16(Text_SCH5.Text);
                }
                else {
                    Text_SCH5.Text = System.Convert.ToString(SubMin);
                }
            }

            // Velocity5 is updated whether or not a send follows.
            Parameter.Velocity5 = System.Convert.ToByte(Text_SCH5.Text);

            if (IsLoad != 0) {
                IsLoad--;
            }
            else SendDataBulk();
        }

        // Hover
        private void HSB_SCH6_MouseEnter(object sender, EventArgs e)
        {
            // Speed channel 6 hover.
            HSB_SCH6.Focus();
            Back_SCH6.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }
        private void HSB_SCH6_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH6.BackColor = System.Drawing.Color.FromArgb(85, 107, 47);
        }

        // Scroll
        private void HSB_SCH6_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH6.Text = System.Convert.ToString(HSB_SCH6.Value);
        }

        // Manual text input
        private void Text_SCH6_TextChanged(object sender, EventArgs e)
        {
            // Speed channel 6 validation, with SubMin as the fallback.
            if (regex.IsMatch(Text_SCH6.Text) == false) {
                Text_SCH6.Text = System.Convert.ToString(SubMin);
            }
            else {
                if ((System.Convert.ToInt16(Text_SCH6.Text) >= SubMin) && (System.Convert.ToInt16(Text_SCH6.Text) <= SubMax)) {
                    HSB_SCH6.Value = System.Convert.ToInt16(Text_SCH6.Text);
                }
                else {
                    Text_SCH6.Text = System.Convert.ToString(SubMin);
                }
            }

            // Parameter.Velocity6 gets the final text as a byte.
            Parameter.Velocity6 = System.Convert.ToByte(Text_SCH6.Text);

            if (IsLoad != 0) {
                IsLoad--;
            }
            else SendDataBulk();
        }

        // Hover
        private void HSB_SCH7_MouseEnter(object sender, EventArgs e)
        {
            // Speed channel 7 hover.
            HSB_SCH7.Focus();
            Back_SCH7.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }
        private void HSB_SCH7_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH7.BackColor = System.Drawing.Color.FromArgb(85, 107, 47);
        }

        // Scroll
        private void HSB_SCH7_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH7.Text = System.Convert.ToString(HSB_SCH7.Value);
        }

        // Manual text input
        private void Text_SCH7_TextChanged(object sender, EventArgs e)
        {
            // Speed channel 7 validation, with SubMin as the fallback.
            if (regex.IsMatch(Text_SCH7.Text) == false) {
                Text_SCH7.Text = System.Convert.ToString(SubMin);
            }
            else {
                if ((System.Convert.ToInt16(Text_SCH7.Text) >= SubMin) && (System.Convert.ToInt16(Text_SCH7.Text) <= SubMax)) {
                    HSB_SCH7.Value = System.Convert.ToInt16(Text_SCH7.Text);
                }
                else {
                    Text_SCH7.Text = System.Convert.ToString(SubMin);
                }
            }

            // Parameter.Velocity7 gets the final text as a byte.
            Parameter.Velocity7 = System.Convert.ToByte(Text_SCH7.Text);

            if (IsLoad != 0) {
                IsLoad--;
            }
            else SendDataBulk();
        }

        // Hover
        private void HSB_SCH8_MouseEnter(object sender, EventArgs e)
        {
            // Speed channel 8 hover.
            HSB_SCH8.Focus();
            Back_SCH8.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }
        private void HSB_SCH8_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH8.BackColor = System.Drawing.Color.FromArgb(85, 107, 47);
        }

        // Scroll
        private void HSB_SCH8_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH8.Text = System.Convert.ToString(HSB_SCH8.Value);
        }

        // Manual text input
        private void Text_SCH8_TextChanged(object sender, EventArgs e)
        {
            // Speed channel 8 validation, with SubMin as the fallback.
            if (regex.IsMatch(Text_SCH8.Text) == false) {
                Text_SCH8.Text = System.Convert.ToString(SubMin);
            }
            else {
                if ((System.Convert.ToInt16(Text_SCH8.Text) >= SubMin) && (System.Convert.ToInt16(Text_SCH8.Text) <= SubMax)) {
                    HSB_SCH8.Value = System.Convert.ToInt16(Text_SCH8.Text);
                }
                else {
                    Text_SCH8.Text = System.Convert.ToString(SubMin);
                }
            }

            // Parameter.Velocity8 gets the final text as a byte.
            Parameter.Velocity8 = System.Convert.ToByte(Text_SCH8.Text);

            if (IsLoad != 0) {
                IsLoad--;
            }
            else SendDataBulk();
        }

        // Hover
        private void HSB_SCH9_MouseEnter(object sender, EventArgs e)
        {
            // Speed channel 9 hover.
            HSB_SCH9.Focus();
            Back_SCH9.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }
        private void HSB_SCH9_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH9.BackColor = System.Drawing.Color.FromArgb(85, 107, 47);
        }

        // Scroll
        private void HSB_SCH9_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH9.Text = System.Convert.ToString(HSB_SCH9.Value);
        }

        // Manual text input
        private void Text_SCH9_TextChanged(object sender, EventArgs e)
        {
            // Speed channel 9 validation, with SubMin as the fallback.
            if (regex.IsMatch(Text_SCH9.Text) == false) {
                Text_SCH9.Text = System.Convert.ToString(SubMin);
            }
            else {
                if ((System.Convert.ToInt16(Text_SCH9.Text) >= SubMin) && (System.Convert.ToInt16(Text_SCH9.Text) <= SubMax)) {
                    HSB_SCH9.Value = System.Convert.ToInt16(Text_SCH9.Text);
                }
                else {
                    Text_SCH9.Text = System.Convert.ToString(SubMin);
                }
            }

            // Parameter.Velocity9 gets the final text as a byte.
            Parameter.Velocity9 = System.Convert.ToByte(Text_SCH9.Text);

            if (IsLoad != 0) {
                IsLoad--;
            }
            else SendDataBulk();
        }

        // Hover
        private void HSB_SCH10_MouseEnter(object sender, EventArgs e)
        {
            // Speed channel 10 hover.
            HSB_SCH10.Focus();
            Back_SCH10.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }
        private void HSB_SCH10_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH10.BackColor = System.Drawing.Color.FromArgb(85, 107, 47);
        }

        // Scroll
        private void HSB_SCH10_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH10.Text = System.Convert.ToString(HSB_SCH10.Value);
        }

        // Manual text input
        private void Text_SCH10_TextChanged(object sender, EventArgs e)
        {
            // Speed channel 10 validation, with SubMin as the fallback.
            if (regex.IsMatch(Text_SCH10.Text) == false) {
                Text_SCH10.Text = System.Convert.ToString(SubMin);
            }
            else {
                if ((System.Convert.ToInt16(Text_SCH10.Text) >= SubMin) && (System.Convert.ToInt16(Text_SCH10.Text) <= SubMax)) {
                    HSB_SCH10.Value = System.Convert.ToInt16(Text_SCH10.Text);
                }
                else {
                    Text_SCH10.Text = System.Convert.ToString(SubMin);
                }
            }

            // Parameter.Velocity10 gets the final text as a byte.
            Parameter.Velocity10 = System.Convert.ToByte(Text_SCH10.Text);

            // The last speed channel uses the same IsLoad countdown before sending.
            if (IsLoad != 0) {
                IsLoad--;
            }
            else SendDataBulk();
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        // H.Mouse hover
        ///////////////////////////////////////////////////////////////////////////////////////////////

        private void HSB_PCH1_MouseHover(object sender, EventArgs e)
        {
            // MouseHover is raised once the pointer rests on a bar, so the sound plays after a
            // pause, not on every mouse move.
            SlipSound.Play();
        }
        private void HSB_PCH2_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void HSB_PCH3_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void HSB_PCH4_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void HSB_PCH5_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void HSB_PCH6_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void HSB_PCH7_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void HSB_PCH8_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void HSB_PCH9_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void HSB_PCH10_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        /// <summary>
        /// Speed bars play the same SlipSound on hover as the position bars.
        /// </summary>
        private void HSB_SCH1_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void HSB_SCH2_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void HSB_SCH3_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void HSB_SCH4_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void HSB_SCH5_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void HSB_SCH6_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void HSB_SCH7_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void HSB_SCH8_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void HSB_SCH9_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void HSB_SCH10_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        // F.Mode change
        ///////////////////////////////////////////////////////////////////////////////////////////////

        private void HSB_WriteMode_ValueChanged(object sender, EventArgs e)
        {
            // The write-mode bar snaps to two stops: 7 becomes 0, and 10 or 13 becomes 20. Setting
            // Value here raises ValueChanged again when the value differs. That nested call finds
            // 0 or 20 and assigns the same value, which raises nothing, so the recursion ends
            // after one level.
            if (HSB_WriteMode.Value < 10) {
                HSB_WriteMode.Value = 0;
            }
            else {
                HSB_WriteMode.Value = 20;
            }
            // The box shows the snapped value. This handler neither writes Parameter nor calls
            // SendDataBulk.
            Text_WriteMode.Text = System.Convert.ToString(HSB_WriteMode.Value);
        }
        private void HSB_TransmitMode_ValueChanged(object sender, EventArgs e)
        {
            // The transmit-mode bar snaps the same way: 9 becomes 0 and 10 becomes 20, with one
            // nested ValueChanged when the value moves.
            if (HSB_TransmitMode.Value < 10) {
                HSB_TransmitMode.Value = 0;
            }
            else {
                HSB_TransmitMode.Value = 20;
            }
            // Only the display box is updated here; nothing is sent from this handler.
            Text_TransmitMode.Text = System.Convert.ToString(HSB_TransmitMode.Value);
        }
    }
}
