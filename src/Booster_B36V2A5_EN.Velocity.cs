/*
 * Drives the velocity controls of the booster form. A user drag on the slider becomes the checked
 * channel's stored velocity, a new flash interval and a frame written to the serial port. Three
 * timers read those shared Parameter values and intervals to animate each channel's sketch image:
 * the A and B timers act only in even control modes, the AB timer only in odd ones. The CH_VC*
 * checkbox handlers load one channel's stored values into the shared text boxes and slider before
 * the user drags. The remaining handlers show help text, and for most settings a register address,
 * while the pointer rests on a setting, and clear it when the pointer leaves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace ZenvoVel
{
	public partial class Booster_B36V2A5_EN
	{
		/// <summary>
		/// Advances channel A's sketch animation by one frame per tick, picking the frame set and
		/// counting direction from Parameter.ControlMode and showing a Stop image when the velocity
		/// is a stop value.
		/// </summary>
		private void Timer_FlashA_Tick(System.Object sender, System.EventArgs e)
		{
			// Odd control modes belong to the combined AB channel, so for them this timer leaves
			// Sketch_A untouched and only resets its interval.
			if((Parameter.ControlMode % 2) == 0)
			{
				// Mode 8 uses the SRC frames in the else branch, and every other even mode uses
				// the SLC frames here. Mode 9 is odd and is already excluded above.
				if(! (Parameter.ControlMode == 8 || Parameter.ControlMode == 9))
				{
					// In modes 0, 4, 10 and 14, VELOCITY_STOP_LC is the slider's standstill point.
					// Values above it, up to 250, count the frames forward and values below it
					// count them backward, so the animation runs the other way on each side. Other
					// even modes always step forward.
					if(Parameter.ControlMode == 0 || Parameter.ControlMode == 4 || Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
					{
						if(Parameter.VelocityA > VELOCITY_STOP_LC && Parameter.VelocityA <= 250)
						++FlashCountA;
						else
						{
							if(Parameter.VelocityA >= 0 && Parameter.VelocityA < VELOCITY_STOP_LC)
							--FlashCountA;
						}
					}
					else
					++FlashCountA;
					// The counter picks one of four frames. For example, FlashCountA of 6 gives 6
					// % 4 = 2 and shows frame 2.
					switch(FlashCountA % 4)
					{
						case 0:
							Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_0;
							break;
						case 1:
							Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_1;
							break;
						case 2:
							Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_2;
							break;
							//Case 3
						default:
							Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_3;
							break;
					}
					// This check runs after a frame has been chosen, so a stop value replaces it
					// with the Stop image. Resetting the counter makes motion restart from frame
					// 0.
					if(Parameter.ControlMode == 0 || Parameter.ControlMode == 4 || Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
					{
						if(Parameter.VelocityA == VELOCITY_BREAK || Parameter.VelocityA == VELOCITY_COAST || Parameter.VelocityA == VELOCITY_STOP_LC)
						{
							Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_Stop;
							FlashCountA = 0;
						}
					}
					else
					{
						// Outside the centre-stop modes the standstill value is 0 rather than
						// VELOCITY_STOP_LC.
						if(Parameter.VelocityA == VELOCITY_BREAK || Parameter.VelocityA == VELOCITY_COAST || Parameter.VelocityA == 0)
						{
							Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_Stop;
							FlashCountA = 0;
						}
					}
				}
				else
				{
					// Only mode 8 can reach this branch, because mode 9 fails the even test above.
					// It always steps forward through the SRC frames.
					if(Parameter.ControlMode == 8)
					{
						++FlashCountA;
						switch(FlashCountA % 4)
						{
							case 0:
								Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_0;
								break;
							case 1:
								Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_1;
								break;
							case 2:
								Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_2;
								break;
								//Case 3
							default:
								Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_3;
								break;
						}
						// Same stop override as above, using the SRC Stop image, with 0 as the
						// standstill value.
						if(Parameter.VelocityA == VELOCITY_BREAK || Parameter.VelocityA == VELOCITY_COAST || Parameter.VelocityA == 0)
						{
							Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_Stop;
							FlashCountA = 0;
						}
					}
				}
			}
			// The interval is reassigned on every tick, even when no frame changes. An interval
			// computed by HSB_Velocity_ValueChanged therefore takes effect from the next tick.
			Timer_FlashA.Interval = FlashIntervalA;
		}
		
		/// <summary>
		/// Same logic as Timer_FlashA_Tick, applied to channel B's velocity, counter, interval and
		/// Sketch_B.
		/// </summary>
		private void Timer_FlashB_Tick(System.Object sender, System.EventArgs e)
		{
			if((Parameter.ControlMode % 2) == 0)
			{
				if(! (Parameter.ControlMode == 8 || Parameter.ControlMode == 9))
				{
					if(Parameter.ControlMode == 0 || Parameter.ControlMode == 4 || Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
					{
						// Above the standstill point the counter steps forward; below it, it steps
						// back.
						if(Parameter.VelocityB > VELOCITY_STOP_LC && Parameter.VelocityB <= 250)
						++FlashCountB;
						else
						{
							if(Parameter.VelocityB >= 0 && Parameter.VelocityB < VELOCITY_STOP_LC)
							--FlashCountB;
						}
					}
					else
					++FlashCountB;
					switch(FlashCountB % 4)
					{
						case 0:
							Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_0;
							break;
						case 1:
							Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_1;
							break;
						case 2:
							Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_2;
							break;
							//Case 3
						default:
							Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_3;
							break;
					}
					if(Parameter.ControlMode == 0 || Parameter.ControlMode == 4 || Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
					{
						// A stop value replaces the drawn frame with the Stop image and restarts
						// the count at 0.
						if(Parameter.VelocityB == VELOCITY_BREAK || Parameter.VelocityB == VELOCITY_COAST || Parameter.VelocityB == VELOCITY_STOP_LC)
						{
							Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_Stop;
							FlashCountB = 0;
						}
					}
					else
					{
						if(Parameter.VelocityB == VELOCITY_BREAK || Parameter.VelocityB == VELOCITY_COAST || Parameter.VelocityB == 0)
						{
							Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_Stop;
							FlashCountB = 0;
						}
					}
				}
				else
				{
					if(Parameter.ControlMode == 8)
					{
						++FlashCountB;
						switch(FlashCountB % 4)
						{
							case 0:
								Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_0;
								break;
							case 1:
								Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_1;
								break;
							case 2:
								Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_2;
								break;
								//Case 3
							default:
								Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_3;
								break;
						}
						if(Parameter.VelocityB == VELOCITY_BREAK || Parameter.VelocityB == VELOCITY_COAST || Parameter.VelocityB == 0)
						{
							Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_Stop;
							FlashCountB = 0;
						}
					}
				}
			}
			// As for channel A, reassigning the interval here picks up the latest FlashIntervalB.
			Timer_FlashB.Interval = FlashIntervalB;
		}
		
		/// <summary>
		/// Mirror of the channel A timer for the combined AB channel. It acts only in odd modes,
		/// treats modes 1, 5, 11 and 15 as the centre-stop modes with the BLC frames, and uses the
		/// BRC frames for mode 9.
		/// </summary>
		private void Timer_FlashAB_Tick(System.Object sender, System.EventArgs e)
		{
			if(Parameter.ControlMode % 2 != 0)
			{
				if(! (Parameter.ControlMode == 8 || Parameter.ControlMode == 9))
				{
					// In these four odd modes the counting direction depends on which side of
					// VELOCITY_STOP_LC the velocity lies.
					if(Parameter.ControlMode == 1 || Parameter.ControlMode == 5 || Parameter.ControlMode == 11 || Parameter.ControlMode == 15)
					{
						if(Parameter.VelocityAB > VELOCITY_STOP_LC && Parameter.VelocityAB <= 250)
						++FlashCountAB;
						else
						{
							if(Parameter.VelocityAB >= 0 && Parameter.VelocityAB < VELOCITY_STOP_LC)
							--FlashCountAB;
						}
					}
					else
					++FlashCountAB;
					switch(FlashCountAB % 4)
					{
						case 0:
							Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_0;
							break;
						case 1:
							Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_1;
							break;
						case 2:
							Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_2;
							break;
							//Case 3
						default:
							Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_3;
							break;
					}
					if(Parameter.ControlMode == 1 || Parameter.ControlMode == 5 || Parameter.ControlMode == 11 || Parameter.ControlMode == 15)
					{
						if(Parameter.VelocityAB == VELOCITY_BREAK || Parameter.VelocityAB == VELOCITY_COAST || Parameter.VelocityAB == VELOCITY_STOP_LC)
						{
							Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_Stop;
							FlashCountAB = 0;
						}
					}
					else
					{
						// In the other odd modes, 0 is the standstill value that shows the Stop
						// image.
						if(Parameter.VelocityAB == VELOCITY_BREAK || Parameter.VelocityAB == VELOCITY_COAST || Parameter.VelocityAB == 0)
						{
							Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_Stop;
							FlashCountAB = 0;
						}
					}
				}
				else
				{
					// Mode 8 is even and already filtered out, so only mode 9 animates the BRC
					// frames here.
					if(Parameter.ControlMode == 9)
					{
						++FlashCountAB;
						switch(FlashCountAB % 4)
						{
							case 0:
								Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BRC_0;
								break;
							case 1:
								Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BRC_1;
								break;
							case 2:
								Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BRC_2;
								break;
								//Case 3
							default:
								Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BRC_3;
								break;
						}
						if(Parameter.VelocityAB == VELOCITY_BREAK || Parameter.VelocityAB == VELOCITY_COAST || Parameter.VelocityAB == 0)
						{
							Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BRC_Stop;
							FlashCountAB = 0;
						}
					}
				}
			}
			// Reassigned each tick so that a new FlashIntervalAB applies from the next tick.
			Timer_FlashAB.Interval = FlashIntervalAB;
		}

		/// <summary>
		/// Selects channel A for editing. It enables the shared inputs and the three stop buttons,
		/// then fills them with channel A's stored acceleration, deceleration and velocity.
		/// </summary>
		private void CH_VCA_Click(System.Object sender, System.EventArgs e)
		{
			Text_Acc.Enabled = true;
			Text_Dec.Enabled = true;
			Text_Amount.Enabled = true;
			HSB_Velocity.Enabled = true;
			Button_NormalStop.Enabled = true;
			Button_FastBrake.Enabled = true;
			Button_CoastStop.Enabled = true;
			Text_Acc.Text = Parameter.AccA.ToString();
			Text_Dec.Text = Parameter.DecA.ToString();
			Text_Amount.Text = Parameter.VelocityA.ToString();
			// A stored velocity above 250 is not placed on the slider. The slider is parked at the
			// standstill point instead: VELOCITY_STOP_LC in the centre-stop modes and 0 otherwise.
			// The text box still shows the stored number.
			if(Convert.ToInt16(Text_Amount.Text) <= 250)
			HSB_Velocity.Value = Convert.ToInt16(Text_Amount.Text);
			else
			{
				if(Parameter.ControlMode == 0 || Parameter.ControlMode == 4 || Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
				HSB_Velocity.Value = VELOCITY_STOP_LC;
				else
				HSB_Velocity.Value = 0;
			}
		}

		/// <summary>
		/// Same as CH_VCA_Click, using channel B's stored values.
		/// </summary>
		private void CH_VCB_Click(System.Object sender, System.EventArgs e)
		{
			Text_Acc.Enabled = true;
			Text_Dec.Enabled = true;
			Text_Amount.Enabled = true;
			HSB_Velocity.Enabled = true;
			Button_NormalStop.Enabled = true;
			Button_FastBrake.Enabled = true;
			Button_CoastStop.Enabled = true;
			Text_Acc.Text = Parameter.AccB.ToString();
			Text_Dec.Text = Parameter.DecB.ToString();
			Text_Amount.Text = Parameter.VelocityB.ToString();
			if(Convert.ToInt16(Text_Amount.Text) <= 250)
			HSB_Velocity.Value = Convert.ToInt16(Text_Amount.Text);
			else
			{
				// Values above 250 park the slider at the standstill point for the current mode.
				if(Parameter.ControlMode == 0 || Parameter.ControlMode == 4 || Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
				HSB_Velocity.Value = VELOCITY_STOP_LC;
				else
				HSB_Velocity.Value = 0;
			}
		}

		/// <summary>
		/// Same as CH_VCA_Click for the AB channel. Here the centre-stop modes are the odd modes 1,
		/// 5, 11 and 15.
		/// </summary>
		private void CH_VCAB_Click(System.Object sender, System.EventArgs e)
		{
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
			if(Convert.ToInt16(Text_Amount.Text) <= 250)
			HSB_Velocity.Value = Convert.ToInt16(Text_Amount.Text);
			else
			{
				// The odd centre-stop modes park the slider at VELOCITY_STOP_LC; the other modes
				// park it at 0.
				if(Parameter.ControlMode == 1 || Parameter.ControlMode == 5 || Parameter.ControlMode == 11 || Parameter.ControlMode == 15)
				HSB_Velocity.Value = VELOCITY_STOP_LC;
				else
				HSB_Velocity.Value = 0;
			}
		}

		/// <summary>
		/// HSB_Velocity_ValueChanged ignores changes while the slider is unfocused, so giving it
		/// focus on entry is what arms it. The background highlight shows that it is live.
		/// </summary>
		private void HSB_Velocity_MouseEnter(System.Object sender, System.EventArgs e)
		{
			HSB_Velocity.Focus();
			Back_Velocity.BackColor = Color.FromArgb(255, 255, 255);
		}

		private void HSB_Velocity_MouseLeave(System.Object sender, System.EventArgs e)
		{
			// Moving focus to Banner on leave disarms the slider. Value assignments made while the
			// pointer is elsewhere then change the control without writing to the serial port.
			Banner.Focus();
			// Restores the resting background colour of the velocity area.
			Back_Velocity.BackColor = Color.FromArgb(85, 107, 47);
		}

		private void HSB_Velocity_MouseHover(System.Object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		
		/// <summary>
		/// Turns a user drag of the slider into the new velocity of the checked channel. It
		/// recomputes that channel's flash interval and immediately writes a frame to the serial
		/// port through com, so each step of a drag sends one frame.
		/// </summary>
		private void HSB_Velocity_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// Sized for the 12-byte two-channel frame; the combined-channel frame uses only the
			// first 9 bytes.
			Byte [] DataWrite = new Byte[12];
			Byte i;
			if(HSB_Velocity.Focused == true)
			{
				// Button_Perform is enabled only when the write-mode box holds the text 20;
				// otherwise its state is left as it is.
				if(Text_WriteMode.Text == "20")
				{
					Button_Perform.Enabled = true;
				}
				Text_Amount.Text = HSB_Velocity.Value.ToString();
				// The checkboxes are tested in the order A, B, AB, so only the first checked
				// channel is updated.
				if(CH_VCA.Checked == true)
				{
					// Convert.ToByte throws OverflowException for values outside 0 to 255, so the
					// slider range must stay within a byte.
					Parameter.VelocityA = Convert.ToByte(HSB_Velocity.Value);
					// In centre-stop modes the interval grows toward the standstill point from
					// both sides. Below it the interval is 40 plus the velocity; above it, 290
					// minus the velocity, so 250 gives 40. At exactly VELOCITY_STOP_LC the
					// interval is left unchanged, and the timer shows the Stop image there. Other
					// modes use 40 + (250 - v) / 2 with integer division: 250 gives 40, 0 gives
					// 165, and 101 gives 40 + 74 = 114.
					if(Parameter.ControlMode == 0 || Parameter.ControlMode == 4 || Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
					{
						if(Parameter.VelocityA < VELOCITY_STOP_LC)
						FlashIntervalA = 40 + Parameter.VelocityA;
						else
						{
							if(Parameter.VelocityA > VELOCITY_STOP_LC)
							FlashIntervalA = 290 - Parameter.VelocityA;
						}
					}
					else
					FlashIntervalA = 40 + (250 - Parameter.VelocityA) / 2;
				}
				else
				{
					// Channel B is handled only when A is unchecked, with the same interval rules.
					if(CH_VCB.Checked == true)
					{
						Parameter.VelocityB = Convert.ToByte(HSB_Velocity.Value);
						if(Parameter.ControlMode == 0 || Parameter.ControlMode == 4 || Parameter.ControlMode == 10 || Parameter.ControlMode == 14)
						{
							if(Parameter.VelocityB < VELOCITY_STOP_LC)
							FlashIntervalB = 40 + Parameter.VelocityB;
							else
							{
								if(Parameter.VelocityB > VELOCITY_STOP_LC)
								FlashIntervalB = 290 - Parameter.VelocityB;
							}
						}
						else
						FlashIntervalB = 40 + (250 - Parameter.VelocityB) / 2;
					}
					else
					{
						// The AB channel is handled only when neither A nor B is checked. Its
						// centre-stop modes are the odd ones.
						if(CH_VCAB.Checked == true)
						{
							Parameter.VelocityAB = Convert.ToByte(HSB_Velocity.Value);
							if(Parameter.ControlMode == 1 || Parameter.ControlMode == 5 || Parameter.ControlMode == 11 || Parameter.ControlMode == 15)
							{
								if(Parameter.VelocityAB < VELOCITY_STOP_LC)
								FlashIntervalAB = 40 + Parameter.VelocityAB;
								else
								{
									if(Parameter.VelocityAB > VELOCITY_STOP_LC)
									FlashIntervalAB = 290 - Parameter.VelocityAB;
								}
							}
							else
							FlashIntervalAB = 40 + (250 - Parameter.VelocityAB) / 2;
						}
					}
				}
				// Even modes send the two-channel frame carrying A and B together. The channel
				// that was not dragged is resent with its last stored acceleration, deceleration
				// and velocity.
				if((Parameter.ControlMode % 2) == 0)
				{
					// Both frame layouts start with two 255 bytes.
					DataWrite[0] = 255;
					DataWrite[1] = 255;
					// The ID parsed from Text_ID is shifted left one bit and BIT_WRITE is added.
					// Convert.ToUInt16 throws on non-numeric text, and Convert.ToByte throws if
					// the result exceeds 255.
					DataWrite[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
					// Byte 3 equals the number of bytes that follow it, indexes 4 through 11.
					DataWrite[3] = 8;
					DataWrite[4] = 21;
					DataWrite[5] = Parameter.AccA;
					DataWrite[6] = Parameter.DecA;
					DataWrite[7] = Parameter.AccB;
					DataWrite[8] = Parameter.DecB;
					DataWrite[9] = Parameter.VelocityA;
					DataWrite[10] = Parameter.VelocityB;
					DataWrite[11] = 0;
					// The checksum covers bytes 2 through 10, leaving out the two 255 header
					// bytes. The running sum is kept modulo 256 at each step, then inverted as 255
					// minus the sum. For example, a total of 300 becomes 44 and yields a checksum
					// of 211.
					for(i = 2; i <= 10; ++i)
					{
						DataWrite[11] = Convert.ToByte((Convert.ToUInt16(DataWrite[11]) + Convert.ToUInt16(DataWrite[i])) % 256);
					}
					DataWrite[11] = Convert.ToByte(255 - DataWrite[11]);
					// The whole 12-byte frame is sent; this handler reads no reply.
					com.Write(DataWrite, 0, 12);
				}
				else
				{
					// Odd modes send the shorter combined-channel frame with the AB values only.
					DataWrite[0] = 255;
					DataWrite[1] = 255;
					DataWrite[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
					// Byte 3 is 5, the count of bytes at indexes 4 through 8.
					DataWrite[3] = 5;
					DataWrite[4] = 29;
					DataWrite[5] = Parameter.AccAB;
					DataWrite[6] = Parameter.DecAB;
					DataWrite[7] = Parameter.VelocityAB;
					DataWrite[8] = 0;
					// Checksum over bytes 2 through 7, using the same modulo-256 sum and 255-minus
					// inversion, stored at index 8.
					for(i = 2; i <= 7; ++i)
					{
						DataWrite[8] = Convert.ToByte((Convert.ToUInt16(DataWrite[8]) + Convert.ToUInt16(DataWrite[i])) % 256);
					}
					DataWrite[8] = Convert.ToByte(255 - DataWrite[8]);
					// Only the first 9 bytes of the buffer are written.
					com.Write(DataWrite, 0, 9);
				}
			}
		}
		
		/// <summary>
		/// Shows the serial framing settings while the pointer rests on the serial-port area. The
		/// matching Leave handler clears the text.
		/// </summary>
		private void Back_SerialPort_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "(Start Bit: 1) / (Data Bit: 8) / (Stop Bit: 1) / (Parity Bit: None) / (Flow Control: No)";
		}

		private void Back_SerialPort_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		
		/// <summary>
		/// The combo box shows the same text as its background panel, so hovering either gives the
		/// same help.
		/// </summary>
		private void CBox_SerialPort_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "(Start Bit: 1) / (Data Bit: 8) / (Stop Bit: 1) / (Parity Bit: None) / (Flow Control: No)";
		}
		
		private void CBox_SerialPort_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		
		/// <summary>
		/// Besides the help text, the control-mode handlers fill RegAddress, which is why their
		/// Leave handlers clear both labels.
		/// </summary>
		private void Back_ControlMode_MouseHover(System.Object sender, System.EventArgs e)
		{
			// Each line ends with CRLF so that the mode ranges appear on separate lines of
			// Messages.
			Messages.Text = "There are 17 types of control modes, please refer to the device's manual for details\r\n";
			Messages.Text = Messages.Text + "Mode0 - Mode7: Typically used for Brushed DC Motor control (Instantaneous-Current feedback)\r\n";
			Messages.Text = Messages.Text + "Mode8 and Mode9: Typically used for high power LED control\r\n";
			Messages.Text = Messages.Text + "Mode10 - Mode17: Typically used for Brushed DC Motor control (Average-Current feedback)\r\n";
			RegAddress.Text = "User Register Address: 0x09";
		}
		
		private void Back_ControlMode_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		/// <summary>
		/// Same text as the panel handler, shown when hovering the combo box itself.
		/// </summary>
		private void CBox_ControlMode_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "There are 17 types of control modes, please refer to the device's manual for details\r\n";
			Messages.Text = Messages.Text + "Mode0 - Mode7: Typically used for Brushed DC Motor control (Instantaneous-Current feedback)\r\n";
			Messages.Text = Messages.Text + "Mode8 and Mode9: Typically used for high power LED control\r\n";
			Messages.Text = Messages.Text + "Mode10 - Mode17: Typically used for Brushed DC Motor control (Average-Current feedback)\r\n";
			RegAddress.Text = "User Register Address: 0x09";
		}
		
		private void CBox_ControlMode_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		/// <summary>
		/// Shows the temperature-limit help together with its register address.
		/// </summary>
		private void Back_LimitedT_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "The limited temperature range is from 0 deg.C to 100 deg.C, which is called the 'heat-sinking temperature'. If the temperature continues to rise 5 deg.C(or up to 100 deg.C), the load will be cutted off";
			RegAddress.Text = "User Register Address: 0x0c";
		}
		
		private void Back_LimitedT_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		private void Text_LimitedT_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "The limited temperature range is from 0 deg.C to 100 deg.C, which is called the 'heat-sinking temperature'. If the temperature continues to rise 5 deg.C(or up to 100 deg.C), the load will be cutted off";
			RegAddress.Text = "User Register Address: 0x0c";
		}
		
		private void Text_LimitedT_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		/// <summary>
		/// The baud-rate help sets no register address, so its Leave handlers clear only Messages.
		/// </summary>
		private void Back_BaudRate_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "The baud-rate range is from 1200bps to 115200bps";
		}
		
		private void Back_BaudRate_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		
		private void Text_BaudRate_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "The baud-rate range is from 1200bps to 115200bps";
		}
		
		private void Text_BaudRate_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		
		/// <summary>
		/// The over-current help is built from three parts joined by CRLF, with its register
		/// address.
		/// </summary>
		private void Back_OverCurDet_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "The over-current protection can be disabled, and the response-time(called 'TimeoutIx') can be set flexibly";
			Messages.Text = Messages.Text + "\r\n";
			Messages.Text = Messages.Text + "Y: Enable the over-current protection(factory default)";
			Messages.Text = Messages.Text + "\r\n";
			Messages.Text = Messages.Text + "N: Disable the over-current protection, which is typically used for short-term and high-current applications";
			RegAddress.Text = "User Register Address: 0x0b";
		}
		
		private void Back_OverCurDet_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		private void HSB_OverCurDet_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "The over-current protection can be disabled, and the response-time(called 'TimeoutIx') can be set flexibly";
			Messages.Text = Messages.Text + "\r\n";
			Messages.Text = Messages.Text + "Y: Enable the over-current protection(factory default)";
			Messages.Text = Messages.Text + "\r\n";
			Messages.Text = Messages.Text + "N: Disable the over-current protection, which is typically used for short-term and high-current applications";
			RegAddress.Text = "User Register Address: 0x0b";
		}
		
		private void HSB_OverCurDet_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		/// <summary>
		/// The under-voltage help and its register address.
		/// </summary>
		private void Back_UnderV_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "The under-voltage protection can not be disabled, and the response-time(called 'TimeoutUV') is fixed to 1 second";
			Messages.Text = Messages.Text + "\r\n";
			Messages.Text = Messages.Text + "The threshold of the under-voltage protection can not be set less than 6V(the corresponding value of the register is 30)";
			RegAddress.Text = "User Register Address: 0x0e";
		}
		
		private void Back_UnderV_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		private void Text_UnderV_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "The under-voltage protection can not be disabled, and the response-time(called 'TimeoutUV') is fixed to 1 second";
			Messages.Text = Messages.Text + "\r\n";
			Messages.Text = Messages.Text + "The threshold of the under-voltage protection can not be set less than 6V(the corresponding value of the register is 30)";
			RegAddress.Text = "User Register Address: 0x0e";
		}
		
		private void Text_UnderV_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		/// <summary>
		/// The baud-mode help sets no register address, so only Messages is cleared on leave.
		/// </summary>
		private void Back_BaudMode_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "Y: The baud-rate is detected automatically(factory default)";
			Messages.Text = Messages.Text + "\r\n";
			Messages.Text = Messages.Text + "N: Use the last-detected value. There are only two methods to return to the auto baud-rate detection mode, please refer to the device's manual for details";
		}
		
		private void Back_BaudMode_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		
		private void HSB_BaudMode_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "Y: The baud-rate is detected automatically(factory default)";
			Messages.Text = Messages.Text + "\r\n";
			Messages.Text = Messages.Text + "N: Use the last-detected value. There are only two methods to return to the auto baud-rate detection mode, please refer to the device's manual for details";
		}
		
		private void HSB_BaudMode_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		
		/// <summary>
		/// The auto-start help explains both settings and shows their register address.
		/// </summary>
		private void Back_AutoStart_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "Y: Once the error disappears, the corresponding bit in the error-word will be cleared automatically(if the error-word is equal to 0, the pre-error state will be recovered automatically)";
			Messages.Text = Messages.Text + "\r\n";
			Messages.Text = Messages.Text + "N: Need to clear the error-word manually and reset the corresponding registers to enter the normal working state(factory default)";
			RegAddress.Text = "User Register Address: 0x0a";
		}
		
		private void Back_AutoStart_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		private void HSB_AutoStart_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "Y: Once the error disappears, the corresponding bit in the error-word will be cleared automatically(if the error-word is equal to 0, the pre-error state will be recovered automatically)";
			Messages.Text = Messages.Text + "\r\n";
			Messages.Text = Messages.Text + "N: Need to clear the error-word manually and reset the corresponding registers to enter the normal working state(factory default)";
			RegAddress.Text = "User Register Address: 0x0a";
		}
		
		private void HSB_AutoStart_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		/// <summary>
		/// The over-voltage help and its register address.
		/// </summary>
		private void Back_OverV_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "The over-voltage protection can not be disabled, and the response-time(called 'TimeoutOV') is fixed to 1 second";
			Messages.Text = Messages.Text + "\r\n";
			Messages.Text = Messages.Text + "The threshold of the over-voltage protection can not be set higher than 38V(the corresponding value of the register is 190)";
			RegAddress.Text = "User Register Address: 0x0f";
		}
		
		private void Back_OverV_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		private void Text_OverV_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "The over-voltage protection can not be disabled, and the response-time(called 'TimeoutOV') is fixed to 1 second";
			Messages.Text = Messages.Text + "\r\n";
			Messages.Text = Messages.Text + "The threshold of the over-voltage protection can not be set higher than 38V(the corresponding value of the register is 190)";
			RegAddress.Text = "User Register Address: 0x0f";
		}
		
		private void Text_OverV_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		/// <summary>
		/// The ID help and its register address. Text_ID is also the address source for every frame
		/// the slider writes.
		/// </summary>
		private void Back_ID_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "When setting it, please enter a value between 1 and 126, and then click the 'S' button";
			Messages.Text = Messages.Text + "\r\n";
			Messages.Text = Messages.Text + "(Please note, '0' is the broadcast address)";
			RegAddress.Text = "User Register Address: 0x07";
		}
		
		private void Back_ID_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		private void Text_ID_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "When setting it, please enter a value between 1 and 126, and then click the 'S' button";
			Messages.Text = Messages.Text + "\r\n";
			Messages.Text = Messages.Text + "(Please note, '0' is the broadcast address)";
			RegAddress.Text = "User Register Address: 0x07";
		}
		
		private void Text_ID_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		/// <summary>
		/// Describes the set-ID button; it sets no register address.
		/// </summary>
		private void Button_SetID_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "Set the device's address by broadcasting";
		}

		private void Button_SetID_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}

		/// <summary>
		/// The command-continuous help and its register address. Its Leave handlers clear both
		/// labels, as elsewhere.
		/// </summary>
		private void Back_CmdContinuous_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "Y: (Command-Continued) If a valid instruction packet has been received, Booster-B36V2A5 will keep the controlled-state until a new one is received(factory default).";
			Messages.Text = Messages.Text + "\r\n";
			Messages.Text = Messages.Text + "N: (Command-Discontinued) If Booster-B36V2A5 does not receive any valid instruction packet whin 2 seconds(indicates that the device goes out of control), the load will be cutted off";
			RegAddress.Text = "User Register Address: 0x08";
		}
		
		private void Back_CmdContinuous_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		private void HSB_CmdContinuous_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "Y: (Command-Continued) If a valid instruction packet has been received, Booster-B36V2A5 will keep the controlled-state until a new one is received(factory default).";
			Messages.Text = Messages.Text + "\r\n";
			Messages.Text = Messages.Text + "N: (Command-Discontinued) If Booster-B36V2A5 does not receive any valid instruction packet whin 2 seconds(indicates that the device goes out of control), the load will be cutted off";
			RegAddress.Text = "User Register Address: 0x08";
		}
		
		private void HSB_CmdContinuous_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

	}
}
