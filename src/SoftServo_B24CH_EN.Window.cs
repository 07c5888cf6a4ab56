using System;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using ZenvoVel.Properties;
using System.Media;
namespace ZenvoVel
{
	public partial class SoftServo_B24CH_EN : Form
	{

#region Overload
	
     /// <summary>
     /// Adds one extra bit to the window style Windows uses when it creates this form's window.
     /// Because this is done before creation, the style is part of the window from the start.
     /// </summary>
     protected override CreateParams CreateParams
     {
         get
         { 
             CreateParams cp = base.CreateParams;
             cp.Style |= 131072;           
             return cp;
         }
     }

    /// <summary>
    /// Two window messages are handled here before normal processing. A close from the system menu
    /// ends the whole application rather than only this form. A device-removal message resets the
    /// serial controls.
    /// </summary>
    protected override void WndProc(ref Message m)
    {  
	
			// Application.Exit is used instead of closing the form, so any other open forms shut
			// down too. The early return means the base handler never sees this message.
			if( (m.Msg == 274) && ((int)(m.WParam) == 61536) ) //Close command from the system menu
			{
					Application.Exit();
					return ;
			} 
			if((m.Msg == 537)&&(m.WParam.ToInt32()==32772)) //USB device is disconnected event
			{
		    	// The reset runs only when the port already reports itself closed. If the port is
		    	// still open, the message goes straight to base.WndProc and nothing here changes.
		    	if(com.IsOpen==false)
				{
						SerialPort.Text="";
						SerialPort.Items.Clear();
						com.Close();
						com.Dispose();
						// Every device action and setting control is disabled. The user has to
						// pick a port again and reconnect before any of them is enabled again.
						Button_Connect.Enabled=false;
						Button_Factory.Enabled=false;
						Button_EEPSAV.Enabled=false;
						Button_Perform.Enabled=false;
						Button_ServoCDN.Enabled=false;
						Button_Send.Enabled=false;
						Button_SetID.Enabled=false;
						Button_Play.Enabled=false;
						HSB_BaudMode.Enabled=false;
						HSB_TransmitMode.Enabled=false;
						HSB_WriteMode.Enabled=false;
						HSB_SoftStart.Enabled=false;
						Text_PWM_Cycle.Enabled=false;
						Text_PWM_Min.Enabled=false;
						Text_PWM_Max.Enabled=false;
						Messages.Focus();
						Messages.Text="Please check cable connections";  
				}
			}		
   		base.WndProc(ref m);
     }
     
///////////////////////////////////////////////////////////////////////////////////////////////
	private byte CommandSendCommon(byte addr,byte cmd)
	{
	byte[] txdata=new byte[7];
	int i;
	byte k;
	
	
	txdata[0]=0xff;
	txdata[1]=0xff;
	// The address byte is addr shifted left by one plus BIT_WRITE. Convert.ToByte throws an
	// OverflowException if this is over 255, for example when addr is 128 or more.
	txdata[2]=Convert.ToByte((addr<<1)+BIT_WRITE);
	txdata[3]=0x02;
	txdata[4]=cmd;
	// The checksum is 0xff minus the low byte of the sum of bytes 2 to 4. % binds tighter than -,
	// so a sum of 0x10A gives 0x0A and a checksum of 0xF5.
	txdata[5]=(Byte)(0xff-(Convert.ToUInt16(txdata[2]) + Convert.ToUInt16(txdata[3]) + Convert.ToUInt16(txdata[4]))%256);
	// The sent checksum is kept in k. The servo's reply to the following HPID query must echo this
	// value in byte 5 for the command to count as accepted.
	k=txdata[5];
	com.Write(txdata,0,6);

	// For these three commands no reply is read, and the method returns 0 as soon as the frame is
	// written.
	if(!((cmd==SPID_FC)||(cmd==SPID_EE)||(cmd==SPID_RS)))//neither factory reset, EEPROM access nor reset command
	{
		if(cmd==SPID_BB)//baud rate
		{
			// After a baud-rate command the method waits half a second before sending the HPID
			// query.
			Thread.Sleep(500);
		}		
		txdata[0]=0xff;
		txdata[1]=0xff;
		txdata[2]=Convert.ToByte((addr<<1)+BIT_WRITE);
		txdata[3]=0x02;
		txdata[4]=HPID;
		txdata[5]=(Byte)(0xff-(Convert.ToUInt16(txdata[2]) + Convert.ToUInt16(txdata[3]) + Convert.ToUInt16(txdata[4]))%256);
		// Stale bytes are dropped before the query, so only its reply is counted.
		com.DiscardInBuffer();
	
		com.Write(txdata,0,6);

     	Thread.Sleep(ReadDelay);
		// Samples BytesToRead every ReadDelay milliseconds until two readings in a row match,
		// meaning the reply has stopped growing. If nothing has arrived yet, i stays at 0, the
		// loop ends at once and the method fails.
		for(i=0;i!=com.BytesToRead;i=com.BytesToRead)Thread.Sleep(ReadDelay);
		// A valid reply is exactly seven bytes. Any other count is discarded and the method
		// returns 0xff.
		if(i==7)
		{
			txdata[0]=Convert.ToByte(com.ReadByte());
			txdata[1]=Convert.ToByte(com.ReadByte());
			txdata[2]=Convert.ToByte(com.ReadByte());
			txdata[3]=Convert.ToByte(com.ReadByte());
			txdata[4]=Convert.ToByte(com.ReadByte());
			txdata[5]=Convert.ToByte(com.ReadByte());
			txdata[6]=Convert.ToByte(com.ReadByte());
			com.DiscardInBuffer();
			// The reply checksum is checked over bytes 2 to 5. Only after it passes is the echoed
			// byte compared with k.
			if(txdata[6]==Convert.ToByte(0xff-Convert.ToByte((Convert.ToUInt16(txdata[2]) + Convert.ToUInt16(txdata[3]) + Convert.ToUInt16(txdata[4]) + Convert.ToUInt16(txdata[5]))%256)))
			{
				if(txdata[5]==k)
				{
					return 0;
				}
			}
	         return 0xff;				
		}
		else
		{
			com.DiscardInBuffer();
	        return 0xff;
		}
	}
	else return 0;
	}//////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Works the same way as CommandSendCommon, but the frame has a length of 3: a fixed 0x06 byte,
	/// then cmd. The HPID read-back is always done here, with no exempt commands and no extra
	/// baud-rate wait.
	/// </summary>
	private byte CommandSendPrivate(byte addr,byte cmd)
	{
	byte[] txdata=new byte[7];
	int i;
	byte k;
	
	txdata[0]=0xff;
	txdata[1]=0xff;
	txdata[2]=Convert.ToByte((addr<<1)+BIT_WRITE);
	txdata[3]=0x03;
	txdata[4]=0x06;
	txdata[5]=cmd;
	// The checksum covers four bytes here (2 to 5), because the frame carries one more payload
	// byte than the common command.
	txdata[6]=(Byte)(0xff-(Convert.ToUInt16(txdata[2]) + Convert.ToUInt16(txdata[3]) + Convert.ToUInt16(txdata[4]) + Convert.ToUInt16(txdata[5]))%256);
	// k again holds the sent checksum. The HPID reply must echo it in byte 5 for the method to
	// return 0.
	k=txdata[6];
	com.Write(txdata,0,7);

		txdata[0]=0xff;
		txdata[1]=0xff;
		txdata[2]=Convert.ToByte((addr<<1)+BIT_WRITE);
		txdata[3]=0x02;
		txdata[4]=HPID;
		txdata[5]=(Byte)(0xff-(Convert.ToUInt16(txdata[2]) + Convert.ToUInt16(txdata[3]) + Convert.ToUInt16(txdata[4]))%256);
		com.DiscardInBuffer();
	
		com.Write(txdata,0,6);

     	Thread.Sleep(ReadDelay);
		for(i=0;i!=com.BytesToRead;i=com.BytesToRead)Thread.Sleep(ReadDelay);
		if(i==7)
		{
			txdata[0]=Convert.ToByte(com.ReadByte());
			txdata[1]=Convert.ToByte(com.ReadByte());
			txdata[2]=Convert.ToByte(com.ReadByte());
			txdata[3]=Convert.ToByte(com.ReadByte());
			txdata[4]=Convert.ToByte(com.ReadByte());
			txdata[5]=Convert.ToByte(com.ReadByte());
			txdata[6]=Convert.ToByte(com.ReadByte());
			com.DiscardInBuffer();
			if(txdata[6]==Convert.ToByte(0xff-Convert.ToByte((Convert.ToUInt16(txdata[2]) + Convert.ToUInt16(txdata[3]) + Convert.ToUInt16(txdata[4]) + Convert.ToUInt16(txdata[5]))%256)))
			{
				if(txdata[5]==k)
				{
					return 0;
				}
			}
	         return 0xff;				
		}
		else
		{
			com.DiscardInBuffer();
	        return 0xff;
		}
	}//////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Writes the number typed in Text_ID as a new ID. The address field is BIT_WRITE alone, which
	/// means an address of zero. The same HPID echo check as the other senders confirms it.
	/// </summary>
	private byte CommandSendSetID()
	{
	byte[] txdata=new byte[7];
	int i=0;
	byte k=0;

	txdata[0]=0xff;
	txdata[1]=0xff;
	txdata[2]=BIT_WRITE;
	txdata[3]=0x03;
	txdata[4]=0x07;
	// Convert.ToByte throws on empty or non-numeric text, or on a value above 255. Text_ID must be
	// checked before this method is called.
	txdata[5]=Convert.ToByte(Text_ID.Text);
	txdata[6]=(Byte)(0xff-(Convert.ToUInt16(txdata[2]) + Convert.ToUInt16(txdata[3]) + Convert.ToUInt16(txdata[4]) + Convert.ToUInt16(txdata[5]))%256);
	k=txdata[6];
	com.Write(txdata,0,7);

		txdata[0]=0xff;
		txdata[1]=0xff;
		txdata[2]=BIT_WRITE;
		txdata[3]=0x02;
		txdata[4]=HPID;
		txdata[5]=(Byte)(0xff-(Convert.ToUInt16(txdata[2]) + Convert.ToUInt16(txdata[3]) + Convert.ToUInt16(txdata[4]))%256);
		com.DiscardInBuffer();
	
		com.Write(txdata,0,6);

     	Thread.Sleep(ReadDelay);
		// This uses the same settle loop as the other senders: the reply length is accepted only
		// once it has stayed the same across one ReadDelay interval.
		for(i=0;i!=com.BytesToRead;i=com.BytesToRead)Thread.Sleep(ReadDelay);
		if(i==7)
		{
			txdata[0]=Convert.ToByte(com.ReadByte());
			txdata[1]=Convert.ToByte(com.ReadByte());
			txdata[2]=Convert.ToByte(com.ReadByte());
			txdata[3]=Convert.ToByte(com.ReadByte());
			txdata[4]=Convert.ToByte(com.ReadByte());
			txdata[5]=Convert.ToByte(com.ReadByte());
			txdata[6]=Convert.ToByte(com.ReadByte());
			com.DiscardInBuffer();
			if(txdata[6]==Convert.ToByte(0xff-Convert.ToByte((Convert.ToUInt16(txdata[2]) + Convert.ToUInt16(txdata[3]) + Convert.ToUInt16(txdata[4]) + Convert.ToUInt16(txdata[5]))%256)))
			{
				if(txdata[5]==k)
				{
					return 0;
				}
			}
	         return 0xff;				
		}
		else
		{
			com.DiscardInBuffer();
	        return 0xff;
		}
	}
	
