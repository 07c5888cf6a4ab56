using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO.Ports;
using System.Resources;
using System.Threading;

namespace ZenvoVel
{
   public partial class Booster_B24V2A5_EN: Form
   {
      /// <summary>
      /// Connect sequence: validate the baud rate and address, confirm a special address, send
      /// header bursts, send the SPID_RS common command, send more bursts, then request the
      /// parameter block and parse it; every failure path writes the same message and leaves the
      /// controls as they were.
      /// </summary>
      private void Button_Connect_Click(object sender, EventArgs e)
        {
            // Seven-byte read request: header, address, a length of 3 that counts bytes 4 to 6
            // (the two request bytes and the checksum), and the checksum itself.
            byte[] ArrSend_1 = new byte[7];
            // Receive buffer sized to the full expected reply, so its last slot is free to serve
            // as the running checksum sum during parsing.
            byte[] data = new byte[ALL_BYTES];
            byte count;
            int timeout;
            Dialog_1_EN dialog_1_en;

            // Prefixing "0" lets an empty box parse as zero, so it falls under BaudRateMin instead
            // of throwing.
            if ((Convert.ToInt32("0"+Text_BaudRate.Text) < BaudRateMin) || (Convert.ToInt32("0"+Text_BaudRate.Text) > BaudRateMax))
            {
                Messages.Text = "Please check the baud-rate";
                return;
            }

            // Entering IdMin plays a warning and opens a confirmation dialog placed relative to
            // this form, and Cancel aborts the connect; any other address skips the dialog.
            if (Convert.ToUInt16(Text_ID.Text) == IdMin)
            {
                WarnSound.Play();
                
                dialog_1_en = new Dialog_1_EN();
                dialog_1_en.StartPosition = FormStartPosition.Manual;
                dialog_1_en.Location = new Point(this.Location.X + 286, this.Location.Y + 521);
                // Close and Dispose run on both branches, so the dialog is released whether the
                // user cancels or goes on.
                if (dialog_1_en.ShowDialog() == DialogResult.Cancel)
                {
                    dialog_1_en.Close();
                    dialog_1_en.Dispose();
                    return;
                }

                dialog_1_en.Close();
                dialog_1_en.Dispose();
            }

            ArrSend_1[0] = 0xFF;
            ArrSend_1[1] = 0xFF;
            // The ID is doubled by the shift and the read bit is added in the low position; an ID
            // whose result exceeds 255 makes Convert.ToByte throw OverflowException.
            ArrSend_1[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text)<<1)+BIT_READ);
            ArrSend_1[3] = 0x03;
            ArrSend_1[4] = 0x00;
            ArrSend_1[5] = 0x20;
            // Checksum over bytes 2 to 5. For example, an address byte of 0x03 gives 3 + 3 + 0 +
            // 32 = 38, and 255 - 38 = 217.
            ArrSend_1[6] = Convert.ToByte(255 - ((Convert.ToUInt16(ArrSend_1[2]) + Convert.ToUInt16(ArrSend_1[3]) + Convert.ToUInt16(ArrSend_1[4]) + Convert.ToUInt16(ArrSend_1[5]))%256));
            
