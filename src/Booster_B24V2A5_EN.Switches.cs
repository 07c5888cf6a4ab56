/*
 * Event handlers for the controller form. Mouse-hover handlers put help text into Messages, and
 * for register-backed settings they also put the register address into RegAddress; the matching
 * leave handlers clear what was set. Scroll-bar handlers snap each two-position switch to 0 or 20
 * and copy that value into a text box. The text box's TextChanged handler then sends the matching
 * command through CommandSetReg or CommandSendCommon, allowing three attempts. The error and
 * status read builds its packets by hand, writes them to the serial port com, waits until the
 * input stops growing and checks a checksum before decoding, and every command parses the device
 * ID from Text_ID at the time it is sent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;

namespace ZenvoVel
{
  public partial class Booster_B24V2A5_EN : Form
  {
    /// <summary>
    /// Hovering over the write-mode panel explains both switch positions. HSB_WriteMode_MouseHover
    /// shows the same text, so the help stays up whichever of the two controls is under the
    /// pointer.
    /// </summary>
    private void Back_WriteMode_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "Y: (Real-Time-Write) All the user registers will be performed immediately(after power-on)";
      Messages.Text += "\r\n";
      Messages.Text += "N: (Non-Real-Time-Write) All the user registers will not be performed until the 'Perform' button is clicked";
    }

    /// <summary>
    /// Leave handlers clear only what the matching hover handler set. The write-mode hover sets no
    /// register address, so only Messages is cleared here.
    /// </summary>
    private void Back_WriteMode_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
    }

    /// <summary>
    /// The write-mode bar repeats the help of the panel behind it.
    /// </summary>
    private void HSB_WriteMode_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "Y: (Real-Time-Write) All the user registers will be performed immediately(after power-on)";
      Messages.Text += "\r\n";
      Messages.Text += "N: (Non-Real-Time-Write) All the user registers will not be performed until the 'Perform' button is clicked";
    }

    private void HSB_WriteMode_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
    }

    /// <summary>
    /// Threshold help for channel A. The register counts in tenths of an ampere, so 2.5 A is stored
    /// as 25 and 10 A as 100.
    /// </summary>
    private void Back_LimitedIA_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "(separated-control) The over-current protection threshold of A_CH, which can be set to 2.5A, 5A or 10A(the corresponding value of the register is 25, 50 or 100)";
      RegAddress.Text = "User Register Address: 0x11";
    }

    private void Back_LimitedIA_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
      RegAddress.Text = "";
    }

    /// <summary>
    /// Same text and address as the panel behind the combo box, so moving from the panel onto the
    /// box leaves the help unchanged.
    /// </summary>
    private void CBox_LimitedIA_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "(separated-control) The over-current protection threshold of A_CH, which can be set to 2.5A, 5A or 10A(the corresponding value of the register is 25, 50 or 100)";
      RegAddress.Text = "User Register Address: 0x11";
    }

    private void CBox_LimitedIA_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
      RegAddress.Text = "";
    }

    /// <summary>
    /// Response-time help for channel A. The register unit is a tenth of a second, so 0.1 s is
    /// stored as 1 and 25 s as 250.
    /// </summary>
    private void Back_TimeoutIA_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "(separated-control) The normal over-current protection response-time of A_CH(called 'TimeoutIA'), which can be set from 0.1 to 25 seconds(the corresponding value of the register is from 1 to 250). There are two exceptions as follows: ";
      Messages.Text += "\r\n";
      Messages.Text += "1: If the current is higher than twice the 'LimitedIA'(when it is set to 2.5A or 5A), the response-time will be fixed to 2 seconds";
      Messages.Text += "\r\n";
      Messages.Text += "2: Once the current is higher than 15A, the response-time will be fixed to 0.2 seconds";
      RegAddress.Text = "User Register Address: 0x12";
    }

    private void Back_TimeoutIA_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
      RegAddress.Text = "";
    }

    /// <summary>
    /// Duplicate of the panel handler, used for the text box inside that panel.
    /// </summary>
    private void Text_TimeoutIA_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "(separated-control) The normal over-current protection response-time of A_CH(called 'TimeoutIA'), which can be set from 0.1 to 25 seconds(the corresponding value of the register is from 1 to 250). There are two exceptions as follows: ";
      Messages.Text += "\r\n";
      Messages.Text += "1: If the current is higher than twice the 'LimitedIA'(when it is set to 2.5A or 5A), the response-time will be fixed to 2 seconds";
      Messages.Text += "\r\n";
      Messages.Text += "2: Once the current is higher than 15A, the response-time will be fixed to 0.2 seconds";
      RegAddress.Text = "User Register Address: 0x12";
    }

    private void Text_TimeoutIA_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
      RegAddress.Text = "";
    }

    /// <summary>
    /// Channel B counterparts of the channel A handlers, using addresses 0x13 and 0x14 in place of
    /// 0x11 and 0x12.
    /// </summary>
    private void Back_LimitedIB_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "(separated-control) The over-current protection threshold of B_CH, which can be set to 2.5A, 5A or 10A(the corresponding value of the register is 25, 50 or 100)";
      RegAddress.Text = "User Register Address: 0x13";
    }

    private void Back_LimitedIB_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
      RegAddress.Text = "";
    }

    private void CBox_LimitedIB_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "(separated-control) The over-current protection threshold of B_CH, which can be set to 2.5A, 5A or 10A(the corresponding value of the register is 25, 50 or 100)";
      RegAddress.Text = "User Register Address: 0x13";
    }

    private void CBox_LimitedIB_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
      RegAddress.Text = "";
    }

    private void Back_TimeoutIB_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "(separated-control) The normal over-current protection response-time of B_CH(called 'TimeoutIB'), which can be set from 0.1 to 25 seconds(the corresponding value of the register is from 1 to 250). There are two exceptions as follows: ";
      Messages.Text += "\r\n";
      Messages.Text += "1: If the current is higher than twice the 'LimitedIB'(when it is set to 2.5A or 5A), the response-time will be fixed to 2 seconds";
      Messages.Text += "\r\n";
      Messages.Text += "2: Once the current is higher than 15A, the response-time will be fixed to 0.2 seconds";
      RegAddress.Text = "User Register Address: 0x14";
    }

    private void Back_TimeoutIB_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
      RegAddress.Text = "";
    }

    private void Text_TimeoutIB_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "(separated-control) The normal over-current protection response-time of B_CH(called 'TimeoutIB'), which can be set from 0.1 to 25 seconds(the corresponding value of the register is from 1 to 250). There are two exceptions as follows: ";
      Messages.Text += "\r\n";
      Messages.Text += "1: If the current is higher than twice the 'LimitedIB'(when it is set to 2.5A or 5A), the response-time will be fixed to 2 seconds";
      Messages.Text += "\r\n";
      Messages.Text += "2: Once the current is higher than 15A, the response-time will be fixed to 0.2 seconds";
      RegAddress.Text = "User Register Address: 0x14";
    }

    private void Text_TimeoutIB_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
      RegAddress.Text = "";
    }

    /// <summary>
    /// The parallel AB channel uses address 0x1b for its threshold and 0x1c for its response time.
    /// </summary>
    private void Back_LimitedIAB_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "(parallel-control) The over-current protection threshold of AB_CH, which can be set to 2.5A, 5A or 10A(the corresponding value of the register is 25, 50 or 100)";
      RegAddress.Text = "User Register Address: 0x1b";
    }

    private void Back_LimitedIAB_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
      RegAddress.Text = "";
    }

    private void CBox_LimitedIAB_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "(parallel-control) The over-current protection threshold of AB_CH, which can be set to 2.5A, 5A or 10A(the corresponding value of the register is 25, 50 or 100)";
      RegAddress.Text = "User Register Address: 0x1b";
    }

    private void CBox_LimitedIAB_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
      RegAddress.Text = "";
    }

    private void Back_TimeoutIAB_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "(parallel-control) The normal over-current protection response-time of AB_CH(called 'TimeoutIAB'), which can be set from 0.1 to 25 seconds(the corresponding value of the register is from 1 to 250). There are two exceptions as follows: ";
      Messages.Text += "\r\n";
      Messages.Text += "1: If the current is higher than twice the 'LimitedIAB'(when it is set to 2.5A or 5A),the response-time will be fixed to 2 seconds";
      Messages.Text += "\r\n";
      Messages.Text += "2: Once the current is higher than 15A, the response-time will be fixed to 0.2 seconds";
      RegAddress.Text = "User Register Address: 0x1c";
    }

    private void Back_TimeoutIAB_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
      RegAddress.Text = "";
    }

    private void Text_TimeoutIAB_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "(parallel-control) The normal over-current protection response-time of AB_CH(called 'TimeoutIAB'), which can be set from 0.1 to 25 seconds(the corresponding value of the register is from 1 to 250). There are two exceptions as follows: ";
      Messages.Text += "\r\n";
      Messages.Text += "1: If the current is higher than twice the 'LimitedIAB'(when it is set to 2.5A or 5A),the response-time will be fixed to 2 seconds";
      Messages.Text += "\r\n";
      Messages.Text += "2: Once the current is higher than 15A, the response-time will be fixed to 0.2 seconds";
      RegAddress.Text = "User Register Address: 0x1c";
    }

    private void Text_TimeoutIAB_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
      RegAddress.Text = "";
    }

    /// <summary>
    /// Button hover handlers also move keyboard focus to the button, so after pointing at it, Enter
    /// or Space presses that button.
    /// </summary>
    private void Button_Factory_MouseHover(object sender, EventArgs e)
    {
      Button_Factory.Focus();
      Messages.Text = "Restore factory settings";
    }

    private void Button_Factory_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
    }

    /// <summary>
    /// The list shown is help text only; which registers the save command writes is decided by the
    /// code that sends it.
    /// </summary>
    private void Button_EEPSAV_MouseHover(object sender, EventArgs e)
    {
      Button_EEPSAV.Focus();
      Messages.Text = "The following parameters will be updated to the EEPROM:";
      Messages.Text += "\r\n";
      Messages.Text += "CmdCont(Y/N), ControlMode, AutoStart(Y/N), OverCurrent(Y/N), LimitedT, UnderV, OverV, LimitedIA, TimeoutIA, LimitedIB, TimeoutIB, LimitedIAB, TimeoutIAB";
    }

    private void Button_EEPSAV_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
    }

    /// <summary>
    /// The error-read button gets focus on hover like the other buttons.
    /// </summary>
    private void Button_ErrGet_MouseHover(object sender, EventArgs e)
    {
      Button_ErrGet.Focus();
      Messages.Text = "Get the error sources, the current temperature and the current voltage";
    }

    private void Button_ErrGet_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
    }

    private void Button_ErrClear_MouseHover(object sender, EventArgs e)
    {
      Button_ErrClear.Focus();
      Messages.Text = "Clear the error-word";
    }

    private void Button_ErrClear_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
    }

    /// <summary>
    /// This hover gives focus to Button_Perform, the button the text describes.
    /// </summary>
    private void Button_Action_MouseHover(object sender, EventArgs e)
    {
      Button_Perform.Focus();
      Messages.Text = "The last Non-Real-Time-Write instruction packet will be performed";
    }

    private void Button_Action_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
    }

    /// <summary>
    /// The hover text links the send button to the Perform button when Non-Real-Time-Write mode is
    /// on.
    /// </summary>
    private void Button_Send_MouseHover(object sender, EventArgs e)
    {
      Button_Send.Focus();
      Messages.Text = "All the private registers will be updated, if the Non-Real-Time-Write mode has been enabled, please continue to click the 'Perform' button";
    }

    private void Button_Send_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
    }

    /// <summary>
    /// Connection help only; choosing the port and address is handled by the connect code.
    /// </summary>
    private void Button_Connect_MouseHover(object sender, EventArgs e)
    {
      Button_Connect.Focus();
      Messages.Text = "Please select the correct serial port, enter the baud-rate and the device's address. If the device's address is unknown, please make sure there is only one device on the bus, and then connect it with the broadcast address";
    }

    private void Button_Connect_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
    }

    /// <summary>
    /// The address shown depends on which channel radio button is checked, tested in A, B, AB
    /// order. With none checked, RegAddress keeps whatever it showed before. For example, with
    /// CH_VCB checked, acceleration maps to 0x17.
    /// </summary>
    private void Back_Acc_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "Set the acceleration. The range is from 1 to 250";
      if (CH_VCA.Checked)
        RegAddress.Text = "User Register Address: 0x15";
      else if (CH_VCB.Checked)
        RegAddress.Text = "User Register Address: 0x17";
      else if (CH_VCAB.Checked)
        RegAddress.Text = "User Register Address: 0x1d";
    }

    private void Back_Acc_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
      RegAddress.Text = "";
    }

    /// <summary>
    /// Same channel-dependent address choice as the panel handler, for the text box inside it.
    /// </summary>
    private void Text_Acc_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "Set the acceleration. The range is from 1 to 250";
      if (CH_VCA.Checked)
        RegAddress.Text = "User Register Address: 0x15";
      else if (CH_VCB.Checked)
        RegAddress.Text = "User Register Address: 0x17";
      else if (CH_VCAB.Checked)
        RegAddress.Text = "User Register Address: 0x1d";
    }

    private void Text_Acc_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
      RegAddress.Text = "";
    }

    /// <summary>
    /// Deceleration addresses are 0x16, 0x18 and 0x1e for channels A, B and AB, chosen by the same
    /// checked-button order as acceleration.
    /// </summary>
    private void Back_Dec_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "Set the deceleration. The range is from 1 to 250";
      if (CH_VCA.Checked)
        RegAddress.Text = "User Register Address: 0x16";
      else if (CH_VCB.Checked)
        RegAddress.Text = "User Register Address: 0x18";
      else if (CH_VCAB.Checked)
        RegAddress.Text = "User Register Address: 0x1e";
    }

    private void Back_Dec_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
      RegAddress.Text = "";
    }

    private void Text_Dec_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "Set the deceleration. The range is from 1 to 250";
      if (CH_VCA.Checked)
        RegAddress.Text = "User Register Address: 0x16";
      else if (CH_VCB.Checked)
        RegAddress.Text = "User Register Address: 0x18";
      else if (CH_VCAB.Checked)
        RegAddress.Text = "User Register Address: 0x1e";
    }

    private void Text_Dec_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
      RegAddress.Text = "";
    }

    /// <summary>
    /// Controlled-amount addresses are 0x19, 0x1a and 0x1f for channels A, B and AB.
    /// </summary>
    private void Back_Amount_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "Set the controlled-amount(performed by pressing the enter key). The range is from 0 to 252";
      if (CH_VCA.Checked)
        RegAddress.Text = "User Register Address: 0x19";
      else if (CH_VCB.Checked)
        RegAddress.Text = "User Register Address: 0x1a";
      else if (CH_VCAB.Checked)
        RegAddress.Text = "User Register Address: 0x1f";
    }

    private void Back_Amount_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
      RegAddress.Text = "";
    }

    private void Text_Amount_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "Set the controlled-amount(performed by pressing the enter key). The range is from 0 to 252";
      if (CH_VCA.Checked)
        RegAddress.Text = "User Register Address: 0x19";
      else if (CH_VCB.Checked)
        RegAddress.Text = "User Register Address: 0x1a";
      else if (CH_VCAB.Checked)
        RegAddress.Text = "User Register Address: 0x1f";
    }

    private void Text_Amount_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
      RegAddress.Text = "";
    }

    /// <summary>
    /// Stop-button hovers focus the button and describe the stop kind.
    /// </summary>
    private void Button_NormalStop_MouseHover(object sender, EventArgs e)
    {
      Button_NormalStop.Focus();
      Messages.Text = "Normal stop with the preset deceleration";
    }

    private void Button_NormalStop_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
    }

    /// <summary>
    /// Focus goes to Button_FastBrake. The text lists the braking kind for each range of modes.
    /// </summary>
    private void Button_FastBreak_MouseHover(object sender, EventArgs e)
    {
      Button_FastBrake.Focus();
      Messages.Text = "Fast braking\r\nMode0 - Mode3: Regenerative braking\r\nMode4 - Mode7: Dynamic braking\r\nMode8 and Mode9: No";
    }

    private void Button_FastBreak_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
    }

    private void Button_CoastStop_MouseHover(object sender, EventArgs e)
    {
      Button_CoastStop.Focus();
      Messages.Text = "Coast stop. The load will be cutted off";
    }

    private void Button_CoastStop_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
    }

    /// <summary>
    /// Channel radio-button hovers only describe the switch and set no register address.
    /// </summary>
    private void CH_VCA_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "Switch to Channel A";
    }

    private void CH_VCA_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
    }

    private void CH_VCB_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "Switch to Channel B";
    }

    private void CH_VCB_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
    }

    /// <summary>
    /// Hovering the AB channel button only clears the message.
    /// </summary>
    private void CH_VCAB_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "";
    }

    private void CH_VCAB_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
    }

    /// <summary>
    /// Only the 20 position sends a command; moving back to 0 sends nothing. The loop calls
    /// CommandSendCommon with SPID_BB and treats any non-zero return as a failed attempt.
    /// </summary>
    private void Text_BaudMode_TextChanged(object sender, EventArgs e)
    {
      if (Text_BaudMode.Text == "20")
      {
        TimeoutCmdSend = 0;
        while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_BB) != 0)
        {
          // The counter is pre-incremented after each failed call, so three failures in a row
          // (counter 1, 2, then 3) end the loop. That makes three attempts in all.
          if (++TimeoutCmdSend >= 3)
          {
            // Setting the text to "0" raises this handler again, but nothing is sent because only
            // "20" is acted on. The bar is moved back and left enabled for another try.
            Text_BaudMode.Text = "0";
            HSB_BaudMode.Value = 0;
            HSB_BaudMode.Enabled = true;
            Messages.Text = "Failure to set the baud-rate mode";
            return;
          }
        }
        // After a successful switch the bar is disabled, so it can no longer be dragged.
        HSB_BaudMode.Enabled = false;
        Messages.Text = "Set the baud-rate mode successfully";
      }
    }

    /// <summary>
    /// Writes register 11. Text "0" writes 1 and any other text writes 0, so the left bar position
    /// means protection on. The counter is reset before the branch, so either branch gets three
    /// attempts.
    /// </summary>
    private void Text_OverCurDet_TextChanged(object sender, EventArgs e)
    {
      TimeoutCmdSend = 0;
      if (Text_OverCurDet.Text == "0")
      {
        while (CommandSetReg(Convert.ToByte(Text_ID.Text), 11, 1) != 0)
        {
          if (++TimeoutCmdSend >= 3)
          {
            Messages.Text = "Failure to enable the over-current protection";
            return;
          }
        }
        // Setting the bar raises HSB_OverCurDet_ValueChanged only when its value differs. That
        // handler writes the same text back, which raises no new TextChanged.
        HSB_OverCurDet.Value = 0;
        Messages.Text = "Enable the over-current protection successfully";
      }
      else
      {
        // A failure in either branch only updates Messages; the text box and bar keep the position
        // that triggered the send.
        while (CommandSetReg(Convert.ToByte(Text_ID.Text), 11, 0) != 0)
        {
          if (++TimeoutCmdSend >= 3)
          {
            Messages.Text = "Failure to disable the over-current protection";
            return;
          }
        }
        HSB_OverCurDet.Value = 20;
        Messages.Text = "Disable the over-current protection successfully";
      }
    }

    /// <summary>
    /// Register 10 uses the same mapping as register 11: "0" writes 1 and any other text writes 0.
    /// </summary>
    private void Text_AutoStart_TextChanged(object sender, EventArgs e)
    {
      TimeoutCmdSend = 0;
      if (Text_AutoStart.Text == "0")
      {
        // Retries as in the other switches. Unlike the over-current and command-mode switches, a
        // failure here also moves the switch back.
        while (CommandSetReg(Convert.ToByte(Text_ID.Text), 10, 1) != 0)
        {
          if (++TimeoutCmdSend >= 3)
          {
            Messages.Text = "Failure to enable the auto-start mode";
            // On failure the text and bar are set back to the opposite position without raising
            // this handler again, so no other command is sent.
            Text_AutoStart.TextChanged -= Text_AutoStart_TextChanged;
            Text_AutoStart.Text = "20";
            HSB_AutoStart.Value = 20;
            Text_AutoStart.TextChanged += Text_AutoStart_TextChanged;
            return;
          }
        }
        HSB_AutoStart.Value = 0;
        Messages.Text = "Enable the auto-start mode successfully";
      }
      else
      {
        while (CommandSetReg(Convert.ToByte(Text_ID.Text), 10, 0) != 0)
        {
          if (++TimeoutCmdSend >= 3)
          {
            Messages.Text = "Failure to disable the auto-start mode";
            Text_AutoStart.TextChanged -= Text_AutoStart_TextChanged;
            Text_AutoStart.Text = "0";
            HSB_AutoStart.Value = 0;
            Text_AutoStart.TextChanged += Text_AutoStart_TextChanged;
            return;
          }
        }
        HSB_AutoStart.Value = 20;
        Messages.Text = "Disable the auto-start mode successfully";
      }
    }

    /// <summary>
    /// Register 8 uses the opposite mapping to registers 10 and 11: text "0" writes 0
    /// (Command-Continued) and any other text writes 1 (Command-Discontinued).
    /// </summary>
    private void Text_CmdContinuous_TextChanged(object sender, EventArgs e)
    {
      TimeoutCmdSend = 0;
      if (Text_CmdContinuous.Text == "0")
      {
        while (CommandSetReg(Convert.ToByte(Text_ID.Text), 8, 0) != 0)
        {
          if (++TimeoutCmdSend >= 3)
          {
            Messages.Text = "Failure to enable the Command-Continued mode";
            return;
          }
        }
        HSB_CmdContinuous.Value = 0;
        Messages.Text = "Enable the Command-Continued mode successfully";
      }
      else
      {
        while (CommandSetReg(Convert.ToByte(Text_ID.Text), 8, 1) != 0)
        {
          if (++TimeoutCmdSend >= 3)
          {
            Messages.Text = "Failure to enable the Command-Discontinued mode";
            return;
          }
        }
        HSB_CmdContinuous.Value = 20;
        Messages.Text = "Enable the Command-Discontinued mode successfully";
      }
    }

    /// <summary>
    /// The write mode is changed by special commands, not a register write: SPID_CE for the 0
    /// position and SPID_AE for any other text.
    /// </summary>
    private void Text_WriteMode_TextChanged(object sender, EventArgs e)
    {
      TimeoutCmdSend = 0;
      if (Text_WriteMode.Text == "0")
      {
        while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_CE) != 0)
        {
          if (++TimeoutCmdSend >= 3)
          {
            Messages.Text = "Failure to enable the Real-Time-Write mode";
            return;
          }
        }
        HSB_WriteMode.Value = 0;
        // In Real-Time-Write mode writes take effect at once, so the Perform button is disabled.
        Button_Perform.Enabled = false;
        Messages.Text = "Enable the Real-Time-Write mode successfully";
      }
      else
      {
        // Same three-attempt loop, using the Non-Real-Time-Write command.
        while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_AE) != 0)
        {
          if (++TimeoutCmdSend >= 3)
          {
            Messages.Text = "Failure to enable the Non-Real-Time-Write mode";
            return;
          }
        }
        HSB_WriteMode.Value = 20;
        Messages.Text = "Enable the Non-Real-Time-Write mode successfully";
      }
    }

    /// <summary>
    /// Snaps the bar to its two ends: values 0 to 9 become 0, and 10 or more become 20, so a drag
    /// to 13 gives 20. Assigning a different Value re-enters this handler, where the snapped value
    /// maps to itself, so the recursion stops after one extra call.
    /// </summary>
    private void HSB_BaudMode_ValueChanged(object sender, EventArgs e)
    {
      if (HSB_BaudMode.Value < 10)
        HSB_BaudMode.Value = 0;
      else
        HSB_BaudMode.Value = 20;
      // Copying the value into the text box is what sends the command, through
      // Text_BaudMode_TextChanged, and only when the text actually changes.
      Text_BaudMode.Text = Convert.ToString(HSB_BaudMode.Value);
    }

    /// <summary>
    /// Same 0/20 snapping; the text update drives Text_OverCurDet_TextChanged.
    /// </summary>
    private void HSB_OverCurDet_ValueChanged(object sender, EventArgs e)
    {
      if (HSB_OverCurDet.Value < 10)
        HSB_OverCurDet.Value = 0;
      else
        HSB_OverCurDet.Value = 20;
      Text_OverCurDet.Text = Convert.ToString(HSB_OverCurDet.Value);
    }

    /// <summary>
    /// Same 0/20 snapping; the text update drives Text_AutoStart_TextChanged, unless that handler
    /// has detached itself while restoring the switch.
    /// </summary>
    private void HSB_AutoStart_ValueChanged(object sender, EventArgs e)
    {
      if (HSB_AutoStart.Value < 10)
        HSB_AutoStart.Value = 0;
      else
        HSB_AutoStart.Value = 20;
      Text_AutoStart.Text = Convert.ToString(HSB_AutoStart.Value);
    }

    /// <summary>
    /// Same 0/20 snapping; the text update drives Text_CmdContinuous_TextChanged.
    /// </summary>
    private void HSB_CmdContinuous_ValueChanged(object sender, EventArgs e)
    {
      if (HSB_CmdContinuous.Value < 10)
        HSB_CmdContinuous.Value = 0;
      else
        HSB_CmdContinuous.Value = 20;
      Text_CmdContinuous.Text = Convert.ToString(HSB_CmdContinuous.Value);
    }

    /// <summary>
    /// Same 0/20 snapping; the text update drives Text_WriteMode_TextChanged.
    /// </summary>
    private void HSB_WriteMode_ValueChanged(object sender, EventArgs e)
    {
      if (HSB_WriteMode.Value < 10)
        HSB_WriteMode.Value = 0;
      else
        HSB_WriteMode.Value = 20;
      Text_WriteMode.Text = Convert.ToString(HSB_WriteMode.Value);
    }

    /// <summary>
    /// Runs two request-and-reply exchanges on com in turn: first the error word, then a register
    /// read that gives temperature and voltage. Both run on the UI thread and block it for at least
    /// one ReadDelay each.
    /// </summary>
    private void Button_ErrGet_Click(object sender, EventArgs e)
    {
      // The same ten-byte array serves as the request buffer and the reply buffer for both
      // exchanges.
      Byte[] ReceivedData = new Byte[10];
      ReceivedData[0] = 0xff;
      ReceivedData[1] = 0xff;
      // The device address byte is the ID shifted left by one, plus the write flag. Convert.ToByte
      // throws OverflowException if the result exceeds 255, for example for an ID of 128 or more,
      // and a non-numeric Text_ID throws FormatException.
      ReceivedData[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
      ReceivedData[3] = 2;
      ReceivedData[4] = EPID;
      // The checksum is 255 minus the sum of bytes 2 to 4 modulo 256; the two 0xff header bytes
      // are left out. For example, a sum of 300 gives 300 % 256 = 44 and a checksum of 211.
      ReceivedData[5] = Convert.ToByte(255 - ((Convert.ToUInt16(ReceivedData[2]) + Convert.ToUInt16(ReceivedData[3]) + Convert.ToUInt16(ReceivedData[4])) % 256));
      com.Write(ReceivedData, 0, 6);
      // After one delay, BytesToRead is polled every ReadDelay until two readings agree, so the
      // loop ends once the reply stops growing. If nothing has arrived, 0 equals 0 and the loop is
      // skipped.
      Thread.Sleep(ReadDelay);
      Int32 ReadCount = 0;
      while (ReadCount != com.BytesToRead)
      {
        ReadCount = com.BytesToRead;
        Thread.Sleep(ReadDelay);
      }
      // Only an eight-byte reply is decoded. Any other length goes straight to the buffer discard
      // below, leaving Messages and ErrorWord as they were.
      if (ReadCount == 8)
      {
        ReceivedData[0] = Convert.ToByte(com.ReadByte());
        ReceivedData[1] = Convert.ToByte(com.ReadByte());
        ReceivedData[2] = Convert.ToByte(com.ReadByte());
        ReceivedData[3] = Convert.ToByte(com.ReadByte());
        ReceivedData[4] = Convert.ToByte(com.ReadByte());
        ReceivedData[5] = Convert.ToByte(com.ReadByte());
        ReceivedData[6] = Convert.ToByte(com.ReadByte());
        ReceivedData[7] = Convert.ToByte(com.ReadByte());
        // The reply checksum covers bytes 2 to 6 in the same way as the request, and byte 4 must
        // echo EPID before the word is used.
        if (ReceivedData[7] == Convert.ToByte(255 - Convert.ToByte((Convert.ToUInt16(ReceivedData[2]) + Convert.ToUInt16(ReceivedData[3]) + Convert.ToUInt16(ReceivedData[4]) + Convert.ToUInt16(ReceivedData[5]) + Convert.ToUInt16(ReceivedData[6])) % 256)))
          if (ReceivedData[4] == EPID)
          {
            // Byte 5 is the high byte and byte 6 the low byte. For example, 0x00 and 0x11 give
            // 0x0011, which reports under-voltage and over-current.
            ErrorWord = Convert.ToUInt16((Convert.ToUInt16(ReceivedData[5]) << 8) + Convert.ToUInt16(ReceivedData[6]));
            // A zero error word leaves Messages and Button_ErrClear untouched.
            if (ErrorWord != 0)
            {
              Button_ErrClear.Enabled = true;
              Messages.Text = "Error sources: ";
              if ((ErrorWord & 0x0001) != 0)
                Messages.Text += "under-voltage + ";
              if ((ErrorWord & 0x0002) != 0)
                Messages.Text += "over-voltage + ";
              if ((ErrorWord & 0x0004) != 0)
                Messages.Text += "over-temperature(heat-sinking) + ";
              if ((ErrorWord & 0x0008) != 0)
                Messages.Text += "over-temperature(cut off) + ";
              if ((ErrorWord & 0x0010) != 0)
                Messages.Text += "over-current + ";
              if ((ErrorWord & 0x0020) != 0)
                Messages.Text += "out-of-control + ";
              // Each source found ends with " + ", so dropping the last three characters removes
              // the trailing separator. For example, "Error sources: over-current + " becomes
              // "Error sources: over-current".
              Messages.Text = Messages.Text.Substring(0, Messages.Text.Length - 3);
            }
          }
      }
      // Discarding leftover input keeps stray bytes from being counted as part of the next reply.
      com.DiscardInBuffer();
      ReceivedData[0] = 0xff;
      ReceivedData[1] = 0xff;
      // The second request uses the read flag and length 3, with bytes 4 and 5 set to 13 and 4.
      // Its checksum covers bytes 2 to 5.
      ReceivedData[2] = Convert.ToByte((Convert.ToByte(Text_ID.Text) << 1) + BIT_READ);
      ReceivedData[3] = 3;
      ReceivedData[4] = 13;
      ReceivedData[5] = 4;
      ReceivedData[6] = Convert.ToByte(255 - ((Convert.ToUInt16(ReceivedData[2]) + Convert.ToUInt16(ReceivedData[3]) + Convert.ToUInt16(ReceivedData[4]) + Convert.ToUInt16(ReceivedData[5])) % 256));
      com.DiscardInBuffer();
      com.Write(ReceivedData, 0, 7);
      Thread.Sleep(ReadDelay);
      ReadCount = 0;
      while (ReadCount != com.BytesToRead)
      {
        ReadCount = com.BytesToRead;
        Thread.Sleep(ReadDelay);
      }
      // A ten-byte reply carries data in positions 5 to 8 and its checksum in position 9; only
      // positions 5 and 8 are used.
      if (ReadCount == 10)
      {
        ReceivedData[0] = Convert.ToByte(com.ReadByte());
        ReceivedData[1] = Convert.ToByte(com.ReadByte());
        ReceivedData[2] = Convert.ToByte(com.ReadByte());
        ReceivedData[3] = Convert.ToByte(com.ReadByte());
        ReceivedData[4] = Convert.ToByte(com.ReadByte());
        ReceivedData[5] = Convert.ToByte(com.ReadByte());
        ReceivedData[6] = Convert.ToByte(com.ReadByte());
        ReceivedData[7] = Convert.ToByte(com.ReadByte());
        ReceivedData[8] = Convert.ToByte(com.ReadByte());
        ReceivedData[9] = Convert.ToByte(com.ReadByte());
        com.DiscardInBuffer();
        // The checksum covers bytes 2 to 8 and is compared with byte 9. Unlike the first reply,
        // byte 4 is not checked.
        if (ReceivedData[9] == Convert.ToByte(255 - Convert.ToByte((Convert.ToUInt16(ReceivedData[2]) + Convert.ToUInt16(ReceivedData[3]) + Convert.ToUInt16(ReceivedData[4]) + Convert.ToUInt16(ReceivedData[5]) + Convert.ToUInt16(ReceivedData[6]) + Convert.ToUInt16(ReceivedData[7]) + Convert.ToUInt16(ReceivedData[8])) % 256)))
        {
          Parameter.CurrentT = ReceivedData[5];
          // Temperature is shown as the raw byte value.
          Text_PresentT.Text = Parameter.CurrentT.ToString();
          Parameter.CurrentV = ReceivedData[8];
          // Voltage is stored in fifths of a volt: a byte of 120 displays as 24.0 and 121 as 24.2.
          Text_PresentV.Text = (Convert.ToDouble(Parameter.CurrentV) / 5).ToString("F1");
        }
      }
      com.DiscardInBuffer();
    }

    /// <summary>
    /// Sends SPID_EC with the same three-attempt loop. The button is disabled only on success, and
    /// Button_ErrGet_Click enables it again when it reads a non-zero error word.
    /// </summary>
    private void Button_ErrClear_Click(object sender, EventArgs e)
    {
      TimeoutCmdSend = 0;
      while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_EC) != 0)
      {
        if (++TimeoutCmdSend >= 3)
        {
          Messages.Text = "Failure to clear the error-word";
          return;
        }
      }
      Messages.Text = "Clear the error-word successfully";
      Button_ErrClear.Enabled = false;
    }

    /// <summary>
    /// The banner hover shows a fixed thank-you text; the leave handler clears it.
    /// </summary>
    private void Banner_MouseHover(object sender, EventArgs e)
    {
      Messages.Text = "Thank you for using the Brushed DC Motor controller (Booster-B24V2A5)\r\n                            - - - Velnemex(Robotics and Electronics) - - -";
    }

    private void Banner_MouseLeave(object sender, EventArgs e)
    {
      Messages.Text = "";
    }

    /// <summary>
    /// Painting fills the whole control with the form's background color, wiping anything drawn on
    /// it before.
    /// </summary>
    private void Introduction_Paint(object sender, PaintEventArgs e)
    {
      e.Graphics.Clear(this.BackColor);
    }
  }
}