	#endregion Overload
		private SoundPlayer SlipSound = new SoundPlayer(Resources.SlipSound);
		private SoundPlayer WarnSound = new SoundPlayer(Resources.WarnSound);
		/// <summary>
		/// Play is only called after File.Exists confirms this file is present next to the
		/// executable.
		/// </summary>
		private SoundPlayer ButtonSound = new SoundPlayer(Application.StartupPath+"/button.wav");
		/// <summary>
		/// Matches one or more digits and nothing else, so an empty string, signs and spaces all
		/// fail.
		/// </summary>
		private Regex regex = new Regex("^\\d+$");
		private SerialPort com = new SerialPort();
		/// <summary>
		/// Set to 1 after a port opens successfully, and back to 0 when an open port is closed for
		/// a new selection.
		/// </summary>
		private Byte FlagIsComOpen = 0;
		private ParameterType_SoftServoB24CH Parameter;
		/// <summary>
		/// While this counter is above zero, each channel TextChanged handler decrements it instead
		/// of calling SendDataBulk. This lets the same number of text updates happen without
		/// sending data to the device.
		/// </summary>
		private Byte IsLoad=0;
		private System.ComponentModel.IContainer components = null;
		public SoftServo_B24CH_EN()
		{
			InitializeComponent();
			
			// The height is fixed after InitializeComponent, so it overrides the designer's value.
			Height=594;
		}
		
