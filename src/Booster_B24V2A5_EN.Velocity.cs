/*
 * Drives the velocity panel of a two-channel driver form. Three timers animate a sketch for
 * channel A, channel B and the combined AB channel. Checkbox clicks load one channel's stored
 * acceleration, deceleration and velocity into shared edit controls. Moving the velocity slider
 * stores the new value, recomputes that channel's animation interval and writes a checksummed
 * packet to the serial port. State passes through the shared Parameter object and the
 * FlashCount/FlashInterval fields: the slider writes velocity and interval, and each tick reads
 * them, advances its counter and copies the interval into its timer. The remaining handlers show
 * help text and a register address while the pointer is over a settings control, and clear it on
 * leave.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.IO.Ports;
using System.Resources;
using ZenvoVel.Properties;

namespace ZenvoVel
{
	public partial class Booster_B24V2A5_EN : System.Windows.Forms.Form
	{
		//Refresh Motor State - Motor 1
		private void Timer_FlashA_Tick(object sender, System.EventArgs e)
		{
			// Only even control modes are animated by this timer, because odd modes belong to the
			// combined AB sketch. For an odd mode this tick only refreshes its interval.
			if(Parameter.ControlMode % 2 == 0)
			{
				// Mode 8 uses the SRC image set handled further down. Every other even mode uses
				// the SLC set.
				if(Parameter.ControlMode != 8 && Parameter.ControlMode != 9)
				{
					// In modes 0, 4, 10 and 14 the velocity is read relative to VELOCITY_STOP_LC:
					// above it (up to 250) the counter counts up and below it the counter counts
					// down. Exactly at the stop point, or above 250, the counter holds. The other
					// even modes always count up.
					if(Parameter.ControlMode == 0 || Parameter.ControlMode == 4||
					   Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
					{
						if(Parameter.VelocityA > VELOCITY_STOP_LC && Parameter.VelocityA <= 250)
							FlashCountA += 1;
						else if(Parameter.VelocityA >= 0 && Parameter.VelocityA < VELOCITY_STOP_LC)
							FlashCountA -= 1;
					}
					else
						FlashCountA += 1;
					
					// The counter picks one of four frames. For example, a count of 6 gives 6 % 4
					// = 2, so SLC_2 is shown.
					switch(FlashCountA % 4)
					{
						case 0x00: Sketch_A.Image = Resources.Booster_BxxV2A5_SLC_0; break;
						case 0x01: Sketch_A.Image = Resources.Booster_BxxV2A5_SLC_1; break;
						case 0x02: Sketch_A.Image = Resources.Booster_BxxV2A5_SLC_2; break;
						case 0x03: Sketch_A.Image = Resources.Booster_BxxV2A5_SLC_3; break;
					}
					
					// This check runs after the frame switch so the stop picture overrides the
					// frame chosen on this tick. Resetting the counter makes the next run start
					// again from frame 0.
					if(Parameter.ControlMode == 0 || Parameter.ControlMode == 4||
					   Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
					{
						// In these centred modes the stop position is VELOCITY_STOP_LC rather than
						// 0, alongside the brake and coast values.
						if(Parameter.VelocityA == VELOCITY_BREAK || Parameter.VelocityA == VELOCITY_COAST
						    || Parameter.VelocityA == VELOCITY_STOP_LC)
						{
							Sketch_A.Image = Resources.Booster_BxxV2A5_SLC_Stop;
							FlashCountA = 0;
						}
					}
					else if(Parameter.VelocityA == VELOCITY_BREAK || Parameter.VelocityA == VELOCITY_COAST
					    || Parameter.VelocityA == 0)
					{
						// Same stop handling for the other even modes, where a velocity of 0, not
						// VELOCITY_STOP_LC, counts as stopped.
						Sketch_A.Image = Resources.Booster_BxxV2A5_SLC_Stop;
						FlashCountA = 0;
					}
				}
				else if(Parameter.ControlMode == 8)
				{
					// Mode 8 has no direction, so the counter only counts up while running.
					FlashCountA += 1;
					
					switch(FlashCountA % 4)
					{
						case 0x00: Sketch_A.Image = Resources.Booster_BxxV2A5_SRC_0; break;
						case 0x01: Sketch_A.Image = Resources.Booster_BxxV2A5_SRC_1; break;
						case 0x02: Sketch_A.Image = Resources.Booster_BxxV2A5_SRC_2; break;
						case 0x03: Sketch_A.Image = Resources.Booster_BxxV2A5_SRC_3; break;
					}
					
					// Stop check after the frame switch, as above, with 0 as the stop value and
					// the SRC stop picture.
					if(Parameter.VelocityA == VELOCITY_BREAK || Parameter.VelocityA == VELOCITY_COAST
					    || Parameter.VelocityA == 0)
					{
						Sketch_A.Image = Resources.Booster_BxxV2A5_SRC_Stop;
						FlashCountA = 0;
					}
				}
			}
			
			// Reassigned on every tick whatever the mode, so an interval computed by
			// HSB_Velocity_ValueChanged takes effect from the next tick.
			Timer_FlashA.Interval = FlashIntervalA;
		}//For Motor 1
		
		
		//Refresh Motor State - Motor 2
		private void Timer_FlashB_Tick(object sender, System.EventArgs e)
		{
			// Mirrors Timer_FlashA_Tick for channel B, reading VelocityB and FlashCountB and
			// drawing on Sketch_B. Any change to the mode rules has to be made in both handlers.
			if(Parameter.ControlMode % 2 == 0)
			{
				if(Parameter.ControlMode != 8 && Parameter.ControlMode != 9)
				{
					if(Parameter.ControlMode == 0 || Parameter.ControlMode == 4||
					   Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
					{
						if(Parameter.VelocityB > VELOCITY_STOP_LC && Parameter.VelocityB <= 250)
							FlashCountB += 1;
						else if(Parameter.VelocityB >= 0 && Parameter.VelocityB < VELOCITY_STOP_LC)
							FlashCountB -= 1;
					}
					else
						FlashCountB += 1;
					
					switch(FlashCountB % 4)
					{
						case 0x00: Sketch_B.Image = Resources.Booster_BxxV2A5_SLC_0; break;
						case 0x01: Sketch_B.Image = Resources.Booster_BxxV2A5_SLC_1; break;
						case 0x02: Sketch_B.Image = Resources.Booster_BxxV2A5_SLC_2; break;
						case 0x03: Sketch_B.Image = Resources.Booster_BxxV2A5_SLC_3; break;
					}
					
					if(Parameter.ControlMode == 0 || Parameter.ControlMode == 4||
					   Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
					{
						if(Parameter.VelocityB == VELOCITY_BREAK || Parameter.VelocityB == VELOCITY_COAST
						    || Parameter.VelocityB == VELOCITY_STOP_LC)
						{
							Sketch_B.Image = Resources.Booster_BxxV2A5_SLC_Stop;
							FlashCountB = 0;
						}
					}
					else if(Parameter.VelocityB == VELOCITY_BREAK || Parameter.VelocityB == VELOCITY_COAST
					    || Parameter.VelocityB == 0)
					{
						Sketch_B.Image = Resources.Booster_BxxV2A5_SLC_Stop;
						FlashCountB = 0;
					}
				}
				else if(Parameter.ControlMode == 8)
				{
					FlashCountB += 1;
					
					switch(FlashCountB % 4)
					{
						case 0x00: Sketch_B.Image = Resources.Booster_BxxV2A5_SRC_0; break;
						case 0x01: Sketch_B.Image = Resources.Booster_BxxV2A5_SRC_1; break;
						case 0x02: Sketch_B.Image = Resources.Booster_BxxV2A5_SRC_2; break;
						case 0x03: Sketch_B.Image = Resources.Booster_BxxV2A5_SRC_3; break;
					}
					
					if(Parameter.VelocityB == VELOCITY_BREAK || Parameter.VelocityB == VELOCITY_COAST
					    || Parameter.VelocityB == 0)
					{
						Sketch_B.Image = Resources.Booster_BxxV2A5_SRC_Stop;
						FlashCountB = 0;
					}
				}
			}
			
			// Picks up FlashIntervalB, which the slider writes while CH_VCB is the checked
			// channel.
			Timer_FlashB.Interval = FlashIntervalB;
		}//For Motor 2
		

		//Refresh Motor State - Single-Dual Motors
		private void Timer_FlashAB_Tick(object sender, System.EventArgs e)
		{
			// The combined sketch is animated only in odd modes, the complement of the A and B
			// timers. Its centred modes are 1, 5, 11 and 15, and mode 9 uses the BRC image set.
			if(Parameter.ControlMode % 2 != 0)
			{
				if(Parameter.ControlMode != 8 && Parameter.ControlMode != 9)
				{
					if(Parameter.ControlMode == 1 || Parameter.ControlMode == 5 ||
					   Parameter.ControlMode == 11 || Parameter.ControlMode == 15)
					{
						// Above VELOCITY_STOP_LC the counter counts up and below it counts down.
						// At the stop point or above 250 it holds, as for the single channels.
						if(Parameter.VelocityAB > VELOCITY_STOP_LC && Parameter.VelocityAB <= 250)
							FlashCountAB += 1;
						else if(Parameter.VelocityAB >= 0 && Parameter.VelocityAB < VELOCITY_STOP_LC)
							FlashCountAB -= 1;
					}
					else
						FlashCountAB += 1;

					switch(FlashCountAB % 4)
					{
						case 0x00: Sketch_AB.Image = Resources.Booster_BxxV2A5_BLC_0; break;
						case 0x01: Sketch_AB.Image = Resources.Booster_BxxV2A5_BLC_1; break;
						case 0x02: Sketch_AB.Image = Resources.Booster_BxxV2A5_BLC_2; break;
						case 0x03: Sketch_AB.Image = Resources.Booster_BxxV2A5_BLC_3; break;
					}
					
					if(Parameter.ControlMode == 1 || Parameter.ControlMode == 5 ||
					   Parameter.ControlMode == 11 || Parameter.ControlMode == 15)
					{
						// The stop picture overrides this tick's frame and the cycle restarts at
						// 0.
						if(Parameter.VelocityAB == VELOCITY_BREAK || Parameter.VelocityAB == VELOCITY_COAST
						    || Parameter.VelocityAB == VELOCITY_STOP_LC)
						{
							Sketch_AB.Image = Resources.Booster_BxxV2A5_BLC_Stop;
							FlashCountAB = 0;
						}
					}
					else if(Parameter.VelocityAB == VELOCITY_BREAK || Parameter.VelocityAB == VELOCITY_COAST
					    	|| Parameter.VelocityAB == 0)
					{
						Sketch_AB.Image = Resources.Booster_BxxV2A5_BLC_Stop;
						FlashCountAB = 0;
					}
				}
				else if(Parameter.ControlMode == 9)
				{
					// Mode 9 counts up only, like mode 8 on the single channels.
					FlashCountAB += 1;
					
					switch(FlashCountAB % 4)
					{
						case 0x00: Sketch_AB.Image = Resources.Booster_BxxV2A5_BRC_0; break;
						case 0x01: Sketch_AB.Image = Resources.Booster_BxxV2A5_BRC_1; break;
						case 0x02: Sketch_AB.Image = Resources.Booster_BxxV2A5_BRC_2; break;
						case 0x03: Sketch_AB.Image = Resources.Booster_BxxV2A5_BRC_3; break;
					}
					
					if(Parameter.VelocityAB == VELOCITY_BREAK || Parameter.VelocityAB == VELOCITY_COAST
					    || Parameter.VelocityAB == 0)
					{
						Sketch_AB.Image = Resources.Booster_BxxV2A5_BRC_Stop;
						FlashCountAB = 0;
					}
				}
			}
			
			// Refreshed every tick from FlashIntervalAB, which the slider sets while CH_VCAB is
			// checked.
			Timer_FlashAB.Interval = FlashIntervalAB;
		}//For Single-Dual Motors
		

		//Checkbox of VCA(CH_VCA) is checked
		private void CH_VCA_Click(object sender, System.EventArgs e)
		{
			// The Acc, Dec, Amount and slider controls are shared by all three channels. This
			// enables them and then fills them with channel A's stored values.
			Text_Acc.Enabled = true;
			Text_Dec.Enabled = true;
			Text_Amount.Enabled = true;
			HSB_Velocity.Enabled = true;
			Button_NormalStop.Enabled = true;
			Button_FastBrake.Enabled = true;
			Button_CoastStop.Enabled = true;
			
			Text_Acc.Text = Parameter.AccA.ToString();//read-memory
			Text_Dec.Text = Parameter.DecA.ToString();//read-memory
			Text_Amount.Text = Parameter.VelocityA.ToString();//read-memory
			// Stored velocities up to 250 are copied to the slider as they are. Larger ones put
			// the slider at the stop position instead: VELOCITY_STOP_LC in modes 0, 4, 10 and 14,
			// and 0 otherwise. The Amount box still shows the raw stored value. Setting Value
			// raises HSB_Velocity_ValueChanged, which acts only if the slider has focus.
			if(Convert.ToInt16(Text_Amount.Text) <= 250)
				HSB_Velocity.Value = Convert.ToInt16(Text_Amount.Text);//Synchronize
			else
			{
				if(Parameter.ControlMode == 0 || Parameter.ControlMode == 4||
				   Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
					HSB_Velocity.Value = VELOCITY_STOP_LC;
				else
					HSB_Velocity.Value = 0;
			}
		}
		
		
		//Checkbox of VCB(CH_VCB) is checked
		private void CH_VCB_Click(object sender, System.EventArgs e)
		{
			// Same steps as CH_VCA_Click, but with channel B's AccB, DecB and VelocityB.
			Text_Acc.Enabled = true;
			Text_Dec.Enabled = true;
			Text_Amount.Enabled = true;
			HSB_Velocity.Enabled = true;
			Button_NormalStop.Enabled = true;
			Button_FastBrake.Enabled = true;
			Button_CoastStop.Enabled = true;
			
			Text_Acc.Text = Parameter.AccB.ToString();//read-memory
			Text_Dec.Text = Parameter.DecB.ToString();//read-memory
			Text_Amount.Text = Parameter.VelocityB.ToString();//read-memory
			if(Convert.ToInt16(Text_Amount.Text) <= 250)
				HSB_Velocity.Value = Convert.ToInt16(Text_Amount.Text);//Synchronize
			else
			{
				if(Parameter.ControlMode == 0 || Parameter.ControlMode == 4||
				   Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
					HSB_Velocity.Value = VELOCITY_STOP_LC;
				else
					HSB_Velocity.Value = 0;
			}
		}
		

		//Checkbox of VCAB(CH_VCAB) is checked
		private void CH_VCAB_Click(object sender, System.EventArgs e)
		{
			// Same steps for the combined channel. Note that the stop-position fallback below
			// tests the odd centred modes 1, 5, 11 and 15.
			Text_Acc.Enabled = true;
			Text_Dec.Enabled = true;
			Text_Amount.Enabled = true;
			HSB_Velocity.Enabled = true;
			Button_NormalStop.Enabled = true;
			Button_FastBrake.Enabled = true;
			Button_CoastStop.Enabled = true;
			
			Text_Acc.Text = Parameter.AccAB.ToString();//read-memory
			Text_Dec.Text = Parameter.DecAB.ToString();//read-memory
			Text_Amount.Text = Parameter.VelocityAB.ToString();//read-memory
			if(Convert.ToInt16(Text_Amount.Text) <= 250)
				HSB_Velocity.Value = Convert.ToInt16(Text_Amount.Text);//Synchronize
			else
			{
				if(Parameter.ControlMode == 1 || Parameter.ControlMode == 5 ||
				   Parameter.ControlMode == 11 || Parameter.ControlMode == 15)
					HSB_Velocity.Value = VELOCITY_STOP_LC;
				else
					HSB_Velocity.Value = 0;
			}
		}
		

		//Mouse-Over Event
		private void HSB_Velocity_MouseEnter(object sender, System.EventArgs e)
		{
			// Giving the slider focus on entry is what lets HSB_Velocity_ValueChanged act on the
			// user's scrolling. The white background marks the slider as active.
			HSB_Velocity.Focus();
			Back_Velocity.BackColor=Color.FromArgb(255,255,255);
		}
		//Mouse-Leave Event
		private void HSB_Velocity_MouseLeave(object sender, System.EventArgs e)
		{
			// Moving focus to Banner on leave means later Value assignments, such as those made by
			// the checkbox click handlers, do not send a packet.
			Banner.Focus();
			Back_Velocity.BackColor=Color.FromArgb(85,107,47);
		}
		//Making Friction Sound
		private void HSB_Velocity_MouseHover(object sender, System.EventArgs e)
    	{
    		// Plays SlipSound when the pointer rests on the slider.
    		SlipSound.Play();
    	}
		//ValueChanged Event
		private void HSB_Velocity_ValueChanged(object sender, System.EventArgs e)
		{
		   	byte[] dat=new byte[12];
		   	byte i;
		   
		   	// Changes are handled only while the slider holds focus, which MouseEnter gives it.
		   	// Value changes made while focus is elsewhere update nothing and send nothing.
		   	if(HSB_Velocity.Focused)
		   	{
		   		// Button_Perform is enabled only when the write-mode box reads "20"; otherwise its
		   		// state is left as it was.
		   		if(Text_WriteMode.Text == "20")
		   			Button_Perform.Enabled = true;
		   			
		   		// Keeps the Amount box in step with the slider position.
		   		Text_Amount.Text = HSB_Velocity.Value.ToString();
		   		//Refresh the corresponding struct member and calculate the time-interval
				if(CH_VCA.Checked)
				{
					// Only the first checked channel is updated, in the order A, then B, then AB.
					// Convert.ToByte throws OverflowException for values outside 0 to 255, so the
					// slider range has to stay within a byte.
					Parameter.VelocityA = Convert.ToByte(HSB_Velocity.Value);
					// Worked numbers: a value of 10 below the stop point gives 40 + 10 = 50 ms,
					// and 250 above it gives 290 - 250 = 40 ms. A value equal to VELOCITY_STOP_LC
					// leaves FlashIntervalA unchanged, since the tick then shows the stop picture.
					// Other modes use 40 + (250 - v) / 2 with integer division, so 101 gives 40 +
					// 149 / 2 = 40 + 74 = 114 ms and 250 gives 40 ms.
					if(Parameter.ControlMode == 0 || Parameter.ControlMode == 4||
				   	   Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
					{
						// In these modes the slider is centred on VELOCITY_STOP_LC and speed grows
						// in both directions away from it, so the interval shrinks as the value
						// moves away from the stop point.
						if(Parameter.VelocityA < VELOCITY_STOP_LC)
							FlashIntervalA = 40 + Parameter.VelocityA;
						else if(Parameter.VelocityA > VELOCITY_STOP_LC)
							FlashIntervalA = 290 - Parameter.VelocityA;
					}
					else
						FlashIntervalA = 40 + ((250 - Parameter.VelocityA)/2);
				}
				else if(CH_VCB.Checked)
				{
					// Channel B uses the same formulas, applied to VelocityB and FlashIntervalB.
					Parameter.VelocityB = Convert.ToByte(HSB_Velocity.Value);
					if(Parameter.ControlMode == 0 || Parameter.ControlMode == 4||
				   	   Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
					{
						if(Parameter.VelocityB < VELOCITY_STOP_LC)
							FlashIntervalB = 40 + Parameter.VelocityB;
						else if(Parameter.VelocityB > VELOCITY_STOP_LC)
							FlashIntervalB = 290 - Parameter.VelocityB;
					}
					else
						FlashIntervalB = 40 + ((250 - Parameter.VelocityB)/2);
				}
				else if(CH_VCAB.Checked)
				{
					// For the combined channel the centred modes are the odd ones, 1, 5, 11 and
					// 15, matching Timer_FlashAB_Tick.
					Parameter.VelocityAB = Convert.ToByte(HSB_Velocity.Value);
					if(Parameter.ControlMode == 1 || Parameter.ControlMode == 5 ||
				   	   Parameter.ControlMode == 11 || Parameter.ControlMode == 15)
					{
						if(Parameter.VelocityAB < VELOCITY_STOP_LC)
							FlashIntervalAB = 40 + Parameter.VelocityAB;
						else if(Parameter.VelocityAB > VELOCITY_STOP_LC)
							FlashIntervalAB = 290 - Parameter.VelocityAB;
					}
					else
						FlashIntervalAB = 40 + ((250 - Parameter.VelocityAB)/2);
				}
				
				//Sending the new Velocity	
				if(Parameter.ControlMode % 2 == 0)
				{
   					// Even modes send one 12-byte packet carrying both channels' acceleration,
   					// deceleration and velocity, so moving A's slider also resends B's stored
   					// values. Bytes 0 and 1 are the 0xff header.
   					dat[0] = 0xff;
   					dat[1] = 0xff;
   					// The ID from Text_ID is shifted left by one and BIT_WRITE is added.
   					// Convert.ToUInt16 throws FormatException on non-numeric text. Convert.ToByte
   					// throws OverflowException above 255; an ID of 128 already shifts to 256.
   					dat[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text)<<1) + BIT_WRITE);
   					// Equals the number of bytes that follow it, checksum included: dat[4] through
   					// dat[11] is 8 bytes.
   					dat[3] = 0x08;
   					dat[4] = 0x15;
   					dat[5] = Parameter.AccA;
   					dat[6] = Parameter.DecA;
   					dat[7] = Parameter.AccB;
   					dat[8] = Parameter.DecB;
   					dat[9] = Parameter.VelocityA;
   					dat[10] = Parameter.VelocityB;
   		
   					// Checksum: bytes 2 to 10 are summed modulo 256, leaving out the header, then
   					// subtracted from 0xff, which is the bitwise complement. For example, a
   					// running sum of 0x1A3 keeps 0xA3, and 0xff - 0xA3 = 0x5C. Taking % 256 at
   					// every step keeps each intermediate value within Convert.ToByte's range.
   					dat[11] = 0x00;
   					for(i=0x02; i<0x0b; i++)
   						dat[11] = Convert.ToByte((Convert.ToUInt16(dat[11]) + Convert.ToUInt16(dat[i]))%256);
   					dat[11] = Convert.ToByte(0xff - dat[11]);
   					com.Write(dat, 0, 12);
   				}
   				else
   				{
   					// Odd modes send a shorter 9-byte packet holding only the combined channel's
   					// values. The 12-byte buffer is reused, and its last three bytes are neither
   					// written nor sent.
   					dat[0] = 0xff;
   					dat[1] = 0xff;
   					dat[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text)<<1) + BIT_WRITE);
   					// Length byte: dat[4] through dat[8] is 5 bytes.
   					dat[3] = 0x05;
   					dat[4] = 0x1d;
   					dat[5] = Parameter.AccAB;
   					dat[6] = Parameter.DecAB;
   					dat[7] = Parameter.VelocityAB;
   		
   					// Checksum over bytes 2 to 7 only, computed the same way as the even-mode
   					// packet.
   					dat[8] = 0x00;
   					for(i=0x02; i<0x08; i++)
   						dat[8] = Convert.ToByte((Convert.ToUInt16(dat[8]) + Convert.ToUInt16(dat[i]))%256);
   					dat[8] = Convert.ToByte(0xff - dat[8]);
   					com.Write(dat, 0, 9);
   				}
   		}//Sending the new Velocity
   	}
		

		//Mouse-Over Event
		private void Back_SerialPort_MouseHover(object sender, System.EventArgs e)
		{
			// Help text shown while the pointer rests on the serial-port area; the matching leave
			// handler clears it. Each setting below has hover and leave pairs like this for both
			// its background panel and its input control, repeating the same text.
			Messages.Text="(Start Bit: 1) / (Data Bit: 8) / (Stop Bit: 1) / (Parity Bit: None) / (Flow Control: No)";
		}
		//Mouse-Leave Event
		private void Back_SerialPort_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
		}
		//Mouse-Over Event
		private void CBox_SerialPort_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text="(Start Bit: 1) / (Data Bit: 8) / (Stop Bit: 1) / (Parity Bit: None) / (Flow Control: No)";
		}
		//Mouse-Leave Event
		private void CBox_SerialPort_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
		}
		
		
		//Mouse-Over Event
		private void Back_ControlMode_MouseHover(object sender, System.EventArgs e)
		{
			// Builds a multi-line message by appending lines ending in \r\n. It also shows the
			// setting's register address in RegAddress.
			Messages.Text="There are 17 types of control modes, please refer to the device's manual for details\r\n";
			Messages.Text+="Mode0 - Mode7: Typically used for Brushed DC Motor control (Instantaneous-Current feedback)\r\n";
			Messages.Text+="Mode8 and Mode9: Typically used for high power LED control\r\n";
			Messages.Text+="Mode10 - Mode17: Typically used for Brushed DC Motor control (Average-Current feedback)\r\n";
			RegAddress.Text="User Register Address: 0x09";
		}
		//Mouse-Leave Event
		private void Back_ControlMode_MouseLeave(object sender, System.EventArgs e)
		{
			// Clears both labels because the hover set both of them.
			Messages.Text="";
			RegAddress.Text="";
		}
		//Mouse-Over Event
		private void CBox_ControlMode_MouseHover(object sender, System.EventArgs e)
		{
			// Same text as the background panel's hover, duplicated rather than shared, so an edit
			// to one needs the same edit in the other.
			Messages.Text="There are 17 types of control modes, please refer to the device's manual for details\r\n";
			Messages.Text+="Mode0 - Mode7: Typically used for Brushed DC Motor control (Instantaneous-Current feedback)\r\n";
			Messages.Text+="Mode8 and Mode9: Typically used for high power LED control\r\n";
			Messages.Text+="Mode10 - Mode17: Typically used for Brushed DC Motor control (Average-Current feedback)\r\n";
			RegAddress.Text="User Register Address: 0x09";
		}
		//Mouse-Leave Event
		private void CBox_ControlMode_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
			RegAddress.Text="";
		}
		

		//Mouse-Over Event
		private void Back_LimitedT_MouseHover(object sender, System.EventArgs e)
		{
			// Help for the temperature limit, together with its register address.
			Messages.Text="The limited temperature range is from 0 deg.C to 100 deg.C, which is called the 'heat-sinking temperature'. If the temperature continues to rise 5 deg.C(or up to 100 deg.C), the load will be cutted off";
			RegAddress.Text="User Register Address: 0x0c";
		}
		//Mouse-Leave Event
		private void Back_LimitedT_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
			RegAddress.Text="";
		}
		//Mouse-Over Event
		private void Text_LimitedT_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text="The limited temperature range is from 0 deg.C to 100 deg.C, which is called the 'heat-sinking temperature'. If the temperature continues to rise 5 deg.C(or up to 100 deg.C), the load will be cutted off";
			RegAddress.Text="User Register Address: 0x0c";
		}
		//Mouse-Leave Event
		private void Text_LimitedT_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
			RegAddress.Text="";
		}
		

		//Mouse-Over Event
		private void Back_BaudRate_MouseHover(object sender, System.EventArgs e)
		{
			// This setting shows no register address, so its leave handler clears only Messages.
			Messages.Text="The baud-rate range is from 1200bps to 115200bps";
		}
		//Mouse-Leave Event
		private void Back_BaudRate_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
		}
		//Mouse-Over Event
		private void Text_BaudRate_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text="The baud-rate range is from 1200bps to 115200bps";
		}
		//Mouse-Leave Event
		private void Text_BaudRate_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
		}
		

		//Mouse-Over Event
		private void Back_OverCurDet_MouseHover(object sender, System.EventArgs e)
		{
			// The lines are joined by separate \r\n appends, so the message is built in five
			// steps.
			Messages.Text="The over-current protection can be disabled, and the response-time(called 'TimeoutIx') can be set flexibly";
			Messages.Text+="\r\n";
			Messages.Text+="Y: Enable the over-current protection(factory default)";
			Messages.Text+="\r\n";
			Messages.Text+="N: Disable the over-current protection, which is typically used for short-term and high-current applications";
			RegAddress.Text="User Register Address: 0x0b";
		}
		//Mouse-Leave Event
		private void Back_OverCurDet_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
			RegAddress.Text="";
		}
		//Mouse-Over Event
		private void HSB_OverCurDet_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text="The over-current protection can be disabled, and the response-time(called 'TimeoutIx') can be set flexibly";
			Messages.Text+="\r\n";
			Messages.Text+="Y: Enable the over-current protection(factory default)";
			Messages.Text+="\r\n";
			Messages.Text+="N: Disable the over-current protection, which is typically used for short-term and high-current applications";
			RegAddress.Text="User Register Address: 0x0b";
		}
		//Mouse-Leave Event
		private void HSB_OverCurDet_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
			RegAddress.Text="";
		}
		

		//Mouse-Over Event
		private void Back_UnderV_MouseHover(object sender, System.EventArgs e)
		{
			// Help for the under-voltage threshold, together with its register address.
			Messages.Text="The under-voltage protection can not be disabled, and the response-time(called 'TimeoutUV') is fixed to 1 second";
			Messages.Text+="\r\n";
			Messages.Text+="The threshold of the under-voltage protection can not be set less than 6V(the corresponding value of the register is 30)";
			RegAddress.Text="User Register Address: 0x0e";
		}
		//Mouse-Leave Event
		private void Back_UnderV_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
			RegAddress.Text="";
		}
		//Mouse-Over Event
		private void Text_UnderV_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text="The under-voltage protection can not be disabled, and the response-time(called 'TimeoutUV') is fixed to 1 second";
			Messages.Text+="\r\n";
			Messages.Text+="The threshold of the under-voltage protection can not be set less than 6V(the corresponding value of the register is 30)";
			RegAddress.Text="User Register Address: 0x0e";
		}
		//Mouse-Leave Event
		private void Text_UnderV_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
			RegAddress.Text="";
		}
		

		//Mouse-Over Event
		private void Back_BaudMode_MouseHover(object sender, System.EventArgs e)
		{
			// Like the baud-rate help, this sets no register address.
			Messages.Text="Y: The baud-rate is detected automatically(factory default)";
			Messages.Text+="\r\n";
			Messages.Text+="N: Use the last-detected value. There are only two methods to return to the auto baud-rate detection mode, please refer to the device's manual for details";
		}
		//Mouse-Leave Event
		private void Back_BaudMode_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
		}
		//Mouse-Over Event
		private void HSB_BaudMode_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text="Y: The baud-rate is detected automatically(factory default)";
			Messages.Text+="\r\n";
			Messages.Text+="N: Use the last-detected value. There are only two methods to return to the auto baud-rate detection mode, please refer to the device's manual for details";
		}
		//Mouse-Leave Event
		private void HSB_BaudMode_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
		}
		

		//Mouse-Over Event
		private void Back_AutoStart_MouseHover(object sender, System.EventArgs e)
		{
			// Help for automatic error recovery, together with its register address.
			Messages.Text="Y: Once the error disappears, the corresponding bit in the error-word will be cleared automatically(if the error-word is equal to 0, the pre-error state will be recovered automatically)";
			Messages.Text+="\r\n";
			Messages.Text+="N: Need to clear the error-word manually and reset the corresponding registers to enter the normal working state(factory default)";
			RegAddress.Text="User Register Address: 0x0a";
		}
		//Mouse-Leave Event
		private void Back_AutoStart_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
			RegAddress.Text="";
		}
		//Mouse-Over Event
		private void HSB_AutoStart_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text="Y: Once the error disappears, the corresponding bit in the error-word will be cleared automatically(if the error-word is equal to 0, the pre-error state will be recovered automatically)";
			Messages.Text+="\r\n";
			Messages.Text+="N: Need to clear the error-word manually and reset the corresponding registers to enter the normal working state(factory default)";
			RegAddress.Text="User Register Address: 0x0a";
		}
		//Mouse-Leave Event
		private void HSB_AutoStart_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
			RegAddress.Text="";
		}
		

		//Mouse-Over Event
		private void Back_OverV_MouseHover(object sender, System.EventArgs e)
		{
			// Help for the over-voltage threshold, together with its register address.
			Messages.Text="The over-voltage protection can not be disabled, and the response-time(called 'TimeoutOV') is fixed to 1 second";
			Messages.Text+="\r\n";
			Messages.Text+="The threshold of the over-voltage protection can not be set higher than 26V(the corresponding value of the register is 130)";
			RegAddress.Text="User Register Address: 0x0f";
		}
		//Mouse-Leave Event
		private void Back_OverV_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
			RegAddress.Text="";
		}
		//Mouse-Over Event
		private void Text_OverV_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text="The over-voltage protection can not be disabled, and the response-time(called 'TimeoutOV') is fixed to 1 second";
			Messages.Text+="\r\n";
			Messages.Text+="The threshold of the over-voltage protection can not be set higher than 26V(the corresponding value of the register is 130)";
			RegAddress.Text="User Register Address: 0x0f";
		}
		//Mouse-Leave Event
		private void Text_OverV_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
			RegAddress.Text="";
		}
		

		//Mouse-Over Event
		private void Back_ID_MouseHover(object sender, System.EventArgs e)
		{
			// Help for the device ID box. That box is the value HSB_Velocity_ValueChanged shifts
			// into byte 2 of every packet it sends.
			Messages.Text="When setting it, please enter a value between 1 and 126, and then click the 'S' button";
			Messages.Text+="\r\n";
			Messages.Text+="(Please note, '0' is the broadcast address)";
			RegAddress.Text="User Register Address: 0x07";
		}
		//Mouse-Leave Event
		private void Back_ID_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
			RegAddress.Text="";
		}
		//Mouse-Over Event
		private void Text_ID_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text="When setting it, please enter a value between 1 and 126, and then click the 'S' button";
			Messages.Text+="\r\n";
			Messages.Text+="(Please note, '0' is the broadcast address)";
			RegAddress.Text="User Register Address: 0x07";
		}
		//Mouse-Leave Event
		private void Text_ID_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
			RegAddress.Text="";
		}
		//Mouse-Over Event
		private void Button_SetID_MouseHover(object sender, System.EventArgs e)
		{
			// Message only, with no register address, so the leave handler clears Messages alone.
			Messages.Text="Set the device's address by broadcasting";
		}
		//Mouse-Leave Event
		private void Button_SetID_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
		}
		

		//Mouse-Over Event
		private void Back_CmdContinuous_MouseHover(object sender, System.EventArgs e)
		{
			// Help for the command-continued setting, together with its register address.
			Messages.Text="Y: (Command-Continued) If a valid instruction packet has been received, Booster-B24V2A5 will keep the controlled-state until a new one is received(factory default).";
			Messages.Text+="\r\n";
			Messages.Text+="N: (Command-Discontinued) If Booster-B24V2A5 does not receive any valid instruction packet whin 2 seconds(indicates that the device goes out of control), the load will be cutted off";
			RegAddress.Text="User Register Address: 0x08";
		}
		//Mouse-Leave Event
		private void Back_CmdContinuous_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
			RegAddress.Text="";
		}
		//Mouse-Over Event
		private void HSB_CmdContinuous_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text="Y: (Command-Continued) If a valid instruction packet has been received, Booster-B24V2A5 will keep the controlled-state until a new one is received(factory default).";
			Messages.Text+="\r\n";
			Messages.Text+="N: (Command-Discontinued) If Booster-B24V2A5 does not receive any valid instruction packet whin 2 seconds(indicates that the device goes out of control), the load will be cutted off";
			RegAddress.Text="User Register Address: 0x08";
		}
		//Mouse-Leave Event
		private void HSB_CmdContinuous_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text="";
			RegAddress.Text="";
		}
	}
}
