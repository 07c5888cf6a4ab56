/*
 * Builds framed servo packets and sends them over one SerialPort, and runs the window that edits
 * them. Every frame starts with two 255 bytes, then an address byte (the ID shifted left one bit
 * plus BIT_WRITE), a length byte counting the bytes after it, the payload, and a checksum of 255
 * minus the byte sum from the address on, modulo 256. Channel edits flow from the CH1 slider or
 * text box through Text_PCH1_TextChanged into the shared Parameter object and on to SendDataBulk,
 * unless the IsLoad countdown absorbs them; AddMotion and SendDataControl read the same Parameter
 * bytes. The three CommandSend methods write a command and follow it with an HPID frame; apart
 * from three commands in CommandSendCommon, they report 0 only when a seven-byte reply carries the
 * command's checksum back. All traffic uses the com field, which SerialPort_SelectedIndexChanged
 * configures and opens, also deriving ReadDelay from the baud rate, so a port must be chosen
 * before any send.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Media;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using ZenvoVel.Properties;

namespace ZenvoVel
{
	public partial class ManShow_RC1_EN : System.Windows.Forms.Form {

		// Build motion data as text
		private string AddMotion() {

			// Builds the same 54-byte motion frame that SendDataBulk transmits, only to get its
			// checksum, then returns a text record of it. The record is comma-separated fields,
			// each padded to three characters, then a semicolon after the checksum, then the
			// Text_DelayText with no separator. Nothing is written to the port.
			string S_ADD_MOT = "";
			byte[] COM_ADD_MOT = new byte[54];

			// Two 255 bytes open every frame in this class, and the checksum never includes them.
			COM_ADD_MOT[0] = 255;
			COM_ADD_MOT[1] = 255;
			// ID 5 gives 10 + BIT_WRITE. An ID of 128 or more yields at least 256, which
			// Convert.ToByte rejects with an OverflowException.
			COM_ADD_MOT[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
			// Byte 3 holds 50, the count of bytes after it: the offset byte, 24 channel positions,
			// 24 velocities and the checksum.
			COM_ADD_MOT[3] = 50;
			COM_ADD_MOT[4] = OFFSET_POS;
			// Bytes 5 to 28 take the 24 channel positions and bytes 29 to 52 take the 24
			// velocities. All are read from the shared Parameter object, not from the text boxes.
			COM_ADD_MOT[5] = Parameter.Channel1;
			COM_ADD_MOT[6] = Parameter.Channel2;
			COM_ADD_MOT[7] = Parameter.Channel3;
			COM_ADD_MOT[8] = Parameter.Channel4;
			COM_ADD_MOT[9] = Parameter.Channel5;
			COM_ADD_MOT[10] = Parameter.Channel6;
			COM_ADD_MOT[11] = Parameter.Channel7;
			COM_ADD_MOT[12] = Parameter.Channel8;
			COM_ADD_MOT[13] = Parameter.Channel9;
			COM_ADD_MOT[14] = Parameter.Channel10;
			COM_ADD_MOT[15] = Parameter.Channel11;
			COM_ADD_MOT[16] = Parameter.Channel12;
			COM_ADD_MOT[17] = Parameter.Channel13;
			COM_ADD_MOT[18] = Parameter.Channel14;
			COM_ADD_MOT[19] = Parameter.Channel15;
			COM_ADD_MOT[20] = Parameter.Channel16;
			COM_ADD_MOT[21] = Parameter.Channel17;
			COM_ADD_MOT[22] = Parameter.Channel18;
			COM_ADD_MOT[23] = Parameter.Channel19;
			COM_ADD_MOT[24] = Parameter.Channel20;
			COM_ADD_MOT[25] = Parameter.Channel21;
			COM_ADD_MOT[26] = Parameter.Channel22;
			COM_ADD_MOT[27] = Parameter.Channel23;
			COM_ADD_MOT[28] = Parameter.Channel24;
			COM_ADD_MOT[29] = Parameter.Velocity1;
			COM_ADD_MOT[30] = Parameter.Velocity2;
			COM_ADD_MOT[31] = Parameter.Velocity3;
			COM_ADD_MOT[32] = Parameter.Velocity4;
			COM_ADD_MOT[33] = Parameter.Velocity5;
			COM_ADD_MOT[34] = Parameter.Velocity6;
			COM_ADD_MOT[35] = Parameter.Velocity7;
			COM_ADD_MOT[36] = Parameter.Velocity8;
			COM_ADD_MOT[37] = Parameter.Velocity9;
			COM_ADD_MOT[38] = Parameter.Velocity10;
			COM_ADD_MOT[39] = Parameter.Velocity11;
			COM_ADD_MOT[40] = Parameter.Velocity12;
			COM_ADD_MOT[41] = Parameter.Velocity13;
			COM_ADD_MOT[42] = Parameter.Velocity14;
			COM_ADD_MOT[43] = Parameter.Velocity15;
			COM_ADD_MOT[44] = Parameter.Velocity16;
			COM_ADD_MOT[45] = Parameter.Velocity17;
			COM_ADD_MOT[46] = Parameter.Velocity18;
			COM_ADD_MOT[47] = Parameter.Velocity19;
			COM_ADD_MOT[48] = Parameter.Velocity20;
			COM_ADD_MOT[49] = Parameter.Velocity21;
			COM_ADD_MOT[50] = Parameter.Velocity22;
			COM_ADD_MOT[51] = Parameter.Velocity23;
			COM_ADD_MOT[52] = Parameter.Velocity24;
			COM_ADD_MOT[53] = 0;
			// The checksum sums indexes 2 through 52 modulo 256 and subtracts the result from 255.
			// A running sum of 300 wraps to 44 and gives a checksum of 211.
			for(byte i = 2; i < 53; i ++)
			{
				// Applying the modulo at every step keeps the running total within a byte, so
				// Convert.ToByte cannot overflow here.
				COM_ADD_MOT[53] = Convert.ToByte((Convert.ToUInt16(COM_ADD_MOT[53]) + Convert.ToUInt16(COM_ADD_MOT[i])) % 256);
			}
			COM_ADD_MOT[53] = Convert.ToByte(255 - COM_ADD_MOT[53]);

			// Only the ID and checksum fields of the text come from the computed bytes. The length
			// and offset fields are fixed text, and the channel and velocity fields come from the
			// Text_PCH and Text_SCH boxes. The checksum therefore describes the Parameter values,
			// and it matches the text fields only while both hold the same numbers.
			S_ADD_MOT = S_ADD_MOT + "255" + ",";
			S_ADD_MOT = S_ADD_MOT + "255" + ",";
			// PadLeft(3, ' ') right-aligns each number in three characters, so 7 becomes "  7".
			// Values that are already three digits long are unchanged.
			S_ADD_MOT = S_ADD_MOT + COM_ADD_MOT[2].ToString().PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + " 50" + ",";
			S_ADD_MOT = S_ADD_MOT + " 13" + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH1.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH2.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH3.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH4.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH5.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH6.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH7.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH8.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH9.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH10.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH11.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH12.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH13.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH14.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH15.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH16.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH17.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH18.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH19.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH20.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH21.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH22.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH23.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_PCH24.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH1.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH2.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH3.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH4.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH5.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH6.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH7.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH8.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH9.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH10.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH11.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH12.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH13.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH14.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH15.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH16.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH17.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH18.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH19.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH20.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH21.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH22.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH23.Text.PadLeft(3, ' ') + ",";
			S_ADD_MOT = S_ADD_MOT + Text_SCH24.Text.PadLeft(3, ' ') + ",";
			// The checksum closes the frame part with a semicolon, which separates it from the
			// delay text that follows.
			S_ADD_MOT = S_ADD_MOT + COM_ADD_MOT[53].ToString().PadLeft(3, ' ') + ";";
			S_ADD_MOT = S_ADD_MOT + Text_Delay.Text;

			return S_ADD_MOT;
		}


		// Write Mode 1
		private void SendDataBulk() {

			// Builds the 54-byte motion frame from Parameter and writes it only when
			// Text_TransmitMode reads exactly "0"; any other mode text makes this method do
			// nothing. The channel text handlers call it after each change they accept.
			byte[] COM_SEND_MOT = new System.Byte[54];
			byte i;

			//when transmit mode is parameter mode
			if (Text_TransmitMode.Text == "0") {
				COM_SEND_MOT[0] = 255;
				COM_SEND_MOT[1] = 255;
				COM_SEND_MOT[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
				COM_SEND_MOT[3] = 50;
				COM_SEND_MOT[4] = OFFSET_POS;
				COM_SEND_MOT[5] = Parameter.Channel1;
				COM_SEND_MOT[6] = Parameter.Channel2;
				COM_SEND_MOT[7] = Parameter.Channel3;
				COM_SEND_MOT[8] = Parameter.Channel4;
				COM_SEND_MOT[9] = Parameter.Channel5;
				COM_SEND_MOT[10] = Parameter.Channel6;
				COM_SEND_MOT[11] = Parameter.Channel7;
				COM_SEND_MOT[12] = Parameter.Channel8;
				COM_SEND_MOT[13] = Parameter.Channel9;
				COM_SEND_MOT[14] = Parameter.Channel10;
				COM_SEND_MOT[15] = Parameter.Channel11;
				COM_SEND_MOT[16] = Parameter.Channel12;
				COM_SEND_MOT[17] = Parameter.Channel13;
				COM_SEND_MOT[18] = Parameter.Channel14;
				COM_SEND_MOT[19] = Parameter.Channel15;
				COM_SEND_MOT[20] = Parameter.Channel16;
				COM_SEND_MOT[21] = Parameter.Channel17;
				COM_SEND_MOT[22] = Parameter.Channel18;
				COM_SEND_MOT[23] = Parameter.Channel19;
				COM_SEND_MOT[24] = Parameter.Channel20;
				COM_SEND_MOT[25] = Parameter.Channel21;
				COM_SEND_MOT[26] = Parameter.Channel22;
				COM_SEND_MOT[27] = Parameter.Channel23;
				COM_SEND_MOT[28] = Parameter.Channel24;
				COM_SEND_MOT[29] = Parameter.Velocity1;
				COM_SEND_MOT[30] = Parameter.Velocity2;
				COM_SEND_MOT[31] = Parameter.Velocity3;
				COM_SEND_MOT[32] = Parameter.Velocity4;
				COM_SEND_MOT[33] = Parameter.Velocity5;
				COM_SEND_MOT[34] = Parameter.Velocity6;
				COM_SEND_MOT[35] = Parameter.Velocity7;
				COM_SEND_MOT[36] = Parameter.Velocity8;
				COM_SEND_MOT[37] = Parameter.Velocity9;
				COM_SEND_MOT[38] = Parameter.Velocity10;
				COM_SEND_MOT[39] = Parameter.Velocity11;
				COM_SEND_MOT[40] = Parameter.Velocity12;
				COM_SEND_MOT[41] = Parameter.Velocity13;
				COM_SEND_MOT[42] = Parameter.Velocity14;
				COM_SEND_MOT[43] = Parameter.Velocity15;
				COM_SEND_MOT[44] = Parameter.Velocity16;
				COM_SEND_MOT[45] = Parameter.Velocity17;
				COM_SEND_MOT[46] = Parameter.Velocity18;
				COM_SEND_MOT[47] = Parameter.Velocity19;
				COM_SEND_MOT[48] = Parameter.Velocity20;
				COM_SEND_MOT[49] = Parameter.Velocity21;
				COM_SEND_MOT[50] = Parameter.Velocity22;
				COM_SEND_MOT[51] = Parameter.Velocity23;
				COM_SEND_MOT[52] = Parameter.Velocity24;

				// Uses the same checksum rule as AddMotion: 255 minus the byte sum of indexes 2 to
				// 52, modulo 256.
				COM_SEND_MOT[53] = 0;
				for (i = 2; i < 53; i++)
				{
					COM_SEND_MOT[53] = Convert.ToByte((Convert.ToUInt16(COM_SEND_MOT[53]) + Convert.ToUInt16(COM_SEND_MOT[i])) % 256);
				}
				COM_SEND_MOT[53] = Convert.ToByte(255 - COM_SEND_MOT[53]);

				//ensure serial port tx is empty
				while(com.BytesToWrite != 0) {}

				//write data three times continuously
				com.Write(COM_SEND_MOT, 0, 54);
				// The loop above spins on BytesToWrite until the output buffer drains, so this
				// frame is not queued behind older data. The frame is then written three times
				// back to back.
				com.Write(COM_SEND_MOT, 0, 54);
				com.Write(COM_SEND_MOT, 0, 54);
			}
		}


		// Write Mode 2
		private void SendDataControl()
		{
			// Builds a 59-byte frame that puts the PWM settings ahead of the same channel and
			// velocity block, and writes it once. It does this only when Text_TransmitMode reads
			// exactly "20".
			byte[] COM_SEND_CTL = new System.Byte[59];
			byte i;

			//when transmit mode is parameter mode
			if (Text_TransmitMode.Text == "20") {
				COM_SEND_CTL[0] = 255;
				COM_SEND_CTL[1] = 255;
				COM_SEND_CTL[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
				// Byte 3 holds 55, the count of bytes after it: the byte 8, the cycle byte, four
				// PWM limit bytes, 48 channel and velocity bytes and the checksum.
				COM_SEND_CTL[3] = 55;
				COM_SEND_CTL[4] = 8;
				// The PWM cycle must fit in one byte; text that is not a number from 0 to 255
				// makes Convert.ToByte throw.
				COM_SEND_CTL[5] = Convert.ToByte(Text_PWM_Cycle.Text);
				// The PWM minimum and maximum are each split low byte first: 1000 becomes 232
				// (1000 % 256), then 3 (1000 / 256). Values above 65535 fail in Convert.ToUInt16.
				COM_SEND_CTL[6] = Convert.ToByte((Convert.ToUInt16(Text_PWM_Min.Text)) % 256);
				COM_SEND_CTL[7] = Convert.ToByte((Convert.ToUInt16(Text_PWM_Min.Text)) / 256);
				COM_SEND_CTL[8] = Convert.ToByte((Convert.ToUInt16(Text_PWM_Max.Text)) % 256);
				COM_SEND_CTL[9] = Convert.ToByte((Convert.ToUInt16(Text_PWM_Max.Text)) / 256);
				COM_SEND_CTL[10] = Parameter.Channel1;
				COM_SEND_CTL[11] = Parameter.Channel2;
				COM_SEND_CTL[12] = Parameter.Channel3;
				COM_SEND_CTL[13] = Parameter.Channel4;
				COM_SEND_CTL[14] = Parameter.Channel5;
				COM_SEND_CTL[15] = Parameter.Channel6;
				COM_SEND_CTL[16] = Parameter.Channel7;
				COM_SEND_CTL[17] = Parameter.Channel8;
				COM_SEND_CTL[18] = Parameter.Channel9;
				COM_SEND_CTL[19] = Parameter.Channel10;
				COM_SEND_CTL[20] = Parameter.Channel11;
				COM_SEND_CTL[21] = Parameter.Channel12;
				COM_SEND_CTL[22] = Parameter.Channel13;
				COM_SEND_CTL[23] = Parameter.Channel14;
				COM_SEND_CTL[24] = Parameter.Channel15;
				COM_SEND_CTL[25] = Parameter.Channel16;
				COM_SEND_CTL[26] = Parameter.Channel17;
				COM_SEND_CTL[27] = Parameter.Channel18;
				COM_SEND_CTL[28] = Parameter.Channel19;
				COM_SEND_CTL[29] = Parameter.Channel20;
				COM_SEND_CTL[30] = Parameter.Channel21;
				COM_SEND_CTL[31] = Parameter.Channel22;
				COM_SEND_CTL[32] = Parameter.Channel23;
				COM_SEND_CTL[33] = Parameter.Channel24;
				COM_SEND_CTL[34] = Parameter.Velocity1;
				COM_SEND_CTL[35] = Parameter.Velocity2;
				COM_SEND_CTL[36] = Parameter.Velocity3;
				COM_SEND_CTL[37] = Parameter.Velocity4;
				COM_SEND_CTL[38] = Parameter.Velocity5;
				COM_SEND_CTL[39] = Parameter.Velocity6;
				COM_SEND_CTL[40] = Parameter.Velocity7;
				COM_SEND_CTL[41] = Parameter.Velocity8;
				COM_SEND_CTL[42] = Parameter.Velocity9;
				COM_SEND_CTL[43] = Parameter.Velocity10;
				COM_SEND_CTL[44] = Parameter.Velocity11;
				COM_SEND_CTL[45] = Parameter.Velocity12;
				COM_SEND_CTL[46] = Parameter.Velocity13;
				COM_SEND_CTL[47] = Parameter.Velocity14;
				COM_SEND_CTL[48] = Parameter.Velocity15;
				COM_SEND_CTL[49] = Parameter.Velocity16;
				COM_SEND_CTL[50] = Parameter.Velocity17;
				COM_SEND_CTL[51] = Parameter.Velocity18;
				COM_SEND_CTL[52] = Parameter.Velocity19;
				COM_SEND_CTL[53] = Parameter.Velocity20;
				COM_SEND_CTL[54] = Parameter.Velocity21;
				COM_SEND_CTL[55] = Parameter.Velocity22;
				COM_SEND_CTL[56] = Parameter.Velocity23;
				COM_SEND_CTL[57] = Parameter.Velocity24;
				COM_SEND_CTL[58] = 0;
				// The checksum covers indexes 2 to 57 here, because this frame is five bytes
				// longer than the motion frame.
				for (i = 2; i < 58; i++)
				{
					COM_SEND_CTL[58] = Convert.ToByte((Convert.ToUInt16(COM_SEND_CTL[58]) + Convert.ToUInt16(COM_SEND_CTL[i])) % 256);
				}
				COM_SEND_CTL[58] = Convert.ToByte(255 - COM_SEND_CTL[58]);

				//ensure serial port tx is empty
				while(com.BytesToWrite != 0) {}

				//write data of parameter PWM Switch
				com.Write(COM_SEND_CTL, 0, 59);
			}
		}


		// Send requests to my servo
		private byte CommandSendCommon(byte addr, byte cmd)
		{

			// Sends a command frame with a two-byte payload to servo addr and, for most commands,
			// confirms it. Returns 0 on success, or when no confirmation is sought. Returns 255
			// when the reply is missing, has the wrong length or fails either check.
			byte[] s2mServoCommand = new System.Byte[7];
			byte s2mChecksum;
			int Counter;

			s2mServoCommand[0] = 255;
			s2mServoCommand[1] = 255;
			s2mServoCommand[2] = Convert.ToByte((addr << 1) + BIT_WRITE);
			// The frame is 255, 255, address, length 2, command, checksum. The array has seven
			// slots so the same buffer can later hold a seven-byte reply, but only six bytes are
			// written.
			s2mServoCommand[3] = 2;
			s2mServoCommand[4] = cmd;
			// If bytes 2 to 4 sum to 260, then 260 % 256 = 4 and the checksum is 251.
			s2mServoCommand[5] = Convert.ToByte(255 - ((Convert.ToUInt16(s2mServoCommand[2]) + Convert.ToUInt16(s2mServoCommand[3]) + Convert.ToUInt16(s2mServoCommand[4])) % 256));
			// The checksum of the command just sent is kept, because a valid reply must carry it
			// back in byte 5.
			s2mChecksum = s2mServoCommand[5];

			// After this write, SPID_FC, SPID_EE and SPID_RS return 0 at once with no reply check.
			// SPID_BB gets a 500 ms pause before its check begins.
			com.Write(s2mServoCommand, 0, 6);

			//check the reply for all other commands
			if ((cmd != SPID_FC) && (cmd != SPID_EE) && (cmd != SPID_RS))
			{
				//if reboot, waiting soft start 500ms
				if (cmd == SPID_BB) {Thread.Sleep(500);}

				//turn off led command
				s2mServoCommand[0] = 255;
				// The follow-up frame sends HPID to the same address in the same six-byte layout,
				// and the reply to it is what gets checked.
				s2mServoCommand[1] = 255;
				s2mServoCommand[2] = Convert.ToByte((addr << 1) + BIT_WRITE);
				s2mServoCommand[3] = 2;
				s2mServoCommand[4] = HPID;
				s2mServoCommand[5] = Convert.ToByte(255 - ((Convert.ToUInt16(s2mServoCommand[2]) + Convert.ToUInt16(s2mServoCommand[3]) + Convert.ToUInt16(s2mServoCommand[4])) % 256));

				//discard rx buffer of serial port
				com.DiscardInBuffer();

				// The input buffer is emptied just before this write, so bytes left from earlier
				// traffic are not counted as the reply.
				com.Write(s2mServoCommand, 0, 6);

				//can wait for home status to normal
				Thread.Sleep(ReadDelay);

				//ignore intermediate result
				Counter = 0;
				// Waits until the input stops growing: each pass records BytesToRead and sleeps
				// ReadDelay, and the loop ends when two readings agree. If nothing has arrived,
				// the condition is false at once and Counter stays 0.
				while (Counter != com.BytesToRead) {Counter = com.BytesToRead; Thread.Sleep(ReadDelay);}
				// Only a reply of exactly seven bytes is parsed; any other count is discarded and
				// reported as 255.
				if (Counter == 7)
				{
					s2mServoCommand[0] = Convert.ToByte(com.ReadByte());
					s2mServoCommand[1] = Convert.ToByte(com.ReadByte());
					s2mServoCommand[2] = Convert.ToByte(com.ReadByte());
					s2mServoCommand[3] = Convert.ToByte(com.ReadByte());
					s2mServoCommand[4] = Convert.ToByte(com.ReadByte());
					s2mServoCommand[5] = Convert.ToByte(com.ReadByte());
					s2mServoCommand[6] = Convert.ToByte(com.ReadByte());
					// Bytes that arrive after the count was taken are dropped, so they cannot be
					// read as the next reply.
					com.DiscardInBuffer();

					// First reply check: byte 6 must equal 255 minus the sum of bytes 2 to 5
					// modulo 256, the same rule used for sent frames. Header bytes 0 and 1 are
					// read but not checked.
					if (s2mServoCommand[6] == Convert.ToByte(255 - Convert.ToByte((Convert.ToUInt16(s2mServoCommand[2]) + Convert.ToUInt16(s2mServoCommand[3]) + Convert.ToUInt16(s2mServoCommand[4]) + Convert.ToUInt16(s2mServoCommand[5])) % 256)))
					{
						// Second reply check: byte 5 must equal the checksum saved from the first
						// command, which ties the reply to that command.
						if (s2mServoCommand[5] == s2mChecksum)
						{
							return 0;
						}
					}
					//error packet
					return 255;
				}
				else {com.DiscardInBuffer();}
				//timeout or ignore error packet
				return 255;
			}
			// Reached only for SPID_FC, SPID_EE and SPID_RS, which count as successful without
			// reading anything.
			return 0;
		}

		// Various common commands
		private byte CommandSendPrivate(byte addr, byte cmd)
		{

			// Follows the same send-then-confirm sequence as CommandSendCommon, with a three-byte
			// payload: the fixed byte 6, then cmd. Every command is confirmed here, with no skip
			// list and no extra pause.
			byte[] s2mServoCommand = new System.Byte[7];
			byte s2mChecksum;
			int Counter;

			s2mServoCommand[0] = 255;
			s2mServoCommand[1] = 255;
			s2mServoCommand[2] = Convert.ToByte((addr << 1) + BIT_WRITE);
			s2mServoCommand[3] = 3;
			s2mServoCommand[4] = 6;
			s2mServoCommand[5] = cmd;
			// The checksum covers bytes 2 to 5, so this frame is seven bytes long and all seven
			// are written.
			s2mServoCommand[6] = Convert.ToByte(255 - ((Convert.ToUInt16(s2mServoCommand[2]) + Convert.ToUInt16(s2mServoCommand[3]) + Convert.ToUInt16(s2mServoCommand[4]) + Convert.ToUInt16(s2mServoCommand[5])) % 256));
			s2mChecksum = s2mServoCommand[6];

			com.Write(s2mServoCommand, 0, 7);

			// The array is reused for the HPID follow-up. Only the first six bytes are rebuilt and
			// written; byte 6 keeps the old checksum until the reply overwrites it.
			s2mServoCommand[0] = 255;
			s2mServoCommand[1] = 255;
			s2mServoCommand[2] = Convert.ToByte((addr << 1) + BIT_WRITE);
			s2mServoCommand[3] = 2;
			s2mServoCommand[4] = HPID;
			s2mServoCommand[5] = Convert.ToByte(255 - ((Convert.ToUInt16(s2mServoCommand[2]) + Convert.ToUInt16(s2mServoCommand[3]) + Convert.ToUInt16(s2mServoCommand[4])) % 256));

			//discard rx buffer of serial port
			com.DiscardInBuffer();

			com.Write(s2mServoCommand, 0, 6);

			//can wait for home status to normal
			Thread.Sleep(ReadDelay);

			//ignore intermediate result
			Counter = 0;
			// Uses the same settle loop and seven-byte reply check as CommandSendCommon. Success
			// again requires reply byte 5 to match the checksum saved above.
			while (Counter != com.BytesToRead) {Counter = com.BytesToRead; Thread.Sleep(ReadDelay);}
			if (Counter == 7)
			{
				s2mServoCommand[0] = Convert.ToByte(com.ReadByte());
				s2mServoCommand[1] = Convert.ToByte(com.ReadByte());
				s2mServoCommand[2] = Convert.ToByte(com.ReadByte());
				s2mServoCommand[3] = Convert.ToByte(com.ReadByte());
				s2mServoCommand[4] = Convert.ToByte(com.ReadByte());
				s2mServoCommand[5] = Convert.ToByte(com.ReadByte());
				s2mServoCommand[6] = Convert.ToByte(com.ReadByte());
				com.DiscardInBuffer();

				if (s2mServoCommand[6] == Convert.ToByte(255 - Convert.ToByte((Convert.ToUInt16(s2mServoCommand[2]) + Convert.ToUInt16(s2mServoCommand[3]) + Convert.ToUInt16(s2mServoCommand[4]) + Convert.ToUInt16(s2mServoCommand[5])) % 256)))
				{
					if (s2mServoCommand[5] == s2mChecksum)
					{
						return 0;
					}
				}
				//error packet
				return 255;
			}
			else {com.DiscardInBuffer();}
			//timeout or ignore error packet
			return 255;
		}

		// Set servo id
		private byte CommandSendSetID()
		{

			// Sends the number in Text_ID as the payload after the fixed byte 7. The address byte
			// is BIT_WRITE alone, which is address 0 shifted, not a servo ID. The HPID follow-up
			// uses the same address, and the result follows the same 0 or 255 rule as the other
			// senders.
			byte[] s2mServoCommand = new System.Byte[7];
			byte s2mChecksum;
			int Counter;

			s2mServoCommand[0] = 255;
			s2mServoCommand[1] = 255;
			s2mServoCommand[2] = BIT_WRITE;
			s2mServoCommand[3] = 3;
			s2mServoCommand[4] = 7;
			// Text_ID must parse to a number from 0 to 255 here; Convert.ToByte throws on anything
			// else.
			s2mServoCommand[5] = Convert.ToByte(Text_ID.Text);
			s2mServoCommand[6] = Convert.ToByte(255 - ((Convert.ToUInt16(s2mServoCommand[2]) + Convert.ToUInt16(s2mServoCommand[3]) + Convert.ToUInt16(s2mServoCommand[4]) + Convert.ToUInt16(s2mServoCommand[5])) % 256));
			s2mChecksum = s2mServoCommand[6];

			com.Write(s2mServoCommand, 0, 7);

			s2mServoCommand[0] = 255;
			s2mServoCommand[1] = 255;
			s2mServoCommand[2] = BIT_WRITE;
			s2mServoCommand[3] = 2;
			s2mServoCommand[4] = HPID;
			s2mServoCommand[5] = Convert.ToByte(255 - ((Convert.ToUInt16(s2mServoCommand[2]) + Convert.ToUInt16(s2mServoCommand[3]) + Convert.ToUInt16(s2mServoCommand[4])) % 256));

			//discard rx buffer of serial port
			com.DiscardInBuffer();

			com.Write(s2mServoCommand, 0, 6);

			//can wait for home status to normal
			Thread.Sleep(ReadDelay);

			//ignore intermediate result
			Counter = 0;
			// Uses the same settle loop as CommandSendCommon to wait for the reply count to stop
			// changing.
			while (Counter != com.BytesToRead) {Counter = com.BytesToRead; Thread.Sleep(ReadDelay);}
			if (Counter == 7)
			{
				s2mServoCommand[0] = Convert.ToByte(com.ReadByte());
				s2mServoCommand[1] = Convert.ToByte(com.ReadByte());
				s2mServoCommand[2] = Convert.ToByte(com.ReadByte());
				s2mServoCommand[3] = Convert.ToByte(com.ReadByte());
				s2mServoCommand[4] = Convert.ToByte(com.ReadByte());
				s2mServoCommand[5] = Convert.ToByte(com.ReadByte());
				s2mServoCommand[6] = Convert.ToByte(com.ReadByte());
				com.DiscardInBuffer();

				if (s2mServoCommand[6] == Convert.ToByte(255 - Convert.ToByte((Convert.ToUInt16(s2mServoCommand[2]) + Convert.ToUInt16(s2mServoCommand[3]) + Convert.ToUInt16(s2mServoCommand[4]) + Convert.ToUInt16(s2mServoCommand[5])) % 256)))
				{
					if (s2mServoCommand[5] == s2mChecksum)
					{
						return 0;
					}
				}
				//error packet
				return 255;
			}
			else {com.DiscardInBuffer();}
			//timeout or ignore error packet
			return 255;
		}

		// System window styles
		protected override CreateParams CreateParams
		{
			// Adds the minimize-box style bit to the parameters the base form supplies and leaves
			// every other style bit as it is.
			get 
			{
				const int WS_MINIMIZEBOX = 0x00020000;
				CreateParams cp = base.CreateParams; 
				cp.Style |= WS_MINIMIZEBOX;
				return cp;
				}
		}
	
		// Handle Windows system message
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// Message 274 with WParam 61536 ends the application directly. It is not passed to
			// base.WndProc, so no default handling runs for it.
			if(m.Msg == 274 && (((int)m.WParam)) == 61536)
			{
				Application.Exit();
			}
			else
			{
				// Message 537 with WParam 32772 is acted on only when the port is no longer open.
				// The port list is then emptied and every connection-dependent control is disabled
				// until a port is picked again.
				if(m.Msg == 537)
				{
					if(m.WParam.ToInt32() == 32772)
					{
						if(com.IsOpen == false)
						{
							// Clearing both Text and Items leaves no stale port name to select
							// before the SerialPort is closed and disposed.
							SerialPort.Text = "";
							SerialPort.Items.Clear();
							com.Close();
							com.Dispose();

							Button_Connect.Enabled = false;
							Button_Factory.Enabled = false;
							Button_EEPSAV.Enabled = false;
							Button_Perform.Enabled = false;
							Button_ServoCDN.Enabled = false;
							Button_Send.Enabled = false;
							Button_SetID.Enabled = false;
							Button_Play.Enabled = false;
							HSB_BaudMode.Enabled = false;
							HSB_TransmitMode.Enabled = false;
							HSB_WriteMode.Enabled = false;

							HSB_SoftStart.Enabled = false;
							Text_PWM_Cycle.Enabled = false;
							Text_PWM_Min.Enabled = false;
							Text_PWM_Max.Enabled = false;

							Messages.Focus();
							Messages.Text = "Please check cable connections";
						}
					}
				}
				// Every message except the 274/61536 case reaches the default handler here.
				base.WndProc(ref m);
			}
		}

		private System.ComponentModel.IContainer components = null;

		// Resource load sound files
		SoundPlayer  SlipSound = new SoundPlayer(Resources.SlipSound);
		/// <summary>
		/// SlipSound and WarnSound load from embedded resources, while ButtonSound reads button.wav
		/// next to the executable. The click handlers check that this file exists before playing
		/// it.
		/// </summary>
		SoundPlayer  WarnSound = new SoundPlayer(Resources.WarnSound);
		SoundPlayer  ButtonSound = new SoundPlayer(Application.StartupPath + "/button.wav");

		// Regular expression
		Regex regex = new Regex("^\\d+$");

		// Serial port
		System.IO.Ports.SerialPort com = new System.IO.Ports.SerialPort();
		/// <summary>
		/// Set to 1 after the port opens, and back to 0 when SerialPort_SelectedIndexChanged closes
		/// the port to reopen it. The other close paths in this file leave it unchanged.
		/// </summary>
		byte FlagIsComOpen = 0;

		// Servo data
		ParameterType_SoftServoB24CH Parameter = new ParameterType_SoftServoB24CH();
		/// <summary>
		/// Countdown of text changes to absorb without transmitting. While it is above zero,
		/// Text_PCH1_TextChanged decrements it instead of calling SendDataBulk.
		/// </summary>
		byte IsLoad = 0;

        // Form instance constructor
        public ManShow_RC1_EN() {
            InitializeComponent();

            // Set after InitializeComponent so this height replaces any size that call applied.
            this.Height = 594;
        }


        // Window begin to show
        private void ManShow_RC1_Load(object sender, System.EventArgs e)
		{
			//Text alignment
			Text_BaudRate.AutoSize = false;
			// AutoSize is turned off first on each box, because a single-line TextBox ignores a
			// Height change while AutoSize is on. Each box is then fixed at 18 pixels.
			Text_BaudRate.Height = 18;
			Text_ID.AutoSize = false;
			Text_ID.Height = 18;
			Text_PWM_Cycle.AutoSize = false;
			Text_PWM_Cycle.Height = 18;
			Text_PWM_Min.AutoSize = false;
			Text_PWM_Min.Height = 18;
			Text_PWM_Max.AutoSize = false;
			Text_PWM_Max.Height = 18;

			// Text_Index and Text_Delay stay hidden, though Text_Delay still supplies the trailing
			// field of AddMotion's text.
			Text_Index.Visible = false;
			Text_Delay.AutoSize = false;
			Text_Delay.Height = 18;
			Text_Delay.Visible = false;
			
			//Get serial port under Windows
			SerialPort.Items.Clear();
			// Lists the port names Windows reports at load time; SerialPort_Click rebuilds the
			// list on every click.
			foreach (string sPortName in System.IO.Ports.SerialPort.GetPortNames()) {SerialPort.Items.Add(sPortName);}
		}

		// Mouse clicked on the drop-down selection box
		private void SerialPort_Click(object sender, System.EventArgs e)
		{
			//close opened serial port
			if (com.IsOpen == true) {com.DiscardInBuffer(); com.Close();}

			//Get serial port under Windows
			SerialPort.Items.Clear();
			// The click first closes any open port, so a later selection always starts from a
			// closed port.
			foreach (string sPortName in System.IO.Ports.SerialPort.GetPortNames()) {SerialPort.Items.Add(sPortName);}

			//not allowed to connect if serial port not selected
			Button_Connect.Enabled = false;
			// Every control is disabled, Connect included. SerialPort_SelectedIndexChanged
			// re-enables only Connect, and only once a port opens.
			Button_Factory.Enabled = false;
			Button_EEPSAV.Enabled = false;
			Button_Perform.Enabled = false;
			Button_ServoCDN.Enabled = false;
			Button_Send.Enabled = false;
			Button_SetID.Enabled = false;
			Button_Play.Enabled = false;
			HSB_BaudMode.Enabled = false;
			HSB_TransmitMode.Enabled = false;
			HSB_WriteMode.Enabled = false;

			HSB_SoftStart.Enabled = false;
			Text_PWM_Cycle.Enabled = false;
			Text_PWM_Min.Enabled = false;
			Text_PWM_Max.Enabled = false;
		}

		//Mouse clicked on the radio list serial port
		private void SerialPort_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//serial port must be select
			if (SerialPort.Text != String.Empty)
			{
				//baudrate must be within the allowed range
				if (Convert.ToInt32(Text_BaudRate.Text) >= BaudRateMin && Convert.ToInt32(Text_BaudRate.Text) <= BaudRateMax)
				{
					//if serial port was open, close it
					if (com.IsOpen == true) {com.DiscardInBuffer(); com.Close(); FlagIsComOpen = 0;}

					//set serial port parameters
					com.PortName = SerialPort.Text;
					// The baud text must parse as an integer within BaudRateMin to BaudRateMax.
					// All settings are applied while the port is closed, because SerialPort throws
					// if a buffer size is set on an open port.
					com.BaudRate = Convert.ToInt32(Text_BaudRate.Text);
					com.DataBits = 8;
					com.Parity = Parity.None;
					com.StopBits = StopBits.One;
					com.ReadBufferSize = 4096;
					com.WriteBufferSize = 4096;

					try
					{
						//open serial port
						com.Open();

						//ensure serial port open
						while(com.IsOpen == false);
						// Input left in the driver from before the open is discarded, so the first
						// reply read starts clean.
						com.DiscardInBuffer();

						// Reached only when Open succeeded.
						FlagIsComOpen = 1;
						Button_Connect.Enabled = true;
					}
					catch
					{
                        // If Open throws, the message names the port and the selection is reset.
                        // Setting SelectedIndex to -1 raises this handler again, and the now-empty
                        // Text makes that nested call do nothing.
                        Messages.Text = "Serial Port '";
                        Messages.Text += SerialPort.Text;
						Messages.Text += "' is already in use";
						SerialPort.SelectedIndex = -1;
					}

					// Millisecond delays use integer division: 115200 baud gives 4 + 100 = 104,
					// and 9600 gives 48 + 100 = 148. They are computed even when Open failed, from
					// the BaudRate just assigned, and ReadDelay paces the reply loops above.
					ReadDelay = 460800 / com.BaudRate + 100;
					WriteDelay = 460800 / com.BaudRate + 100;

					// Every control but Connect is disabled after a port change, whether or not
					// Open succeeded.
					Button_Factory.Enabled = false;
					Button_EEPSAV.Enabled = false;
					Button_Perform.Enabled = false;
					Button_ServoCDN.Enabled = false;
					Button_Send.Enabled = false;
					Button_SetID.Enabled = false;
					Button_Play.Enabled = false;
					HSB_BaudMode.Enabled = false;
					HSB_TransmitMode.Enabled = false;
					HSB_WriteMode.Enabled = false;
					
					HSB_SoftStart.Enabled = false;
					Text_PWM_Cycle.Enabled = false;
					Text_PWM_Min.Enabled = false;
					Text_PWM_Max.Enabled = false;
				}
			}
		}
	
		// Window move
		private void ManShow_RC1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The stored offset is the negated click point, shifted further by the frame border
			// and caption height. A click at (10, 5) with a 4-pixel border and 23-pixel caption
			// gives (-14, -32).
			if(e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				int xOffset = -e.X - System.Windows.Forms.SystemInformation.FrameBorderSize.Width;
				int yOffset = -e.Y - System.Windows.Forms.SystemInformation.CaptionHeight - System.Windows.Forms.SystemInformation.FrameBorderSize.Height;
				mouseOffset = new System.Drawing.Point(xOffset, yOffset);
				isMouseDown = true;
			}
		}
		/// <summary>
		/// While the left button is held, each move places the form at the screen mouse position
		/// plus the stored offset. A mouse at (300, 200) puts the form at (286, 168).
		/// </summary>
		private void ManShow_RC1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(isMouseDown)
			{
				System.Drawing.Point mousePos = System.Windows.Forms.Control.MousePosition;
				mousePos.Offset(mouseOffset.X, mouseOffset.Y);
				Location = mousePos;
			}
		}
		/// <summary>
		/// Only a left-button release ends the drag, matching the button that started it.
		/// </summary>
		private void ManShow_RC1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				isMouseDown = false;
			}
		}

		// Minimize window
		private void Button_Minimize_Click(object sender, System.EventArgs e)
		{
			// The click sound plays only if button.wav is present.
			if (File.Exists(Application.StartupPath + "/button.wav")) {ButtonSound.Play();}
			this.WindowState = FormWindowState.Minimized;
		}

		// Close window
		private void Button_Close_Click(object sender, System.EventArgs e)
		{
			// Play returns without waiting, so the 500 ms pause lets the click sound be heard
			// before the process exits.
			if (File.Exists(Application.StartupPath + "/button.wav")) {ButtonSound.Play(); Thread.Sleep(500);}

			// The port is closed first, then the form is closed and disposed, and Application.Exit
			// ends the message loop.
			com.Close();
			this.Close();
			this.Dispose();
			Application.Exit();
		}

		// Return homeform window
		private void Button_Return_Click(object sender, System.EventArgs e)
		{

			// A new HomeForm is shown before this form closes, and the port is closed and disposed
			// so it is released.
			HomeForm ManShow_RC1 = new HomeForm();
			ManShow_RC1.Show();
			
			com.Close();
			com.Dispose();

			this.Close();
			this.Dispose();
		}

		// Responses of floating point CH1 slider
		private void VSB_PCH1_MouseEnter(object sender, System.EventArgs e)
		{
			// Hovering gives the CH1 slider focus and highlights its backdrop white. Leaving moves
			// focus to Banner and restores the olive colour 85, 107, 47.
			VSB_PCH1.Focus();
			Back_PCH1.BackColor = Color.FromArgb(255, 255, 255);
		}
		private void VSB_PCH1_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH1.BackColor = Color.FromArgb(85, 107, 47);
		}
		/// <summary>
		/// Copying the slider value into Text_PCH1 raises Text_PCH1_TextChanged, which validates
		/// the value, stores it in Parameter and may transmit.
		/// </summary>
		private void VSB_PCH1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH1.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH1.Text = Convert.ToString(VSB_PCH1.Value);
		}

		// Button CH1 Center clicked
		private void Index_PCH1_Click(object sender, System.EventArgs e)
		{
			// When the text actually changes, Text_PCH1_TextChanged runs and recolours the box, so
			// this red survives only when StopValue equals PosMax. The slider is forced to
			// MidValue after that handler has run.
			Text_PCH1.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH1.Text = Convert.ToString(StopValue);
			VSB_PCH1.Value = Convert.ToInt16(MidValue);
		}

		// Responses of input box CH1
		private void Text_PCH1_TextChanged(object sender, System.EventArgs e)
		{
			//data must be number
			if (regex.IsMatch(Text_PCH1.Text) == false || Text_PCH1.Text.Contains("."))
			{
				// Text that is not all digits fails the regex ^\d+$, and empty text fails it too;
				// either is replaced by MidValue. That assignment re-enters this handler, which
				// processes MidValue fully before this call continues with the new text.
				Text_PCH1.Text = Convert.ToString(MidValue);
			}
			else
			{
				//data must be within the range of PosMin to PosMax
				if ((Convert.ToInt16(Text_PCH1.Text) < PosMin) || (Convert.ToInt16(Text_PCH1.Text) > PosMax))
				{
					// Numbers outside PosMin to PosMax are replaced the same way, again
					// re-entering the handler. Values in range move the slider; setting Value from
					// code does not raise Scroll, so it does not loop back here.
					Text_PCH1.Text = Convert.ToString(MidValue);
				}
				else
				{
					//send data to VSB_PCH1
					VSB_PCH1.Value = Convert.ToInt16(Text_PCH1.Text);
				}
			}

			//set red when data reaches PosMax
			if (Convert.ToInt16("0" + Text_PCH1.Text) == PosMax)
			{
				// Prefixing "0" lets empty text parse as 0 instead of throwing: "" becomes "0",
				// and "45" becomes "045", which is still 45. At PosMax the text turns red and the
				// slider moves to MidValue, not to PosMax.
				Text_PCH1.ForeColor = Color.FromArgb(230, 0, 0);
				VSB_PCH1.Value = Convert.ToInt16(MidValue);
			}
			else
			{
				// Any value other than PosMax is shown in olive.
				Text_PCH1.ForeColor = Color.FromArgb(85, 107, 47);
			}

			//send data to parameters
			Parameter.Channel1 = Convert.ToByte(Text_PCH1.Text);

			//cannot be loaded during the loading process
			if (IsLoad > 0)
			{
				// Parameter.Channel1 has already taken the new value, so during loading the value
				// is stored but not sent, and each change uses up one count.
				IsLoad--;
			}
			else
			{
				// Otherwise the whole 24-channel frame goes out through SendDataBulk, which does
				// nothing unless Text_TransmitMode reads "0".
				SendDataBulk();
			}
		}

		// Responses of floating point CH2 slider
		private void VSB_PCH2_MouseEnter(object sender, System.EventArgs e)
		{
			// The CH2 slider hover handlers mirror CH1's, highlighting Back_PCH2 instead.
			VSB_PCH2.Focus();
			Back_PCH2.BackColor = Color.FromArgb(255, 255, 255);
		}
		private void VSB_PCH2_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH2.BackColor = Color.FromArgb(85, 107, 47);
		}
	}
}
