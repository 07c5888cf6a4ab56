/*
 * Drives a device over the serial port `com` from this form's buttons. Connect sends a read
 * request, checks the reply, copies its bytes into `Parameter` and the controls, and enables the
 * action buttons. Send packs the edited controls and `Parameter` values into one 30-byte write
 * packet, then confirms the result with a short query. Factory, EEPROM, Perform and Set ID each
 * send single commands through CommandSendCommon or CommandSendSetID. Every packet built in this
 * file starts with two 255 bytes, puts (ID << 1) plus a read or write bit in byte 2, and ends with
 * 255 minus the low byte of the sum of the bytes after the header. The handlers share `com`,
 * `Parameter` and the TimeoutCmdSend counter, which every retry loop resets to 0 and abandons once
 * three calls have failed.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using ZenvoVel.Properties;

namespace ZenvoVel
{
	public partial class Booster_B36V2A5_EN : System.Windows.Forms.Form
	{
		#region Button "Connect"
		//-------------------------------------------------------------------
		//----------------------------------------------------------Button_Connect_Click
		//-------------------------------------------------------------------
		private void Button_Connect_Click(object sender, System.EventArgs e)
		{
            // Read request, sent twice as a two-byte burst of its 255 header and once whole:
            // header, ID byte, a count of 3 for the three bytes after it, then 0, 32 and the
            // checksum.
            byte[] send_cmd_buffer = new byte[7];
            // Holds the whole reply. Its last slot is cleared and reused as the running checksum
            // sum before the real checksum byte is read and compared.
            byte[] read_com_buffer = new byte[ALL_BYTES];
            byte i;
            int read_bytes;
            Dialog_1_EN my_dialog;

            // The "0" prefix makes an empty box parse as 0, which falls below BaudRateMin.
            if ((System.Convert.ToInt32("0" + Text_BaudRate.Text) < BaudRateMin)
            | (System.Convert.ToInt32("0" + Text_BaudRate.Text) > BaudRateMax))
            {
                Messages.Text = "Please check the baud-rate";
            }
            else
            {
                // Convert.ToUInt16 has no "0" prefix here, so an empty or non-numeric ID box
                // throws instead of reading as 0. When the ID equals IdMin, the user must accept a
                // warning dialog first. Cancel disposes it and ends the handler before any byte is
                // written.
                if (System.Convert.ToUInt16(Text_ID.Text) == IdMin)
                {
                    WarnSound.Play();
                    my_dialog = new Dialog_1_EN();
                    my_dialog.StartPosition = FormStartPosition.Manual;
                    // The dialog opens at a fixed offset from the form's own location, not centred
                    // by Windows, so it moves with the form.
                    my_dialog.Location = new System.Drawing.Point(Location.X + 286, Location.Y + 521);
                    if (my_dialog.ShowDialog() == DialogResult.Cancel)
                    {
                        my_dialog.Close();
                        my_dialog.Dispose();
                        return;
                    }
                    else
                    {
                        my_dialog.Close();
                        my_dialog.Dispose();
                    }
                }
                send_cmd_buffer[0] = 255;
                send_cmd_buffer[1] = 255;
                // A typed ID of 5 gives 10 plus BIT_READ. An ID large enough that this sum exceeds
                // 255 makes Convert.ToByte throw an OverflowException.
                send_cmd_buffer[2] = System.Convert.ToByte((System.Convert.ToUInt16(Text_ID.Text) << 1) + BIT_READ);
                send_cmd_buffer[3] = 3;
                send_cmd_buffer[4] = 0;
                send_cmd_buffer[5] = 32;
                // The modulo binds before the subtraction, so this is 255 minus the low byte of
                // the sum. If byte 2 were 3, the sum would be 3+3+0+32 = 38 and the checksum 217.
                send_cmd_buffer[6] = System.Convert.ToByte(255 - (System.Convert.ToUInt16(send_cmd_buffer[2]) + System.Convert.ToUInt16(send_cmd_buffer[3]) + System.Convert.ToUInt16(send_cmd_buffer[4]) + System.Convert.ToUInt16(send_cmd_buffer[5])) % 256);

                // If the port is not flagged open, nothing is sent and no message is shown.
                if (FlagIsComOpen == 1)
                {
                    // Five times, 20 ms apart, waits for the output buffer to drain and then
                    // writes only the two 255 header bytes. An exception from the port here ends
                    // the handler with the failure message.
                    i = 0;
                    while (i < 5)
                    {
                        try
                        {
                            while (com.BytesToWrite != 0);
                            com.Write(send_cmd_buffer, 0, 2);
                        }
                        catch
                        {
                            Messages.Text = "Connect failure. Please ensure that the device's power is switched on, check cable connections and device's address. If the device's address is unknown, please make sure there is only one device on the bus, and then connect it with the broadcast address";
                            return;
                        }
                        Thread.Sleep(20);
                        i++;
                    }
                    while (com.BytesToWrite != 0);
                    // Sends SPID_RS to the typed ID. A non-zero return counts as a failed attempt,
                    // and the third failure ends the handler.
                    TimeoutCmdSend = 0;
                    while (CommandSendCommon(System.Convert.ToByte(Text_ID.Text), SPID_RS) != 0)
                    {
                        TimeoutCmdSend++;
                        if (TimeoutCmdSend == 3)
                        {
                            Messages.Text = "Connect failure. Please ensure that the device's power is switched on, check cable connections and device's address. If the device's address is unknown, please make sure there is only one device on the bus, and then connect it with the broadcast address";
                            return;
                        }
                    }
                    // After a 500 ms pause, the same five header bursts are repeated. This loop
                    // has no try/catch, so a port exception here leaves the handler.
                    Thread.Sleep(500);
                    i = 0;
                    while (i < 5)
                    {
                        while (com.BytesToWrite != 0);
                        com.Write(send_cmd_buffer, 0, 2);
                        Thread.Sleep(20);
                        i++;
                    }
                    while (com.BytesToWrite != 0);
                    // Drops any bytes already received, so the byte count below only measures the
                    // reply to this request.
                    com.DiscardInBuffer();
                    com.Write(send_cmd_buffer, 0, send_cmd_buffer.Length);
                    // Waits one ReadDelay, then keeps sampling BytesToRead until two samples taken
                    // ReadDelay apart agree. If nothing arrives, the first check compares 0 with 0
                    // and the loop exits at once.
                    read_bytes = 0;
                    Thread.Sleep(ReadDelay);
                    while (read_bytes != com.BytesToRead)
                    {
                        read_bytes = com.BytesToRead;
                        Thread.Sleep(ReadDelay);
                    }
                    // Only a reply of exactly ALL_BYTES bytes is decoded. A shorter or longer one
                    // reports failure, and the input buffer is emptied either way.
                    if (read_bytes == ALL_BYTES)
                    {
                        // The last slot starts at 0 here so it can hold the mod-256 running sum
                        // while the body bytes are read.
                        read_com_buffer[(ALL_BYTES - 1)] = 0;
                        read_com_buffer[0] = System.Convert.ToByte(com.ReadByte());
                        read_com_buffer[1] = System.Convert.ToByte(com.ReadByte());
                        // Both header bytes must be 255. Otherwise the rest of the reply is left
                        // unread and then discarded at the end of this branch.
                        if (read_com_buffer[0] == 255)
                        {
                            if (read_com_buffer[1] == 255)
                            {
                                // Reads bytes 2 through ALL_BYTES-2 and adds each to the sum in
                                // the last slot, reduced mod 256 each time so the value always
                                // fits a byte.
                                for (i = 2; i < (ALL_BYTES - 1); i++)
                                {
                                    read_com_buffer[i] = System.Convert.ToByte(com.ReadByte());
                                    read_com_buffer[(ALL_BYTES - 1)] = System.Convert.ToByte((System.Convert.ToUInt16(read_com_buffer[(ALL_BYTES - 1)]) + System.Convert.ToUInt16(read_com_buffer[i])) % 256);
                                }
                                // The final byte on the wire must equal 255 minus that sum. For
                                // example, body bytes summing to 300 leave 44 in the slot, so 211
                                // is expected. On a mismatch nothing from the reply is applied.
                                if (System.Convert.ToByte(com.ReadByte()) == (255 - read_com_buffer[(ALL_BYTES - 1)]))
                                {
                                    // Runs only while the sketch sits at X 81. It slides the
                                    // sketch from 81 to 28 in 54 one-pixel steps, 2 ms apart, and
                                    // keeps the four LEDs at X+199 (280 down to 227). A later
                                    // Connect finds it at 28 and skips the slide.
                                    if (Sketch.Location.X == 81)
                                    {
                                        i = 81;
                                        while (i >= 28)
                                        {
                                            Sketch.Location = new System.Drawing.Point(i, 25);
                                            LED_Rev.Location = new System.Drawing.Point(System.Convert.ToInt16(i) + 199, 142);
                                            LED_Error.Location = new System.Drawing.Point(System.Convert.ToInt16(i) + 199, 135);
                                            LED_Rx.Location = new System.Drawing.Point(System.Convert.ToInt16(i) + 199, 128);
                                            LED_Tx.Location = new System.Drawing.Point(System.Convert.ToInt16(i) + 199, 121);
                                            Thread.Sleep(2);
                                            i--;
                                        }
                                    }
                                    // Any non-zero baud-rate mode is shown as 20 with the scroll
                                    // bar locked. Only mode 0 leaves the bar at 0 and movable.
                                    Parameter.BaudRateMode = read_com_buffer[5];
                                    if (read_com_buffer[5] == 0)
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
                                    // Write mode always shows 0 after a connect. Send enables
                                    // Perform only when this text is "20".
                                    Text_WriteMode.Text = "0";
                                    Parameter.HardwareVer = read_com_buffer[9];
                                    Text_HardWare.Text = "V";
                                    // The byte is shown as its high and low nibbles in decimal.
                                    // For example, 35 gives 35/16 = 2 and 35%16 = 3, so "V23".
                                    Text_HardWare.Text += System.Convert.ToString(read_com_buffer[9] / 16);
                                    Text_HardWare.Text += System.Convert.ToString(read_com_buffer[9] % 16);
                                    Parameter.SoftwareVer = read_com_buffer[10];
                                    Text_SoftWare.Text = "V";
                                    Text_SoftWare.Text += System.Convert.ToString(read_com_buffer[10] / 16);
                                    Text_SoftWare.Text += System.Convert.ToString(read_com_buffer[10] % 16);
                                    Parameter.ID = read_com_buffer[12];
                                    // The ID box is overwritten with the ID the device reports, so
                                    // later commands that read Text_ID address that value.
                                    Text_ID.Text = System.Convert.ToString(read_com_buffer[12]);
                                    Parameter.CmdMode = read_com_buffer[13];
                                    // Command mode 0 shows "0" and 1 shows "20". Any other value
                                    // leaves the text as it was. Send maps "0" back to 0 and
                                    // anything else to 1.
                                    if (read_com_buffer[13] == 0)
                                        Text_CmdContinuous.Text = "0";
                                    else
                                        if (read_com_buffer[13] == 1)
                                        Text_CmdContinuous.Text = "20";
                                    Parameter.ControlMode = read_com_buffer[14];
                                    // Values of 18 or more leave the combo unchanged, because they
                                    // would index past its items. The switch below still runs on
                                    // the stored value and matches no case for them.
                                    if (read_com_buffer[14] < 18)
                                    {
                                        CBox_ControlMode.Text = CBox_ControlMode.Items[read_com_buffer[14]].ToString();
                                        CBox_ControlMode.SelectedIndex = read_com_buffer[14];
                                    }
                                    Parameter.AutoStart = read_com_buffer[15];
                                    // The mapping is inverted: 0 shows "20" and 1 shows "0". Send
                                    // turns "20" back into 0 and anything else into 1, so an
                                    // unchanged value round-trips.
                                    if (read_com_buffer[15] == 0)
                                        Text_AutoStart.Text = "20";
                                    else 
                                        if (read_com_buffer[15] == 1)
                                        Text_AutoStart.Text = "0";
                                    Parameter.ProtectOC = read_com_buffer[16];
                                    // Uses the same inverted mapping as auto-start: 0 becomes
                                    // "20", 1 becomes "0", and Send reverses it.
                                    if (read_com_buffer[16] == 0)
                                        Text_OverCurDet.Text = "20";
                                    else
                                        if (read_com_buffer[16] == 1)
                                            Text_OverCurDet.Text = "0";
                                    Parameter.LimitedT = read_com_buffer[17];
                                    Text_LimitedT.Text = System.Convert.ToString(read_com_buffer[17]);
                                    Parameter.CurrentT = read_com_buffer[18];
                                    Text_PresentT.Text = System.Convert.ToString(read_com_buffer[18]);
                                    Parameter.LimitedLV = read_com_buffer[19];
                                    Text_UnderV.Text = System.Convert.ToString(read_com_buffer[19]);
                                    Parameter.LimitedHV = read_com_buffer[20];
                                    Text_OverV.Text = System.Convert.ToString(read_com_buffer[20]);
                                    Parameter.CurrentV = read_com_buffer[21];
                                    // The voltage byte is shown divided by 5 with one decimal. For
                                    // example, 60 is shown as "12.0".
                                    Text_PresentV.Text = ((System.Convert.ToDouble(read_com_buffer[21])) / 5).ToString("F1");
                                    Parameter.LimitedOCA = read_com_buffer[22];
                                    // Limits 25, 50 and 100 select items 0, 1 and 2. Any other
                                    // byte leaves the combo on its previous selection, and that
                                    // selection is what Send would write back.
                                    if (read_com_buffer[22] == 25)
                                    {
                                        CBox_LimitedIA.Text = CBox_LimitedIA.Items[0].ToString();
                                        CBox_LimitedIA.SelectedIndex = 0;
                                    }
                                    else
                                    {
                                        if (read_com_buffer[22] == 50)
                                        {
                                            CBox_LimitedIA.Text = CBox_LimitedIA.Items[1].ToString();
                                            CBox_LimitedIA.SelectedIndex = 1;
                                        }
                                        else
                                        {
                                            if (read_com_buffer[22] == 100)
                                            {
                                                CBox_LimitedIA.Text = CBox_LimitedIA.Items[2].ToString();
                                                CBox_LimitedIA.SelectedIndex = 2;
                                            }
                                        }
                                    }
                                    // The timeout is shown as the raw byte. The IB and IAB
                                    // timeouts below follow the same pattern.
                                    Parameter.TimeoutOCA = read_com_buffer[23];
                                    Text_TimeoutIA.Text = System.Convert.ToString(read_com_buffer[23]);
                                    Parameter.LimitedOCB = read_com_buffer[24];
                                    if (read_com_buffer[24] == 25)
                                    {
                                        CBox_LimitedIB.Text = CBox_LimitedIB.Items[0].ToString();
                                        CBox_LimitedIB.SelectedIndex = 0;
                                    }
                                    else
                                    {
                                        if (read_com_buffer[24] == 50)
                                        {
                                            CBox_LimitedIB.Text = CBox_LimitedIB.Items[1].ToString();
                                            CBox_LimitedIB.SelectedIndex = 1;
                                        }
                                        else
                                        {
                                            if (read_com_buffer[24] == 100)
                                            {
                                                CBox_LimitedIB.Text = CBox_LimitedIB.Items[2].ToString();
                                                CBox_LimitedIB.SelectedIndex = 2;
                                            }
                                        }
                                    }
                                    Parameter.TimeoutOCB = read_com_buffer[25];
                                    Text_TimeoutIB.Text = System.Convert.ToString(read_com_buffer[25]);
                                    // The acceleration, deceleration and velocity bytes are stored
                                    // in Parameter only. Send later writes them back from there.
                                    Parameter.AccA = read_com_buffer[26];
                                    Parameter.DecA = read_com_buffer[27];
                                    Parameter.AccB = read_com_buffer[28];
                                    Parameter.DecB = read_com_buffer[29];
                                    Parameter.VelocityA = read_com_buffer[30];
                                    Parameter.VelocityB = read_com_buffer[31];
                                    Parameter.LimitedOCAB = read_com_buffer[32];
                                    if (read_com_buffer[32] == 25)
                                    {
                                        CBox_LimitedIAB.Text = CBox_LimitedIAB.Items[0].ToString();
                                        CBox_LimitedIAB.SelectedIndex = 0;
                                    }
                                    else
                                    {
                                        if (read_com_buffer[32] == 50)
                                        {
                                            CBox_LimitedIAB.Text = CBox_LimitedIAB.Items[1].ToString();
                                            CBox_LimitedIAB.SelectedIndex = 1;
                                        }
                                        else
                                        {
                                            if (read_com_buffer[32] == 100)
                                            {
                                                CBox_LimitedIAB.Text = CBox_LimitedIAB.Items[2].ToString();
                                                CBox_LimitedIAB.SelectedIndex = 2;
                                            }
                                        }
                                    }
                                    Parameter.TimeoutOCAB = read_com_buffer[33];
                                    Text_TimeoutIAB.Text = System.Convert.ToString(read_com_buffer[33]);
                                    Parameter.AccAB = read_com_buffer[34];
                                    Parameter.DecAB = read_com_buffer[35];
                                    Parameter.VelocityAB = read_com_buffer[36];
                                    // The action buttons are enabled only after a reply passes
                                    // every check. Perform and the error-clear button are not
                                    // enabled here.
                                    Button_Factory.Enabled = true;
                                    Button_EEPSAV.Enabled = true;
                                    Button_Send.Enabled = true;
                                    Button_SetID.Enabled = true;
                                    Button_ErrGet.Enabled = true;
                                    HSB_WriteMode.Enabled = true;
                                    HSB_OverCurDet.Enabled = true;
                                    HSB_AutoStart.Enabled = true;
                                    HSB_CmdContinuous.Enabled = true;
                                    // Picks the panel layout from the control mode just read.
                                    // Values outside 0 to 17 match no case and leave the layout as
                                    // it was.
                                    switch (Parameter.ControlMode)
                                    {
                                        // These modes show separate A and B sketches with the SLC
                                        // stop image. They offer only the A and B checkboxes, all
                                        // unchecked, and disable and clear the shared
                                        // acceleration, deceleration and velocity inputs.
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
                                            Sketch_A.Image = Resources.Booster_BxxV2A5_SLC_Stop;
                                            Sketch_B.Image = Resources.Booster_BxxV2A5_SLC_Stop;
                                            break;
                                        // These modes show the combined AB sketch with AB checked.
                                        // They enable the shared inputs, filling them from the AB
                                        // parameters, and place the velocity bar at
                                        // VELOCITY_STOP_LC.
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
                                            Sketch_AB.Image = Resources.Booster_BxxV2A5_BLC_Stop;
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
                                        // Same combined layout as the previous group, but the
                                        // velocity bar starts at 0 instead of VELOCITY_STOP_LC.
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
                                            Sketch_AB.Image = Resources.Booster_BxxV2A5_BLC_Stop;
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
                                        // Same separate A and B layout as the first group, but
                                        // with the SRC stop image.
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
                                            Sketch_A.Image = Resources.Booster_BxxV2A5_SRC_Stop;
                                            Sketch_B.Image = Resources.Booster_BxxV2A5_SRC_Stop;
                                            break;
                                        // Combined AB layout like modes 3, 7, 13 and 17, but with
                                        // the BRC stop image and the velocity bar at 0.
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
                                            Sketch_AB.Image = Resources.Booster_BxxV2A5_BRC_Stop;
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
                                    // This is the only place Connect reports success. Every
                                    // failing check above sets the failure text instead.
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
                        // Whatever the header or checksum outcome, any bytes left in the input
                        // buffer are dropped so they do not reach the next command.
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
		#endregion The End of Button "Connect"

		#region Button "Send"
		//-------------------------------------------------------------------
		//----------------------------------------------------------Button_Send_Click
		//-------------------------------------------------------------------
		private void Button_Send_Click(object sender, System.EventArgs e)
        {
            // One buffer serves three roles: the 30-byte write packet, then the 6-byte query
            // written over slots 0 to 5, then the 7-byte reply. Slot 29 is never overwritten after
            // the first packet, so it keeps that packet's checksum.
            byte[] read_com_buffer = new byte[30];
            // A byte, so Convert.ToByte throws if more than 255 bytes are waiting.
            byte read_bytes;
            byte i;

            // Perform is enabled only when the write-mode text is exactly "20". Perform's handler
            // disables it again.
            if (Text_WriteMode.Text == "20")
            {
                Button_Perform.Enabled = true;
            }
            i = 0;

            read_com_buffer[0] = 255;
            read_com_buffer[1] = 255;
            read_com_buffer[2] = System.Convert.ToByte((System.Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
            // Byte 3 counts the bytes that follow it: 26 covers indices 4 through 29.
            read_com_buffer[3] = 26;
            // Connect's request has 0 in this position. Each field here sits eight indices below
            // where Connect decodes it, e.g. control mode is byte 6 here and byte 14 in the reply.
            read_com_buffer[4] = 8;
            if (Text_CmdContinuous.Text == "0")
                read_com_buffer[5] = 0;
            else read_com_buffer[5] = 1;
            // With no control mode selected, SelectedIndex is -1 and Convert.ToByte throws an
            // OverflowException before anything is sent.
            read_com_buffer[6] = System.Convert.ToByte(CBox_ControlMode.SelectedIndex);
            if (Text_AutoStart.Text == "20")
                read_com_buffer[7] = 0;
            else read_com_buffer[7] = 1;
            if (Text_OverCurDet.Text == "20")
                read_com_buffer[8] = 0;
            else read_com_buffer[8] = 1;
            // The "0" prefix turns an empty box into 0. A value above 255 or a non-digit still
            // throws.
            read_com_buffer[9] = System.Convert.ToByte("0" + Text_LimitedT.Text);
            // Bytes 10 and 13 line up with the present-temperature and present-voltage bytes that
            // Connect reads. They are always sent as 0.
            read_com_buffer[10] = 0;
            read_com_buffer[11] = System.Convert.ToByte("0" + Text_UnderV.Text);
            read_com_buffer[12] = System.Convert.ToByte("0" + Text_OverV.Text);
            read_com_buffer[13] = 0;
            // Index 0, 1 or 2 sends 25, 50 or 100, matching the values decoded by Connect. No
            // selection (-1) matches no case and leaves the byte at 0.
            switch (CBox_LimitedIA.SelectedIndex)
            {
                case 0:
                    read_com_buffer[14] = 25;
                    break;
                case 1:
                    read_com_buffer[14] = 50;
                    break;
                case 2:
                    read_com_buffer[14] = 100;
                    break;
            }
            read_com_buffer[15] = System.Convert.ToByte("0" + Text_TimeoutIA.Text);
            switch (CBox_LimitedIB.SelectedIndex)
            {
                case 0:
                    read_com_buffer[16] = 25;
                    break;
                case 1:
                    read_com_buffer[16] = 50;
                    break;
                case 2:
                    read_com_buffer[16] = 100;
                    break;
            }
            read_com_buffer[17] = System.Convert.ToByte("0" + Text_TimeoutIB.Text);
            // These values come from Parameter unchanged, as Connect or other code last set them.
            read_com_buffer[18] = Parameter.AccA;
            read_com_buffer[19] = Parameter.DecA;
            read_com_buffer[20] = Parameter.AccB;
            read_com_buffer[21] = Parameter.DecB;
            read_com_buffer[22] = Parameter.VelocityA;
            read_com_buffer[23] = Parameter.VelocityB;

            switch (CBox_LimitedIAB.SelectedIndex)
            {
                case 0:
                    read_com_buffer[24] = 25;
                    break;
                case 1:
                    read_com_buffer[24] = 50;
                    break;
                case 2:
                    read_com_buffer[24] = 100;
                    break;
            }
            read_com_buffer[25] = System.Convert.ToByte("0" + Text_TimeoutIAB.Text);
            read_com_buffer[26] = Parameter.AccAB;
            read_com_buffer[27] = Parameter.DecAB;
            read_com_buffer[28] = Parameter.VelocityAB;
            // The checksum slot must be 0 before the loop, because the loop accumulates into it.
            read_com_buffer[29] = 0;
            // Sums bytes 2 through 28 mod 256 in slot 29, then stores 255 minus that. A sum of 300
            // would leave 44 and store 211.
            for (i = 2; i < (30 - 1); i++)
            {
                read_com_buffer[(30 - 1)] = System.Convert.ToByte((System.Convert.ToUInt16(read_com_buffer[(30 - 1)]) + System.Convert.ToUInt16(read_com_buffer[i])) % 256);
            }
            read_com_buffer[(30 - 1)] = System.Convert.ToByte(255 - read_com_buffer[(30 - 1)]);
            // The write packet goes out with no wait for a reply. Success is judged only by the
            // query that follows.
            com.Write(read_com_buffer, 0, 30);

            read_com_buffer[0] = 255;
            read_com_buffer[1] = 255;
            // Query packet: header, the same ID-and-write byte, a count of 2, HPID and a checksum
            // over bytes 2 to 4.
            read_com_buffer[2] = System.Convert.ToByte((System.Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
            read_com_buffer[3] = 2;
            read_com_buffer[4] = HPID;
            read_com_buffer[5] = System.Convert.ToByte(255 - (System.Convert.ToUInt16(read_com_buffer[2]) + System.Convert.ToUInt16(read_com_buffer[3]) + System.Convert.ToUInt16(read_com_buffer[4])) % 256);
            // Stale input is dropped so the seven-byte test below measures only the reply to this
            // query.
            com.DiscardInBuffer();
            com.Write(read_com_buffer, 0, 6);
            // Uses the same settle-until-stable sampling as Connect: it stops once two samples
            // taken ReadDelay apart agree.
            Thread.Sleep(ReadDelay);
            read_bytes = 0;
            while (read_bytes != com.BytesToRead)
            {
                read_bytes = System.Convert.ToByte(com.BytesToRead);
                Thread.Sleep(ReadDelay);
            }
            // Any count other than 7 ends the handler with no message and leaves the input buffer
            // as it is.
            if (read_bytes == 7)
            {
                read_com_buffer[0] = System.Convert.ToByte(com.ReadByte());
                read_com_buffer[1] = System.Convert.ToByte(com.ReadByte());
                read_com_buffer[2] = System.Convert.ToByte(com.ReadByte());
                read_com_buffer[3] = System.Convert.ToByte(com.ReadByte());
                read_com_buffer[4] = System.Convert.ToByte(com.ReadByte());
                read_com_buffer[5] = System.Convert.ToByte(com.ReadByte());
                read_com_buffer[6] = System.Convert.ToByte(com.ReadByte());
                // Extra bytes that arrived between sampling and reading are thrown away.
                com.DiscardInBuffer();
                // The reply checksum covers bytes 2 through 5 in the same 255-minus-sum form used
                // for outgoing packets.
                if (read_com_buffer[6] == System.Convert.ToByte(255 - System.Convert.ToByte((System.Convert.ToUInt16(read_com_buffer[2]) + System.Convert.ToUInt16(read_com_buffer[3]) + System.Convert.ToUInt16(read_com_buffer[4]) + System.Convert.ToUInt16(read_com_buffer[5])) % 256)))
                {
                    // Slot 29 still holds the checksum sent with the 30-byte packet. Success
                    // therefore means the device's byte 5 equals that value.
                    if (read_com_buffer[5] == read_com_buffer[29])
                    {
                        Messages.Text = "Send successfully";
                    }
                    else
                    {
                        Messages.Text = "Send failure";
                    }
                }
                else
                {
                    Messages.Text = "Send failure";
                }
            }
		}
		#endregion The End of Button "Send"

		#region Button "Factory"
		//-------------------------------------------------------------------
		//----------------------------------------------------------Button_Factory_Click
		//-------------------------------------------------------------------
		private void Button_Factory_Click(object sender, System.EventArgs e)
		{
            // Sends SPID_FC to the typed ID, retrying until three calls have returned non-zero.
            // After the third failure it reports and returns with all controls untouched.
            TimeoutCmdSend = 0;
            while (CommandSendCommon(System.Convert.ToByte(Text_ID.Text), SPID_FC) != 0)
            {
                TimeoutCmdSend++;
                if (TimeoutCmdSend == 3)
                {
                    Messages.Text = "Failure to restore factory settings";
                    return;
                }
            }
            // On success nearly every control is disabled and cleared, including Connect itself.
            // Only other code can make them usable again.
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
            // Clearing the port and mode selections leaves the form as it is before a connection.
            // Send would throw on the -1 mode index if it were enabled.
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
            // All three stored velocities are reset to VELOCITY_COAST, so stale speeds are not
            // carried into a later session.
            Parameter.VelocityA = VELOCITY_COAST;
            Parameter.VelocityB = VELOCITY_COAST;
            Parameter.VelocityAB = VELOCITY_COAST;
            CBox_SerialPort.Focus();
            Messages.Text = "Restore factory settings successfully";
        }
		#endregion The End of Button "Factory"

        #region Button "EEPROM"
        //-------------------------------------------------------------------
        //----------------------------------------------------------Button_EEPSAV_Click
        //-------------------------------------------------------------------
        private void Button_EEPSAV_Click(object sender, System.EventArgs e)
		{
            // Same retry pattern with SPID_EE to the typed ID. On success the form is reset
            // exactly as Factory does.
            TimeoutCmdSend = 0;
            while (CommandSendCommon(System.Convert.ToByte(Text_ID.Text), SPID_EE) != 0)
            {
                TimeoutCmdSend++;
                if (TimeoutCmdSend == 3)
                {
                    Messages.Text = "Failure to update EEPROM";
                    return;
                }
            }
            // Like Factory, this disables Connect and the other buttons after saving.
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
		#endregion The End of Button "EEPROM"

		#region Button "Perform"
		//-------------------------------------------------------------------
		//----------------------------------------------------------Button_Action_Click
		//-------------------------------------------------------------------
		private void Button_Action_Click(object sender, System.EventArgs e)
		{
            // Sends SPID_AC to address 0, not to the typed ID, using the usual three-attempt
            // retry.
            TimeoutCmdSend = 0;
            while (CommandSendCommon(0, SPID_AC) != 0)
            {
                TimeoutCmdSend++;
                if (TimeoutCmdSend == 3)
                {
                    Messages.Text = "Failure to perform the previous Non-Real-Time-Write instruction packet";
                    return;
                }
            }
            // After success, Perform stays disabled until a Send made with write mode "20" enables
            // it again.
            Button_Perform.Enabled = false;
            Messages.Focus();
            Messages.Text = "Perform the previous Non-Real-Time-Write instruction packet successfully";
        }
		#endregion The End of Button "Perform"

		#region Button "Set ID"
		//-------------------------------------------------------------------
		//----------------------------------------------------------Button_SetID_Click
		//-------------------------------------------------------------------
		private void Button_SetID_Click(object sender, System.EventArgs e)
        {
            Dialog_1_EN my_dialog;

            // A typed ID of 0 reports failure without sending. Any other ID needs the warning
            // dialog to be accepted. An empty or non-numeric box throws here.
            if (System.Convert.ToUInt16(Text_ID.Text) != 0)
            {
                WarnSound.Play();
                my_dialog = new Dialog_1_EN();
                my_dialog.StartPosition = FormStartPosition.Manual;
                my_dialog.Location = new System.Drawing.Point(Location.X + 286, Location.Y + 521);
                if (my_dialog.ShowDialog() == DialogResult.Cancel)
                {
                    my_dialog.Close();
                    my_dialog.Dispose();
                }
                else
                {
                    my_dialog.Close();
                    my_dialog.Dispose();
                    // CommandSendSetID takes no arguments and is retried up to three times. If all
                    // three fail, the save step below is never sent.
                    TimeoutCmdSend = 0;
                    while (CommandSendSetID() != 0)
                    {
                        TimeoutCmdSend++;
                        if (TimeoutCmdSend == 3)
                        {
                            Messages.Text = "Failure to set the device's address";
                            return;
                        }
                    }
                    // The counter is reset so the save command gets its own three attempts. The
                    // save is sent to address 0, not to the typed ID.
                    TimeoutCmdSend = 0;
                    while (CommandSendCommon(0, SPID_EE) != 0)
                    {
                        TimeoutCmdSend++;
                        if (TimeoutCmdSend == 3)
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
		#endregion The End of Button "Set ID"

		#region Action - Control Mode switching
		//-------------------------------------------------------------------
		//----------------------------------------------------------CBox_ControlMode_Click
		//-------------------------------------------------------------------
		private void CBox_ControlMode_Click(object sender, System.EventArgs e)
		{
		}
		#endregion The End of Action - Control Mode switching

		#region Action - Control Mode switching
		//-------------------------------------------------------------------
		//----------------------------------------------------------CBox_ControlMode_SelectedIndexChanged
		//-------------------------------------------------------------------
		private void CBox_ControlMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}
		#endregion The End of Action - Control Mode switching
}
}
