/*
 * Animates the status sketches for channel A, channel B and the combined AB channel, turns moves
 * of the velocity slider into checksummed serial write frames for the device, and shows help text
 * while the pointer rests on configuration fields. Three timer ticks each pick a four-frame image
 * cycle from Parameter.ControlMode and that channel's velocity, stepping a per-channel counter and
 * resetting it on stop values. HSB_Velocity_ValueChanged stores the new velocity for the checked
 * channel, recomputes that channel's flash interval and writes a frame to com. Each tick then
 * copies that interval into its own timer, so the slider also sets the animation speed. The CH_VC*
 * click handlers load a channel's stored values into the shared boxes and slider. Frames go out
 * only while the slider holds focus, which the mouse enter and leave handlers give and take away.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Media;

namespace ZenvoVel
{
   //系统声明
   using System;
   using System.Windows.Forms;
   using System.Drawing;
   using System.IO.Ports;
   using System.Media;

   //窗口声明
   public partial class Booster_B24V2A5_CN : Form
   {
      /////////////////////////////////////////////////////////////////////////////////////
      #region GUI：状态机
      private void Timer_FlashA_Tick(object sender, EventArgs e)
      {
         // Channel A is drawn only in even control modes, because odd modes belong to
         // Timer_FlashAB_Tick. In an odd mode this tick leaves Sketch_A untouched and only
         // refreshes its interval.
         if (Parameter.ControlMode % 2 == 0)
         {
            // Every even mode except 8 uses the SLC frame set.
            if ((Parameter.ControlMode != 8) && (Parameter.ControlMode != 9))
            {
               // Modes 0, 4, 10 and 14 treat VELOCITY_STOP_LC as the stop point of a two-way
               // range. A velocity above it, up to 250, steps the frame counter forward and one
               // below it steps it back, so the animation follows the direction of travel. A
               // velocity equal to VELOCITY_STOP_LC, or above 250, leaves the counter as it is.
               if ((Parameter.ControlMode == 0) || (Parameter.ControlMode == 4) || (Parameter.ControlMode == 10) || (Parameter.ControlMode == 14))
               {
                  if ((Parameter.VelocityA > VELOCITY_STOP_LC) && (Parameter.VelocityA <= 250))
                     FlashCountA++;
                  else if ((Parameter.VelocityA >= 0) && (Parameter.VelocityA < VELOCITY_STOP_LC))
                     FlashCountA--;
               }
               else
               {
                  // Every other even mode except 8 only ever advances the counter.
                  FlashCountA++;
               }
               
               // The counter modulo 4 picks one of four frames; for example a count of 7 gives
               // remainder 3 and shows SLC_3.
               switch((FlashCountA % 4))
               {
                  case 0: Sketch_A.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_0; break;
                  case 1: Sketch_A.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_1; break;
                  case 2: Sketch_A.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_2; break;
                  case 3: Sketch_A.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_3; break;
               }           
                             
               // The stop test runs after the frame choice, so a stop value overrides the frame
               // just picked. In the two-way modes the stop point is VELOCITY_STOP_LC, checked
               // alongside VELOCITY_BREAK and VELOCITY_COAST.
               if ((Parameter.ControlMode == 0) || (Parameter.ControlMode == 4) || (Parameter.ControlMode == 10) || (Parameter.ControlMode == 14))
               {
                  if ((Parameter.VelocityA == VELOCITY_BREAK) || (Parameter.VelocityA == VELOCITY_COAST) || (Parameter.VelocityA == VELOCITY_STOP_LC))
                  {
                     Sketch_A.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_Stop;
                     // Zeroing the counter makes the cycle start again from frame 0 when motion
                     // resumes.
                     FlashCountA = 0;
                  }
               }
               else
               {
                  // In the one-way even modes, a velocity of 0 counts as stopped instead of
                  // VELOCITY_STOP_LC.
                  if ((Parameter.VelocityA == VELOCITY_BREAK) || (Parameter.VelocityA == VELOCITY_COAST) || (Parameter.VelocityA == 0))
                  {
                     Sketch_A.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_Stop;
                     FlashCountA = 0;
                  }    
               }       
            }
            else
            {
               // Mode 8 uses the SRC frame set, always counts forward and shows SRC_Stop for
               // VELOCITY_BREAK, VELOCITY_COAST or 0.
               if (Parameter.ControlMode == 8)
               {
                  FlashCountA++;            
                  switch((FlashCountA % 4))
                  {
                     case 0: Sketch_A.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_0; break;
                     case 1: Sketch_A.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_1; break;
                     case 2: Sketch_A.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_2; break;
                     case 3: Sketch_A.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_3; break;
                   }             
                                         
                   if ((Parameter.VelocityA == VELOCITY_BREAK) || (Parameter.VelocityA == VELOCITY_COAST) || (Parameter.VelocityA == 0))
                   {
                      Sketch_A.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_Stop;
                      FlashCountA = 0;
                   }   
               }
            }            
         }
         
         // This is set on every tick, even when nothing was drawn, so a FlashIntervalA computed by
         // HSB_Velocity_ValueChanged takes effect from the next tick.
         Timer_FlashA.Interval = FlashIntervalA;
      }
      
   
      /// <summary>
      /// Same logic as Timer_FlashA_Tick, but for channel B, using VelocityB, FlashCountB,
      /// FlashIntervalB and Sketch_B. It also draws only in even modes, so in those modes the A and
      /// B sketches animate side by side.
      /// </summary>
      private void Timer_FlashB_Tick(object sender, EventArgs e)
      {
         if (Parameter.ControlMode % 2 == 0)
         {
            if ((Parameter.ControlMode != 8) && (Parameter.ControlMode != 9))
            {
               // Two-way modes for B are the same even modes 0, 4, 10 and 14 as for A.
               if ((Parameter.ControlMode == 0) || (Parameter.ControlMode == 4) || (Parameter.ControlMode == 10) || (Parameter.ControlMode == 14))
               {
                  if ((Parameter.VelocityB > VELOCITY_STOP_LC) && (Parameter.VelocityB <= 250))
                     FlashCountB++;
                  else if ((Parameter.VelocityB >= 0) && (Parameter.VelocityB < VELOCITY_STOP_LC))
                     FlashCountB--;
               }
               else
               {
                  FlashCountB++;
               }
               
               switch((FlashCountB % 4))
               {
                  case 0: Sketch_B.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_0; break;
                  case 1: Sketch_B.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_1; break;
                  case 2: Sketch_B.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_2; break;
                  case 3: Sketch_B.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_3; break;
               }           
                             
               // The stop check again overrides the frame chosen above and zeroes FlashCountB.
               if ((Parameter.ControlMode == 0) || (Parameter.ControlMode == 4) || (Parameter.ControlMode == 10) || (Parameter.ControlMode == 14))
               {
                  if ((Parameter.VelocityB == VELOCITY_BREAK) || (Parameter.VelocityB == VELOCITY_COAST) || (Parameter.VelocityB == VELOCITY_STOP_LC))
                  {
                     Sketch_B.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_Stop;
                     FlashCountB = 0;
                  }
               }
               else
               {
                  if ((Parameter.VelocityB == VELOCITY_BREAK) || (Parameter.VelocityB == VELOCITY_COAST) || (Parameter.VelocityB == 0))
                  {
                     Sketch_B.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SLC_Stop;
                     FlashCountB = 0;
                  }    
               }       
            }
            else
            {
               // Mode 8 uses the SRC frames for B, just as it does for A.
               if (Parameter.ControlMode == 8)
               {
                  FlashCountB++;            
                  switch((FlashCountB % 4))
                  {
                     case 0: Sketch_B.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_0; break;
                     case 1: Sketch_B.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_1; break;
                     case 2: Sketch_B.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_2; break;
                     case 3: Sketch_B.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_3; break;
                   }             
                                         
                   if ((Parameter.VelocityB == VELOCITY_BREAK) || (Parameter.VelocityB == VELOCITY_COAST) || (Parameter.VelocityB == 0))
                   {
                      Sketch_B.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_SRC_Stop;
                      FlashCountB = 0;
                   }   
               }
            }            
         }
         
         // This copies the interval the slider handler last computed for channel B.
         Timer_FlashB.Interval = FlashIntervalB;
      }
      
  
      /// <summary>
      /// This is the combined-channel counterpart of the A and B ticks. It draws only in odd
      /// control modes, using the BLC frame set, and mode 9 takes the BRC frame set instead.
      /// </summary>
      private void Timer_FlashAB_Tick(object sender, EventArgs e)
      { 
         if (Parameter.ControlMode % 2 != 0)
         {
            if ((Parameter.ControlMode != 8) && (Parameter.ControlMode != 9))
            {
               // Modes 1, 5, 11 and 15 are the two-way modes for AB, with VELOCITY_STOP_LC as the
               // stop point. The remaining odd modes other than 9 only count forward.
               if ((Parameter.ControlMode == 1) || (Parameter.ControlMode == 5) || (Parameter.ControlMode == 11) || (Parameter.ControlMode == 15))
               {
                  if ((Parameter.VelocityAB > VELOCITY_STOP_LC) && (Parameter.VelocityAB <= 250))
                     FlashCountAB++;
                  else if ((Parameter.VelocityAB >= 0) && (Parameter.VelocityAB < VELOCITY_STOP_LC))
                     FlashCountAB--;
               }
               else
               {
                  FlashCountAB++;
               }
               
               switch((FlashCountAB % 4))
               {
                  case 0: Sketch_AB.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_0; break;
                  case 1: Sketch_AB.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_1; break;
                  case 2: Sketch_AB.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_2; break;
                  case 3: Sketch_AB.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_3; break;
               }           
                             
               // The two-way odd modes stop on VELOCITY_STOP_LC; the other odd modes stop on 0.
               if ((Parameter.ControlMode == 1) || (Parameter.ControlMode == 5) || (Parameter.ControlMode == 11) || (Parameter.ControlMode == 15))
               {
                  if ((Parameter.VelocityAB == VELOCITY_BREAK) || (Parameter.VelocityAB == VELOCITY_COAST) || (Parameter.VelocityAB == VELOCITY_STOP_LC))
                  {
                     Sketch_AB.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_Stop;
                     FlashCountAB = 0;
                  }
               }
               else
               {
                  if ((Parameter.VelocityAB == VELOCITY_BREAK) || (Parameter.VelocityAB == VELOCITY_COAST) || (Parameter.VelocityAB == 0))
                  {
                     Sketch_AB.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_BLC_Stop;
                     FlashCountAB = 0;
                  }    
               }       
            }
            else
            {
               // Mode 9 mirrors mode 8: it always counts forward and stops on VELOCITY_BREAK,
               // VELOCITY_COAST or 0.
               if (Parameter.ControlMode == 9)
               {
                  FlashCountAB++;            
                  switch((FlashCountAB % 4))
                  {
                     case 0: Sketch_AB.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_BRC_0; break;
                     case 1: Sketch_AB.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_BRC_1; break;
                     case 2: Sketch_AB.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_BRC_2; break;
                     case 3: Sketch_AB.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_BRC_3; break;
                   }             
                                         
                   if ((Parameter.VelocityAB == VELOCITY_BREAK) || (Parameter.VelocityAB == VELOCITY_COAST) || (Parameter.VelocityAB == 0))
                   {
                      Sketch_AB.Image = global::ZenvoVel.Properties.Resources.Booster_BxxV2A5_BRC_Stop;
                      FlashCountAB = 0;
                   }   
               }
            }            
         }
         
         // This picks up FlashIntervalAB as set by the slider handler when CH_VCAB is checked.
         Timer_FlashAB.Interval = FlashIntervalAB;
      }
      #endregion


      /////////////////////////////////////////////////////////////////////////////////////
      #region GUI：控制面板按钮
      private void CH_VCA_Click(object sender, EventArgs e)
      {  
         // Checking a channel unlocks the shared rate, amount, slider and stop controls. These
         // boxes serve whichever channel checkbox is checked, so their contents are replaced with
         // A's stored values.
         Text_Acc.Enabled = true;
         Text_Dec.Enabled = true;
         Text_Amount.Enabled = true; 
         HSB_Velocity.Enabled = true;
         Button_NormalStop.Enabled = true;
         Button_FastBreak.Enabled = true;
         Button_CoastStop.Enabled = true;
         
         Text_Acc.Text = Parameter.AccA.ToString();
         Text_Dec.Text = Parameter.DecA.ToString();
         // The velocity passes through Text_Amount and back through Convert.ToInt16 before it
         // reaches the slider.
         Text_Amount.Text = Parameter.VelocityA.ToString();
         // Velocities above 250 get no slider position. The slider is parked on the mode's stop
         // point instead: VELOCITY_STOP_LC in the two-way modes 0, 4, 10 and 14, and 0 otherwise.
         // HSB_Velocity_ValueChanged ignores changes made while the slider lacks focus, so this
         // assignment alone sends no frame.
         if(Convert.ToInt16(Text_Amount.Text) <= 250)
            HSB_Velocity.Value = (int)(Convert.ToInt16(Text_Amount.Text));
         else
         {
            if ((Parameter.ControlMode == 0) || (Parameter.ControlMode == 4) || (Parameter.ControlMode == 10) || (Parameter.ControlMode == 14))
               HSB_Velocity.Value = (int)VELOCITY_STOP_LC;
            else
               HSB_Velocity.Value = 0;
         }
      }
        
      /// <summary>
      /// Channel B version of CH_VCA_Click, loading AccB, DecB and VelocityB. It uses the same even
      /// two-way modes to park the slider.
      /// </summary>
      private void CH_VCB_Click(object sender, EventArgs e)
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
         if(Convert.ToInt16(Text_Amount.Text) <= 250)
            HSB_Velocity.Value = (int)(Convert.ToInt16(Text_Amount.Text));
         else
         {
            if ((Parameter.ControlMode == 0) || (Parameter.ControlMode == 4) || (Parameter.ControlMode == 10) || (Parameter.ControlMode == 14))
               HSB_Velocity.Value = (int)VELOCITY_STOP_LC;
            else
               HSB_Velocity.Value = 0;
         }        
      }
              
      /// <summary>
      /// Combined-channel version, loading AccAB, DecAB and VelocityAB. Here the two-way modes are
      /// the odd modes 1, 5, 11 and 15, matching Timer_FlashAB_Tick.
      /// </summary>
      private void CH_VCAB_Click(object sender, EventArgs e)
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
         if(Convert.ToInt16(Text_Amount.Text) <= 250)
            HSB_Velocity.Value = (int)(Convert.ToInt16(Text_Amount.Text));
         else
         {
            if ((Parameter.ControlMode == 1) || (Parameter.ControlMode == 5) || (Parameter.ControlMode == 11) || (Parameter.ControlMode == 15))
               HSB_Velocity.Value = (int)VELOCITY_STOP_LC;
            else
               HSB_Velocity.Value = 0;
         }     
      }
        
      private void HSB_Velocity_MouseEnter(object sender, EventArgs e)
      {
         // Giving the slider focus is what arms HSB_Velocity_ValueChanged, and the panel behind it
         // turns white to show this.
         HSB_Velocity.Focus();
         Back_Velocity.BackColor = Color.FromArgb(255, 255, 255);
      }
        
      private void HSB_Velocity_MouseLeave(object sender, EventArgs e)
      {
         // Moving focus to Banner disarms HSB_Velocity_ValueChanged, so later programmatic Value
         // changes, such as those in the CH_VC* handlers, send nothing. The panel is set back to
         // dark olive green.
         Banner.Focus();
         Back_Velocity.BackColor = Color.FromArgb(85, 107, 47);
      }                
      
      private void HSB_Velocity_MouseHover(object sender, EventArgs e)
      {
         // SlipSound plays each time the hover event fires over the slider.
         SlipSound.Play();
      }     
      
      /// <summary>
      /// Handles a user move of the slider. It updates the stored velocity and flash interval of
      /// the checked channel, then writes one frame with the current stored values to the device
      /// over com.
      /// </summary>
      private void HSB_Velocity_ValueChanged(object sender, EventArgs e)
      {
         // The buffer is sized for the 12-byte even-mode frame; the odd-mode frame uses only its
         // first 9 bytes.
         byte[] data = new byte[12]; 
         byte cnt;
         
         // Only changes made while the slider has focus, granted in HSB_Velocity_MouseEnter, are
         // acted on. Any other change returns without sending.
         if(HSB_Velocity.Focused)
         {             
            // When the write-mode field reads exactly "20", each slider move enables
            // Button_Action.
            if(Text_WriteMode.Text == "20")
            {
               Button_Action.Enabled = true;
            }  
            
            Text_Amount.Text = HSB_Velocity.Value.ToString();
         
            // Checkbox priority is A, then B, then AB. If none is checked, no velocity or interval
            // changes, but a frame with the stored values is still sent below.
            if(CH_VCA.Checked)
            {
               // Convert.ToByte throws OverflowException for a slider value outside 0 to 255.
               Parameter.VelocityA = Convert.ToByte(HSB_Velocity.Value);            
            
               if ((Parameter.ControlMode == 0) || (Parameter.ControlMode == 4) || (Parameter.ControlMode == 10) || (Parameter.ControlMode == 14))
               {
                  // In the two-way modes the interval is shortest at both ends of the range and
                  // grows toward the stop point. Both v = 0 (40 + 0) and v = 250 (290 - 250) give
                  // 40. At exactly VELOCITY_STOP_LC neither branch runs, so the previous interval
                  // stays.
                  if (Parameter.VelocityA < VELOCITY_STOP_LC)
                     FlashIntervalA = 40 + Parameter.VelocityA;
                  else if (Parameter.VelocityA > VELOCITY_STOP_LC)
                     FlashIntervalA = 290 - Parameter.VelocityA;
               }
               else
               {
                  // In the one-way modes the interval shrinks as velocity rises, using integer
                  // division. For example, v = 250 gives 40, v = 0 gives 40 + 125 = 165, and v =
                  // 101 gives 40 + 149 / 2 = 114.
                  FlashIntervalA = 40 + (250 - Parameter.VelocityA) / 2;
               }
            }
            else
            {
               if(CH_VCB.Checked)
               {
                  Parameter.VelocityB = Convert.ToByte(HSB_Velocity.Value);      
               
                  if ((Parameter.ControlMode == 0) || (Parameter.ControlMode == 4) || (Parameter.ControlMode == 10) || (Parameter.ControlMode == 14))
                  {
                     if (Parameter.VelocityB < VELOCITY_STOP_LC)
                        FlashIntervalB = 40 + Parameter.VelocityB;
                     else if (Parameter.VelocityB > VELOCITY_STOP_LC)
                        FlashIntervalB = 290 - Parameter.VelocityB;
                  }
                  else
                  {
                     FlashIntervalB = 40 + (250 - Parameter.VelocityB) / 2;
                  }   
               }
               else
               {
                  // AB follows the same interval rules, but with the odd two-way modes 1, 5, 11
                  // and 15.
                  if(CH_VCAB.Checked)
                  {
                     Parameter.VelocityAB = Convert.ToByte(HSB_Velocity.Value);    
               
                     if ((Parameter.ControlMode == 1) || (Parameter.ControlMode == 5) || (Parameter.ControlMode == 11) || (Parameter.ControlMode == 15))
                     {
                        if (Parameter.VelocityAB < VELOCITY_STOP_LC)
                           FlashIntervalAB = 40 + Parameter.VelocityAB;
                        else if (Parameter.VelocityAB > VELOCITY_STOP_LC)
                           FlashIntervalAB = 290 - Parameter.VelocityAB;
                     }
                     else
                     {
                        FlashIntervalAB = 40 + (250 - Parameter.VelocityAB) / 2;
                     }
                  }
               }
            }
            
            // The frame layout follows mode parity: even modes write both single channels in one
            // frame, and odd modes write the combined channel.
            if (Parameter.ControlMode % 2 == 0)
            {
               // Every frame starts with two 0xFF bytes, which the checksum leaves out.
               data[0] = (byte)255;
               data[1] = (byte)255;
               // Byte 2 is the address from Text_ID shifted left one bit, plus BIT_WRITE; address
               // 5 gives 10 + BIT_WRITE. Convert.ToUInt16 throws on text that is not a number, and
               // Convert.ToByte throws if the result exceeds 255.
               data[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
               // Byte 3 equals the count of bytes after it, here bytes 4 through 11.
               data[3] = (byte)8;
               // Byte 4 is 21. The A and B accelerations, decelerations and velocities follow in
               // that order, so a move on one channel also resends the other channel's stored
               // values.
               data[4] = (byte)21;
               data[5] = Parameter.AccA;
               data[6] = Parameter.DecA;
               data[7] = Parameter.AccB;
               data[8] = Parameter.DecB;
               data[9] = Parameter.VelocityA;
               data[10] = Parameter.VelocityB;    
               data[11] = (byte)0;
               
               // The checksum sums bytes 2 through 10 modulo 256, then takes 255 minus that sum.
               // For example, bytes adding up to 300 leave 44 in the running value and give a
               // checksum of 211.
               for (cnt = 2; cnt < 11; ++cnt)
               {
                  data[11] = ((byte)((Convert.ToUInt16(data[11]) + Convert.ToUInt16(data[cnt])) % 256));
               }
               data[11] = (byte)(255 - data[11]);
            
               // Writes all 12 bytes to com.
               com.Write(data, (int)0, (int)12);  
            }
            else
            {
               data[0] = (byte)255;
               data[1] = (byte)255;
               data[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
               // Byte 3 is 5, the count of bytes 4 through 8 in this shorter frame.
               data[3] = (byte)5;
               // Byte 4 is 29, followed by AB's acceleration, deceleration and velocity.
               data[4] = (byte)29;
               data[5] = Parameter.AccAB;
               data[6] = Parameter.DecAB;
               data[7] = Parameter.VelocityAB; 
               data[8] = (byte)0;
               
               // Same checksum as above, but over bytes 2 through 7, stored in byte 8.
               for (cnt = 2; cnt < 8; ++cnt)
               {
                  data[8] = ((byte)((Convert.ToUInt16(data[8]) + Convert.ToUInt16(data[cnt])) % 256));
               }
               data[8] = (byte)(255 - data[8]);                
            
               // Only the first 9 bytes of the 12-byte buffer are written.
               com.Write(data, (int)0, (int)9);                          
            }            
         }
      }  
      #endregion
           

      /////////////////////////////////////////////////////////////////////////////////////
      #region GUI：配置参数
      //串口
      private void Back_SerialPort_MouseHover(object sender, EventArgs e)
      {
         // Shows the fixed serial format: 1 start bit, 8 data bits, 1 stop bit, no parity and no
         // flow control. The panel and the combo box give the same help, so hovering either one
         // works.
         Messages.Text = "(起始位：1) / (数据位：8) / (停止位：1) / (校验位：无) / (流控制：无)";  
      }
       
      /// <summary>
      /// Each MouseLeave clears what its MouseHover wrote, so help shows only while the pointer
      /// rests on a field.
      /// </summary>
      private void Back_SerialPort_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
      }        
   
      private void CBox_SerialPort_MouseHover(object sender, EventArgs e)
      {
         Messages.Text = "(起始位：1) / (数据位：8) / (停止位：1) / (校验位：无) / (流控制：无)";
      }
   
      private void CBox_SerialPort_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
      }  

      //控制模式
      private void Back_ControlMode_MouseHover(object sender, EventArgs e)
      {
         // Lists the control-mode groups (0 to 7, 8 and 9, 10 to 17) and shows user register 0x09.
         // The first line uses a plain assignment, which drops the previous help before the +=
         // lines append.
         Messages.Text = "共17种控制模式(请参考设备使用手册)\r\n"; 
         Messages.Text += "模式0 ~ 模式7：主要应用于直流有刷电机的控制（瞬时电流反馈）\r\n";
         Messages.Text += "模式8和模式9：主要应用于大功率LED控制\r\n";
         Messages.Text += "模式10 ~ 模式17：主要应用于直流有刷电机的控制（平均电流反馈）";
         RegAddress.Text = "用户寄存器地址：0x09";       
      }
       
      private void Back_ControlMode_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
         // Both labels are cleared, because the hover set both.
         RegAddress.Text = "";
      }        
   
      private void CBox_ControlMode_MouseHover(object sender, EventArgs e)
      {
         Messages.Text = "共17种控制模式(请参考设备使用手册)\r\n"; 
         Messages.Text += "模式0 ~ 模式7：主要应用于直流有刷电机的控制（瞬时电流反馈）\r\n";
         Messages.Text += "模式8和模式9：主要应用于大功率LED控制\r\n";
         Messages.Text += "模式10 ~ 模式17：主要应用于直流有刷电机的控制（平均电流反馈）";
         RegAddress.Text = "用户寄存器地址：0x09";  
      }
   
      private void CBox_ControlMode_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
         RegAddress.Text = "";
      } 
   
      //设备极限温度
      private void Back_LimitedT_MouseHover(object sender, EventArgs e)
      {
         // Limit-temperature help: the range is 0 to 100 °C, with user register 0x0c.
         Messages.Text = "极限温度设置范围为0 ~ 100摄氏度，该温度为散热风扇开启温度，当设备未配置散热装置，温度继续上升5摄氏度(或达到100摄氏度)时，将切断负载";
         RegAddress.Text = "用户寄存器地址：0x0c";
      }
       
      private void Back_LimitedT_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
         RegAddress.Text = "";
      }        
   
      private void Text_LimitedT_MouseHover(object sender, EventArgs e)
      {
         Messages.Text = "极限温度设置范围为0 ~ 100摄氏度，该温度为散热风扇开启温度，当设备未配置散热装置，温度继续上升5摄氏度(或达到100摄氏度)时，将切断负载";
         RegAddress.Text = "用户寄存器地址：0x0c";
      }
   
      private void Text_LimitedT_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
         RegAddress.Text = "";
      }

      //波特率
      private void Back_BaudRate_MouseHover(object sender, EventArgs e)
      {
         // Baud-rate help states only the 1200 to 115200 bps range and sets no register address,
         // so its leave handler clears only Messages.
         Messages.Text = "波特率范围为1200 ~ 115200bps";
      }
       
      private void Back_BaudRate_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
      }        
   
      private void Text_BaudRate_MouseHover(object sender, EventArgs e)
      {
         Messages.Text = "波特率范围为1200 ~ 115200bps";
      }
   
      private void Text_BaudRate_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
      }

      //过流保护
      private void Back_OverCurDet_MouseHover(object sender, EventArgs e)
      {
         // Over-current help: explains the yes and no choices and which current each mode group
         // uses, with register 0x0b.
         Messages.Text = "过流保护为可屏蔽保护，且动作时间可设。当控制模式为“模式0 ~ 模式7”时，使用瞬时电流作为过流保护的参考量；当控制模式为“模式8 ~ 模式17”时，使用平均电流作为过流保护的参考量";
         Messages.Text += "\r\n";
         Messages.Text += "是：使能过流保护(出厂默认)";
         Messages.Text += "\r\n";
         Messages.Text += "否：失能过流保护，主要用于短时大电流的应用，通过不可屏蔽的过温保护间接实现过流保护";
         RegAddress.Text = "用户寄存器地址：0x0b";
      }
       
      private void Back_OverCurDet_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
         RegAddress.Text = "";
      }        
   
      private void HSB_OverCurDet_MouseHover(object sender, EventArgs e)
      {
         Messages.Text = "过流保护为可屏蔽保护，且动作时间可设。当控制模式为“模式0 ~ 模式7”时，使用瞬时电流作为过流保护的参考量；当控制模式为“模式8 ~ 模式17”时，使用平均电流作为过流保护的参考量";
         Messages.Text += "\r\n";
         Messages.Text += "是：使能过流保护(出厂默认)";
         Messages.Text += "\r\n";
         Messages.Text += "否：失能过流保护，主要用于短时大电流的应用，通过不可屏蔽的过温保护间接实现过流保护";
         RegAddress.Text = "用户寄存器地址：0x0b";
      }
   
      private void HSB_OverCurDet_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
         RegAddress.Text = "";
      }

      //欠压保护
      private void Back_UnderV_MouseHover(object sender, EventArgs e)
      {
         // Under-voltage help: the lowest threshold, 6 V, corresponds to register value 30, at
         // register 0x0e.
         Messages.Text = "欠压保护为不可屏蔽保护，动作时间默认为1秒";
         Messages.Text += "\r\n";
         Messages.Text += "最低可设置的欠压保护阈值为6V，对应的寄存器值为30";
         RegAddress.Text = "用户寄存器地址：0x0e";
      }
       
      private void Back_UnderV_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
         RegAddress.Text = "";
      }        
   
      private void Text_UnderV_MouseHover(object sender, EventArgs e)
      {
         Messages.Text = "欠压保护为不可屏蔽保护，动作时间默认为1秒";
         Messages.Text += "\r\n";
         Messages.Text += "最低可设置的欠压保护阈值为6V，对应的寄存器值为30";
         RegAddress.Text = "用户寄存器地址：0x0e";
      }
   
      private void Text_UnderV_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
         RegAddress.Text = "";
      } 

      //波特率自动检测
      private void Back_BaudMode_MouseHover(object sender, EventArgs e)
      {
         // Baud auto-detect help, which, like baud rate, sets no register address.
         Messages.Text = "是：波特率自动检测(出厂默认)";
         Messages.Text += "\r\n";
         Messages.Text += "否：使用最后一次自动检测的值，恢复波特率自动检测功能仅有两种方法(请参考设备使用手册)";
      }
       
      private void Back_BaudMode_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
      }        
   
      private void HSB_BaudMode_MouseHover(object sender, EventArgs e)
      {
         Messages.Text = "是：波特率自动检测(出厂默认)";
         Messages.Text += "\r\n";
         Messages.Text += "否：使用最后一次自动检测的值，恢复波特率自动检测功能仅有两种方法(请参考设备使用手册)";
      }
   
      private void HSB_BaudMode_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
      } 

      //自动恢复工作
      private void Back_AutoStart_MouseHover(object sender, EventArgs e)
      {
         // Auto-restart help for the fault word behaviour, with register 0x0a.
         Messages.Text = "是：当故障源消失时，自动清零故障字相应位。当故障字为0时，该设备自动恢复出现故障之前的工作状态";
         Messages.Text += "\r\n";
         Messages.Text += "否：故障字须通过指令手动清零，并需重新设置相关的寄存器，方可使设备进入正常工作状态(出厂默认)";
         RegAddress.Text = "用户寄存器地址：0x0a";
      }
       
      private void Back_AutoStart_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
         RegAddress.Text = "";
      }        
   
      private void HSB_AutoStart_MouseHover(object sender, EventArgs e)
      {
         Messages.Text = "是：当故障源消失时，自动清零故障字相应位。当故障字为0时，该设备自动恢复出现故障之前的工作状态";
         Messages.Text += "\r\n";
         Messages.Text += "否：故障字须通过指令手动清零，并需重新设置相关的寄存器，方可使设备进入正常工作状态(出厂默认)";
         RegAddress.Text = "用户寄存器地址：0x0a";
      }
   
      private void HSB_AutoStart_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
         RegAddress.Text = "";
      } 

      //过压保护
      private void Back_OverV_MouseHover(object sender, EventArgs e)
      {
         // Over-voltage help: the highest threshold, 26 V, corresponds to register value 130, at
         // register 0x0f.
         Messages.Text = "过压保护为不可屏蔽保护，动作时间默认为1秒";
         Messages.Text += "\r\n";
         Messages.Text += "最高可设置的过压保护阈值为26V，对应的寄存器值为130";
         RegAddress.Text = "用户寄存器地址：0x0f";
      }
       
      private void Back_OverV_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
         RegAddress.Text = "";
      }        
   
      private void Text_OverV_MouseHover(object sender, EventArgs e)
      {
         Messages.Text = "过压保护为不可屏蔽保护，动作时间默认为1秒";
         Messages.Text += "\r\n";
         Messages.Text += "最高可设置的过压保护阈值为26V，对应的寄存器值为130";
         RegAddress.Text = "用户寄存器地址：0x0f";
      }
   
      private void Text_OverV_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
         RegAddress.Text = "";
      } 

      //设备地址
      private void Back_ID_MouseHover(object sender, EventArgs e)
      {
         // Address help: the range is 1 to 126 and 0 is broadcast, with register 0x07. Address 126
         // shifted left gives 252, as byte 2 of the slider frames is built.
         Messages.Text = "倘若需对设备的地址进行设置，请输入1 ~ 126的数字，然后点击旁边的“S”按钮";
         Messages.Text += "\r\n";
         Messages.Text += "(注意：“0”为广播地址)";
         RegAddress.Text = "用户寄存器地址：0x07";
      }
       
      private void Back_ID_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
         RegAddress.Text = "";
      }        
   
      private void Text_ID_MouseHover(object sender, EventArgs e)
      {
         Messages.Text = "倘若需对设备的地址进行设置，请输入1 ~ 126的数字，然后点击旁边的“S”按钮";
         Messages.Text += "\r\n";
         Messages.Text += "(注意：“0”为广播地址)";
         RegAddress.Text = "用户寄存器地址：0x07";
      }
   
      private void Text_ID_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
         RegAddress.Text = "";
      } 

      //设备地址设置按钮
      private void Button_SetID_MouseHover(object sender, EventArgs e)
      {
         // Notes that the S button sets the address by broadcast.
         Messages.Text = "通过广播方式对设备的地址进行设置";
      }
       
      private void Button_SetID_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
      } 

      //连续指令
      private void Back_CmdContinuous_MouseHover(object sender, EventArgs e)
      {
         // Continuous-command help: yes keeps the last valid command, and no cuts the load after 2
         // seconds without one. The register is 0x08.
         Messages.Text = "是：设备在接收到一条有效控制指令后，将一直保持当前受控状态，直至被新的有效控制指令更新(出厂默认)";
         Messages.Text += "\r\n";
         Messages.Text += "否：设备若在2秒内未收到有效控制指令，将自动切断负载";
         RegAddress.Text = "用户寄存器地址：0x08";
      }
       
      private void Back_CmdContinuous_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
         RegAddress.Text = "";
      }        
   
      private void HSB_CmdContinuous_MouseHover(object sender, EventArgs e)
      {
         Messages.Text = "是：设备在接收到一条有效控制指令后，将一直保持当前受控状态，直至被新的有效控制指令更新(出厂默认)";
         Messages.Text += "\r\n";
         Messages.Text += "否：设备若在2秒内未收到有效控制指令，将自动切断负载";
         RegAddress.Text = "用户寄存器地址：0x08";
      }
   
      private void HSB_CmdContinuous_MouseLeave(object sender, EventArgs e)
      {
         Messages.Text = "";
         RegAddress.Text = "";
      } 
   
      //立即执行
      private void Back_WriteMode_MouseHover(object sender, EventArgs e)
      {
         // Write-mode help: yes applies new settings at once, and no needs the execute button. No
         // register address is set here.
         Messages.Text = "是：立即执行最新的参数设置(上电默认)";
         Messages.Text += "\r\n";
         Messages.Text += "否：需点击“执行”按钮，方可使能最新的参数设置";  
      }
      #endregion
   }  
}   
