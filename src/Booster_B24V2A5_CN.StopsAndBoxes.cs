/*
 * Handles the stop buttons, the speed, acceleration and deceleration boxes, baud-rate changes and
 * the protection-limit boxes of the controller form. The three stop buttons and the Enter key in
 * the speed box each update the shared Parameter velocities and the HSB_Velocity scrollbar. Each
 * then builds one write frame and sends it through the serial port com. An even ControlMode sends
 * command 21, which carries separate A and B ramps and speeds; an odd one sends command 29, which
 * carries the shared AB values. The ramp boxes only store values into Parameter, so the next frame
 * sent picks them up; the other TextChanged handlers check input with the shared regex and write
 * the stored value back when it is rejected.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace ZenvoVel
{
    public partial class Booster_B24V2A5_CN : Form
    {
        //释放程序使用的资源
        protected override void Dispose(bool disposing)
        {
            // Managed parts held in the designer's components container are released only on an
            // explicit Dispose call (disposing true), not from a finalizer; base.Dispose then
            // releases the form itself in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //落闸按钮的单击事件
        private void Button_NormalStop_Click(object sender, EventArgs e)
        {
            byte[] Data = new byte[12];		//保存要发送的命令
            byte Index;						//表示发送缓冲区下标
            // When the write-mode box reads "20", Button_Action is enabled by this click; in any
            // other mode its state is left as it was.
            if (Text_WriteMode.Text == "20")
            {
                Button_Action.Enabled = true;
            }
            // ControlMode values 0, 1, 4, 5, 10, 11, 14 and 15 stop at VELOCITY_STOP_LC, and every
            // other mode stops at 0. The same list recurs in the other stop handlers and the speed
            // box, so a change to it must be made in each copy.
            if ((Parameter.ControlMode == 0) || (Parameter.ControlMode == 1) || (Parameter.ControlMode == 4) || (Parameter.ControlMode == 5) || (Parameter.ControlMode == 10) || (Parameter.ControlMode == 11) || (Parameter.ControlMode == 14) || (Parameter.ControlMode == 15))
            {
                // Only the first checked channel of A, B and AB is changed. If none is checked, no
                // stored velocity changes, but the frame below is still sent with the current
                // values.
                if (CH_VCA.Checked == true)  //通道A
                {
                    Parameter.VelocityA = VELOCITY_STOP_LC;
                }
                else if (CH_VCB.Checked == true)  //通道B
                {
                    Parameter.VelocityB = VELOCITY_STOP_LC;
                }
                else if (CH_VCAB.Checked == true)  //通道AB
                {
                    Parameter.VelocityAB = VELOCITY_STOP_LC;
                }
                // The scrollbar and speed box are updated whichever channel, if any, is checked.
                HSB_Velocity.Value = VELOCITY_STOP_LC;
                Text_Amount.Text = HSB_Velocity.Value.ToString();
            }
            else
            {
                if (CH_VCA.Checked == true)  //通道A
                {
                    Parameter.VelocityA = 0;
                }
                else if (CH_VCB.Checked == true)  //通道B
                {
                    Parameter.VelocityB = 0;
                }
                else if (CH_VCAB.Checked == true)  //通道AB
                {
                    Parameter.VelocityAB = 0;
                }
                HSB_Velocity.Value = 0;
                Text_Amount.Text = HSB_Velocity.Value.ToString();
            }
            // Even ControlMode values use the per-channel frame (command 21, 12 bytes); odd values
            // use the shared frame (command 29, 9 bytes). A velocity set above reaches the device
            // only if the frame chosen here carries it: VelocityAB set in an even mode, for
            // example, is not sent.
            if (Parameter.ControlMode % 2 == 0)
            {
                Data[0] = 0xff;						//0xff，同步码0
                Data[1] = 0xff;						//0xff，同步码1
                // The ID from Text_ID is shifted left one bit and BIT_WRITE is added into bit 0,
                // so ID 3 gives 6 + BIT_WRITE. Convert.ToUInt16 throws on non-numeric text, and
                // Convert.ToByte throws OverflowException when the result passes 255.
                Data[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);  //Id(7-1位)+Write(Bit0=1)
                Data[3] = 8;						//L，8表示最小控制命令21
                Data[4] = 21;						//写所有参数命令21(加减速度和速度值)
                Data[5] = Parameter.AccA;				//AccA
                Data[6] = Parameter.DecA;				//DecA
                Data[7] = Parameter.AccB;				//AccB
                Data[8] = Parameter.DecB;				//DecB
                Data[9] = Parameter.VelocityA;			//VelocityA
                Data[10] = Parameter.VelocityB;			//VelocityB
                Data[11] = 0;						//0，和校验位需要从第2位一直加到倒数第二位
                // The sum covers Data[2] through Data[10], from the address byte to the last
                // payload byte. The modulo keeps the running sum in one byte: bytes totalling 300
                // leave 44, and the inversion below gives 255 - 44 = 211.
                for (Index = 2; Index < 11; Index++)
                {	//和校验的范围是$ff后字节一直到和校验本身
                    Data[11] = Convert.ToByte((Convert.ToUInt16(Data[11]) + Convert.ToUInt16(Data[Index])) % 256);
                }
                // After inverting, all bytes from Data[2] through Data[11] sum to 255 modulo 256.
                // For example, a running sum S gives S + (255 - S) = 255, which the receiver can
                // check.
                Data[11] = Convert.ToByte(0xff - Data[11]);	//和校验取反
                // SerialPort.Write throws InvalidOperationException when com is not open.
                com.Write(Data, 0, 12);			//发送命令
            }
            else
            {
                Data[0] = 0xff;						//0xff，同步码0
                Data[1] = 0xff;						//0xff，同步码1
                Data[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);  //Id(7-1位)+Write(Bit0=1)
                Data[3] = 5;						//L，5表示最小控制命令29
                Data[4] = 29;						//写加减速度统一命令29(统一加减速度，统一速度值)
                Data[5] = Parameter.AccAB;				//AccAB
                Data[6] = Parameter.DecAB;				//DecAB
                Data[7] = Parameter.VelocityAB;			//VelocityAB
                Data[8] = 0;						//0，和校验位需要从第2位一直加到倒数第二位
                // Here the checksum covers Data[2] through Data[7]. For example, bytes 3, 5, 29,
                // 10, 10 and 100 sum to 157, giving 255 - 157 = 98 in Data[8].
                for (Index = 2; Index < 8; Index++)
                {
                    Data[8] = Convert.ToByte((Convert.ToUInt16(Data[8]) + Convert.ToUInt16(Data[Index])) % 256);
                }
                Data[8] = Convert.ToByte(0xff - Data[8]);	//和校验取反
                // Only nine bytes are written, so Data[9] to Data[11], still zero, never go out.
                com.Write(Data, 0, 9);
            }
        }

        //快速制动按钮的单击事件
        private void Button_FastBreak_Click(object sender, EventArgs e)
        {
            byte[] Data = new byte[12];		//保存要发送的命令
            byte Index;						//表示发送缓冲区下标
            if (Text_WriteMode.Text == "20")
            {
                Button_Action.Enabled = true;
            }
            // VELOCITY_BREAK is stored for the first checked channel only. The scrollbar below
            // moves to the mode's rest position, not to VELOCITY_BREAK, so after this click the
            // scrollbar and the stored speed differ.
            if (CH_VCA.Checked == true)  //通道A
            {
                Parameter.VelocityA = VELOCITY_BREAK;
            }
            else if (CH_VCB.Checked == true)  //通道B
            {
                Parameter.VelocityB = VELOCITY_BREAK;
            }
            else if (CH_VCAB.Checked == true)  //通道AB
            {
                Parameter.VelocityAB = VELOCITY_BREAK;
            }
            if ((Parameter.ControlMode == 0) || (Parameter.ControlMode == 1) || (Parameter.ControlMode == 4) || (Parameter.ControlMode == 5) || (Parameter.ControlMode == 10) || (Parameter.ControlMode == 11) || (Parameter.ControlMode == 14) || (Parameter.ControlMode == 15))
            {
                HSB_Velocity.Value = VELOCITY_STOP_LC;
                // The speed box shows the literal "251" in both branches rather than the stored
                // value.
                Text_Amount.Text = "251";
            }
            else
            {
                HSB_Velocity.Value = 0;
                Text_Amount.Text = "251";
            }
            // The frame is built exactly as in Button_NormalStop_Click. Any change to the layout
            // or checksum has to be repeated in all four copies in this file.
            if (Parameter.ControlMode % 2 == 0)
            {
                Data[0] = 0xff;						//0xff，同步码0
                Data[1] = 0xff;						//0xff，同步码1
                Data[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);  //Id(7-1位)+Write(Bit0=1)
                Data[3] = 8;						//L，8表示最小控制命令21
                Data[4] = 21;						//写所有参数命令21(加减速度和速度值)
                Data[5] = Parameter.AccA;				//AccA
                Data[6] = Parameter.DecA;				//DecA
                Data[7] = Parameter.AccB;				//AccB
                Data[8] = Parameter.DecB;				//DecB
                Data[9] = Parameter.VelocityA;			//VelocityA
                Data[10] = Parameter.VelocityB;			//VelocityB
                Data[11] = 0;						//0，和校验位需要从第2位一直加到倒数第二位
                for (Index = 2; Index < 11; Index++)
                {	//和校验的范围是$ff后字节一直到和校验本身
                    Data[11] = Convert.ToByte((Convert.ToUInt16(Data[11]) + Convert.ToUInt16(Data[Index])) % 256);
                }
                Data[11] = Convert.ToByte(0xff - Data[11]);	//和校验取反
                com.Write(Data, 0, 12);			//发送命令
            }
            else
            {
                Data[0] = 0xff;						//0xff，同步码0
                Data[1] = 0xff;						//0xff，同步码1
                Data[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);  //Id(7-1位)+Write(Bit0=1)
                Data[3] = 5;						//L，5表示最小控制命令29
                Data[4] = 29;						//写加减速度统一命令29(统一加减速度，统一速度值)
                Data[5] = Parameter.AccAB;				//AccAB
                Data[6] = Parameter.DecAB;				//DecAB
                Data[7] = Parameter.VelocityAB;			//VelocityAB
                Data[8] = 0;						//0，和校验位需要从第2位一直加到倒数第二位
                for (Index = 2; Index < 8; Index++)
                {
                    Data[8] = Convert.ToByte((Convert.ToUInt16(Data[8]) + Convert.ToUInt16(Data[Index])) % 256);
                }
                Data[8] = Convert.ToByte(0xff - Data[8]);	//和校验取反
                com.Write(Data, 0, 9);
            }
        }

        //自由停止按钮的单击事件
        private void Button_CoastStop_Click(object sender, EventArgs e)
        {
            byte[] Data = new byte[12];		//保存要发送的命令
            byte Index;						//表示发送缓冲区下标
            if (Text_WriteMode.Text == "20")
            {
                Button_Action.Enabled = true;
            }
            // Unlike the other two stop buttons, this ignores the channel checkboxes. An even mode
            // sets both VelocityA and VelocityB to VELOCITY_COAST and an odd mode sets VelocityAB,
            // which matches the fields each frame type carries.
            if (Parameter.ControlMode % 2 == 0)
            {
                Parameter.VelocityA = VELOCITY_COAST;
                Parameter.VelocityB = VELOCITY_COAST;
            }
            else
            {
                Parameter.VelocityAB = VELOCITY_COAST;
            }
            if ((Parameter.ControlMode == 0) || (Parameter.ControlMode == 1) || (Parameter.ControlMode == 4) || (Parameter.ControlMode == 5) || (Parameter.ControlMode == 10) || (Parameter.ControlMode == 11) || (Parameter.ControlMode == 14) || (Parameter.ControlMode == 15))
            {
                HSB_Velocity.Value = VELOCITY_STOP_LC;
                // The box shows the literal "252" in either branch.
                Text_Amount.Text = "252";
            }
            else
            {
                HSB_Velocity.Value = 0;
                Text_Amount.Text = "252";
            }
            if (Parameter.ControlMode % 2 == 0)
            {
                // Same frame layout and checksum as in the other stop buttons, now carrying the
                // coast velocities set above.
                Data[0] = 0xff;						//0xff，同步码0
                Data[1] = 0xff;						//0xff，同步码1
                Data[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);  //Id(7-1位)+Write(Bit0=1)
                Data[3] = 8;						//L，8表示最小控制命令21
                Data[4] = 21;						//写所有参数命令21(加减速度和速度值)
                Data[5] = Parameter.AccA;				//AccA
                Data[6] = Parameter.DecA;				//DecA
                Data[7] = Parameter.AccB;				//AccB
                Data[8] = Parameter.DecB;				//DecB
                Data[9] = Parameter.VelocityA;			//VelocityA
                Data[10] = Parameter.VelocityB;			//VelocityB
                Data[11] = 0;						//0，和校验位需要从第2位一直加到倒数第二位
                for (Index = 2; Index < 11; Index++)
                {	//和校验的范围是$ff后字节一直到和校验本身
                    Data[11] = Convert.ToByte((Convert.ToUInt16(Data[11]) + Convert.ToUInt16(Data[Index])) % 256);
                }
                Data[11] = Convert.ToByte(0xff - Data[11]);	//和校验取反
                com.Write(Data, 0, 12);			//发送命令
            }
            else
            {
                Data[0] = 0xff;						//0xff，同步码0
                Data[1] = 0xff;						//0xff，同步码1
                Data[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);  //Id(7-1位)+Write(Bit0=1)
                Data[3] = 5;						//L，5表示最小控制命令29
                Data[4] = 29;						//写加减速度统一命令29(统一加减速度，统一速度值)
                Data[5] = Parameter.AccAB;				//AccAB
                Data[6] = Parameter.DecAB;				//DecAB
                Data[7] = Parameter.VelocityAB;			//VelocityAB
                Data[8] = 0;						//0，和校验位需要从第2位一直加到倒数第二位
                for (Index = 2; Index < 8; Index++)
                {
                    Data[8] = Convert.ToByte((Convert.ToUInt16(Data[8]) + Convert.ToUInt16(Data[Index])) % 256);
                }
                Data[8] = Convert.ToByte(0xff - Data[8]);	//和校验取反
                com.Write(Data, 0, 9);
            }
        }

        //加速度文本框的文本改变事件
        private void Text_Acc_TextChanged(object sender, EventArgs e)
        {
            // Empty text is ignored, so clearing the box neither reverts nor stores anything. When
            // the baud-rate handler blanks the box, this handler returns without changes.
            if (Text_Acc.Text != String.Empty)
            {
                // The || short-circuits, so the Int16 conversions run only after regex accepts the
                // text. An accepted number outside ACC_DEC_MIN to ACC_DEC_MAX is rejected, and
                // digits above 32767 make Convert.ToInt16 throw.
                if (regex.IsMatch(Text_Acc.Text) == false || System.Convert.ToInt16("0" + Text_Acc.Text) > ACC_DEC_MAX || System.Convert.ToInt16("0" + Text_Acc.Text) < ACC_DEC_MIN)
                {
                    if (CH_VCA.Checked == true)  //选种通道A
                    {
                        // Writing Text raises this handler again with the stored value, which then
                        // goes through the same checks.
                        Text_Acc.Text = Parameter.AccA.ToString();
                    }
                    else if (CH_VCB.Checked == true)  //选种通道B
                    {
                        Text_Acc.Text = Parameter.AccB.ToString();
                    }
                    else if (CH_VCAB.Checked == true)  //选种通道AB
                    {
                        Text_Acc.Text = Parameter.AccAB.ToString();
                    }
                }
                else if (System.Convert.ToInt16("0" + Text_Acc.Text) <= 250)
                {
                    // An accepted value is stored only when it is at most 250, and only into the
                    // first checked channel's field; with no channel checked it is dropped.
                    // Nothing is sent here: the new ramp goes out with the next frame built by a
                    // stop button or the speed box.
                    if (CH_VCA.Checked == true)  //选种通道A
                    {
                        Parameter.AccA = System.Convert.ToByte(System.Convert.ToInt16("0" + Text_Acc.Text));
                    }
                    else if (CH_VCB.Checked == true)  //选种通道B
                    {
                        Parameter.AccB = System.Convert.ToByte(System.Convert.ToInt16("0" + Text_Acc.Text));
                    }
                    else if (CH_VCAB.Checked == true)  //选种通道AB
                    {
                        Parameter.AccAB = System.Convert.ToByte(System.Convert.ToInt16("0" + Text_Acc.Text));
                    }
                }
            }
        }

        //减速度文本框的文本改变事件
        private void Text_Dec_TextChanged(object sender, EventArgs e)
        {
            // Mirrors Text_Acc_TextChanged for DecA, DecB and DecAB, with the same ACC_DEC_MIN to
            // ACC_DEC_MAX range and the same 250 ceiling for storing.
            if (Text_Dec.Text != String.Empty)
            {
                if (regex.IsMatch(Text_Dec.Text) == false || System.Convert.ToInt16("0" + Text_Dec.Text) > ACC_DEC_MAX || System.Convert.ToInt16("0" + Text_Dec.Text) < ACC_DEC_MIN)
                {
                    if (CH_VCA.Checked == true)  //选种通道A
                    {
                        Text_Dec.Text = Parameter.DecA.ToString();
                    }
                    else if (CH_VCB.Checked == true)  //选种通道B
                    {
                        Text_Dec.Text = Parameter.DecB.ToString();
                    }
                    else if (CH_VCAB.Checked == true)  //选种通道AB
                    {
                        Text_Dec.Text = Parameter.DecAB.ToString();
                    }
                }
                else if (System.Convert.ToInt16("0" + Text_Dec.Text) <= 250)
                {
                    // As with acceleration, the stored value waits for the next frame sent
                    // elsewhere in this file.
                    if (CH_VCA.Checked == true)  //选种通道A
                    {
                        Parameter.DecA = System.Convert.ToByte(System.Convert.ToInt16("0" + Text_Dec.Text));
                    }
                    else if (CH_VCB.Checked == true)  //选种通道B
                    {
                        Parameter.DecB = System.Convert.ToByte(System.Convert.ToInt16("0" + Text_Dec.Text));
                    }
                    else if (CH_VCAB.Checked == true)  //选种通道AB
                    {
                        Parameter.DecAB = System.Convert.ToByte(System.Convert.ToInt16("0" + Text_Dec.Text));
                    }
                }
            }
        }

        //速度文本框的按键事件
        private void Text_Amount_KeyDown(object sender, KeyEventArgs e)
        {
            byte[] Data = new byte[12];		//保存要发送的命令
            byte Index;						//表示发送缓冲区下标

            // Only Enter acts. Every other key returns without touching Parameter or the port, so
            // typing in the box sends nothing.
            if (e.KeyCode == Keys.Enter)		//只有在Enter按下时才执行速度文本框的命令
            {
                if (Text_Amount.Text != String.Empty)
                {
                    // Text rejected by regex, or a number above VELOCITY_COAST, is replaced with
                    // the checked channel's stored velocity. The method then returns before any
                    // frame is built.
                    if ((regex.IsMatch(Text_Amount.Text) == false) || (System.Convert.ToInt16("0" + Text_Amount.Text) > VELOCITY_COAST))
                    {
                        if (CH_VCA.Checked == true)  //选种通道A
                        {
                            Text_Amount.Text = Parameter.VelocityA.ToString();
                        }
                        else if (CH_VCB.Checked == true)  //选种通道B
                        {
                            Text_Amount.Text = Parameter.VelocityB.ToString();
                        }
                        else if (CH_VCAB.Checked == true)  //选种通道AB
                        {
                            Text_Amount.Text = Parameter.VelocityAB.ToString();
                        }
                        return;
                    }
                    else if (System.Convert.ToInt16("0" + Text_Amount.Text) <= 250)
                    {
                        // Values 0 to 250 are plain speeds. The scrollbar takes the value, the
                        // checked channel stores it, and a flash interval for that channel is
                        // derived from it.
                        if (Text_WriteMode.Text == "20")
                        {
                            Button_Action.Enabled = true;
                        }
                        HSB_Velocity.Value = System.Convert.ToInt16("0" + Text_Amount.Text);
                        if (CH_VCA.Checked == true)  //选种通道A
                        {
                            Parameter.VelocityA = Convert.ToByte(HSB_Velocity.Value);
                            // In modes 0, 4, 10 and 14, VELOCITY_STOP_LC acts as a centre: below
                            // it the interval is 40 + speed, above it 290 - speed. A speed of 100
                            // lying below the centre gives 140, and a speed equal to
                            // VELOCITY_STOP_LC leaves FlashIntervalA unchanged.
                            if ((Parameter.ControlMode == 0) || (Parameter.ControlMode == 4) || (Parameter.ControlMode == 10) || (Parameter.ControlMode == 14))
                            {	//速度值为中间值（$aF）要闪烁时设置的闪烁间隔
                                if (Parameter.VelocityA < VELOCITY_STOP_LC)
                                {
                                    FlashIntervalA = 40 + Parameter.VelocityA;  //如果速度值小于$aF时的闪烁间隔
                                }
                                else if (Parameter.VelocityA > VELOCITY_STOP_LC)
                                {
                                    FlashIntervalA = 290 - Parameter.VelocityA; //如果速度值大于$aF时的闪烁间隔
                                }
                            }
                            else
                            {
                                // Other modes use 40 + (250 - speed) / 2 with integer division:
                                // speed 0 gives 165, speed 1 gives 164, and speed 250 gives 40.
                                FlashIntervalA = 40 + (250 - Parameter.VelocityA) / 2;  //速度值不为中间值（$aF）要闪烁时设置的闪烁间隔
                            }
                        }
                        else if (CH_VCB.Checked == true)  //选种通道B
                        {
                            Parameter.VelocityB = Convert.ToByte(HSB_Velocity.Value);
                            // Channel B follows the same rules as channel A, writing
                            // FlashIntervalB.
                            if ((Parameter.ControlMode == 0) || (Parameter.ControlMode == 4) || (Parameter.ControlMode == 10) || (Parameter.ControlMode == 14))
                            {	//速度值为中间值（$aF）要闪烁时设置的闪烁间隔
                                if (Parameter.VelocityB < VELOCITY_STOP_LC)
                                {
                                    FlashIntervalB = 40 + Parameter.VelocityB;  //如果速度值小于$aF时的闪烁间隔
                                }
                                else if (Parameter.VelocityB > VELOCITY_STOP_LC)
                                {
                                    FlashIntervalB = 290 - Parameter.VelocityB; //如果速度值大于$aF时的闪烁间隔
                                }
                            }
                            else
                            {
                                FlashIntervalB = 40 + (250 - Parameter.VelocityB) / 2;  //速度值不为中间值（$aF）要闪烁时设置的闪烁间隔
                            }
                        }
                        else if (CH_VCAB.Checked == true)  //选种通道AB
                        {
                            Parameter.VelocityAB = Convert.ToByte(HSB_Velocity.Value);
                            // For AB the centred rule applies to the odd modes 1, 5, 11 and 15
                            // instead, the modes whose frame carries VelocityAB.
                            if ((Parameter.ControlMode == 1) || (Parameter.ControlMode == 5) || (Parameter.ControlMode == 11) || (Parameter.ControlMode == 15))
                            {	//速度值为中间值（$aF）要闪烁时设置的闪烁间隔
                                if (Parameter.VelocityAB < VELOCITY_STOP_LC)
                                {
                                    FlashIntervalAB = 40 + Parameter.VelocityAB;  //如果速度值小于$aF时的闪烁间隔
                                }
                                else if (Parameter.VelocityAB > VELOCITY_STOP_LC)
                                {
                                    FlashIntervalAB = 290 - Parameter.VelocityAB; //如果速度值大于$aF时的闪烁间隔
                                }
                            }
                            else
                            {
                                FlashIntervalAB = 40 + (250 - Parameter.VelocityAB) / 2;  //速度值不为中间值（$aF）要闪烁时设置的闪烁间隔
                            }
                        }
                    }
                    else if ((System.Convert.ToInt16(Text_Amount.Text) == VELOCITY_BREAK) || (System.Convert.ToInt16(Text_Amount.Text) == VELOCITY_COAST))
                    {	//快速制动和缓慢自由停止
                        // VELOCITY_BREAK or VELOCITY_COAST typed in the box is stored as typed,
                        // and the scrollbar goes to the mode's rest position as the stop buttons
                        // do. Button_Action is not enabled on this path.
                        if ((Parameter.ControlMode == 0) || (Parameter.ControlMode == 1) || (Parameter.ControlMode == 4) || (Parameter.ControlMode == 5) || (Parameter.ControlMode == 10) || (Parameter.ControlMode == 11) || (Parameter.ControlMode == 14) || (Parameter.ControlMode == 15))
                        {
                            HSB_Velocity.Value = VELOCITY_STOP_LC;
                        }
                        else
                        {
                            HSB_Velocity.Value = 0;
                        }
                        // As in the other branches, only the first checked channel receives the
                        // value.
                        if (CH_VCA.Checked == true)  //选种通道A
                        {
                            Parameter.VelocityA = System.Convert.ToByte(Text_Amount.Text);
                        }
                        else if (CH_VCB.Checked == true)  //选种通道B
                        {
                            Parameter.VelocityB = System.Convert.ToByte(Text_Amount.Text);
                        }
                        else if (CH_VCAB.Checked == true)  //选种通道AB
                        {
                            Parameter.VelocityAB = System.Convert.ToByte(Text_Amount.Text);
                        }
                    }
                    // Every Enter that passes the first check reaches here and sends a frame. This
                    // includes a value above 250 that equals neither VELOCITY_BREAK nor
                    // VELOCITY_COAST, which leaves Parameter unchanged and resends its current
                    // values.
                    if (Parameter.ControlMode % 2 == 0)
                    {
                        Data[0] = 0xff;						//0xff，同步码0
                        Data[1] = 0xff;						//0xff，同步码1
                        // The frame is built exactly as in the stop buttons.
                        Data[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);  //Id(7-1位)+Write(Bit0=1)
                        Data[3] = 8;						//L，8表示最小控制命令21
                        Data[4] = 21;						//写所有参数命令21(加减速度和速度值)
                        Data[5] = Parameter.AccA;				//AccA
                        Data[6] = Parameter.DecA;				//DecA
                        Data[7] = Parameter.AccB;				//AccB
                        Data[8] = Parameter.DecB;				//DecB
                        Data[9] = Parameter.VelocityA;			//VelocityA
                        Data[10] = Parameter.VelocityB;			//VelocityB
                        Data[11] = 0;						//0，和校验位需要从第2位一直加到倒数第二位
                        for (Index = 2; Index < 11; Index++)
                        {	//和校验的范围是$ff后字节一直到和校验本身
                            Data[11] = Convert.ToByte((Convert.ToUInt16(Data[11]) + Convert.ToUInt16(Data[Index])) % 256);
                        }
                        Data[11] = Convert.ToByte(0xff - Data[11]);	//和校验取反
                        com.Write(Data, 0, 12);			//发送命令
                    }
                    else
                    {
                        Data[0] = 0xff;						//0xff，同步码0
                        Data[1] = 0xff;						//0xff，同步码1
                        Data[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);  //Id(7-1位)+Write(Bit0=1)
                        Data[3] = 5;						//L，5表示最小控制命令29
                        Data[4] = 29;						//写加减速度统一命令29(统一加减速度，统一速度值)
                        Data[5] = Parameter.AccAB;				//AccAB
                        Data[6] = Parameter.DecAB;				//DecAB
                        Data[7] = Parameter.VelocityAB;			//VelocityAB
                        Data[8] = 0;						//0，和校验位需要从第2位一直加到倒数第二位
                        for (Index = 2; Index < 8; Index++)
                        {
                            Data[8] = Convert.ToByte((Convert.ToUInt16(Data[8]) + Convert.ToUInt16(Data[Index])) % 256);
                        }
                        Data[8] = Convert.ToByte(0xff - Data[8]);	//和校验取反
                        com.Write(Data, 0, 9);
                    }
                }
            }
        }

        //波特率文本框的文本改变事件
        private void Text_BaudRate_TextChanged(object sender, EventArgs e)
        {
            // Text rejected by regex is replaced by BaudRateDefault, which raises this handler
            // again with the default rate.
            if (regex.IsMatch(Text_BaudRate.Text) == false)
            {
                Text_BaudRate.Text = System.Convert.ToString(BaudRateDefault);
            }
            // With no port name in CBox_SerialPort, the rate is only checked and the port is left
            // alone.
            if ((CBox_SerialPort.Text != String.Empty))		//改变波特率后存在串行端口
            {
                // The port is reopened only when a port is selected, the rate is within
                // BaudRateMin to BaudRateMax, and the rate actually differs or the port is closed.
                // Re-entering the handler with the same rate on an open port therefore does nothing.
                if (System.Convert.ToInt32(Text_BaudRate.Text) >= BaudRateMin && System.Convert.ToInt32(Text_BaudRate.Text) <= BaudRateMax && (com.BaudRate != System.Convert.ToInt32(Text_BaudRate.Text) || !com.IsOpen))
                {	//波特率在最小值和最大值之间
                    // An open port has its input buffer discarded and is closed before PortName
                    // and BaudRate change, and FlagIsComOpen drops to 0.
                    if (com.IsOpen)
                    {
                        com.DiscardInBuffer();
                        com.Close();
                        FlagIsComOpen = 0;
                    }
                    com.PortName = CBox_SerialPort.Text;
                    com.BaudRate = System.Convert.ToInt32(Text_BaudRate.Text);
                    // The port is set to 8 data bits, no parity and one stop bit, with 4096-byte
                    // read and write buffers.
                    com.DataBits = 8;
                    com.Parity = System.IO.Ports.Parity.None;
                    com.StopBits = System.IO.Ports.StopBits.One;
                    com.ReadBufferSize = 4096;
                    com.WriteBufferSize = 4096;           //设置发送和接收缓冲区
                    try
                    {
                        com.Open();
                        // After Open returns, this loop spins until IsOpen reports true. An Open
                        // that fails throws before reaching the loop.
                        while (com.IsOpen == false)         //检查串行端口是否已经打开，避免出现端口已经被占用的情况
                        {
                        }
                        com.DiscardInBuffer();              //放弃接收缓冲区的数据，清空接收缓冲区
                        FlagIsComOpen = 1;
                    }
                    catch
                    {
                        // Any exception from the open sequence is reported as the port being in
                        // use, and FlagIsComOpen is not set to 1.
                        Messages.Text = "串行端口“";		//出现串行端口被占用的情况时显示串行端口对应端口号
                        Messages.Text += CBox_SerialPort.Text;
                        Messages.Text += "”已被占用";
                    }
                    // Both delays are computed from com.BaudRate even when Open failed, using
                    // integer division: 9600 gives 48 + 100 = 148, and 115200 gives 4 + 100 = 104.
                    ReadDelay = 460800 / com.BaudRate + 100;
                    WriteDelay = 460800 / com.BaudRate + 100;
                    // Whether or not Open succeeded, the device-related buttons, scrollbars,
                    // checkboxes and boxes listed here are disabled and the read-back fields
                    // cleared; this handler re-enables none of them. Clearing Text_Acc and
                    // Text_Dec raises their TextChanged handlers, which ignore empty text.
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
                    // SelectedIndex -1 leaves the mode and current-limit combo boxes with no
                    // selection.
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
                }
            }
        }

        //ID文本框的文本改变事件
        private void Text_ID_TextChanged(object sender, EventArgs e)
        {
            // Unlike the limit boxes, no "0" is prefixed here. Text that regex rejects, or a
            // number outside IdMin to IdMax, is replaced with Parameter.ID, and that write raises
            // this handler again. The box text is read again for the address byte each time a
            // frame is sent.
            if (regex.IsMatch(Text_ID.Text) == false)
            {
                Text_ID.Text = System.Convert.ToString(Parameter.ID);
            }
            else if (System.Convert.ToInt16(Text_ID.Text) < IdMin || System.Convert.ToInt16(Text_ID.Text) > IdMax)
            {	//ID值要在最小值和最大值之间
                Text_ID.Text = System.Convert.ToString(Parameter.ID);
            }
        }

        //限制温度文本框的文本改变事件
        private void Text_LimitedT_TextChanged(object sender, EventArgs e)
        {
            // The check runs on "0" + text, so an emptied box is tested and parsed as "0" instead
            // of raising a format error. Only values above TMP_MAX are replaced with
            // Parameter.LimitedT, and nothing is stored or sent here.
            if (regex.IsMatch("0" + Text_LimitedT.Text) == false)
            {
                Text_LimitedT.Text = System.Convert.ToString(Parameter.LimitedT);
            }
            else if (System.Convert.ToInt16("0" + Text_LimitedT.Text) > TMP_MAX)
            {	//过温保护的温度值不能超过最大值
                Text_LimitedT.Text = System.Convert.ToString(Parameter.LimitedT);
            }
        }

        //欠压保护文本框的文本改变事件
        private void Text_UnderV_TextChanged(object sender, EventArgs e)
        {
            // Same pattern as the temperature box, with VOLTAGE_MAX as the ceiling and
            // Parameter.LimitedLV as the fallback. No lower bound is checked and no comparison
            // with the over-voltage box is made.
            if (regex.IsMatch("0" + Text_UnderV.Text) == false)
            {
                Text_UnderV.Text = System.Convert.ToString(Parameter.LimitedLV);
            }
            else if (System.Convert.ToInt16("0" + Text_UnderV.Text) > VOLTAGE_MAX)
            {	//电压保护的电压值不能超过最大值
                Text_UnderV.Text = System.Convert.ToString(Parameter.LimitedLV);
            }
        }

        //过压保护文本框的文本改变事件
        private void Text_OverV_TextChanged(object sender, EventArgs e)
        {
            // Shares VOLTAGE_MAX with the under-voltage box and falls back to Parameter.LimitedHV.
            if (regex.IsMatch("0" + Text_OverV.Text) == false)
            {
                Text_OverV.Text = System.Convert.ToString(Parameter.LimitedHV);
            }
            else if (System.Convert.ToInt16("0" + Text_OverV.Text) > VOLTAGE_MAX)
            {  //电压保护的电压值不能超过最大值
                Text_OverV.Text = System.Convert.ToString(Parameter.LimitedHV);
            }
        }

        //计量时间通道A的文本改变事件
        private void Text_TimeoutIA_TextChanged(object sender, EventArgs e)
        {
            // The timeout boxes for A, B and AB share this check against TIMEOUT_MAX. Each reverts
            // to its own stored TimeoutOC field.
            if (regex.IsMatch("0" + Text_TimeoutIA.Text) == false)
            {
                Text_TimeoutIA.Text = System.Convert.ToString(Parameter.TimeoutOCA);
            }
            else if (System.Convert.ToInt16("0" + Text_TimeoutIA.Text) > TIMEOUT_MAX)
            {	//计量时间不能超过最大值
                Text_TimeoutIA.Text = System.Convert.ToString(Parameter.TimeoutOCA);
            }
        }

        //计量时间通道B的文本改变事件
        private void Text_TimeoutIB_TextChanged(object sender, EventArgs e)
        {
            // Channel B's box falls back to Parameter.TimeoutOCB.
            if (regex.IsMatch("0" + Text_TimeoutIB.Text) == false)
            {
                Text_TimeoutIB.Text = System.Convert.ToString(Parameter.TimeoutOCB);
            }
            else if (System.Convert.ToInt16("0" + Text_TimeoutIB.Text) > TIMEOUT_MAX)
            {	//计量时间不能超过最大值
                Text_TimeoutIB.Text = System.Convert.ToString(Parameter.TimeoutOCB);
            }
        }

        //计量时间通道AB的文本改变事件
        private void Text_TimeoutIAB_TextChanged(object sender, EventArgs e)
        {
            // The AB box falls back to Parameter.TimeoutOCAB.
            if (regex.IsMatch("0" + Text_TimeoutIAB.Text) == false)
            {
                Text_TimeoutIAB.Text = System.Convert.ToString(Parameter.TimeoutOCAB);
            }
            else if (System.Convert.ToInt16("0" + Text_TimeoutIAB.Text) > TIMEOUT_MAX)
            {	//计量时间不能超过最大值
                Text_TimeoutIAB.Text = System.Convert.ToString(Parameter.TimeoutOCAB);
            }
        }

    }
}
