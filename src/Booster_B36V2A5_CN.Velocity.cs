/*
 * Animates and drives a booster's velocity controls on this form: three timer handlers cycle
 * four-frame images for channel A, channel B and the combined AB channel, and the scroll bar sends
 * run commands over the serial port. The parity of Parameter.ControlMode decides which path is
 * live. Even modes use the A and B sketches and a two-channel frame; odd modes use the AB sketch
 * and a single-channel frame. The channel selector handlers load one channel's stored values into
 * the shared text boxes and scroll bar, and the scroll bar handler then writes the chosen velocity
 * back into Parameter, recomputes that channel's flash interval and transmits. The remaining
 * handlers show and clear help text and register addresses while the mouse is over a setting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenvoVel
{
	public partial class Booster_B36V2A5_CN : Form
	{
		/// <summary>
		/// Advances channel A's animation one step per tick. In modes 0, 4, 10 and 14 the frame
		/// counter moves up when VelocityA is above VELOCITY_STOP_LC (up to 250), moves down when
		/// it is below, and stays put when it is equal, so the animation direction follows which
		/// side of the stop value the velocity is on. In the other even modes the counter only
		/// moves forward.
		/// </summary>
		private void Timer_FlashA_Tick(object sender, System.EventArgs e)
		{
			if(Parameter.ControlMode % 2 == 0)
			{
				if((Parameter.ControlMode != 8)&(Parameter.ControlMode != 9))
				{
					if(Parameter.ControlMode == 0 | Parameter.ControlMode == 4 | Parameter.ControlMode == 10 | Parameter.ControlMode == 14)
					{
						if((Parameter.VelocityA > VELOCITY_STOP_LC) & (Parameter.VelocityA <= 250))FlashCountA++;
						else if((Parameter.VelocityA < VELOCITY_STOP_LC) & (Parameter.VelocityA >= 0))FlashCountA--;
					}
					else
					{
						FlashCountA++;
					}
					// Only the counter's remainder selects a frame, so the counter itself can keep
					// growing; for example, a count of 6 shows frame 2.
					switch(FlashCountA % 4)
					{
						case 0:Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_0;break;
						case 1:Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_1;break;
						case 2:Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_2;break;
						case 3:Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_3;break;
					}
					// The stop check runs after the frame is drawn and overrides it. The value
					// that counts as stopped is VELOCITY_STOP_LC in these four modes and 0 in the
					// others, alongside VELOCITY_BREAK and VELOCITY_COAST. Resetting the counter
					// restarts the frame sequence from zero when movement resumes.
					if(Parameter.ControlMode == 0 | Parameter.ControlMode == 4 | Parameter.ControlMode == 10 | Parameter.ControlMode == 14)
					{
						if(Parameter.VelocityA == VELOCITY_BREAK | Parameter.VelocityA == VELOCITY_COAST | Parameter.VelocityA == VELOCITY_STOP_LC)
						{
							Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_Stop;
							FlashCountA = 0;
						}
					}
					else
					{
						if(Parameter.VelocityA == VELOCITY_BREAK | Parameter.VelocityA == VELOCITY_COAST | Parameter.VelocityA == 0)
						{
							Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_Stop;
							FlashCountA = 0;
						}
					}
				}
				else
				{
					// Mode 8 uses its own image set, always steps forward, and treats 0 as its
					// stop value.
					if(Parameter.ControlMode == 8)
					{
						FlashCountA++;
						switch(FlashCountA % 4)
						{
							case 0:Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_0;break;
							case 1:Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_1;break;
							case 2:Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_2;break;
							case 3:Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_3;break;
						}
						if(Parameter.VelocityA == VELOCITY_BREAK | Parameter.VelocityA == VELOCITY_COAST | Parameter.VelocityA == 0)
						{
							Sketch_A.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_Stop;
							FlashCountA = 0;
						}
					}
				}
			}
			// This is reapplied on every tick, including odd modes where nothing is drawn, so an
			// interval recomputed by HSB_Velocity_ValueChanged takes effect from the next tick.
			Timer_FlashA.Interval = FlashIntervalA;
		}
		/// <summary>
		/// Applies the same logic as Timer_FlashA_Tick to VelocityB, FlashCountB and Sketch_B, and
		/// is likewise keyed to even control modes.
		/// </summary>
		private void Timer_FlashB_Tick(object sender, System.EventArgs e)
		{
			if(Parameter.ControlMode % 2 == 0)
			{
				if((Parameter.ControlMode != 8)&(Parameter.ControlMode != 9))
				{
					if(Parameter.ControlMode == 0 | Parameter.ControlMode == 4 | Parameter.ControlMode == 10 | Parameter.ControlMode == 14)
					{
						if((Parameter.VelocityB > VELOCITY_STOP_LC) & (Parameter.VelocityB <= 250))FlashCountB++;
						else if((Parameter.VelocityB < VELOCITY_STOP_LC) & (Parameter.VelocityB >= 0))FlashCountB--;
					}
					else
					{
						FlashCountB++;
					}
					switch(FlashCountB % 4)
					{
						case 0:Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_0;break;
						case 1:Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_1;break;
						case 2:Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_2;break;
						case 3:Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_3;break;
					}
					if(Parameter.ControlMode == 0 | Parameter.ControlMode == 4 | Parameter.ControlMode == 10 | Parameter.ControlMode == 14)
					{
						if(Parameter.VelocityB == VELOCITY_BREAK | Parameter.VelocityB == VELOCITY_COAST | Parameter.VelocityB == VELOCITY_STOP_LC)
						{
							Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_Stop;
							FlashCountB = 0;
						}
					}
					else
					{
						if(Parameter.VelocityB == VELOCITY_BREAK | Parameter.VelocityB == VELOCITY_COAST | Parameter.VelocityB == 0)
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
						FlashCountB++;
						switch(FlashCountB % 4)
						{
							case 0:Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_0;break;
							case 1:Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_1;break;
							case 2:Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_2;break;
							case 3:Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_3;break;
						}
						if(Parameter.VelocityB == VELOCITY_BREAK | Parameter.VelocityB == VELOCITY_COAST | Parameter.VelocityB == 0)
						{
							Sketch_B.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_Stop;
							FlashCountB = 0;
						}
					}
				}
			}
			Timer_FlashB.Interval = FlashIntervalB;
		}
		/// <summary>
		/// Mirrors the single-channel timers for odd control modes. Modes 1, 5, 11 and 15 take the
		/// direction-sensitive path based on VELOCITY_STOP_LC, mode 9 uses its own image set, and
		/// the remaining odd modes step forward with 0 as the stop value.
		/// </summary>
		private void Timer_FlashAB_Tick(object sender, System.EventArgs e)
		{
			if(Parameter.ControlMode % 2 != 0)
			{
				if((Parameter.ControlMode != 8)&(Parameter.ControlMode != 9))
				{
					if(Parameter.ControlMode == 1 | Parameter.ControlMode == 5 | Parameter.ControlMode == 11 | Parameter.ControlMode == 15)
					{
						if((Parameter.VelocityAB > VELOCITY_STOP_LC) & (Parameter.VelocityAB <= 250))FlashCountAB++;
						else if((Parameter.VelocityAB < VELOCITY_STOP_LC) & (Parameter.VelocityAB >= 0))FlashCountAB--;
					}
					else
					{
						FlashCountAB++;
					}
					switch(FlashCountAB % 4)
					{
						case 0:Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_0;break;
						case 1:Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_1;break;
						case 2:Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_2;break;
						case 3:Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_3;break;
					}
					if(Parameter.ControlMode == 1 | Parameter.ControlMode == 5 | Parameter.ControlMode == 11 | Parameter.ControlMode == 15)
					{
						if(Parameter.VelocityAB == VELOCITY_BREAK | Parameter.VelocityAB == VELOCITY_COAST | Parameter.VelocityAB == VELOCITY_STOP_LC)
						{
							Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_Stop;
							FlashCountAB = 0;
						}
					}
					else
					{
						if(Parameter.VelocityAB == VELOCITY_BREAK | Parameter.VelocityAB == VELOCITY_COAST | Parameter.VelocityAB == 0)
						{
							Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_Stop;
							FlashCountAB = 0;
						}
					}
				}
				else
				{
					if(Parameter.ControlMode == 9)
					{
						FlashCountAB++;
						switch(FlashCountAB % 4)
						{
							case 0:Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BRC_0;break;
							case 1:Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BRC_1;break;
							case 2:Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BRC_2;break;
							case 3:Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BRC_3;break;
						}
						if(Parameter.VelocityAB == VELOCITY_BREAK | Parameter.VelocityAB == VELOCITY_COAST | Parameter.VelocityAB == 0)
						{
							Sketch_AB.Image = ZenvoVel.Properties.Resources.Booster_BxxV2A5_BRC_Stop;
							FlashCountAB = 0;
						}
					}
				}
			}
			Timer_FlashAB.Interval = FlashIntervalAB;
		}
		/// <summary>
		/// Prepares the shared editing controls for channel A by enabling them and filling them
		/// from AccA, DecA and VelocityA. The scroll bar is not focused here, so setting its Value
		/// does not transmit anything in HSB_Velocity_ValueChanged.
		/// </summary>
		private void CH_VCA_Click(object sender, System.EventArgs e)
		{
			Text_Acc.Enabled = true;
			Text_Dec.Enabled = true;
			Text_Amount.Enabled = true;
			HSB_Velocity.Enabled = true;
			Button_NormalStop.Enabled = true;
			Button_FastBreak.Enabled = true;
			Button_CoastStop.Enabled = true;
			Text_Acc.Text = Parameter.AccA.ToString();
			Text_Dec.Text = Parameter.DecA.ToString();
			Text_Amount.Text = Parameter.VelocityA.ToString();
			// Values up to 250 go straight to the scroll bar. A larger stored velocity is not
			// copied; instead the bar is parked at the value the flash timers treat as stopped for
			// the current mode, which is VELOCITY_STOP_LC in modes 0, 4, 10 and 14 and 0
			// otherwise. Convert.ToInt16 parses the text that was just written from VelocityA.
			if(Convert.ToInt16(Text_Amount.Text) <= 250)HSB_Velocity.Value = Convert.ToInt16(Text_Amount.Text);
			else if(Parameter.ControlMode == 0 | Parameter.ControlMode == 4 | Parameter.ControlMode == 10 | Parameter.ControlMode == 14)HSB_Velocity.Value = VELOCITY_STOP_LC;
			else HSB_Velocity.Value = 0;
		}
		/// <summary>
		/// Does the same as CH_VCA_Click for channel B.
		/// </summary>
		private void CH_VCB_Click(object sender, System.EventArgs e)
		{
			Text_Acc.Enabled = true;
			Text_Dec.Enabled = true;
			Text_Amount.Enabled = true;
			HSB_Velocity.Enabled = true;
			Button_NormalStop.Enabled = true;
			Button_FastBreak.Enabled = true;
			Button_CoastStop.Enabled = true;
			Text_Acc.Text = Parameter.AccB.ToString();
			Text_Dec.Text = Parameter.DecB.ToString();
			Text_Amount.Text = Parameter.VelocityB.ToString();
			if(Convert.ToInt16(Text_Amount.Text) <= 250)HSB_Velocity.Value = Convert.ToInt16(Text_Amount.Text);
			else if(Parameter.ControlMode == 0 | Parameter.ControlMode == 4 | Parameter.ControlMode == 10 | Parameter.ControlMode == 14)HSB_Velocity.Value = VELOCITY_STOP_LC;
			else HSB_Velocity.Value = 0;
		}

		/// <summary>
		/// Does the same as CH_VCA_Click for the combined AB channel, except that VELOCITY_STOP_LC
		/// is used as the parking value in the odd modes 1, 5, 11 and 15.
		/// </summary>
		private void CH_VCAB_Click(object sender, System.EventArgs e)
		{
			Text_Acc.Enabled = true;
			Text_Dec.Enabled = true;
			Text_Amount.Enabled = true;
			HSB_Velocity.Enabled = true;
			Button_NormalStop.Enabled = true;
			Button_FastBreak.Enabled = true;
			Button_CoastStop.Enabled = true;
			Text_Acc.Text = Parameter.AccAB.ToString();
			Text_Dec.Text = Parameter.DecAB.ToString();
			Text_Amount.Text = Parameter.VelocityAB.ToString();
			if(Convert.ToInt16(Text_Amount.Text) <= 250)HSB_Velocity.Value = Convert.ToInt16(Text_Amount.Text);
			else if(Parameter.ControlMode == 1 | Parameter.ControlMode == 5 | Parameter.ControlMode == 11 | Parameter.ControlMode == 15)HSB_Velocity.Value = VELOCITY_STOP_LC;
			else HSB_Velocity.Value = 0;
		}

		/// <summary>
		/// Giving the scroll bar focus on entry is what lets HSB_Velocity_ValueChanged transmit;
		/// the white background marks the bar as active.
		/// </summary>
		private void HSB_Velocity_MouseEnter(object sender, System.EventArgs e)
		{
			HSB_Velocity.Focus();
			Back_Velocity.BackColor = Color.FromArgb(255, 255, 255);
			return;
		}

		/// <summary>
		/// Moving focus to Banner on exit means that later programmatic changes to the scroll bar's
		/// value send no command.
		/// </summary>
		private void HSB_Velocity_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_Velocity.BackColor = Color.FromArgb(85, 107, 47);
			return;
		}

		private void HSB_Velocity_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}

		/// <summary>
		/// Turns a user drag of the scroll bar into a run command. Work happens only while the bar
		/// has focus, which HSB_Velocity_MouseEnter grants, so changes made while it is unfocused,
		/// such as those from the channel handlers, do nothing. Each change of value sends a
		/// complete frame, so dragging sends one frame per step.
		/// </summary>
		private void HSB_Velocity_ValueChanged(object sender, System.EventArgs e)
		{
			byte[] CmdBuffer = new byte [12];
			byte i;
			if(HSB_Velocity.Focused)
			{
				// The execute button is enabled only when the write-mode text is exactly "20".
				if(Text_WriteMode.Text == "20")
				{
					Button_Action.Enabled = true;
				}
				Text_Amount.Text = HSB_Velocity.Value.ToString();
				// Only the first checked channel among A, B and AB is updated. If none is checked,
				// no Parameter velocity changes, but a frame is still sent with the stored values.
				if(CH_VCA.Checked)
				{
					// Convert.ToByte throws OverflowException for values above 255.
					Parameter.VelocityA = Convert.ToByte(HSB_Velocity.Value);
					// The interval, in milliseconds, grows as the velocity nears the stop value.
					// Below VELOCITY_STOP_LC it is 40 plus the velocity (0 gives 40 ms); above it,
					// it is 290 minus the velocity (250 gives 40 ms). Exactly at VELOCITY_STOP_LC
					// the previous interval is kept.
					if(Parameter.ControlMode == 0 | Parameter.ControlMode == 4 | Parameter.ControlMode == 10 | Parameter.ControlMode == 14)
					{
						if(Parameter.VelocityA < VELOCITY_STOP_LC)FlashIntervalA = 40 + Parameter.VelocityA;
						else if(Parameter.VelocityA > VELOCITY_STOP_LC)FlashIntervalA = 290 - Parameter.VelocityA;
					}
					else
					{
						// In these one-directional modes the flashing is slower at low velocity,
						// using integer division: 250 gives 40 ms, 0 gives 165 ms, and 101 gives
						// 40 + 149/2 = 114 ms.
						FlashIntervalA = 40 + (250 - Parameter.VelocityA) / 2;
					}
				}
				else if(CH_VCB.Checked)
				{
					// Channel B uses the same interval rules as channel A above.
					Parameter.VelocityB = Convert.ToByte(HSB_Velocity.Value);
					if(Parameter.ControlMode == 0 | Parameter.ControlMode == 4 | Parameter.ControlMode == 10 | Parameter.ControlMode == 14)
					{
						if(Parameter.VelocityB < VELOCITY_STOP_LC)FlashIntervalB = 40 + Parameter.VelocityB;
						else if(Parameter.VelocityB > VELOCITY_STOP_LC)FlashIntervalB = 290 - Parameter.VelocityB;
					}
					else
					{
						FlashIntervalB = 40 + (250 - Parameter.VelocityB) / 2;
					}
				}
				else if(CH_VCAB.Checked)
				{
					Parameter.VelocityAB = Convert.ToByte(HSB_Velocity.Value);
					// For AB the direction-sensitive modes are the odd ones, 1, 5, 11 and 15; the
					// formulas match channel A's.
					if(Parameter.ControlMode == 1 | Parameter.ControlMode == 5 | Parameter.ControlMode == 11 | Parameter.ControlMode == 15)
					{
						if(Parameter.VelocityAB < VELOCITY_STOP_LC)FlashIntervalAB = 40 + Parameter.VelocityAB;
						else if(Parameter.VelocityAB > VELOCITY_STOP_LC)FlashIntervalAB = 290 - Parameter.VelocityAB;
					}
					else
					{
						FlashIntervalAB = 40 + (250 - Parameter.VelocityAB) / 2;
					}
				}
				// Even modes send both channels at once, so the other channel's stored
				// acceleration, deceleration and velocity are resent unchanged alongside the
				// channel just edited.
				if(Parameter.ControlMode % 2 == 0)
				{
					CmdBuffer[0] = 0xff;//帧头
					CmdBuffer[1] = 0xff;//帧头
					// Convert.ToUInt16 throws FormatException on non-numeric ID text. After the
					// one-bit shift, an ID of 128 or more yields 256 or more (with a nonnegative
					// BIT_WRITE), and Convert.ToByte then throws OverflowException.
					CmdBuffer[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);//设备地址(bit0位置1表示写操作)
					// The length counts the command byte, the six data bytes and the checksum,
					// which are bytes 4 through 11.
					CmdBuffer[3] = 0x08;//数据域长度
					CmdBuffer[4] = 0x15;//命令号(运行双电机)
					CmdBuffer[5] = Parameter.AccA;//A通道加速度
					CmdBuffer[6] = Parameter.DecA;//A通道减速度
					CmdBuffer[7] = Parameter.AccB;//B通道加速度
					CmdBuffer[8] = Parameter.DecB;//B通道减速度
					CmdBuffer[9] = Parameter.VelocityA;//A通道速度
					CmdBuffer[10] = Parameter.VelocityB;//B通道速度

					CmdBuffer[11] = 0;//校验和
					// The checksum covers bytes 2 through 10, leaving out the two header bytes.
					// Reducing mod 256 at each step gives the same result as reducing the total
					// once: a sum of 300 leaves 44.
					for(i = 2;i < 11;i++)
					{
						CmdBuffer[11] = Convert.ToByte((Convert.ToUInt16(CmdBuffer[11]) + Convert.ToUInt16(CmdBuffer[i])) % 256);
					}
					// Subtracting the low byte from 255 gives its one's complement, so 44 becomes
					// 211.
					CmdBuffer[11] = Convert.ToByte(255 - CmdBuffer[11]);
					// Writes exactly the 12 bytes built above; the AB frame below is sent as 9
					// bytes from the same 12-byte buffer.
					com.Write(CmdBuffer, 0, 12);
				}
				else
				{
					CmdBuffer[0] = 0xff;//帧头
					CmdBuffer[1] = 0xff;//帧头
					CmdBuffer[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);//设备地址(bit0位置1表示写操作)
					// The length covers bytes 4 through 8: the command, three data bytes and the
					// checksum.
					CmdBuffer[3] = 0x05;//数据域长度
					CmdBuffer[4] = 0x1d;//命令号(运行AB电机)
					CmdBuffer[5] = Parameter.AccAB;//AB通道加速度
					CmdBuffer[6] = Parameter.DecAB;//AB通道减速度
					CmdBuffer[7] = Parameter.VelocityAB;//AB通道速度

					CmdBuffer[8] = 0;//校验和
					// Applies the same checksum rule over bytes 2 through 7 and places the result
					// at index 8.
					for(i = 2;i < 8;i++)
					{
						CmdBuffer[8] = Convert.ToByte((Convert.ToUInt16(CmdBuffer[8]) + Convert.ToUInt16(CmdBuffer[i])) % 256);
					}
					CmdBuffer[8] = Convert.ToByte(255 - CmdBuffer[8]);
					com.Write(CmdBuffer, 0, 9);
				}
			}
		}
		/// <summary>
		/// The hover handlers below show help text in Messages while the pointer rests on a
		/// setting's background or on its control, and each matching leave handler clears it. This
		/// one shows the fixed serial framing: one start bit, eight data bits, one stop bit, no
		/// parity and no flow control.
		/// </summary>
		private void Back_SerialPort_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "(起始位：1) / (数据位：8) / (停止位：1) / (校验位：无) / (流控制：无)";
		}

		private void Back_SerialPort_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		private void CBox_SerialPort_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "(起始位：1) / (数据位：8) / (停止位：1) / (校验位：无) / (流控制：无)";
		}

		private void CBox_SerialPort_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}

		/// <summary>
		/// Settings tied to a device register also fill RegAddress with the register's address, so
		/// their leave handlers clear both labels.
		/// </summary>
		private void Back_ControlMode_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "共17种控制模式(请参考设备使用手册)\r\n";
			Messages.Text += "模式0 ~ 模式7：主要应用于直流有刷电机的控制（瞬时电流反馈）\r\n";
			Messages.Text += "模式8和模式9：主要应用于大功率LED控制\r\n";
			Messages.Text += "模式10 ~ 模式17：主要应用于直流有刷电机的控制（平均电流反馈）";
			RegAddress.Text = "用户寄存器地址：0x09";
		}

		private void Back_ControlMode_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void CBox_ControlMode_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "共17种控制模式(请参考设备使用手册)\r\n";
			Messages.Text += "模式0 ~ 模式7：主要应用于直流有刷电机的控制（瞬时电流反馈）\r\n";
			Messages.Text += "模式8和模式9：主要应用于大功率LED控制\r\n";
			Messages.Text += "模式10 ~ 模式17：主要应用于直流有刷电机的控制（平均电流反馈）";
			RegAddress.Text = "用户寄存器地址：0x09";
		}

		private void CBox_ControlMode_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Back_LimitedT_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "极限温度设置范围为0 ~ 100摄氏度，该温度为散热风扇开启温度，当设备未配置散热装置，温度继续上升5摄氏度(或达到100摄氏度)时，将切断负载";
			RegAddress.Text = "用户寄存器地址：0x0c";
		}

		private void Back_LimitedT_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Text_LimitedT_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "极限温度设置范围为0 ~ 100摄氏度，该温度为散热风扇开启温度，当设备未配置散热装置，温度继续上升5摄氏度(或达到100摄氏度)时，将切断负载";
			RegAddress.Text = "用户寄存器地址：0x0c";
		}

		private void Text_LimitedT_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		/// <summary>
		/// The baud rate help has no register address, so only Messages is set and cleared.
		/// </summary>
		private void Back_BaudRate_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "波特率范围为1200 ~ 115200bps";
		}

		private void Back_BaudRate_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}

		private void Text_BaudRate_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "波特率范围为1200 ~ 115200bps";
		}

		private void Text_BaudRate_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}

		private void Back_OverCurDet_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "过流保护为可屏蔽保护，且动作时间可设。当控制模式为“模式0 ~ 模式7”时，使用瞬时电流作为过流保护的参考量；当控制模式为“模式8 ~ 模式17”时，使用平均电流作为过流保护的参考量";
			Messages.Text += "\r\n";
			Messages.Text += "是：使能过流保护(出厂默认)";
			Messages.Text += "\r\n";
			Messages.Text += "否：失能过流保护，主要用于短时大电流的应用，通过不可屏蔽的过温保护间接实现过流保护";
			RegAddress.Text = "用户寄存器地址：0x0b";
		}

		private void Back_OverCurDet_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void HSB_OverCurDet_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "过流保护为可屏蔽保护，且动作时间可设。当控制模式为“模式0 ~ 模式7”时，使用瞬时电流作为过流保护的参考量；当控制模式为“模式8 ~ 模式17”时，使用平均电流作为过流保护的参考量";
			Messages.Text += "\r\n";
			Messages.Text += "是：使能过流保护(出厂默认)";
			Messages.Text += "\r\n";
			Messages.Text += "否：失能过流保护，主要用于短时大电流的应用，通过不可屏蔽的过温保护间接实现过流保护";
			RegAddress.Text = "用户寄存器地址：0x0b";
		}

		private void HSB_OverCurDet_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Back_UnderV_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "欠压保护为不可屏蔽保护，动作时间默认为1秒";
			Messages.Text += "\r\n";
			Messages.Text += "最低可设置的欠压保护阈值为6V，对应的寄存器值为30";
			RegAddress.Text = "用户寄存器地址：0x0e";
		}

		private void Back_UnderV_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Text_UnderV_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "欠压保护为不可屏蔽保护，动作时间默认为1秒";
			Messages.Text += "\r\n";
			Messages.Text += "最低可设置的欠压保护阈值为6V，对应的寄存器值为30";
			RegAddress.Text = "用户寄存器地址：0x0e";
		}

		private void Text_UnderV_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Back_BaudMode_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "是：波特率自动检测(出厂默认)";
			Messages.Text += "\r\n";
			Messages.Text += "否：使用最后一次自动检测的值，恢复波特率自动检测功能仅有两种方法(请参考设备使用手册)";
		}

		private void Back_BaudMode_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}

		private void HSB_BaudMode_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "是：波特率自动检测(出厂默认)";
			Messages.Text += "\r\n";
			Messages.Text += "否：使用最后一次自动检测的值，恢复波特率自动检测功能仅有两种方法(请参考设备使用手册)";
		}

		private void HSB_BaudMode_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}

		private void Back_AutoStart_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "是：当故障源消失时，自动清零故障字相应位。当故障字为0时，该设备自动恢复出现故障之前的工作状态";
			Messages.Text += "\r\n";
			Messages.Text += "否：故障字须通过指令手动清零，并需重新设置相关的寄存器，方可使设备进入正常工作状态(出厂默认)";
			RegAddress.Text = "用户寄存器地址：0x0a";
		}

		private void Back_AutoStart_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void HSB_AutoStart_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "是：当故障源消失时，自动清零故障字相应位。当故障字为0时，该设备自动恢复出现故障之前的工作状态";
			Messages.Text += "\r\n";
			Messages.Text += "否：故障字须通过指令手动清零，并需重新设置相关的寄存器，方可使设备进入正常工作状态(出厂默认)";
			RegAddress.Text = "用户寄存器地址：0x0a";
		}

		private void HSB_AutoStart_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Back_OverV_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "过压保护为不可屏蔽保护，动作时间默认为1秒";
			Messages.Text += "\r\n";
			Messages.Text += "最高可设置的过压保护阈值为38V，对应的寄存器值为190";
			RegAddress.Text = "用户寄存器地址：0x0f";
		}

		private void Back_OverV_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Text_OverV_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "过压保护为不可屏蔽保护，动作时间默认为1秒";
			Messages.Text += "\r\n";
			Messages.Text += "最高可设置的过压保护阈值为38V，对应的寄存器值为190";
			RegAddress.Text = "用户寄存器地址：0x0f";
		}

		private void Text_OverV_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		/// <summary>
		/// Shows help for the device address: values from 1 to 126 may be entered, and 0 is the
		/// broadcast address.
		/// </summary>
		private void Back_ID_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "倘若需对设备的地址进行设置，请输入1 ~ 126的数字，然后点击旁边的“S”按钮";
			Messages.Text += "\r\n";
			Messages.Text += "(注意：“0”为广播地址)";
			RegAddress.Text = "用户寄存器地址：0x07";
		}
		
		private void Back_ID_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void Text_ID_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "倘若需对设备的地址进行设置，请输入1 ~ 126的数字，然后点击旁边的“S”按钮";
			Messages.Text += "\r\n";
			Messages.Text += "(注意：“0”为广播地址)";
			RegAddress.Text = "用户寄存器地址：0x07";
		}
		
		private void Text_ID_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		/// <summary>
		/// Shows help for Button_SetID, which sets the address by broadcast.
		/// </summary>
		private void Button_SetID_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "通过广播方式对设备的地址进行设置";
		}
		
		private void Button_SetID_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		
		private void Back_CmdContinuous_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "是：设备在接收到一条有效控制指令后，将一直保持当前受控状态，直至被新的有效控制指令更新(出厂默认)";
			Messages.Text += "\r\n";
			Messages.Text += "否：设备若在2秒内未收到有效控制指令，将自动切断负载";
			RegAddress.Text = "用户寄存器地址：0x08";
		}

		private void Back_CmdContinuous_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		private void HSB_CmdContinuous_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "是：设备在接收到一条有效控制指令后，将一直保持当前受控状态，直至被新的有效控制指令更新(出厂默认)";
			Messages.Text += "\r\n";
			Messages.Text += "否：设备若在2秒内未收到有效控制指令，将自动切断负载";
			RegAddress.Text = "用户寄存器地址：0x08";
		}

		private void HSB_CmdContinuous_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		/// <summary>
		/// The write-mode help sets only Messages and leaves RegAddress as it was.
		/// </summary>
		private void Back_WriteMode_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "是：立即执行最新的参数设置(上电默认)";
			Messages.Text += "\r\n";
			Messages.Text += "否：需点击“执行”按钮，方可使能最新的参数设置";
		}
	}
}