		void SoftServo_B24CH_Load(object sender, EventArgs e)
		{
			// AutoSize is turned off first, because the Height of 18 set next would not hold while
			// AutoSize is on.
			Text_BaudRate.AutoSize = false;
			Text_BaudRate.Height=18;
			
			Text_ID.AutoSize=false;
			Text_ID.Height=18;
			Text_PWM_Cycle.AutoSize = false;
			Text_PWM_Cycle.Height=18;	
			
			Text_PWM_Min.AutoSize = false;
			Text_PWM_Min.Height=18;
			
			Text_PWM_Max.AutoSize = false;
			Text_PWM_Max.Height=18;

			Text_Index.Visible=false;

			Text_Delay.AutoSize =false;
			Text_Delay.Height=18;
			Text_Delay.Visible=false;
									
			// Fills the port list with the names the system reports when the form loads. It starts
			// cleared, so names are not listed twice.
			SerialPort.Items.Clear();
			string[] PortList = System.IO.Ports.SerialPort.GetPortNames();
			foreach (string PortName in PortList)
			{
				SerialPort.Items.Add(PortName);
			}
		}
		//////////////////////////////////////////////////////////////////////////
		void SerialPort_Click(object sender, EventArgs e)
		{
			// Clicking the list closes any open port and lists the ports again. It also disables
			// the device controls, so a new selection and Connect are needed.
			if(com.IsOpen==true)
			{
				com.DiscardInBuffer();
		      	com.Close();
			}
				SerialPort.Items.Clear();
				string[] PortList = System.IO.Ports.SerialPort.GetPortNames();
				foreach (string PortName in PortList)
				{
				   SerialPort.Items.Add(PortName);
				}
			Button_Connect.Enabled=false;
			Button_Factory.Enabled=false;
			Button_EEPSAV.Enabled=false;
			Button_Perform.Enabled=false;
			Button_ServoCDN.Enabled=false;
			Button_Send.Enabled=false;
			Button_SetID.Enabled=false;
			Button_Play.Enabled=false;
			HSB_BaudMode.Enabled=false;
			HSB_TransmitMode.Enabled=false;
			HSB_WriteMode.Enabled=false;
			HSB_SoftStart.Enabled=false;
			Text_PWM_Cycle.Enabled=false;
			Text_PWM_Min.Enabled=false;
			Text_PWM_Max.Enabled=false;
		}
		
