/*
 * Handles the events of a serial servo-controller form: the speed bars and boxes for channels 6 to
 * 10, four two-position mode switches, the baud-rate box that reopens the serial port, input
 * checks, and hover hints. A speed change moves from scroll bar to text box, is checked in
 * TextChanged, is stored in a Parameter field, and then goes to SendDataBulk unless the IsLoad
 * counter says to hold it back. A mode switch moves from the bar's ValueChanged, which snaps it to
 * 0 or 20, to the text box. The text box's TextChanged sends the device command and sets the bar
 * again, so bar and text settle after one round trip. The handlers share Parameter, IsLoad, the
 * port object com, the Messages box, and Text_ID, whose text is parsed as the device address on
 * every command.
 */
namespace ZenvoVel
{
    using System;
    using System.Drawing;
    using System.IO.Ports;
    using System.Media;
    using System.Windows.Forms;

    public partial class SoftServo_B10CH_CN : Form
    {
        #region 修改 SCH6滑块 的滚动条值及UART控制
        /// <summary>
        /// Runs whenever Text_SCH6 changes, whether the text was typed, copied from the bar by the
        /// Scroll handler, or reset here. Text that fails regex, or falls outside SubMin..SubMax,
        /// is replaced by SubMin. Assigning Text raises this handler again for the new value before
        /// the outer call goes on. HSB_SCH6 is moved only from text that has passed both checks.
        /// </summary>
        private void Text_SCH6_TextChanged(object sender, EventArgs e)
        {   //合法性检测
            bool Flag;

            Flag = this.regex.IsMatch(this.Text_SCH6.Text); //合法性检测
            if (!Flag)
            {
                this.Text_SCH6.Text = Convert.ToString(SubMin);
            }
            else
            {
                // Both bounds are inclusive. For example, if SubMin were 10 and SubMax 200, the
                // text "5" or "201" would be replaced by "10", while "10" and "200" would pass and
                // move the bar.
                Flag = (Convert.ToInt16(this.Text_SCH6.Text) >= Convert.ToInt16(SubMin)) && (Convert.ToInt16(this.Text_SCH6.Text) <= Convert.ToInt16(SubMax));
                if (!Flag)
                {
                    this.Text_SCH6.Text = Convert.ToString(SubMin);
                }
                else
                {
                    this.HSB_SCH6.Value = Convert.ToInt16(this.Text_SCH6.Text);
                }
            }

            // The stored value is read back from the text after the checks, so it is either the
            // accepted value or SubMin. Convert.ToByte throws above 255, so SubMin..SubMax must
            // lie within 0..255 for this line to succeed.
            this.Parameter.Velocity6 = Convert.ToByte(this.Text_SCH6.Text);

            // IsLoad counts text changes that should update Parameter without reaching the device.
            // While it is above zero, each pass uses up one count and returns before sending. For
            // example, with IsLoad at 3, three changes are stored silently and the fourth one is
            // sent.
            Flag = this.IsLoad == 0;
            if (!Flag)
            {
                this.IsLoad--;
                return;
            }

            // Reached only when IsLoad is zero. Each such pass through the handler causes one bulk
            // send.
            this.SendDataBulk();
        }
        #endregion

        #region 修改 SCH7滑块 的滚动条值及UART控制
        /// <summary>
        /// Giving the bar focus while the pointer is over it sends keyboard input to this channel.
        /// The white backing marks the active channel.
        /// </summary>
        private void HSB_SCH7_MouseEnter(object sender, EventArgs e)
        {
            HSB_SCH7.Focus();
            Back_SCH7.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void HSB_SCH7_MouseLeave(object sender, EventArgs e)
        {
            // Focus moves to Banner so later key presses no longer change this bar, and the
            // backing goes back to dark olive green (85, 107, 47).
            Banner.Focus();
            Back_SCH7.BackColor = Color.FromArgb(85, 107, 47);
        }

        /// <summary>
        /// Scroll is raised by user action on the bar, not by code that sets Value. So the Value
        /// assignment in Text_SCH7_TextChanged does not come back here. Writing the text is what
        /// starts the check and the send.
        /// </summary>
        private void HSB_SCH7_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH7.Text = Convert.ToString(HSB_SCH7.Value);
        }

