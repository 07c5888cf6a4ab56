/*
 * Shows help text for the form's controls and drives its two-position switches and error readout
 * for a controller device on a serial port. Hover handlers put help text in Messages, and for
 * register-backed fields the user register address in RegAddress. Leave handlers blank those
 * fields again. Each switch is a scroll bar snapped to 0 or 20 that copies its value into a paired
 * text box, and that box's TextChanged handler sends the matching command up to three times,
 * counting tries in the form-wide TimeoutCmdSend field. The error button builds raw request
 * packets itself, waits for the reply, checks its checksum and then shows error bits, temperature
 * and voltage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace ZenvoVel
{
	public partial class Booster_B36V2A5_EN : System.Windows.Forms.Form
	{
		//Mouse in and out
		private void Back_WriteMode_MouseHover(object sender, System.EventArgs e) 
		{
			// The HSB_WriteMode hover shows this same text, so the panel behind the switch and the
			// bar itself give identical help.
			Messages.Text = "Y: (Real-Time-Write) All the user registers will be performed immediately(after power-on)";
			Messages.Text += "\r\n";
			Messages.Text += "N: (Non-Real-Time-Write) All the user registers will not be performed until the 'Perform' button is clicked";
		}

		/// <summary>
		/// A leave handler clears only what its hover partner set; this pair never touches
		/// RegAddress, so only Messages is blanked.
		/// </summary>
		private void Back_WriteMode_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}

		private void HSB_WriteMode_MouseHover(object sender, System.EventArgs e) 
		{
			Messages.Text = "Y: (Real-Time-Write) All the user registers will be performed immediately(after power-on)";
			Messages.Text += "\r\n";
			Messages.Text += "N: (Non-Real-Time-Write) All the user registers will not be performed until the 'Perform' button is clicked";
		}

		private void HSB_WriteMode_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}

		private void Back_LimitedIA_MouseHover(object sender, System.EventArgs e)
		{
			// The Back_ panel and the CBox_ control for one field show the same text and address,
			// so the help does not flicker when the pointer crosses from one to the other.
			Messages.Text = "(separated-control) The over-current protection threshold of A_CH, which can be set to 2.5A, 5A or 10A(the corresponding value of the register is 25, 50 or 100)";
			RegAddress.Text = "User Register Address: 0x11";
		}

		private void Back_LimitedIA_MouseLeave(object sender, System.EventArgs e)
		{
			// RegAddress is cleared together with Messages because the hover handler filled both.
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void CBox_LimitedIA_MouseHover(object sender, System.EventArgs e) 
		{
			Messages.Text = "(separated-control) The over-current protection threshold of A_CH, which can be set to 2.5A, 5A or 10A(the corresponding value of the register is 25, 50 or 100)";
			RegAddress.Text = "User Register Address: 0x11";
		}

		private void CBox_LimitedIA_MouseLeave(object sender, System.EventArgs e) 
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Back_TimeoutIA_MouseHover(object sender, System.EventArgs e)
		{
			// The help is built in appends joined by CRLF so that each of the two exceptions
			// starts on its own line in Messages.
			Messages.Text = "(separated-control) The normal over-current protection response-time of A_CH(called 'TimeoutIA'), which can be set from 0.1 to 25 seconds(the corresponding value of the register is from 1 to 250). There are two exceptions as follows: ";
			Messages.Text += "\r\n";
			Messages.Text += "1: If the current is higher than twice the 'LimitedIA'(when it is set to 2.5A or 5A), the response-time will be fixed to 2 seconds";
			Messages.Text += "\r\n";
			Messages.Text += "2: Once the current is higher than 15A, the response-time will be fixed to 0.2 seconds";
			RegAddress.Text = "User Register Address: 0x12";
		}

		private void Back_TimeoutIA_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Text_TimeoutIA_MouseHover(object sender, System.EventArgs e) 
		{
			Messages.Text = "(separated-control) The normal over-current protection response-time of A_CH(called 'TimeoutIA'), which can be set from 0.1 to 25 seconds(the corresponding value of the register is from 1 to 250). There are two exceptions as follows: ";
			Messages.Text += "\r\n";
			Messages.Text += "1: If the current is higher than twice the 'LimitedIA'(when it is set to 2.5A or 5A), the response-time will be fixed to 2 seconds";
			Messages.Text += "\r\n";
			Messages.Text += "2: Once the current is higher than 15A, the response-time will be fixed to 0.2 seconds";
			RegAddress.Text = "User Register Address: 0x12";
		}

		private void Text_TimeoutIA_MouseLeave(object sender, System.EventArgs e) 
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		/// <summary>
		/// Channel B counterpart of the LimitedIA pair; only the channel name and register address
		/// 0x13 differ.
		/// </summary>
		private void Back_LimitedIB_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "(separated-control) The over-current protection threshold of B_CH, which can be set to 2.5A, 5A or 10A(the corresponding value of the register is 25, 50 or 100)";
			RegAddress.Text = "User Register Address: 0x13";
		}

		private void Back_LimitedIB_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void CBox_LimitedIB_MouseHover(object sender, System.EventArgs e) 
		{
			Messages.Text = "(separated-control) The over-current protection threshold of B_CH, which can be set to 2.5A, 5A or 10A(the corresponding value of the register is 25, 50 or 100)";
			RegAddress.Text = "User Register Address: 0x13";
		}

		private void CBox_LimitedIB_MouseLeave(object sender, System.EventArgs e) 
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Back_TimeoutIB_MouseHover(object sender, System.EventArgs e)
		{
			// Same three-part text as TimeoutIA, naming B_CH and LimitedIB, with register address
			// 0x14.
			Messages.Text = "(separated-control) The normal over-current protection response-time of B_CH(called 'TimeoutIB'), which can be set from 0.1 to 25 seconds(the corresponding value of the register is from 1 to 250). There are two exceptions as follows: ";
			Messages.Text += "\r\n";
			Messages.Text += "1: If the current is higher than twice the 'LimitedIB'(when it is set to 2.5A or 5A), the response-time will be fixed to 2 seconds";
			Messages.Text += "\r\n";
			Messages.Text += "2: Once the current is higher than 15A, the response-time will be fixed to 0.2 seconds";
			RegAddress.Text = "User Register Address: 0x14";
		}

		private void Back_TimeoutIB_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Text_TimeoutIB_MouseHover(object sender, System.EventArgs e) 
		{
			Messages.Text = "(separated-control) The normal over-current protection response-time of B_CH(called 'TimeoutIB'), which can be set from 0.1 to 25 seconds(the corresponding value of the register is from 1 to 250). There are two exceptions as follows: ";
			Messages.Text += "\r\n";
			Messages.Text += "1: If the current is higher than twice the 'LimitedIB'(when it is set to 2.5A or 5A), the response-time will be fixed to 2 seconds";
			Messages.Text += "\r\n";
			Messages.Text += "2: Once the current is higher than 15A, the response-time will be fixed to 0.2 seconds";
			RegAddress.Text = "User Register Address: 0x14";
		}
		private void Text_TimeoutIB_MouseLeave(object sender, System.EventArgs e) 
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Back_LimitedIAB_MouseHover(object sender, System.EventArgs e)
		{
			// The parallel-control AB_CH fields use registers 0x1b (threshold) and 0x1c (response
			// time).
			Messages.Text = "(parallel-control) The over-current protection threshold of AB_CH, which can be set to 2.5A, 5A or 10A(the corresponding value of the register is 25, 50 or 100)";
			RegAddress.Text = "User Register Address: 0x1b";
		}

		private void Back_LimitedIAB_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void CBox_LimitedIAB_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "(parallel-control) The over-current protection threshold of AB_CH, which can be set to 2.5A, 5A or 10A(the corresponding value of the register is 25, 50 or 100)";
			RegAddress.Text = "User Register Address: 0x1b";
		}

		private void CBox_LimitedIAB_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Back_TimeoutIAB_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "(parallel-control) The normal over-current protection response-time of AB_CH(called 'TimeoutIAB'), which can be set from 0.1 to 25 seconds(the corresponding value of the register is from 1 to 250). There are two exceptions as follows: ";
			Messages.Text += "\r\n";
			Messages.Text += "1: If the current is higher than twice the 'LimitedIAB'(when it is set to 2.5A or 5A),the response-time will be fixed to 2 seconds";
			Messages.Text += "\r\n";
			Messages.Text += "2: Once the current is higher than 15A, the response-time will be fixed to 0.2 seconds";
			RegAddress.Text = "User Register Address: 0x1c";
		}

		private void Back_TimeoutIAB_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Text_TimeoutIAB_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "(parallel-control) The normal over-current protection response-time of AB_CH(called 'TimeoutIAB'), which can be set from 0.1 to 25 seconds(the corresponding value of the register is from 1 to 250). There are two exceptions as follows: ";
			Messages.Text += "\r\n";
			Messages.Text += "1: If the current is higher than twice the 'LimitedIAB'(when it is set to 2.5A or 5A),the response-time will be fixed to 2 seconds";
			Messages.Text += "\r\n";
			Messages.Text += "2: Once the current is higher than 15A, the response-time will be fixed to 0.2 seconds";
			RegAddress.Text = "User Register Address: 0x1c";
		}

		private void Text_TimeoutIAB_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		//Button or message box
		private void Button_Factory_MouseHover(object sender, System.EventArgs e) 
		{
			// A hovered button also takes keyboard focus, so keyboard activation reaches the
			// button whose help is being shown.
			Button_Factory.Focus();
			Messages.Text = "Restore factory settings";
		}

		private void Button_Factory_MouseLeave(object sender, System.EventArgs e) 
		{
			Messages.Text = "";
		}

		private void Button_EEPSAV_MouseHover(object sender, System.EventArgs e) 
		{
			Button_EEPSAV.Focus();
			// Help text only; the list names what the save covers, but the save itself is not done
			// in this handler.
			Messages.Text = "The following parameters will be updated to the EEPROM:";
			Messages.Text += "\r\n";
			Messages.Text += "CmdCont(Y/N), ControlMode, AutoStart(Y/N), OverCurrent(Y/N), LimitedT, UnderV, OverV, LimitedIA, TimeoutIA, LimitedIB, TimeoutIB, LimitedIAB, TimeoutIAB";
		}

		private void Button_EEPSAV_MouseLeave(object sender, System.EventArgs e) 
		{
			Messages.Text = "";
		}

		private void Button_ErrGet_MouseHover(object sender, System.EventArgs e)
		{
			Button_ErrGet.Focus();
			Messages.Text = "Get the error sources, the current temperature and the current voltage";
		}

		private void Button_ErrGet_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}

		private void Button_ErrClear_MouseHover(object sender, System.EventArgs e)
		{
			Button_ErrClear.Focus();
			Messages.Text = "Clear the error-word";
		}

		private void Button_ErrClear_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}

		private void Button_Action_MouseHover(object sender, System.EventArgs e) 
		{
			// Focus goes to Button_Perform, the control this hover text describes.
			Button_Perform.Focus();
			Messages.Text = "The last Non-Real-Time-Write instruction packet will be performed";
		}

		private void Button_Action_MouseLeave(object sender, System.EventArgs e) 
		{
			Messages.Text = "";
		}

		private void Button_Send_MouseHover(object sender, System.EventArgs e) 
		{
			Button_Send.Focus();
			Messages.Text = "All the private registers will be updated, if the Non-Real-Time-Write mode has been enabled, please continue to click the 'Perform' button";
		}

		private void Button_Send_MouseLeave(object sender, System.EventArgs e) 
		{
			Messages.Text = "";
		}

		private void Button_Connect_MouseHover(object sender, System.EventArgs e)
		{
			Button_Connect.Focus();
			Messages.Text = "Please select the correct serial port, enter the baud-rate and the device's address. If the device's address is unknown, please make sure there is only one device on the bus, and then connect it with the broadcast address";
		}

		private void Button_Connect_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}

		private void Back_Acc_MouseHover(object sender, System.EventArgs e)
		{
			// The address depends on the channel radio button, tested in the order A, B, AB; if
			// none is checked, RegAddress keeps whatever text it already had.
			Messages.Text = "Set the acceleration. The range is from 1 to 250";
			if(CH_VCA.Checked == true)
			{
				RegAddress.Text = "User Register Address: 0x15";
			}
			else if(CH_VCB.Checked == true)
			{
				RegAddress.Text = "User Register Address: 0x17";
			}
			else if(CH_VCAB.Checked == true)
			{
				RegAddress.Text = "User Register Address: 0x1d";
			}
		}

		private void Back_Acc_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Text_Acc_MouseHover(object sender, System.EventArgs e) 
		{
			// Same text and channel lookup as Back_Acc, so panel and text box agree.
			Messages.Text = "Set the acceleration. The range is from 1 to 250";
			if(CH_VCA.Checked == true)
			{
				RegAddress.Text = "User Register Address: 0x15";
			}
			else if(CH_VCB.Checked == true)
			{
				RegAddress.Text = "User Register Address: 0x17";
			}
			else if(CH_VCAB.Checked == true)
			{
				RegAddress.Text = "User Register Address: 0x1d";
			}
		}

		private void Text_Acc_MouseLeave(object sender, System.EventArgs e) 
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Back_Dec_MouseHover(object sender, System.EventArgs e)
		{
			// Deceleration registers are 0x16, 0x18 and 0x1e for channels A, B and AB.
			Messages.Text = "Set the deceleration. The range is from 1 to 250";
			if(CH_VCA.Checked == true)
			{
				RegAddress.Text = "User Register Address: 0x16";
			}
			else if(CH_VCB.Checked == true)
			{
				RegAddress.Text = "User Register Address: 0x18";
			}
			else if(CH_VCAB.Checked == true)
			{
				RegAddress.Text = "User Register Address: 0x1e";
			}
		}

		private void Back_Dec_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Text_Dec_MouseHover(object sender, System.EventArgs e) 
		{
			Messages.Text = "Set the deceleration. The range is from 1 to 250";
			if(CH_VCA.Checked == true)
			{
				RegAddress.Text = "User Register Address: 0x16";
			}
			else if(CH_VCB.Checked == true)
			{
				RegAddress.Text = "User Register Address: 0x18";
			}
			else if(CH_VCAB.Checked == true)
			{
				RegAddress.Text = "User Register Address: 0x1e";
			}
		}

		private void Text_Dec_MouseLeave(object sender, System.EventArgs e) 
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Back_Amount_MouseHover(object sender, System.EventArgs e)
		{
			// Controlled-amount registers are 0x19, 0x1a and 0x1f for channels A, B and AB.
			Messages.Text = "Set the controlled-amount(performed by pressing the enter key). The range is from 0 to 252";
			if(CH_VCA.Checked == true)
			{
				RegAddress.Text = "User Register Address: 0x19";
			}
			else if(CH_VCB.Checked == true)
			{
				RegAddress.Text = "User Register Address: 0x1a";
			}
			else if(CH_VCAB.Checked == true)
			{
				RegAddress.Text = "User Register Address: 0x1f";
			}
		}

		private void Back_Amount_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Text_Amount_MouseHover(object sender, System.EventArgs e) 
		{
			Messages.Text = "Set the controlled-amount(performed by pressing the enter key). The range is from 0 to 252";
			if(CH_VCA.Checked == true)
			{
				RegAddress.Text = "User Register Address: 0x19";
			}
			else if(CH_VCB.Checked == true)
			{
				RegAddress.Text = "User Register Address: 0x1a";
			}
			else if(CH_VCAB.Checked == true)
			{
				RegAddress.Text = "User Register Address: 0x1f";
			}
		}

		private void Text_Amount_MouseLeave(object sender, System.EventArgs e) 
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		//Channel and Control Mode
		private void Button_NormalStop_MouseHover(object sender, System.EventArgs e) 
		{
			Button_NormalStop.Focus();
			Messages.Text = "Normal stop with the preset deceleration";
		}

		private void Button_NormalStop_MouseLeave(object sender, System.EventArgs e) 
		{
			Messages.Text = "";
		}

		private void Button_FastBreak_MouseHover(object sender, System.EventArgs e) 
		{
			Button_FastBrake.Focus();
			// The escapes put the braking-mode lines directly into one string rather than
			// appending them.
			Messages.Text = "Fast braking\r\nMode0 - Mode3: Regenerative braking\r\nMode4 - Mode7: Dynamic braking\r\nMode8 and Mode9: No";
		}

		private void Button_FastBreak_MouseLeave(object sender, System.EventArgs e) 
		{
			Messages.Text = "";
		}

		private void Button_CoastStop_MouseHover(object sender, System.EventArgs e) 
		{
			Button_CoastStop.Focus();
			Messages.Text = "Coast stop. The load will be cutted off";
		}

		private void Button_CoastStop_MouseLeave(object sender, System.EventArgs e) 
		{
			Messages.Text = "";
		}

		private void CH_VCA_MouseHover(object sender, System.EventArgs e) 
		{
			Messages.Text = "Switch to Channel A";
		}

		private void CH_VCA_MouseLeave(object sender, System.EventArgs e) 
		{
			Messages.Text = "";
		}

		private void CH_VCB_MouseHover(object sender, System.EventArgs e) 
		{
			Messages.Text = "Switch to Channel B";
		}

		private void CH_VCB_MouseLeave(object sender, System.EventArgs e) 
		{
			Messages.Text = "";
		}

		private void CH_VCAB_MouseHover(object sender, System.EventArgs e) 
		{
			// Unlike the other channel buttons, this hover sets Messages to empty, the same as its
			// leave handler.
			Messages.Text = "";
		}

		private void CH_VCAB_MouseLeave(object sender, System.EventArgs e) 
		{
			Messages.Text = "";
		}

		/// <summary>
		/// Only a change to "20" sends anything; "0" is ignored, which lets the failure path write
		/// "0" back without sending a second command. On success the bar is disabled, so the
		/// baud-rate mode cannot be moved back from this form.
		/// </summary>
		private void Text_BaudMode_TextChanged(object sender, System.EventArgs e)
		{
			if(Text_BaudMode.Text == "20")
			{
				// TimeoutCmdSend is a form-wide counter; a success breaks out with it below 3, so
				// a value of 3 after the loop means all three attempts failed.
				for(TimeoutCmdSend = 0; TimeoutCmdSend < 3; TimeoutCmdSend++)
				{
					// Convert.ToByte throws if Text_ID does not hold a whole number from 0 to 255.
					if(CommandSendCommon(System.Convert.ToByte(Text_ID.Text), SPID_BB) == (int)ErrorType.Sucess)
					{
						HSB_BaudMode.Enabled = false;
						Messages.Text = "Set the baud-rate mode successfully";
						break;
					}
				}

				if(TimeoutCmdSend == 3)
				{
					// Writing "0" re-enters this handler, which ignores "0"; setting the bar to 0
					// re-enters HSB_BaudMode_ValueChanged, which only writes the same "0" back.
					Text_BaudMode.Text = "0";
					HSB_BaudMode.Value = 0;
					HSB_BaudMode.Enabled = true;
					Messages.Text = "Failure to set the baud-rate mode";
				}
			}
		}

		/// <summary>
		/// Text "0" (bar at its low end) enables protection; every other text, normally "20" from
		/// the bar, goes to the disable branch.
		/// </summary>
		private void Text_OverCurDet_TextChanged(object sender, System.EventArgs e)
		{
			//If the Over-Current detection has been enabled
			if(Text_OverCurDet.Text == "0")
			{
				for(TimeoutCmdSend = 0; TimeoutCmdSend < 3; TimeoutCmdSend++)
				{
					// Writes SwitchType.ON into the OverCurrent user register on the device whose
					// ID is in Text_ID.
					if(CommandSetReg(System.Convert.ToByte(Text_ID.Text), (byte)UserRegisterType.OverCurrent, (byte)SwitchType.ON) == (int)ErrorType.Sucess)
					{
						// Setting the bar keeps it in step when the change began from typing in
						// the text box rather than from dragging the bar.
						HSB_OverCurDet.Value = 0;
						Messages.Text = "Enable the over-current protection successfully";
						break;
					}
				}

				if(TimeoutCmdSend == 3)
				{
					Messages.Text = "Failure to enable the over-current protection";
				}
			}
			else//If the Over-Current detection has been disabled
			{
				for(TimeoutCmdSend = 0; TimeoutCmdSend < 3; TimeoutCmdSend++)
				{
					if(CommandSetReg(System.Convert.ToByte(Text_ID.Text), (byte)UserRegisterType.OverCurrent, (byte)SwitchType.OFF) == (int)ErrorType.Sucess)
					{
						HSB_OverCurDet.Value = 20;
						Messages.Text = "Disable the over-current protection successfully";
						break;
					}
				}

				if(TimeoutCmdSend == 3)
				{
					Messages.Text = "Failure to disable the over-current protection";
				}
			}
		}

		/// <summary>
		/// Same pattern as the over-current switch, but a failed send puts the text and bar back to
		/// where they were before the change.
		/// </summary>
		private void Text_AutoStart_TextChanged(object sender, System.EventArgs e)
		{
			//If the Auto-Start mode has been enabled
			if(Text_AutoStart.Text == "0")
			{
				for(TimeoutCmdSend = 0; TimeoutCmdSend < 3; TimeoutCmdSend++)
				{
					// Writes SwitchType.ON into the AutoStart user register; the "20" branch
					// writes OFF.
					if(CommandSetReg(System.Convert.ToByte(Text_ID.Text), (byte)UserRegisterType.AutoStart, (byte)SwitchType.ON) == (int)ErrorType.Sucess)
					{
						HSB_AutoStart.Value = 0;
						Messages.Text = "Enable the auto-start mode successfully";
						break;
					}
				}

				if(TimeoutCmdSend == 3)
				{
					Messages.Text = "Failure to enable the auto-start mode";
					// The text and the bar are reverted with this handler detached, so no
					// command is sent for the revert.
					Text_AutoStart.TextChanged -= Text_AutoStart_TextChanged;
					Text_AutoStart.Text = "20";
					HSB_AutoStart.Value = 20;
					Text_AutoStart.TextChanged += Text_AutoStart_TextChanged;
				}
			}
			else//If the Auto-Start mode has been disabled
			{
				for(TimeoutCmdSend = 0; TimeoutCmdSend < 3; TimeoutCmdSend++)
				{
					if(CommandSetReg(System.Convert.ToByte(Text_ID.Text), (byte)UserRegisterType.AutoStart, (byte)SwitchType.OFF) == (int)ErrorType.Sucess)
					{
						HSB_AutoStart.Value = 20;
						Messages.Text = "Disable the auto-start mode successfully";
						break;
					}
				}

				if(TimeoutCmdSend == 3)
				{
					Messages.Text = "Failure to disable the auto-start mode";
					Text_AutoStart.TextChanged -= Text_AutoStart_TextChanged;
					Text_AutoStart.Text = "0";
					HSB_AutoStart.Value = 0;
					Text_AutoStart.TextChanged += Text_AutoStart_TextChanged;
				}
			}
		}

		/// <summary>
		/// Text "0" writes SwitchType.OFF into CmdCont and any other text writes ON, each with up
		/// to three tries.
		/// </summary>
		private void Text_CmdContinuous_TextChanged(object sender, System.EventArgs e)
		{
			//If the Command-Continued mode has been enabled
			if(Text_CmdContinuous.Text == "0")
			{
				for(TimeoutCmdSend = 0; TimeoutCmdSend < 3; TimeoutCmdSend++)
				{
					if(CommandSetReg(System.Convert.ToByte(Text_ID.Text), (byte)UserRegisterType.CmdCont, (byte)SwitchType.OFF) == (int)ErrorType.Sucess)
					{
						HSB_CmdContinuous.Value = 0;
						Messages.Text = "Enable the Command-Continued mode successfully";
						break;
					}
				}

				if(TimeoutCmdSend == 3)
				{
					Messages.Text = "Failure to enable the Command-Continued mode";
				}
			}
			else//If the Command-Continued mode has been disabled
			{
				for(TimeoutCmdSend = 0; TimeoutCmdSend < 3; TimeoutCmdSend++)
				{
					if(CommandSetReg(System.Convert.ToByte(Text_ID.Text), (byte)UserRegisterType.CmdCont, (byte)SwitchType.ON) == (int)ErrorType.Sucess)
					{
						HSB_CmdContinuous.Value = 20;
						Messages.Text = "Enable the Command-Discontinued mode successfully";
						break;
					}
				}

				if(TimeoutCmdSend == 3)
				{
					Messages.Text = "Failure to enable the Command-Discontinued mode";
				}
			}
		}

		/// <summary>
		/// Unlike the register switches, write mode is changed with whole commands sent through
		/// CommandSendCommon: SPID_CE for "0" and SPID_AE otherwise.
		/// </summary>
		private void Text_WriteMode_TextChanged(object sender, System.EventArgs e)
		{
			//If the Real-Time-Write mode has been enabled
			if(Text_WriteMode.Text == "0")
			{
				for(TimeoutCmdSend = 0; TimeoutCmdSend < 3; TimeoutCmdSend++)
				{
					if(CommandSendCommon(System.Convert.ToByte(Text_ID.Text), SPID_CE) == (int)ErrorType.Sucess)
					{
						HSB_WriteMode.Value = 0;
						// Perform is switched off after entering Real-Time-Write mode, where the
						// hover help says registers take effect without it.
						Button_Perform.Enabled = false;
						Messages.Text = "Enable the Real-Time-Write mode successfully";
						break;
					}
				}
				

				if(TimeoutCmdSend == 3)
				{
					Messages.Text = "Failure to enable the Real-Time-Write mode";
				}
			}
			else//If the Real-Time-Write mode has been disabled
			{
				for(TimeoutCmdSend = 0; TimeoutCmdSend < 3; TimeoutCmdSend++)
				{
					// The Non-Real-Time-Write branch changes only the bar and message and does not
					// change Button_Perform.
					if(CommandSendCommon(System.Convert.ToByte(Text_ID.Text), SPID_AE) == (int)ErrorType.Sucess)
					{
						HSB_WriteMode.Value = 20;
						Messages.Text = "Enable the Non-Real-Time-Write mode successfully";
						break;
					}
				}

				if(TimeoutCmdSend == 3)
				{
					Messages.Text = "Failure to enable the Non-Real-Time-Write mode";
				}
			}
		}

		/// <summary>
		/// Snaps the bar to one of its two ends and mirrors it into the text box, whose TextChanged
		/// handler sends the command. For example, 7 becomes 0, 13 becomes 20 and exactly 10
		/// becomes 20. Assigning Value here re-enters this handler once, and that inner pass sets
		/// the text first. The outer pass then writes identical text, which the TextBox does not
		/// report as a change, so the command goes out once.
		/// </summary>
		private void HSB_BaudMode_ValueChanged(object sender, System.EventArgs e)
		{
			if(HSB_BaudMode.Value < 10)
			{
				HSB_BaudMode.Value = 0;
			}
			else
			{
				HSB_BaudMode.Value = 20;
			}

			Text_BaudMode.Text = System.Convert.ToString(HSB_BaudMode.Value);
		}

		/// <summary>
		/// Same snapping as HSB_BaudMode_ValueChanged; the text change drives
		/// Text_OverCurDet_TextChanged.
		/// </summary>
		private void HSB_OverCurDet_ValueChanged(object sender, System.EventArgs e)
		{
			if(HSB_OverCurDet.Value < 10)
			{
				HSB_OverCurDet.Value = 0;
			}
			else
			{
				HSB_OverCurDet.Value = 20;
			}

			Text_OverCurDet.Text = System.Convert.ToString(HSB_OverCurDet.Value);
		}

		/// <summary>
		/// Same snapping; the text change drives Text_AutoStart_TextChanged unless that handler is
		/// detached during a revert.
		/// </summary>
		private void HSB_AutoStart_ValueChanged(object sender, System.EventArgs e)
		{
			if(HSB_AutoStart.Value < 10)
			{
				HSB_AutoStart.Value = 0;
			}
			else
			{
				HSB_AutoStart.Value = 20;
			}

			Text_AutoStart.Text = System.Convert.ToString(HSB_AutoStart.Value);
		}

		/// <summary>
		/// Same snapping; the text change drives Text_CmdContinuous_TextChanged.
		/// </summary>
		private void HSB_CmdContinuous_ValueChanged(object sender, System.EventArgs e)
		{
			if(HSB_CmdContinuous.Value < 10)
			{
				HSB_CmdContinuous.Value = 0;
			}
			else
			{
				HSB_CmdContinuous.Value = 20;
			}

			Text_CmdContinuous.Text = System.Convert.ToString(HSB_CmdContinuous.Value);
		}

		/// <summary>
		/// Same snapping; the text change drives Text_WriteMode_TextChanged.
		/// </summary>
		private void HSB_WriteMode_ValueChanged(object sender, System.EventArgs e)
		{
			if(HSB_WriteMode.Value < 10)
			{
				HSB_WriteMode.Value = 0;
			}
			else
			{
				HSB_WriteMode.Value = 20;
			}

			Text_WriteMode.Text = System.Convert.ToString(HSB_WriteMode.Value);
		}

        /// <summary>
        /// Runs two request/reply exchanges in a row on com: the first fetches the error word, and
        /// the second reads from address 0x0d to get temperature and voltage. The UI thread blocks
        /// while each reply is awaited. A reply with the wrong length or checksum is dropped
        /// silently, leaving the displayed values as they were.
        /// </summary>
        private void Button_ErrGet_Click(object sender, System.EventArgs e)
		{
            // One 10-byte buffer is reused for both requests and both replies; the largest of
            // these is the 10-byte second reply.
            byte[] RevBuf = new byte[10];

			//######################Get the ErrorWord######################
			RevBuf[0] = 0xff; 
			RevBuf[1] = 0xff;//[head]
			// The ID is shifted left one bit and BIT_WRITE is added, so ID 5 gives 10 + BIT_WRITE;
			// an ID above 127 makes the sum exceed 255 and ToByte throws.
			RevBuf[2] = System.Convert.ToByte((System.Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);//[ID][W]
			RevBuf[3] = 0x02;//[length]
			RevBuf[4] = EPID;//[EPID]
			// The checksum is 255 minus the low byte of the sum of the bytes after the header: a
			// sum of 300 gives 300 % 256 = 44 and a checksum of 211.
			RevBuf[5] = System.Convert.ToByte(255 - ((System.Convert.ToUInt16(RevBuf[2]) + System.Convert.ToUInt16(RevBuf[3]) + System.Convert.ToUInt16(RevBuf[4])) % 256));//[CS]
			
            com.Write(RevBuf, 0, 6);
			Thread.Sleep(ReadDelay);
			// The wait loop treats the reply as complete once BytesToRead stays the same across
			// one ReadDelay sleep; NoReply ends as the number of bytes received, or 0 if the
			// device never answers.
			int NoReply = 0;
            while (NoReply != com.BytesToRead)
			{
                NoReply = com.BytesToRead;
				Thread.Sleep(ReadDelay);
			}
			// Only an 8-byte reply is parsed: two header bytes, ID, length, EPID, two error-word
			// bytes and the checksum. Any other count falls through to the discard below.
			if(NoReply == 8)
			{
                RevBuf[0] = System.Convert.ToByte(com.ReadByte());
                RevBuf[1] = System.Convert.ToByte(com.ReadByte());
                RevBuf[2] = System.Convert.ToByte(com.ReadByte());
                RevBuf[3] = System.Convert.ToByte(com.ReadByte());
                RevBuf[4] = System.Convert.ToByte(com.ReadByte());
                RevBuf[5] = System.Convert.ToByte(com.ReadByte());
                RevBuf[6] = System.Convert.ToByte(com.ReadByte());
                RevBuf[7] = System.Convert.ToByte(com.ReadByte());

				// The reply checksum is recomputed over bytes 2 to 6 with the same rule used for
				// sending and compared with byte 7.
				if(RevBuf[7] == (System.Convert.ToByte(255 - System.Convert.ToByte((System.Convert.ToUInt16(RevBuf[2]) + System.Convert.ToUInt16(RevBuf[3]) + System.Convert.ToUInt16(RevBuf[4]) + System.Convert.ToUInt16(RevBuf[5]) + System.Convert.ToUInt16(RevBuf[6])) % 256))))//If [CS] is correct
				{
					if(RevBuf[4] == EPID)//If the EPID is correct
					{
                        // The high byte comes first: reply bytes 0x00 and 0x11 give 0x0011, which
                        // is listed below as under-voltage and over-current.
                        ErrorWord = System.Convert.ToUInt16((System.Convert.ToUInt16(RevBuf[5]) << 8) + System.Convert.ToUInt16(RevBuf[6]));

						// A zero word leaves Messages and the clear button as they were.
						if(ErrorWord != 0)
						{
							Button_ErrClear.Enabled = true;
							Messages.Text = "Error sources: ";
							// Each set bit of the low six appends one source followed by " + ";
							// higher bits add nothing.
							if((ErrorWord & 0x0001) != 0)
							{
								Messages.Text += "under-voltage + ";
							}
							if((ErrorWord & 0x0002) != 0)
							{
								Messages.Text += "over-voltage + ";
							}
							if((ErrorWord & 0x0004) != 0)
							{
								Messages.Text += "over-temperature(heat-sinking) + ";
							}
							if((ErrorWord & 0x0008) != 0)
							{
								Messages.Text += "over-temperature(cut off) + ";
							}
							if((ErrorWord & 0x0010) != 0)
							{
								Messages.Text += "over-current + ";
							}
							if((ErrorWord & 0x0020) != 0)
							{
								Messages.Text += "out-of-control + ";
							}
							// Removes the trailing " + " (three characters), so "Error sources:
							// over-current + " becomes "Error sources: over-current".
							Messages.Text = Messages.Text.Substring(0, Messages.Text.Length - 3);
						}
					}
				}
			}
			// Empties the input buffer so the byte count for the second reply starts from zero,
			// including after a dropped first reply.
			com.DiscardInBuffer();

			//######################Get the Temperature and the Voltage######################
			RevBuf[0] = 0xff; 
			RevBuf[1] = 0xff;//[head]
			// Same ID layout as the first request, with BIT_READ added in place of BIT_WRITE.
			RevBuf[2] = System.Convert.ToByte((System.Convert.ToByte(Text_ID.Text) << 1) + BIT_READ);//[ID][R]
			RevBuf[3] = 0x03;//[length]
			RevBuf[4] = 0x0d;//[addr]
			RevBuf[5] = 0x04;//[addr+length]
			// The checksum covers bytes 2 to 5 here because this request carries one more byte
			// than the first.
			RevBuf[6] = System.Convert.ToByte(255 - ((System.Convert.ToUInt16(RevBuf[2]) + System.Convert.ToUInt16(RevBuf[3]) + System.Convert.ToUInt16(RevBuf[4]) + System.Convert.ToUInt16(RevBuf[5])) % 256));//[CS]
			
			com.DiscardInBuffer();
            com.Write(RevBuf, 0, 7);
			Thread.Sleep(ReadDelay);
			NoReply = 0;
            while (NoReply != com.BytesToRead)
			{
                NoReply = com.BytesToRead;
				Thread.Sleep(ReadDelay);
			}
			// Only a 10-byte reply is parsed; bytes 5 to 8 lie between the header fields and the
			// checksum, and only bytes 5 and 8 are used.
			if(NoReply == 10)
			{
                RevBuf[0] = System.Convert.ToByte(com.ReadByte());
                RevBuf[1] = System.Convert.ToByte(com.ReadByte());
                RevBuf[2] = System.Convert.ToByte(com.ReadByte());
                RevBuf[3] = System.Convert.ToByte(com.ReadByte());
                RevBuf[4] = System.Convert.ToByte(com.ReadByte());
                RevBuf[5] = System.Convert.ToByte(com.ReadByte());
                RevBuf[6] = System.Convert.ToByte(com.ReadByte());
                RevBuf[7] = System.Convert.ToByte(com.ReadByte());
                RevBuf[8] = System.Convert.ToByte(com.ReadByte());
                RevBuf[9] = System.Convert.ToByte(com.ReadByte());
                com.DiscardInBuffer();

				// The checksum is recomputed over bytes 2 to 8 and compared with byte 9.
				if(RevBuf[9] == (System.Convert.ToByte(255 - System.Convert.ToByte((System.Convert.ToUInt16(RevBuf[2]) + System.Convert.ToUInt16(RevBuf[3]) + System.Convert.ToUInt16(RevBuf[4]) + System.Convert.ToUInt16(RevBuf[5]) + System.Convert.ToUInt16(RevBuf[6]) + System.Convert.ToUInt16(RevBuf[7]) + System.Convert.ToUInt16(RevBuf[8])) % 256))))//If [CS] is correct
				{
					Parameter.CurrentT = RevBuf[5];
					// Temperature is shown as the raw byte, with no scaling.
					Text_PresentT.Text = Parameter.CurrentT.ToString();
					Parameter.CurrentV = RevBuf[8];
					// The voltage byte is divided by 5 and shown with one decimal: 120 shows
					// "24.0" and 37 shows "7.4".
					Text_PresentV.Text = (System.Convert.ToDouble(Parameter.CurrentV) / 5).ToString("F1");
				}
			}
			// Also runs when the reply was the wrong length, so no stray bytes remain for the next
			// exchange.
			com.DiscardInBuffer();
		}

		/// <summary>
		/// Sends SPID_EC with the usual three tries; on success the button is disabled until
		/// Button_ErrGet_Click finds a nonzero error word and enables it again.
		/// </summary>
		private void Button_ErrClear_Click(object sender, System.EventArgs e)
		{
			for(TimeoutCmdSend = 0; TimeoutCmdSend < 3; TimeoutCmdSend++)
			{
				if(CommandSendCommon(System.Convert.ToByte(Text_ID.Text), SPID_EC) == (int)ErrorType.Sucess)
				{
					Messages.Text = "Clear the error-word successfully";
					Button_ErrClear.Enabled = false;
					break;
				}
			}

			if(TimeoutCmdSend == 3)
			{
				Messages.Text = "Failure to clear the error-word";
			}
		}

		private void Banner_MouseHover(object sender, System.EventArgs e) 
		{
			Messages.Text = "Thank you for using the Brushed DC Motor controller (Booster-B36V2A5)\r\n                            - - - Velnemex(Robotics and Electronics) - - -";
		}

		private void Banner_MouseLeave(object sender, System.EventArgs e) 
		{
			Messages.Text = "";
		}

		/// <summary>
		/// Fills the control's surface with the form's BackColor on every repaint.
		/// </summary>
		private void Introduction_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.Clear(this.BackColor);
		}
    }
}
