/*
 * Handles the controller form's mode switches, text fields and buttons, and talks to the device
 * over the shared serial port `com`. The baud-mode and soft-start scrollbars snap to 0 or 20 and
 * write that value into a text box. That text box's TextChanged handler sends the matching command
 * through CommandSendCommon or CommandSendPrivate and, on success, enables or disables the
 * controls the new mode allows. Changing the baud rate reopens the port and disables the command
 * buttons. Button_Connect_Click re-enables them after it resets the device, reads its parameter
 * block, checks the checksum and fills the form. Hover handlers only write help text into Messages
 * and clear it on leave.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;

namespace ZenvoVel
{
    public partial class SoftServo_B10CH_EN : System.Windows.Forms.Form
    {
        /// <summary>
        /// Snaps the baud-mode scrollbar to one of two positions: values below 10 become 0 and
        /// anything from 10 up becomes 20, so 7 gives 0 and 12 gives 20. Writing the result into
        /// Text_BaudMode runs Text_BaudMode_TextChanged, which is where any command is sent. Moving
        /// to 20 also disables the scrollbar right away, so the user cannot slide it back. The
        /// hover text for this control says that getting back to automatic detection takes one of
        /// two device-side methods.
        /// </summary>
        private void HSB_BaudMode_ValueChanged(object sender, EventArgs e)
        {
            if (HSB_BaudMode.Value < 10)
            {
                HSB_BaudMode.Value = 0;
            }
            else
            {
                HSB_BaudMode.Value = 20;
                HSB_BaudMode.Enabled = false;
            }
            Text_BaudMode.Text = Convert.ToString(HSB_BaudMode.Value);
        }

        /// <summary>
        /// Uses the same two-position snap as the baud-mode scrollbar (below 10 gives 0, otherwise
        /// 20), but this scrollbar stays enabled. The text write hands off to
        /// Text_SoftStart_TextChanged, which sends the soft-start or conventional-start command.
        /// </summary>
        private void HSB_SoftStart_ValueChanged(object sender, EventArgs e)
        {
            if (HSB_SoftStart.Value < 10)
            {
                HSB_SoftStart.Value = 0;
            }
            else
            {
                HSB_SoftStart.Value = 20;
            }
            Text_SoftStart.Text = Convert.ToString(HSB_SoftStart.Value);
        }

        private void Text_SoftStart_TextChanged(object sender, EventArgs e)
        {
            // "0" selects soft start and anything else selects conventional start. The command is
            // sent once. If CommandSendPrivate does not return 0, the failure is shown in Messages
            // and the handler returns.
            if (Text_SoftStart.Text == "0")
            {
                if (CommandSendPrivate(Convert.ToByte(Text_ID.Text), CMD_BEGIN_FIGURE) != 0)
                {
                    Messages.Text = "Failure to enable the Soft-Start mode";
                    return;
                }
                // The scrollbar is set here as well because the text can also be written directly,
                // as Button_Connect_Click does, without going through the scrollbar.
                HSB_SoftStart.Value = 0;
                Messages.Text = "Enable the Soft-Start mode";
            }
            else
            {
                if (CommandSendPrivate(Convert.ToByte(Text_ID.Text), CMD_BEGIN_CUNSTOM) != 0)
                {
                    Messages.Text = "Failure to enable the Conventional-Start mode";
                    return;
                }
                HSB_SoftStart.Value = 20;
                Messages.Text = "Enable the Conventional-Start mode";
            }
        }

        /// <summary>
        /// Only a value other than "0" sends a command. "0" just moves the scrollbar, so automatic
        /// baud detection is never requested from this handler. After a successful send the
        /// scrollbar is locked at 20, matching HSB_BaudMode_ValueChanged. If the send fails, the
        /// handler returns without touching the scrollbar.
        /// </summary>
        private void Text_BaudMode_TextChanged(object sender, EventArgs e)
        {
            if (Text_BaudMode.Text == "0")
            {
                HSB_BaudMode.Value = 0;
            }
            else
            {
                if (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_BB) != 0)
                {
                    Messages.Text = "Failure to set the baud-rate mode";
                    return;
                }
                HSB_BaudMode.Value = 20;
                HSB_BaudMode.Enabled = false;
            }
        }

        /// <summary>
        /// "0" selects bulk transmission and any other text selects control transmission. Each
        /// branch changes controls only after its command is accepted; on failure it returns and
        /// leaves the controls as they were.
        /// </summary>
        private void Text_TransmitMode_TextChanged(object sender, EventArgs e)
        {
            if (Text_TransmitMode.Text == "0")
            {
                if (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_DM) != 0)
                {
                    Messages.Text = "Failure to enable the Bulk-Transmission mode";
                    return;
                }
                // In bulk mode the configuration controls are disabled: factory, EEPROM save,
                // clock sync, send, set-ID, the write, soft-start and baud scrollbars, and the
                // three PWM boxes. The transmit-mode switch is left as it is.
                HSB_TransmitMode.Value = 0;
                Button_Factory.Enabled = false;
                Button_EEPSAV.Enabled = false;
                Button_ServoCDN.Enabled = false;
                Button_Send.Enabled = false;
                Button_SetID.Enabled = false;
                HSB_WriteMode.Enabled = false;
                HSB_SoftStart.Enabled = false;
                HSB_BaudMode.Enabled = false;
                Text_PWM_Cycle.Enabled = false;
                Text_PWM_Min.Enabled = false;
                Text_PWM_Max.Enabled = false;
                Messages.Text = "Enable the Bulk-Transmission mode";
            }
            else
            {
                if (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_DC) != 0)
                {
                    Messages.Text = "Failure to enable the Control-Transmission mode";
                    return;
                }
                HSB_TransmitMode.Value = 20;
                Button_Factory.Enabled = true;
                Button_EEPSAV.Enabled = true;
                Button_ServoCDN.Enabled = true;
                Button_Send.Enabled = true;
                Button_SetID.Enabled = true;
                HSB_WriteMode.Enabled = true;
                HSB_SoftStart.Enabled = true;
                // The baud-mode scrollbar is re-enabled only while baud mode is "0", because once
                // it reaches 20 the rest of this code keeps it locked.
                if (Text_BaudMode.Text == "0")
                {
                    HSB_BaudMode.Enabled = true;
                }
                Text_PWM_Cycle.Enabled = true;
                Text_PWM_Min.Enabled = true;
                Text_PWM_Max.Enabled = true;
                Messages.Text = "Enable the Control-Transmission mode";
            }
        }

        /// <summary>
        /// "0" is real-time write. Here the transmit-mode switch becomes usable and Perform is
        /// disabled, since nothing is left waiting to be performed. Any other text selects
        /// non-real-time write, which locks the transmit-mode scrollbar so the transmit mode cannot
        /// change while writes wait. Perform is then enabled later by Button_Send_Click.
        /// </summary>
        private void Text_WriteMode_TextChanged(object sender, EventArgs e)
        {
            if (Text_WriteMode.Text == "0")
            {
                if (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_CE) != 0)
                {
                    Messages.Text = "Failure to enable the Real-Time-Write mode";
                    return;
                }
                HSB_WriteMode.Value = 0;
                HSB_TransmitMode.Enabled = true;
                Button_Perform.Enabled = false;
                Messages.Text = "Enable the Real-Time-Write mode";
            }
            else
            {
                if (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_AE) != 0)
                {
                    Messages.Text = "Failure to enable the Non-Real-Time-Write mode";
                    return;
                }
                HSB_WriteMode.Value = 20;
                HSB_TransmitMode.Enabled = false;
                Messages.Text = "Enable the Non-Real-Time-Write mode";
            }
        }

        /// <summary>
        /// Text that fails the regex is replaced by BaudRateDefault. That assignment raises this
        /// handler again with the default text. Nothing is done to the port until a port name is
        /// present in SerialPort.
        /// </summary>
        private void Text_BaudRate_TextChanged(object sender, EventArgs e)
        {
            if (true != regex.IsMatch(Text_BaudRate.Text))
            {
                Text_BaudRate.Text = Convert.ToString(BaudRateDefault);
            }
            if (SerialPort.Text != string.Empty)
            {
                // The port is reopened only for an in-range rate that differs from the current
                // one, or while the port is closed. Out-of-range rates are left in the box but not
                // applied.
                if (Convert.ToInt32(Text_BaudRate.Text) >= BaudRateMin && Convert.ToInt32(Text_BaudRate.Text) <= BaudRateMax && (com.BaudRate != Convert.ToInt32(Text_BaudRate.Text) || !com.IsOpen))
                {
                    // The port is closed before it is reconfigured, because SerialPort does not
                    // allow PortName or the buffer sizes to be changed while it is open.
                    if (com.IsOpen == true)
                    {
                        com.DiscardInBuffer();
                        com.Close();
                        // FlagIsComOpen mirrors the port state for Button_Connect_Click, which
                        // talks to the device only when the flag is 1.
                        FlagIsComOpen = 0;
                    }
                    com.PortName = SerialPort.Text;
                    com.BaudRate = Convert.ToInt32(Text_BaudRate.Text);
                    // 8 data bits, no parity and one stop bit, as the serial-port hover text
                    // states, with 4096-byte read and write buffers.
                    com.DataBits = 8;
                    com.Parity = Parity.None;
                    com.StopBits = StopBits.One;
                    com.ReadBufferSize = 4096;
                    com.WriteBufferSize = 4096;
                    try
                    {
                        com.Open();
                        // Spins until IsOpen reports true, then clears any stale input before
                        // marking the port open.
                        do
                        {
                        } while (com.IsOpen != true);
                        com.DiscardInBuffer();
                        FlagIsComOpen = 1;
                    }
                    catch
                    {
                        // If Open throws, FlagIsComOpen is not set to 1 and this message is shown;
                        // the delays and button states below are still applied.
                        Messages.Text = "Serial Port '";
                        Messages.Text += SerialPort.Text;
                        Messages.Text += "' is already in use";
                    }
                    // These are millisecond values used with Thread.Sleep in Button_Connect_Click,
                    // computed by integer division. At 115200 the result is 4 + 100 = 104; at 9600
                    // it is 48 + 100 = 148; at 1200 it is 384 + 100 = 484. They use the BaudRate
                    // already assigned above, even when opening failed.
                    ReadDelay = 460800 / com.BaudRate + 100;
                    WriteDelay = 460800 / com.BaudRate + 100;
                    // After any port change the device commands stay disabled until
                    // Button_Connect_Click succeeds and re-enables them.
                    Button_Factory.Enabled = false;
                    Button_EEPSAV.Enabled = false;
                    Button_Perform.Enabled = false;
                    Button_ServoCDN.Enabled = false;
                    Button_Send.Enabled = false;
                    Button_SetID.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Text that fails the regex, or a value outside IdMin..IdMax, is replaced by IdDefault.
        /// That assignment runs this handler again, and it then accepts the default.
        /// </summary>
        private void Text_ID_TextChanged(object sender, EventArgs e)
        {
            if (true != regex.IsMatch(Text_ID.Text))
            {
                Text_ID.Text = Convert.ToString(IdDefault);
            }
            else
            {
                if (!(Convert.ToInt16(Text_ID.Text) >= IdMin && Convert.ToInt16(Text_ID.Text) <= IdMax))
                {
                    Text_ID.Text = Convert.ToString(IdDefault);
                }
            }
        }

        /// <summary>
        /// Only the pattern is checked here. The PWMCycleMin..PWMCycleMax range is checked later,
        /// in Button_Send_Click.
        /// </summary>
        private void Text_PWM_Cycle_TextChanged(object sender, EventArgs e)
        {
            if (true != regex.IsMatch(Text_PWM_Cycle.Text))
            {
                Text_PWM_Cycle.Text = Convert.ToString(PWMCycleDefault);
            }
        }

        /// <summary>
        /// Each channel index label turns red and shows its click hint on hover, then goes back to
        /// white and clears Messages on leave. The ten pairs below differ only in the channel
        /// number.
        /// </summary>
        private void Index_PCH1_MouseHover(object sender, EventArgs e)
        {
            Index_PCH1.ForeColor = Color.FromArgb(230, 0, 0);
            Messages.Text = "Click it, the CH1's periodic PWM signal will be terminated";
        }

        private void Index_PCH1_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH1.ForeColor = Color.FromArgb(255, 255, 255);
            Messages.Text = "";
        }

        private void Index_PCH2_MouseHover(object sender, EventArgs e)
        {
            Index_PCH2.ForeColor = Color.FromArgb(230, 0, 0);
            Messages.Text = "Click it, the CH2's periodic PWM signal will be terminated";
        }

        private void Index_PCH2_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH2.ForeColor = Color.FromArgb(255, 255, 255);
            Messages.Text = "";
        }

        private void Index_PCH3_MouseHover(object sender, EventArgs e)
        {
            Index_PCH3.ForeColor = Color.FromArgb(230, 0, 0);
            Messages.Text = "Click it, the CH3's periodic PWM signal will be terminated";
        }

        private void Index_PCH3_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH3.ForeColor = Color.FromArgb(255, 255, 255);
            Messages.Text = "";
        }

        private void Index_PCH4_MouseHover(object sender, EventArgs e)
        {
            Index_PCH4.ForeColor = Color.FromArgb(230, 0, 0);
            Messages.Text = "Click it, the CH4's periodic PWM signal will be terminated";
        }

        private void Index_PCH4_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH4.ForeColor = Color.FromArgb(255, 255, 255);
            Messages.Text = "";
        }

        private void Index_PCH5_MouseHover(object sender, EventArgs e)
        {
            Index_PCH5.ForeColor = Color.FromArgb(230, 0, 0);
            Messages.Text = "Click it, the CH5's periodic PWM signal will be terminated";
        }

        private void Index_PCH5_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH5.ForeColor = Color.FromArgb(255, 255, 255);
            Messages.Text = "";
        }

        private void Index_PCH6_MouseHover(object sender, EventArgs e)
        {
            Index_PCH6.ForeColor = Color.FromArgb(230, 0, 0);
            Messages.Text = "Click it, the CH6's periodic PWM signal will be terminated";
        }

        private void Index_PCH6_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH6.ForeColor = Color.FromArgb(255, 255, 255);
            Messages.Text = "";
        }

        private void Index_PCH7_MouseHover(object sender, EventArgs e)
        {
            Index_PCH7.ForeColor = Color.FromArgb(230, 0, 0);
            Messages.Text = "Click it, the CH7's periodic PWM signal will be terminated";
        }

        private void Index_PCH7_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH7.ForeColor = Color.FromArgb(255, 255, 255);
            Messages.Text = "";
        }

        private void Index_PCH8_MouseHover(object sender, EventArgs e)
        {
            Index_PCH8.ForeColor = Color.FromArgb(230, 0, 0);
            Messages.Text = "Click it, the CH8's periodic PWM signal will be terminated";
        }

        private void Index_PCH8_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH8.ForeColor = Color.FromArgb(255, 255, 255);
            Messages.Text = "";
        }

        private void Index_PCH9_MouseHover(object sender, EventArgs e)
        {
            Index_PCH9.ForeColor = Color.FromArgb(230, 0, 0);
            Messages.Text = "Click it, the CH9's periodic PWM signal will be terminated";
        }

        private void Index_PCH9_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH9.ForeColor = Color.FromArgb(255, 255, 255);
            Messages.Text = "";
        }

        private void Index_PCH10_MouseHover(object sender, EventArgs e)
        {
            Index_PCH10.ForeColor = Color.FromArgb(230, 0, 0);
            Messages.Text = "Click it, the CH10's periodic PWM signal will be terminated";
        }

        private void Index_PCH10_MouseLeave(object sender, EventArgs e)
        {
            Index_PCH10.ForeColor = Color.FromArgb(255, 255, 255);
            Messages.Text = "";
        }

        /// <summary>
        /// The remaining hover and leave pairs only set and clear help text in Messages. They send
        /// nothing and change no other state.
        /// </summary>
        private void Banner_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "Thank you for using the actuator controller (SoftServo-B10CH)"; 
            Messages.Text += "\r\n";
            Messages.Text += "                  - - - Velnemex(Robotics and Electronics) - - -";
        }

        private void Banner_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Back_SerialPort_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "(Start Bit : 1) / (Data Bit : 8) / (Stop Bit : 1) / (Parity Bit : None) / (Flow Control : No)";
        }

        private void Back_SerialPort_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Back_BaudRate_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "The baud-rate range is from 1200bps to 115200bps";
        }

        private void Back_BaudRate_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Back_BaudMode_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "Y: The baud-rate is detected automatically";
            Messages.Text += "\r\n";
            Messages.Text += "N: Use the last-detected value. There are only two methods to return to the auto baud-rate detection mode, please refer to the device's manual for details";
        }

        private void Back_BaudMode_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Back_TransmitMode_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "Y: (Bulk-Transmission) In this mode, the serial data would be ignored selectively, but it is unnecessary to click the 'Send' button manually";
            Messages.Text += "\r\n";
            Messages.Text += "N: (Control-Transmission) In this mode, any of a valid instruction packet will not be ignored, however, it is necessary to click the 'Send' button manually";
        }

        private void Back_TransmitMode_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Back_PWM_Cycle_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "The PWM signal range is from 5ms to 250ms, when setting it, please make the device working in the Control-Transmission mode, and then click the 'Send' button (if the Non-Real-Time-Write mode has been enabled, please continue to click the 'Perform' button)";
        }

        private void Back_PWM_Cycle_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Back_ID_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "When setting it, please enter a value between 1 and 126, and then click the 'S' button";
            Messages.Text += "\r\n";
            Messages.Text += "(Please note, '0' is the broadcast address)";
        }

        private void Back_ID_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Back_WriteMode_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "Y: (Real-Time-Write) All the user registers will be performed immediately";
            Messages.Text += "\r\n";
            Messages.Text += "N: (Non-Real-Time-Write) All the user registers will not be performed until the 'Perform' button is clicked";
        }

        private void Back_WriteMode_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Back_SoftStart_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "Y: Make actuator rotating slowly when the current position is unknown, but need more current in a short time, so how many actuators can be simultaneously started depend on the power supply";
            Messages.Text += "\r\n";
            Messages.Text += "N: Make actuator rotating to the goal position with full speed";
        }

        private void Back_SoftStart_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_Connect_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "Please select the correct serial port, enter the baud rate and device's address. If the device's address is unknown, please make sure there is only one device on the bus, and then connect it with the broadcast address";
        }

        private void Button_Connect_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_Factory_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "Restore factory settings";
        }

        private void Button_Factory_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_EEPSAV_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "The following parameters will be updated to the EEPROM:";
            Messages.Text += "\r\n";
            Messages.Text += "Address,BaudAuto(Y/N),PWM-Cycle,PWM-Min and PWM-Max";
        }

        private void Button_EEPSAV_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_Action_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "The last Non-Real-Time-Write instruction packet will be performed";
        }

        private void Button_Action_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_Send_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "If the Non-Real-Time-Write mode has been enabled, please continue to click the 'Perform' button";
        }

        private void Button_Send_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_ServoCDN_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "The clock will be synchronized by broadcasting, which is responsible for generating PWM signal. It is useful for multi-controller coordinated operation";
        }

        private void Button_ServoCDN_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_SetID_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "Set the device's address by broadcasting";
        }

        private void Button_SetID_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }
        
        /// <summary>
        /// Validates the baud rate and confirms an IdMin address, then builds a read request and
        /// resets the device. It sends the request, waits until the reply stops growing, checks the
        /// reply's header and checksum, and copies the parameters into the form. Nothing is sent
        /// unless Text_BaudRate_TextChanged has opened the port (FlagIsComOpen == 1); otherwise the
        /// method ends without a message.
        /// </summary>
        private void Button_Connect_Click(object sender, EventArgs e)
        {
            // `receive` is the 7-byte read request. `feedback` holds a full reply of ALL_BYTES
            // bytes, and its last slot is reused as the checksum accumulator.
            byte[] receive = new byte[7];
            byte[] feedback = new byte[ALL_BYTES];
            byte i = 0;
            int j = 0;
            
            Dialog_1_EN dialog;

            // Prefixing "0" makes an empty box parse as 0, so it fails the range check instead of
            // throwing. For example, "9600" becomes "09600", which parses as 9600.
            if (Convert.ToInt32("0" + Text_BaudRate.Text) < BaudRateMin || Convert.ToInt32("0" + Text_BaudRate.Text) > BaudRateMax)
            {
                Messages.Text = "Please check the baud rate";
            }
            else
            {
                // An address equal to IdMin plays the warning sound and asks for confirmation;
                // Cancel leaves before anything is sent.
                if (Convert.ToUInt16(Text_ID.Text) == IdMin)
                {
                    WarnSound.Play();
                    dialog = new Dialog_1_EN();
                    dialog.StartPosition = FormStartPosition.CenterParent;
                    if (dialog.ShowDialog() == DialogResult.Cancel)
                    {
                        dialog.Close();
                        dialog.Dispose();
                        return;
                    }
                    dialog.Close();
                    dialog.Dispose();
                }
                // The request is laid out as two 0xFF header bytes, then the address shifted left
                // one bit plus BIT_READ (address 5 gives 10 + BIT_READ), then the bytes 3, 0 and
                // 33, then the checksum.
                receive[0] = 0xFF;
                receive[1] = 0xFF;
                receive[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_READ);
                receive[3] = 3;
                receive[4] = 0;
                receive[5] = 33;
                // The checksum is 255 minus the low byte of the sum of bytes 2 to 5. If they add
                // up to 300, then 300 % 256 = 44 and the checksum is 211. The reply is checked by
                // the same rule further down.
                receive[6] = Convert.ToByte(255 - ((Convert.ToUInt16(receive[2]) + Convert.ToUInt16(receive[3]) + Convert.ToUInt16(receive[4]) + Convert.ToUInt16(receive[5])) % 256));
                if (FlagIsComOpen == 1)
                {
                    // Sends five bursts of only the two 0xFF header bytes, 20 ms apart, each after
                    // the output buffer has drained, before the reset command goes out.
                    for (i = 0; i < 5; i++)
                    {
                        do
                        {
                        } while (com.BytesToWrite != 0);
                        com.Write(receive, 0, 2);
                        Thread.Sleep(20);
                    }
                    do
                    {
                    } while (com.BytesToWrite != 0);
                    // Retries SPID_RS with no limit until it returns 0; the UI thread is blocked
                    // until then.
                    do
                    {
                    } while (0 != CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_RS));
                    // Pauses 500 ms after the reset, then repeats the header bursts before the
                    // read request.
                    Thread.Sleep(500);
                    for (i = 0; i < 5; i++)
                    {
                        do
                        {
                        } while (com.BytesToWrite != 0);
                        com.Write(receive, 0, 2);
                        Thread.Sleep(20);
                    }
                    do
                    {
                    } while (com.BytesToWrite != 0);
                    // Stale input is discarded just before the request so that only the reply is
                    // counted.
                    com.DiscardInBuffer();
                    com.Write(receive, 0, receive.Length);
                    j = 0;
                    // Waits ReadDelay, then keeps sampling BytesToRead until two samples in a row
                    // are equal, so j ends as the count once bytes stop arriving. For example,
                    // samples of 20, 40 and 40 end the loop with j = 40. If nothing arrives, the
                    // first sample is 0, which equals j, and the loop ends at once.
                    Thread.Sleep(ReadDelay);
                    while (j != com.BytesToRead)
                    {
                        j = com.BytesToRead;
                        Thread.Sleep(ReadDelay);
                    }
                    // Only a reply of exactly ALL_BYTES bytes is accepted. Any other count goes to
                    // the failure message and the input is discarded.
                    if (j == ALL_BYTES)
                    {
                        // Clears the last slot so it can hold a running sum, modulo 256, of bytes
                        // 2 through ALL_BYTES - 2.
                        feedback[ALL_BYTES - 1] = 0;
                        feedback[0] = Convert.ToByte(com.ReadByte());
                        feedback[1] = Convert.ToByte(com.ReadByte());
                        if (feedback[0] == 0xFF)
                        {
                            if (feedback[1] == 0xFF)
                            {
                                // Messages shows the raw bytes, separated by " / ", while they are
                                // read. That text is replaced by the success or failure message
                                // once the checksum is checked.
                                Messages.Text = "";
                                for (i = 2; i < ALL_BYTES - 1; i++)
                                {
                                    feedback[i] = Convert.ToByte(com.ReadByte());
                                    feedback[ALL_BYTES - 1] = Convert.ToByte((Convert.ToUInt16(feedback[ALL_BYTES - 1]) + Convert.ToUInt16(feedback[i])) % 256);
                                    Messages.Text += feedback[i].ToString();
                                    Messages.Text += " / ";
                                }
                                // The final byte is read straight from the port and must equal
                                // 0xFF minus the accumulated sum, the same rule used for the
                                // request's checksum.
                                if (Convert.ToByte(com.ReadByte()) == 0xFF - feedback[ALL_BYTES - 1])
                                {
                                    // A non-zero byte 5 means baud mode is locked, so the text
                                    // becomes "20" and the scrollbar is disabled. Setting
                                    // Text_BaudMode fires its handler: "0" only moves the
                                    // scrollbar, while "20" also sends SPID_BB.
                                    if (feedback[5] == 0)
                                    {
                                        Text_BaudMode.Text = "0";
                                        HSB_BaudMode.Enabled = true;
                                    }
                                    else
                                    {
                                        Text_BaudMode.Text = "20";
                                        HSB_BaudMode.Enabled = false;
                                    }
                                    // Writing these texts fires their TextChanged handlers. Those
                                    // handlers send transmit, write and soft-start commands to the
                                    // device once each, so connecting also tries to force those
                                    // three modes. A handler whose send fails shows its failure
                                    // message and returns.
                                    Text_TransmitMode.Text = "20";
                                    Text_WriteMode.Text = "0";
                                    Text_SoftStart.Text = "20";
                                    Text_HardWare.Text = "V";
                                    // Each version byte is printed as its two 4-bit halves in
                                    // decimal. For example, 0x12 (18) gives "V" + "1" + "2" =
                                    // "V12".
                                    Text_HardWare.Text += Convert.ToString(feedback[9] / 16);
                                    Text_HardWare.Text += Convert.ToString(feedback[9] % 16);
                                    Text_SoftWare.Text = "V";
                                    Text_SoftWare.Text += Convert.ToString(feedback[10] / 16);
                                    Text_SoftWare.Text += Convert.ToString(feedback[10] % 16);
                                    // Setting Text_ID and Text_PWM_Cycle runs their validators, so
                                    // an address outside IdMin..IdMax is shown as IdDefault.
                                    Text_ID.Text = Convert.ToString(feedback[12]);
                                    Text_PWM_Cycle.Text = Convert.ToString(feedback[13]);
                                    // PWM-Min and PWM-Max are little-endian 16-bit values, low
                                    // byte first. For example, byte 14 = 0xF4 and byte 15 = 0x01
                                    // give 256 + 244 = 500.
                                    Text_PWM_Min.Text = Convert.ToString((Convert.ToUInt16(feedback[15]) << 8) + Convert.ToUInt16(feedback[14]));
                                    Text_PWM_Max.Text = Convert.ToString((Convert.ToUInt16(feedback[17]) << 8) + Convert.ToUInt16(feedback[16]));
                                    // Bytes 18 to 27 fill Channel1 to Channel10 and bytes 28 to 37
                                    // fill Velocity1 to Velocity10. Each value is stored in
                                    // Parameter and also shown in its text box.
                                    Parameter.Channel1 = feedback[18];
                                    Text_PCH1.Text = Convert.ToString(feedback[18]);
                                    Parameter.Channel2 = feedback[19];
                                    Text_PCH2.Text = Convert.ToString(feedback[19]);
                                    Parameter.Channel3 = feedback[20];
                                    Text_PCH3.Text = Convert.ToString(feedback[20]);
                                    Parameter.Channel4 = feedback[21];
                                    Text_PCH4.Text = Convert.ToString(feedback[21]);
                                    Parameter.Channel5 = feedback[22];
                                    Text_PCH5.Text = Convert.ToString(feedback[22]);
                                    Parameter.Channel6 = feedback[23];
                                    Text_PCH6.Text = Convert.ToString(feedback[23]);
                                    Parameter.Channel7 = feedback[24];
                                    Text_PCH7.Text = Convert.ToString(feedback[24]);
                                    Parameter.Channel8 = feedback[25];
                                    Text_PCH8.Text = Convert.ToString(feedback[25]);
                                    Parameter.Channel9 = feedback[26];
                                    Text_PCH9.Text = Convert.ToString(feedback[26]);
                                    Parameter.Channel10 = feedback[27];
                                    Text_PCH10.Text = Convert.ToString(feedback[27]);
                                    Parameter.Velocity1 = feedback[28];
                                    Text_SCH1.Text = Convert.ToString(feedback[28]);
                                    Parameter.Velocity2 = feedback[29];
                                    Text_SCH2.Text = Convert.ToString(feedback[29]);
                                    Parameter.Velocity3 = feedback[30];
                                    Text_SCH3.Text = Convert.ToString(feedback[30]);
                                    Parameter.Velocity4 = feedback[31];
                                    Text_SCH4.Text = Convert.ToString(feedback[31]);
                                    Parameter.Velocity5 = feedback[32];
                                    Text_SCH5.Text = Convert.ToString(feedback[32]);
                                    Parameter.Velocity6 = feedback[33];
                                    Text_SCH6.Text = Convert.ToString(feedback[33]);
                                    Parameter.Velocity7 = feedback[34];
                                    Text_SCH7.Text = Convert.ToString(feedback[34]);
                                    Parameter.Velocity8 = feedback[35];
                                    Text_SCH8.Text = Convert.ToString(feedback[35]);
                                    Parameter.Velocity9 = feedback[36];
                                    Text_SCH9.Text = Convert.ToString(feedback[36]);
                                    Parameter.Velocity10 = feedback[37];
                                    Text_SCH10.Text = Convert.ToString(feedback[37]);
                                    // Re-enables what Text_BaudRate_TextChanged disabled, plus
                                    // Play and the mode switches. Perform stays disabled, and
                                    // HSB_BaudMode keeps the state set above.
                                    Button_Factory.Enabled = true;
                                    Button_EEPSAV.Enabled = true;
                                    Button_ServoCDN.Enabled = true;
                                    Button_Send.Enabled = true;
                                    Button_SetID.Enabled = true;
                                    Button_Play.Enabled = true;
                                    HSB_TransmitMode.Enabled = true;
                                    HSB_WriteMode.Enabled = true;
                                    HSB_SoftStart.Enabled = true;
                                    Text_PWM_Cycle.Enabled = true;
                                    Text_PWM_Min.Enabled = true;
                                    Text_PWM_Max.Enabled = true;
                                    Messages.Text = "Connect successfully";
                                }
                                else
                                {
                                    Messages.Text = "Connect failure. Please ensure that the device's power is switched on, check cable connections and device's address. If the device's address is unknown, please make sure there is only one device on the bus, and then connect it with the broadcast address";
                                }
                            }
                            else
                            {
                                Messages.Text = "Connect failure. Please ensure that the device's power is switched on, check cable connections and device's address. If the device's address is unknown, please make sure there is only one device on the bus, and then connect it with the broadcast address";
                            }
                        }
                        else
                        {
                            Messages.Text = "Connect failure. Please ensure that the device's power is switched on, check cable connections and device's address. If the device's address is unknown, please make sure there is only one device on the bus, and then connect it with the broadcast address";
                        }
                        // Leftover bytes are discarded on both the success and failure paths, so
                        // the next exchange starts with an empty input buffer.
                        com.DiscardInBuffer();
                    }
                    else
                    {
                        Messages.Text = "Connect failure. Please ensure that the device's power is switched on, check cable connections and device's address. If the device's address is unknown, please make sure there is only one device on the bus, and then connect it with the broadcast address";
                        com.DiscardInBuffer();
                    }
                }
            }
        }

        private void Button_Send_Click(object sender, EventArgs e)
        {
            // The "0" prefix makes an empty box count as 0, which is rejected; the value is parsed
            // as Int16.
            if (Convert.ToInt16("0" + Text_PWM_Cycle.Text) < PWMCycleMin || Convert.ToInt16("0" + Text_PWM_Cycle.Text) > PWMCycleMax)
            {
                Messages.Text = "Please check the PWM-Cycle";
            }
            else
            {
                SendDataControl();
                // In non-real-time write mode ("20") the sent data waits on the device, so Perform
                // is enabled. Button_Action_Click then performs it and disables Perform again.
                if (Text_WriteMode.Text == "20")
                {
                    Button_Perform.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Retries the factory-reset command until it is accepted, then disables the configuration
        /// controls, so the user has to connect again to read the restored settings.
        /// </summary>
        private void Button_Factory_Click(object sender, EventArgs e)
        {
            do
            {
            } while (0 != CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_FC));
            Button_Factory.Enabled = false;
            Button_EEPSAV.Enabled = false;
            Button_Perform.Enabled = false;
            Button_ServoCDN.Enabled = false;
            Button_Send.Enabled = false;
            Button_SetID.Enabled = false;
            HSB_BaudMode.Enabled = false;
            HSB_TransmitMode.Enabled = false;
            HSB_WriteMode.Enabled = false;
            HSB_SoftStart.Enabled = false;
            Text_PWM_Cycle.Enabled = false;
            Text_PWM_Min.Enabled = false;
            Text_PWM_Max.Enabled = false;
        }

        /// <summary>
        /// Uses the same retry-then-disable pattern as the factory reset, here for saving to
        /// EEPROM.
        /// </summary>
        private void Button_EEPSAV_Click(object sender, EventArgs e)
        {
            do
            {
            } while (0 != CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_EE));
            Button_Factory.Enabled = false;
            Button_EEPSAV.Enabled = false;
            Button_Perform.Enabled = false;
            Button_ServoCDN.Enabled = false;
            Button_Send.Enabled = false;
            Button_SetID.Enabled = false;
            HSB_BaudMode.Enabled = false;
            HSB_TransmitMode.Enabled = false;
            HSB_WriteMode.Enabled = false;
            HSB_SoftStart.Enabled = false;
            Text_PWM_Cycle.Enabled = false;
            Text_PWM_Min.Enabled = false;
            Text_PWM_Max.Enabled = false;
        }

        private void Button_Action_Click(object sender, EventArgs e)
        {
            // Sends SPID_AC to address 0, which the ID hover text calls the broadcast address,
            // whatever Text_ID holds. Afterwards, focus moves to Messages, away from the
            // now-disabled button.
            if (0 != CommandSendCommon(0, SPID_AC))
            {
                Messages.Text = "Failure to perform the previous Non-Real-Time-Write instruction packet";
                return;
            }
            Button_Perform.Enabled = false;
            Messages.Focus();
        }

        private void Button_ServoCDN_Click(object sender, EventArgs e)
        {
            // Only a failure is reported; success leaves Messages unchanged.
            if (0 != CommandSendPrivate(Convert.ToByte(Text_ID.Text), CMD_CLOCK_CDN))
            {
                Messages.Text = "Failure to synchronize the clock";
            }
        }

        /// <summary>
        /// Address 0 is rejected without a dialog. Any other address first needs confirmation after
        /// the warning sound.
        /// </summary>
        private void Button_SetID_Click(object sender, EventArgs e)
        {
            Dialog_1_EN dialog;

            if (Convert.ToUInt16(Text_ID.Text) != 0)
            {
                WarnSound.Play();
                dialog = new Dialog_1_EN();
                dialog.StartPosition = FormStartPosition.CenterParent;
                if (dialog.ShowDialog() == DialogResult.Cancel)
                {
                    dialog.Close();
                    dialog.Dispose();
                }
                else
                {
                    dialog.Close();
                    dialog.Dispose();
                    if (0 != CommandSendSetID())
                    {
                        Messages.Text = "Failure to set the device's address";
                        return;
                    }
                    // After CommandSendSetID succeeds, an EEPROM save is sent to address 0 and
                    // retried until it is accepted. The EEPROM button's hover text lists the
                    // address among the saved parameters.
                    do
                    {
                    } while (0 != CommandSendCommon(0, SPID_EE));
                    Messages.Text = "Set the device's address successfully";
                }
            }
            else
            {
                Messages.Text = "Failure to set the device's address";
            }
        }

        /// <summary>
        /// Swaps the show and hide buttons, then grows the window by 210 pixels, one pixel per step
        /// with a 1 ms sleep. On odd steps the window also moves up one pixel, 105 pixels in all,
        /// so it grows partly upward from a height of 494 to 704. The list controls are shown only
        /// once the growth finishes, and focus goes to the hide button.
        /// </summary>
        private void Button_ListShow_Click(object sender, EventArgs e)
        {
            Button_ListShow.Visible = false;
            Button_ListShow.Enabled = false;
            Button_ListHide.Visible = true;
            Button_ListHide.Enabled = true;
            this.Height = 494;
            for (ushort i = 0; i < 210; i++)
            {
                this.Location = new Point(this.Location.X, this.Location.Y - (i % 2));
                this.Height += 1;
                System.Threading.Thread.Sleep(1);

            }
            Back_TextDelay.Visible = true;
            Back_Index.Visible = true;
            Back_Delay.Visible = true;
            Text_Index.Visible = true;
            Text_Delay.Visible = true;
            Text_List.Visible = true;
            Back_ListHide.Visible = true;
            Button_Open.Visible = true;
            Button_Save.Visible = true;
            Button_Clear.Visible = true;
            Button_Load.Visible = true;
            Button_Update.Visible = true;
            Button_Add.Visible = true;
            Button_Delete.Visible = true;
            Button_Play.Visible = true;
            Button_ListHide.Focus();
        }
    }
}
