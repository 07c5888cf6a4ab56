/*
 * Event handlers for a form that talks to one bus device over the serial port `com`, using frames
 * that begin 0xFF 0xFF. Each frame then carries (ID << 1) plus a read or write bit, a length byte
 * and a trailing checksum. Connect sends a read request and expects exactly ALL_BYTES back. It
 * loads the reply into the shared `Parameter` object and the form's controls, then enables the
 * controls that fit the reported control mode. Send builds a 30-byte write frame from those
 * controls and `Parameter`, then confirms it with a 6-byte query. Factory, EEPROM save, action and
 * set-ID each go through `CommandSendCommon` or `CommandSendSetID`, using the shared field
 * `TimeoutCmdSend` as a three-try retry counter.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using ZenvoVel.Properties;
using System.Runtime;
using System.Runtime.Remoting;

namespace ZenvoVel
{
    public partial class Booster_B36V2A5_CN : Form
    {
        /// <summary>
        /// Reads the device's whole parameter block and fills the form from it. It runs only when
        /// the baud rate box is in range and the port flag is 1. If the flag is not 1, nothing is
        /// sent and `Messages` is left unchanged. Every failure path writes the same
        /// connection-failure text to `Messages`.
        /// </summary>
        private void Button_Connect_Click(object sender, EventArgs e)
        {
            // The 7-byte read request is header, address, length, two data bytes and checksum. A
            // non-numeric `Text_ID` makes `Convert.ToUInt16` throw a FormatException before
            // anything is sent.
            Byte[] Tx_Byte = new byte[7];
            // Sized to the full expected reply. The last slot is first used as the running
            // checksum sum and never holds the received checksum byte.
            Byte[] Rx_Byte = new byte[ALL_BYTES];
            Byte Byte_Cnt;
            int  Byte_Cnt_Int;
            Dialog_1_CN Dialog_1_CN_Box;

            // The "0" prefix turns an empty box into 0 so it fails the range test instead of
            // throwing.
            if (Convert.ToInt32("0" + Text_BaudRate.Text) >= BaudRateMin &&
                Convert.ToInt32("0" + Text_BaudRate.Text) <= BaudRateMax)
            {
                // When the typed ID equals IdMin, a warning sound plays and a modal confirmation
                // dialog opens at a fixed offset from the form. Cancel aborts the whole connect
                // before anything is written.
                if (Convert.ToUInt16(Text_ID.Text) == IdMin)
                {
                    WarnSound.Play();
                    Dialog_1_CN_Box = new Dialog_1_CN();
                    Dialog_1_CN_Box.StartPosition = FormStartPosition.Manual;
                    Dialog_1_CN_Box.Location = new Point(Location.X + 286, Location.Y + 521);
                    if (Dialog_1_CN_Box.ShowDialog() == DialogResult.Cancel)
                    {
                        Dialog_1_CN_Box.Close();
                        Dialog_1_CN_Box.Dispose();
                        return;
                    }
                    Dialog_1_CN_Box.Close();
                    Dialog_1_CN_Box.Dispose();
                }
                
                // Only this frame's first two bytes, 0xFF 0xFF, are written in the bursts below.
                // The full seven bytes are written once, further down.
                Tx_Byte[0] = 0xFF;
                Tx_Byte[1] = 0xFF;
                // The ID is shifted left one bit and the read bit is added. ID 5 gives 10 +
                // BIT_READ. An ID above 127 pushes the result past 255, so `Convert.ToByte` throws
                // an OverflowException.
                Tx_Byte[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_READ);
                // The length byte counts the bytes after it, checksum included: bytes 4, 5 and 6
                // here make 3. The same rule holds for the 0x1A and 0x02 frames in
                // `Button_Send_Click`.
                Tx_Byte[3] = 0x03;
                Tx_Byte[4] = 0x00;
                Tx_Byte[5] = 0x20;
                // Because `%` binds tighter than `-`, this is 0xFF minus (sum of bytes 2..5 mod
                // 256). If byte 2 is 0x0B, the sum is 0x0B + 0x03 + 0x00 + 0x20 = 0x2E, and the
                // checksum is 0xFF - 0x2E = 0xD1.
                Tx_Byte[6] = (byte)(0xFF - (Convert.ToUInt16(Tx_Byte[2]) + Convert.ToUInt16(Tx_Byte[3]) + Convert.ToUInt16(Tx_Byte[4]) + Convert.ToUInt16(Tx_Byte[5])) % 256);

                if (FlagIsComOpen == 1)
                {
                    // Five bursts of the two header bytes, 20 ms apart. A write exception in any
                    // of them shows the failure text and returns before any command is sent.
                    for (Byte_Cnt = 0; Byte_Cnt < 5; Byte_Cnt++)
                    {
                        try
                        {
                            while (com.BytesToWrite != 0) ;
                            com.Write(Tx_Byte, 0, 2);
                        }
                        catch
                        {
                            Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确(当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备)";
                            return;
                        }
                        Thread.Sleep(20);
                    }
                    while (com.BytesToWrite != 0) ;

                    // `TimeoutCmdSend` is a form field shared by every handler in this file.
                    // `CommandSendCommon` returning 0 counts as success, and only the third
                    // failure (counter at 2) reports and returns.
                    for (TimeoutCmdSend = 0; TimeoutCmdSend < 3; TimeoutCmdSend++)
                    {
                        if (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_RS) == 0) break;
                        if (TimeoutCmdSend >= 2)
                        {
                            Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确(当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备)";
                            return;
                        }
                    }
                    // After the SPID_RS command succeeds, the code waits half a second, then
                    // repeats the five header bursts before the real request.
                    Thread.Sleep(500);
                    for (Byte_Cnt = 0; Byte_Cnt < 5; Byte_Cnt++)
                    {
                        while (com.BytesToWrite != 0) ;
                        com.Write(Tx_Byte, 0, 2);
                        Thread.Sleep(20);
                    }
                    while (com.BytesToWrite != 0) ;
                    // Stale input is dropped right before the request is written, so the byte
                    // count measured next holds only this reply.
                    com.DiscardInBuffer();
                    com.Write(Tx_Byte, 0, Tx_Byte.Length);
                    Byte_Cnt_Int = 0;
                    // Waits until `BytesToRead` stays the same across one `ReadDelay` interval. If
                    // nothing has arrived after the first delay, the loop exits at once with 0.
                    Thread.Sleep(ReadDelay);
                    while (Byte_Cnt_Int != com.BytesToRead)
                    {
                        Byte_Cnt_Int = com.BytesToRead;
                        Thread.Sleep(ReadDelay);
                    }
                    
                    // The reply must be exactly ALL_BYTES long. A short or longer reply fails, and
                    // the input buffer is cleared in either case.
                    if (Byte_Cnt_Int == ALL_BYTES)
                    {
                        // Cleared so it can accumulate the mod-256 sum of bytes 2 through
                        // ALL_BYTES-2 as they are read. Together with the two header reads and the
                        // final checksum read, this consumes exactly ALL_BYTES bytes.
                        Rx_Byte[ALL_BYTES - 1] = 0;
                        Rx_Byte[0] = Convert.ToByte(this.com.ReadByte());
                        Rx_Byte[1] = Convert.ToByte(this.com.ReadByte());
                        // Both header bytes must be 0xFF; otherwise the rest of the reply is not
                        // read and the failure text is shown.
                        if (Rx_Byte[0] == 0xFF)
                        {
                            if (Rx_Byte[1] == 0xFF)
                            {
                                for (Byte_Cnt = 2; Byte_Cnt < (ALL_BYTES - 1); Byte_Cnt++)
                                {
                                    Rx_Byte[Byte_Cnt] = Convert.ToByte(this.com.ReadByte());
                                    // The running sum wraps at 256. For example, 0xF0 plus 0x20
                                    // stores 0x10.
                                    Rx_Byte[ALL_BYTES - 1] = Convert.ToByte((Convert.ToUInt16(Rx_Byte[ALL_BYTES - 1]) + Convert.ToUInt16(Rx_Byte[Byte_Cnt])) % 256);
                                }
                                // The received last byte must equal 0xFF minus the wrapped sum. A
                                // sum of 0x10 requires 0x10 - no: a sum of 0x10 requires a final
                                // byte of 0xEF. Only after this check passes is any field of
                                // `Parameter` or the form changed.
                                if (Convert.ToByte(this.com.ReadByte()) == (0xFF - Rx_Byte[ALL_BYTES - 1]))
                                {
                                    // Runs only while the sketch still sits at X = 81. It slides
                                    // the sketch left one pixel per step to X = 28, moving the
                                    // four LED images with it at X + 199. Since the sketch then
                                    // stays at 28, later successful connects skip the slide.
                                    if ((Int16)this.Sketch.Location.X == 81)
                                        for (Byte_Cnt = 81; Byte_Cnt >= 28; Byte_Cnt--)
                                        {
                                            this.Sketch.Location = new Point(Byte_Cnt, 25);
                                            this.LED_Rev.Location = new Point(Convert.ToInt16(Byte_Cnt) + 199, 142);
                                            this.LED_Error.Location = new Point(Convert.ToInt16(Byte_Cnt) + 199, 135);
                                            this.LED_Rx.Location = new Point(Convert.ToInt16(Byte_Cnt) + 199, 128);
                                            this.LED_Tx.Location = new Point(Convert.ToInt16(Byte_Cnt) + 199, 121);
                                            Thread.Sleep(2);
                                        }

                                    // The text boxes use "0" and "20" as a two-state value that
                                    // matches the scrollbar positions 0x00 and 0x14 (0x14 is 20).
                                    // Baud mode 0 leaves the scrollbar usable; any non-zero mode
                                    // shows "20" and locks it.
                                    Parameter.BaudRateMode = Rx_Byte[5];
                                    if (Rx_Byte[5] == 0)
                                    {
                                        this.Text_BaudMode.Text = "0";
                                        this.HSB_BaudMode.Value = 0x00;
                                        this.HSB_BaudMode.Enabled = true;
                                    }
                                    else
                                    {
                                        this.Text_BaudMode.Text = "20";
                                        this.HSB_BaudMode.Value = 0x14;
                                        this.HSB_BaudMode.Enabled = false;
                                    }
                                    // Resets the write-mode switch to "0". `Button_Send_Click`
                                    // enables `Button_Action` only when this reads "20".
                                    this.Text_WriteMode.Text = "0";


                                    // Each version byte is shown as "V" followed by its high
                                    // nibble and low nibble in decimal. 0x12 shows "V12", and 0x1A
                                    // shows "V110" because the low nibble 10 prints as two digits.
                                    Parameter.HardwareVer = Rx_Byte[9];
                                    this.Text_HardWare.Text = "V";
                                    this.Text_HardWare.Text += Convert.ToString(Rx_Byte[9] / 16);
                                    this.Text_HardWare.Text += Convert.ToString(Rx_Byte[9] % 16);

                                    Parameter.SoftwareVer = Rx_Byte[10];
                                    this.Text_SoftWare.Text = "V";
                                    this.Text_SoftWare.Text += Convert.ToString(Rx_Byte[10] / 16);
                                    this.Text_SoftWare.Text += Convert.ToString(Rx_Byte[10] % 16);

                                    // The ID the device reports replaces what was typed, so later
                                    // commands built from `Text_ID` use the device's actual
                                    // address.
                                    Parameter.ID = Rx_Byte[12];
                                    this.Text_ID.Text = Convert.ToString(Rx_Byte[12]);

                                    // Only 0 and 1 update the box; any other value leaves the
                                    // previous text in place.
                                    Parameter.CmdMode = Rx_Byte[13];
                                    if (Rx_Byte[13] == 0x00) this.Text_CmdContinuous.Text = "0";
                                    else if (Rx_Byte[13] == 0x01) this.Text_CmdContinuous.Text = "20";

                                    Parameter.ControlMode = Rx_Byte[14];
                                    // Values 0 to 17 select the matching combo item; 18 or more
                                    // leaves the combo unchanged. These 18 values are exactly the
                                    // ones the control-mode switch below handles.
                                    if (Rx_Byte[14] < 18)
                                    {
                                        this.CBox_ControlMode.Text = CBox_ControlMode.Items[Rx_Byte[14]].ToString();
                                        this.CBox_ControlMode.SelectedIndex = Rx_Byte[14];
                                    }
                                    
                                    // The mapping is inverted relative to command mode: device 0
                                    // shows "20" and device 1 shows "0". `Button_Send_Click` maps
                                    // "20" back to 0x00, so the two stay consistent.
                                    Parameter.AutoStart = Rx_Byte[15];
                                    if (Rx_Byte[15] == 0x00) this.Text_AutoStart.Text = "20";
                                    else if (Rx_Byte[15] == 0x01) this.Text_AutoStart.Text = "0";
                                    
                                    // Same inverted mapping as auto-start: 0 shows "20" and 1
                                    // shows "0". Other values leave the box unchanged.
                                    Parameter.ProtectOC = Rx_Byte[16];
                                    if(Rx_Byte[16] == 0x00) this.Text_OverCurDet.Text = "20";
                                    else if (Rx_Byte[16] == 0x01) this.Text_OverCurDet.Text = "0";
                                    
                                    Parameter.LimitedT = Rx_Byte[17];
                                    this.Text_LimitedT.Text = Convert.ToString(Rx_Byte[17]);

                                    Parameter.CurrentT = Rx_Byte[18];
                                    this.Text_PresentT.Text = Convert.ToString(Rx_Byte[18]);

                                    Parameter.LimitedLV = Rx_Byte[19];
                                    this.Text_UnderV.Text = Convert.ToString(Rx_Byte[19]);

                                    Parameter.LimitedHV = Rx_Byte[20];
                                    this.Text_OverV.Text = Convert.ToString(Rx_Byte[20]);

                                    Parameter.CurrentV = Rx_Byte[21];
                                    // The raw byte is divided by 5 and shown with one decimal. A
                                    // byte of 60 displays "12.0", while `Parameter.CurrentV` keeps
                                    // the raw 60.
                                    this.Text_PresentV.Text = (Convert.ToDouble(Rx_Byte[21]) / 5).ToString("F1");

                                    // The three accepted codes 0x19, 0x32 and 0x64 map to combo
                                    // indexes 0, 1 and 2. `Button_Send_Click` reverses this
                                    // mapping. Any other code leaves the combo's previous
                                    // selection.
                                    Parameter.LimitedOCA = Rx_Byte[22];
                                    if (Rx_Byte[22] == 0x19)
                                    {
                                        this.CBox_LimitedIA.Text = CBox_LimitedIA.Items[0].ToString();
                                        this.CBox_LimitedIA.SelectedIndex = 0;
                                    }
                                    else if (Rx_Byte[22] == 0x32)
                                    {
                                        this.CBox_LimitedIA.Text = CBox_LimitedIA.Items[1].ToString();
                                        this.CBox_LimitedIA.SelectedIndex = 1;
                                    }
                                    else if (Rx_Byte[22] == 0x64)
                                    {
                                        this.CBox_LimitedIA.Text = CBox_LimitedIA.Items[2].ToString();
                                        this.CBox_LimitedIA.SelectedIndex = 2;
                                    }
                                    
                                    Parameter.TimeoutOCA = Rx_Byte[23];
                                    this.Text_TimeoutIA.Text = Convert.ToString(Rx_Byte[23]);

                                    // Same three-code mapping as channel A, applied to the B limit
                                    // combo.
                                    Parameter.LimitedOCB = Rx_Byte[24];
                                    if (Rx_Byte[24] == 0x19)
                                    {
                                        this.CBox_LimitedIB.Text = CBox_LimitedIB.Items[0].ToString();
                                        this.CBox_LimitedIB.SelectedIndex = 0;
                                    }
                                    else if (Rx_Byte[24] == 0x32)
                                    {
                                        this.CBox_LimitedIB.Text = CBox_LimitedIB.Items[1].ToString();
                                        this.CBox_LimitedIB.SelectedIndex = 1;
                                    }
                                    else if (Rx_Byte[24] == 0x64)
                                    {
                                        this.CBox_LimitedIB.Text = CBox_LimitedIB.Items[2].ToString();
                                        this.CBox_LimitedIB.SelectedIndex = 2;
                                    }
                                    
                                    Parameter.TimeoutOCB = Rx_Byte[25];
                                    this.Text_TimeoutIB.Text = Convert.ToString(Rx_Byte[25]);
                                    
                                    // These six acceleration, deceleration and velocity bytes are
                                    // only stored. `Button_Send_Click` writes them back unchanged
                                    // into bytes 18 to 23 of its frame.
                                    Parameter.AccA = Rx_Byte[26];
                                    Parameter.DecA = Rx_Byte[27];
                                    Parameter.AccB = Rx_Byte[28];
                                    Parameter.DecB = Rx_Byte[29];
                                    Parameter.VelocityA = Rx_Byte[30];
                                    Parameter.VelocityB = Rx_Byte[31];
                                    
                                    // Same three-code mapping again, applied to the combined AB
                                    // limit combo.
                                    Parameter.LimitedOCAB = Rx_Byte[32];
                                    if (Rx_Byte[32] == 0x19)
                                    {
                                        this.CBox_LimitedIAB.Text = CBox_LimitedIAB.Items[0].ToString();
                                        this.CBox_LimitedIAB.SelectedIndex = 0;
                                    }
                                    else if(Rx_Byte[32] == 0x32)
                                    {
                                        this.CBox_LimitedIAB.Text = CBox_LimitedIAB.Items[1].ToString();
                                        this.CBox_LimitedIAB.SelectedIndex = 1;
                                    }
                                    else if(Rx_Byte[32] == 0x64)
                                    {
                                        this.CBox_LimitedIAB.Text = CBox_LimitedIAB.Items[2].ToString();
                                        this.CBox_LimitedIAB.SelectedIndex = 2;
                                    }
                                    
                                    Parameter.TimeoutOCAB = Rx_Byte[33];
                                    this.Text_TimeoutIAB.Text = Convert.ToString(Rx_Byte[33]);
                                    
                                    // The combined AB values are also written back by
                                    // `Button_Send_Click`. They are shown in the motion boxes only
                                    // for the combined control modes handled below.
                                    Parameter.AccAB = Rx_Byte[34];
                                    Parameter.DecAB = Rx_Byte[35];
                                    Parameter.VelocityAB = Rx_Byte[36];
                                    
                                    // These configuration controls are enabled only after a reply
                                    // passes every check above.
                                    this.Button_Factory.Enabled = true;
                                    this.Button_EEPSAV.Enabled = true;
                                    this.Button_Send.Enabled = true;
                                    this.Button_SetID.Enabled = true;
                                    this.Button_ErrGet.Enabled = true;
                                    this.HSB_WriteMode.Enabled = true;
                                    this.HSB_OverCurDet.Enabled = true;
                                    this.HSB_AutoStart.Enabled = true;
                                    this.HSB_CmdContinuous.Enabled = true;
                                    // Chooses between separate and combined channel control. Even
                                    // modes 0x00 to 0x10 enable the A and B checkboxes, show the
                                    // two single sketches and clear and disable the motion inputs.
                                    // Mode 0x08 does the same with the SRC stop image instead of
                                    // SLC. The odd modes enable only the AB checkbox, check it,
                                    // and fill the motion boxes from the AB values.
                                    switch(Parameter.ControlMode)
                                    {
                                        case 0x00:
                                        case 0x02:
                                        case 0x04:
                                        case 0x06:
                                        case 0x0A:
                                        case 0x0C:
                                        case 0x0E:
                                        case 0x10:
                                            this.CH_VCA.Enabled = true;
                                            this.CH_VCB.Enabled = true;
                                            this.CH_VCAB.Enabled = false;
                                            this.CH_VCA.Checked = false;
                                            this.CH_VCB.Checked = false;
                                            this.CH_VCAB.Checked = false;
                                            this.Sketch_AB.Visible = false;
                                            this.Sketch_A.Visible = true;
                                            this.Sketch_B.Visible = true;
                                            this.Text_Acc.Enabled = false;
                                            this.Text_Dec.Enabled = false;
                                            this.Text_Amount.Enabled = false;
                                            this.HSB_Velocity.Enabled = false;
                                            this.Button_NormalStop.Enabled = false;
                                            this.Button_FastBreak.Enabled = false;
                                            this.Button_CoastStop.Enabled = false;
                                            this.Text_Acc.Text = "";
                                            this.Text_Dec.Text = "";
                                            this.Text_Amount.Text = "";
                                            this.Sketch_A.Image = (System.Drawing.Image)Resources.Booster_BxxV2A5_SLC_Stop;
                                            this.Sketch_B.Image = (System.Drawing.Image)Resources.Booster_BxxV2A5_SLC_Stop;
                                            break;
                                        // These four combined modes differ from
                                        // 0x03/0x07/0x0D/0x11 only in setting the velocity
                                        // scrollbar to VELOCITY_STOP_LC instead of 0.
                                        case 0x01:
                                        case 0x05:
                                        case 0x0B:
                                        case 0x0F:
                                            this.CH_VCA.Enabled = false;
                                            this.CH_VCB.Enabled = false;
                                            this.CH_VCAB.Enabled = true;
                                            this.CH_VCA.Checked = false;
                                            this.CH_VCB.Checked = false;
                                            this.CH_VCAB.Checked = true;
                                            this.Sketch_A.Visible = false;
                                            this.Sketch_B.Visible = false;
                                            this.Sketch_AB.Visible = true;
                                            this.Sketch_AB.Image = (System.Drawing.Image)Resources.Booster_BxxV2A5_BLC_Stop;
                                            this.Text_Acc.Enabled = true;
                                            this.Text_Dec.Enabled = true;
                                            this.Text_Amount.Enabled = true;
                                            this.HSB_Velocity.Enabled = true;
                                            this.Button_NormalStop.Enabled = true;
                                            this.Button_FastBreak.Enabled = true;
                                            this.Button_CoastStop.Enabled = true;
                                            this.Text_Acc.Text = Parameter.AccAB.ToString();
                                            this.Text_Dec.Text = Parameter.DecAB.ToString();
                                            this.Text_Amount.Text = Parameter.VelocityAB.ToString();
                                            this.HSB_Velocity.Value = VELOCITY_STOP_LC;
                                            break;
                                        case 0x03:
                                        case 0x07:
                                        case 0x0D:
                                        case 0x11:
                                            this.CH_VCA.Enabled = false;
                                            this.CH_VCB.Enabled = false;
                                            this.CH_VCAB.Enabled = true;
                                            this.CH_VCA.Checked = false;
                                            this.CH_VCB.Checked = false;
                                            this.CH_VCAB.Checked = true;
                                            this.Sketch_A.Visible = false;
                                            this.Sketch_B.Visible = false;
                                            this.Sketch_AB.Visible = true;
                                            this.Sketch_AB.Image = (System.Drawing.Image)Resources.Booster_BxxV2A5_BLC_Stop;
                                            this.Text_Acc.Enabled = true;
                                            this.Text_Dec.Enabled = true;
                                            this.Text_Amount.Enabled = true;
                                            this.HSB_Velocity.Enabled = true;
                                            this.Button_NormalStop.Enabled = true;
                                            this.Button_FastBreak.Enabled = true;
                                            this.Button_CoastStop.Enabled = true;
                                            this.Text_Acc.Text = Parameter.AccAB.ToString();
                                            this.Text_Dec.Text = Parameter.DecAB.ToString();
                                            this.Text_Amount.Text = Parameter.VelocityAB.ToString();
                                            this.HSB_Velocity.Value = 0x00;
                                            break;
                                        case 0x08:
                                            this.CH_VCA.Enabled = true;
                                            this.CH_VCB.Enabled = true;
                                            this.CH_VCAB.Enabled = false;
                                            this.CH_VCA.Checked = false;
                                            this.CH_VCB.Checked = false;
                                            this.CH_VCAB.Checked = false;
                                            this.Sketch_AB.Visible = false;
                                            this.Sketch_A.Visible = true;
                                            this.Sketch_B.Visible = true;
                                            this.Text_Acc.Enabled = false;
                                            this.Text_Dec.Enabled = false;
                                            this.Text_Amount.Enabled = false;
                                            this.HSB_Velocity.Enabled = false;
                                            this.Button_NormalStop.Enabled = false;
                                            this.Button_FastBreak.Enabled = false;
                                            this.Button_CoastStop.Enabled = false;
                                            this.Text_Acc.Text = "";
                                            this.Text_Dec.Text = "";
                                            this.Text_Amount.Text = "";
                                            this.Sketch_A.Image = (System.Drawing.Image)Resources.Booster_BxxV2A5_SRC_Stop;
                                            this.Sketch_B.Image = (System.Drawing.Image)Resources.Booster_BxxV2A5_SRC_Stop;
                                            break;
                                        // Mode 0x09 is the combined case with the BRC stop image;
                                        // the others use BLC.
                                        case 0x09:
                                            this.CH_VCA.Enabled = false;
                                            this.CH_VCB.Enabled = false;
                                            this.CH_VCAB.Enabled = true;
                                            this.CH_VCA.Checked = false;
                                            this.CH_VCB.Checked = false;
                                            this.CH_VCAB.Checked = true;
                                            this.Sketch_A.Visible = false;
                                            this.Sketch_B.Visible = false;
                                            this.Sketch_AB.Visible = true;
                                            this.Sketch_AB.Image = (System.Drawing.Image)Resources.Booster_BxxV2A5_BRC_Stop;
                                            this.Text_Acc.Enabled = true;
                                            this.Text_Dec.Enabled = true;
                                            this.Text_Amount.Enabled = true;
                                            this.HSB_Velocity.Enabled = true;
                                            this.Button_NormalStop.Enabled = true;
                                            this.Button_FastBreak.Enabled = true;
                                            this.Button_CoastStop.Enabled = true;
                                            this.Text_Acc.Text = Parameter.AccAB.ToString();
                                            this.Text_Dec.Text = Parameter.DecAB.ToString();
                                            this.Text_Amount.Text = Parameter.VelocityAB.ToString();
                                            this.HSB_Velocity.Value = 0x00;
                                            break;
                                    }

                                    Messages.Text = "连接成功";
                                }
                                else
                                {
                                    Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确(当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备)";
                                }
                            }
                            else
                            {
                                Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确(当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备)";
                            }
                        }
                        else
                        {
                            Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确(当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备)";
                        }
                        // Clears any bytes left after a header or checksum failure, and also after
                        // a successful parse.
                        this.com.DiscardInBuffer();
                    }
                    else
                    {
                        Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确(当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备)";
                        this.com.DiscardInBuffer();
                    }
                }
            }
            else
            {
                // Shown when the baud rate box is empty or outside BaudRateMin..BaudRateMax. In
                // that case nothing is sent.
                Messages.Text = "请检查波特率";
            }
        }

        /// <summary>
        /// Writes the form's settings in one 30-byte frame, then sends a 6-byte HPID query. Success
        /// is reported only if the 7-byte reply carries the first frame's checksum in its byte 5.
        /// </summary>
        private void Button_Send_Click(object sender, EventArgs e)
        {
            Byte[] Tx_Byte = new byte[30];
            byte Rx_Byte_Len, i;

            // With write mode at "20", the settings are held until an action command, so the
            // action button is made available.
            if (Text_WriteMode.Text == "20") Button_Action.Enabled = true;

            i = 0;
            Tx_Byte[0] = 0xFF;
            Tx_Byte[1] = 0xFF;
            Tx_Byte[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
            // Length 0x1A is 26, the count of bytes 4 through 29.
            Tx_Byte[3] = 0x1A;
            Tx_Byte[4] = 0x08;
            if (Text_CmdContinuous.Text == "0") Tx_Byte[5] = 0x00;
            else Tx_Byte[5] = 0x01;
            // With no control mode selected, `SelectedIndex` is -1 and `Convert.ToByte` throws an
            // OverflowException.
            Tx_Byte[6] = Convert.ToByte(CBox_ControlMode.SelectedIndex);
            if (Text_AutoStart.Text == "20") Tx_Byte[7] = 0x00;
            else Tx_Byte[7] = 0x01;
            if (Text_OverCurDet.Text == "20") Tx_Byte[8] = 0x00;
            else Tx_Byte[8] = 0x01;
            // A text value above 255 makes `Convert.ToByte` throw.
            Tx_Byte[9] = Convert.ToByte("0" + Text_LimitedT.Text);
            Tx_Byte[10] = 0x00;
            Tx_Byte[11] = Convert.ToByte("0" + Text_UnderV.Text);
            Tx_Byte[12] = Convert.ToByte("0" + Text_OverV.Text);
            Tx_Byte[13] = 0x00;
            // The combo index maps back to the code read at connect: 0 → 0x19, 1 → 0x32, 2 → 0x64.
            // With no selection, the byte keeps its initial 0.
            switch (CBox_LimitedIA.SelectedIndex)
            {
                case 0: Tx_Byte[14] = 0x19; break;
                case 1: Tx_Byte[14] = 0x32; break;
                case 2: Tx_Byte[14] = 0x64; break;
            }
            Tx_Byte[15] = Convert.ToByte("0" + Text_TimeoutIA.Text);
            switch (CBox_LimitedIB.SelectedIndex)
            {
                case 0: Tx_Byte[16] = 0x19; break;
                case 1: Tx_Byte[16] = 0x32; break;
                case 2: Tx_Byte[16] = 0x64; break;
            }
            Tx_Byte[17] = Convert.ToByte("0" + Text_TimeoutIB.Text);
            Tx_Byte[18] = Parameter.AccA;
            Tx_Byte[19] = Parameter.DecA;
            Tx_Byte[20] = Parameter.AccB;
            Tx_Byte[21] = Parameter.DecB;
            Tx_Byte[22] = Parameter.VelocityA;
            Tx_Byte[23] = Parameter.VelocityB;
            switch (CBox_LimitedIAB.SelectedIndex)
            {
                case 0: Tx_Byte[24] = 0x19; break;
                case 1: Tx_Byte[24] = 0x32; break;
                case 2: Tx_Byte[24] = 0x64; break;
            }
            Tx_Byte[25] = Convert.ToByte("0" + Text_TimeoutIAB.Text);
            Tx_Byte[26] = Parameter.AccAB;
            Tx_Byte[27] = Parameter.DecAB;
            Tx_Byte[28] = Parameter.VelocityAB;
            Tx_Byte[29] = 0x00;
            // Sums bytes 2 through 28 mod 256, then stores 0xFF minus that sum. This is the same
            // checksum rule the read path checks.
            for (Rx_Byte_Len = 2; Rx_Byte_Len < 29; Rx_Byte_Len++)
            {
                Tx_Byte[29] = Convert.ToByte((Convert.ToUInt16(Tx_Byte[29]) + Convert.ToUInt16(Tx_Byte[Rx_Byte_Len])) % 256);
            }
            Tx_Byte[29] = Convert.ToByte(0xFF - Tx_Byte[29]);

            // The full write frame is sent without waiting for a reply. Its checksum stays in
            // `Tx_Byte[29]` for the comparison below.
            this.com.Write(Tx_Byte, 0, 30);

            // The buffer is reused for the 6-byte query. Only indexes 0 to 6 are overwritten, so
            // index 29 must stay untouched for the success check to work.
            Tx_Byte[0] = 0xFF;
            Tx_Byte[1] = 0xFF;
            Tx_Byte[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
            Tx_Byte[3] = 0x02;
            Tx_Byte[4] = HPID;
            // The checksum is 0xFF minus (bytes 2..4 mod 256). Length 0x02 counts the HPID byte
            // and the checksum.
            Tx_Byte[5] = Convert.ToByte(0xFF - (Convert.ToUInt16(Tx_Byte[2]) + Convert.ToUInt16(Tx_Byte[3]) + Convert.ToUInt16(Tx_Byte[4])) % 256);

            this.com.DiscardInBuffer();
            this.com.Write(Tx_Byte, 0, 6);
            Thread.Sleep(ReadDelay);
            Rx_Byte_Len = 0;
            // Same wait-for-a-stable-count loop as the connect reply.
            while (Rx_Byte_Len != com.BytesToRead)
            {
                Rx_Byte_Len = Convert.ToByte(this.com.BytesToRead);
                Thread.Sleep(ReadDelay);
            }
            // Only a 7-byte reply is examined. Any other length leaves `Messages` as it was and
            // the input buffer as it was.
            if (Rx_Byte_Len == 0x07)
            {
                Tx_Byte[0] = Convert.ToByte(this.com.ReadByte());
                Tx_Byte[1] = Convert.ToByte(this.com.ReadByte());
                Tx_Byte[2] = Convert.ToByte(this.com.ReadByte());
                Tx_Byte[3] = Convert.ToByte(this.com.ReadByte());
                Tx_Byte[4] = Convert.ToByte(this.com.ReadByte());
                Tx_Byte[5] = Convert.ToByte(this.com.ReadByte());
                Tx_Byte[6] = Convert.ToByte(this.com.ReadByte());
                this.com.DiscardInBuffer();

                // The reply's checksum covers its bytes 2 to 5 the same way as the outgoing
                // frames.
                if (Tx_Byte[6] == Convert.ToByte(0xFF - (Convert.ToByte((Convert.ToUInt16(Tx_Byte[2]) + Convert.ToUInt16(Tx_Byte[3]) + Convert.ToUInt16(Tx_Byte[4]) + Convert.ToUInt16(Tx_Byte[5])) % 256))))
                {
                    // Success means the device echoes, in byte 5, the checksum of the 30-byte
                    // frame just written.
                    if (Tx_Byte[5] == Tx_Byte[29])
                    {
                        Messages.Text = "发送成功";
                    }
                    else
                    {
                        Messages.Text = "发送失败";
                    }
                }
                else
                {
                    Messages.Text = "发送失败";
                }
            }
        }

        /// <summary>
        /// Sends SPID_FC to the typed ID, with up to three tries. On success it returns the whole
        /// form to its pre-connect state, with `Button_Connect` left disabled and the serial port
        /// deselected.
        /// </summary>
        private void Button_Factory_Click(object sender, EventArgs e)
        {
            for (TimeoutCmdSend = 0; TimeoutCmdSend < 3; TimeoutCmdSend++)
            {
                if (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_FC) == 0) break;
                if (TimeoutCmdSend >= 2)
                {
                    Messages.Text = "还原出厂设置失败";

                    return;
                }
            }

            Button_Connect.Enabled = false;
            Button_Factory.Enabled = false;
            Button_EEPSAV.Enabled = false;
            Button_Action.Enabled = false;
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
            Button_FastBreak.Enabled = false;
            Button_CoastStop.Enabled = false;

            CH_VCA.Enabled = false;
            CH_VCA.Checked = false;
            CH_VCB.Enabled = false;
            CH_VCB.Checked = false;
            CH_VCAB.Enabled = false;
            CH_VCAB.Checked = false;

            // Clearing the port selection and moving focus there makes the user start again by
            // choosing a port.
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

            // The three stored velocities reset to VELOCITY_COAST. The acceleration, deceleration
            // and limit fields of `Parameter` are left as they were.
            Parameter.VelocityA = VELOCITY_COAST;
            Parameter.VelocityB = VELOCITY_COAST;
            Parameter.VelocityAB = VELOCITY_COAST;

            CBox_SerialPort.Focus();
            Messages.Text = "还原出厂设置成功";
        }

        /// <summary>
        /// Sends SPID_EE to the typed ID with up to three tries. On success it applies the same
        /// reset of controls and velocities as `Button_Factory_Click`, so edits to one reset block
        /// should be matched in the other.
        /// </summary>
        private void Button_EEPSAV_Click(object sender, EventArgs e)
        {
            for (TimeoutCmdSend = 0; TimeoutCmdSend < 3; TimeoutCmdSend++)
            {
                if (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_EE) == 0) break;
                if (TimeoutCmdSend >= 2)
                {
                    Messages.Text = "更新EEPROM失败";
                    
                    return;
                }
            }

            Button_Connect.Enabled = false;
            Button_Factory.Enabled = false;
            Button_EEPSAV.Enabled = false;
            Button_Action.Enabled = false;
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
            Button_FastBreak.Enabled = false;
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
            Messages.Text = "更新EEPROM成功";
        }

        /// <summary>
        /// Sends SPID_AC to address 0, not to the typed ID, with up to three tries. Success
        /// disables `Button_Action` again until `Button_Send_Click` re-enables it in write mode
        /// "20".
        /// </summary>
        private void Button_Action_Click(object sender, EventArgs e)
        {
            for (TimeoutCmdSend = 0; TimeoutCmdSend < 3; TimeoutCmdSend++)
            {
                if (CommandSendCommon(0, SPID_AC) == 0) break;
                if (TimeoutCmdSend >= 2)
                {
                    Messages.Text = "执行之前的非即时写操作失败";

                    return;
                }
            }
            Button_Action.Enabled = false;
            Messages.Focus();
            Messages.Text = "执行之前的非即时写操作成功";
        }

        /// <summary>
        /// Changes the device address. It asks for confirmation, sends the set-ID command, then
        /// sends SPID_EE to address 0. Each step gets up to three tries, and a failure in either
        /// step reports the same failure text.
        /// </summary>
        private void Button_SetID_Click(object sender, EventArgs e)
        {
            Dialog_1_CN Dialog_1_CN_Box;
            // An ID of 0 is refused without sending anything. Note that `Button_Connect_Click`
            // asks for confirmation on the opposite condition (ID equal to IdMin).
            if (Convert.ToUInt16(Text_ID.Text) != 0)
            {
                WarnSound.Play();
                Dialog_1_CN_Box = new Dialog_1_CN();
                Dialog_1_CN_Box.StartPosition = FormStartPosition.Manual;
                Dialog_1_CN_Box.Location = new Point(Location.X + 286, Location.Y + 521);
                if (Dialog_1_CN_Box.ShowDialog() == DialogResult.Cancel)
                {
                    Dialog_1_CN_Box.Close();
                    Dialog_1_CN_Box.Dispose();
                    return;
                }
                Dialog_1_CN_Box.Close();
                Dialog_1_CN_Box.Dispose();

                for (TimeoutCmdSend = 0; TimeoutCmdSend < 3; TimeoutCmdSend++)
                {
                    if (CommandSendSetID() == 0) break;
                    if (TimeoutCmdSend >= 2)
                    {
                        Messages.Text = "设置地址失败";

                        return;
                    }
                }

                // This second step runs only after `CommandSendSetID` returns 0, and it addresses
                // the device at 0 rather than the typed ID.
                for (TimeoutCmdSend = 0; TimeoutCmdSend < 3; TimeoutCmdSend++)
                {
                    if (CommandSendCommon(0, SPID_EE) == 0) break;
                    if (TimeoutCmdSend >= 2)
                    {
                        Messages.Text = "设置地址失败";

                        return;
                    }
                }
                Messages.Text = "设置地址成功";
            }
            else
            {
                Messages.Text = "设置地址失败";
            }
        }

        /// <summary>
        /// Empty handler; clicking the control-mode combo has no effect beyond the control's own
        /// behaviour.
        /// </summary>
        private void CBox_ControlMode_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty handler; a new control-mode selection takes effect only when `Button_Send_Click`
        /// reads `SelectedIndex`.
        /// </summary>
        private void CBox_ControlMode_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

    }
}
