/*
 * Keeps speed channels 19–24 in step between each vertical scrollbar and its text box, and stores
 * every accepted value in Parameter before sending the channel set unless a pending IsLoad count
 * absorbs the send. It also plays a sound when the pointer rests on any channel scrollbar, and
 * turns the write, transmit, baud and soft-start scrollbars into two-position switches. Each
 * switch writes 0 or 20 into its text box; that text change sends the matching command to the
 * servo addressed by Text_ID, then enables or disables the dependent controls. Further handlers
 * check the ID and PWM-cycle text, reopen the serial port when the baud-rate text changes, and
 * show hints for the CH1–CH23 index labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenvoVel
{
    public partial class SoftServo_B24CH_EN
    {
        /// <summary>
        /// Text is the entry point for a channel value: scrolling writes here, and this handler
        /// checks the text, moves the scrollbar, stores Velocity19 and decides whether to send.
        /// Text the regex rejects, or a number below SubMin or above SubMax, is replaced by SubMin,
        /// so an over-range entry drops to the minimum rather than to SubMax.
        /// </summary>
        private void Text_SCH19_TextChanged(System.Object sender, EventArgs e)
        {
            // Setting Text to a different string inside this handler raises TextChanged again, so
            // the replacement value runs through these checks in a nested call before this call
            // carries on.
            if (regex.IsMatch(Text_SCH19.Text) == false)
                Text_SCH19.Text = Convert.ToString(SubMin);
            else
                if (Convert.ToInt16(Text_SCH19.Text) < SubMin || Convert.ToInt16(Text_SCH19.Text) > SubMax)
                Text_SCH19.Text = Convert.ToString(SubMin);
            else VSB_SCH19.Value = Convert.ToInt16(Text_SCH19.Text);
            // Velocity19 takes whatever the text holds after the checks, either the entered number
            // or SubMin.
            Parameter.Velocity19 = Convert.ToByte(Text_SCH19.Text);
            // IsLoad works as a countdown: while it is above zero, each text change uses up one
            // count instead of calling SendDataBulk, and sending starts again once it reaches 0.
            if (this.IsLoad == 0)
                this.SendDataBulk();
            else
                this.IsLoad--;
        }
        /// <summary>
        /// Hovering gives this scrollbar focus and paints its backing panel white, marking which
        /// channel is active.
        /// </summary>
        private void VSB_SCH20_MouseEnter(System.Object sender, EventArgs e)
        {
            VSB_SCH20.Focus();
            Back_SCH20.BackColor = Color.FromArgb(255, 255, 255);
        }
        /// <summary>
        /// Leaving moves focus to Banner, so this scrollbar no longer holds focus, and restores the
        /// panel to the (85, 107, 47) color used by the other channels.
        /// </summary>
        private void VSB_SCH20_MouseLeave(System.Object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH20.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// Scrolling only rewrites the text; validation, storage in Parameter and sending all
        /// happen in Text_SCH20_TextChanged.
        /// </summary>
        private void VSB_SCH20_Scroll(System.Object sender, ScrollEventArgs e)
        {
            Text_SCH20.Text = Convert.ToString(VSB_SCH20.Value);
        }
        /// <summary>
        /// Same check, store and send sequence as channel 19, storing into Velocity20 and sharing
        /// the IsLoad countdown.
        /// </summary>
        private void Text_SCH20_TextChanged(System.Object sender, EventArgs e)
        {
            if (regex.IsMatch(Text_SCH20.Text) == false)
                Text_SCH20.Text = Convert.ToString(SubMin);
            else
                if (Convert.ToInt16(Text_SCH20.Text) < SubMin || Convert.ToInt16(Text_SCH20.Text) > SubMax)
                Text_SCH20.Text = Convert.ToString(SubMin);
            else VSB_SCH20.Value = Convert.ToInt16(Text_SCH20.Text);
            Parameter.Velocity20 = Convert.ToByte(Text_SCH20.Text);
            if (this.IsLoad == 0)
                this.SendDataBulk();
            else
                this.IsLoad--;
        }
        /// <summary>
        /// Focus and highlight handling identical to channel 20, for channel 21.
        /// </summary>
        private void VSB_SCH21_MouseEnter(System.Object sender, EventArgs e)
        {
            VSB_SCH21.Focus();
            Back_SCH21.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_SCH21_MouseLeave(System.Object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH21.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// Scroll feeds Text_SCH21, which does the checking and sending.
        /// </summary>
        private void VSB_SCH21_Scroll(System.Object sender, ScrollEventArgs e)
        {
            Text_SCH21.Text = Convert.ToString(VSB_SCH21.Value);
        }
        /// <summary>
        /// Same check, store and send sequence as channel 19, storing into Velocity21.
        /// </summary>
        private void Text_SCH21_TextChanged(System.Object sender, EventArgs e)
        {
            if (regex.IsMatch(Text_SCH21.Text) == false)
                Text_SCH21.Text = Convert.ToString(SubMin);
            else
                if (Convert.ToInt16(Text_SCH21.Text) < SubMin || Convert.ToInt16(Text_SCH21.Text) > SubMax)
                Text_SCH21.Text = Convert.ToString(SubMin);
            else VSB_SCH21.Value = Convert.ToInt16(Text_SCH21.Text);
            Parameter.Velocity21 = Convert.ToByte(Text_SCH21.Text);
            if (this.IsLoad == 0)
                this.SendDataBulk();
            else
                this.IsLoad--;
        }
        /// <summary>
        /// Focus and highlight handling identical to channel 20, for channel 22.
        /// </summary>
        private void VSB_SCH22_MouseEnter(System.Object sender, EventArgs e)
        {
            VSB_SCH22.Focus();
            Back_SCH22.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_SCH22_MouseLeave(System.Object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH22.BackColor = Color.FromArgb(85, 107, 47);
        }
        private void VSB_SCH22_Scroll(System.Object sender, ScrollEventArgs e)
        {
            Text_SCH22.Text = Convert.ToString(VSB_SCH22.Value);
        }
        /// <summary>
        /// Same check, store and send sequence as channel 19, storing into Velocity22.
        /// </summary>
        private void Text_SCH22_TextChanged(System.Object sender, EventArgs e)
        {
            if (regex.IsMatch(Text_SCH22.Text) == false)
                Text_SCH22.Text = Convert.ToString(SubMin);
            else
                if (Convert.ToInt16(Text_SCH22.Text) < SubMin || Convert.ToInt16(Text_SCH22.Text) > SubMax)
                Text_SCH22.Text = Convert.ToString(SubMin);
            else VSB_SCH22.Value = Convert.ToInt16(Text_SCH22.Text);
            Parameter.Velocity22 = Convert.ToByte(Text_SCH22.Text);
            if (this.IsLoad == 0)
                this.SendDataBulk();
            else
                this.IsLoad--;
        }
        /// <summary>
        /// Focus and highlight handling identical to channel 20, for channel 23.
        /// </summary>
        private void VSB_SCH23_MouseEnter(System.Object sender, EventArgs e)
        {
            VSB_SCH23.Focus();
            Back_SCH23.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_SCH23_MouseLeave(System.Object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH23.BackColor = Color.FromArgb(85, 107, 47);
        }
        private void VSB_SCH23_Scroll(System.Object sender, ScrollEventArgs e)
        {
            Text_SCH23.Text = Convert.ToString(VSB_SCH23.Value);
        }
        /// <summary>
        /// Same check, store and send sequence as channel 19, storing into Velocity23.
        /// </summary>
        private void Text_SCH23_TextChanged(System.Object sender, EventArgs e)
        {
            if (regex.IsMatch(Text_SCH23.Text) == false)
                Text_SCH23.Text = Convert.ToString(SubMin);
            else
                if (Convert.ToInt16(Text_SCH23.Text) < SubMin || Convert.ToInt16(Text_SCH23.Text) > SubMax)
                Text_SCH23.Text = Convert.ToString(SubMin);
            else VSB_SCH23.Value = Convert.ToInt16(Text_SCH23.Text);
            Parameter.Velocity23 = Convert.ToByte(Text_SCH23.Text);
            if (this.IsLoad == 0)
                this.SendDataBulk();
            else
                this.IsLoad--;
        }
        /// <summary>
        /// Focus and highlight handling identical to channel 20, for channel 24.
        /// </summary>
        private void VSB_SCH24_MouseEnter(System.Object sender, EventArgs e)
        {
            VSB_SCH24.Focus();
            Back_SCH24.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_SCH24_MouseLeave(System.Object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH24.BackColor = Color.FromArgb(85, 107, 47);
        }
        private void VSB_SCH24_Scroll(System.Object sender, ScrollEventArgs e)
        {
            Text_SCH24.Text = Convert.ToString(VSB_SCH24.Value);
        }
        /// <summary>
        /// Same check, store and send sequence as channel 19, storing into Velocity24; a single
        /// IsLoad count covers all channels, so a change on any channel uses it up.
        /// </summary>
        private void Text_SCH24_TextChanged(System.Object sender, EventArgs e)
        {
            if (regex.IsMatch(Text_SCH24.Text) == false)
                Text_SCH24.Text = Convert.ToString(SubMin);
            else
                if (Convert.ToInt16(Text_SCH24.Text) < SubMin || Convert.ToInt16(Text_SCH24.Text) > SubMax)
                Text_SCH24.Text = Convert.ToString(SubMin);
            else VSB_SCH24.Value = Convert.ToInt16(Text_SCH24.Text);
            Parameter.Velocity24 = Convert.ToByte(Text_SCH24.Text);
            if (this.IsLoad == 0)
                this.SendDataBulk();
            else
                this.IsLoad--;
        }
        /// <summary>
        /// MouseHover is raised after the pointer has rested on the control, so SlipSound plays
        /// once per pause and not on every mouse move; the same handler body repeats for every PCH
        /// and SCH scrollbar.
        /// </summary>
        private void VSB_PCH1_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH2_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH3_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH4_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH5_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH6_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH7_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH8_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH9_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH10_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH11_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH12_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH13_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH14_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH15_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH16_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH17_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH18_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH19_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH20_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH21_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH22_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH23_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_PCH24_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        /// <summary>
        /// The SCH scrollbars use the same hover sound as the PCH ones.
        /// </summary>
        private void VSB_SCH1_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH2_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH3_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH4_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH5_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH6_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH7_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH8_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH9_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH10_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH11_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH12_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH13_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH14_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH15_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH16_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH17_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH18_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH19_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH20_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH21_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH22_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH23_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        private void VSB_SCH24_MouseHover(System.Object sender, EventArgs e)
        {
            SlipSound.Play();
        }
        /// <summary>
        /// Any scrollbar position collapses to one of two states: 0 through 9 snaps to 0, and 10 or
        /// more snaps to 20, so a drag to 12 ends at 20.
        /// </summary>
        private void HSB_WriteMode_ValueChanged(System.Object sender, EventArgs e)
        {
            // Assigning Value here raises ValueChanged again when the value actually changes, but
            // the second pass finds 0 or 20 and leaves it alone.
            if (this.HSB_WriteMode.Value < 10)
                this.HSB_WriteMode.Value = 0;
            else
                this.HSB_WriteMode.Value = 20;
            // Writing the text is what starts the mode command, through
            // Text_WriteMode_TextChanged.
            this.Text_WriteMode.Text = Convert.ToString(this.HSB_WriteMode.Value);
        }
        /// <summary>
        /// Same 0/20 snapping as the write-mode switch; the text change sends the transmission
        /// command.
        /// </summary>
        private void HSB_TransmitMode_ValueChanged(System.Object sender, EventArgs e)
        {
            if (this.HSB_TransmitMode.Value < 10)
                this.HSB_TransmitMode.Value = 0;
            else
                this.HSB_TransmitMode.Value = 20;
            this.Text_TransmitMode.Text = Convert.ToString(this.HSB_TransmitMode.Value);
        }
        /// <summary>
        /// The baud-mode switch snaps like the others, but once it reaches 20 the control is
        /// disabled, so this handler cannot move it back.
        /// </summary>
        private void HSB_BaudMode_ValueChanged(System.Object sender, EventArgs e)
        {
            if (this.HSB_BaudMode.Value < 10)
                this.HSB_BaudMode.Value = 0;
            else
            {
                this.HSB_BaudMode.Value = 20;
                // Disabling happens here even before the baud command is sent, so a failed send in
                // Text_BaudMode_TextChanged still leaves the scrollbar locked.
                this.HSB_BaudMode.Enabled = false;
            }
            this.Text_BaudMode.Text = Convert.ToString(this.HSB_BaudMode.Value);
        }
        /// <summary>
        /// Same 0/20 snapping; the text change sends the soft-start or conventional-start command.
        /// </summary>
        private void HSB_SoftStart_ValueChanged(System.Object sender, EventArgs e)
        {
            if (this.HSB_SoftStart.Value < 10)
                this.HSB_SoftStart.Value = 0;
            else
                this.HSB_SoftStart.Value = 20;
            this.Text_SoftStart.Text = Convert.ToString(this.HSB_SoftStart.Value);
        }
        /// <summary>
        /// Unlike the other switches, this one sends through CommandSendPrivate, and neither branch
        /// enables or disables any other control.
        /// </summary>
        private void Text_SoftStart_TextChanged(System.Object sender, EventArgs e)
        {
            // "0" selects soft start and any other text selects conventional start. The command
            // is sent once. If CommandSendPrivate does not return 0, a failure message is shown
            // and the handler returns.
            if (this.Text_SoftStart.Text == "0")
            {
                // The target address comes from Text_ID, which Text_ID_TextChanged keeps inside
                // IdMin..IdMax.
                if (this.CommandSendPrivate(Convert.ToByte(this.Text_ID.Text), CMD_BEGIN_FIGURE) != 0) { this.Messages.Text = "Failure to enable the Soft-Start mode"; return; }
                this.HSB_SoftStart.Value = 0;
                this.Messages.Text = "Enable the Soft-Start mode";
            }
            else
            {
                if (this.CommandSendPrivate(Convert.ToByte(this.Text_ID.Text), CMD_BEGIN_CUNSTOM) != 0) { this.Messages.Text = "Failure to enable the Conventional-Start mode"; return; }
                this.HSB_SoftStart.Value = 20;
                this.Messages.Text = "Enable the Conventional-Start mode";
            }
        }
        /// <summary>
        /// Only the 20 side has any effect on the servo; this is the single place that sends
        /// SPID_BB.
        /// </summary>
        private void Text_BaudMode_TextChanged(System.Object sender, EventArgs e)
        {
            // Returning to "0" sends nothing. Only the switch to 20 sends SPID_BB, once, and then
            // locks the control. If the send does not return 0, a failure message is shown and
            // the handler returns with the control unchanged.
            if (this.Text_BaudMode.Text == "0")
                this.HSB_BaudMode.Value = 0;
            else
            {
                // The send happens before the value and lock are set, so a failure leaves the
                // scrollbar as set by HSB_BaudMode_ValueChanged.
                if (this.CommandSendCommon(Convert.ToByte(this.Text_ID.Text), SPID_BB) != 0) { this.Messages.Text = "Failure to set the baud-rate mode"; return; }
                this.HSB_BaudMode.Value = 20;
                this.HSB_BaudMode.Enabled = false;
            }
        }
        /// <summary>
        /// "0" selects bulk transmission and any other text selects control transmission, each
        /// sending its own command through CommandSendCommon.
        /// </summary>
        private void Text_TransmitMode_TextChanged(System.Object sender, EventArgs e)
        {
            // Bulk transmission: SPID_DM is sent once. If it does not return 0, a failure message
            // is shown and the handler returns. Otherwise every control that issues single
            // commands or edits PWM limits is disabled, leaving only the speed channels active.
            if (this.Text_TransmitMode.Text == "0")
            {
                // All enabling and disabling below happens only after the command returns 0, so a
                // failed switch leaves the controls as they were.
                if (this.CommandSendCommon(Convert.ToByte(this.Text_ID.Text), SPID_DM) != 0) { this.Messages.Text = "Failure to enable the Bulk-Transmission mode"; return; }
                this.HSB_TransmitMode.Value = 0;
                this.Button_Factory.Enabled = false;
                this.Button_EEPSAV.Enabled = false;
                this.Button_ServoCDN.Enabled = false;
                this.Button_Send.Enabled = false;
                this.Button_SetID.Enabled = false;
                this.HSB_WriteMode.Enabled = false;
                this.HSB_SoftStart.Enabled = false;
                this.HSB_BaudMode.Enabled = false;
                this.Text_PWM_Cycle.Enabled = false;
                this.Text_PWM_Min.Enabled = false;
                this.Text_PWM_Max.Enabled = false;
                this.Messages.Text = "Enable the Bulk-Transmission mode";
            }
            else
            {
                // Control transmission turns back on everything the bulk branch turned off, apart
                // from the baud switch, which has its own rule.
                if (this.CommandSendCommon(Convert.ToByte(this.Text_ID.Text), SPID_DC) != 0) { this.Messages.Text = "Failure to enable the Control-Transmission mode"; return; }
                this.HSB_TransmitMode.Value = 20;
                this.Button_Factory.Enabled = true;
                this.Button_EEPSAV.Enabled = true;
                this.Button_ServoCDN.Enabled = true;
                this.Button_Send.Enabled = true;
                this.Button_SetID.Enabled = true;
                this.HSB_WriteMode.Enabled = true;
                this.HSB_SoftStart.Enabled = true;
                // Once the baud mode has been set to 20 its switch stays locked, because it is
                // re-enabled only while Text_BaudMode still reads "0".
                if (this.Text_BaudMode.Text == "0")
                    this.HSB_BaudMode.Enabled = true;
                this.Text_PWM_Cycle.Enabled = true;
                this.Text_PWM_Min.Enabled = true;
                this.Text_PWM_Max.Enabled = true;
                this.Messages.Text = "Enable the Control-Transmission mode";
            }
        }
        /// <summary>
        /// Write mode controls whether the transmission switch can be used: only real-time write
        /// makes it available.
        /// </summary>
        private void Text_WriteMode_TextChanged(System.Object sender, EventArgs e)
        {
            // Real-time write re-enables the transmission switch and disables Button_Perform.
            // Non-real-time write locks the transmission switch in its current state. Each command
            // is sent once. If it does not return 0, a failure message is shown and the handler
            // returns.
            if (this.Text_WriteMode.Text == "0")
            {
                if (this.CommandSendCommon(Convert.ToByte(this.Text_ID.Text), SPID_CE) != 0) { this.Messages.Text = "Failure to enable the Real-Time-Write mode"; return; }
                this.HSB_WriteMode.Value = 0;
                this.HSB_TransmitMode.Enabled = true;
                // Button_Perform is turned off here, but the non-real-time branch does not turn it
                // back on.
                this.Button_Perform.Enabled = false;
                this.Messages.Text = "Enable the Real-Time-Write mode";
            }
            else
            {
                if (this.CommandSendCommon(Convert.ToByte(this.Text_ID.Text), SPID_AE) != 0) { this.Messages.Text = "Failure to enable the Non-Real-Time-Write mode"; return; }
                this.HSB_WriteMode.Value = 20;
                // Locking the transmission switch freezes whichever transmission mode is active
                // when non-real-time write is chosen.
                this.HSB_TransmitMode.Enabled = false;
                this.Messages.Text = "Enable the Non-Real-Time-Write mode";
            }
        }
        /// <summary>
        /// Reconfigures the serial port whenever the baud-rate text changes and names a usable
        /// rate; the text the regex rejects is first replaced by BaudRateDefault, and that change
        /// runs this handler again.
        /// </summary>
        private void Text_BaudRate_TextChanged(System.Object sender, EventArgs e)
        {
            if (this.regex.IsMatch(this.Text_BaudRate.Text) == false)
                this.Text_BaudRate.Text = Convert.ToString(BaudRateDefault);
            // With no port name selected, nothing is opened and the rate is only checked.
            if (this.SerialPort.Text != string.Empty)
            {
                // The port is reconfigured only when the rate is within BaudRateMin..BaudRateMax
                // and differs from the current one, or the port is closed. Re-entering the same
                // rate on an open port does nothing, and an out-of-range rate leaves the text
                // unchanged.
                if (Convert.ToInt32(this.Text_BaudRate.Text) >= BaudRateMin && Convert.ToInt32(this.Text_BaudRate.Text) <= BaudRateMax && (this.com.BaudRate != Convert.ToInt32(this.Text_BaudRate.Text) || !this.com.IsOpen))
                {
                    // An open port is emptied and closed before its settings change, and
                    // FlagIsComOpen is cleared to match.
                    if (this.com.IsOpen)
                    {
                        this.com.DiscardInBuffer();
                        this.com.Close();
                        this.FlagIsComOpen = 0;
                    }
                    // The port is always set up as 8 data bits, no parity and one stop bit, with
                    // 4096-byte read and write buffers; only the name and rate come from the form.
                    this.com.PortName = this.SerialPort.Text;
                    this.com.BaudRate = Convert.ToInt32(this.Text_BaudRate.Text);
                    this.com.DataBits = 8;
                    this.com.Parity = System.IO.Ports.Parity.None;
                    this.com.StopBits = System.IO.Ports.StopBits.One;
                    this.com.ReadBufferSize = 4096;
                    this.com.WriteBufferSize = 4096;
                    // If Open throws, the in-use message is shown and FlagIsComOpen stays 0 for a
                    // port closed just above; on success the input buffer is emptied and the flag
                    // set to 1.
                    try { this.com.Open(); while (!this.com.IsOpen) ; this.com.DiscardInBuffer(); this.FlagIsComOpen = 1; }
                    catch { this.Messages.Text = "Serial Port '"; this.Messages.Text += this.SerialPort.Text; this.Messages.Text += "' is already in use"; }
                    // Both delays shrink as the rate rises, using integer division plus a fixed
                    // 100: at 115200 the delay is 4 + 100 = 104, and at 9600 it is 48 + 100 = 148.
                    this.ReadDelay = (460800 / this.com.BaudRate) + 100;
                    this.WriteDelay = (460800 / this.com.BaudRate) + 100;
                    // After any reconfiguration, even a failed open, the command buttons are
                    // disabled; Button_Perform is included here, unlike in the transmit-mode
                    // handler.
                    this.Button_Factory.Enabled = false;
                    this.Button_EEPSAV.Enabled = false;
                    this.Button_Perform.Enabled = false;
                    this.Button_ServoCDN.Enabled = false;
                    this.Button_Send.Enabled = false;
                    this.Button_SetID.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Keeps the servo ID that every command handler converts with Convert.ToByte within
        /// IdMin..IdMax.
        /// </summary>
        private void Text_ID_TextChanged(System.Object sender, EventArgs e)
        {
            // Rejected text and out-of-range numbers both fall back to IdDefault, not to the
            // nearest limit; the replacement runs this handler again.
            if (this.regex.IsMatch(this.Text_ID.Text) == false)
                this.Text_ID.Text = Convert.ToString(IdDefault);
            else
                if (Convert.ToInt16(this.Text_ID.Text) < IdMin || Convert.ToInt16(this.Text_ID.Text) > IdMax)
                this.Text_ID.Text = Convert.ToString(IdDefault);
        }
        /// <summary>
        /// The PWM cycle text is only checked against the regex; no range check is applied here.
        /// </summary>
        private void Text_PWM_Cycle_TextChanged(System.Object sender, EventArgs e)
        {
            if (this.regex.IsMatch(this.Text_PWM_Cycle.Text) == false)
                this.Text_PWM_Cycle.Text = Convert.ToString(PWMCycleDefault);
        }
        /// <summary>
        /// Hovering over the CH1 index label turns it red and shows a hint in Messages; the same
        /// pattern repeats for every index label through CH23.
        /// </summary>
        private void Index_PCH1_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH1.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH1's periodic PWM signal will be terminated";
        }
        /// <summary>
        /// Leaving restores white text and clears Messages, which also wipes any mode or
        /// serial-port status shown there.
        /// </summary>
        private void Index_PCH1_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH1.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        /// <summary>
        /// Same hover hint as CH1, for channel 2.
        /// </summary>
        private void Index_PCH2_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH2.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH2's periodic PWM signal will be terminated";
        }
        private void Index_PCH2_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH2.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        private void Index_PCH3_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH3.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH3's periodic PWM signal will be terminated";
        }
        private void Index_PCH3_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH3.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        private void Index_PCH4_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH4.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH4's periodic PWM signal will be terminated";
        }
        private void Index_PCH4_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH4.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        private void Index_PCH5_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH5.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH5's periodic PWM signal will be terminated";
        }
        private void Index_PCH5_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH5.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        private void Index_PCH6_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH6.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH6's periodic PWM signal will be terminated";
        }
        private void Index_PCH6_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH6.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        /// <summary>
        /// Same hover hint as CH1, for channel 7.
        /// </summary>
        private void Index_PCH7_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH7.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH7's periodic PWM signal will be terminated";
        }
        private void Index_PCH7_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH7.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        private void Index_PCH8_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH8.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH8's periodic PWM signal will be terminated";
        }
        private void Index_PCH8_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH8.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        private void Index_PCH9_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH9.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH9's periodic PWM signal will be terminated";
        }
        private void Index_PCH9_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH9.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        private void Index_PCH10_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH10.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH10's periodic PWM signal will be terminated";
        }
        private void Index_PCH10_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH10.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        private void Index_PCH11_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH11.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH11's periodic PWM signal will be terminated";
        }
        private void Index_PCH11_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH11.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        /// <summary>
        /// Same hover hint as CH1, for channel 12.
        /// </summary>
        private void Index_PCH12_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH12.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH12's periodic PWM signal will be terminated";
        }
        private void Index_PCH12_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH12.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        private void Index_PCH13_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH13.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH13's periodic PWM signal will be terminated";
        }
        private void Index_PCH13_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH13.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        private void Index_PCH14_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH14.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH14's periodic PWM signal will be terminated";
        }
        private void Index_PCH14_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH14.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        private void Index_PCH15_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH15.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH15's periodic PWM signal will be terminated";
        }
        private void Index_PCH15_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH15.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        private void Index_PCH16_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH16.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH16's periodic PWM signal will be terminated";
        }
        private void Index_PCH16_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH16.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        /// <summary>
        /// Same hover hint as CH1, for channel 17.
        /// </summary>
        private void Index_PCH17_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH17.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH17's periodic PWM signal will be terminated";
        }
        private void Index_PCH17_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH17.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        private void Index_PCH18_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH18.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH18's periodic PWM signal will be terminated";
        }
        private void Index_PCH18_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH18.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        private void Index_PCH19_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH19.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH19's periodic PWM signal will be terminated";
        }
        private void Index_PCH19_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH19.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        private void Index_PCH20_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH20.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH20's periodic PWM signal will be terminated";
        }
        private void Index_PCH20_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH20.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        private void Index_PCH21_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH21.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH21's periodic PWM signal will be terminated";
        }
        private void Index_PCH21_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH21.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        private void Index_PCH22_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH22.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH22's periodic PWM signal will be terminated";
        }
        private void Index_PCH22_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH22.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
        /// <summary>
        /// Same hover hint as CH1, for channel 23.
        /// </summary>
        private void Index_PCH23_MouseHover(System.Object sender, EventArgs e)
        {
            Index_PCH23.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text = "Click it, the CH23's periodic PWM signal will be terminated";
        }
        /// <summary>
        /// Leaving clears Messages just as the CH1 label does.
        /// </summary>
        private void Index_PCH23_MouseLeave(System.Object sender, EventArgs e)
        {
            Index_PCH23.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text = "";
        }
    }
}