		/// <summary>
		/// Opens the chosen port at the baud rate in Text_BaudRate and enables only Button_Connect.
		/// Every other device control stays disabled until the connection step.
		/// </summary>
		void SerialPort_SelectedIndexChanged(object sender, EventArgs e)
		{
           if(SerialPort.Text!=string.Empty)
           {
  	          // Convert.ToInt32 throws if Text_BaudRate is not numeric. A rate outside BaudRateMin
  	          // to BaudRateMax is ignored silently.
  	          if((Convert.ToInt32(Text_BaudRate.Text)>=BaudRateMin)&&(Convert.ToInt32(Text_BaudRate.Text)<=BaudRateMax))
  	          {
				  if(com.IsOpen==true)
				  {
				  	      com.DiscardInBuffer();
						  com.Close();
						  FlagIsComOpen=0;
				  }  
				  com.PortName = SerialPort.Text;
				  com.BaudRate= Convert.ToInt32(Text_BaudRate.Text);
				  com.DataBits = 8;
				  com.Parity =Parity.None;
				  com.StopBits = StopBits.One;
			      com.ReadBufferSize=4096;
			      com.WriteBufferSize=4096;								  
				  try
				  {
						com.Open();
						// Spins until the port reports open, without sleeping, before clearing its
						// input buffer.
						do{   //waiting for Serial Port OK
						  }while(com.IsOpen==false);  
		       			com.DiscardInBuffer();	
						FlagIsComOpen=1;
						Button_Connect.Enabled=true;	       			
				  }
				  catch
				  {
							Messages.Text = "Serial Port '";
							Messages.Text += SerialPort.Text;
							Messages.Text += "' is already in use";				
							// On failure, the selection is cleared so the busy port does not look
							// chosen.
							SerialPort.SelectedIndex=-1;
				  }
				  // The delays scale inversely with the baud rate, with 100 added. In integer
				  // maths, 115200 baud gives 4+100=104 and 9600 gives 48+100=148. They run even
				  // when the open failed, using the rate already set on com.
				  ReadDelay=460800/com.BaudRate+100;
				  WriteDelay=460800/com.BaudRate+100;								    
		          Button_Factory.Enabled=false;
		          Button_EEPSAV.Enabled=false;
		          Button_Perform.Enabled=false;
		          Button_ServoCDN.Enabled=false;
		          Button_Send.Enabled=false;
		          Button_SetID.Enabled=false;
		          Button_Play.Enabled=false;
				  HSB_BaudMode.Enabled=false;
				  HSB_TransmitMode.Enabled=false;
				  HSB_WriteMode.Enabled=false;
				  HSB_SoftStart.Enabled=false;
		          Text_PWM_Cycle.Enabled=false;
	    	      Text_PWM_Min.Enabled=false;
	        	  Text_PWM_Max.Enabled=false;
  	          }
          }   
		}