            // When the port flag is not 1 the handler does nothing and shows no message.
            if (FlagIsComOpen == 1)
            {
                // Five bursts of only the two 0xFF header bytes, 20 ms apart, before any real
                // command; a write exception in this first loop ends the connect with the failure
                // message.
                for (count = 0; count < 5; count++)
                {
                    try
                    {
                        while (com.BytesToWrite != 0); //Waiting for transmit cache sent completed
                        com.Write(ArrSend_1, 0, 2);
                    }
                    catch
                    {
                        Messages.Text = "Connect failure. Please ensure that the device's power is switched on, check cable connections and device's address. If the device's address is unknown, please make sure there is only one device on the bus, and then connect it with the broadcast address";
                        return;
                    }
                    Thread.Sleep(20);
                }

                while (com.BytesToWrite != 0); //Waiting for transmit cache sent completed
                
                // Up to three attempts: the counter rises on each nonzero result, and the third
                // failure reports and returns.
                TimeoutCmdSend = 0;
                while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_RS) != 0)
                {
                    TimeoutCmdSend++;
                    if (TimeoutCmdSend >= 3)
                    {
                        Messages.Text = "Connect failure. Please ensure that the device's power is switched on, check cable connections and device's address. If the device's address is unknown, please make sure there is only one device on the bus, and then connect it with the broadcast address";
                        return;
                    }
                }

                // A half-second pause after the common command, before the second set of header
                // bursts; these later writes have no try/catch, so a port exception here
                // propagates out of the handler.
                Thread.Sleep(500);

                for (count = 0; count < 5; count++) 
                {
                    while (com.BytesToWrite != 0);
                    com.Write(ArrSend_1, 0, 2);
                    Thread.Sleep(20);
                }
                while (com.BytesToWrite != 0);

                // Drops any bytes already received, so the count measured below belongs only to
                // the reply to this request.
                com.DiscardInBuffer();
                com.Write(ArrSend_1, 0, ArrSend_1.Length);

                // Waits for the reply to stop growing by polling BytesToRead every ReadDelay until
                // two readings match. For example, the readings 0, 12, ALL_BYTES, ALL_BYTES stop
                // on the last one; if nothing arrives, the first reading of 0 already matches and
                // the loop ends at once.
                timeout = 0;
                Thread.Sleep(ReadDelay);
                while (timeout != com.BytesToRead)
                {
                    timeout = com.BytesToRead;
                    Thread.Sleep(ReadDelay);
                }

                // Only a reply of exactly ALL_BYTES bytes is parsed, and a shorter or longer one
                // is reported as a failure and discarded.
                if (timeout == ALL_BYTES)
                {
                    // The last slot is reused as the running sum of bytes 2 to ALL_BYTES-2; the
                    // received checksum itself is never stored in the array.
                    data[ALL_BYTES - 1] = 0;

                    data[0] = Convert.ToByte(com.ReadByte());
                    data[1] = Convert.ToByte(com.ReadByte());
                    // Both header bytes must be 0xFF, and a mismatch on either one reports the
                    // failure.
                    if (data[0] == 0xFF)
                    {
                        if (data[1] == 0xFF)
                        {
                            // Reads the body bytes one at a time and keeps the sum modulo 256 so
                            // it always fits in a byte.
                            for (count = 2; count < (ALL_BYTES - 1); count++)
                            {
                                data[count] = Convert.ToByte(com.ReadByte());
                                data[ALL_BYTES - 1] = Convert.ToByte((Convert.ToUInt16(data[ALL_BYTES - 1]) + Convert.ToUInt16(data[count])) % 256);
                            }

                            // The final byte still in the port buffer is the device's checksum,
                            // and it must equal 255 minus the summed body.
                            if (Convert.ToByte(com.ReadByte()) == (255 - data[ALL_BYTES - 1]))
                            {
                                #region Moving Sketch
				// The slide runs only while the sketch is at X = 81; it moves the sketch left to X
				// = 28 with the four LED images following 199 pixels to its right, so a later
				// successful connect finds X = 28 and skips the animation.
				if (Sketch.Location.X == 81)
				{
				        for (count = 81; count >= 28; count--)
				        {
				            Sketch.Location = new Point(count, 25);
				            LED_Rev.Location = new Point(System.Convert.ToInt16(count) + 199, 142);
				            LED_Error.Location = new Point(System.Convert.ToInt16(count) + 199, 135);
				            LED_Rx.Location = new Point(System.Convert.ToInt16(count) + 199, 128);
				            LED_Tx.Location = new Point(System.Convert.ToInt16(count) + 199, 121);
				            Thread.Sleep(2);
				        }
				}
                                #endregion

                                // A baud-rate mode of 0 shows "0" and leaves the scrollbar usable,
                                // while any other value shows "20" and locks it; the text values
                                // "0" and "20" act as the two positions of these switch controls
                                // throughout the form.
                                Parameter.BaudRateMode = data[5];
                                if (data[5] == 0)
                                {
                                    Text_BaudMode.Text = "0";
                                    HSB_BaudMode.Value = 0;
                                    HSB_BaudMode.Enabled = true;
                                }
                                else
                                {
                                    Text_BaudMode.Text = "20";
                                    HSB_BaudMode.Value = 20;
                                    HSB_BaudMode.Enabled = false;
                                }

                                // Write mode is always reset to "0" on connect, whatever the
                                // device reports.
                                Text_WriteMode.Text = "0";

                                // Each version byte is shown as its two 4-bit halves in decimal.
                                // For example, 0x12 = 18 gives 18 / 16 = 1 and 18 % 16 = 2, so the
                                // text is "V12", while a half above 9 prints two digits (0x1A
                                // gives "V110").
                                Parameter.HardwareVer = data[9];
                                Text_HardWare.Text = "V";
                                Text_HardWare.Text += Convert.ToString(data[9] / 16);
                                Text_HardWare.Text += Convert.ToString(data[9] % 16);
                                Parameter.SoftwareVer = data[10];
                                Text_SoftWare.Text = "V";
                                Text_SoftWare.Text += Convert.ToString(data[10] / 16);
                                Text_SoftWare.Text += Convert.ToString(data[10] % 16);

                                // The address the device reports replaces the typed ID, so later
                                // commands use the device's own address.
                                Parameter.ID = data[12];
                                Text_ID.Text = Convert.ToString(data[12]);

                                // Command mode 0 maps to "0" and 1 maps to "20", while any other
                                // value leaves the text box unchanged; Send turns "0" back into
                                // 0x00 and anything else into 0x01.
                                Parameter.CmdMode = data[13];
                                if (data[13] == 0)
                                    Text_CmdContinuous.Text = "0";
                                else if (data[13] == 1)
                                    Text_CmdContinuous.Text = "20";

                                Parameter.ControlMode = data[14];
				#region Control mode
				// Only indices below 18 are applied to the combo box, which is also the range the
				// mode switch below handles; a larger value is still stored in Parameter, but no
				// control changes.
				if (data[14] < 18)
				{
					CBox_ControlMode.Text = CBox_ControlMode.Items[data[14]].ToString();

					CBox_ControlMode.SelectedIndex = data[14];
				}
				#endregion
                                
                                // Auto-start is mapped the other way round from command mode (0
                                // gives "20" and 1 gives "0"), and Send keeps the same pairing
                                // when it writes the byte back.
                                Parameter.AutoStart = data[15];
                                if (data[15] == 0)
                                    Text_AutoStart.Text = "20";
                                else if (data[15] == 1)
                                    Text_AutoStart.Text = "0";

                                // Over-current detection uses the same inverted pairing as
                                // auto-start.
                                Parameter.ProtectOC = data[16];
                                if (data[16] == 0)
                                    Text_OverCurDet.Text = "20";
                                else if (data[16] == 1)
                                    Text_OverCurDet.Text = "0";

                                Parameter.LimitedT = data[17];
                                Text_LimitedT.Text = Convert.ToString(data[17]);

                                Parameter.CurrentT = data[18];
                                Text_PresentT.Text = Convert.ToString(data[18]);

                                Parameter.LimitedLV = data[19];
                                Text_UnderV.Text = Convert.ToString(data[19]);

                                Parameter.LimitedHV = data[20];
                                Text_OverV.Text = Convert.ToString(data[20]);

                                Parameter.CurrentV = data[21];
                                // The voltage byte is divided by 5 and shown with one decimal
                                // place. For example, 120 gives "24.0".
                                Text_PresentV.Text = (Convert.ToDouble(data[21])/5.0).ToString("F1");

                                // The limit bytes 25, 50 and 100 select combo indices 0, 1 and 2,
                                // and Send maps those indices back to the same bytes; any other
                                // byte leaves the selection unchanged.
                                Parameter.LimitedOCA = data[22];
                                if (data[22] == 25)
                                {
                                    CBox_LimitedIA.Text = CBox_LimitedIA.Items[0].ToString();
                                    CBox_LimitedIA.SelectedIndex = 0;
                                }
                                else if (data[22] == 50)
                                {
                                    CBox_LimitedIA.Text = CBox_LimitedIA.Items[1].ToString();
                                    CBox_LimitedIA.SelectedIndex = 1;
                                }
                                else if (data[22] == 100)
                                {
                                    CBox_LimitedIA.Text = CBox_LimitedIA.Items[2].ToString();
                                    CBox_LimitedIA.SelectedIndex = 2;
                                }

                                Parameter.TimeoutOCA = data[23];
                                Text_TimeoutIA.Text = Convert.ToString(data[23]);

                                Parameter.LimitedOCB = data[24];
                                if (data[24] == 25)
                                {
                                    CBox_LimitedIB.Text = CBox_LimitedIB.Items[0].ToString();
                                    CBox_LimitedIB.SelectedIndex = 0;
                                }
                                else if (data[24] == 50)
                                {
                                    CBox_LimitedIB.Text = CBox_LimitedIB.Items[1].ToString();
                                    CBox_LimitedIB.SelectedIndex = 1;
                                }
                                else if (data[24] == 100)
                                {
                                    CBox_LimitedIB.Text = CBox_LimitedIB.Items[2].ToString();
                                    CBox_LimitedIB.SelectedIndex = 2;
                                }

                                Parameter.TimeoutOCB = data[25];
                                Text_TimeoutIB.Text = Convert.ToString(data[25]);

                                // The acceleration, deceleration and velocity bytes have no text
                                // boxes here; they are kept only in Parameter so that Send can
                                // write them back unchanged.
                                Parameter.AccA = data[26];
                                Parameter.DecA = data[27];
                                Parameter.AccB = data[28];
                                Parameter.DecB = data[29];

                                Parameter.VelocityA = data[30];
                                Parameter.VelocityB = data[31];

                                Parameter.LimitedOCAB = data[32];
                                if (data[32] == 25)
                                {
                                    CBox_LimitedIAB.Text = CBox_LimitedIAB.Items[0].ToString();
                                    CBox_LimitedIAB.SelectedIndex = 0;
                                }
                                else if (data[32] == 50)
                                {
                                    CBox_LimitedIAB.Text = CBox_LimitedIAB.Items[1].ToString();
                                    CBox_LimitedIAB.SelectedIndex = 1;
                                }
                                else if (data[32] == 100)
                                {
                                    CBox_LimitedIAB.Text = CBox_LimitedIAB.Items[2].ToString();
                                    CBox_LimitedIAB.SelectedIndex = 2;
                                }

                                Parameter.TimeoutOCAB = data[33];
                                Text_TimeoutIAB.Text = Convert.ToString(data[33]);

                                Parameter.AccAB = data[34];
                                Parameter.DecAB = data[35];
                                Parameter.VelocityAB = data[36];

                                // These controls are enabled only after a reply has passed its
                                // checksum, so editing and sending stay unavailable until a
                                // connect succeeds.
                                Button_Factory.Enabled = true;
                                Button_EEPSAV.Enabled = true;

                                Button_Send.Enabled = true;
                                Button_SetID.Enabled = true;
                                Button_ErrGet.Enabled = true;

                                HSB_WriteMode.Enabled = true;
                                HSB_OverCurDet.Enabled = true;
                                HSB_AutoStart.Enabled = true;
                                HSB_CmdContinuous.Enabled = true;

			#region Control mode
                                // The control mode decides the layout. Modes 0, 2, 4, 6, 8, 10,
                                // 12, 14 and 16 show separate A and B sketches, allow the A and B
                                // checkboxes, and disable and clear the shared acceleration,
                                // deceleration and velocity fields. Modes 1, 3, 5, 7, 9, 11, 13,
                                // 15 and 17 show the combined sketch, check the AB box, and fill
                                // those fields from the AB parameters.
                                switch (Parameter.ControlMode)
                                {
                                    case 0:
                                    case 2:
                                    case 4:
                                    case 6:
                                    case 10:
                                    case 12:
                                    case 14:
                                    case 16:
                                        CH_VCA.Enabled = true;
                                        CH_VCB.Enabled = true;
                                        CH_VCAB.Enabled = false;
                                        CH_VCA.Checked = false;
                                        CH_VCB.Checked = false;
                                        CH_VCAB.Checked = false;
                                        Sketch_AB.Visible = false;
                                        Sketch_A.Visible = true;
                                        Sketch_B.Visible = true;

                                        Text_Acc.Enabled = false;
                                        Text_Dec.Enabled = false;
                                        Text_Amount.Enabled = false;
                                        HSB_Velocity.Enabled = false;
                                        Button_NormalStop.Enabled = false;
                                        Button_FastBrake.Enabled = false;
                                        Button_CoastStop.Enabled = false;

                                        Text_Acc.Text = "";
                                        Text_Dec.Text = "";
                                        Text_Amount.Text = "";

                                        Sketch_A.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_Stop;
                                        Sketch_B.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_Stop;

                                        break;
                                    // Unlike the other combined-sketch groups, this group sets the
                                    // velocity scrollbar to VELOCITY_STOP_LC instead of 0.
                                    case 1:
                                    case 5:
                                    case 11:
                                    case 15:
                                        CH_VCA.Enabled = false;
                                        CH_VCB.Enabled = false;
                                        CH_VCAB.Enabled = true;
                                        CH_VCA.Checked = false;
                                        CH_VCB.Checked = false;
                                        CH_VCAB.Checked = true;
                                        Sketch_A.Visible = false;
                                        Sketch_B.Visible = false;
                                        Sketch_AB.Visible = true;

                                        Sketch_AB.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_Stop;

                                        Text_Acc.Enabled = true;
                                        Text_Dec.Enabled = true;
                                        Text_Amount.Enabled = true;
                                        HSB_Velocity.Enabled = true;
                                        Button_NormalStop.Enabled = true;
                                        Button_FastBrake.Enabled = true;
                                        Button_CoastStop.Enabled = true;

                                        Text_Acc.Text = Parameter.AccAB.ToString();
                                        Text_Dec.Text = Parameter.DecAB.ToString();
                                        Text_Amount.Text = Parameter.VelocityAB.ToString();
                                        HSB_Velocity.Value = VELOCITY_STOP_LC;

                                        break;
                                    // This group is the same as the one above except that the
                                    // velocity scrollbar starts at 0.
                                    case 3:
                                    case 7:
                                    case 13:
                                    case 17:
                                        CH_VCA.Enabled = false;
                                        CH_VCB.Enabled = false;
                                        CH_VCAB.Enabled = true;
                                        CH_VCA.Checked = false;
                                        CH_VCB.Checked = false;
                                        CH_VCAB.Checked = true;
                                        Sketch_A.Visible = false;
                                        Sketch_B.Visible = false;
                                        Sketch_AB.Visible = true;

                                        Sketch_AB.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_Stop;

                                        Text_Acc.Enabled = true;
                                        Text_Dec.Enabled = true;
                                        Text_Amount.Enabled = true;
                                        HSB_Velocity.Enabled = true;
                                        Button_NormalStop.Enabled = true;
                                        Button_FastBrake.Enabled = true;
                                        Button_CoastStop.Enabled = true;

                                        Text_Acc.Text = Parameter.AccAB.ToString();
                                        Text_Dec.Text = Parameter.DecAB.ToString();
                                        Text_Amount.Text = Parameter.VelocityAB.ToString();
                                        HSB_Velocity.Value = 0;

                                        break;
                                    // Mode 8 has the separate-sketch layout of the even modes but
                                    // uses the SRC stop image.
                                    case 8:
                                        CH_VCA.Enabled = true;
                                        CH_VCB.Enabled = true;
                                        CH_VCAB.Enabled = false;
                                        CH_VCA.Checked = false;
                                        CH_VCB.Checked = false;
                                        CH_VCAB.Checked = false;
                                        Sketch_AB.Visible = false;
                                        Sketch_A.Visible = true;
                                        Sketch_B.Visible = true;

                                        Text_Acc.Enabled = false;
                                        Text_Dec.Enabled = false;
                                        Text_Amount.Enabled = false;
                                        HSB_Velocity.Enabled = false;
                                        Button_NormalStop.Enabled = false;
                                        Button_FastBrake.Enabled = false;
                                        Button_CoastStop.Enabled = false;

                                        Text_Acc.Text = "";
                                        Text_Dec.Text = "";
                                        Text_Amount.Text = "";

                                        Sketch_A.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_Stop;
                                        Sketch_B.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_Stop;

                                        break;
                                    // Mode 9 has the combined-sketch layout but uses the BRC stop
                                    // image and a velocity of 0.
                                    case 9:
                                        CH_VCA.Enabled = false;
                                        CH_VCB.Enabled = false;
                                        CH_VCAB.Enabled = true;
                                        CH_VCA.Checked = false;
                                        CH_VCB.Checked = false;
                                        CH_VCAB.Checked = true;
                                        Sketch_A.Visible = false;
                                        Sketch_B.Visible = false;
                                        Sketch_AB.Visible = true;

                                        Sketch_AB.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_BRC_Stop;

                                        Text_Acc.Enabled = true;
                                        Text_Dec.Enabled = true;
                                        Text_Amount.Enabled = true;
                                        HSB_Velocity.Enabled = true;
                                        Button_NormalStop.Enabled = true;
                                        Button_FastBrake.Enabled = true;
                                        Button_CoastStop.Enabled = true;

                                        Text_Acc.Text = Parameter.AccAB.ToString();
                                        Text_Dec.Text = Parameter.DecAB.ToString();
                                        Text_Amount.Text = Parameter.VelocityAB.ToString();
                                        HSB_Velocity.Value = 0;

                                        break;
                                }
			#endregion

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
                    // Clears whatever is left in the input buffer once the reply has been handled,
                    // whether parsing succeeded or failed part-way.
                    com.DiscardInBuffer();
                }
                else
                {
                    Messages.Text = "Connect failure. Please ensure that the device's power is switched on, check cable connections and device's address. If the device's address is unknown, please make sure there is only one device on the bus, and then connect it with the broadcast address";
                    com.DiscardInBuffer();
                }
            }
        }

        /// <summary>
        /// Writes the edited settings in one 30-byte packet, then sends a 6-byte HPID packet and
        /// reads a 7-byte reply, whose byte 5 must equal the checksum of the 30-byte packet for the
        /// send to count as successful.
        /// </summary>
        private void Button_Send_Click(object sender, EventArgs e)
        {
            byte[] ArrSend = new byte[30];
            byte count;

            // With write mode at "20" the Perform button is enabled before the packet is sent,
            // even if the send later fails.
            if (Text_WriteMode.Text == "20")
            {
                Button_Perform.Enabled = true;
            }

            count = 0;
            ArrSend[0] = 0xFF;
            ArrSend[1] = 0xFF;
            ArrSend[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
            // A length of 26 counts the bytes after the length byte, from offset 4 through the
            // checksum at offset 29 (30 - 4 = 26).
            ArrSend[3] = 26;
            ArrSend[4] = 0x08;

            if (Text_CmdContinuous.Text == "0")
                ArrSend[5] = 0x00;
            else
                ArrSend[5] = 0x01;

            ArrSend[6] = Convert.ToByte(CBox_ControlMode.SelectedIndex);
            
            if (Text_AutoStart.Text == "20")
                ArrSend[7] = 0x00;
            else
                ArrSend[7] = 0x01;

            if (Text_OverCurDet.Text == "20")
                ArrSend[8] = 0x00;
            else
                ArrSend[8] = 0x01;

            // Prefixing "0" makes an empty box send 0, and a value above 255 makes Convert.ToByte
            // throw.
            ArrSend[9] = Convert.ToByte("0" + Text_LimitedT.Text);

            // Offsets 10 and 13 are always sent as zero.
            ArrSend[10] = 0x00;

            ArrSend[11] = Convert.ToByte("0" + Text_UnderV.Text);
            ArrSend[12] = Convert.ToByte("0" + Text_OverV.Text);
            ArrSend[13] = 0x00;

            // A SelectedIndex of -1 takes the default branch.
            switch (CBox_LimitedIA.SelectedIndex)
            {
                case 0:
                    ArrSend[14] = 25;
                    break;
                case 1:
                    ArrSend[14] = 50;
                    break;
                case 2:
                    ArrSend[14] = 100;
                    break;
                default:
                    ArrSend[14] = 0;
                    break;
            }

            ArrSend[15] = Convert.ToByte("0" + Text_TimeoutIA.Text);

            switch (CBox_LimitedIB.SelectedIndex)
            {
                case 0:
                    ArrSend[16] = 25;
                    break;
                case 1:
                    ArrSend[16] = 50;
                    break;
                case 2:
                    ArrSend[16] = 100;
                    break;
                default:
                    ArrSend[16] = 0;
                    break;
            }

            ArrSend[17] = Convert.ToByte("0" + Text_TimeoutIB.Text);

            // These six bytes come from Parameter as Connect last stored them, not from any
            // control on this form.
            ArrSend[18] = Parameter.AccA;
            ArrSend[19] = Parameter.DecA;
            ArrSend[20] = Parameter.AccB;
            ArrSend[21] = Parameter.DecB;
            ArrSend[22] = Parameter.VelocityA;
            ArrSend[23] = Parameter.VelocityB;

            switch (CBox_LimitedIAB.SelectedIndex)
            {
                case 0:
                    ArrSend[24] = 25;
                    break;
                case 1:
                    ArrSend[24] = 50;
                    break;
                case 2:
                    ArrSend[24] = 100;
                    break;
                default:
                    ArrSend[24] = 0;
                    break;
            }
            
            ArrSend[25] = Convert.ToByte("0" + Text_TimeoutIAB.Text);

            ArrSend[26] = Parameter.AccAB;
            ArrSend[27] = Parameter.DecAB;
            ArrSend[28] = Parameter.VelocityAB;
            
            ArrSend[29] = 0x00;
            // Sums offsets 2 to 28 modulo 256 and then takes 255 minus the sum; offset 29 keeps
            // this value after the send because the later packet and the reply only overwrite
            // offsets 0 to 6.
            for ( count = 2 ; count < 29 ; count++ )
            {
            	ArrSend[29] = Convert.ToByte((Convert.ToUInt16(ArrSend[29])+Convert.ToUInt16(ArrSend[count]))%256);
            }
            ArrSend[29] = Convert.ToByte(255 - ArrSend[29]);

            
        	// Only the 30-byte packet is sent here, and no reply is read for it directly.
        	com.Write(ArrSend, 0, 30);

            // The same array is reused for the short HPID packet, whose length of 2 covers the
            // HPID byte and its checksum.
            ArrSend[0] = 0xFF;
            ArrSend[1] = 0xFF;
            ArrSend[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
            ArrSend[3] = 0x02;
            ArrSend[4] = HPID;
            ArrSend[5] = Convert.ToByte(255 - ((Convert.ToUInt16(ArrSend[2]) + Convert.ToUInt16(ArrSend[3]) + Convert.ToUInt16(ArrSend[4]))%256));
            
            // Discards the input buffer just before the short packet goes out, so the count below
            // reflects only its reply.
            com.DiscardInBuffer();
            
            com.Write(ArrSend, 0, 6);

            Thread.Sleep(ReadDelay);

            // Uses the same settle-until-unchanged polling as Connect to wait for the reply.
            count = 0;
            while (count != com.BytesToRead)
            {
                count = Convert.ToByte(com.BytesToRead);
                Thread.Sleep(ReadDelay);
            }

            // Only a 7-byte reply is checked; any other count leaves the status message as it was.
            if (count == 0x07)
            {
                ArrSend[0] = Convert.ToByte(com.ReadByte());
                ArrSend[1] = Convert.ToByte(com.ReadByte());
                ArrSend[2] = Convert.ToByte(com.ReadByte());
                ArrSend[3] = Convert.ToByte(com.ReadByte());
                ArrSend[4] = Convert.ToByte(com.ReadByte());
                ArrSend[5] = Convert.ToByte(com.ReadByte());
                ArrSend[6] = Convert.ToByte(com.ReadByte());
                com.DiscardInBuffer();

                // Verifies the reply's own checksum over bytes 2 to 5, then treats byte 5 as an
                // echo that must equal the checksum sent at offset 29.
                if (ArrSend[6] == Convert.ToByte(255 - Convert.ToByte((Convert.ToUInt16(ArrSend[2]) + Convert.ToUInt16(ArrSend[3]) + Convert.ToUInt16(ArrSend[4]) + Convert.ToUInt16(ArrSend[5])) % 256)))
                {
                    if (ArrSend[5] == ArrSend[29])
	            Messages.Text = "Send successfully";
	            else
	            Messages.Text = "Send failure";
                }
                else
                {
                    Messages.Text = "Send failure";
                }
            }
        }
        
        /// <summary>
        /// Sends SPID_FC to the typed address with up to three attempts; once the command succeeds,
        /// it disables the device controls, empties the displayed values and resets the stored
        /// velocities, returning the form to its unconnected state.
        /// </summary>
        private void Button_Factory_Click(object sender, EventArgs e)
        {
            TimeoutCmdSend = 0;
            while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_FC) != 0)
            {
                TimeoutCmdSend++;
                if (TimeoutCmdSend >= 3)
                {
                    Messages.Text = "Failure to restore factory settings";
                    return;
                }
            }

            // Connect is disabled along with the other buttons, so nothing more can be sent after
            // a restore until some other code enables the controls again.
            Button_Connect.Enabled = false;
            Button_Factory.Enabled = false;
            Button_EEPSAV.Enabled = false;

            Button_Perform.Enabled = false;
            Button_Send.Enabled = false;
            Button_SetID.Enabled = false;
            Button_ErrGet.Enabled = false;
            Button_ErrClear.Enabled = false;

            HSB_BaudMode.Enabled = false;
            HSB_WriteMode.Enabled = false;
            HSB_OverCurDet.Enabled = false;
            HSB_AutoStart.Enabled = false;
            HSB_CmdContinuous.Enabled = false;

            Text_Acc.Enabled = false;
            Text_Acc.Text = "";
            Text_Dec.Enabled = false;
            Text_Dec.Text = "";
            Text_Amount.Enabled = false;
            Text_Amount.Text = "";
            HSB_Velocity.Enabled = false;
            Button_NormalStop.Enabled = false;
            Button_FastBrake.Enabled = false;
            Button_CoastStop.Enabled = false;

            CH_VCA.Enabled = false;
            CH_VCA.Checked = false;
            CH_VCB.Enabled = false;
            CH_VCB.Checked = false;
            CH_VCAB.Enabled = false;
            CH_VCAB.Checked = false;

            // A SelectedIndex of -1 clears each combo box, so Send would map the current limits to
            // 0 if it were called now.
            CBox_SerialPort.SelectedIndex = -1;
            CBox_ControlMode.SelectedIndex = -1;
            Text_PresentT.Text = "";
            Text_PresentV.Text = "";
            Text_HardWare.Text = "";
            Text_SoftWare.Text = "";
            Text_LimitedT.Text = "";
            Text_UnderV.Text = "";
            Text_OverV.Text = "";

            CBox_LimitedIA.SelectedIndex = -1;
            Text_TimeoutIA.Text = "";

            CBox_LimitedIB.SelectedIndex = -1;
            Text_TimeoutIB.Text = "";

            CBox_LimitedIAB.SelectedIndex = -1;
            Text_TimeoutIAB.Text = "";

            // All three velocities reset to VELOCITY_COAST, so a later Send without a new connect
            // would write that value.
            Parameter.VelocityA = VELOCITY_COAST;
            Parameter.VelocityB = VELOCITY_COAST;
            Parameter.VelocityAB = VELOCITY_COAST;


            // Focus moves to the serial-port list, which has just been cleared, to make choosing a
            // port the next step.
            CBox_SerialPort.Focus();

            Messages.Text = "Restore factory settings successfully";
        }

        /// <summary>
        /// Sends SPID_EE to the typed address with up to three attempts, and on success runs the
        /// same tear-down of controls and values as the factory restore.
        /// </summary>
        private void Button_EEPSAV_Click(object sender, EventArgs e)
        {
            TimeoutCmdSend = 0;

            while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_EE) != 0)
            {
                TimeoutCmdSend++;
                if (TimeoutCmdSend >= 3)
                {
                    Messages.Text = "Failure to update EEPROM";
                    return;
                }
            }

            Button_Connect.Enabled = false;
            Button_Factory.Enabled = false;
            Button_EEPSAV.Enabled = false;

            Button_Perform.Enabled = false;
            Button_Send.Enabled = false;
            Button_SetID.Enabled = false;
            Button_ErrGet.Enabled = false;
            Button_ErrClear.Enabled = false;

            HSB_BaudMode.Enabled = false;
            HSB_WriteMode.Enabled = false;
            HSB_OverCurDet.Enabled = false;
            HSB_AutoStart.Enabled = false;
            HSB_CmdContinuous.Enabled = false;

            Text_Acc.Enabled = false;
            Text_Acc.Text = "";
            Text_Dec.Enabled = false;
            Text_Dec.Text = "";
            Text_Amount.Enabled = false;
            Text_Amount.Text = "";
            HSB_Velocity.Enabled = false;
            Button_NormalStop.Enabled = false;
            Button_FastBrake.Enabled = false;
            Button_CoastStop.Enabled = false;

            CH_VCA.Enabled = false;
            CH_VCA.Checked = false;
            CH_VCB.Enabled = false;
            CH_VCB.Checked = false;
            CH_VCAB.Enabled = false;
            CH_VCAB.Checked = false;

            CBox_SerialPort.SelectedIndex = -1;
            CBox_ControlMode.SelectedIndex = -1;
            Text_PresentT.Text = "";
            Text_PresentV.Text = "";
            Text_HardWare.Text = "";
            Text_SoftWare.Text = "";
            Text_LimitedT.Text = "";
            Text_UnderV.Text = "";
            Text_OverV.Text = "";

            CBox_LimitedIA.SelectedIndex = -1;
            Text_TimeoutIA.Text = "";

            CBox_LimitedIB.SelectedIndex = -1;
            Text_TimeoutIB.Text = "";

            CBox_LimitedIAB.SelectedIndex = -1;
            Text_TimeoutIAB.Text = "";


            Parameter.VelocityA = VELOCITY_COAST;
            Parameter.VelocityB = VELOCITY_COAST;
            Parameter.VelocityAB = VELOCITY_COAST;

            CBox_SerialPort.Focus();

            Messages.Text = "Update EEPROM successfully";
        }
        
        /// <summary>
        /// Sends SPID_AC to address 0x00 whatever the ID box holds, retrying up to three times, and
        /// on success disables Perform again so the action can't be repeated until Send enables it.
        /// </summary>
        private void Button_Action_Click(object sender, EventArgs e)
        {

            TimeoutCmdSend = 0;
            while (CommandSendCommon(0x00, SPID_AC) != 0)
            {
                TimeoutCmdSend++;
                if (TimeoutCmdSend >= 3)
                {
                    Messages.Text = "Failure to perform the previous Non-Real-Time-Write instruction packet";
                    return;
                }
            }

            Button_Perform.Enabled = false;
            Messages.Focus();
            Messages.Text = "Perform the previous Non-Real-Time-Write instruction packet successfully";
        }
        
        /// <summary>
        /// Changes the device's address only when the ID box is nonzero, after a warning sound and
        /// a confirmation dialog; an ID of 0 fails at once without sending anything.
        /// </summary>
        private void Button_SetID_Click(object sender, EventArgs e)
        {
            Dialog_1_EN dialog_1_en;

            if (Convert.ToUInt16(Text_ID.Text) != 0)
            {
                WarnSound.Play();

                dialog_1_en = new Dialog_1_EN();
                dialog_1_en.StartPosition = FormStartPosition.Manual;
                dialog_1_en.Location = new Point(this.Location.X + 286, this.Location.Y + 521);
                if (dialog_1_en.ShowDialog() == DialogResult.Cancel)
                {
                    dialog_1_en.Close();
                    dialog_1_en.Dispose();
                    return;
                }
		else
		{
                    dialog_1_en.Close();
                    dialog_1_en.Dispose();

	            // The counter is reset before each command, so CommandSendSetID and the following
	            // SPID_EE command each get three attempts of their own.
	            TimeoutCmdSend = 0;
	            while (CommandSendSetID() != 0)
	            {
	                TimeoutCmdSend++;
	                if (TimeoutCmdSend >= 3)
	                {
	                    Messages.Text = "Failure to set the device's address";
	                    return;
	                }
	            }

	            TimeoutCmdSend = 0;

	            // After the address change, SPID_EE goes to address 0x00, not to the ID in the
	            // box, and a failure here also reports that setting the address failed.
	            while (CommandSendCommon(0x00, SPID_EE) != 0)
	            {
	                TimeoutCmdSend++;
	                if (TimeoutCmdSend >= 3)
	                {
	                    Messages.Text = "Failure to set the device's address";
	                    return;
	                }
	            }

	            Messages.Text = "Set the device's address successfully";
		}
            }
            else
            {
                Messages.Text = "Failure to set the device's address";
            }
        }
        
        private void CBox_ControlMode_Click(object sender, EventArgs e)
        {
        }

        private void CBox_ControlMode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }

}