        /// <summary>
        /// Follows the same check, store and send path as channel 6, but fills Parameter.Velocity7.
        /// </summary>
        private void Text_SCH7_TextChanged(object sender, EventArgs e)
        {   //合法性检测
            bool Flag;

            Flag = this.regex.IsMatch(Text_SCH7.Text); //合法性检测
            if (!Flag)
            {
                Text_SCH7.Text = Convert.ToString(SubMin);
            }
            else
            {
                Flag = (Convert.ToInt16(Text_SCH7.Text) >= Convert.ToInt16(SubMin)) && (Convert.ToInt16(Text_SCH7.Text) <= Convert.ToInt16(SubMax));
                if (!Flag)
                {
                    Text_SCH7.Text = Convert.ToString(SubMin);
                }
                else
                {
                    HSB_SCH7.Value = Convert.ToInt16(Text_SCH7.Text);
                }
            }

            // The value is stored even when IsLoad holds back the send below, so Parameter always
            // matches the text shown.
            this.Parameter.Velocity7 = Convert.ToByte(this.Text_SCH7.Text);

            Flag = this.IsLoad == 0;
            if (!Flag)
            {
                // Uses up one pending silent update. The counter is shared by all speed channels,
                // so any channel's change can take it.
                this.IsLoad--;
                return;
            }

            this.SendDataBulk();
        }
        #endregion

        #region 修改 SCH8滑块 的滚动条值及UART控制
        /// <summary>
        /// Same focus and highlight behaviour as channel 7, for the channel 8 bar and its backing
        /// panel.
        /// </summary>
        private void HSB_SCH8_MouseEnter(object sender, EventArgs e)
        {
            HSB_SCH8.Focus();
            Back_SCH8.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void HSB_SCH8_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH8.BackColor = Color.FromArgb(85, 107, 47);
        }

        /// <summary>
        /// Copies the user's scroll position into the box. Text_SCH8_TextChanged then checks it and
        /// sends it.
        /// </summary>
        private void HSB_SCH8_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH8.Text = Convert.ToString(HSB_SCH8.Value);
        }

        /// <summary>
        /// Checks channel 8 text the same way as channel 6, then stores it in Parameter.Velocity8
        /// and sends unless IsLoad is pending.
        /// </summary>
        private void Text_SCH8_TextChanged(object sender, EventArgs e)
        {   //合法性检测
            bool Flag;

            Flag = this.regex.IsMatch(Text_SCH8.Text); //合法性检测
            if (!Flag)
            {
                Text_SCH8.Text = Convert.ToString(SubMin);
            }
            else
            {
                Flag = (Convert.ToInt16(Text_SCH8.Text) >= Convert.ToInt16(SubMin)) && (Convert.ToInt16(Text_SCH8.Text) <= Convert.ToInt16(SubMax));
                if (!Flag)
                {
                    Text_SCH8.Text = Convert.ToString(SubMin);
                }
                else
                {
                    HSB_SCH8.Value = Convert.ToInt16(Text_SCH8.Text);
                }
            }

            // Written after the checks, so a rejected entry leaves SubMin in Velocity8, not the
            // rejected number.
            this.Parameter.Velocity8 = Convert.ToByte(this.Text_SCH8.Text);

            Flag = this.IsLoad == 0;
            if (!Flag)
            {
                this.IsLoad--;
                return;
            }

            this.SendDataBulk();
        }
        #endregion

        #region 修改 SCH9滑块 的滚动条值及UART控制
        /// <summary>
        /// Highlights the channel 9 bar and takes focus, as for the other speed channels.
        /// </summary>
        private void HSB_SCH9_MouseEnter(object sender, EventArgs e)
        {
            HSB_SCH9.Focus();
            Back_SCH9.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void HSB_SCH9_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH9.BackColor = Color.FromArgb(85, 107, 47);
        }

