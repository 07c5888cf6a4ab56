/*
 * Handles the form's buttons for a device on a serial port and for a text list of motion lines.
 * Connect frames a read request (two 0xFF bytes, an ID byte, length, parameters, checksum), checks
 * the reply's length and checksum, copies its bytes into text boxes and the Parameter Channel and
 * Velocity fields, then enables the device controls. Factory and EEPSAV disable those controls
 * again, so Connect must run before they can be used once more. Text_List holds one
 * comma-separated command per line, and Text_Index is the shared line cursor that Click, Load,
 * Update, Add and Delete read and move. AddMotion supplies each new line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;

namespace ZenvoVel
{
	public partial class ManShow_RC1_EN : System.Windows.Forms.Form
	{
		private void Button_Connect_Click(object sender, EventArgs e)
		{
			// Layout: bytes 0-1 are the 0xFF header, byte 2 is the ID and read bit, byte 3 is a
			// length, bytes 4-5 are parameters, byte 6 is the checksum.
			byte[] sendBuf = new byte[7] { 0, 0, 0, 0, 0, 0, 0 }; ;
			// Every reply byte is stored here, except the last slot, which serves as the running
			// checksum sum while reading.
			byte[] receiveBuf = new byte[ALL_BYTES];
			byte i; int deal;

			Dialog_1_EN dialog_1;

			// Prefixing "0" makes an empty box parse as 0, so it is rejected by the range check
			// instead of throwing.
			if (Convert.ToInt32("0" + Text_BaudRate.Text) < BaudRateMin || Convert.ToInt32("0" + Text_BaudRate.Text) > BaudRateMax)
			{
				Messages.Text = "Please check the baud rate";
				return;
			}
			// Connecting with an ID equal to IdMin first plays a warning and asks for
			// confirmation. Cancel ends the handler before anything is sent.
			if (Convert.ToUInt16(Text_ID.Text) == IdMin)
			{
				WarnSound.Play();
				dialog_1 = new Dialog_1_EN();
				dialog_1.StartPosition = FormStartPosition.CenterParent;
				if (dialog_1.ShowDialog() == DialogResult.Cancel)
				{
					dialog_1.Close();
					dialog_1.Dispose();
					return;
				}
				dialog_1.Close();
				dialog_1.Dispose();
			}

			sendBuf[0] = 0xFF; sendBuf[1] = 0xFF;
			// The ID is shifted left one bit and BIT_READ is added, so ID 5 becomes 10 + BIT_READ.
			// An ID of 128 or more gives at least 256, and Convert.ToByte throws
			// OverflowException.
			sendBuf[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_READ);
			sendBuf[3] = 3; sendBuf[4] = 0x00; sendBuf[5] = 0x3D;

			// The % binds before the minus, so this is 0xFF minus the low byte of the sum of bytes
			// 2-5. A sum of 300 gives 300 % 256 = 44, and the checksum is 255 - 44 = 211.
			sendBuf[6] = Convert.ToByte(0xFF - (Convert.ToUInt16(sendBuf[2]) + Convert.ToUInt16(sendBuf[3]) + Convert.ToUInt16(sendBuf[4]) + Convert.ToUInt16(sendBuf[5])) % 256);

			// With the port closed the handler does nothing and shows no message.
			if (FlagIsComOpen == 1)
			{
				// Sends only the two header bytes five times, 20 ms apart. Before each write it
				// waits until the output buffer is empty.
				for (i = 0; i < 5; i++) { while (com.BytesToWrite != 0) ; com.Write(sendBuf, 0, 2); System.Threading.Thread.Sleep(20); }
				while (com.BytesToWrite != 0) ;
				while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_RS) != 0) ; //Receipt of confirmation from device
				// Once CommandSendCommon has returned 0 for SPID_RS, waits half a second, then
				// repeats the header burst before the real request.
				System.Threading.Thread.Sleep(500);
				for (i = 0; i < 5; i++) { while (com.BytesToWrite != 0) ; com.Write(sendBuf, 0, 2); System.Threading.Thread.Sleep(20); }
				while (com.BytesToWrite != 0) ; com.DiscardInBuffer();
				com.Write(sendBuf, 0, sendBuf.Length);
				deal = 0;
				// Polls BytesToRead every ReadDelay ms and stops when two samples match. The reply
				// counts as complete once the count stops growing.
				System.Threading.Thread.Sleep(ReadDelay);
				while (deal != com.BytesToRead) { deal = com.BytesToRead; System.Threading.Thread.Sleep(ReadDelay); }
				// A reply of any length other than ALL_BYTES is rejected with the failure message.
				if (deal == ALL_BYTES)
				{
					// The last slot starts at 0 and gathers the sum of bytes 2 to ALL_BYTES-2,
					// modulo 256. Each byte is also appended to Messages, separated by " / ".
					receiveBuf[ALL_BYTES - 1] = 0;
					receiveBuf[0] = Convert.ToByte(com.ReadByte());
					receiveBuf[1] = Convert.ToByte(com.ReadByte());
					if (receiveBuf[0] == 0xFF && receiveBuf[1] == 0xFF)
					{
						Messages.Text = "";
						for (i = 2; i < (ALL_BYTES - 1); i++)
						{
							receiveBuf[i] = Convert.ToByte(com.ReadByte());
							receiveBuf[ALL_BYTES - 1] = Convert.ToByte((Convert.ToUInt16(receiveBuf[ALL_BYTES - 1]) + Convert.ToUInt16(receiveBuf[i])) % 256);
							Messages.Text += receiveBuf[i].ToString(); Messages.Text += " / ";
						}
						// The checksum byte is read straight from the port rather than stored. It
						// must equal 255 minus the gathered sum, so a sum of 211 needs a checksum
						// of 44.
						if (Convert.ToByte(com.ReadByte()) == (0xFF - receiveBuf[ALL_BYTES - 1]))
						{
							// Byte 5 decides the BaudMode text and whether its scrollbar can be
							// moved.
							if (receiveBuf[5] == 0)      //Low-power mode
							{
								Text_BaudMode.Text = "0";
								HSB_BaudMode.Enabled = true;
							}
							else    //Keep Constant
							{
								Text_BaudMode.Text = "20";
								HSB_BaudMode.Enabled = false;
							}
							// These three values are set to fixed texts and are not taken from the
							// reply.
							Text_TransmitMode.Text = "20"; Text_WriteMode.Text = "0"; Text_SoftStart.Text = "20";
							// Each version byte prints as its high nibble and then its low nibble
							// in decimal. 0x12 (18) gives 18/16 = 1 and 18%16 = 2, so "V12". 0x1A
							// gives "V110".
							Text_HardWare.Text = "V"; Text_HardWare.Text += Convert.ToString(receiveBuf[9] / 16); Text_HardWare.Text += Convert.ToString(receiveBuf[9] % 16);
							Text_SoftWare.Text = "V"; Text_SoftWare.Text += Convert.ToString(receiveBuf[10] / 16); Text_SoftWare.Text += Convert.ToString(receiveBuf[10] % 16);
							// The ID box is overwritten with the address byte the device reports,
							// byte 12.
							Text_ID.Text = Convert.ToString(receiveBuf[12]);
							Text_PWM_Cycle.Text = Convert.ToString(receiveBuf[13]);
							// Little-endian 16-bit values: the high byte comes from the odd index.
							// Bytes 14 = 0xE8 and 15 = 0x03 give 3 * 256 + 232 = 1000.
							Text_PWM_Min.Text = Convert.ToString((Convert.ToUInt16(receiveBuf[15]) << 8) + Convert.ToUInt16(receiveBuf[14]));
							Text_PWM_Max.Text = Convert.ToString((Convert.ToUInt16(receiveBuf[17]) << 8) + Convert.ToUInt16(receiveBuf[16]));

							// Bytes 18-41 map in order to the 24 channel values, and bytes 42-65
							// to the 24 velocities. Index 65 must be a data byte, so ALL_BYTES has
							// to be at least 67.
							Parameter.Channel1 = receiveBuf[18]; Text_PCH1.Text = Convert.ToString(receiveBuf[18]);
							Parameter.Channel2 = receiveBuf[19]; Text_PCH2.Text = Convert.ToString(receiveBuf[19]);
							Parameter.Channel3 = receiveBuf[20]; Text_PCH3.Text = Convert.ToString(receiveBuf[20]);
							Parameter.Channel4 = receiveBuf[21]; Text_PCH4.Text = Convert.ToString(receiveBuf[21]);
							Parameter.Channel5 = receiveBuf[22]; Text_PCH5.Text = Convert.ToString(receiveBuf[22]);
							Parameter.Channel6 = receiveBuf[23]; Text_PCH6.Text = Convert.ToString(receiveBuf[23]);
							Parameter.Channel7 = receiveBuf[24]; Text_PCH7.Text = Convert.ToString(receiveBuf[24]);
							Parameter.Channel8 = receiveBuf[25]; Text_PCH8.Text = Convert.ToString(receiveBuf[25]);
							Parameter.Channel9 = receiveBuf[26]; Text_PCH9.Text = Convert.ToString(receiveBuf[26]);
							Parameter.Channel10 = receiveBuf[27]; Text_PCH10.Text = Convert.ToString(receiveBuf[27]);
							Parameter.Channel11 = receiveBuf[28]; Text_PCH11.Text = Convert.ToString(receiveBuf[28]);
							Parameter.Channel12 = receiveBuf[29]; Text_PCH12.Text = Convert.ToString(receiveBuf[29]);
							Parameter.Channel13 = receiveBuf[30]; Text_PCH13.Text = Convert.ToString(receiveBuf[30]);
							Parameter.Channel14 = receiveBuf[31]; Text_PCH14.Text = Convert.ToString(receiveBuf[31]);
							Parameter.Channel15 = receiveBuf[32]; Text_PCH15.Text = Convert.ToString(receiveBuf[32]);
							Parameter.Channel16 = receiveBuf[33]; Text_PCH16.Text = Convert.ToString(receiveBuf[33]);
							Parameter.Channel17 = receiveBuf[34]; Text_PCH17.Text = Convert.ToString(receiveBuf[34]);
							Parameter.Channel18 = receiveBuf[35]; Text_PCH18.Text = Convert.ToString(receiveBuf[35]);
							Parameter.Channel19 = receiveBuf[36]; Text_PCH19.Text = Convert.ToString(receiveBuf[36]);
							Parameter.Channel20 = receiveBuf[37]; Text_PCH20.Text = Convert.ToString(receiveBuf[37]);
							Parameter.Channel21 = receiveBuf[38]; Text_PCH21.Text = Convert.ToString(receiveBuf[38]);
							Parameter.Channel22 = receiveBuf[39]; Text_PCH22.Text = Convert.ToString(receiveBuf[39]);
							Parameter.Channel23 = receiveBuf[40]; Text_PCH23.Text = Convert.ToString(receiveBuf[40]);
							Parameter.Channel24 = receiveBuf[41]; Text_PCH24.Text = Convert.ToString(receiveBuf[41]);

							Parameter.Velocity1 = receiveBuf[42]; Text_SCH1.Text = Convert.ToString(receiveBuf[42]);
							Parameter.Velocity2 = receiveBuf[43]; Text_SCH2.Text = Convert.ToString(receiveBuf[43]);
							Parameter.Velocity3 = receiveBuf[44]; Text_SCH3.Text = Convert.ToString(receiveBuf[44]);
							Parameter.Velocity4 = receiveBuf[45]; Text_SCH4.Text = Convert.ToString(receiveBuf[45]);
							Parameter.Velocity5 = receiveBuf[46]; Text_SCH5.Text = Convert.ToString(receiveBuf[46]);
							Parameter.Velocity6 = receiveBuf[47]; Text_SCH6.Text = Convert.ToString(receiveBuf[47]);
							Parameter.Velocity7 = receiveBuf[48]; Text_SCH7.Text = Convert.ToString(receiveBuf[48]);
							Parameter.Velocity8 = receiveBuf[49]; Text_SCH8.Text = Convert.ToString(receiveBuf[49]);
							Parameter.Velocity9 = receiveBuf[50]; Text_SCH9.Text = Convert.ToString(receiveBuf[50]);
							Parameter.Velocity10 = receiveBuf[51]; Text_SCH10.Text = Convert.ToString(receiveBuf[51]);
							Parameter.Velocity11 = receiveBuf[52]; Text_SCH11.Text = Convert.ToString(receiveBuf[52]);
							Parameter.Velocity12 = receiveBuf[53]; Text_SCH12.Text = Convert.ToString(receiveBuf[53]);
							Parameter.Velocity13 = receiveBuf[54]; Text_SCH13.Text = Convert.ToString(receiveBuf[54]);
							Parameter.Velocity14 = receiveBuf[55]; Text_SCH14.Text = Convert.ToString(receiveBuf[55]);
							Parameter.Velocity15 = receiveBuf[56]; Text_SCH15.Text = Convert.ToString(receiveBuf[56]);
							Parameter.Velocity16 = receiveBuf[57]; Text_SCH16.Text = Convert.ToString(receiveBuf[57]);
							Parameter.Velocity17 = receiveBuf[58]; Text_SCH17.Text = Convert.ToString(receiveBuf[58]);
							Parameter.Velocity18 = receiveBuf[59]; Text_SCH18.Text = Convert.ToString(receiveBuf[59]);
							Parameter.Velocity19 = receiveBuf[60]; Text_SCH19.Text = Convert.ToString(receiveBuf[60]);
							Parameter.Velocity20 = receiveBuf[61]; Text_SCH20.Text = Convert.ToString(receiveBuf[61]);
							Parameter.Velocity21 = receiveBuf[62]; Text_SCH21.Text = Convert.ToString(receiveBuf[62]);
							Parameter.Velocity22 = receiveBuf[63]; Text_SCH22.Text = Convert.ToString(receiveBuf[63]);
							Parameter.Velocity23 = receiveBuf[64]; Text_SCH23.Text = Convert.ToString(receiveBuf[64]);
							Parameter.Velocity24 = receiveBuf[65]; Text_SCH24.Text = Convert.ToString(receiveBuf[65]);

							// Button_Perform is left disabled here. Only Send turns it on, and
							// only in write mode "20".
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
						else Messages.Text = "Connect failure. Please ensure that the device's power is switched on, check cable connections and device's address. If the device's address is unknown, please make sure there is only one device on the bus, and then connect it with the broadcast address";
					}
					else Messages.Text = "Connect failure. Please ensure that the device's power is switched on, check cable connections and device's address. If the device's address is unknown, please make sure there is only one device on the bus, and then connect it with the broadcast address";
				}
				else Messages.Text = "Connect failure. Please ensure that the device's power is switched on, check cable connections and device's address. If the device's address is unknown, please make sure there is only one device on the bus, and then connect it with the broadcast address";
				// Whatever the outcome, bytes still in the input buffer are dropped so the next
				// exchange starts empty.
				com.DiscardInBuffer();
			}
		}

		private void Button_Send_Click(object sender, EventArgs e)
		{
			// The "0" prefix turns an empty box into 0, which fails the range check. Text too
			// large for Int16 throws instead.
			if (Convert.ToInt16("0" + Text_PWM_Cycle.Text) < PWMCycleMin || Convert.ToInt16("0" + Text_PWM_Cycle.Text) > PWMCycleMax)
			{
				Messages.Text = "Please check the PWM-Cycle";
				return;
			}
			SendDataControl();
			// Perform is only offered after a send made in write mode "20". Button_Action_Click
			// sends SPID_AC and then disables it again.
			if (Text_WriteMode.Text == "20") Button_Perform.Enabled = true;
		}

		private void Button_Factory_Click(object sender, EventArgs e)
		{
			while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_FC) != 0) ; //Receipt of confirmation from device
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

		private void Button_EEPSAV_Click(object sender, EventArgs e)
		{
			while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_EE) != 0) ; //Receipt of confirmation from device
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
			// Sent to address 0 no matter what the ID box holds. A non-zero result leaves Perform
			// enabled so the user can retry.
			if (CommandSendCommon(0, SPID_AC) != 0) //Receipt of confirmation from device
			{
				Messages.Text = "Failure to perform the previous Non-Real-Time-Write instruction packet";
				return;
			}
			Button_Perform.Enabled = false;
			// Focus moves to Messages because the focused Perform button has just been disabled.
			Messages.Focus();
		}

		private void Button_ServoCDN_Click(object sender, EventArgs e)
		{
			// Uses CommandSendPrivate rather than CommandSendCommon, and tries only once.
			if (CommandSendPrivate(Convert.ToByte(Text_ID.Text), CMD_CLOCK_CDN) != 0) //发送时钟标定命令  
			{
				Messages.Text = "Failure to synchronize the clock";
			}
		}

		private void Button_SetID_Click(object sender, EventArgs e)
		{
			Dialog_1_EN dialog_1;

			// Unlike Connect, the warning and confirmation appear for every ID except 0, and ID 0
			// is refused outright.
			if (Convert.ToUInt16(Text_ID.Text) != 0)
			{
				WarnSound.Play();
				dialog_1 = new Dialog_1_EN();
				dialog_1.StartPosition = FormStartPosition.CenterParent;
				if (dialog_1.ShowDialog() == DialogResult.Cancel)
				{
					dialog_1.Close();
					dialog_1.Dispose();
					return;
				}
				dialog_1.Close();
				dialog_1.Dispose();
				// After CommandSendSetID reports 0, SPID_EE is repeated to address 0 until it
				// returns 0, and only then is success shown.
				if (CommandSendSetID() != 0) //Receipt of confirmation from device
				{
					Messages.Text = "Failure to set the device's address";
					return;
				}
				while (CommandSendCommon(0, SPID_EE) != 0) ; //Receipt of confirmation from device
				Messages.Text = "Set the device's address successfully";
			}
			else Messages.Text = "Failure to set the device's address";
		}

		private void Button_ListShow_Click(object sender, EventArgs e)
		{
			ushort i;
			Button_ListShow.Visible = false;
			Button_ListShow.Enabled = false;
			Button_ListHide.Visible = true;
			Button_ListHide.Enabled = true;

			// The six command buttons move up 18 px. Button_ListHide moves them back down by the
			// same amount.
			Button_Connect.Location = new Point(Button_Connect.Location.X, Button_Connect.Location.Y - 18);
			Button_Factory.Location = new Point(Button_Factory.Location.X, Button_Factory.Location.Y - 18);
			Button_EEPSAV.Location = new Point(Button_EEPSAV.Location.X, Button_EEPSAV.Location.Y - 18);
			Button_Perform.Location = new Point(Button_Perform.Location.X, Button_Perform.Location.Y - 18);
			Button_ServoCDN.Location = new Point(Button_ServoCDN.Location.X, Button_ServoCDN.Location.Y - 18);
			Button_Send.Location = new Point(Button_Send.Location.X, Button_Send.Location.Y - 18);

			// Height starts at 594 and grows one pixel per step for 126 steps, ending at 720. The
			// form moves up one pixel on each odd step, 63 px in total. Button_ListHide reverses
			// both changes.
			this.Height = 594;
			for (i = 0; i < 126; i++)
			{
				// The loop runs on the UI thread, with a 1 ms sleep between steps.
				Location = new Point(Location.X, Location.Y - (i % 2));
				this.Height += 1;
				System.Threading.Thread.Sleep(1);
			}
			// The list controls are shown only after the form has reached its full height.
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

		private void Button_ListHide_Click(object sender, EventArgs e)
		{
			int i;
			Button_ListHide.Visible = false;
			Button_ListHide.Enabled = false;
			Button_ListShow.Visible = true;
			Button_ListShow.Enabled = true;

			Back_TextDelay.Visible = false;
			Back_Index.Visible = false;
			Back_Delay.Visible = false;
			Text_Index.Visible = false;
			Text_Delay.Visible = false;
			Text_List.Visible = false;
			Back_ListHide.Visible = false;

			Button_Open.Visible = false;
			Button_Save.Visible = false;
			Button_Clear.Visible = false;
			Button_Load.Visible = false;
			Button_Update.Visible = false;
			Button_Add.Visible = false;
			Button_Delete.Visible = false;
			Button_Play.Visible = false;
			// The file picker opened by Button_Open is also hidden, so it cannot stay visible over
			// the collapsed form.
			File_List.Visible = false;
			Button_FileListClose.Visible = false;

			// Must start from the height Button_ListShow leaves, 720, so that 126 steps end back
			// at 594.
			this.Height = 720;
			for (i = 0; i < 126; i++)
			{
				Location = new Point(Location.X, Location.Y + (i % 2));
				this.Height -= 1;
				System.Threading.Thread.Sleep(1);
			}
			Button_Connect.Location = new Point(Button_Connect.Location.X, Button_Connect.Location.Y + 18);
			Button_Factory.Location = new Point(Button_Factory.Location.X, Button_Factory.Location.Y + 18);
			Button_EEPSAV.Location = new Point(Button_EEPSAV.Location.X, Button_EEPSAV.Location.Y + 18);
			Button_Perform.Location = new Point(Button_Perform.Location.X, Button_Perform.Location.Y + 18);
			Button_ServoCDN.Location = new Point(Button_ServoCDN.Location.X, Button_ServoCDN.Location.Y + 18);
			Button_Send.Location = new Point(Button_Send.Location.X, Button_Send.Location.Y + 18);
		}

		private void Text_List_MouseEnter(object sender, EventArgs e)
		{

		}

		private void Text_List_MouseLeave(object sender, EventArgs e)
		{
		}

		private void Text_List_Click(object sender, EventArgs e)
		{
			// Selects the whole line holding the caret and writes its zero-based index into
			// Text_Index. Load, Update, Add and Delete all use that index.
			if (Text_List.Text != string.Empty)  //list非空时选中当前行指令  
			{
				Text_List.SelectionStart = Text_List.GetFirstCharIndexOfCurrentLine();
				int n = (Text_List.Lines[Text_List.GetLineFromCharIndex(Text_List.SelectionStart)]).Length;
				Text_List.Select(Text_List.SelectionStart, n);
				Text_Index.Text = Text_List.GetLineFromCharIndex(Text_List.SelectionStart).ToString();
			}
		}

		private void Button_Clear_Click(object sender, EventArgs e)
		{
			// Text_Index returns to 0 so later edits start from the first line.
			Text_List.Clear(); Text_Index.Text = "0";
		}

		private void Button_Load_Click(object sender, EventArgs e)
		{
			string tempStrIn; string[] tempStrSplit;
			if (Text_List.Text != string.Empty)  //list非空加载当前行指令  
			{
				// Uses the line under the current selection. Semicolons become commas and spaces
				// are removed, so "a; b" and "a,b" split the same way.
				tempStrIn = Text_List.Lines[Text_List.GetLineFromCharIndex(Text_List.SelectionStart)].Replace(";", ",").Replace(" ", "");
				// Exactly 54 commas means 55 fields, indices 0-54. Any other count reports "Load
				// failure" and changes nothing.
				if (System.Text.RegularExpressions.Regex.Matches(tempStrIn, ",").Count == 54)
				{
					tempStrSplit = tempStrIn.Split(',');
					// IsLoad counts how many of the 48 channel and velocity boxes differ from the
					// line. A non-zero count is then reduced by one.
					IsLoad = 0;
					if (Text_PCH1.Text != tempStrSplit[5]) IsLoad += 1;
					if (Text_PCH2.Text != tempStrSplit[6]) IsLoad += 1;
					if (Text_PCH3.Text != tempStrSplit[7]) IsLoad += 1;
					if (Text_PCH4.Text != tempStrSplit[8]) IsLoad += 1;
					if (Text_PCH5.Text != tempStrSplit[9]) IsLoad += 1;
					if (Text_PCH6.Text != tempStrSplit[10]) IsLoad += 1;
					if (Text_PCH7.Text != tempStrSplit[11]) IsLoad += 1;
					if (Text_PCH8.Text != tempStrSplit[12]) IsLoad += 1;
					if (Text_PCH9.Text != tempStrSplit[13]) IsLoad += 1;
					if (Text_PCH10.Text != tempStrSplit[14]) IsLoad += 1;
					if (Text_PCH11.Text != tempStrSplit[15]) IsLoad += 1;
					if (Text_PCH12.Text != tempStrSplit[16]) IsLoad += 1;
					if (Text_PCH13.Text != tempStrSplit[17]) IsLoad += 1;
					if (Text_PCH14.Text != tempStrSplit[18]) IsLoad += 1;
					if (Text_PCH15.Text != tempStrSplit[19]) IsLoad += 1;
					if (Text_PCH16.Text != tempStrSplit[20]) IsLoad += 1;
					if (Text_PCH17.Text != tempStrSplit[21]) IsLoad += 1;
					if (Text_PCH18.Text != tempStrSplit[22]) IsLoad += 1;
					if (Text_PCH19.Text != tempStrSplit[23]) IsLoad += 1;
					if (Text_PCH20.Text != tempStrSplit[24]) IsLoad += 1;
					if (Text_PCH21.Text != tempStrSplit[25]) IsLoad += 1;
					if (Text_PCH22.Text != tempStrSplit[26]) IsLoad += 1;
					if (Text_PCH23.Text != tempStrSplit[27]) IsLoad += 1;
					if (Text_PCH24.Text != tempStrSplit[28]) IsLoad += 1;

					if (Text_SCH1.Text != tempStrSplit[29]) IsLoad += 1;
					if (Text_SCH2.Text != tempStrSplit[30]) IsLoad += 1;
					if (Text_SCH3.Text != tempStrSplit[31]) IsLoad += 1;
					if (Text_SCH4.Text != tempStrSplit[32]) IsLoad += 1;
					if (Text_SCH5.Text != tempStrSplit[33]) IsLoad += 1;
					if (Text_SCH6.Text != tempStrSplit[34]) IsLoad += 1;
					if (Text_SCH7.Text != tempStrSplit[35]) IsLoad += 1;
					if (Text_SCH8.Text != tempStrSplit[36]) IsLoad += 1;
					if (Text_SCH9.Text != tempStrSplit[37]) IsLoad += 1;
					if (Text_SCH10.Text != tempStrSplit[38]) IsLoad += 1;
					if (Text_SCH11.Text != tempStrSplit[39]) IsLoad += 1;
					if (Text_SCH12.Text != tempStrSplit[40]) IsLoad += 1;
					if (Text_SCH13.Text != tempStrSplit[41]) IsLoad += 1;
					if (Text_SCH14.Text != tempStrSplit[42]) IsLoad += 1;
					if (Text_SCH15.Text != tempStrSplit[43]) IsLoad += 1;
					if (Text_SCH16.Text != tempStrSplit[44]) IsLoad += 1;
					if (Text_SCH17.Text != tempStrSplit[45]) IsLoad += 1;
					if (Text_SCH18.Text != tempStrSplit[46]) IsLoad += 1;
					if (Text_SCH19.Text != tempStrSplit[47]) IsLoad += 1;
					if (Text_SCH20.Text != tempStrSplit[48]) IsLoad += 1;
					if (Text_SCH21.Text != tempStrSplit[49]) IsLoad += 1;
					if (Text_SCH22.Text != tempStrSplit[50]) IsLoad += 1;
					if (Text_SCH23.Text != tempStrSplit[51]) IsLoad += 1;
					if (Text_SCH24.Text != tempStrSplit[52]) IsLoad += 1;

					if (IsLoad != 0) IsLoad -= 1;
					// Field 2 stores the ID shifted left with a low flag bit, so shifting right
					// recovers it: 11 >> 1 = 5. A non-numeric field throws here.
					Text_ID.Text = (Convert.ToUInt16(tempStrSplit[2]) >> 1).ToString();
					Text_PCH1.Text = tempStrSplit[5];
					Text_PCH2.Text = tempStrSplit[6];
					Text_PCH3.Text = tempStrSplit[7];
					Text_PCH4.Text = tempStrSplit[8];
					Text_PCH5.Text = tempStrSplit[9];
					Text_PCH6.Text = tempStrSplit[10];
					Text_PCH7.Text = tempStrSplit[11];
					Text_PCH8.Text = tempStrSplit[12];
					Text_PCH9.Text = tempStrSplit[13];
					Text_PCH10.Text = tempStrSplit[14];
					Text_PCH11.Text = tempStrSplit[15];
					Text_PCH12.Text = tempStrSplit[16];
					Text_PCH13.Text = tempStrSplit[17];
					Text_PCH14.Text = tempStrSplit[18];
					Text_PCH15.Text = tempStrSplit[19];
					Text_PCH16.Text = tempStrSplit[20];
					Text_PCH17.Text = tempStrSplit[21];
					Text_PCH18.Text = tempStrSplit[22];
					Text_PCH19.Text = tempStrSplit[23];
					Text_PCH20.Text = tempStrSplit[24];
					Text_PCH21.Text = tempStrSplit[25];
					Text_PCH22.Text = tempStrSplit[26];
					Text_PCH23.Text = tempStrSplit[27];
					Text_PCH24.Text = tempStrSplit[28];

					Text_SCH1.Text = tempStrSplit[29];
					Text_SCH2.Text = tempStrSplit[30];
					Text_SCH3.Text = tempStrSplit[31];
					Text_SCH4.Text = tempStrSplit[32];
					Text_SCH5.Text = tempStrSplit[33];
					Text_SCH6.Text = tempStrSplit[34];
					Text_SCH7.Text = tempStrSplit[35];
					Text_SCH8.Text = tempStrSplit[36];
					Text_SCH9.Text = tempStrSplit[37];
					Text_SCH10.Text = tempStrSplit[38];
					Text_SCH11.Text = tempStrSplit[39];
					Text_SCH12.Text = tempStrSplit[40];
					Text_SCH13.Text = tempStrSplit[41];
					Text_SCH14.Text = tempStrSplit[42];
					Text_SCH15.Text = tempStrSplit[43];
					Text_SCH16.Text = tempStrSplit[44];
					Text_SCH17.Text = tempStrSplit[45];
					Text_SCH18.Text = tempStrSplit[46];
					Text_SCH19.Text = tempStrSplit[47];
					Text_SCH20.Text = tempStrSplit[48];
					Text_SCH21.Text = tempStrSplit[49];
					Text_SCH22.Text = tempStrSplit[50];
					Text_SCH23.Text = tempStrSplit[51];
					Text_SCH24.Text = tempStrSplit[52];

					// Field 54 is the delay. Fields 0, 1, 3, 4 and 53 are not used by Load.
					Text_Delay.Text = tempStrSplit[54];

					Messages.Text = "Load successfully";
				}
				else Messages.Text = "Load failure";
			}
			else Messages.Text = "Load failure";
		}

		private void Button_Update_Click(object sender, EventArgs e)
		{
			string[] tempStrSplit;
			string tempStr; int i;
			if (Text_List.Text != string.Empty)
			{
				// Lines are split by removing \r and turning \n into '@'. A '@' inside a line
				// therefore splits that line too.
				tempStrSplit = Text_List.Text.Replace("\r", "").Replace("\n", "@").Split('@');
				tempStr = "";
				for (i = 0; i < tempStrSplit.Length; i++)
				{
					// Only the line at Text_Index is replaced with AddMotion(). Every line except
					// the last gets "\r\n" back, so no trailing newline is added.
					if (i == Convert.ToInt32(Text_Index.Text))
					{
						tempStr += (AddMotion() + ((i == tempStrSplit.Length - 1) ? "" : "\r\n"));
					}
					else tempStr += (tempStrSplit[i] + ((i == tempStrSplit.Length - 1) ? "" : "\r\n"));
				}
				Text_List.Text = tempStr;
				Messages.Text = "Update successfully";
			}
			else Messages.Text = "Update failure";
		}

		private void Button_Delete_Click(object sender, EventArgs e)
		{
			// Unlike Update and Add, this runs on an empty list too. The split then yields one
			// empty line, and deleting it leaves the text empty.
			string[] tempStrSplit = Text_List.Text.Replace("\r", "").Replace("\n", "@").Split('@');
			string tempStr = ""; int i;
			for (i = 0; i < tempStrSplit.Length; i++)
			{
				if (i == Convert.ToInt32(Text_Index.Text))
				{
					continue;
				}
				else if (tempStrSplit.Length - 1 == Convert.ToInt32(Text_Index.Text))
				{
					if (i == tempStrSplit.Length - 2)
					{
						tempStr += (tempStrSplit[i]);
					}
					else tempStr += (tempStrSplit[i] + ((i == tempStrSplit.Length - 1) ? "" : "\r\n"));
				}
				else tempStr += (tempStrSplit[i] + ((i == tempStrSplit.Length - 1) ? "" : "\r\n"));
			}
			Text_List.Text = tempStr;
			// The cursor steps back one line but never below 0.
			if (Text_Index.Text != "0") Text_Index.Text = (Convert.ToInt32(Text_Index.Text) - 1).ToString();
		}

		private void Button_Add_Click(object sender, EventArgs e)
		{
			string[] tempStrSplit; string tempStr; int i, IndexMark;
			if (Text_List.Text != string.Empty)
			{
				tempStrSplit = Text_List.Text.Replace("\r", "").Replace("\n", "@").Split('@');
				tempStr = "";
				// The new line goes after line IndexMark, and the index then moves onto it. For
				// lines A, B: index 0 gives "A\r\nM\r\nB", and index 1 gives "A\r\nB\r\nM".
				IndexMark = Convert.ToInt32(Text_Index.Text);
				for (i = 0; i < tempStrSplit.Length; i++)
				{
					tempStr += tempStrSplit[i];
					// Skips the newline after the last line, unless the new line is appended after
					// it.
					if (!(i == tempStrSplit.Length - 1 && IndexMark != tempStrSplit.Length - 1)) tempStr += "\r\n";
					if (i == IndexMark)
					{
						tempStr += AddMotion();
						tempStr += (IndexMark == tempStrSplit.Length - 1) ? "" : "\r\n";
					}
				}
				Text_List.Text = tempStr;
				Text_Index.Text = (Convert.ToInt32(Text_Index.Text) + 1).ToString();
			}
			else Text_List.Text = (AddMotion());
		}

		private void Button_Open_Click(object sender, EventArgs e)
		{
			File_List.Visible = true;
			File_List.Focus();
			Button_FileListClose.Visible = true;
			File_List.Items.Clear();
			// Lists only *.gf files directly in the program's start folder, showing the file name
			// without the path.
			string[] FileList = System.IO.Directory.GetFiles(Application.StartupPath, "*.gf", SearchOption.TopDirectoryOnly);
			for (int i = 0; i < FileList.Length; i++)
			{
				FileInfo x = new FileInfo(FileList[i]);
				File_List.Items.Add(x.Name);
			}
		}

		private void File_List_Click(object sender, EventArgs e)   //Refresh list
		{
			// Rebuilds the list the same way as Button_Open, so files added since opening appear
			// on the next click.
			File_List.Items.Clear();
			string[] FileList = System.IO.Directory.GetFiles(Application.StartupPath, "*.gf", SearchOption.TopDirectoryOnly);
			for (int i = 0; i < FileList.Length; i++)
			{
				FileInfo x = new FileInfo(FileList[i]);
				File_List.Items.Add(x.Name);
			}
		}
	}
}