		///////////////////////////////////////////////////////////////////////////////
		private void SoftServo_B24CH_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// The offset is the negative of the cursor's position in the client area, plus the
				// frame border and caption. Adding it to the screen cursor position gives the
				// form's top-left corner.
				Int32 X = -e.X - SystemInformation.FrameBorderSize.Width;
				Int32 Y = -e.Y - SystemInformation.CaptionHeight - SystemInformation.FrameBorderSize.Height;
				mouseOffset = new Point(X,Y);
				isMouseDown = true;
			}
		}

		private void SoftServo_B24CH_MouseMove(object sender, MouseEventArgs e)
		{
			if ( isMouseDown)
			{
				Point mousePos = Control.MousePosition;
				mousePos.Offset(mouseOffset.X, mouseOffset.Y);
				// The form moves with the cursor. The point that was grabbed stays under the
				// pointer. With e.X=50 and a border 4 wide, X is -54, so a cursor at screen x 500
				// puts Left at 446.
				Location = mousePos;
			}
		}

		private void SoftServo_B24CH_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				isMouseDown = false;
			}
		}
		//////////////////////////////////////////////////////////////////////////
		
		void Button_Minimize_Click(object sender, EventArgs e)
		{
            if (File.Exists(Application.StartupPath+"/button.wav"))
            {
	            ButtonSound.Play();
            }				
			// The sound plays asynchronously, so the window minimizes without waiting for it.
			WindowState = FormWindowState.Minimized;
		}
		//////////////////////////////////////////////////////////////////////////
		void Button_Close_Click(object sender, EventArgs e)
		{
	        if (File.Exists(Application.StartupPath+"/button.wav"))
	        {
   		    	ButtonSound.Play();
		       	// The half-second sleep lets the click sound play before the application exits.
		       	Thread.Sleep(500);	
	        }				
			com.Close();					
			this.Close();
		   	this.Dispose();
			Application.Exit();			
		}		
		void Button_Return_Click(object sender, EventArgs e)
		{
			// A new HomeForm is shown before this form closes and its port is released.
			HomeForm HomeFormVar = new HomeForm();
			HomeFormVar.Show();
			com.Close();
			com.Dispose();
			this.Close();
		   	this.Dispose();
		}