        /// <summary>
        /// Fires only on user scrolling, so it cannot loop with the Value assignment in
        /// Text_SCH9_TextChanged.
        /// </summary>
        private void HSB_SCH9_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH9.Text = Convert.ToString(HSB_SCH9.Value);
        }

        /// <summary>
        /// Checks channel 9 text against regex and SubMin..SubMax, resets it to SubMin on failure,
        /// and otherwise moves HSB_SCH9.
        /// </summary>
        private void Text_SCH9_TextChanged(object sender, EventArgs e)
        {   //合法性检测
            bool Flag;

            Flag = this.regex.IsMatch(Text_SCH9.Text); //合法性检测
            if (!Flag)
            {
                Text_SCH9.Text = Convert.ToString(SubMin);
            }
            else
            {
                Flag = (Convert.ToInt16(Text_SCH9.Text) >= Convert.ToInt16(SubMin)) && (Convert.ToInt16(Text_SCH9.Text) <= Convert.ToInt16(SubMax));
                if (!Flag)
                {
                    Text_SCH9.Text = Convert.ToString(SubMin);
                }
                else
                {
                    HSB_SCH9.Value = Convert.ToInt16(Text_SCH9.Text);
                }
            }

            // Fills Velocity9 from the final text, then passes through the same IsLoad gate as the
            // other channels.
            Parameter.Velocity9 = Convert.ToByte(Text_SCH9.Text);

            Flag = this.IsLoad == 0;
            if (!Flag)
            {
                this.IsLoad--;
                return;
            }

            this.SendDataBulk();
        }
        #endregion

        #region 修改 SCH10滑块 的滚动条值及UART控制
        /// <summary>
        /// Highlights the channel 10 bar and gives it focus, in the same way as channels 7 to 9.
        /// </summary>
        private void HSB_SCH10_MouseEnter(object sender, EventArgs e)
        {
            HSB_SCH10.Focus();
            Back_SCH10.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void HSB_SCH10_MouseLeave(object sender, EventArgs e)
        {
            Banner.Focus();
            Back_SCH10.BackColor = Color.FromArgb(85, 107, 47);
        }

        private void HSB_SCH10_Scroll(object sender, ScrollEventArgs e)
        {
            Text_SCH10.Text = Convert.ToString(HSB_SCH10.Value);
        }

        /// <summary>
        /// Channel 10 version of the speed-text check. It stores the result in Parameter.Velocity10
        /// and sends a bulk update when IsLoad is zero.
        /// </summary>
        private void Text_SCH10_TextChanged(object sender, EventArgs e)
        {   //合法性检测
            bool Flag;

            Flag = this.regex.IsMatch(Text_SCH10.Text); //合法性检测
            if (!Flag)
            {
                Text_SCH10.Text = Convert.ToString(SubMin);
            }
            else
            {
                Flag = (Convert.ToInt16(Text_SCH10.Text) >= Convert.ToInt16(SubMin)) && (Convert.ToInt16(Text_SCH10.Text) <= Convert.ToInt16(SubMax));
                if (!Flag)
                {
                    Text_SCH10.Text = Convert.ToString(SubMin);
                }
                else
                {
                    HSB_SCH10.Value = Convert.ToInt16(Text_SCH10.Text);
                }
            }

            this.Parameter.Velocity10 = Convert.ToByte(this.Text_SCH10.Text);

            // A nonzero IsLoad turns this change into a silent update that only uses up one count.
            Flag = this.IsLoad == 0;
            if (!Flag)
            {
                this.IsLoad--;
                return;
            }

            this.SendDataBulk();
        }
        #endregion

        #region 光标悬于滚动条之上， 即报警
        /// <summary>
        /// Every PCH and SCH bar plays SlipSound when the pointer rests over it. The twenty hover
        /// handlers differ only in which bar raised the event.
        /// </summary>
        private void HSB_PCH1_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }

        private void HSB_PCH2_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }

        private void HSB_PCH3_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }

        private void HSB_PCH4_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }

        private void HSB_PCH5_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }

        private void HSB_PCH6_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }

        private void HSB_PCH7_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }

        private void HSB_PCH8_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }

        private void HSB_PCH9_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }

        private void HSB_PCH10_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }

        /// <summary>
        /// The SCH hover handlers use the same SlipSound object as the PCH handlers above.
        /// </summary>
        private void HSB_SCH1_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }

        private void HSB_SCH2_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }

        private void HSB_SCH3_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }

        private void HSB_SCH4_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }

        private void HSB_SCH5_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }

        private void HSB_SCH6_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }

        private void HSB_SCH7_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }

        private void HSB_SCH8_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }

        private void HSB_SCH9_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }

        private void HSB_SCH10_MouseHover(object sender, EventArgs e)
        {
            this.SlipSound.Play();
        }
        #endregion

        #region 调整 写模式
        /// <summary>
        /// Snaps the write-mode bar to one of two positions: below 10 becomes 0, and anything else
        /// becomes 20. For example, dragging to 7 gives 0 and dragging to 13 gives 20. The
        /// reassignment raises ValueChanged once more, but that pass leaves the value unchanged, so
        /// it stops. The text box then gets "0" or "20", and Text_WriteMode_TextChanged sends a
        /// device command only if that text actually changed.
        /// </summary>
        private void HSB_WriteMode_ValueChanged(object sender, EventArgs e)
        {
            if (this.HSB_WriteMode.Value < 10)
            {
                this.HSB_WriteMode.Value = 0;
            }
            else
            {
                HSB_WriteMode.Value = 20;
            }
            this.Text_WriteMode.Text = Convert.ToString(this.HSB_WriteMode.Value);
        }
        #endregion

        #region 调整 数据传输模式
        /// <summary>
        /// Same two-position snap. Text_TransmitMode_TextChanged reads "0" as bulk transfer and
        /// "20" as control transfer.
        /// </summary>
        private void HSB_TransmitMode_ValueChanged(object sender, EventArgs e)
        {
            if (this.HSB_TransmitMode.Value < 10)
            {
                this.HSB_TransmitMode.Value = 0;
            }
            else
            {
                HSB_TransmitMode.Value = 20;
            }
            this.Text_TransmitMode.Text = Convert.ToString(this.HSB_TransmitMode.Value);
        }
        #endregion

        #region 调整 波特率自动检测
        /// <summary>
        /// Unlike the other switches, reaching 20 also disables this bar, before the device has
        /// been asked to switch. Text_TransmitMode_TextChanged re-enables it only while
        /// Text_BaudMode is still "0".
        /// </summary>
        private void HSB_BaudMode_ValueChanged(object sender, EventArgs e)
        {
            if (this.HSB_BaudMode.Value < 10)
            {
                this.HSB_BaudMode.Value = 0;
            }
            else
            {
                HSB_BaudMode.Value = 20;
                this.HSB_BaudMode.Enabled = false;
            }
            this.Text_BaudMode.Text = Convert.ToString(this.HSB_BaudMode.Value);
        }
        #endregion

        #region 调整 软启动模式
        /// <summary>
        /// Same snap for soft start. Text_SoftStart_TextChanged reads "0" as soft start and "20" as
        /// conventional start.
        /// </summary>
        private void HSB_SoftStart_ValueChanged(object sender, EventArgs e)
        {
            if (this.HSB_SoftStart.Value < 10)
            {
                this.HSB_SoftStart.Value = 0;
            }
            else
            {
                HSB_SoftStart.Value = 20;
            }
            this.Text_SoftStart.Text = Convert.ToString(this.HSB_SoftStart.Value);
        }
        #endregion

        #region 同步设备相应区的状态
        private void Text_SoftStart_TextChanged(object sender, EventArgs e)
        {
            // Text "0" selects soft start and anything else selects conventional start. The device
            // command is sent once. If CommandSendPrivate does not return 0, the handler reports it
            // and returns.
            bool Flag = this.Text_SoftStart.Text == "0";
            if (Flag)
            {
                // The address is parsed from Text_ID on each send. Text_ID_TextChanged
                // keeps that text a digit string within IdMin..IdMax, or resets it to
                // IdDefault.
                Flag = !(this.CommandSendPrivate(Convert.ToByte(this.Text_ID.Text), CMD_BEGIN_FIGURE) == 0);
                if (Flag)
                {
                    this.Messages.Text = "使能软启动模式失败";
                    return;
                }

                // Setting the bar after a successful send keeps bar and text in agreement when the
                // text came from somewhere other than the bar. If the bar is already 0, no event
                // follows. Otherwise ValueChanged writes the same "0" back, which does not raise
                // TextChanged again.
                this.HSB_SoftStart.Value = 0;
                this.Messages.Text = "使能软启动模式";
            }
            else
            {
                // Any text other than "0" takes this branch, not only "20".
                Flag = !(this.CommandSendPrivate(Convert.ToByte(this.Text_ID.Text), CMD_BEGIN_CUNSTOM) == 0);
                if (Flag)
                {
                    this.Messages.Text = "使能传统启动模式失败";
                    return;
                }

                this.HSB_SoftStart.Value = 20;
                this.Messages.Text = "使能传统启动模式";
            }
        }
        #endregion

        #region 同步设备相应区的状态
        /// <summary>
        /// Turning baud detection off ("0") sends nothing to the device and only moves the bar.
        /// Turning it on sends SPID_BB once. If that fails, the failure is shown in Messages and
        /// the handler returns; otherwise the bar is locked.
        /// </summary>
        private void Text_BaudMode_TextChanged(object sender, EventArgs e)
        {
            bool Flag = (this.Text_BaudMode.Text == "0");
            if (Flag)
            {
                this.HSB_BaudMode.Value = 0;
            }
            else
            {

                // Baud detection uses CommandSendCommon, while soft start uses CommandSendPrivate.
                // Both take the address byte parsed from Text_ID.
                Flag = !(CommandSendCommon(Convert.ToByte(this.Text_ID.Text), SPID_BB) == 0);
                if (Flag)
                {
                    this.Messages.Text = "设置波特率模式失败";
                    return;
                }

                this.HSB_BaudMode.Value = 20;
                // Locking the bar here, as HSB_BaudMode_ValueChanged also does, means the user
                // cannot move the switch back to "0" from the form.
                this.HSB_BaudMode.Enabled = false;
            }
        }
        #endregion

        #region 同步设备相应区的状态
        /// <summary>
        /// "0" is bulk transfer. The device is switched first, and only then are the buttons and
        /// fields for single commands disabled. A failing send leaves the UI unchanged, because the
        /// handler returns first.
        /// </summary>
        private void Text_TransmitMode_TextChanged(object sender, EventArgs e)
        {
            bool Flag = (this.Text_TransmitMode.Text == "0");
            if (Flag)
            {
                // The device is switched with SPID_DM before any control is disabled, so a failed
                // send leaves every control usable.
                Flag = !(CommandSendCommon(Convert.ToByte(this.Text_ID.Text), SPID_DM) == 0);
                if (Flag)
                {
                    this.Messages.Text = "使能批量传输模式失败";
                    return;
                }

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


                this.Messages.Text = "使能批量传输模式";
            }
            else
            {
                // Control transfer uses SPID_DC. The controls are re-enabled only after this send
                // succeeds.
                Flag = !(CommandSendCommon(Convert.ToByte(this.Text_ID.Text), SPID_DC) == 0);
                if (Flag)
                {
                    this.Messages.Text = "使能控制传输模式失败";
                    return;
                }

                // Button_Action is not touched here. Its state is set by
                // Text_WriteMode_TextChanged and Text_BaudRate_TextChanged.
                this.HSB_TransmitMode.Value = 20;
                this.Button_Factory.Enabled = true;
                this.Button_EEPSAV.Enabled = true;
                this.Button_ServoCDN.Enabled = true;
                this.Button_Send.Enabled = true;
                this.Button_SetID.Enabled = true;
                this.HSB_WriteMode.Enabled = true;
                this.HSB_SoftStart.Enabled = true;

                // Once baud detection has been set to "20", its bar stays locked even when control
                // transfer unlocks the other controls.
                Flag = (this.Text_BaudMode.Text == "0");
                if(Flag)
                {
                    this.HSB_BaudMode.Enabled = true;
                }

                this.Text_PWM_Cycle.Enabled = true;
                this.Text_PWM_Min.Enabled = true;
                this.Text_PWM_Max.Enabled = true;


                this.Messages.Text = "使能控制传输模式";
            }
        }
        #endregion

        #region 同步设备相应区的状态
        /// <summary>
        /// Text "0" selects immediate write (SPID_CE), and any other text selects deferred write
        /// (SPID_AE). Immediate mode unlocks the transfer-mode bar and disables Button_Action.
        /// Deferred mode locks the transfer-mode bar, so transfer mode can only be changed while
        /// writes take effect at once. A failed send is reported, and the controls stay as they
        /// were.
        /// </summary>
        private void Text_WriteMode_TextChanged(object sender, EventArgs e)
        {
            bool Flag = this.Text_WriteMode.Text == "0";
            if (Flag)
            {
                Flag = !(CommandSendCommon(Convert.ToByte(this.Text_ID.Text), SPID_CE) == 0);
                if (Flag)
                {
                    this.Messages.Text = "使能即时写模式失败";
                    return;
                }
                
                this.HSB_WriteMode.Value = 0;
                this.HSB_TransmitMode.Enabled = true;
                this.Button_Action.Enabled = false;

                this.Messages.Text = "使能即时写模式";
            }
            else
            {
                Flag = !(CommandSendCommon(Convert.ToByte(this.Text_ID.Text), SPID_AE) == 0);
                if (Flag)
                {
                    this.Messages.Text = "使能非即时写模式失败";
                    return;
                }

                this.HSB_WriteMode.Value = 20;
                this.HSB_TransmitMode.Enabled = false;

                this.Messages.Text = "使能非即时写模式";
            }
        }
        #endregion

        #region 接收用户输入的波特率，自动展开相应的串行端口
        /// <summary>
        /// Takes a typed baud rate and, when it is valid and a port is selected, closes and reopens
        /// com with 8 data bits, no parity and one stop bit. Text that fails regex is replaced by
        /// BaudRateDefault, which raises this handler again for the default before the outer pass
        /// continues.
        /// </summary>
        private void Text_BaudRate_TextChanged(object sender, EventArgs e)
        {
            bool Flag;

            Flag = this.regex.IsMatch(this.Text_BaudRate.Text);
            if (!Flag)
            {
                this.Text_BaudRate.Text = Convert.ToString(BaudRateDefault);
            }

            // With no port name selected there is nothing to open, so a valid rate stays in the
            // box but is not applied.
            Flag = this.SerialPort.Text != string.Empty;
            if (!Flag)
            {
                return;
            }

            // A rate outside BaudRateMin..BaudRateMax is left in the box as typed, not reset, and
            // the port stays as it was.
            Flag = (Convert.ToInt32(this.Text_BaudRate.Text) >= BaudRateMin) && (Convert.ToInt32(this.Text_BaudRate.Text) <= BaudRateMax);
            if (!Flag)
            {
                return;
            }

            // Re-entering the same rate does nothing while the port is open. This avoids closing
            // and reopening an already working port.
            Flag = this.com.BaudRate != Convert.ToInt32(this.Text_BaudRate.Text) || !this.com.IsOpen;
            if (!Flag)
            {
                return;
            }

            Flag = this.com.IsOpen;
            if (Flag)
            {
                // Unread bytes are dropped before closing, so no data received at the old rate is
                // read after the reopen.
                this.com.DiscardInBuffer();
                this.com.Close();
                this.FlagIsComOpen = 0;
            }

            // The new settings are applied while the port is closed, because the port name can
            // only be changed on a closed port.
            this.com.PortName = this.SerialPort.Text;
            this.com.BaudRate = Convert.ToInt32(this.Text_BaudRate.Text);
            this.com.DataBits = 8;
            this.com.Parity = System.IO.Ports.Parity.None;
            this.com.StopBits = System.IO.Ports.StopBits.One;
            this.com.ReadBufferSize = 4096;
            this.com.WriteBufferSize = 4096;

            try
            {
                this.com.Open();
                // Spins until IsOpen reports true after Open returns. When Open throws, this loop
                // is skipped.
                do
                {
                    Flag = !this.com.IsOpen;
                } while (Flag);

                // Input that arrived during opening is dropped, and FlagIsComOpen is set to 1 only
                // on this success path.
                this.com.DiscardInBuffer();
                this.FlagIsComOpen = 1;
            }
            catch
            {
                // Every exception from Open ends up here, so the "port in use" text is shown for
                // any opening failure. FlagIsComOpen is not set to 1 on this path.
                this.Messages.Text = "串行端口“";
                this.Messages.Text += this.SerialPort.Text;
                this.Messages.Text += "”已被占用";
            }

            // Uses integer division. At 9600 baud the delay is 460800 / 9600 + 100 = 148, at
            // 115200 it is 4 + 100 = 104, and at 1200 it is 384 + 100 = 484. It is taken from
            // com.BaudRate, which already holds the new rate even when Open failed.
            ReadDelay = 460800 / this.com.BaudRate + 100;
            WriteDelay = 460800 / this.com.BaudRate + 100;

            // After every reconfiguration attempt, successful or not, the command buttons are
            // turned off. This handler does not turn them back on.
            this.Button_Factory.Enabled = false;
            this.Button_EEPSAV.Enabled = false;
            this.Button_Action.Enabled = false;
            this.Button_ServoCDN.Enabled = false;
            this.Button_Send.Enabled = false;
            this.Button_SetID.Enabled = false;
        }
        #endregion

        #region 合法性检测
        /// <summary>
        /// Keeps Text_ID usable for the Convert.ToByte calls in the command handlers. Text that
        /// fails regex, or falls outside IdMin..IdMax (inclusive), becomes IdDefault, and that
        /// assignment raises this handler once more to check the default.
        /// </summary>
        private void Text_ID_TextChanged(object sender, EventArgs e)
        {   //合法性检测
            bool Flag      = this.regex.IsMatch(this.Text_ID.Text);
            if(!Flag)
            {
                this.Text_ID.Text = Convert.ToString(IdDefault);
            }
            else
            {
                Flag = (Convert.ToInt16(this.Text_ID.Text) >= Convert.ToInt16(IdMin))                    &&
                       (Convert.ToInt16(this.Text_ID.Text) <= Convert.ToInt16(IdMax));
                
                if (!Flag)
                {
                    this.Text_ID.Text = Convert.ToString(IdDefault);
                }
            }
        }
        #endregion

        #region 合法性检测
        /// <summary>
        /// Only the regex is checked here. Unlike the ID and speed fields, no range is applied to
        /// the PWM cycle text.
        /// </summary>
        private void Text_PWM_Cycle_TextChanged(object sender, EventArgs e)
        {
            if (!this.regex.IsMatch(this.Text_PWM_Cycle.Text))
            {
                this.Text_PWM_Cycle.Text = Convert.ToString(PWMCycleDefault);
            }
        }
        #endregion

        #region 光标悬于/离开滚动条之上
        /// <summary>
        /// Hovering over a channel index turns it red and explains that clicking it stops that
        /// channel's PWM output. The matching MouseLeave restores white and clears Messages. The
        /// same pair repeats for channels 1 to 10.
        /// </summary>
        private void Index_PCH1_MouseHover(object sender, EventArgs e)
        {
            this.Index_PCH1.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text        = "点击，通道1的PWM信号将停止输出";
        }

        private void Index_PCH1_MouseLeave(object sender, EventArgs e)
        {
            this.Index_PCH1.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text        = "";
        }

        private void Index_PCH2_MouseHover(object sender, EventArgs e)
        {
            this.Index_PCH2.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text        = "点击，通道2的PWM信号将停止输出";
        }

        private void Index_PCH2_MouseLeave(object sender, EventArgs e)
        {
            this.Index_PCH2.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text        = "";
        }

        private void Index_PCH3_MouseHover(object sender, EventArgs e)
        {
            this.Index_PCH3.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text        = "点击，通道3的PWM信号将停止输出";
        }

        private void Index_PCH3_MouseLeave(object sender, EventArgs e)
        {
            this.Index_PCH3.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text        = "";
        }

        private void Index_PCH4_MouseHover(object sender, EventArgs e)
        {
            this.Index_PCH4.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text        = "点击，通道4的PWM信号将停止输出";
        }

        private void Index_PCH4_MouseLeave(object sender, EventArgs e)
        {
            this.Index_PCH4.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text        = "";
        }

        private void Index_PCH5_MouseHover(object sender, EventArgs e)
        {
            this.Index_PCH5.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text        = "点击，通道5的PWM信号将停止输出";
        }

        private void Index_PCH5_MouseLeave(object sender, EventArgs e)
        {
            this.Index_PCH5.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text        = "";
        }

        private void Index_PCH6_MouseHover(object sender, EventArgs e)
        {
            this.Index_PCH6.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text        = "点击，通道6的PWM信号将停止输出";
        }

        private void Index_PCH6_MouseLeave(object sender, EventArgs e)
        {
            this.Index_PCH6.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text        = "";
        }

        private void Index_PCH7_MouseHover(object sender, EventArgs e)
        {
            this.Index_PCH7.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text        = "点击，通道7的PWM信号将停止输出";
        }

        private void Index_PCH7_MouseLeave(object sender, EventArgs e)
        {
            this.Index_PCH7.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text        = "";
        }

        private void Index_PCH8_MouseHover(object sender, EventArgs e)
        {
            this.Index_PCH8.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text        = "点击，通道8的PWM信号将停止输出";
        }

        private void Index_PCH8_MouseLeave(object sender, EventArgs e)
        {
            this.Index_PCH8.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text        = "";
        }

        private void Index_PCH9_MouseHover(object sender, EventArgs e)
        {
            this.Index_PCH9.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text        = "点击，通道9的PWM信号将停止输出";
        }

        private void Index_PCH9_MouseLeave(object sender, EventArgs e)
        {
            this.Index_PCH9.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text        = "";
        }

        private void Index_PCH10_MouseHover(object sender, EventArgs e)
        {
            this.Index_PCH10.ForeColor = Color.FromArgb(230, 0, 0);
            this.Messages.Text        = "点击，通道10的PWM信号将停止输出";
        }

        private void Index_PCH10_MouseLeave(object sender, EventArgs e)
        {
            this.Index_PCH10.ForeColor = Color.FromArgb(255, 255, 255);
            this.Messages.Text         = "";
        }
        #endregion

        #region 提示信息
        /// <summary>
        /// Each hint handler writes a fixed text into Messages, and its MouseLeave partner clears
        /// it. A new hint replaces the old one instead of being added to it.
        /// </summary>
        private void Banner_MouseHover(object sender, EventArgs e)
        {
            Messages.Text  = "感谢您使用舵机控制器（SoftServo-B10CH）\r\n  - - - Velnemex(Robotics and Electronics) - - -";
        }

        private void Banner_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text  = "";
        }

        private void Back_SerialPort_MouseHover(object sender, EventArgs e)
        {
            // Describes the serial frame format, which matches the 8N1 settings that
            // Text_BaudRate_TextChanged applies.
            Messages.Text  = "（起始位：1） / （数据位：8） / （停止位：1） / （校验位：无） / （流控制：无）";
        }

        private void Back_SerialPort_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text  = "";
        }

        private void Back_BaudRate_MouseHover(object sender, EventArgs e)
        {
            Messages.Text  = "波特率范围为1200 ~ 115200bps";
        }

        private void Back_BaudRate_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text  = "";
        }

        /// <summary>
        /// Built in three steps with a CRLF between them, so the yes and no meanings of baud
        /// detection appear on separate lines.
        /// </summary>
        private void Back_BaudMode_MouseHover(object sender, EventArgs e)
        {
            Messages.Text  = "是：波特率自动检测";
            Messages.Text += "\r\n";
            Messages.Text += "否：使用最后一次自动检测的值，恢复波特率自动检测功能仅有两种方法，请参考设备的使用手册";
        }

        private void Back_BaudMode_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text  = "";
        }

        /// <summary>
        /// Explains the two transfer modes that Text_TransmitMode_TextChanged switches between.
        /// </summary>
        private void Back_TransmitMode_MouseHover(object sender, EventArgs e)
        {
            Messages.Text  = "是：批量传输，指令包将被选择性忽略（无需手动点击“发送”按钮）";
            Messages.Text += "\r\n";
            Messages.Text += "否：控制传输，理论上不忽略数据流中任何一个有效的指令包（需手动点击“发送”按钮）";
        }

        private void Back_TransmitMode_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text  = "";
        }

        private void Back_PWM_Cycle_MouseHover(object sender, EventArgs e)
        {
            // Tells the user that the PWM cycle is sent only in control-transfer mode with the
            // Send button. This fits Text_TransmitMode_TextChanged, which disables Text_PWM_Cycle
            // and Button_Send in bulk mode.
            Messages.Text  = "PWM信号的周期范围为5 ~ 250ms，欲设置该参数，请在控制传输模式下，点击“发送”按钮（若为非即时写，请继续点击“执行”按钮）";
        }

        private void Back_PWM_Cycle_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }
        
        /// <summary>
        /// Tells the user how to set the device address and notes that 0 is the broadcast address.
        /// </summary>
        private void Back_ID_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "倘若需对设备的地址进行设定，请输入1 ~ 126的数字，然后点击旁边的“S”按钮";
            Messages.Text += "\r\n";
            Messages.Text += "（注意：“0”为广播地址）";
        }

        private void Back_ID_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        /// <summary>
        /// Explains the two write modes that Text_WriteMode_TextChanged switches between.
        /// </summary>
        private void Back_WriteMode_MouseHover(object sender, EventArgs e)
        {
            Messages.Text  = "是：立即更新舵机状态";
            Messages.Text += "\r\n";
            Messages.Text += "否：需点击“执行”按钮，方可更新舵机状态";
        }

        private void Back_WriteMode_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        /// <summary>
        /// Explains the two start modes that Text_SoftStart_TextChanged switches between.
        /// </summary>
        private void Back_SoftStart_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "是：舵机将缓速运行到目标位置（即便当前位置未知），但短时间内需要较大的电流，因此允许几个舵机同时缓速启动，取决于电源";
            Messages.Text += "\r\n";
            Messages.Text += "否：舵机将全速运行到目标位置";
        }

        private void Back_SoftStart_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_Connect_MouseHover(object sender, EventArgs e)
        {
            // Explains what must be set before connecting, and that broadcast address 0 needs a
            // single device on the bus.
            Messages.Text = "在连接设备之前，请选择正确的串行端口，并输入波特率与设备地址（当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备）";
        }

        private void Button_Connect_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_Factory_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "将所有的用户寄存器恢复为出厂设定值";
        }

        private void Button_Factory_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        /// <summary>
        /// Lists the parameters that the EEPROM save stores.
        /// </summary>
        private void Button_EEPSAV_MouseHover(object sender, EventArgs e)
        {
            Messages.Text  = "以下参数将更新到EEPROM中：";
            Messages.Text += "\r\n";
            Messages.Text += "设备地址、波特率自动（是或否）、PWM周期、PWM最小值、PWM最大值";
        }

        private void Button_EEPSAV_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        /// <summary>
        /// Explains what Button_Action does.
        /// </summary>
        private void Button_Action_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "执行之前发送的非即时写指令包";
        }

        private void Button_Action_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        /// <summary>
        /// Reminds the user that Button_Action must follow Button_Send when writes are deferred.
        /// </summary>
        private void Button_Send_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "若为非即时写，请继续点击“执行”按钮";
        }

        private void Button_Send_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        /// <summary>
        /// Explains what Button_ServoCDN does.
        /// </summary>
        private void Button_ServoCDN_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "通过广播方式同步多个舵机控制器中负责产生PWM信号的定时器，用于多舵机控制器协调运行";
        }

        private void Button_ServoCDN_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        /// <summary>
        /// Explains what Button_SetID does.
        /// </summary>
        private void Button_SetID_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "通过广播方式对设备的地址进行设置";
        }

        private void Button_SetID_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }
        #endregion
    }
}
