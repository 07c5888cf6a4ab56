/*
 * Handles the speed inputs for channels 19 to 24, the hover sound on all 48 channel bars, four
 * two-position mode switches, serial-port setup, device ID checks and the hover hints on the
 * channel index labels. A speed change goes from bar to text box to Parameter.VelocityN, and then
 * either uses up one count of IsLoad or goes out through SendDataBulk. Each mode switch snaps its
 * bar to 0 or 20 and writes that into a text box. That text box's handler sends one command to the
 * device whose address is in Text_ID and, only if the call returns 0, locks or unlocks related
 * controls. The serial handler rebuilds the shared com port and the ReadDelay and WriteDelay
 * values that the transfer code uses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenvoVel
{
    public partial class SoftServo_B24CH_CN : Form
    {
        /// <summary>
        /// Checks the typed speed for channel 19, mirrors it onto its bar, stores it and then sends
        /// it. Text that fails regex, or falls outside SubMin..SubMax, is replaced by SubMin. For
        /// example, with SubMin 0 and SubMax 180, typing 200 puts "0" back in the box, while typing
        /// 90 moves VSB_SCH19 to 90.
        /// </summary>
        private void Text_SCH19_TextChanged(object sender, EventArgs e)
        {
            //通道输出调试//

            if (!regex.IsMatch(Text_SCH19.Text)) { Text_SCH19.Text = Convert.ToString(SubMin); }
            else
            {
                // The range test runs only after regex has matched, so Convert.ToInt16 is reached
                // only for text the pattern accepts. The bar is moved only for a value inside the
                // range.
                if (Convert.ToInt16(Text_SCH19.Text) < SubMin || Convert.ToInt16(Text_SCH19.Text) > SubMax) { Text_SCH19.Text = Convert.ToString(SubMin); }
                else { VSB_SCH19.Value = Convert.ToInt16(Text_SCH19.Text); }
            }
            // Parameter.Velocity19 is a byte, so Convert.ToByte needs the text to hold 0..255. The
            // stored value is the text as it stands after any reset above.
            Parameter.Velocity19 = Convert.ToByte(Text_SCH19.Text);

            // IsLoad counts changes that must not reach the device. Each nonzero value absorbs one
            // change and drops by one; only at zero does SendDataBulk run. For example, with
            // IsLoad 2, the first two edits take it to 1 and then 0 without sending, and the third
            // edit sends.
            if (IsLoad != 0) { IsLoad--; }
            else SendDataBulk();
        }

        /// <summary>
        /// While the pointer is over the bar, focus moves to the bar and its backing panel turns
        /// white to show which channel is live.
        /// </summary>
        private void VSB_SCH20_MouseEnter(object sender, EventArgs e)
        {
            // Moving focus here lets keyboard and wheel input go to this bar rather than to
            // whatever control had focus before.
            VSB_SCH20.Focus();
            // The white colour is set on Back_SCH20, the panel behind the bar, not on the bar
            // itself. MouseLeave puts the normal colour back.
            Back_SCH20.BackColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
        }

        /// <summary>
        /// Undoes MouseEnter. Focus goes to Banner so that the bar stops taking input once the
        /// pointer has left it.
        /// </summary>
        private void VSB_SCH20_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            // This is the normal panel colour. It must match the colour the other channels' leave
            // handlers restore, or the panels will look different after hovering.
            Back_SCH20.BackColor = Color.FromArgb(0x55, 0x6B, 0x2F);
        }

        /// <summary>
        /// Only the text is updated here. Range checks, storing into Parameter and sending are left
        /// to Text_SCH20_TextChanged, which is also the path typed input takes.
        /// </summary>
        private void VSB_SCH20_Scroll(object sender, ScrollEventArgs e)
        {
            //通道输出调试//

            Text_SCH20.Text = Convert.ToString(VSB_SCH20.Value);
        }

        /// <summary>
        /// Same check, mirror, store and send sequence as channel 19, for channel 20. Invalid or
        /// out-of-range text falls back to SubMin, which becomes the stored Velocity20.
        /// </summary>
        private void Text_SCH20_TextChanged(object sender, EventArgs e)
        {
            //通道输出调试//

            if (!regex.IsMatch(Text_SCH20.Text)) { Text_SCH20.Text = Convert.ToString(SubMin); }
            else
            {
                // An accepted value moves VSB_SCH20 so the bar and the box agree. A rejected value
                // leaves the bar where it was.
                if (Convert.ToInt16(Text_SCH20.Text) < SubMin || Convert.ToInt16(Text_SCH20.Text) > SubMax) { Text_SCH20.Text = Convert.ToString(SubMin); }
                else { VSB_SCH20.Value = Convert.ToInt16(Text_SCH20.Text); }
            }
            // Convert.ToByte requires the final text to be 0..255.
            Parameter.Velocity20 = Convert.ToByte(Text_SCH20.Text);

            // One nonzero IsLoad count is spent per change, so a changed value is sent only once
            // IsLoad has reached 0.
            if (IsLoad != 0) { IsLoad--; }
            else SendDataBulk();
        }

        /// <summary>
        /// Hover highlight for channel 21: the bar takes focus and its backing panel turns white.
        /// </summary>
        private void VSB_SCH21_MouseEnter(object sender, EventArgs e)
        {
            // Focus lets the bar take keyboard and wheel input while the pointer is over it.
            VSB_SCH21.Focus();
            Back_SCH21.BackColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
        }

        /// <summary>
        /// Gives focus back to Banner and restores the panel colour once the pointer leaves channel
        /// 21.
        /// </summary>
        private void VSB_SCH21_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH21.BackColor = Color.FromArgb(0x55, 0x6B, 0x2F);
        }

        /// <summary>
        /// Copies the bar position into Text_SCH21. The text handler then does the checking and
        /// sending.
        /// </summary>
        private void VSB_SCH21_Scroll(object sender, ScrollEventArgs e)
        {
            //通道输出调试//

            Text_SCH21.Text = Convert.ToString(VSB_SCH21.Value);
        }

        /// <summary>
        /// Channel 21 version of the speed handler. Bad or out-of-range input becomes SubMin before
        /// it is stored and sent.
        /// </summary>
        private void Text_SCH21_TextChanged(object sender, EventArgs e)
        {
            //通道输出调试//

            if (!regex.IsMatch(Text_SCH21.Text)) { Text_SCH21.Text = Convert.ToString(SubMin); }
            else
            {
                // Only a value inside SubMin..SubMax reaches VSB_SCH21.Value.
                if (Convert.ToInt16(Text_SCH21.Text) < SubMin || Convert.ToInt16(Text_SCH21.Text) > SubMax) { Text_SCH21.Text = Convert.ToString(SubMin); }
                else { VSB_SCH21.Value = Convert.ToInt16(Text_SCH21.Text); }
            }
            // The byte conversion requires the text to be 0..255.
            Parameter.Velocity21 = Convert.ToByte(Text_SCH21.Text);

            // While IsLoad is above 0 the change is counted off and nothing is sent.
            if (IsLoad != 0) { IsLoad--; }
            else SendDataBulk();
        }

        /// <summary>
        /// Channel 22 hover highlight: focus to the bar and a white backing panel.
        /// </summary>
        private void VSB_SCH22_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH22.Focus();
            Back_SCH22.BackColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
        }

        /// <summary>
        /// Restores focus to Banner and puts the panel colour back for channel 22.
        /// </summary>
        private void VSB_SCH22_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH22.BackColor = Color.FromArgb(0x55, 0x6B, 0x2F);
        }

        /// <summary>
        /// Writes the bar position for channel 22 into its text box. Validation and sending happen
        /// only in the text handler.
        /// </summary>
        private void VSB_SCH22_Scroll(object sender, ScrollEventArgs e)
        {
            //通道输出调试//

            Text_SCH22.Text = Convert.ToString(VSB_SCH22.Value);
        }

        /// <summary>
        /// Channel 22 speed handler. The text is checked against regex and SubMin..SubMax, then
        /// mirrored to the bar, stored in Velocity22 and sent unless IsLoad absorbs the change.
        /// </summary>
        private void Text_SCH22_TextChanged(object sender, EventArgs e)
        {
            //通道输出调试//

            if (!regex.IsMatch(Text_SCH22.Text)) { Text_SCH22.Text = Convert.ToString(SubMin); }
            else
            {
                // Out-of-range text is reset to SubMin and does not move the bar.
                if (Convert.ToInt16(Text_SCH22.Text) < SubMin || Convert.ToInt16(Text_SCH22.Text) > SubMax) { Text_SCH22.Text = Convert.ToString(SubMin); }
                else { VSB_SCH22.Value = Convert.ToInt16(Text_SCH22.Text); }
            }
            // The value must fit in a byte (0..255) for Convert.ToByte.
            Parameter.Velocity22 = Convert.ToByte(Text_SCH22.Text);

            // A nonzero IsLoad is decremented instead of calling SendDataBulk.
            if (IsLoad != 0) { IsLoad--; }
            else SendDataBulk();
        }

        /// <summary>
        /// Channel 23 hover highlight, matching the other channels.
        /// </summary>
        private void VSB_SCH23_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH23.Focus();
            Back_SCH23.BackColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
        }

        /// <summary>
        /// Ends the channel 23 highlight and moves focus away from the bar.
        /// </summary>
        private void VSB_SCH23_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH23.BackColor = Color.FromArgb(0x55, 0x6B, 0x2F);
        }

        /// <summary>
        /// Passes the channel 23 bar position to the text box as a string.
        /// </summary>
        private void VSB_SCH23_Scroll(object sender, ScrollEventArgs e)
        {
            //通道输出调试//

            Text_SCH23.Text = Convert.ToString(VSB_SCH23.Value);
        }

        /// <summary>
        /// Channel 23 speed handler, with the same fallback to SubMin for rejected text.
        /// </summary>
        private void Text_SCH23_TextChanged(object sender, EventArgs e)
        {
            //通道输出调试//

            if (!regex.IsMatch(Text_SCH23.Text)) { Text_SCH23.Text = Convert.ToString(SubMin); }
            else
            {
                // Accepted values keep VSB_SCH23 in step with the typed number.
                if (Convert.ToInt16(Text_SCH23.Text) < SubMin || Convert.ToInt16(Text_SCH23.Text) > SubMax) { Text_SCH23.Text = Convert.ToString(SubMin); }
                else { VSB_SCH23.Value = Convert.ToInt16(Text_SCH23.Text); }
            }
            // Velocity23 receives the checked text as a byte, which must be 0..255.
            Parameter.Velocity23 = Convert.ToByte(Text_SCH23.Text);

            // Sending waits until IsLoad has been counted down to zero.
            if (IsLoad != 0) { IsLoad--; }
            else SendDataBulk();
        }

        /// <summary>
        /// Channel 24 hover highlight: the bar takes focus and the panel turns white.
        /// </summary>
        private void VSB_SCH24_MouseEnter(object sender, EventArgs e)
        {
            VSB_SCH24.Focus();
            Back_SCH24.BackColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
        }

        /// <summary>
        /// Focus returns to Banner and the channel 24 panel gets its normal colour again.
        /// </summary>
        private void VSB_SCH24_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH24.BackColor = Color.FromArgb(0x55, 0x6B, 0x2F);
        }

        /// <summary>
        /// Copies the channel 24 bar position into Text_SCH24.
        /// </summary>
        private void VSB_SCH24_Scroll(object sender, ScrollEventArgs e)
        {
            //通道输出调试//

            Text_SCH24.Text = Convert.ToString(VSB_SCH24.Value);
        }

        /// <summary>
        /// Channel 24 speed handler. It is the last of the channel speed handlers here, and it
        /// follows the same check, mirror, store and send steps.
        /// </summary>
        private void Text_SCH24_TextChanged(object sender, EventArgs e)
        {
            //通道输出调试//

            if (!regex.IsMatch(Text_SCH24.Text)) { Text_SCH24.Text = Convert.ToString(SubMin); }
            else
            {
                // A rejected value is replaced by SubMin, and the bar is left unchanged.
                if (Convert.ToInt16(Text_SCH24.Text) < SubMin || Convert.ToInt16(Text_SCH24.Text) > SubMax) { Text_SCH24.Text = Convert.ToString(SubMin); }
                else { VSB_SCH24.Value = Convert.ToInt16(Text_SCH24.Text); }
            }
            // Stores Velocity24. Convert.ToByte throws if the text is above 255.
            Parameter.Velocity24 = Convert.ToByte(Text_SCH24.Text);

            // IsLoad is spent one count per change before any bulk send happens.
            if (IsLoad != 0) { IsLoad--; }
            else SendDataBulk();
        }

        /// <summary>
        /// Each PCH and SCH bar's hover handler plays the same SlipSound. The handlers differ only
        /// in which control raised them.
        /// </summary>
        private void VSB_PCH1_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_PCH2_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_PCH3_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_PCH4_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        /// <summary>
        /// Hover sound for PCH5, identical to the other bars.
        /// </summary>
        private void VSB_PCH5_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_PCH6_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_PCH7_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_PCH8_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_PCH9_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        /// <summary>
        /// Hover sound for PCH10.
        /// </summary>
        private void VSB_PCH10_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_PCH11_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_PCH12_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_PCH13_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_PCH14_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_PCH15_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        /// <summary>
        /// Hover sound for PCH16.
        /// </summary>
        private void VSB_PCH16_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_PCH17_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_PCH18_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_PCH19_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_PCH20_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_PCH21_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_PCH22_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_PCH23_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        /// <summary>
        /// Hover sound for PCH24, the last of the PCH bars.
        /// </summary>
        private void VSB_PCH24_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        /// <summary>
        /// The SCH bars use the same SlipSound as the PCH bars.
        /// </summary>
        private void VSB_SCH1_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH2_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH3_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH4_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH5_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH6_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH7_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH8_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH9_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        /// <summary>
        /// Hover sound for SCH10.
        /// </summary>
        private void VSB_SCH10_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH11_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH12_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH13_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH14_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH15_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH16_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH17_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH18_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        /// <summary>
        /// Hover sound for SCH19. This bar also has the speed handlers above.
        /// </summary>
        private void VSB_SCH19_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH20_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH21_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH22_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        private void VSB_SCH23_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        /// <summary>
        /// Hover sound for SCH24, the last of the bars.
        /// </summary>
        private void VSB_SCH24_MouseHover(object sender, EventArgs e)
        {
            SlipSound.Play();
        }

        /// <summary>
        /// Makes the write-mode bar a two-position switch. Any value below 10 snaps to 0 and
        /// anything else to 20; for example 7 becomes 0 and 12 becomes 20. The text box then
        /// receives "0" or "20", and Text_WriteMode_TextChanged acts on that text.
        /// </summary>
        private void HSB_WriteMode_ValueChanged(object sender, EventArgs e)
        {
            //写出延迟调试//

            if (HSB_WriteMode.Value < 10) { HSB_WriteMode.Value = 0; }
            else { HSB_WriteMode.Value = 20; }
            // Text_WriteMode_TextChanged treats only "0" as the first mode, so this string must be
            // exactly 0 or 20.
            Text_WriteMode.Text = Convert.ToString(HSB_WriteMode.Value);
        }

        /// <summary>
        /// Snaps the transmit-mode bar to 0 or 20 using the same threshold of 10 and passes the
        /// result to Text_TransmitMode.
        /// </summary>
        private void HSB_TransmitMode_ValueChanged(object sender, EventArgs e)
        {
            //连发方式调试//

            if (HSB_TransmitMode.Value < 10) { HSB_TransmitMode.Value = 0; }
            else { HSB_TransmitMode.Value = 20; }
            // The text written here selects the SPID_DM or SPID_DC branch in
            // Text_TransmitMode_TextChanged.
            Text_TransmitMode.Text = Convert.ToString(HSB_TransmitMode.Value);
        }

        /// <summary>
        /// Snaps the baud-mode bar like the other switches. Reaching 20 also disables the bar, so
        /// this switch cannot be moved back from the bar once it is at 20.
        /// </summary>
        private void HSB_BaudMode_ValueChanged(object sender, EventArgs e)
        {
            //串口配置调试//

            if (HSB_BaudMode.Value < 10) { HSB_BaudMode.Value = 0; }
            else { HSB_BaudMode.Value = 20; HSB_BaudMode.Enabled = false; }
            // Only text other than "0" makes Text_BaudMode_TextChanged send SPID_BB.
            Text_BaudMode.Text = Convert.ToString(HSB_BaudMode.Value);
        }

        /// <summary>
        /// Snaps the start-mode bar to 0 or 20. Text_SoftStart_TextChanged then picks the start
        /// command from the resulting text.
        /// </summary>
        private void HSB_SoftStart_ValueChanged(object sender, EventArgs e)
        {
            //初始化方式调试//
            //伺服停止输出再执行开启命令//

            if (HSB_SoftStart.Value < 10) { HSB_SoftStart.Value = 0; }
            else { HSB_SoftStart.Value = 20; }
            // "0" selects CMD_BEGIN_FIGURE and anything else CMD_BEGIN_CUNSTOM, as handled below.
            Text_SoftStart.Text = Convert.ToString(HSB_SoftStart.Value);
        }

        /// <summary>
        /// Each command is sent once. If the call does not return 0, a failure message is shown
        /// and the handler returns. Text_ID must hold a number from 0 to 255 or Convert.ToByte
        /// throws. Any text other than "0" selects the second start mode.
        /// </summary>
        private void Text_SoftStart_TextChanged(object sender, EventArgs e)
        {
            //初始化方式调试//
            //伺服停止输出再执行开启命令//

            if (Text_SoftStart.Text == "0") { if (CommandSendPrivate(Convert.ToByte(Text_ID.Text), CMD_BEGIN_FIGURE) != 0) { Messages.Text = "使能软启动模式失败"; return; } HSB_SoftStart.Value = 0; Messages.Text = "使能软启动模式"; }
            else { if (CommandSendPrivate(Convert.ToByte(Text_ID.Text), CMD_BEGIN_CUNSTOM) != 0) { Messages.Text = "使能传统启动模式失败"; return; } HSB_SoftStart.Value = 20; Messages.Text = "使能传统启动模式"; }
        }

        /// <summary>
        /// "0" sends nothing. Any other value sends SPID_BB once and locks the baud mode bar. If
        /// the call does not return 0, a failure message is shown and the bar is left unchanged.
        /// </summary>
        private void Text_BaudMode_TextChanged(object sender, EventArgs e)
        {
            //串口配置调试//

            if (Text_BaudMode.Text == "0") { HSB_BaudMode.Value = 0; }
            else { if (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_BB) != 0) { Messages.Text = "设置波特率模式失败"; return; } HSB_BaudMode.Value = 20; HSB_BaudMode.Enabled = false; }
        }

        /// <summary>
        /// "0" sends SPID_DM and, on success, locks the configuration controls. Any other text
        /// sends SPID_DC and unlocks them. If the command returns nonzero, the handler shows a
        /// message and leaves every control as it was. Text_ID.Text must parse as a byte.
        /// </summary>
        private void Text_TransmitMode_TextChanged(object sender, EventArgs e)
        {
            //连发方式调试//

            if (Text_TransmitMode.Text == "0")
            {
                // On failure the return comes before any control changes, so the bar position and
                // the enabled states stay as they were.
                if (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_DM) != 0) { Messages.Text = "使能批量传输模式失败"; return; }
                HSB_TransmitMode.Value = 0;
                // While this mode is active, the buttons and inputs for factory reset, saving,
                // setting the ID and the PWM limits cannot be used.
                Button_Factory.Enabled = false;
                Button_EEPSAV.Enabled = false;
                Button_ServoCDN.Enabled = false;
                Button_Send.Enabled = false;
                Button_SetID.Enabled = false;
                HSB_WriteMode.Enabled = false;
                HSB_SoftStart.Enabled = false;
                // The baud bar is disabled here along with the rest. Only the other branch can
                // enable it again, and only under a condition.
                HSB_BaudMode.Enabled = false;
                Text_PWM_Cycle.Enabled = false;
                Text_PWM_Min.Enabled = false;
                Text_PWM_Max.Enabled = false;
                Messages.Text = "使能批量传输模式";
            }
            else
            {
                // The SPID_DC command must succeed before the controls are unlocked.
                if (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_DC) != 0) { Messages.Text = "使能控制传输模式失败"; return; }
                HSB_TransmitMode.Value = 20;
                Button_Factory.Enabled = true;
                Button_EEPSAV.Enabled = true;
                Button_ServoCDN.Enabled = true;
                Button_Send.Enabled = true;
                Button_SetID.Enabled = true;
                HSB_WriteMode.Enabled = true;
                HSB_SoftStart.Enabled = true;
                // The baud bar is re-enabled only while baud mode is still 0. This keeps the
                // one-way lock that Text_BaudMode_TextChanged sets when mode 20 is chosen.
                if (Text_BaudMode.Text == "0")
                {
                    HSB_BaudMode.Enabled = true;
                }
                Text_PWM_Cycle.Enabled = true;
                Text_PWM_Min.Enabled = true;
                Text_PWM_Max.Enabled = true;
                Messages.Text = "使能控制传输模式";
            }
        }

        /// <summary>
        /// "0" sends SPID_CE, allows the transmit-mode switch and disables Button_Action. Other
        /// text sends SPID_AE and locks the transmit-mode switch. A nonzero return shows a failure
        /// message and skips every control change.
        /// </summary>
        private void Text_WriteMode_TextChanged(object sender, EventArgs e)
        {
            //写出延迟调试//

            if (Text_WriteMode.Text == "0")
            {
                // Text_ID.Text is converted to a byte address, so it must hold 0..255.
                if (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_CE) != 0) { Messages.Text = "使能即时写模式失败"; return; }
                HSB_WriteMode.Value = 0;
                HSB_TransmitMode.Enabled = true;
                // Button_Action is turned off in this branch, and the other branch does not turn
                // it back on.
                Button_Action.Enabled = false;
                Messages.Text = "使能即时写模式";
            }
            else
            {
                if (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_AE) != 0) { Messages.Text = "使能非即时写模式失败"; return; }
                HSB_WriteMode.Value = 20;
                // While the second write mode is active, the transmit mode cannot be changed from
                // its bar.
                HSB_TransmitMode.Enabled = false;
                Messages.Text = "使能非即时写模式";
            }
        }

        /// <summary>
        /// Validates the baud-rate text and, when a port name is set, reopens com with 8 data bits,
        /// no parity, one stop bit and 4096-byte buffers. Invalid text is first replaced by
        /// BaudRateDefault.
        /// </summary>
        private void Text_BaudRate_TextChanged(object sender, EventArgs e)
        {
            //串口参数//

            if (!regex.IsMatch(Text_BaudRate.Text)) { Text_BaudRate.Text = Convert.ToString(BaudRateDefault); }

            // With no port name there is nothing to open, and the typed rate is kept without
            // touching com.
            if (SerialPort.Text != string.Empty)
            {
                // The port is reopened only for a rate within BaudRateMin..BaudRateMax that
                // differs from the current one, or while the port is closed. Retyping the same
                // rate on an open port does nothing.
                if ((Convert.ToInt32(Text_BaudRate.Text) >= BaudRateMin && Convert.ToInt32(Text_BaudRate.Text) <= BaudRateMax) && (com.BaudRate != Convert.ToInt32(Text_BaudRate.Text) || !com.IsOpen))
                {
                    // PortName and the other settings are applied only after the open port has
                    // been closed, since a SerialPort cannot change its PortName while open.
                    // FlagIsComOpen is cleared so other code does not see a port that is now
                    // closed as open.
                    if (com.IsOpen) { com.DiscardInBuffer(); com.Close(); FlagIsComOpen = 0; }
                    com.PortName = SerialPort.Text;
                    com.BaudRate = Convert.ToInt32(Text_BaudRate.Text);
                    com.DataBits = 8;
                    com.Parity = System.IO.Ports.Parity.None;
                    com.StopBits = System.IO.Ports.StopBits.One;
                    com.ReadBufferSize = 4096;
                    com.WriteBufferSize = 4096;

                    try
                    {
                        com.Open();
                        // Open is followed by a busy wait on IsOpen, and only then is buffered
                        // input discarded and the flag set.
                        do; while (!com.IsOpen);
                        // Drops any bytes already received, so reading starts fresh after the
                        // reopen.
                        com.DiscardInBuffer();
                        FlagIsComOpen = 1;
                    }
                    catch
                    {
                        // Any exception from opening is reported as the port being in use, with
                        // the port name inserted between the quotes. FlagIsComOpen is not set to 1
                        // in this case.
                        Messages.Text = "串行端口“"; Messages.Text += SerialPort.Text; Messages.Text += "”已被占用";
                    }

                    // The delay shrinks as the rate rises and never goes below 100; integer
                    // division drops the fraction. For example, 9600 gives 460800/9600 = 48, plus
                    // 100 = 148, and 115200 gives 4 + 100 = 104. It is computed even when Open
                    // failed.
                    ReadDelay = 460800 / com.BaudRate + 100;//波特率不超过57600f时的1Byte传输延时
                    // WriteDelay uses the same formula, so both delays always hold the same value
                    // after this handler.
                    WriteDelay = 460800/ com.BaudRate + 100;//波特率不超过57600f时的1Byte传输延时
                    // The command buttons are disabled after every reopen attempt, whether or not
                    // Open succeeded.
                    Button_Factory.Enabled = false;
                    Button_EEPSAV.Enabled = false;
                    Button_Action.Enabled = false;
                    Button_ServoCDN.Enabled = false;
                    Button_Send.Enabled = false;
                    Button_SetID.Enabled = false;
                } 
            }
        }

        /// <summary>
        /// Keeps Text_ID valid for the other handlers that convert it with Convert.ToByte. Text
        /// that fails regex, or lies outside IdMin..IdMax, is replaced by IdDefault.
        /// </summary>
        private void Text_ID_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_ID.Text)) { Text_ID.Text = Convert.ToString(IdDefault); }
            else
            {
                // The range check runs only after regex has matched, so Convert.ToInt16 only sees
                // text the pattern accepts.
                if (Convert.ToInt16(Text_ID.Text) < IdMin || Convert.ToInt16(Text_ID.Text) > IdMax) { Text_ID.Text = Convert.ToString(IdDefault); }
            }
        }

        /// <summary>
        /// Only regex is checked here, with no range. Text that does not match falls back to
        /// PWMCycleDefault.
        /// </summary>
        private void Text_PWM_Cycle_TextChanged(object sender, EventArgs e)
        {
            if (!regex.IsMatch(Text_PWM_Cycle.Text)) { Text_PWM_Cycle.Text = Convert.ToString(PWMCycleDefault); }
        }

        /// <summary>
        /// Hovering over the channel 1 index label turns it red and shows a hint that clicking will
        /// stop channel 1's PWM output. MouseLeave undoes both.
        /// </summary>
        private void Index_PCH1_MouseHover(object sender, EventArgs e)
        {
            Index_PCH1.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道1的PWM信号将停止输出";
        }

        /// <summary>
        /// Restores the white label colour and clears the message that the hover set.
        /// </summary>
        private void Index_PCH1_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH1.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        private void Index_PCH2_MouseHover(object sender, EventArgs e)
        {
            Index_PCH2.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道2的PWM信号将停止输出";
        }

        private void Index_PCH2_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH2.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        /// <summary>
        /// Channel 3 index label hint, in the same style as channel 1.
        /// </summary>
        private void Index_PCH3_MouseHover(object sender, EventArgs e)
        {
            Index_PCH3.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道3的PWM信号将停止输出";
        }

        private void Index_PCH3_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH3.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        private void Index_PCH4_MouseHover(object sender, EventArgs e)
        {
            Index_PCH4.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道4的PWM信号将停止输出";
        }

        private void Index_PCH4_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH4.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        private void Index_PCH5_MouseHover(object sender, EventArgs e)
        {
            Index_PCH5.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道5的PWM信号将停止输出";
        }

        private void Index_PCH5_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH5.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        /// <summary>
        /// Channel 6 hover: red label and the stop-output hint for channel 6.
        /// </summary>
        private void Index_PCH6_MouseHover(object sender, EventArgs e)
        {
            Index_PCH6.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道6的PWM信号将停止输出";
        }

        private void Index_PCH6_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH6.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        private void Index_PCH7_MouseHover(object sender, EventArgs e)
        {
            Index_PCH7.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道7的PWM信号将停止输出";
        }

        private void Index_PCH7_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH7.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        private void Index_PCH8_MouseHover(object sender, EventArgs e)
        {
            Index_PCH8.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道8的PWM信号将停止输出";
        }

        private void Index_PCH8_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH8.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        /// <summary>
        /// Channel 9 index label hint.
        /// </summary>
        private void Index_PCH9_MouseHover(object sender, EventArgs e)
        {
            Index_PCH9.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道9的PWM信号将停止输出";
        }

        private void Index_PCH9_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH9.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        private void Index_PCH10_MouseHover(object sender, EventArgs e)
        {
            Index_PCH10.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道10的PWM信号将停止输出";
        }

        private void Index_PCH10_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH10.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        private void Index_PCH11_MouseHover(object sender, EventArgs e)
        {
            Index_PCH11.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道11的PWM信号将停止输出";
        }

        private void Index_PCH11_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH11.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        /// <summary>
        /// Channel 12 hover: red label and hint text.
        /// </summary>
        private void Index_PCH12_MouseHover(object sender, EventArgs e)
        {
            Index_PCH12.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道12的PWM信号将停止输出";
        }

        private void Index_PCH12_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH12.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        private void Index_PCH13_MouseHover(object sender, EventArgs e)
        {
            Index_PCH13.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道13的PWM信号将停止输出";
        }

        private void Index_PCH13_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH13.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        private void Index_PCH14_MouseHover(object sender, EventArgs e)
        {
            Index_PCH14.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道14的PWM信号将停止输出";
        }

        private void Index_PCH14_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH14.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        /// <summary>
        /// Channel 15 index label hint.
        /// </summary>
        private void Index_PCH15_MouseHover(object sender, EventArgs e)
        {
            Index_PCH15.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道15的PWM信号将停止输出";
        }

        private void Index_PCH15_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH15.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        private void Index_PCH16_MouseHover(object sender, EventArgs e)
        {
            Index_PCH16.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道16的PWM信号将停止输出";
        }

        private void Index_PCH16_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH16.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        private void Index_PCH17_MouseHover(object sender, EventArgs e)
        {
            Index_PCH17.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道17的PWM信号将停止输出";
        }

        private void Index_PCH17_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH17.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        /// <summary>
        /// Channel 18 hover: red label and stop-output hint.
        /// </summary>
        private void Index_PCH18_MouseHover(object sender, EventArgs e)
        {
            Index_PCH18.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道18的PWM信号将停止输出";
        }

        private void Index_PCH18_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH18.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        private void Index_PCH19_MouseHover(object sender, EventArgs e)
        {
            Index_PCH19.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道19的PWM信号将停止输出";
        }

        private void Index_PCH19_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH19.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        private void Index_PCH20_MouseHover(object sender, EventArgs e)
        {
            Index_PCH20.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道20的PWM信号将停止输出";
        }

        private void Index_PCH20_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH20.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        /// <summary>
        /// Channel 21 index label hint.
        /// </summary>
        private void Index_PCH21_MouseHover(object sender, EventArgs e)
        {
            Index_PCH21.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道21的PWM信号将停止输出";
        }

        private void Index_PCH21_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH21.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        private void Index_PCH22_MouseHover(object sender, EventArgs e)
        {
            Index_PCH22.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道22的PWM信号将停止输出";
        }

        private void Index_PCH22_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH22.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        private void Index_PCH23_MouseHover(object sender, EventArgs e)
        {
            Index_PCH23.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道23的PWM信号将停止输出";
        }

        /// <summary>
        /// Clears the channel 23 hint and restores the white label.
        /// </summary>
        private void Index_PCH23_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH23.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            Messages.Text = "";
        }

        /// <summary>
        /// Channel 24 hover: red label and the stop-output hint for channel 24.
        /// </summary>
        private void Index_PCH24_MouseHover(object sender, EventArgs e)
        {
            Index_PCH24.ForeColor = Color.FromArgb(0xE6, 0x00, 0x00);
            Messages.Text = "点击，通道24的PWM信号将停止输出";
        }
    }
}
