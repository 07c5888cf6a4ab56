/*
 * Drives a ten-channel servo controller over a serial port from a borderless WinForms window. Each
 * channel's scroll bar and text box feed one another, and the TextChanged handler validates the
 * value and copies it into the shared Parameter struct. The send methods then pack Parameter into
 * frames that start with two 255 bytes and end with a checksum, and write them through the single
 * SerialPort field com. The port must first be opened in SerialPort_SelectedIndexChanged, which
 * also sets the read and write delays. The command methods then write a frame, send a follow-up
 * query and compare the 7-byte reply against the frame they sent.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Media;
using System.Windows.Forms;
using System.Threading;
using ZenvoVel.Properties;

namespace ZenvoVel
{
	public partial class SoftServo_B10CH_EN : Form
	{
		/// <summary>
		/// Starts from the parameters the base form builds and ORs in one extra style bit, so every
		/// base style bit stays set.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				createParams.Style |= 131072;
				return createParams;
			}
		}

		/// <summary>
		/// Builds one motion line as text rather than sending it: 255, 255, the address byte, 22,
		/// 13, the ten position and ten speed boxes (each padded to width 3), the checksum, a
		/// semicolon, then the delay text. For example, PCH1 "90" appears as " 90,".
		/// </summary>
		private string AddMotion()
		{
			string text = "";
			// This 26-byte frame is built only to get the checksum. It has the same layout as the
			// one SendDataBulk sends.
			byte[] array = new byte[26];
			array[0] = byte.MaxValue;
			array[1] = byte.MaxValue;
			// The ID is shifted left one bit and BIT_WRITE is added. An ID of 128 or more gives at
			// least 256, so Convert.ToByte throws. Non-numeric ID text throws in Convert.ToUInt16.
			array[2] = Convert.ToByte((Convert.ToUInt16(this.Text_ID.Text) << 1) + SoftServo_B10CH_EN.BIT_WRITE);
			// The length counts the bytes after this one, including the checksum: 26 - 4 = 22.
			array[3] = 22;
			array[4] = SoftServo_B10CH_EN.OFFSET_POS;
			array[5] = this.Parameter.Channel1;
			array[6] = this.Parameter.Channel2;
			array[7] = this.Parameter.Channel3;
			array[8] = this.Parameter.Channel4;
			array[9] = this.Parameter.Channel5;
			array[10] = this.Parameter.Channel6;
			array[11] = this.Parameter.Channel7;
			array[12] = this.Parameter.Channel8;
			array[13] = this.Parameter.Channel9;
			array[14] = this.Parameter.Channel10;
			array[15] = this.Parameter.Velocity1;
			array[16] = this.Parameter.Velocity2;
			array[17] = this.Parameter.Velocity3;
			array[18] = this.Parameter.Velocity4;
			array[19] = this.Parameter.Velocity5;
			array[20] = this.Parameter.Velocity6;
			array[21] = this.Parameter.Velocity7;
			array[22] = this.Parameter.Velocity8;
			array[23] = this.Parameter.Velocity9;
			array[24] = this.Parameter.Velocity10;
			array[25] = 0;
			for (byte b = 2; b < 25; b += 1)
			{
				array[25] = Convert.ToByte((Convert.ToUInt16(array[25]) + Convert.ToUInt16(array[(int)b])) % 256);
			}
			array[25] = Convert.ToByte(255 - array[25]);
			text += "255,";
			text += "255,";
			text = text + array[2].ToString().PadLeft(3, ' ') + ",";
			text += " 22,";
			text += " 13,";
			// The text fields are taken from the boxes, but the checksum came from Parameter. The
			// line is only consistent when the TextChanged handlers have copied each box into
			// Parameter.
			text = text + this.Text_PCH1.Text.PadLeft(3, ' ') + ",";
			text = text + this.Text_PCH2.Text.PadLeft(3, ' ') + ",";
			text = text + this.Text_PCH3.Text.PadLeft(3, ' ') + ",";
			text = text + this.Text_PCH4.Text.PadLeft(3, ' ') + ",";
			text = text + this.Text_PCH5.Text.PadLeft(3, ' ') + ",";
			text = text + this.Text_PCH6.Text.PadLeft(3, ' ') + ",";
			text = text + this.Text_PCH7.Text.PadLeft(3, ' ') + ",";
			text = text + this.Text_PCH8.Text.PadLeft(3, ' ') + ",";
			text = text + this.Text_PCH9.Text.PadLeft(3, ' ') + ",";
			text = text + this.Text_PCH10.Text.PadLeft(3, ' ') + ",";
			text = text + this.Text_SCH1.Text.PadLeft(3, ' ') + ",";
			text = text + this.Text_SCH2.Text.PadLeft(3, ' ') + ",";
			text = text + this.Text_SCH3.Text.PadLeft(3, ' ') + ",";
			text = text + this.Text_SCH4.Text.PadLeft(3, ' ') + ",";
			text = text + this.Text_SCH5.Text.PadLeft(3, ' ') + ",";
			text = text + this.Text_SCH6.Text.PadLeft(3, ' ') + ",";
			text = text + this.Text_SCH7.Text.PadLeft(3, ' ') + ",";
			text = text + this.Text_SCH8.Text.PadLeft(3, ' ') + ",";
			text = text + this.Text_SCH9.Text.PadLeft(3, ' ') + ",";
			text = text + this.Text_SCH10.Text.PadLeft(3, ' ') + ",";
			text = text + array[25].ToString().PadLeft(3, ' ') + ";";
			return text + this.Text_Delay.Text;
		}

		/// <summary>
		/// Acts only when the transmit-mode box reads exactly "0". Any other text, including "20",
		/// sends nothing here.
		/// </summary>
		private void SendDataBulk()
		{
			if (this.Text_TransmitMode.Text == "0")
			{
				byte[] array = new byte[26];
				array[0] = byte.MaxValue;
				array[1] = byte.MaxValue;
				array[2] = Convert.ToByte((Convert.ToUInt16(this.Text_ID.Text) << 1) + SoftServo_B10CH_EN.BIT_WRITE);
				array[3] = 22;
				array[4] = SoftServo_B10CH_EN.OFFSET_POS;
				array[5] = this.Parameter.Channel1;
				array[6] = this.Parameter.Channel2;
				array[7] = this.Parameter.Channel3;
				array[8] = this.Parameter.Channel4;
				array[9] = this.Parameter.Channel5;
				array[10] = this.Parameter.Channel6;
				array[11] = this.Parameter.Channel7;
				array[12] = this.Parameter.Channel8;
				array[13] = this.Parameter.Channel9;
				array[14] = this.Parameter.Channel10;
				array[15] = this.Parameter.Velocity1;
				array[16] = this.Parameter.Velocity2;
				array[17] = this.Parameter.Velocity3;
				array[18] = this.Parameter.Velocity4;
				array[19] = this.Parameter.Velocity5;
				array[20] = this.Parameter.Velocity6;
				array[21] = this.Parameter.Velocity7;
				array[22] = this.Parameter.Velocity8;
				array[23] = this.Parameter.Velocity9;
				array[24] = this.Parameter.Velocity10;
				array[25] = 0;
				for (byte b = 2; b < 25; b += 1)
				{
					array[25] = Convert.ToByte((Convert.ToUInt16(array[25]) + Convert.ToUInt16(array[(int)b])) % 256);
				}
				array[25] = Convert.ToByte(255 - array[25]);
				// Busy-waits on the calling thread until the driver's output buffer is empty. The
				// UI does not respond while it waits.
				while (this.com.BytesToWrite != 0)
				{
				}
				// The same 26-byte frame is written three times back to back.
				this.com.Write(array, 0, 26);
				this.com.Write(array, 0, 26);
				this.com.Write(array, 0, 26);
			}
		}

		/// <summary>
		/// Acts only when the transmit-mode box reads "20". It sends a 31-byte frame that puts the
		/// PWM settings ahead of the ten positions and ten speeds. The length byte is 31 - 4 = 27.
		/// </summary>
		private void SendDataControl()
		{
			if (this.Text_TransmitMode.Text == "20")
			{
				byte[] array = new byte[31];
				array[0] = byte.MaxValue;
				array[1] = byte.MaxValue;
				array[2] = Convert.ToByte((Convert.ToUInt16(this.Text_ID.Text) << 1) + SoftServo_B10CH_EN.BIT_WRITE);
				array[3] = 27;
				array[4] = 8;
				// Convert.ToByte throws if the cycle text is above 255 or is not a number.
				array[5] = Convert.ToByte(this.Text_PWM_Cycle.Text);
				// The 16-bit minimum is split into a low byte and then a high byte. For example,
				// 500 gives 500 % 256 = 244 and 500 / 256 = 1. Values above 65535 throw in
				// Convert.ToUInt16.
				array[6] = Convert.ToByte(Convert.ToUInt16(this.Text_PWM_Min.Text) % 256);
				array[7] = Convert.ToByte(Convert.ToUInt16(this.Text_PWM_Min.Text) / 256);
				array[8] = Convert.ToByte(Convert.ToUInt16(this.Text_PWM_Max.Text) % 256);
				array[9] = Convert.ToByte(Convert.ToUInt16(this.Text_PWM_Max.Text) / 256);
				array[10] = this.Parameter.Channel1;
				array[11] = this.Parameter.Channel2;
				array[12] = this.Parameter.Channel3;
				array[13] = this.Parameter.Channel4;
				array[14] = this.Parameter.Channel5;
				array[15] = this.Parameter.Channel6;
				array[16] = this.Parameter.Channel7;
				array[17] = this.Parameter.Channel8;
				array[18] = this.Parameter.Channel9;
				array[19] = this.Parameter.Channel10;
				array[20] = this.Parameter.Velocity1;
				array[21] = this.Parameter.Velocity2;
				array[22] = this.Parameter.Velocity3;
				array[23] = this.Parameter.Velocity4;
				array[24] = this.Parameter.Velocity5;
				array[25] = this.Parameter.Velocity6;
				array[26] = this.Parameter.Velocity7;
				array[27] = this.Parameter.Velocity8;
				array[28] = this.Parameter.Velocity9;
				array[29] = this.Parameter.Velocity10;
				array[30] = 0;
				// The checksum covers bytes 2 to 29, reduced modulo 256 at each step and then
				// subtracted from 255.
				for (byte b = 2; b < 30; b += 1)
				{
					array[30] = Convert.ToByte((Convert.ToUInt16(array[30]) + Convert.ToUInt16(array[(int)b])) % 256);
				}
				array[30] = Convert.ToByte(255 - array[30]);
				while (this.com.BytesToWrite != 0)
				{
				}
				this.com.Write(array, 0, 31);
			}
		}

		/// <summary>
		/// Sends a 6-byte command frame to addr, with length 2 and checksum 255 - (address + length
		/// + cmd) % 256. Only 6 of the 7 array bytes are written. It returns 0 for success and 255
		/// for failure. The SPID_FC, SPID_EE and SPID_RS commands return 0 at once, without any
		/// reply check.
		/// </summary>
		private byte CommandSendCommon(byte addr, byte cmd)
		{
			byte[] array = new byte[7];
			array[0] = byte.MaxValue;
			array[1] = byte.MaxValue;
			array[2] = Convert.ToByte((addr << 1) + SoftServo_B10CH_EN.BIT_WRITE);
			array[3] = 2;
			array[4] = cmd;
			array[5] = Convert.ToByte(255 - (Convert.ToUInt16(array[2]) + Convert.ToUInt16(array[3]) + Convert.ToUInt16(array[4])) % 256);
			// Keeps the checksum of the sent frame. The reply's byte 5 must equal it before the
			// command counts as accepted.
			byte b = array[5];
			this.com.Write(array, 0, 6);
			if (cmd != SoftServo_B10CH_EN.SPID_FC && cmd != SoftServo_B10CH_EN.SPID_EE && cmd != SoftServo_B10CH_EN.SPID_RS)
			{
				if (cmd == SoftServo_B10CH_EN.SPID_BB)
				{
					// SPID_BB waits a fixed 500 ms before the follow-up query is sent.
					Thread.Sleep(500);
				}
				array[0] = byte.MaxValue;
				array[1] = byte.MaxValue;
				array[2] = Convert.ToByte((addr << 1) + SoftServo_B10CH_EN.BIT_WRITE);
				array[3] = 2;
				array[4] = SoftServo_B10CH_EN.HPID;
				array[5] = Convert.ToByte(255 - (Convert.ToUInt16(array[2]) + Convert.ToUInt16(array[3]) + Convert.ToUInt16(array[4])) % 256);
				// Stale input is cleared before the query, so that the byte count read below
				// belongs to this reply only.
				this.com.DiscardInBuffer();
				this.com.Write(array, 0, 6);
				Thread.Sleep(this.ReadDelay);
				int bytesToRead = 0;
				// Polls until two samples one ReadDelay apart agree. For example, with samples of
				// 4, 7 and 7 it stops at 7. If nothing arrives, 0 equals 0 and it stops at once.
				while (bytesToRead != this.com.BytesToRead)
				{
					bytesToRead = this.com.BytesToRead;
					Thread.Sleep(this.ReadDelay);
				}
				// Any count other than exactly 7 is a failure. The input is then discarded, so a
				// short or long reply leaves nothing behind for the next call.
				if (bytesToRead == 7)
				{
					array[0] = Convert.ToByte(this.com.ReadByte());
					array[1] = Convert.ToByte(this.com.ReadByte());
					array[2] = Convert.ToByte(this.com.ReadByte());
					array[3] = Convert.ToByte(this.com.ReadByte());
					array[4] = Convert.ToByte(this.com.ReadByte());
					array[5] = Convert.ToByte(this.com.ReadByte());
					array[6] = Convert.ToByte(this.com.ReadByte());
					this.com.DiscardInBuffer();
					// The reply is valid when byte 6 is 255 minus (bytes 2 to 5 summed, modulo
					// 256) and byte 5 echoes the checksum of the sent frame.
					if (array[6] == Convert.ToByte(255 - Convert.ToByte((Convert.ToUInt16(array[2]) + Convert.ToUInt16(array[3]) + Convert.ToUInt16(array[4]) + Convert.ToUInt16(array[5])) % 256)) && array[5] == b)
					{
						return 0;
					}
					return byte.MaxValue;
				}
				else
				{
					this.com.DiscardInBuffer();
					return byte.MaxValue;
				}
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Like CommandSendCommon, but it sends a 7-byte frame whose length is 3, whose byte 4 is 6
		/// and whose byte 5 is cmd. It always runs the follow-up query and the 7-byte reply check,
		/// returning 0 on a match and 255 otherwise.
		/// </summary>
		private byte CommandSendPrivate(byte addr, byte cmd)
		{
			byte[] array = new byte[7];
			array[0] = byte.MaxValue;
			array[1] = byte.MaxValue;
			array[2] = Convert.ToByte((addr << 1) + SoftServo_B10CH_EN.BIT_WRITE);
			array[3] = 3;
			array[4] = 6;
			array[5] = cmd;
			array[6] = Convert.ToByte(255 - (Convert.ToUInt16(array[2]) + Convert.ToUInt16(array[3]) + Convert.ToUInt16(array[4]) + Convert.ToUInt16(array[5])) % 256);
			byte b = array[6];
			this.com.Write(array, 0, 7);
			array[0] = byte.MaxValue;
			array[1] = byte.MaxValue;
			array[2] = Convert.ToByte((addr << 1) + SoftServo_B10CH_EN.BIT_WRITE);
			array[3] = 2;
			array[4] = SoftServo_B10CH_EN.HPID;
			array[5] = Convert.ToByte(255 - (Convert.ToUInt16(array[2]) + Convert.ToUInt16(array[3]) + Convert.ToUInt16(array[4])) % 256);
			this.com.DiscardInBuffer();
			this.com.Write(array, 0, 6);
			Thread.Sleep(this.ReadDelay);
			int bytesToRead = 0;
			while (bytesToRead != this.com.BytesToRead)
			{
				bytesToRead = this.com.BytesToRead;
				Thread.Sleep(this.ReadDelay);
			}
			if (bytesToRead == 7)
			{
				array[0] = Convert.ToByte(this.com.ReadByte());
				array[1] = Convert.ToByte(this.com.ReadByte());
				array[2] = Convert.ToByte(this.com.ReadByte());
				array[3] = Convert.ToByte(this.com.ReadByte());
				array[4] = Convert.ToByte(this.com.ReadByte());
				array[5] = Convert.ToByte(this.com.ReadByte());
				array[6] = Convert.ToByte(this.com.ReadByte());
				this.com.DiscardInBuffer();
				if (array[6] == Convert.ToByte(255 - Convert.ToByte((Convert.ToUInt16(array[2]) + Convert.ToUInt16(array[3]) + Convert.ToUInt16(array[4]) + Convert.ToUInt16(array[5])) % 256)) && array[5] == b)
				{
					return 0;
				}
				return byte.MaxValue;
			}
			else
			{
				this.com.DiscardInBuffer();
				return byte.MaxValue;
			}
		}

		/// <summary>
		/// Sends the ID box value as byte 5 of a 7-byte frame. The address byte is BIT_WRITE alone,
		/// which is address 0 shifted. The follow-up query also goes to that address, and the reply
		/// check is the same as in the other command methods.
		/// </summary>
		private byte CommandSendSetID()
		{
			byte[] array = new byte[7];
			array[0] = byte.MaxValue;
			array[1] = byte.MaxValue;
			array[2] = SoftServo_B10CH_EN.BIT_WRITE;
			array[3] = 3;
			array[4] = 7;
			// Convert.ToByte throws for ID text above 255 or for text that is not a number.
			array[5] = Convert.ToByte(this.Text_ID.Text);
			array[6] = Convert.ToByte(255 - (Convert.ToUInt16(array[2]) + Convert.ToUInt16(array[3]) + Convert.ToUInt16(array[4]) + Convert.ToUInt16(array[5])) % 256);
			byte b = array[6];
			this.com.Write(array, 0, 7);
			array[0] = byte.MaxValue;
			array[1] = byte.MaxValue;
			array[2] = SoftServo_B10CH_EN.BIT_WRITE;
			array[3] = 2;
			array[4] = SoftServo_B10CH_EN.HPID;
			array[5] = Convert.ToByte(255 - (Convert.ToUInt16(array[2]) + Convert.ToUInt16(array[3]) + Convert.ToUInt16(array[4])) % 256);
			this.com.DiscardInBuffer();
			this.com.Write(array, 0, 6);
			Thread.Sleep(this.ReadDelay);
			int bytesToRead = 0;
			while (bytesToRead != this.com.BytesToRead)
			{
				bytesToRead = this.com.BytesToRead;
				Thread.Sleep(this.ReadDelay);
			}
			if (bytesToRead == 7)
			{
				array[0] = Convert.ToByte(this.com.ReadByte());
				array[1] = Convert.ToByte(this.com.ReadByte());
				array[2] = Convert.ToByte(this.com.ReadByte());
				array[3] = Convert.ToByte(this.com.ReadByte());
				array[4] = Convert.ToByte(this.com.ReadByte());
				array[5] = Convert.ToByte(this.com.ReadByte());
				array[6] = Convert.ToByte(this.com.ReadByte());
				this.com.DiscardInBuffer();
				if (array[6] == Convert.ToByte(255 - Convert.ToByte((Convert.ToUInt16(array[2]) + Convert.ToUInt16(array[3]) + Convert.ToUInt16(array[4]) + Convert.ToUInt16(array[5])) % 256)) && array[5] == b)
				{
					return 0;
				}
				return byte.MaxValue;
			}
			else
			{
				this.com.DiscardInBuffer();
				return byte.MaxValue;
			}
		}

		/// <summary>
		/// The first message and parameter pair exits the whole application and does not reach the
		/// base handler.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 274 && (int)((IntPtr)m.WParam) == 61536)
			{
				Application.Exit();
				return;
			}
			// The second pair acts only when com is no longer open. It empties the port list,
			// disposes com, disables every control that needs a port and shows a cable message.
			// The message is still passed to the base handler afterwards.
			if (m.Msg == 537 && m.WParam.ToInt32() == 32772)
			{
				if (!this.com.IsOpen)
				{
					this.SerialPort.Text = "";
					this.SerialPort.Items.Clear();
					this.com.Close();
					this.com.Dispose();
					this.Button_Connect.Enabled = false;
					this.Button_Factory.Enabled = false;
					this.Button_EEPSAV.Enabled = false;
					this.Button_Perform.Enabled = false;
					this.Button_ServoCDN.Enabled = false;
					this.Button_Send.Enabled = false;
					this.Button_SetID.Enabled = false;
					this.Button_Play.Enabled = false;
					this.HSB_BaudMode.Enabled = false;
					this.HSB_TransmitMode.Enabled = false;
					this.HSB_WriteMode.Enabled = false;
					this.HSB_SoftStart.Enabled = false;
					this.Text_PWM_Cycle.Enabled = false;
					this.Text_PWM_Min.Enabled = false;
					this.Text_PWM_Max.Enabled = false;
					this.Messages.Focus();
					this.Messages.Text = "Please check cable connections";
				}
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Both sounds load from embedded resources. ButtonSound instead reads a file next to the
		/// executable, and callers play it only after checking that the file exists.
		/// </summary>
		private SoundPlayer SlipSound = new SoundPlayer(Resources.SlipSound);

		private SoundPlayer WarnSound = new SoundPlayer(Resources.WarnSound);

		private SoundPlayer ButtonSound = new SoundPlayer(Application.StartupPath + "/button.wav");

		/// <summary>
		/// Accepts digits only.
		/// </summary>
		private Regex regex = new Regex("^\\d+$");

		/// <summary>
		/// com is the single port shared by every send and command method. It is reconfigured, not
		/// replaced, when another port is selected.
		/// </summary>
		private SerialPort com = new SerialPort();

		/// <summary>
		/// FlagIsComOpen is set to 1 after a successful open and to 0 when
		/// SerialPort_SelectedIndexChanged closes the port.
		/// </summary>
		private byte FlagIsComOpen = 0;

		/// <summary>
		/// Parameter holds the byte values that every send frame is packed from. The TextChanged
		/// handlers keep it in step with the boxes.
		/// </summary>
		private ParameterType_SoftServoB10CH Parameter = default(ParameterType_SoftServoB10CH);

		/// <summary>
		/// IsLoad is a countdown of TextChanged sends to suppress. Set to 3, for example, the next
		/// three channel updates change Parameter but send nothing, and the count reaches 0.
		/// </summary>
		private byte IsLoad = 0;

		public SoftServo_B10CH_EN()
		{
			this.InitializeComponent();
			// The height is fixed after InitializeComponent, so it overrides whatever height the
			// designer set.
			base.Height = 494;
		}

		private void SoftServo_B10CH_Load(object sender, EventArgs e)
		{
			// AutoSize is turned off first, because a text box with AutoSize on ignores the height
			// set next.
			this.Text_BaudRate.AutoSize = false;
			this.Text_BaudRate.Height = 18;
			this.Text_ID.AutoSize = false;
			this.Text_ID.Height = 18;
			this.Text_PWM_Cycle.AutoSize = false;
			this.Text_PWM_Cycle.Height = 18;
			this.Text_PWM_Min.AutoSize = false;
			this.Text_PWM_Min.Height = 18;
			this.Text_PWM_Max.AutoSize = false;
			this.Text_PWM_Max.Height = 18;
			this.Text_Index.Visible = false;
			this.Text_Delay.AutoSize = false;
			this.Text_Delay.Height = 18;
			this.Text_Delay.Visible = false;
			// Fills the port list once at load. SerialPort_Click rebuilds the list each time it is
			// opened.
			this.SerialPort.Items.Clear();
			string[] portNames = System.IO.Ports.SerialPort.GetPortNames();
			int i = 0;
			while (i < portNames.Length)
			{
				string item = portNames[i];
				this.SerialPort.Items.Add(item);
				i++;
			}
		}

		/// <summary>
		/// Closes any open port and rebuilds the list. It then disables every port-dependent
		/// control, Connect included, until a port is picked again.
		/// </summary>
		private void SerialPort_Click(object sender, EventArgs e)
		{
			if (this.com.IsOpen)
			{
				this.com.DiscardInBuffer();
				this.com.Close();
			}
			this.SerialPort.Items.Clear();
			string[] portNames = System.IO.Ports.SerialPort.GetPortNames();
			int i = 0;
			while (i < portNames.Length)
			{
				string item = portNames[i];
				this.SerialPort.Items.Add(item);
				i++;
			}
			this.Button_Connect.Enabled = false;
			this.Button_Factory.Enabled = false;
			this.Button_EEPSAV.Enabled = false;
			this.Button_Perform.Enabled = false;
			this.Button_ServoCDN.Enabled = false;
			this.Button_Send.Enabled = false;
			this.Button_SetID.Enabled = false;
			this.Button_Play.Enabled = false;
			this.HSB_BaudMode.Enabled = false;
			this.HSB_TransmitMode.Enabled = false;
			this.HSB_WriteMode.Enabled = false;
			this.HSB_SoftStart.Enabled = false;
			this.Text_PWM_Cycle.Enabled = false;
			this.Text_PWM_Min.Enabled = false;
			this.Text_PWM_Max.Enabled = false;
		}

		private void SerialPort_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Requires a port name and a baud rate between BaudRateMin and BaudRateMax.
			// Non-numeric baud text throws in Convert.ToInt32 before the range test.
			if (this.SerialPort.Text != string.Empty && Convert.ToInt32(this.Text_BaudRate.Text) >= SoftServo_B10CH_EN.BaudRateMin && Convert.ToInt32(this.Text_BaudRate.Text) <= SoftServo_B10CH_EN.BaudRateMax)
			{
				if (this.com.IsOpen)
				{
					this.com.DiscardInBuffer();
					this.com.Close();
					this.FlagIsComOpen = 0;
				}
				// The port is set to 8 data bits, no parity and one stop bit, with 4096-byte
				// buffers. These settings take effect on the Open call that follows.
				this.com.PortName = this.SerialPort.Text;
				this.com.BaudRate = Convert.ToInt32(this.Text_BaudRate.Text);
				this.com.DataBits = 8;
				this.com.Parity = Parity.None;
				this.com.StopBits = StopBits.One;
				this.com.ReadBufferSize = 4096;
				this.com.WriteBufferSize = 4096;
				try
				{
					this.com.Open();
					// Spins until IsOpen reports true. Only then is the stale input discarded and
					// Connect enabled.
					while (!this.com.IsOpen)
					{
					}
					this.com.DiscardInBuffer();
					this.FlagIsComOpen = 1;
					this.Button_Connect.Enabled = true;
				}
				catch
				{
					this.Messages.Text = "Serial Port '";
					this.Messages.Text += this.SerialPort.Text;
					this.Messages.Text += "' is already in use";
					// After a failed open the message names the port, and the selection is
					// cleared.
					this.SerialPort.SelectedIndex = -1;
				}
				// Integer division, plus a 100 ms floor. For example, 115200 baud gives 4 + 100 =
				// 104 ms and 9600 baud gives 48 + 100 = 148 ms. This runs even when the open
				// failed, using the baud rate already assigned.
				this.ReadDelay = 460800 / this.com.BaudRate + 100;
				this.WriteDelay = 460800 / this.com.BaudRate + 100;
				// Every control except Connect is disabled here whether or not the open succeeded.
				this.Button_Factory.Enabled = false;
				this.Button_EEPSAV.Enabled = false;
				this.Button_Perform.Enabled = false;
				this.Button_ServoCDN.Enabled = false;
				this.Button_Send.Enabled = false;
				this.Button_SetID.Enabled = false;
				this.Button_Play.Enabled = false;
				this.HSB_BaudMode.Enabled = false;
				this.HSB_TransmitMode.Enabled = false;
				this.HSB_WriteMode.Enabled = false;
				this.HSB_SoftStart.Enabled = false;
				this.Text_PWM_Cycle.Enabled = false;
				this.Text_PWM_Min.Enabled = false;
				this.Text_PWM_Max.Enabled = false;
			}
		}

		private void SoftServo_B10CH_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Stores the negative of the click point, widened by the frame border and caption
				// height. For example, e.X = 100 with a 4-pixel border gives -104.
				int num = -e.X - SystemInformation.FrameBorderSize.Width;
				int num2 = -e.Y - SystemInformation.CaptionHeight - SystemInformation.FrameBorderSize.Height;
				this.mouseOffset = new Point(num, num2);
				this.isMouseDown = true;
			}
		}

		private void SoftServo_B10CH_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.isMouseDown)
			{
				// Adds the stored offset to the screen cursor position. A cursor at screen x 600
				// with an offset of -104 puts the form at x 496.
				Point mousePosition = Control.MousePosition;
				mousePosition.Offset(this.mouseOffset.X, this.mouseOffset.Y);
				base.Location = mousePosition;
			}
		}

		private void SoftServo_B10CH_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.isMouseDown = false;
			}
		}

		private void Button_Minimize_Click(object sender, EventArgs e)
		{
			if (File.Exists(Application.StartupPath + "/button.wav"))
			{
				this.ButtonSound.Play();
			}
			base.WindowState = FormWindowState.Minimized;
		}

		private void Button_Close_Click(object sender, EventArgs e)
		{
			if (File.Exists(Application.StartupPath + "/button.wav"))
			{
				// Play runs asynchronously. The 500 ms sleep gives the sound time before the port
				// closes and the application exits.
				this.ButtonSound.Play();
				Thread.Sleep(500);
			}
			this.com.Close();
			base.Close();
			base.Dispose();
			Application.Exit();
		}

		private void Button_Return_Click(object sender, EventArgs e)
		{
			// Shows the home form first, then closes com and disposes this form.
			new HomeForm().Show();
			this.com.Close();
			this.com.Dispose();
			base.Close();
			base.Dispose();
		}

		/// <summary>
		/// While the pointer is over the bar, the bar holds focus and its backing panel turns
		/// white. MouseLeave hands focus to Banner and restores the green.
		/// </summary>
		private void HSB_PCH1_MouseEnter(object sender, EventArgs e)
		{
			this.HSB_PCH1.Focus();
			this.Back_PCH1.BackColor = Color.FromArgb(255, 255, 255);
		}

		private void HSB_PCH1_MouseLeave(object sender, EventArgs e)
		{
			this.Banner.Focus();
			this.Back_PCH1.BackColor = Color.FromArgb(85, 107, 47);
		}

		/// <summary>
		/// Writing the bar value into the text box raises Text_PCH1_TextChanged, and that handler
		/// validates and sends.
		/// </summary>
		private void HSB_PCH1_Scroll(object sender, ScrollEventArgs e)
		{
			this.Text_PCH1.ForeColor = Color.FromArgb(85, 107, 47);
			this.Text_PCH1.Text = Convert.ToString(this.HSB_PCH1.Value);
		}

		/// <summary>
		/// Sets the box to StopValue in red but parks the bar at MidValue, so the two no longer
		/// show the same number.
		/// </summary>
		private void Index_PCH1_Click(object sender, EventArgs e)
		{
			this.Text_PCH1.ForeColor = Color.FromArgb(230, 0, 0);
			this.Text_PCH1.Text = Convert.ToString((int)SoftServo_B10CH_EN.StopValue);
			this.HSB_PCH1.Value = SoftServo_B10CH_EN.MidValue;
		}

		/// <summary>
		/// Text that is not all digits, does not fit a short, or falls outside PosMin to PosMax is
		/// replaced by MidValue. That assignment raises this handler again with valid text, so one
		/// bad entry sends twice or uses up two IsLoad counts.
		/// </summary>
		private void Text_PCH1_TextChanged(object sender, EventArgs e)
		{
			if (!this.regex.IsMatch(this.Text_PCH1.Text) || !short.TryParse(this.Text_PCH1.Text, out _))
			{
				this.Text_PCH1.Text = Convert.ToString((int)SoftServo_B10CH_EN.MidValue);
			}
			else if (Convert.ToInt16(this.Text_PCH1.Text) < SoftServo_B10CH_EN.PosMin || Convert.ToInt16(this.Text_PCH1.Text) > SoftServo_B10CH_EN.PosMax)
			{
				this.Text_PCH1.Text = Convert.ToString((int)SoftServo_B10CH_EN.MidValue);
			}
			else
			{
				this.HSB_PCH1.Value = (int)Convert.ToInt16(this.Text_PCH1.Text);
			}
			// The "0" prefix lets empty text parse as 0. A value equal to PosMax turns red and
			// moves the bar back to MidValue.
			if (Convert.ToInt16("0" + this.Text_PCH1.Text) == SoftServo_B10CH_EN.PosMax)
			{
				this.Text_PCH1.ForeColor = Color.FromArgb(230, 0, 0);
				this.HSB_PCH1.Value = SoftServo_B10CH_EN.MidValue;
			}
			else
			{
				this.Text_PCH1.ForeColor = Color.FromArgb(85, 107, 47);
			}
			// Convert.ToByte throws above 255, so any accepted position must fit in a byte.
			this.Parameter.Channel1 = Convert.ToByte(this.Text_PCH1.Text);
			// While IsLoad is above zero, the count is decremented and the send is skipped.
			// Parameter is still updated.
			if (this.IsLoad != 0)
			{
				this.IsLoad -= 1;
				return;
			}
			this.SendDataBulk();
		}

		private void HSB_PCH2_MouseEnter(object sender, EventArgs e)
		{
			this.HSB_PCH2.Focus();
			this.Back_PCH2.BackColor = Color.FromArgb(255, 255, 255);
		}

		private void HSB_PCH2_MouseLeave(object sender, EventArgs e)
		{
			this.Banner.Focus();
			this.Back_PCH2.BackColor = Color.FromArgb(85, 107, 47);
		}

		private void HSB_PCH2_Scroll(object sender, ScrollEventArgs e)
		{
			this.Text_PCH2.ForeColor = Color.FromArgb(85, 107, 47);
			this.Text_PCH2.Text = Convert.ToString(this.HSB_PCH2.Value);
		}

		private void Index_PCH2_Click(object sender, EventArgs e)
		{
			this.Text_PCH2.ForeColor = Color.FromArgb(230, 0, 0);
			this.Text_PCH2.Text = Convert.ToString((int)SoftServo_B10CH_EN.StopValue);
			this.HSB_PCH2.Value = SoftServo_B10CH_EN.MidValue;
		}

		/// <summary>
		/// Same validation, IsLoad countdown and bulk send as channel 1, writing
		/// Parameter.Channel2.
		/// </summary>
		private void Text_PCH2_TextChanged(object sender, EventArgs e)
		{
			if (!this.regex.IsMatch(this.Text_PCH2.Text) || !short.TryParse(this.Text_PCH2.Text, out _))
			{
				this.Text_PCH2.Text = Convert.ToString((int)SoftServo_B10CH_EN.MidValue);
			}
			else if (Convert.ToInt16(this.Text_PCH2.Text) < SoftServo_B10CH_EN.PosMin || Convert.ToInt16(this.Text_PCH2.Text) > SoftServo_B10CH_EN.PosMax)
			{
				this.Text_PCH2.Text = Convert.ToString((int)SoftServo_B10CH_EN.MidValue);
			}
			else
			{
				this.HSB_PCH2.Value = (int)Convert.ToInt16(this.Text_PCH2.Text);
			}
			if (Convert.ToInt16("0" + this.Text_PCH2.Text) == SoftServo_B10CH_EN.PosMax)
			{
				this.Text_PCH2.ForeColor = Color.FromArgb(230, 0, 0);
				this.HSB_PCH2.Value = SoftServo_B10CH_EN.MidValue;
			}
			else
			{
				this.Text_PCH2.ForeColor = Color.FromArgb(85, 107, 47);
			}
			this.Parameter.Channel2 = Convert.ToByte(this.Text_PCH2.Text);
			if (this.IsLoad != 0)
			{
				this.IsLoad -= 1;
				return;
			}
			this.SendDataBulk();
		}

		private void HSB_PCH3_MouseEnter(object sender, EventArgs e)
		{
			this.HSB_PCH3.Focus();
			this.Back_PCH3.BackColor = Color.FromArgb(255, 255, 255);
		}

		private void HSB_PCH3_MouseLeave(object sender, EventArgs e)
		{
			this.Banner.Focus();
			this.Back_PCH3.BackColor = Color.FromArgb(85, 107, 47);
		}

		private void HSB_PCH3_Scroll(object sender, ScrollEventArgs e)
		{
			this.Text_PCH3.ForeColor = Color.FromArgb(85, 107, 47);
			this.Text_PCH3.Text = Convert.ToString(this.HSB_PCH3.Value);
		}

		private void Index_PCH3_Click(object sender, EventArgs e)
		{
			this.Text_PCH3.ForeColor = Color.FromArgb(230, 0, 0);
			this.Text_PCH3.Text = Convert.ToString((int)SoftServo_B10CH_EN.StopValue);
			this.HSB_PCH3.Value = SoftServo_B10CH_EN.MidValue;
		}

		/// <summary>
		/// Same validation, IsLoad countdown and bulk send as channel 1, writing
		/// Parameter.Channel3.
		/// </summary>
		private void Text_PCH3_TextChanged(object sender, EventArgs e)
		{
			if (!this.regex.IsMatch(this.Text_PCH3.Text) || !short.TryParse(this.Text_PCH3.Text, out _))
			{
				this.Text_PCH3.Text = Convert.ToString((int)SoftServo_B10CH_EN.MidValue);
			}
			else if (Convert.ToInt16(this.Text_PCH3.Text) < SoftServo_B10CH_EN.PosMin || Convert.ToInt16(this.Text_PCH3.Text) > SoftServo_B10CH_EN.PosMax)
			{
				this.Text_PCH3.Text = Convert.ToString((int)SoftServo_B10CH_EN.MidValue);
			}
			else
			{
				this.HSB_PCH3.Value = (int)Convert.ToInt16(this.Text_PCH3.Text);
			}
			if (Convert.ToInt16("0" + this.Text_PCH3.Text) == SoftServo_B10CH_EN.PosMax)
			{
				this.Text_PCH3.ForeColor = Color.FromArgb(230, 0, 0);
				this.HSB_PCH3.Value = SoftServo_B10CH_EN.MidValue;
			}
			else
			{
				this.Text_PCH3.ForeColor = Color.FromArgb(85, 107, 47);
			}
			this.Parameter.Channel3 = Convert.ToByte(this.Text_PCH3.Text);
			if (this.IsLoad != 0)
			{
				this.IsLoad -= 1;
				return;
			}
			this.SendDataBulk();
		}

		private void HSB_PCH4_MouseEnter(object sender, EventArgs e)
		{
			this.HSB_PCH4.Focus();
			this.Back_PCH4.BackColor = Color.FromArgb(255, 255, 255);
		}

		private void HSB_PCH4_MouseLeave(object sender, EventArgs e)
		{
			this.Banner.Focus();
			this.Back_PCH4.BackColor = Color.FromArgb(85, 107, 47);
		}

		private void HSB_PCH4_Scroll(object sender, ScrollEventArgs e)
		{
			this.Text_PCH4.ForeColor = Color.FromArgb(85, 107, 47);
			this.Text_PCH4.Text = Convert.ToString(this.HSB_PCH4.Value);
		}

		/// <summary>
		/// Same as channel 1: the box shows StopValue in red while the bar is set to MidValue.
		/// </summary>
		private void Index_PCH4_Click(object sender, EventArgs e)
		{
			this.Text_PCH4.ForeColor = Color.FromArgb(230, 0, 0);
			this.Text_PCH4.Text = Convert.ToString((int)SoftServo_B10CH_EN.StopValue);
			this.HSB_PCH4.Value = SoftServo_B10CH_EN.MidValue;
		}
	}
}