#region IDPin
		void VSB_PCH1_MouseEnter(object sender, EventArgs e)
		{
			// Focus moves to the scroll bar when the mouse enters it, and the backing panel turns
			// white to highlight the channel.
			VSB_PCH1.Focus();
			Back_PCH1.BackColor=Color.FromArgb(255,255,255);	
		}
		
		void VSB_PCH1_MouseLeave(object sender, EventArgs e)
		{
			// When the mouse leaves, focus moves to Banner and the panel returns to its olive
			// color.
			Banner.Focus();
			Back_PCH1.BackColor=Color.FromArgb(85,107,47);
		}
		
		void VSB_PCH1_Scroll(object sender, ScrollEventArgs e)
		{
			Text_PCH1.ForeColor = Color.FromArgb(85,107,47);
			// Setting the text raises Text_PCH1_TextChanged. That handler validates the value,
			// stores it and sends it, so scrolling ends up in the same path as typing.
			Text_PCH1.Text = Convert.ToString(VSB_PCH1.Value);
		}
		
		void Index_PCH1_Click(object sender, EventArgs e)
		{
			// The index click writes StopValue in red and centers the scroll bar on MidValue,
			// without changing the text from the scroll bar.
			Text_PCH1.ForeColor = Color.FromArgb(230,0,0);
			Text_PCH1.Text = Convert.ToString(StopValue);
			VSB_PCH1.Value=MidValue;
		}
		
		void Text_PCH1_TextChanged(object sender, EventArgs e)
		{
			// Any non-digit text, including empty text, is replaced with MidValue. That assignment
			// raises TextChanged again, so the nested call and the rest of this call both run with
			// the new text.
			if(regex.IsMatch(Text_PCH1.Text)==false)
			{
				Text_PCH1.Text=Convert.ToString(MidValue);
			}
			else
			{
				Int16 value;
				// Values that do not fit an Int16, or that lie outside PosMin to PosMax, are also
				// reset to MidValue. Only an accepted value moves the scroll bar.
				if(!Int16.TryParse(Text_PCH1.Text,out value)||(value<PosMin)||(value>PosMax))
				{
					Text_PCH1.Text=Convert.ToString(MidValue);
				}
				else
				{
     				VSB_PCH1.Value =Convert.ToInt16(Text_PCH1.Text);
				}
			}
			// The leading "0" makes empty text parse as 0 instead of throwing. Text equal to
			// PosMax is shown in red, and the scroll bar is recentered.
			if(Convert.ToInt16("0"+Text_PCH1.Text)==PosMax)
			{
				Text_PCH1.ForeColor = Color.FromArgb(230,0,0);
				VSB_PCH1.Value=MidValue;					
			}
			else Text_PCH1.ForeColor = Color.FromArgb(85,107,47);
			// Convert.ToByte needs the text to lie from 0 to 255. The value is stored in Parameter
			// before the choice between sending and skipping.
			Parameter.Channel1 = Convert.ToByte(Text_PCH1.Text);
            // While IsLoad is counting down, this update only uses up one count. Otherwise
            // SendDataBulk sends the parameters to the device.
            if(IsLoad!=0)
            {
            	IsLoad--;	
            }
            else
            {
            	SendDataBulk();
            }
	   	}
		
		void VSB_PCH2_MouseEnter(object sender, EventArgs e)
		{
			VSB_PCH2.Focus();
			Back_PCH2.BackColor=Color.FromArgb(255,255,255);
		}

		void VSB_PCH2_MouseLeave(object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH2.BackColor=Color.FromArgb(85,107,47);
		}
		
		void VSB_PCH2_Scroll(object sender, ScrollEventArgs e)
		{
			Text_PCH2.ForeColor = Color.FromArgb(85,107,47);
			// As with channel 1, this assignment runs the channel 2 TextChanged handler, which
			// validates, stores and sends.
			Text_PCH2.Text = Convert.ToString(VSB_PCH2.Value);
		}
		
		void Index_PCH2_Click(object sender, EventArgs e)
		{
			Text_PCH2.ForeColor = Color.FromArgb(230,0,0);
			Text_PCH2.Text = Convert.ToString(StopValue);
			VSB_PCH2.Value=MidValue;
		}
		
		void Text_PCH2_TextChanged(object sender, EventArgs e)
		{
			// The channel 2 validation matches channel 1. Bad or out-of-range text falls back to
			// MidValue, and the fallback raises TextChanged again.
			if(regex.IsMatch(Text_PCH2.Text)==false)
			{
				Text_PCH2.Text=Convert.ToString(MidValue);
			}
			else
			{
				Int16 value;
				if(!Int16.TryParse(Text_PCH2.Text,out value)||(value<PosMin)||(value>PosMax))
				{
					Text_PCH2.Text=Convert.ToString(MidValue);
				}
				else
				{
     				VSB_PCH2.Value =Convert.ToInt16(Text_PCH2.Text);
				}
			}
			if(Convert.ToInt16("0"+Text_PCH2.Text)==PosMax)
			{
				Text_PCH2.ForeColor = Color.FromArgb(230,0,0);
				VSB_PCH2.Value=MidValue;					
			}
			else Text_PCH2.ForeColor = Color.FromArgb(85,107,47);
			// Channel 2's value goes into Parameter.Channel2 and is then either sent or counted
			// against IsLoad.
			Parameter.Channel2 = Convert.ToByte(Text_PCH2.Text);
			if(IsLoad!=0)
            {
            	IsLoad--;	
            }
            else
            {
            	SendDataBulk();
            }
		}
		
		void VSB_PCH3_MouseEnter(object sender, EventArgs e)
		{
			VSB_PCH3.Focus();
			Back_PCH3.BackColor=Color.FromArgb(255,255,255);
		}

		void VSB_PCH3_MouseLeave(object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH3.BackColor=Color.FromArgb(85,107,47);
		}
		
		void VSB_PCH3_Scroll(object sender, ScrollEventArgs e)
		{
			Text_PCH3.ForeColor = Color.FromArgb(85,107,47);
			// Moving the channel 3 scroll bar runs its TextChanged handler through this text
			// assignment.
			Text_PCH3.Text = Convert.ToString(VSB_PCH3.Value);
		}
		
		void Index_PCH3_Click(object sender, EventArgs e)
		{
			Text_PCH3.ForeColor = Color.FromArgb(230,0,0);
			Text_PCH3.Text = Convert.ToString(StopValue);
			VSB_PCH3.Value=MidValue;
		}
		
		void Text_PCH3_TextChanged(object sender, EventArgs e)
		{
			if(regex.IsMatch(Text_PCH3.Text)==false)
			{
				Text_PCH3.Text=Convert.ToString(MidValue);
			}
			else
			{
				Int16 value;
				if(!Int16.TryParse(Text_PCH3.Text,out value)||(value<PosMin)||(value>PosMax))
				{
					Text_PCH3.Text=Convert.ToString(MidValue);
				}
				else
				{
     				VSB_PCH3.Value =Convert.ToInt16(Text_PCH3.Text);
				}
			}
			// Empty text counts as 0 here, and PosMax shows in red with the scroll bar recentered.
			if(Convert.ToInt16("0"+Text_PCH3.Text)==PosMax)
			{
				Text_PCH3.ForeColor = Color.FromArgb(230,0,0);
				VSB_PCH3.Value=MidValue;					
			}
			else Text_PCH3.ForeColor = Color.FromArgb(85,107,47);
			// Stores channel 3, then either sends it or uses up one IsLoad count.
			Parameter.Channel3 = Convert.ToByte(Text_PCH3.Text);
			if(IsLoad!=0)
            {
            	IsLoad--;	
            }
            else
            {
            	SendDataBulk();
            }
		}
		
		void VSB_PCH4_MouseEnter(object sender, EventArgs e)
		{
			VSB_PCH4.Focus();
			Back_PCH4.BackColor=Color.FromArgb(255,255,255);
		}

		void VSB_PCH4_MouseLeave(object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH4.BackColor=Color.FromArgb(85,107,47);
		}
		
		void VSB_PCH4_Scroll(object sender, ScrollEventArgs e)
		{
			Text_PCH4.ForeColor = Color.FromArgb(85,107,47);
			// Moving the channel 4 scroll bar runs its TextChanged handler through this text
			// assignment.
			Text_PCH4.Text = Convert.ToString(VSB_PCH4.Value);
		}
		
		void Index_PCH4_Click(object sender, EventArgs e)
		{
			Text_PCH4.ForeColor = Color.FromArgb(230,0,0);
			Text_PCH4.Text = Convert.ToString(StopValue);
			VSB_PCH4.Value=MidValue;
		}
		
		void Text_PCH4_TextChanged(object sender, EventArgs e)
		{
			if(regex.IsMatch(Text_PCH4.Text)==false)
			{
				Text_PCH4.Text=Convert.ToString(MidValue);
			}
			else
			{
				Int16 value;
				// Text outside PosMin to PosMax, or too large for an Int16, is reset to MidValue.
				if(!Int16.TryParse(Text_PCH4.Text,out value)||(value<PosMin)||(value>PosMax))
				{
					Text_PCH4.Text=Convert.ToString(MidValue);
				}
				else
				{
     				VSB_PCH4.Value =Convert.ToInt16(Text_PCH4.Text);
				}
			}
			if(Convert.ToInt16("0"+Text_PCH4.Text)==PosMax)
			{
				Text_PCH4.ForeColor = Color.FromArgb(230,0,0);
				VSB_PCH4.Value=MidValue;					
			}
			else Text_PCH4.ForeColor = Color.FromArgb(85,107,47);
			// Stores channel 4, then either sends it or uses up one IsLoad count.
			Parameter.Channel4 = Convert.ToByte(Text_PCH4.Text);
			if(IsLoad!=0)
            {
            	IsLoad--;	
            }
            else
            {
            	SendDataBulk();
            }
		}
		
		void VSB_PCH5_MouseEnter(object sender, EventArgs e)
		{
			VSB_PCH5.Focus();
			Back_PCH5.BackColor=Color.FromArgb(255,255,255);
		}

		void VSB_PCH5_MouseLeave(object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH5.BackColor=Color.FromArgb(85,107,47);
		}
		
		void VSB_PCH5_Scroll(object sender, ScrollEventArgs e)
		{
			Text_PCH5.ForeColor = Color.FromArgb(85,107,47);
			// Moving the channel 5 scroll bar runs its TextChanged handler through this text
			// assignment.
			Text_PCH5.Text = Convert.ToString(VSB_PCH5.Value);
		}
		
		void Index_PCH5_Click(object sender, EventArgs e)
		{
			Text_PCH5.ForeColor = Color.FromArgb(230,0,0);
			Text_PCH5.Text = Convert.ToString(StopValue);
			VSB_PCH5.Value=MidValue;
		}
		
		void Text_PCH5_TextChanged(object sender, EventArgs e)
		{
			if(regex.IsMatch(Text_PCH5.Text)==false)
			{
				Text_PCH5.Text=Convert.ToString(MidValue);
			}
			else
			{
				Int16 value;
				if(!Int16.TryParse(Text_PCH5.Text,out value)||(value<PosMin)||(value>PosMax))
				{
					Text_PCH5.Text=Convert.ToString(MidValue);
				}
				else
				{
     				VSB_PCH5.Value =Convert.ToInt16(Text_PCH5.Text);
				}
			}
			if(Convert.ToInt16("0"+Text_PCH5.Text)==PosMax)
			{
				Text_PCH5.ForeColor = Color.FromArgb(230,0,0);
				VSB_PCH5.Value=MidValue;					
			}
			else Text_PCH5.ForeColor = Color.FromArgb(85,107,47);
			// Stores channel 5, then either sends it or uses up one IsLoad count.
			Parameter.Channel5 = Convert.ToByte(Text_PCH5.Text);
			if(IsLoad!=0)
            {
            	IsLoad--;	
            }
            else
            {
            	SendDataBulk();
            }
		}
		
		void VSB_PCH6_MouseEnter(object sender, EventArgs e)
		{
			VSB_PCH6.Focus();
			Back_PCH6.BackColor=Color.FromArgb(255,255,255);
		}

		void VSB_PCH6_MouseLeave(object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH6.BackColor=Color.FromArgb(85,107,47);
		}
		
		void VSB_PCH6_Scroll(object sender, ScrollEventArgs e)
		{
			Text_PCH6.ForeColor = Color.FromArgb(85,107,47);
			// Moving the channel 6 scroll bar runs its TextChanged handler through this text
			// assignment.
			Text_PCH6.Text = Convert.ToString(VSB_PCH6.Value);
		}
		
		void Index_PCH6_Click(object sender, EventArgs e)
		{
			Text_PCH6.ForeColor = Color.FromArgb(230,0,0);
			Text_PCH6.Text = Convert.ToString(StopValue);
			VSB_PCH6.Value=MidValue;
		}
		
		void Text_PCH6_TextChanged(object sender, EventArgs e)
		{
			if(regex.IsMatch(Text_PCH6.Text)==false)
			{
				Text_PCH6.Text=Convert.ToString(MidValue);
			}
			else
			{
				Int16 value;
				if(!Int16.TryParse(Text_PCH6.Text,out value)||(value<PosMin)||(value>PosMax))
				{
					Text_PCH6.Text=Convert.ToString(MidValue);
				}
				else
				{
     				VSB_PCH6.Value =Convert.ToInt16(Text_PCH6.Text);
				}
			}
			if(Convert.ToInt16("0"+Text_PCH6.Text)==PosMax)
			{
				Text_PCH6.ForeColor = Color.FromArgb(230,0,0);
				VSB_PCH6.Value=MidValue;					
			}
			else Text_PCH6.ForeColor = Color.FromArgb(85,107,47);
			// Stores channel 6, then either sends it or uses up one IsLoad count.
			Parameter.Channel6 = Convert.ToByte(Text_PCH6.Text);
			if(IsLoad!=0)
            {
            	IsLoad--;	
            }
            else
            {
            	SendDataBulk();
            }
		}
		
		void VSB_PCH7_MouseEnter(object sender, EventArgs e)
		{
			VSB_PCH7.Focus();
			Back_PCH7.BackColor=Color.FromArgb(255,255,255);
		}

		void VSB_PCH7_MouseLeave(object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH7.BackColor=Color.FromArgb(85,107,47);
		}
		
		void VSB_PCH7_Scroll(object sender, ScrollEventArgs e)
		{
			Text_PCH7.ForeColor = Color.FromArgb(85,107,47);
			// Moving the channel 7 scroll bar runs its TextChanged handler through this text
			// assignment.
			Text_PCH7.Text = Convert.ToString(VSB_PCH7.Value);
		}
		
		void Index_PCH7_Click(object sender, EventArgs e)
		{
			Text_PCH7.ForeColor = Color.FromArgb(230,0,0);
			Text_PCH7.Text = Convert.ToString(StopValue);
			VSB_PCH7.Value=MidValue;
		}
		
		void Text_PCH7_TextChanged(object sender, EventArgs e)
		{
			if(regex.IsMatch(Text_PCH7.Text)==false)
			{
				Text_PCH7.Text=Convert.ToString(MidValue);
			}
			else
			{
				Int16 value;
				if(!Int16.TryParse(Text_PCH7.Text,out value)||(value<PosMin)||(value>PosMax))
				{
					Text_PCH7.Text=Convert.ToString(MidValue);
				}
				else
				{
     				VSB_PCH7.Value =Convert.ToInt16(Text_PCH7.Text);
				}
			}
			if(Convert.ToInt16("0"+Text_PCH7.Text)==PosMax)
			{
				Text_PCH7.ForeColor = Color.FromArgb(230,0,0);
				VSB_PCH7.Value=MidValue;					
			}
			else Text_PCH7.ForeColor = Color.FromArgb(85,107,47);
			// Stores channel 7, then either sends it or uses up one IsLoad count.
			Parameter.Channel7 = Convert.ToByte(Text_PCH7.Text);
			if(IsLoad!=0)
            {
            	IsLoad--;	
            }
            else
            {
            	SendDataBulk();
            }
	}
		
		void VSB_PCH8_MouseEnter(object sender, EventArgs e)
		{
			// Channel 8 uses the same hover behavior: the scroll bar takes focus and its panel
			// turns white.
			VSB_PCH8.Focus();
			Back_PCH8.BackColor=Color.FromArgb(255,255,255);
		}

		void VSB_PCH8_MouseLeave(object sender, EventArgs e)
		{
			// Focus returns to Banner and channel 8's panel returns to olive.
			Banner.Focus();
			Back_PCH8.BackColor=Color.FromArgb(85,107,47);
		}
	#endregion IDPin
	
	}
}
