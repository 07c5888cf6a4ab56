/*
 * Validates the form's baud-rate, ID and PWM-cycle text boxes, reopens the serial port whenever
 * the baud-rate box holds a new in-range value, and drives a shared status label with help text
 * while the mouse rests on a control. The baud-rate path closes `com` if it is open, applies 8-N-1
 * settings with 4096-byte buffers, and reopens it. It then updates `FlagIsComOpen`, `ReadDelay`
 * and `WriteDelay`, and disables the device-action buttons. Every hover handler writes into
 * `Messages` and its matching leave handler clears it, so the label shows help only for the
 * control under the pointer.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace ZenvoVel
{
	public partial class ManShow_RC1_EN : Form
	{

		/// <summary>
		/// Runs on every edit of the baud-rate box, so each keystroke can trigger a full close and
		/// reopen of `com` once the typed value becomes valid and different.
		/// </summary>
		private void Text_BaudRate_TextChanged(object sender, EventArgs e)
		{
			// Text that fails the shared `regex` is replaced with `BaudRateDefault`. Assigning
			// `Text` raises `TextChanged` again, so the nested call handles the default value
			// first. This outer call then carries on with the same default.
			bool flag = !regex.IsMatch(Text_BaudRate.Text);
			if (flag)
			{
				Text_BaudRate.Text = Convert.ToString(BaudRateDefault);
			}
			// Without a selected port name nothing below runs, and `com` keeps whatever rate and
			// state it had.
			flag = !(SerialPort.Text != string.Empty);
			if (!flag)
			{
				// The port is reconfigured only when the value is inside BaudRateMin..BaudRateMax
				// and differs from the port's current rate, or the port is closed. Partial entries
				// typed on the way to a valid rate are skipped. A repeated event carrying the same
				// rate does not reopen an open port.
				flag = (Convert.ToInt32(Text_BaudRate.Text) >= BaudRateMin && Convert.ToInt32(Text_BaudRate.Text) <= BaudRateMax) && (com.BaudRate != Convert.ToInt32(Text_BaudRate.Text) || !com.IsOpen);
				if (flag)
				{
					// An open port is closed first because `SerialPort.PortName` cannot be changed
					// while the port is open. Discarding the input buffer drops bytes received at
					// the old rate. `FlagIsComOpen` goes to 0 so that other code sees the port as
					// closed during the reconfiguration.
					flag = com.IsOpen;
					if (flag)
					{
						com.DiscardInBuffer();
						com.Close();
						FlagIsComOpen = 0;
					}
					// The name comes from the port selector at the time of this edit, so choosing
					// a different port also takes effect here whenever the rate passes the check
					// above.
					com.PortName = SerialPort.Text;
					com.BaudRate = Convert.ToInt32(Text_BaudRate.Text);
					// Eight data bits, no parity and one stop bit match the frame format shown by
					// the `Back_SerialPort` hover text.
					com.DataBits = 8;
					com.Parity = Parity.None;
					com.StopBits = StopBits.One;
					com.ReadBufferSize = 4096;
					com.WriteBufferSize = 4096;
					try
					{
						// Any exception from `Open` jumps to the catch below, so `FlagIsComOpen`
						// is set to 1 only after a successful open.
						com.Open();
						bool isOpen;
						// The loop busy-waits until `IsOpen` reports true, blocking the UI thread
						// until then.
						do
						{
							isOpen = com.IsOpen;
						}
						while (!isOpen);
						// Discarding right after opening makes later reads start from data that
						// arrives at the new rate.
						com.DiscardInBuffer();
						FlagIsComOpen = 1;
					}
					catch
					{
						// Whatever exception `Open` raised, the label reads, for a port named
						// COM3, "Serial Port 'COM3' is already in use". If the port was open
						// before this call, `FlagIsComOpen` stays 0; otherwise it keeps its
						// earlier value.
						Messages.Text = "Serial Port '";
						Label messages = Messages;
						string text = messages.Text;
						messages.Text = string.Concat(new string[]
						{
							text,
							SerialPort.Text,
							"' is already in use"
						});
					}
					// Integer division makes both delays shrink as the rate rises: at 115200 the
					// value is 4 + 100 = 104, at 9600 it is 48 + 100 = 148, and at 1200 it is 384
					// + 100 = 484. These lines run even when `Open` failed, using the rate
					// assigned above.
					ReadDelay = 460800 / com.BaudRate + 100;
					WriteDelay = 460800 / com.BaudRate + 100;
					// After any reconfiguration, successful or not, the device-action buttons are
					// disabled, so none of them can be used until another part of the form enables
					// them again.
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
		/// Validates the ID box in two stages: first the shared `regex`, then a numeric range
		/// check. Either failure puts `IdDefault` back, which raises `TextChanged` once more for
		/// the default. Unlike the baud-rate box, this handler does not touch the serial port.
		/// </summary>
		private void Text_ID_TextChanged(object sender, EventArgs e)
		{
			bool flag = !regex.IsMatch(Text_ID.Text);
			if (flag)
			{
				Text_ID.Text = Convert.ToString(IdDefault);
			}
			else
			{
				int id;
				// `TryParse` returns false instead of throwing. An entry that passes the pattern
				// but is too large for `int`, such as eleven digits, therefore also resets the
				// box. Values equal to `IdMin` or `IdMax` are accepted because both bounds are
				// inclusive.
				flag = (!int.TryParse(Text_ID.Text, out id) || id < (int)IdMin || id > (int)IdMax);
				if (flag)
				{
					Text_ID.Text = Convert.ToString(IdDefault);
				}
			}
		}

		/// <summary>
		/// Only the pattern is checked here; the numeric range quoted in the `Back_PWM_Cycle` hover
		/// text is not applied in this handler.
		/// </summary>
		private void Text_PWM_Cycle_TextChanged(object sender, EventArgs e)
		{
			bool flag = !regex.IsMatch(Text_PWM_Cycle.Text);
			if (flag)
			{
				Text_PWM_Cycle.Text = Convert.ToString(PWMCycleDefault);
			}
		}

		/// <summary>
		/// Each of the 24 channel index labels has a hover/leave pair like this one. Hovering turns
		/// the label red (230, 0, 0) and names its channel in `Messages`.
		/// </summary>
		private void Index_PCH1_MouseHover(object sender, EventArgs e)
		{
			Index_PCH1.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "Click it, the CH1's periodic PWM signal will be terminated";
		}

		/// <summary>
		/// Leaving restores the label to white (255, 255, 255) and clears `Messages`, undoing
		/// exactly what the matching hover handler changed.
		/// </summary>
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

		private void Index_PCH11_MouseHover(object sender, EventArgs e)
		{
			Index_PCH11.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "Click it, the CH11's periodic PWM signal will be terminated";
		}

		private void Index_PCH11_MouseLeave(object sender, EventArgs e)
		{
			Index_PCH11.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}

		private void Index_PCH12_MouseHover(object sender, EventArgs e)
		{
			Index_PCH12.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "Click it, the CH12's periodic PWM signal will be terminated";
		}

		private void Index_PCH12_MouseLeave(object sender, EventArgs e)
		{
			Index_PCH12.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}

		private void Index_PCH13_MouseHover(object sender, EventArgs e)
		{
			Index_PCH13.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "Click it, the CH13's periodic PWM signal will be terminated";
		}

		private void Index_PCH13_MouseLeave(object sender, EventArgs e)
		{
			Index_PCH13.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}

		private void Index_PCH14_MouseHover(object sender, EventArgs e)
		{
			Index_PCH14.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "Click it, the CH14's periodic PWM signal will be terminated";
		}

		private void Index_PCH14_MouseLeave(object sender, EventArgs e)
		{
			Index_PCH14.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}

		private void Index_PCH15_MouseHover(object sender, EventArgs e)
		{
			Index_PCH15.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "Click it, the CH15's periodic PWM signal will be terminated";
		}

		private void Index_PCH15_MouseLeave(object sender, EventArgs e)
		{
			Index_PCH15.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}

		private void Index_PCH16_MouseHover(object sender, EventArgs e)
		{
			Index_PCH16.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "Click it, the CH16's periodic PWM signal will be terminated";
		}

		private void Index_PCH16_MouseLeave(object sender, EventArgs e)
		{
			Index_PCH16.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}

		private void Index_PCH17_MouseHover(object sender, EventArgs e)
		{
			Index_PCH17.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "Click it, the CH17's periodic PWM signal will be terminated";
		}

		private void Index_PCH17_MouseLeave(object sender, EventArgs e)
		{
			Index_PCH17.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}

		private void Index_PCH18_MouseHover(object sender, EventArgs e)
		{
			Index_PCH18.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "Click it, the CH18's periodic PWM signal will be terminated";
		}

		private void Index_PCH18_MouseLeave(object sender, EventArgs e)
		{
			Index_PCH18.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}

		private void Index_PCH19_MouseHover(object sender, EventArgs e)
		{
			Index_PCH19.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "Click it, the CH19's periodic PWM signal will be terminated";
		}

		private void Index_PCH19_MouseLeave(object sender, EventArgs e)
		{
			Index_PCH19.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}

		private void Index_PCH20_MouseHover(object sender, EventArgs e)
		{
			Index_PCH20.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "Click it, the CH20's periodic PWM signal will be terminated";
		}

		private void Index_PCH20_MouseLeave(object sender, EventArgs e)
		{
			Index_PCH20.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}

		private void Index_PCH21_MouseHover(object sender, EventArgs e)
		{
			Index_PCH21.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "Click it, the CH21's periodic PWM signal will be terminated";
		}

		private void Index_PCH21_MouseLeave(object sender, EventArgs e)
		{
			Index_PCH21.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}

		private void Index_PCH22_MouseHover(object sender, EventArgs e)
		{
			Index_PCH22.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "Click it, the CH22's periodic PWM signal will be terminated";
		}

		private void Index_PCH22_MouseLeave(object sender, EventArgs e)
		{
			Index_PCH22.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}

		private void Index_PCH23_MouseHover(object sender, EventArgs e)
		{
			Index_PCH23.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "Click it, the CH23's periodic PWM signal will be terminated";
		}

		private void Index_PCH23_MouseLeave(object sender, EventArgs e)
		{
			Index_PCH23.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}

		private void Index_PCH24_MouseHover(object sender, EventArgs e)
		{
			Index_PCH24.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "Click it, the CH24's periodic PWM signal will be terminated";
		}

		private void Index_PCH24_MouseLeave(object sender, EventArgs e)
		{
			Index_PCH24.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}

		/// <summary>
		/// The banner's hover text uses "\r\n" plus leading spaces to centre its second line in the
		/// label.
		/// </summary>
		private void Banner_MouseHover(object sender, EventArgs e)
		{
			Messages.Text = "Thank you for using the robot controller (ManShow-RC1)\r\n              - - - Velnemex(Robotics and Electronics) - - -";
		}

		private void Banner_MouseLeave(object sender, EventArgs e)
		{
			Messages.Text = "";
		}

		/// <summary>
		/// This text describes the same frame that the baud-rate handler sets on `com`: eight data
		/// bits, no parity, one stop bit.
		/// </summary>
		private void Back_SerialPort_MouseHover(object sender, EventArgs e)
		{
			Messages.Text = "(Start Bit : 1) / (Data Bit : 8) / (Stop Bit : 1) / (Parity Bit : None) / (Flow Control : No)";
		}

		private void Back_SerialPort_MouseLeave(object sender, EventArgs e)
		{
			Messages.Text = "";
		}

		/// <summary>
		/// The quoted range is fixed text here; the limits actually enforced are `BaudRateMin` and
		/// `BaudRateMax` in the baud-rate handler.
		/// </summary>
		private void Back_BaudRate_MouseHover(object sender, EventArgs e)
		{
			Messages.Text = "The baud-rate range is from 1200bps to 115200bps";
		}

		private void Back_BaudRate_MouseLeave(object sender, EventArgs e)
		{
			Messages.Text = "";
		}

		/// <summary>
		/// The Y and N explanations are joined with "\r\n" so they appear on separate lines.
		/// `checked` affects only integer arithmetic, so it changes nothing in these string
		/// concatenations.
		/// </summary>
		private void Back_BaudMode_MouseHover(object sender, EventArgs e)
		{
			Messages.Text = "Y: The baud-rate is detected automatically";
			Label messages = Messages;
			string text = messages.Text;
			messages.Text = checked(text + "\r\n");
			messages = Messages;
			text = messages.Text;
			messages.Text = checked(text + "N: Use the last-detected value. There are only two methods to return to the auto baud-rate detection mode, please refer to the device's manual for details");
		}

		private void Back_BaudMode_MouseLeave(object sender, EventArgs e)
		{
			Messages.Text = "";
		}

		/// <summary>
		/// Builds a two-line message contrasting the Y (bulk) and N (control) transmission modes in
		/// the same way as the baud-mode help.
		/// </summary>
		private void Back_TransmitMode_MouseHover(object sender, EventArgs e)
		{
			Messages.Text = "Y: (Bulk-Transmission) In this mode, the serial data would be ignored selectively, but it is unnecessary to click the 'Send' button manually";
			Label messages = Messages;
			string text = messages.Text;
			messages.Text = checked(text + "\r\n");
			messages = Messages;
			text = messages.Text;
			messages.Text = checked(text + "N: (Control-Transmission) In this mode, any of a valid instruction packet will not be ignored, however, it is necessary to click the 'Send' button manually");
		}

		private void Back_TransmitMode_MouseLeave(object sender, EventArgs e)
		{
			Messages.Text = "";
		}

		/// <summary>
		/// The help explains the order of steps for setting the cycle: control-transmission mode,
		/// then 'Send', then 'Perform' if writes are not real-time.
		/// </summary>
		private void Back_PWM_Cycle_MouseHover(object sender, EventArgs e)
		{
			Messages.Text = "The PWM signal range is from 5ms to 250ms, when setting it, please make the device working in the Control-Transmission mode, and then click the 'Send' button (if the Non-Real-Time-Write mode has been enabled, please continue to click the 'Perform' button)";
		}

		private void Back_PWM_Cycle_MouseLeave(object sender, EventArgs e)
		{
			Messages.Text = "";
		}

		/// <summary>
		/// The two lines give the settable address range and note that '0' is the broadcast address
		/// used when connecting to an unknown device.
		/// </summary>
		private void Back_ID_MouseHover(object sender, EventArgs e)
		{
			Messages.Text = "When setting it, please enter a value between 1 and 126, and then click the 'S' button";
			Label messages = Messages;
			string text = messages.Text;
			messages.Text = checked(text + "\r\n");
			messages = Messages;
			text = messages.Text;
			messages.Text = checked(text + "(Please note, '0' is the broadcast address)");
		}

		private void Back_ID_MouseLeave(object sender, EventArgs e)
		{
			Messages.Text = "";
		}

		/// <summary>
		/// The Y and N lines explain when user registers take effect.
		/// </summary>
		private void Back_WriteMode_MouseHover(object sender, EventArgs e)
		{
			Messages.Text = "Y: (Real-Time-Write) All the user registers will be performed immediately";
			Label messages = Messages;
			string text = messages.Text;
			messages.Text = checked(text + "\r\n");
			messages = Messages;
			text = messages.Text;
			messages.Text = checked(text + "N: (Non-Real-Time-Write) All the user registers will not be performed until the 'Perform' button is clicked");
		}

		private void Back_WriteMode_MouseLeave(object sender, EventArgs e)
		{
			Messages.Text = "";
		}

		/// <summary>
		/// The Y and N lines set out the soft-start trade-off between slow startup with a higher
		/// short-term current and full-speed motion.
		/// </summary>
		private void Back_SoftStart_MouseHover(object sender, EventArgs e)
		{
			Messages.Text = "Y: Make actuator rotating slowly when the current position is unknown, but need more current in a short time, so how many actuators can be simultaneously started depend on the power supply";
			Label messages = Messages;
			string text = messages.Text;
			messages.Text = checked(text + "\r\n");
			messages = Messages;
			text = messages.Text;
			messages.Text = checked(text + "N: Make actuator rotating to the goal position with full speed");
		}

		private void Back_SoftStart_MouseLeave(object sender, EventArgs e)
		{
			Messages.Text = "";
		}

		/// <summary>
		/// Explains the connect prerequisites, including using the broadcast address when only one
		/// device is on the bus.
		/// </summary>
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

		/// <summary>
		/// Lists the parameters saved to EEPROM on two lines, joined the same way as the other Y/N
		/// help texts.
		/// </summary>
		private void Button_EEPSAV_MouseHover(object sender, EventArgs e)
		{
			Messages.Text = "The following parameters will be updated to the EEPROM:";
			Label messages = Messages;
			string text = messages.Text;
			messages.Text = checked(text + "\r\n");
			messages = Messages;
			text = messages.Text;
			messages.Text = checked(text + "Address,BaudAuto(Y/N),PWM-Cycle,PWM-Min and PWM-Max");
		}

		private void Button_EEPSAV_MouseLeave(object sender, EventArgs e)
		{
			Messages.Text = "";
		}

		/// <summary>
		/// The action button's help refers to the last packet sent in Non-Real-Time-Write mode,
		/// matching the 'Perform' step named in other hints.
		/// </summary>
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

		/// <summary>
		/// Describes the clock synchronisation sent by broadcast to coordinate several controllers.
		/// </summary>
		private void Button_ServoCDN_MouseHover(object sender, EventArgs e)
		{
			Messages.Text = "The clock will be synchronized by broadcasting, which is responsible for generating PWM signal. It is useful for multi-controller coordinated operation";
		}

		private void Button_ServoCDN_MouseLeave(object sender, EventArgs e)
		{
			Messages.Text = "";
		}

		/// <summary>
		/// Notes that the address is set by broadcasting.
		/// </summary>
		private void Button_SetID_MouseHover(object sender, EventArgs e)
		{
			Messages.Text = "Set the device's address by broadcasting";
		}

		private void Button_SetID_MouseLeave(object sender, EventArgs e)
		{
			Messages.Text = "";
		}
	}
}
