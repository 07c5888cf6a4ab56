/*
 * Event handlers that keep each PCH and SCH channel in step across three controls: a vertical
 * scroll bar, a text box and a background panel. Dragging a scroll bar only copies its value into
 * the text box. The text box's TextChanged handler is the single place where input is checked
 * against the channel's range, mirrored back to the scroll bar, stored in the matching Parameter
 * field and sent out through SendDataBulk. The shared IsLoad counter lets the form fill boxes
 * without sending: while it is above zero, each TextChanged uses up one count instead of sending.
 * Hovering a scroll bar gives it focus and lights its panel white, and leaving hands focus to
 * Banner and restores the olive-green panel.
 */
using System;
using System.Linq.Expressions;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime;
using System.Security;
using System.Security.AccessControl;
using System.Runtime.Remoting.Messaging;
using Microsoft.Win32;

namespace ZenvoVel
{
	public partial class ManShow_RC1_EN: Form{
        /// <summary>
        /// Validates the box, syncs VSB_PCH16 and stores the result. Text that fails the regex or
        /// lies outside PosMin..PosMax is replaced by MidValue. Assigning Text from inside this
        /// handler raises TextChanged again, so the replacement first runs through a nested pass
        /// that stores and sends it. This outer pass then resumes and re-reads the corrected text.
        /// Example: typing 999 when PosMax is 180 sets the box to MidValue, the nested pass accepts
        /// MidValue, and the outer pass then processes MidValue a second time.
        /// </summary>
        private void Text_PCH16_TextChanged(object sender, EventArgs e)
        {
            // The regex field is shared by every channel handler, and its pattern decides which
            // strings are allowed to reach Convert.ToInt16 below.
            bool RenStatus = regex.IsMatch(Text_PCH16.Text);
            if (!RenStatus)
            {
                Text_PCH16.Text = Convert.ToString(MidValue);
            }
            else
            {
                // Both bounds are inclusive, so PosMin and PosMax themselves pass. Only then does
                // the scroll bar follow the text.
                RenStatus = (Convert.ToInt16(Text_PCH16.Text) >= PosMin) && (Convert.ToInt16(Text_PCH16.Text) <= PosMax);
                if (!RenStatus)
                {
                    Text_PCH16.Text = Convert.ToString(MidValue);
                }
                else
                {
                    // Setting Value in code does not raise the ScrollBar's Scroll event, which
                    // fires only on mouse or keyboard movement, so this does not loop back into
                    // VSB_PCH16_Scroll.
                    VSB_PCH16.Value = Convert.ToInt16(Text_PCH16.Text);
                }
            }
            // The text is parsed again here, after any replacement above. A leading "0" leaves the
            // number unchanged ("0" + "45" parses as 45). Only a value exactly equal to PosMax is
            // singled out.
            RenStatus = Convert.ToInt16("0" + Text_PCH16.Text) != PosMax;
            // A value of exactly PosMax is shown in the same red that the Index click handlers
            // use, and every other value turns olive green.
            if (!RenStatus)
            {
                Text_PCH16.ForeColor = Color.FromArgb(230, 0, 0);
                // Only the scroll bar moves to MidValue. The text box and Parameter.Channel16 keep
                // PosMax, so from here on the bar and the text show different values.
                VSB_PCH16.Value = MidValue;
            }
            else
            {
                Text_PCH16.ForeColor = Color.FromArgb(85, 107, 47);
            }
            // Convert.ToByte throws OverflowException for values above 255 or below 0, so every
            // value that can reach this line, including MidValue and PosMax, has to fit in a byte.
            Parameter.Channel16 = Convert.ToByte(Text_PCH16.Text);
            // IsLoad counts changes that should not be sent. While it is nonzero, the change is
            // only recorded in Parameter and the counter drops by one. At zero, every change calls
            // SendDataBulk. Example: with IsLoad at 2, two changes are absorbed and the third one
            // sends.
            if (IsLoad != 0)
            {
                IsLoad--;
            }
            else SendDataBulk();
        }
        /// <summary>
        /// Hovering gives the scroll bar focus so keyboard input goes to it, and highlights its
        /// Back_PCH17 panel in white.
        /// </summary>
        private void VSB_PCH17_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH17.Focus();
            Back_PCH17.BackColor = Color.FromArgb(255, 255, 255);
        }
        /// <summary>
        /// Moving off returns focus to Banner, not to the control that had focus before the hover.
        /// It also resets the panel to olive green (85, 107, 47), the idle color used by every
        /// channel.
        /// </summary>
        private void VSB_PCH17_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH17.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// Only copies the scroll position into the text box, and the resulting TextChanged does
        /// all validation, storing and sending. The green set first can still be switched to red by
        /// TextChanged if the value equals PosMax.
        /// </summary>
        private void VSB_PCH17_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH17.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH17.Text = Convert.ToString(VSB_PCH17.Value);
        }
        /// <summary>
        /// Sets the channel to StopValue and parks the scroll bar at MidValue. The text assignment
        /// fires TextChanged synchronously, and that handler recolors the box by its own PosMax
        /// test, so the red set here survives only if the test also picks red. If the box already
        /// shows StopValue, Text does not change, no TextChanged is raised, nothing is stored or
        /// sent, and the red stays.
        /// </summary>
        private void Index_PCH17_Click(object sender, EventArgs e)
        {
            Text_PCH17.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH17.Text = Convert.ToString(StopValue);
            // Runs after TextChanged may already have moved the scroll bar to StopValue, so the
            // bar always ends at MidValue.
            VSB_PCH17.Value = MidValue;
        }
        /// <summary>
        /// Same checks as the PCH16 handler, but writes Parameter.Channel17.
        /// </summary>
        private void Text_PCH17_TextChanged(object sender, EventArgs e)
        {
            bool RenStatus = regex.IsMatch(Text_PCH17.Text);
            if (!RenStatus)
            {
                // Rejected text falls back to MidValue, not to the previous value. For example, if
                // the regex rejects the box's current contents, it resets to MidValue rather than
                // to the last good number.
                Text_PCH17.Text = Convert.ToString(MidValue);
            }
            else
            {
                // Convert.ToInt16 is called once per bound, and the && short-circuit skips the
                // upper-bound parse when the lower bound already fails.
                RenStatus = (Convert.ToInt16(Text_PCH17.Text) >= PosMin) && (Convert.ToInt16(Text_PCH17.Text) <= PosMax);
                if (!RenStatus)
                {
                    Text_PCH17.Text = Convert.ToString(MidValue);
                }
                else
                {
                    VSB_PCH17.Value = Convert.ToInt16(Text_PCH17.Text);
                }
            }
            RenStatus = Convert.ToInt16("0" + Text_PCH17.Text) != PosMax;
            if (!RenStatus)
            {
                Text_PCH17.ForeColor = Color.FromArgb(230, 0, 0);
                // Parks the bar at MidValue without touching the text, so this does not re-enter
                // TextChanged.
                VSB_PCH17.Value = MidValue;
            }
            else
            {
                Text_PCH17.ForeColor = Color.FromArgb(85, 107, 47);
            }
            Parameter.Channel17 = Convert.ToByte(Text_PCH17.Text);
            // A rejected entry makes this handler run twice, once nested and once outer. It
            // therefore uses up two IsLoad counts, or calls SendDataBulk twice when IsLoad is
            // zero.
            if (IsLoad != 0)
            {
                IsLoad--;
            }
            else SendDataBulk();
        }
        /// <summary>
        /// Same hover behavior as the other channels, applied to VSB_PCH18 and Back_PCH18.
        /// </summary>
        private void VSB_PCH18_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH18.Focus();
            Back_PCH18.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH18_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH18.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// Scrolling to the value the box already holds assigns identical text, which raises no
        /// TextChanged, so nothing is stored or sent.
        /// </summary>
        private void VSB_PCH18_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH18.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH18.Text = Convert.ToString(VSB_PCH18.Value);
        }
        private void Index_PCH18_Click(object sender, EventArgs e)
        {
            Text_PCH18.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH18.Text = Convert.ToString(StopValue);
            VSB_PCH18.Value = MidValue;
        }
        /// <summary>
        /// Validation, color marking and storage for channel 18, written to Parameter.Channel18.
        /// </summary>
        private void Text_PCH18_TextChanged(object sender, EventArgs e)
        {
            bool RenStatus = regex.IsMatch(Text_PCH18.Text);
            if (!RenStatus)
            {
                Text_PCH18.Text = Convert.ToString(MidValue);
            }
            else
            {
                RenStatus = (Convert.ToInt16(Text_PCH18.Text) >= PosMin) && (Convert.ToInt16(Text_PCH18.Text) <= PosMax);
                if (!RenStatus)
                {
                    Text_PCH18.Text = Convert.ToString(MidValue);
                }
                else
                {
                    // Only values inside PosMin..PosMax reach the scroll bar. ScrollBar.Value
                    // throws ArgumentOutOfRangeException outside its Minimum..Maximum, so those
                    // designer limits must cover PosMin..PosMax and MidValue.
                    VSB_PCH18.Value = Convert.ToInt16(Text_PCH18.Text);
                }
            }
            RenStatus = Convert.ToInt16("0" + Text_PCH18.Text) != PosMax;
            if (!RenStatus)
            {
                Text_PCH18.ForeColor = Color.FromArgb(230, 0, 0);
                // From here on, the bar shows MidValue while the text and Parameter.Channel18 hold
                // PosMax.
                VSB_PCH18.Value = MidValue;
            }
            else
            {
                Text_PCH18.ForeColor = Color.FromArgb(85, 107, 47);
            }
            Parameter.Channel18 = Convert.ToByte(Text_PCH18.Text);
            if (IsLoad != 0)
            {
                IsLoad--;
            }
            else SendDataBulk();
        }
        /// <summary>
        /// Focusing the scroll bar on hover means keyboard input during the hover changes this
        /// channel's value directly.
        /// </summary>
        private void VSB_PCH19_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH19.Focus();
            Back_PCH19.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH19_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH19.BackColor = Color.FromArgb(85, 107, 47);
        }
        private void VSB_PCH19_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH19.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH19.Text = Convert.ToString(VSB_PCH19.Value);
        }
        private void Index_PCH19_Click(object sender, EventArgs e)
        {
            Text_PCH19.ForeColor = Color.FromArgb(230, 0, 0);
            // StopValue goes through the same regex and range checks as typed input, so if it lies
            // outside PosMin..PosMax it is replaced by MidValue before being stored.
            Text_PCH19.Text = Convert.ToString(StopValue);
            VSB_PCH19.Value = MidValue;
        }
        /// <summary>
        /// Every handler from PCH16 to PCH24 in this file runs this identical sequence, and only
        /// the control names and the Parameter field differ. A change to the rules has to be
        /// repeated in each copy.
        /// </summary>
        private void Text_PCH19_TextChanged(object sender, EventArgs e)
        {
            bool RenStatus = regex.IsMatch(Text_PCH19.Text);
            if (!RenStatus)
            {
                Text_PCH19.Text = Convert.ToString(MidValue);
            }
            else
            {
                RenStatus = (Convert.ToInt16(Text_PCH19.Text) >= PosMin) && (Convert.ToInt16(Text_PCH19.Text) <= PosMax);
                if (!RenStatus)
                {
                    Text_PCH19.Text = Convert.ToString(MidValue);
                }
                else
                {
                    VSB_PCH19.Value = Convert.ToInt16(Text_PCH19.Text);
                }
            }
            // Because the text was already forced into PosMin..PosMax above, this equality is the
            // only case that changes the color or moves the bar a second time.
            RenStatus = Convert.ToInt16("0" + Text_PCH19.Text) != PosMax;
            if (!RenStatus)
            {
                Text_PCH19.ForeColor = Color.FromArgb(230, 0, 0);
                VSB_PCH19.Value = MidValue;
            }
            else
            {
                Text_PCH19.ForeColor = Color.FromArgb(85, 107, 47);
            }
            // Parameter.Channel19 is written before the send decision, so the stored byte is
            // current even while IsLoad suppresses sending.
            Parameter.Channel19 = Convert.ToByte(Text_PCH19.Text);
            if (IsLoad != 0)
            {
                IsLoad--;
            }
            else SendDataBulk();
        }
        private void VSB_PCH20_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH20.Focus();
            Back_PCH20.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH20_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH20.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// The green forecolor is set before the text, because the text assignment triggers
        /// TextChanged, which makes the final color decision.
        /// </summary>
        private void VSB_PCH20_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH20.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH20.Text = Convert.ToString(VSB_PCH20.Value);
        }
        private void Index_PCH20_Click(object sender, EventArgs e)
        {
            Text_PCH20.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH20.Text = Convert.ToString(StopValue);
            VSB_PCH20.Value = MidValue;
        }
        /// <summary>
        /// Handles channel 20 the same way, storing to Parameter.Channel20.
        /// </summary>
        private void Text_PCH20_TextChanged(object sender, EventArgs e)
        {
            bool RenStatus = regex.IsMatch(Text_PCH20.Text);
            if (!RenStatus)
            {
                Text_PCH20.Text = Convert.ToString(MidValue);
            }
            else
            {
                RenStatus = (Convert.ToInt16(Text_PCH20.Text) >= PosMin) && (Convert.ToInt16(Text_PCH20.Text) <= PosMax);
                if (!RenStatus)
                {
                    Text_PCH20.Text = Convert.ToString(MidValue);
                }
                else
                {
                    // Moving the bar here does not raise VSB_PCH20_Scroll, so the text and bar
                    // cannot keep re-triggering each other.
                    VSB_PCH20.Value = Convert.ToInt16(Text_PCH20.Text);
                }
            }
            RenStatus = Convert.ToInt16("0" + Text_PCH20.Text) != PosMax;
            if (!RenStatus)
            {
                Text_PCH20.ForeColor = Color.FromArgb(230, 0, 0);
                VSB_PCH20.Value = MidValue;
            }
            else
            {
                Text_PCH20.ForeColor = Color.FromArgb(85, 107, 47);
            }
            // The text is parsed a final time here, after the nested pass (if any) has already
            // stored the same value.
            Parameter.Channel20 = Convert.ToByte(Text_PCH20.Text);
            if (IsLoad != 0)
            {
                IsLoad--;
            }
            else SendDataBulk();
        }
        private void VSB_PCH21_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH21.Focus();
            Back_PCH21.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH21_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH21.BackColor = Color.FromArgb(85, 107, 47);
        }
        private void VSB_PCH21_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH21.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH21.Text = Convert.ToString(VSB_PCH21.Value);
        }
        /// <summary>
        /// Clicking the index label is the only way shown here to push StopValue into a PCH
        /// channel. Its store and send happen inside TextChanged, before the bar is parked.
        /// </summary>
        private void Index_PCH21_Click(object sender, EventArgs e)
        {
            Text_PCH21.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH21.Text = Convert.ToString(StopValue);
            VSB_PCH21.Value = MidValue;
        }
        /// <summary>
        /// Channel 21 handler, storing to Parameter.Channel21 and following the same IsLoad rule as
        /// every other channel.
        /// </summary>
        private void Text_PCH21_TextChanged(object sender, EventArgs e)
        {
            bool RenStatus = regex.IsMatch(Text_PCH21.Text);
            if (!RenStatus)
            {
                Text_PCH21.Text = Convert.ToString(MidValue);
            }
            else
            {
                RenStatus = (Convert.ToInt16(Text_PCH21.Text) >= PosMin) && (Convert.ToInt16(Text_PCH21.Text) <= PosMax);
                if (!RenStatus)
                {
                    Text_PCH21.Text = Convert.ToString(MidValue);
                }
                else
                {
                    VSB_PCH21.Value = Convert.ToInt16(Text_PCH21.Text);
                }
            }
            // Example: with PosMax at 180, text "180" gives 180 and turns red, while "179" stays
            // green.
            RenStatus = Convert.ToInt16("0" + Text_PCH21.Text) != PosMax;
            if (!RenStatus)
            {
                Text_PCH21.ForeColor = Color.FromArgb(230, 0, 0);
                VSB_PCH21.Value = MidValue;
            }
            else
            {
                Text_PCH21.ForeColor = Color.FromArgb(85, 107, 47);
            }
            Parameter.Channel21 = Convert.ToByte(Text_PCH21.Text);
            // IsLoad is shared by all channels, so counts set for one batch of updates are
            // consumed by whichever channels change first.
            if (IsLoad != 0)
            {
                IsLoad--;
            }
            else SendDataBulk();
        }
        /// <summary>
        /// Hover handlers for channel 22 focus VSB_PCH22 and light Back_PCH22.
        /// </summary>
        private void VSB_PCH22_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH22.Focus();
            Back_PCH22.BackColor = Color.FromArgb(255, 255, 255);
        }
        /// <summary>
        /// Focus goes to Banner on every leave, even if a text box had focus before the hover.
        /// </summary>
        private void VSB_PCH22_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH22.BackColor = Color.FromArgb(85, 107, 47);
        }
        private void VSB_PCH22_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH22.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH22.Text = Convert.ToString(VSB_PCH22.Value);
        }
        private void Index_PCH22_Click(object sender, EventArgs e)
        {
            Text_PCH22.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH22.Text = Convert.ToString(StopValue);
            VSB_PCH22.Value = MidValue;
        }
        /// <summary>
        /// Channel 22 handler writing Parameter.Channel22.
        /// </summary>
        private void Text_PCH22_TextChanged(object sender, EventArgs e)
        {
            bool RenStatus = regex.IsMatch(Text_PCH22.Text);
            if (!RenStatus)
            {
                Text_PCH22.Text = Convert.ToString(MidValue);
            }
            else
            {
                RenStatus = (Convert.ToInt16(Text_PCH22.Text) >= PosMin) && (Convert.ToInt16(Text_PCH22.Text) <= PosMax);
                if (!RenStatus)
                {
                    Text_PCH22.Text = Convert.ToString(MidValue);
                }
                else
                {
                    VSB_PCH22.Value = Convert.ToInt16(Text_PCH22.Text);
                }
            }
            RenStatus = Convert.ToInt16("0" + Text_PCH22.Text) != PosMax;
            if (!RenStatus)
            {
                Text_PCH22.ForeColor = Color.FromArgb(230, 0, 0);
                // Only the scroll position changes here, and the red color set just before it
                // marks the text as the PosMax case.
                VSB_PCH22.Value = MidValue;
            }
            else
            {
                Text_PCH22.ForeColor = Color.FromArgb(85, 107, 47);
            }
            Parameter.Channel22 = Convert.ToByte(Text_PCH22.Text);
            if (IsLoad != 0)
            {
                IsLoad--;
            }
            else SendDataBulk();
        }
        /// <summary>
        /// Channel 23 hover handlers mirror the others.
        /// </summary>
        private void VSB_PCH23_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH23.Focus();
            Back_PCH23.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH23_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH23.BackColor = Color.FromArgb(85, 107, 47);
        }
        private void VSB_PCH23_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH23.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH23.Text = Convert.ToString(VSB_PCH23.Value);
        }
        private void Index_PCH23_Click(object sender, EventArgs e)
        {
            Text_PCH23.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH23.Text = Convert.ToString(StopValue);
            VSB_PCH23.Value = MidValue;
        }
        /// <summary>
        /// Channel 23 handler writing Parameter.Channel23.
        /// </summary>
        private void Text_PCH23_TextChanged(object sender, EventArgs e)
        {
            bool RenStatus = regex.IsMatch(Text_PCH23.Text);
            if (!RenStatus)
            {
                Text_PCH23.Text = Convert.ToString(MidValue);
            }
            else
            {
                RenStatus = (Convert.ToInt16(Text_PCH23.Text) >= PosMin) && (Convert.ToInt16(Text_PCH23.Text) <= PosMax);
                if (!RenStatus)
                {
                    // This assignment re-enters the handler, and that nested pass performs the
                    // final store and send for MidValue before this call continues.
                    Text_PCH23.Text = Convert.ToString(MidValue);
                }
                else
                {
                    VSB_PCH23.Value = Convert.ToInt16(Text_PCH23.Text);
                }
            }
            RenStatus = Convert.ToInt16("0" + Text_PCH23.Text) != PosMax;
            if (!RenStatus)
            {
                Text_PCH23.ForeColor = Color.FromArgb(230, 0, 0);
                VSB_PCH23.Value = MidValue;
            }
            else
            {
                Text_PCH23.ForeColor = Color.FromArgb(85, 107, 47);
            }
            Parameter.Channel23 = Convert.ToByte(Text_PCH23.Text);
            if (IsLoad != 0)
            {
                IsLoad--;
            }
            else SendDataBulk();
        }
        /// <summary>
        /// Channel 24 hover handlers mirror the others.
        /// </summary>
        private void VSB_PCH24_MouseEnter(object sender, EventArgs e)
        {
            VSB_PCH24.Focus();
            Back_PCH24.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH24_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_PCH24.BackColor = Color.FromArgb(85, 107, 47);
        }
        private void VSB_PCH24_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH24.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH24.Text = Convert.ToString(VSB_PCH24.Value);
        }
        private void Index_PCH24_Click(object sender, EventArgs e)
        {
            Text_PCH24.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH24.Text = Convert.ToString(StopValue);
            VSB_PCH24.Value = MidValue;
        }
        /// <summary>
        /// Channel 24 handler writing Parameter.Channel24, the last PCH channel handled in this
        /// file.
        /// </summary>
        private void Text_PCH24_TextChanged(object sender, EventArgs e)
        {
            bool RenStatus = regex.IsMatch(Text_PCH24.Text);
            if (!RenStatus)
            {
                Text_PCH24.Text = Convert.ToString(MidValue);
            }
            else
            {
                RenStatus = (Convert.ToInt16(Text_PCH24.Text) >= PosMin) && (Convert.ToInt16(Text_PCH24.Text) <= PosMax);
                if (!RenStatus)
                {
                    Text_PCH24.Text = Convert.ToString(MidValue);
                }
                else
                {
                    VSB_PCH24.Value = Convert.ToInt16(Text_PCH24.Text);
                }
            }
            RenStatus = Convert.ToInt16("0" + Text_PCH24.Text) != PosMax;
            if (!RenStatus)
            {
                Text_PCH24.ForeColor = Color.FromArgb(230, 0, 0);
                VSB_PCH24.Value = MidValue;
            }
            else
            {
                Text_PCH24.ForeColor = Color.FromArgb(85, 107, 47);
            }
            // Storage uses the box text, not the scroll bar value. In the PosMax case the two
            // differ, and PosMax is the value stored.
            Parameter.Channel24 = Convert.ToByte(Text_PCH24.Text);
            if (IsLoad != 0)
            {
                IsLoad--;
            }
            else SendDataBulk();
        }
        /// <summary>
        /// SCH hover handlers behave exactly like the PCH ones, using Back_SCH1 for the highlight.
        /// </summary>
        private void VSB_SCH1_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH1.Focus();
            Back_SCH1.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_SCH1_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH1.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// Unlike the PCH scroll handlers, this leaves the forecolor untouched, because the SCH
        /// TextChanged handler never recolors.
        /// </summary>
        private void VSB_SCH1_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH1.Text = Convert.ToString(VSB_SCH1.Value);
        }
        /// <summary>
        /// The SCH version of the PCH text handler. Invalid or out-of-range text falls back to
        /// SubMin instead of a middle value, the range is SubMin..SubMax inclusive, no value is
        /// marked red or parks the bar, and the result goes to Parameter.Velocity1. Example: with
        /// SubMax at 100, typing 150 resets the box to SubMin, the nested pass stores and sends
        /// SubMin, and the outer pass stores and sends it again.
        /// </summary>
        private void Text_SCH1_TextChanged(object sender, EventArgs e)
        {
            bool RenStatus = regex.IsMatch(Text_SCH1.Text);
            if (!RenStatus)
            {
                Text_SCH1.Text = Convert.ToString(SubMin);
            }
            else
            {
                // SubMin is both the lower bound and the fallback, so any rejected entry lands on
                // the bottom of the range.
                RenStatus = (Convert.ToInt16(Text_SCH1.Text) >= SubMin) && (Convert.ToInt16(Text_SCH1.Text) <= SubMax);
                if (!RenStatus)
                {
                    Text_SCH1.Text = Convert.ToString(SubMin);
                }
                else
                {
                    // VSB_SCH1's Minimum..Maximum must cover SubMin..SubMax, or setting Value
                    // throws ArgumentOutOfRangeException.
                    VSB_SCH1.Value = Convert.ToInt16(Text_SCH1.Text);
                }
            }
            // Convert.ToByte requires SubMin..SubMax to lie within 0..255.
            Parameter.Velocity1 = Convert.ToByte(Text_SCH1.Text);
            // The same shared IsLoad counter gates SCH sends as PCH sends.
            if (IsLoad != 0)
            {
                IsLoad--;
            }
            else SendDataBulk();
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
        /// Identical to Text_SCH1_TextChanged apart from storing Parameter.Velocity2.
        /// </summary>
        private void Text_SCH2_TextChanged(object sender, EventArgs e)
        {
            bool RenStatus = regex.IsMatch(Text_SCH2.Text);
            if (!RenStatus)
            {
                Text_SCH2.Text = Convert.ToString(SubMin);
            }
            else
            {
                RenStatus = (Convert.ToInt16(Text_SCH2.Text) >= SubMin) && (Convert.ToInt16(Text_SCH2.Text) <= SubMax);
                if (!RenStatus)
                {
                    Text_SCH2.Text = Convert.ToString(SubMin);
                }
                else
                {
                    VSB_SCH2.Value = Convert.ToInt16(Text_SCH2.Text);
                }
            }
            Parameter.Velocity2 = Convert.ToByte(Text_SCH2.Text);
            if (IsLoad != 0)
            {
                IsLoad--;
            }
            else SendDataBulk();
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
        /// Copies VSB_SCH3's position into the text, and Text_SCH3_TextChanged does the rest.
        /// </summary>
        private void VSB_SCH3_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH3.Text = Convert.ToString(VSB_SCH3.Value);
        }
        /// <summary>
        /// Channel 3 speed handler storing Parameter.Velocity3.
        /// </summary>
        private void Text_SCH3_TextChanged(object sender, EventArgs e)
        {
            bool RenStatus = regex.IsMatch(Text_SCH3.Text);
            if (!RenStatus)
            {
                Text_SCH3.Text = Convert.ToString(SubMin);
            }
            else
            {
                RenStatus = (Convert.ToInt16(Text_SCH3.Text) >= SubMin) && (Convert.ToInt16(Text_SCH3.Text) <= SubMax);
                if (!RenStatus)
                {
                    Text_SCH3.Text = Convert.ToString(SubMin);
                }
                else
                {
                    VSB_SCH3.Value = Convert.ToInt16(Text_SCH3.Text);
                }
            }
            Parameter.Velocity3 = Convert.ToByte(Text_SCH3.Text);
            if (IsLoad != 0)
            {
                IsLoad--;
            }
            else SendDataBulk();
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
        /// Channel 4 speed handler storing Parameter.Velocity4.
        /// </summary>
        private void Text_SCH4_TextChanged(object sender, EventArgs e)
        {
            bool RenStatus = regex.IsMatch(Text_SCH4.Text);
            if (!RenStatus)
            {
                Text_SCH4.Text = Convert.ToString(SubMin);
            }
            else
            {
                RenStatus = (Convert.ToInt16(Text_SCH4.Text) >= SubMin) && (Convert.ToInt16(Text_SCH4.Text) <= SubMax);
                if (!RenStatus)
                {
                    Text_SCH4.Text = Convert.ToString(SubMin);
                }
                else
                {
                    VSB_SCH4.Value = Convert.ToInt16(Text_SCH4.Text);
                }
            }
            // Written before the IsLoad check, so Velocity4 is updated whether or not a send
            // follows.
            Parameter.Velocity4 = Convert.ToByte(Text_SCH4.Text);
            if (IsLoad != 0)
            {
                IsLoad--;
            }
            else SendDataBulk();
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
        /// Channel 5 speed handler storing Parameter.Velocity5.
        /// </summary>
        private void Text_SCH5_TextChanged(object sender, EventArgs e)
        {
            bool RenStatus = regex.IsMatch(Text_SCH5.Text);
            if (!RenStatus)
            {
                Text_SCH5.Text = Convert.ToString(SubMin);
            }
            else
            {
                RenStatus = (Convert.ToInt16(Text_SCH5.Text) >= SubMin) && (Convert.ToInt16(Text_SCH5.Text) <= SubMax);
                if (!RenStatus)
                {
                    Text_SCH5.Text = Convert.ToString(SubMin);
                }
                else
                {
                    VSB_SCH5.Value = Convert.ToInt16(Text_SCH5.Text);
                }
            }
            Parameter.Velocity5 = Convert.ToByte(Text_SCH5.Text);
            if (IsLoad != 0)
            {
                IsLoad--;
            }
            else SendDataBulk();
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
        /// Channel 6 speed handler storing Parameter.Velocity6.
        /// </summary>
        private void Text_SCH6_TextChanged(object sender, EventArgs e)
        {
            bool RenStatus = regex.IsMatch(Text_SCH6.Text);
            if (!RenStatus)
            {
                Text_SCH6.Text = Convert.ToString(SubMin);
            }
            else
            {
                RenStatus = (Convert.ToInt16(Text_SCH6.Text) >= SubMin) && (Convert.ToInt16(Text_SCH6.Text) <= SubMax);
                if (!RenStatus)
                {
                    Text_SCH6.Text = Convert.ToString(SubMin);
                }
                else
                {
                    VSB_SCH6.Value = Convert.ToInt16(Text_SCH6.Text);
                }
            }
            Parameter.Velocity6 = Convert.ToByte(Text_SCH6.Text);
            if (IsLoad != 0)
            {
                IsLoad--;
            }
            else SendDataBulk();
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
        /// Channel 7 speed handler storing Parameter.Velocity7.
        /// </summary>
        private void Text_SCH7_TextChanged(object sender, EventArgs e)
        {
            bool RenStatus = regex.IsMatch(Text_SCH7.Text);
            if (!RenStatus)
            {
                Text_SCH7.Text = Convert.ToString(SubMin);
            }
            else
            {
                RenStatus = (Convert.ToInt16(Text_SCH7.Text) >= SubMin) && (Convert.ToInt16(Text_SCH7.Text) <= SubMax);
                if (!RenStatus)
                {
                    Text_SCH7.Text = Convert.ToString(SubMin);
                }
                else
                {
                    VSB_SCH7.Value = Convert.ToInt16(Text_SCH7.Text);
                }
            }
            Parameter.Velocity7 = Convert.ToByte(Text_SCH7.Text);
            if (IsLoad != 0)
            {
                IsLoad--;
            }
            else SendDataBulk();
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
        /// Channel 8 speed handler storing Parameter.Velocity8.
        /// </summary>
        private void Text_SCH8_TextChanged(object sender, EventArgs e)
        {
            bool RenStatus = regex.IsMatch(Text_SCH8.Text);
            if (!RenStatus)
            {
                Text_SCH8.Text = Convert.ToString(SubMin);
            }
            else
            {
                RenStatus = (Convert.ToInt16(Text_SCH8.Text) >= SubMin) && (Convert.ToInt16(Text_SCH8.Text) <= SubMax);
                if (!RenStatus)
                {
                    Text_SCH8.Text = Convert.ToString(SubMin);
                }
                else
                {
                    VSB_SCH8.Value = Convert.ToInt16(Text_SCH8.Text);
                }
            }
            Parameter.Velocity8 = Convert.ToByte(Text_SCH8.Text);
            if (IsLoad != 0)
            {
                IsLoad--;
            }
            else SendDataBulk();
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
        /// Channel 9 speed handler storing Parameter.Velocity9. Like every SCH handler, it has no
        /// separate stop value or red marker.
        /// </summary>
        private void Text_SCH9_TextChanged(object sender, EventArgs e)
        {
            bool RenStatus = regex.IsMatch(Text_SCH9.Text);
            if (!RenStatus)
            {
                Text_SCH9.Text = Convert.ToString(SubMin);
            }
            else
            {
                RenStatus = (Convert.ToInt16(Text_SCH9.Text) >= SubMin) && (Convert.ToInt16(Text_SCH9.Text) <= SubMax);
                if (!RenStatus)
                {
                    Text_SCH9.Text = Convert.ToString(SubMin);
                }
                else
                {
                    VSB_SCH9.Value = Convert.ToInt16(Text_SCH9.Text);
                }
            }
            Parameter.Velocity9 = Convert.ToByte(Text_SCH9.Text);
            if (IsLoad != 0)
            {
                IsLoad--;
            }
            else SendDataBulk();
        }
        /// <summary>
        /// Same hover behavior for channel 10: focus on VSB_SCH10 and a white Back_SCH10 highlight.
        /// </summary>
        private void VSB_SCH10_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH10.Focus();
            Back_SCH10.BackColor = Color.FromArgb(255, 255, 255);
        }
    }
}
