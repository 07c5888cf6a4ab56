/*
 * A Windows Forms window that drives a board over one shared serial port and resets its controls
 * when that link goes away. Each command frame starts with two 0xFF bytes, then the board address
 * shifted left with a read/write flag in bit 0, a length byte, the payload and a checksum. The
 * checksum is 0xFF minus the low byte of the sum of every byte from the address onward. Selecting
 * a port opens com and sets ReadDelay. The command methods depend on both: they write a frame,
 * poll until the reply length stops growing, and accept only a 7-byte reply whose checksum and
 * echoed byte match. Port list clicks, device removal and the close, minimize and return buttons
 * disable the controls, clear the fields or release com.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.Media;
using System.Windows;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ZenvoVel
{

	public partial class Booster_B24V2A5_CN : System.Windows.Forms.Form
	{

		/// <summary>
		/// Adds the minimize-box bit to the window style at creation, so the system treats the
		/// window as minimizable.
		/// </summary>
		protected override CreateParams CreateParams{
			get{
				CreateParams cp = base.CreateParams;
				cp.Style |= 0x00020000;		// WS_MINIMIZEBOX
				return cp;
			}
		}

		protected override void WndProc(ref Message m)
		{

			// On SC_CLOSE the message is not passed to base.WndProc, so the normal close path
			// never runs and Application.Exit ends the whole program instead.
			if(m.Msg == 0x112 && (int)m.WParam == 0xF060)		// WM_SYSCOMMAND	&		//SC_CLOSE
			{
				Application.Exit();
			}
			else
			{
				if(m.Msg == 0x219)									// WM_DEVICECHANGE
				{
					// Only the remove-complete notification is handled here; device arrival and
					// every other WM_DEVICECHANGE code fall through to base unchanged.
					if(m.WParam.ToInt32() == 0x8004 /*DBT_DEVICEREMOVECOMPLETE*/)
					{
						// The reset runs only when com reports itself closed; while the port is
						// still open, a device removal leaves the form as it is.
						if(!com.IsOpen)
						{
							CBox_SerialPort.Text = "";
							CBox_SerialPort.Items.Clear();
							com.Close();
							com.Dispose();
							Button_Connect.Enabled		= false;
							Button_Factory.Enabled		= false;
							Button_EEPSAV.Enabled		= false;
							Button_Action.Enabled		= false;
							Button_Send.Enabled			= false;
							Button_SetID.Enabled		= false;
							Button_ErrGet.Enabled		= false;
							Button_ErrClear.Enabled		= false;
							HSB_BaudMode.Enabled		= false;
							HSB_WriteMode.Enabled		= false;
							HSB_OverCurDet.Enabled		= false;
							HSB_AutoStart.Enabled		= false;
							HSB_CmdContinuous.Enabled	= false;
							Text_Acc.Enabled			= false;
							Text_Acc.Text				= "";
							Text_Dec.Enabled			= false;
							Text_Dec.Text				= "";
							Text_Amount.Enabled			= false;
							Text_Amount.Text			= "";
							HSB_Velocity.Enabled		= false;
							Button_NormalStop.Enabled	= false;
							Button_FastBreak.Enabled	= false;
							Button_CoastStop.Enabled	= false;
							CH_VCA.Enabled				= false;
							CH_VCA.Checked				= false;
							CH_VCB.Enabled				= false;
							CH_VCB.Checked				= false;
							CH_VCAB.Enabled				= false;
							CH_VCAB.Checked				= false;
							CBox_SerialPort.SelectedIndex=-1;
							CBox_ControlMode.SelectedIndex=-1;
							Text_PresentT.Text			= "";
							Text_PresentV.Text			= "";
							Text_HardWare.Text			= "";
							Text_SoftWare.Text			= "";
							Text_LimitedT.Text			= "";
							Text_UnderV.Text			= "";
							Text_OverV.Text				= "";
							CBox_LimitedIA.SelectedIndex= -1;
							Text_TimeoutIA.Text			= "";
							CBox_LimitedIB.SelectedIndex= -1;
							Text_TimeoutIB.Text			= "";
							CBox_LimitedIAB.SelectedIndex= -1;
							Text_TimeoutIAB.Text		= "";
							CBox_SerialPort.Focus();
							// Tells the user, in Chinese, to check that the communication cable is
							// firmly connected.
							Messages.Text				= "请确认通讯线缆是否可靠连接";
						}
					}
				}

				// Every message except SC_CLOSE reaches the base handler, including the
				// device-change message handled above.
				base.WndProc(ref m);
			}
		}

		private void Booster_B24V2A5_CN_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// The offset is the negative of the click point inside the client area, widened by
				// the frame border and caption. Adding it to the screen cursor position gives the
				// window's top-left corner. Example: a click at (50,10) with a border of 4 and a
				// caption of 23 gives (-54,-37).
				int xOffset = -e.X - SystemInformation.FrameBorderSize.Width;
				int yOffset = -e.Y - SystemInformation.CaptionHeight - SystemInformation.FrameBorderSize.Height;
				mouseOffset = new Point(xOffset, yOffset);
				isMouseDown = true;
			}
		}

		private void Booster_B24V2A5_CN_MouseMove(object sender, MouseEventArgs e)
		{
			if (isMouseDown)
			{
				// Continuing the example, a cursor at screen (300,200) moves the window to
				// (246,163), so the grabbed point stays under the cursor.
				Point mousePos = Control.MousePosition;
				mousePos.Offset(mouseOffset.X, mouseOffset.Y);
				Location = mousePos;
			}
		}

		private void Booster_B24V2A5_CN_MouseUp(object sender, MouseEventArgs e)
		{
			// Only a left release ends the drag, matching the left-only press in MouseDown.
			if (e.Button == MouseButtons.Left)
			{
				isMouseDown = false;
			}
		}

		Point				mouseOffset;
		bool				isMouseDown;
		/// <summary>
		/// Milliseconds slept between polls while waiting for a reply. It is set from the baud rate
		/// when a port is selected, so it stays 0 until then.
		/// </summary>
		int					ReadDelay;
		int					WriteDelay;

		SoundPlayer	SlipSound = new SoundPlayer(ZenvoVel.Properties.Resources.SlipSound);
		SoundPlayer	WarnSound = new SoundPlayer(ZenvoVel.Properties.Resources.WarnSound);
		/// <summary>
		/// Loaded from a file beside the executable. The button handlers check that the file exists
		/// before playing it.
		/// </summary>
		SoundPlayer	ButtonSound = new SoundPlayer(Application.StartupPath + "/button.wav");

		/// <summary>
		/// Accepts digits only, such as "12". It rejects a sign or a decimal point, such as "-12"
		/// or "3.5", which the conversions that follow could not parse.
		/// </summary>
		Regex				regex = new Regex("^\\d+$");
		/// <summary>
		/// The single port shared by every command method and handler. Handlers close and reopen
		/// it, and device removal disposes it.
		/// </summary>
		System.IO.Ports.SerialPort	com = new System.IO.Ports.SerialPort();		
		/// <summary>
		/// Set to 1 after a successful open and back to 0 when an open port is closed before
		/// reopening.
		/// </summary>
		byte				FlagIsComOpen = 0;
		ParameterType_BoosterBxxV2A5	Parameter = new ParameterType_BoosterBxxV2A5();

		ushort				FlashCountA				= 0;
		ushort				FlashCountB				= 0;
		ushort				FlashCountAB			= 0;
		int					FlashIntervalA			= 40;
		int					FlashIntervalB			= 40;
		int					FlashIntervalAB			= 40;
		UInt32				TimeoutCmdSend			= 0;
		ushort				ErrorWord				= 0;

		/// <summary>
		/// Sends a two-byte command frame and returns 0x00 for success or 0xFF for failure.
		/// Commands SPID_FC, SPID_EE and SPID_RS are not confirmed, so they return 0x00 right after
		/// the write. Other commands are followed by an HPID query, and they succeed only when a
		/// 7-byte reply passes its checksum and its sixth byte equals the checksum of the command
		/// frame.
		/// </summary>
		private byte CommandSendCommon(byte addr, byte cmd)
		{
			// Seven bytes so the same buffer can hold the 7-byte reply. The outgoing frame uses
			// only six.
			byte[]				Buff						= new byte[7];
			int					time						= 0;
			byte				temp						= 0;

			Buff[0]											= 0xFF;
			Buff[1]											= 0xFF;
			// Example: address 5 gives 0x0A. Convert.ToByte throws OverflowException when the
			// address is above 127, because the shifted value no longer fits a byte.
			Buff[2]											= Convert.ToByte(((addr)<<1)+BIT_WRITE);	// WRITE
			Buff[3]											= 0x02;	
			Buff[4]											= cmd;		// Data
			// The modulo keeps the low byte so the subtraction stays in 0..255. Example: address 1
			// and cmd 0x7F sum to 0x02+0x02+0x7F = 0x83, and 0xFF-0x83 = 0x7C. temp keeps this
			// value for comparison with the reply.
			temp											= (byte)((0xFF - ((Convert.ToUInt16(Buff[2])+Convert.ToUInt16(Buff[3])+Convert.ToUInt16(Buff[4]))%0x100)));
			Buff[5]											= temp;

			com.Write(Buff, 0, 6);
			if((cmd != SPID_FC) && (cmd != SPID_EE) && (cmd != SPID_RS))
			{
				if(cmd == SPID_BB)
				{
					// SPID_BB alone waits 500 ms before the confirming query is sent.
					Thread.Sleep(500);
				}

				Buff[0]										= 0xFF;
				Buff[1]										= 0xFF;
				Buff[2]										= Convert.ToByte(((addr)<<1)+BIT_WRITE);	// WRITE
				Buff[3]										= 0x02;	
				Buff[4]										= HPID;		// Data
				// Writes the query checksum straight into Buff[5] and leaves temp unchanged, so
				// the reply is checked against the command frame's checksum, not the query's.
				Buff[5]										= (byte)((0xFF - ((Convert.ToUInt16(Buff[2])+Convert.ToUInt16(Buff[3])+Convert.ToUInt16(Buff[4]))%0x100)));

				// Clearing stale input first means only bytes that answer this query count toward
				// the reply length.
				com.DiscardInBuffer();
				com.Write(Buff, 0, 6);
				Thread.Sleep(ReadDelay);
				// Polls until BytesToRead is the same on two reads one ReadDelay apart. If nothing
				// has arrived after the first sleep, the loop ends at once with time 0. A 7-byte
				// reply ends the loop after one more sleep, when 7 equals 7.
				for(time=0;time!=com.BytesToRead;)
				{
					time									= com.BytesToRead;
					Thread.Sleep(ReadDelay);
				}
				// Any reply length other than exactly 7, shorter or longer, is treated as failure
				// and the input buffer is discarded.
				if(time == 7)
				{
					Buff[0]									= Convert.ToByte(com.ReadByte());	// Header
					Buff[1]									= Convert.ToByte(com.ReadByte());	// Header
					Buff[2]									= Convert.ToByte(com.ReadByte());	// RADDR
					Buff[3]									= Convert.ToByte(com.ReadByte());	// DLEN
					Buff[4]									= Convert.ToByte(com.ReadByte());	// SPID
					Buff[5]									= Convert.ToByte(com.ReadByte());	// CMD
					Buff[6]									= Convert.ToByte(com.ReadByte());	// CS
					com.DiscardInBuffer();
					// The reply checksum covers bytes 2 to 5, built the same way as on the
					// outgoing frame.
					if(Buff[6] == Convert.ToByte(0xFF-(Convert.ToByte((Convert.ToUInt16(Buff[2])+Convert.ToUInt16(Buff[3])+Convert.ToUInt16(Buff[4])+Convert.ToUInt16(Buff[5]))%0x100))))
					{
						if(Buff[5] == temp)
						{
							return 0x00;
						}
					}
					// Reached when the checksum fails or the echoed byte differs. Both mean
					// failure.
					return 0xFF;
				}
				else
				{
					com.DiscardInBuffer();
					return 0xFF;
				}
			}
			return 0x00;
		}

		/// <summary>
		/// Writes one register and then reads it back. It returns 0x00 only when the 7-byte read
		/// reply passes its checksum and carries the same data byte that was written. Otherwise it
		/// returns 0xFF. Unlike CommandSendCommon, the echo is compared with the data, not with a
		/// checksum.
		/// </summary>
		private byte CommandSetReg(byte addr, byte reg, byte data)
		{
			byte[]				Buff						= new byte[7];
			int					time						= 0;
			byte				temp						= 0;

			Buff[0]											= 0xFF;
			Buff[1]											= 0xFF;
			Buff[2]											= Convert.ToByte(((addr)<<1)+BIT_WRITE);	// WRITE
			// Length 3 covers the length byte itself, the register address and the data byte, as
			// the checksum sums exactly those three plus the address byte.
			Buff[3]											= 0x03;	
			Buff[4]											= reg;		// Address
			Buff[5]											= data;		// Data
			temp											= (byte)((0xFF - ((Convert.ToUInt16(Buff[2])+Convert.ToUInt16(Buff[3])+Convert.ToUInt16(Buff[4])+Convert.ToUInt16(Buff[5]))%0x100)));
			Buff[6]											= temp;

			com.Write(Buff, 0, 7);

			Buff[0]											= 0xFF;
			Buff[1]											= 0xFF;
			// Setting the read bit makes the low bit 1. Example: address 1 gives 0x03 here and
			// 0x02 on the write above.
			Buff[2]											= Convert.ToByte(((addr)<<1)+BIT_READ);	// READ
			Buff[3]											= 0x03;	
			Buff[4]											= reg;		// Address
			// Asks for one byte back, the register value, which lands in reply byte 5.
			Buff[5]											= 0x01;		// Size
			temp											= (byte)((0xFF - ((Convert.ToUInt16(Buff[2])+Convert.ToUInt16(Buff[3])+Convert.ToUInt16(Buff[4])+Convert.ToUInt16(Buff[5]))%0x100)));
			Buff[6]											= temp;

			com.DiscardInBuffer();
			com.Write(Buff, 0, 7);
			Thread.Sleep(ReadDelay);
			for(time=0;time!=com.BytesToRead;)
			{
				time										= com.BytesToRead;
				Thread.Sleep(ReadDelay);
			}
			if(time == 7)
			{
				Buff[0]										= Convert.ToByte(com.ReadByte());	// Header
				Buff[1]										= Convert.ToByte(com.ReadByte());	// Header
				Buff[2]										= Convert.ToByte(com.ReadByte());	// RADDR
				Buff[3]										= Convert.ToByte(com.ReadByte());	// DLEN
				Buff[4]										= Convert.ToByte(com.ReadByte());	// Address
				Buff[5]										= Convert.ToByte(com.ReadByte());	// Data
				Buff[6]										= Convert.ToByte(com.ReadByte());	// CS
				com.DiscardInBuffer();
				if(Buff[6] == Convert.ToByte(0xFF-(Convert.ToByte((Convert.ToUInt16(Buff[2])+Convert.ToUInt16(Buff[3])+Convert.ToUInt16(Buff[4])+Convert.ToUInt16(Buff[5]))%0x100))))
				{
					if(Buff[5] == data)
					{
						return 0x00;
					}
				}
				return 0xFF;
			}
			else
			{
				com.DiscardInBuffer();
				return 0xFF;
			}
		}

		/// <summary>
		/// Sends the new ID from Text_ID to register 0x07 at address byte 0, then sends an HPID
		/// query to the same address. It returns 0x00 only when a 7-byte reply passes its checksum
		/// and its sixth byte equals the checksum of the ID frame.
		/// </summary>
		private byte CommandSendSetID()
		{
			byte[]				Buff						= new byte[7];
			int					time						= 0;
			byte				temp						= 0;

			Buff[0]											= 0xFF;
			Buff[1]											= 0xFF;
			// With no address shifted in, this byte is 0, the write flag alone.
			Buff[2]											= BIT_WRITE;	// WRITE
			Buff[3]											= 0x03;	
			Buff[4]											= 0x07;
			// Convert.ToByte throws FormatException on text that is not a number and
			// OverflowException above 255. It is not limited to IdMax here.
			Buff[5]											= Convert.ToByte(Text_ID.Text);		// New Board ID
			temp											= (byte)((0xFF - ((Convert.ToUInt16(Buff[2])+Convert.ToUInt16(Buff[3])+Convert.ToUInt16(Buff[4])+Convert.ToUInt16(Buff[5]))%0x100)));
			Buff[6]											= temp;

			com.Write(Buff, 0, 7);

			Buff[0]											= 0xFF;
			Buff[1]											= 0xFF;
			Buff[2]											= BIT_WRITE;	// WRITE
			Buff[3]											= 0x02;	
			Buff[4]											= HPID;		// Data
			// As in CommandSendCommon, temp still holds the first frame's checksum, and the echo
			// is checked against it.
			Buff[5]											= (byte)((0xFF - ((Convert.ToUInt16(Buff[2])+Convert.ToUInt16(Buff[3])+Convert.ToUInt16(Buff[4]))%0x100)));

			com.DiscardInBuffer();
			com.Write(Buff, 0, 6);
			Thread.Sleep(ReadDelay);
			for(time=0;time!=com.BytesToRead;)
			{
				time										= com.BytesToRead;
				Thread.Sleep(ReadDelay);
			}
			if(time == 7)
			{
				Buff[0]										= Convert.ToByte(com.ReadByte());	// Header
				Buff[1]										= Convert.ToByte(com.ReadByte());	// Header
				Buff[2]										= Convert.ToByte(com.ReadByte());	// RADDR
				Buff[3]										= Convert.ToByte(com.ReadByte());	// DLEN
				Buff[4]										= Convert.ToByte(com.ReadByte());	// CMD
				Buff[5]										= Convert.ToByte(com.ReadByte());	// DATA
				Buff[6]										= Convert.ToByte(com.ReadByte());	// CS
				com.DiscardInBuffer();
				if(Buff[6] == Convert.ToByte(0xFF-(Convert.ToByte((Convert.ToUInt16(Buff[2])+Convert.ToUInt16(Buff[3])+Convert.ToUInt16(Buff[4])+Convert.ToUInt16(Buff[5]))%0x100))))
				{
					if(Buff[5] == temp)
					{
						return 0x00;
					}
				}
				return 0xFF;
			}
			else
			{
				com.DiscardInBuffer();
				return 0xFF;
			}
		}

		private System.Windows.Forms.Label Banner;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton CH_VCAB;
		private System.Windows.Forms.RadioButton CH_VCB;
		private System.Windows.Forms.RadioButton CH_VCA;
		private System.Windows.Forms.Button Button_CoastStop;
		private System.Windows.Forms.Button Button_FastBreak;
		private System.Windows.Forms.Button Button_NormalStop;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox Text_Amount;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.HScrollBar HSB_Velocity;
		private System.Windows.Forms.Label Back_Amount;
		private System.Windows.Forms.TextBox Text_Dec;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label Back_Dec;
		private System.Windows.Forms.TextBox Text_Acc;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label Back_Acc;
		private System.Windows.Forms.Label Back_Velocity;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label Messages;
		private System.Windows.Forms.Button Button_Return;
		private System.Windows.Forms.Button Button_Close;
		private System.Windows.Forms.Button Button_Minimize;
		private System.Windows.Forms.Label Text_PresentV;
		private System.Windows.Forms.Label Text_PresentT;
		private System.Windows.Forms.TextBox Text_AutoStart;
		private System.Windows.Forms.TextBox Text_OverCurDet;
		private System.Windows.Forms.Label Back_WriteMode_No;
		private System.Windows.Forms.ComboBox CBox_ControlMode;
		private System.Windows.Forms.Label Back_WriteMode_Yes;
		private System.Windows.Forms.Label Back_TransmitMode_No;
		private System.Windows.Forms.HScrollBar HSB_AutoStart;
		private System.Windows.Forms.Label Back_ControlMode;
		private System.Windows.Forms.Label Back_AutoStart;
		private System.Windows.Forms.Label Back_TransmitMode_Yes;
		private System.Windows.Forms.HScrollBar HSB_OverCurDet;
		private System.Windows.Forms.Label Back_OverCurDet;
		private System.Windows.Forms.Label label70;
		private System.Windows.Forms.Label label72;
		private System.Windows.Forms.Label label73;
		private System.Windows.Forms.Label label75;
		private System.Windows.Forms.Button Button_Send;
		private System.Windows.Forms.Button Button_Connect;
		private System.Windows.Forms.Button Button_EEPSAV;
		private System.Windows.Forms.Button Button_Action;
		private System.Windows.Forms.Button Button_Factory;
		private System.Windows.Forms.TextBox Text_WriteMode;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.HScrollBar HSB_WriteMode;
		private System.Windows.Forms.Label Back_WriteMode;
		private System.Windows.Forms.Label Text_SoftWare;
		private System.Windows.Forms.Label label57;
		private System.Windows.Forms.Label Text_HardWare;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.Button Button_SetID;
		private System.Windows.Forms.TextBox Text_ID;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.Label Back_ID;
		private System.Windows.Forms.TextBox Text_BaudMode;
		private System.Windows.Forms.Label label62;
		private System.Windows.Forms.Label label63;
		private System.Windows.Forms.HScrollBar HSB_BaudMode;
		private System.Windows.Forms.Label Back_BaudMode;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.TextBox Text_BaudRate;
		private System.Windows.Forms.Label Back_BaudRate;
		private System.Windows.Forms.ComboBox CBox_SerialPort;
		private System.Windows.Forms.Label Back_SerialPort;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.TextBox Text_TimeoutIAB;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label Back_TimeoutIAB;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.TextBox Text_TimeoutIB;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label Back_TimeoutIB;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.TextBox Text_TimeoutIA;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Label Back_TimeoutIA;
		private System.Windows.Forms.Label Back_LimitedIAB;
		private System.Windows.Forms.Label Back_LimitedIB;
		private System.Windows.Forms.Label Back_LimitedIA;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox Text_OverV;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label Back_OverV;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox Text_UnderV;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label Back_UnderV;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox Text_LimitedT;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label Back_LimitedT;
		private System.Windows.Forms.TextBox Text_CmdContinuous;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.HScrollBar HSB_CmdContinuous;
		private System.Windows.Forms.Label Back_CmdContinuous;
		private System.Windows.Forms.ComboBox CBox_LimitedIA;
		private System.Windows.Forms.ComboBox CBox_LimitedIB;
		private System.Windows.Forms.ComboBox CBox_LimitedIAB;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Timer Timer_FlashA;
		private System.Windows.Forms.Timer Timer_FlashB;
		private System.Windows.Forms.Button Button_ErrClear;
		private System.Windows.Forms.Timer Timer_FlashAB;
		private System.Windows.Forms.Label LED_Tx;
		private System.Windows.Forms.Label LED_Error;
		private System.Windows.Forms.Label LED_Rev;
		private System.Windows.Forms.Label LED_Rx;
		private System.Windows.Forms.Button Button_ErrGet;
		private System.Windows.Forms.Label Sketch_B;
		private System.Windows.Forms.Label Sketch_A;
		private System.Windows.Forms.Label Sketch_AB;
		private System.Windows.Forms.Label Sketch;
		private System.Windows.Forms.Label RegAddress;

		public Booster_B24V2A5_CN()
		{
			InitializeComponent();
		}

		private void Booster_B24V2A5_CN_Load(object sender, System.EventArgs e)
		{
			// All three channel velocities start at VELOCITY_COAST, the same value the port-list
			// click handler restores.
			Parameter.VelocityA				= VELOCITY_COAST;
			Parameter.VelocityB				= VELOCITY_COAST;
			Parameter.VelocityAB			= VELOCITY_COAST;
			// AutoSize is turned off first so the fixed 18-pixel height sticks.
			Text_Acc.AutoSize				= false;	
			Text_Acc.Height 				= 18;
			Text_Dec.AutoSize 				= false; 
			Text_Dec.Height 				= 18;
			Text_Amount.AutoSize 			= false; 
			Text_Amount.Height 				= 18;
			Text_BaudRate.AutoSize 			= false; 
			Text_BaudRate.Height 			= 18;
			Text_ID.AutoSize 				= false; 
			Text_ID.Height 					= 18;
			Text_LimitedT.AutoSize 			= false; 
			Text_LimitedT.Height 			= 18;
			Text_UnderV.AutoSize 			= false; 
			Text_UnderV.Height 				= 18;
			Text_OverV.AutoSize 			= false; 
			Text_OverV.Height 				= 18;
			Text_TimeoutIA.AutoSize 		= false; 
			Text_TimeoutIA.Height 			= 18;
			Text_TimeoutIB.AutoSize 		= false; 
			Text_TimeoutIB.Height 			= 18;
			Text_TimeoutIAB.AutoSize 		= false; 
			Text_TimeoutIAB.Height 			= 18;

			CBox_SerialPort.Items.Clear();
			// Lists the port names the system reports at load time. The list is refreshed only
			// when the user clicks the port box.
			string[] com_list = System.IO.Ports.SerialPort.GetPortNames();
			for(int i=0;i<com_list.Length;i++)
			{
				string temp_com = com_list[i];
				CBox_SerialPort.Items.Add(temp_com);
			}
		}

		/// <summary>
		/// Clicking the port list drops any open connection, rebuilds the port list, disables every
		/// control that needs a board, clears all read-back fields and sets the velocities back to
		/// coast. The user then has to pick a port and connect again.
		/// </summary>
		private void CBox_SerialPort_Click(object sender, System.EventArgs e)
		{
			if(com.IsOpen)
			{
				com.DiscardInBuffer();
				com.Close();
			}

			CBox_SerialPort.Items.Clear();
			string[] com_list = System.IO.Ports.SerialPort.GetPortNames();
			for(int i=0;i<com_list.Length;i++)
			{
				string temp_com = com_list[i];
				CBox_SerialPort.Items.Add(temp_com);
			}
			Button_Connect.Enabled		= false;
			Button_Factory.Enabled		= false;
			Button_EEPSAV.Enabled		= false;
			Button_Action.Enabled		= false;
			Button_Send.Enabled			= false;
			Button_SetID.Enabled		= false;
			Button_ErrGet.Enabled		= false;
			Button_ErrClear.Enabled		= false;
			HSB_BaudMode.Enabled		= false;
			HSB_WriteMode.Enabled		= false;
			HSB_OverCurDet.Enabled		= false;
			HSB_AutoStart.Enabled		= false;
			HSB_CmdContinuous.Enabled	= false;
			Text_Acc.Enabled			= false;
			Text_Acc.Text				= "";
			Text_Dec.Enabled			= false;
			Text_Dec.Text				= "";
			Text_Amount.Enabled			= false;
			Text_Amount.Text			= "";
			HSB_Velocity.Enabled		= false;
			Button_NormalStop.Enabled	= false;
			Button_FastBreak.Enabled	= false;
			Button_CoastStop.Enabled	= false;
			CH_VCA.Enabled				= false;
			CH_VCA.Checked				= false;
			CH_VCB.Enabled				= false;
			CH_VCB.Checked				= false;
			CH_VCAB.Enabled				= false;
			CH_VCAB.Checked				= false;
			CBox_SerialPort.SelectedIndex=-1;
			CBox_ControlMode.SelectedIndex=-1;
			Text_PresentT.Text			= "";
			Text_PresentV.Text			= "";
			Text_HardWare.Text			= "";
			Text_SoftWare.Text			= "";
			Text_LimitedT.Text			= "";
			Text_UnderV.Text			= "";
			Text_OverV.Text				= "";
			CBox_LimitedIA.SelectedIndex= -1;
			Text_TimeoutIA.Text			= "";
			CBox_LimitedIB.SelectedIndex= -1;
			Text_TimeoutIB.Text			= "";
			CBox_LimitedIAB.SelectedIndex= -1;
			Text_TimeoutIAB.Text		= "";
			Parameter.VelocityA			= VELOCITY_COAST;
			Parameter.VelocityB			= VELOCITY_COAST;
			Parameter.VelocityAB		= VELOCITY_COAST;
			CBox_SerialPort.Focus();
		}

		private void CBox_SerialPort_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Returns when the box text is empty. This covers the resets that clear the text and
			// then set SelectedIndex to -1, which can raise this handler again.
			if(CBox_SerialPort.Text != string.Empty)
			{
				// Convert.ToInt32 throws FormatException if the baud rate text is not a number. A
				// number outside 1200..115200 makes the whole handler do nothing.
				if((Convert.ToInt32(Text_BaudRate.Text) >= BaudRateMin) && (Convert.ToInt32(Text_BaudRate.Text) <= BaudRateMax))
				{
					if(com.IsOpen)
					{
						com.DiscardInBuffer();
						com.Close();
						FlagIsComOpen			= 0;
					}
					com.PortName				= CBox_SerialPort.Text;
					com.BaudRate				= Convert.ToInt32(Text_BaudRate.Text);
					com.DataBits				= 8;
					com.Parity					= System.IO.Ports.Parity.None;
					com.StopBits				= System.IO.Ports.StopBits.One;
					com.ReadBufferSize			= 4096;
					com.WriteBufferSize			= 4096;

					try
					{
						com.Open();
						while(!com.IsOpen){};
						com.DiscardInBuffer();
						FlagIsComOpen			= 1;
						Button_Connect.Enabled	= true;
					}
					catch
					{
						// Shown for any failure to open, not only a port in use. The message says,
						// in Chinese, that the named port is already occupied. Clearing the
						// selection afterwards raises this handler again with empty text.
						Messages.Text			= "串行端口“";
						Messages.Text			+= CBox_SerialPort.Text;
						Messages.Text			+= "”已被占用";
						CBox_SerialPort.SelectedIndex= -1;
					}
					// Gives a longer wait at lower speeds. At 115200 baud it is 460800/115200+100
					// = 104 ms, and at 1200 baud 384+100 = 484 ms. It runs even after a failed
					// open, using the baud rate already assigned.
					ReadDelay					= (460800 / com.BaudRate) + 100;
					WriteDelay					= (460800 / com.BaudRate) + 100;
					// After a port change only Connect can be enabled. Every other board action
					// stays off until a connection is made again.
					Button_Factory.Enabled		= false;
					Button_EEPSAV.Enabled		= false;
					Button_Action.Enabled		= false;
					Button_Send.Enabled			= false;
					Button_SetID.Enabled		= false;
					Button_ErrGet.Enabled		= false;
					Button_ErrClear.Enabled		= false;
					HSB_BaudMode.Enabled		= false;
					HSB_WriteMode.Enabled		= false;
					HSB_OverCurDet.Enabled		= false;
					HSB_AutoStart.Enabled		= false;
					HSB_CmdContinuous.Enabled	= false;
				}
			}
		}

		private void Button_Minimize_Click(object sender, System.EventArgs e)
		{
			if(File.Exists(Application.StartupPath + "/button.wav"))
			{
				// Play is tried only when the sound file is present.
				ButtonSound.Play();
			}
			WindowState								= FormWindowState.Minimized;
		}

		private void Button_Close_Click(object sender, System.EventArgs e)
		{
			if(File.Exists(Application.StartupPath + "/button.wav"))
			{
				ButtonSound.Play();
				// The 500 ms pause gives the sound time to play before the program exits.
				Thread.Sleep(500);
			}
			// The port is closed before the form so the device is released even as the application
			// shuts down.
			com.Close();
			Close();
			Dispose();
			Application.Exit();
		}

		private void Button_Return_Click(object sender, System.EventArgs e)
		{
			// The home form is shown before this one closes, and the port is closed and disposed
			// so the home form's path can open it again.
			HomeForm hForm							= new HomeForm();
			hForm.Show();
			com.Close();
			com.Dispose();
			Close();
			Dispose();
		}

		// const variables
		static int BaudRateMin = 1200;
		/// <summary>
		/// Upper end of the range accepted when a port is selected.
		/// </summary>
		static int BaudRateMax = 115200;
		static int BaudRateDefault = 115200;

		static byte IdMin = 0;
		/// <summary>
		/// The highest ID shifted left is 0xFC, and 0xFD with the read bit, so every allowed ID
		/// fits in the address byte.
		/// </summary>
		static byte IdMax = 0x7E;
		static byte IdDefault = 1;

		/// <summary>
		/// Sent after a command as a query whose reply confirms the command.
		/// </summary>
		static byte HPID = 0x7F;
		static byte EPID = 0x7E;
		/// <summary>
		/// SPID_FC, SPID_EE and SPID_RS are sent without the confirming query in CommandSendCommon.
		/// </summary>
		static byte SPID_FC = 0x7D;
		static byte SPID_EE = 0x7C;
		static byte SPID_RS = 0x7B;
		static byte SPID_EC = 0x7A;
		static byte SPID_CE = 0x79;
		static byte SPID_AE = 0x78;
		static byte SPID_AC = 0x77;
		static byte SPID_DC = 0x76;
		static byte SPID_DM = 0x75;
		/// <summary>
		/// The only command that gets a 500 ms wait before its confirming query.
		/// </summary>
		static byte SPID_BB = 0x74;

		static byte TMP_MAX = 100;
		static byte VOLTAGE_MIN = 30;
		static byte VOLTAGE_MAX = 130;

		static byte VELOCITY_STOP_LC = 0x7D;
		static byte VELOCITY_BREAK = 0xFB;
		/// <summary>
		/// Starting velocity for every channel on load and after the port list is clicked.
		/// </summary>
		static byte VELOCITY_COAST = 0xFC;

		static byte ACC_DEC_MIN = 1;
		static byte ACC_DEC_MAX = 250;

		static byte TIMEOUT_MIN = 1;
		static byte TIMEOUT_MAX = 250;

		static byte CMD_DEAD_TIME_ADD = 0xDA;
		static byte CMD_DEAD_TIME_DEC = 0xDD;

		/// <summary>
		/// Matches the two 0xFF bytes that open every frame.
		/// </summary>
		static ushort HEAD = 0xFFFF;
		/// <summary>
		/// The read and write flags go in bit 0 of the address byte, under the address shifted left
		/// by one.
		/// </summary>
		static byte BIT_READ = 0x01;
		static byte BIT_WRITE = 0x00;
		/// <summary>
		/// Evaluates to 38.
		/// </summary>
		static byte ALL_BYTES = 26 + (2 * 6);
	}
}
