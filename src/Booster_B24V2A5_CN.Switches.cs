/*
 * Mouse-hover handlers put Chinese help text into Messages and, for parameter fields, the matching
 * user register address into RegAddress; the paired leave handlers clear them again. Five on/off
 * switches each pair a scroll bar with a text box. The bar's ValueChanged handler snaps it to 0 or
 * 20 and copies that into the text box, and the text box's TextChanged handler sends the matching
 * register write or special command to the device whose address is in Text_ID. Every device
 * command is retried through the shared TimeoutCmdSend counter and abandoned after three failed
 * attempts. Button_ErrGet_Click talks to the serial port directly: it fetches the error word, then
 * temperature and voltage, and checks each reply's length and checksum. Button_ErrClear_Click
 * clears the device's error word.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenvoVel
{
    public partial class Booster_B24V2A5_CN : Form
    {
        /// <summary>
        /// Leave handlers for controls that set only Messages clear only Messages; those whose
        /// hover also fills RegAddress clear both.
        /// </summary>
        private void Back_WriteMode_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        /// <summary>
        /// Explains the write-mode switch: "Yes" applies new parameter settings at once and is the
        /// power-on default; "No" applies them only after the Execute button is pressed.
        /// </summary>
        private void HSB_WriteMode_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "是：立即执行最新的参数设置(上电默认)";
            Messages.Text += "\r\n";
            Messages.Text += "否：需点击“执行”按钮，方可使能最新的参数设置";
        }

        private void HSB_WriteMode_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Back_LimitedIA_MouseHover(object sender, EventArgs e)
        {
            // The threshold is stored in tenths of an amp, so the three choices 2.5, 5 and 10 A
            // are register values 25, 50 and 100. The combo box hover below shows identical text.
            Messages.Text = "独立控制时，A通道的过流保护阈值，可设置为三种(2.5安培 / 5安培 / 10安培，对应的寄存器值为25 / 50 / 100)";

            RegAddress.Text = "用户寄存器地址：0x11";
        }

        /// <summary>
        /// Clearing RegAddress as well as Messages keeps a stale register address from staying on
        /// screen after the pointer leaves a parameter field.
        /// </summary>
        private void Back_LimitedIA_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
            RegAddress.Text = "";
        }

        private void CBox_LimitedIA_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "独立控制时，A通道的过流保护阈值，可设置为三种(2.5安培 / 5安培 / 10安培，对应的寄存器值为25 / 50 / 100)";

            RegAddress.Text = "用户寄存器地址：0x11";
        }

        private void CBox_LimitedIA_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
            RegAddress.Text = "";
        }

        private void Back_TimeoutIA_MouseHover(object sender, EventArgs e)
        {
            // The action time is stored in tenths of a second: a register value of 1 to 250 means
            // 0.1 to 25 s, so 150 means 15 s. The extra lines give the two fixed-time exceptions:
            // 2 s when current exceeds twice a 2.5 or 5 A limit, and 0.2 s above 15 A.
            Messages.Text = "独立控制时，A通道的过流保护动作时间，设置范围为0.1 ~ 25秒，对应的寄存器值为1 ~ 250";
            Messages.Text += "\r\n";
            Messages.Text += "- - - 两种例外情况 - - -";
            Messages.Text += "\r\n";
            Messages.Text += "1：当“限制电流A”设置为2.5安培或5安培时，若电流超过设置值的两倍，动作时间默认为2秒";
            Messages.Text += "\r\n";
            Messages.Text += "2：当电流超过15安培时，动作时间默认为0.2秒";

            RegAddress.Text = "用户寄存器地址：0x12";
        }

        private void Back_TimeoutIA_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
            RegAddress.Text = "";
        }

        private void Text_TimeoutIA_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "独立控制时，A通道的过流保护动作时间，设置范围为0.1 ~ 25秒，对应的寄存器值为1 ~ 250";
            Messages.Text += "\r\n";
            Messages.Text += "- - - 两种例外情况 - - -";
            Messages.Text += "\r\n";
            Messages.Text += "1：当“限制电流A”设置为2.5安培或5安培时，若电流超过设置值的两倍，动作时间默认为2秒";
            Messages.Text += "\r\n";
            Messages.Text += "2：当电流超过15安培时，动作时间默认为0.2秒";

            RegAddress.Text = "用户寄存器地址：0x12";
        }

        private void Text_TimeoutIA_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
            RegAddress.Text = "";
        }

        private void Back_LimitedIB_MouseHover(object sender, EventArgs e)
        {
            // Channel B uses the same 25/50/100 encoding as channel A, at user register 0x13
            // instead of 0x11.
            Messages.Text = "独立控制时，B通道的过流保护阈值，可设置为三种(2.5安培 / 5安培 / 10安培，对应的寄存器值为25 / 50 / 100)";

            RegAddress.Text = "用户寄存器地址：0x13";
        }

        private void Back_LimitedIB_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
            RegAddress.Text = "";
        }

        private void CBox_LimitedIB_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "独立控制时，B通道的过流保护阈值，可设置为三种(2.5安培 / 5安培 / 10安培，对应的寄存器值为25 / 50 / 100)";

            RegAddress.Text = "用户寄存器地址：0x13";
        }

        private void CBox_LimitedIB_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
            RegAddress.Text = "";
        }

        private void Back_TimeoutIB_MouseHover(object sender, EventArgs e)
        {
            // Same tenths-of-a-second encoding as channel A's action time, at register 0x14.
            Messages.Text = "独立控制时，B通道的过流保护动作时间，设置范围为0.1 ~ 25秒，对应的寄存器值为1 ~ 250";
            Messages.Text += "\r\n";
            Messages.Text += "- - - 两种例外情况 - - -";
            Messages.Text += "\r\n";
            Messages.Text += "1：当“限制电流B”设置为2.5安培或5安培时，若电流超过设置值的两倍，动作时间默认为2秒";
            Messages.Text += "\r\n";
            Messages.Text += "2：当电流超过15安培时，动作时间默认为0.2秒";

            RegAddress.Text = "用户寄存器地址：0x14";
        }

        private void Back_TimeoutIB_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
            RegAddress.Text = "";
        }

        private void Text_TimeoutIB_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "独立控制时，B通道的过流保护动作时间，设置范围为0.1 ~ 25秒，对应的寄存器值为1 ~ 250";
            Messages.Text += "\r\n";
            Messages.Text += "- - - 两种例外情况 - - -";
            Messages.Text += "\r\n";
            Messages.Text += "1：当“限制电流B”设置为2.5安培或5安培时，若电流超过设置值的两倍，动作时间默认为2秒";
            Messages.Text += "\r\n";
            Messages.Text += "2：当电流超过15安培时，动作时间默认为0.2秒";

            RegAddress.Text = "用户寄存器地址：0x14";
        }

        private void Text_TimeoutIB_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
            RegAddress.Text = "";
        }

        private void Back_LimitedIAB_MouseHover(object sender, EventArgs e)
        {
            // Threshold for A and B driven in parallel, with the same 25/50/100 encoding, at
            // register 0x1b.
            Messages.Text = "A、B并联控制时的过流保护阈值，可设置为三种(2.5安培 / 5安培 / 10安培，对应的寄存器值为25 / 50 / 100)";

            RegAddress.Text = "用户寄存器地址：0x1b";
        }

        private void Back_LimitedIAB_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
            RegAddress.Text = "";
        }

        private void CBox_LimitedIAB_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "A、B并联控制时的过流保护阈值，可设置为三种(2.5安培 / 5安培 / 10安培，对应的寄存器值为25 / 50 / 100)";

            RegAddress.Text = "用户寄存器地址：0x1b";
        }

        private void CBox_LimitedIAB_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
            RegAddress.Text = "";
        }

        private void Back_TimeoutIAB_MouseHover(object sender, EventArgs e)
        {
            // Parallel-mode action time, with the same 1 to 250 encoding, at register 0x1c.
            Messages.Text = "A、B并联控制时的过流保护动作时间，设置范围为0.1 ~ 25秒，对应的寄存器值为1 ~ 250";
            Messages.Text += "\r\n";
            Messages.Text += "- - - 两种例外情况 - - -";
            Messages.Text += "\r\n";
            Messages.Text += "1：当“限制电流AB”设置为2.5安培或5安培时，若电流超过设置值的两倍，动作时间默认为2秒";
            Messages.Text += "\r\n";
            Messages.Text += "2：当电流超过15安培时，动作时间默认为0.2秒";

            RegAddress.Text = "用户寄存器地址：0x1c";
        }

        private void Back_TimeoutIAB_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
            RegAddress.Text = "";
        }

        private void Text_TimeoutIAB_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "A、B并联控制时的过流保护动作时间，设置范围为0.1 ~ 25秒，对应的寄存器值为1 ~ 250";
            Messages.Text += "\r\n";
            Messages.Text += "- - - 两种例外情况 - - -";
            Messages.Text += "\r\n";
            Messages.Text += "1：当“限制电流AB”设置为2.5安培或5安培时，若电流超过设置值的两倍，动作时间默认为2秒";
            Messages.Text += "\r\n";
            Messages.Text += "2：当电流超过15安培时，动作时间默认为0.2秒";

            RegAddress.Text = "用户寄存器地址：0x1c";
        }

        private void Text_TimeoutIAB_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
            RegAddress.Text = "";
        }

        private void Button_Factory_MouseHover(object sender, EventArgs e)
        {
            // Hovering over a button also moves keyboard focus to it. Each button hover handler
            // below does the same.
            Button_Factory.Focus();

            Messages.Text = "恢复出厂设置";
        }

        private void Button_Factory_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_EEPSAV_MouseHover(object sender, EventArgs e)
        {
            Button_EEPSAV.Focus();

            // Lists every parameter that the EEPROM save writes: command continuation, control
            // mode, auto restart, overcurrent protection, temperature limit, under- and
            // overvoltage thresholds, and the current limits and action times for A, B and AB.
            Messages.Text = "以下参数将更新到EEPROM中：";
            Messages.Text += "\r\n";
            Messages.Text += "指令持续(是或否)、控制模式、自动重启(是或否)、过流保护(是或否)、极限温度、欠压阈值、过压阈值、极限电流A、\r\n动作时间A、极限电流B、动作时间B、极限电流AB、动作时间AB";
        }

        private void Button_EEPSAV_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_ErrGet_MouseHover(object sender, EventArgs e)
        {
            Button_ErrGet.Focus();

            // The error query also refreshes the temperature and voltage readouts, which
            // Button_ErrGet_Click does with a second request.
            Messages.Text = "获悉故障源，同时更新当前温度及当前电压";
        }

        private void Button_ErrGet_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_ErrClear_MouseHover(object sender, EventArgs e)
        {
            Button_ErrClear.Focus();

            Messages.Text = "清零故障字";
        }

        private void Button_ErrClear_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_Action_MouseHover(object sender, EventArgs e)
        {
            Button_Action.Focus();

            // Execute applies write packets that were sent earlier in non-immediate write mode.
            Messages.Text = "执行之前发送的非即时写指令包";
        }

        private void Button_Action_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_Send_MouseHover(object sender, EventArgs e)
        {
            Button_Send.Focus();

            // Send writes all of the device's private registers. In non-immediate mode the user
            // must then press Execute.
            Messages.Text = "对设备所有的私有寄存器进行写操作，若为非即时写，请继续点击“执行”按钮";
        }

        private void Button_Send_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_Connect_MouseHover(object sender, EventArgs e)
        {
            Button_Connect.Focus();

            // Broadcast address 0 can be used when the device address is unknown, but only with a
            // single device on the bus.
            Messages.Text = "在连接设备之前，请选择正确的串行端口，并输入波特率与设备地址(当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备)";
        }

        private void Button_Connect_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        /// <summary>
        /// The register shown depends on the selected control target: 0x15 for A, 0x17 for B, 0x1d
        /// for AB. If none of the three is checked, RegAddress keeps its previous text.
        /// </summary>
        private void Back_Acc_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "加速度设置，设置范围为1 ~ 250";

            if (CH_VCA.Checked)
            {
                RegAddress.Text = "用户寄存器地址：0x15";
            }
            else if (CH_VCB.Checked)
            {
                RegAddress.Text = "用户寄存器地址：0x17";
            }
            else if (CH_VCAB.Checked)
            {
                RegAddress.Text = "用户寄存器地址：0x1d";
            }
        }
        private void Back_Acc_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
            RegAddress.Text = "";
        }

        private void Text_Acc_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "加速度设置，设置范围为1 ~ 250";

            if (CH_VCA.Checked)
            {
                RegAddress.Text = "用户寄存器地址：0x15";
            }
            else if (CH_VCB.Checked)
            {
                RegAddress.Text = "用户寄存器地址：0x17";
            }
            else if (CH_VCAB.Checked)
            {
                RegAddress.Text = "用户寄存器地址：0x1d";
            }
        }

        private void Text_Acc_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
            RegAddress.Text = "";
        }

        private void Back_Dec_MouseHover(object sender, EventArgs e)
        {
            // Deceleration uses the same 1 to 250 range. Its register is 0x16, 0x18 or 0x1e for
            // targets A, B and AB.
            Messages.Text = "减速度设置，设置范围为1 ~ 250";

            if (CH_VCA.Checked)
            {
                RegAddress.Text = "用户寄存器地址：0x16";
            }
            else if (CH_VCB.Checked)
            {
                RegAddress.Text = "用户寄存器地址：0x18";
            }
            else if (CH_VCAB.Checked)
            {
                RegAddress.Text = "用户寄存器地址：0x1e";
            }
        }

        private void Back_Dec_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
            RegAddress.Text = "";
        }

        private void Text_Dec_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "减速度设置，设置范围为1 ~ 250";

            if (CH_VCA.Checked)
            {
                RegAddress.Text = "用户寄存器地址：0x16";
            }
            else if (CH_VCB.Checked)
            {
                RegAddress.Text = "用户寄存器地址：0x18";
            }
            else if (CH_VCAB.Checked)
            {
                RegAddress.Text = "用户寄存器地址：0x1e";
            }
        }

        private void Text_Dec_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
            RegAddress.Text = "";
        }

        private void Back_Amount_MouseHover(object sender, EventArgs e)
        {
            // The control amount ranges from 0 to 252 and takes effect only when Enter is pressed.
            // Its register is 0x19, 0x1a or 0x1f for targets A, B and AB.
            Messages.Text = "控制量设置(按下回车键后生效)，设置范围为0 ~ 252";

            if (CH_VCA.Checked)
            {
                RegAddress.Text = "用户寄存器地址：0x19";
            }
            else if (CH_VCB.Checked)
            {
                RegAddress.Text = "用户寄存器地址：0x1a";
            }
            else if (CH_VCAB.Checked)
            {
                RegAddress.Text = "用户寄存器地址：0x1f";
            }
        }

        private void Back_Amount_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
            RegAddress.Text = "";
        }

        private void Text_Amount_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "控制量设置(按下回车键后生效)，设置范围为0 ~ 252";

            if (CH_VCA.Checked)
            {
                RegAddress.Text = "用户寄存器地址：0x19";
            }
            else if (CH_VCB.Checked)
            {
                RegAddress.Text = "用户寄存器地址：0x1a";
            }
            else if(CH_VCAB.Checked)
            {
                RegAddress.Text = "用户寄存器地址：0x1f";
            }
        }

        private void Text_Amount_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
            RegAddress.Text = "";
        }

        private void Button_NormalStop_MouseHover(object sender, EventArgs e)
        {
            Button_NormalStop.Focus();

            // Normal stop ramps down at the configured deceleration.
            Messages.Text = "正常停止\r\n以设定的减速度减速停止";
        }

        private void Button_NormalStop_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_FastBreak_MouseHover(object sender, EventArgs e)
        {
            Button_FastBreak.Focus();

            // The hint maps control modes to braking behaviour: modes 0 to 3 and 10 to 13 use
            // regenerative braking, modes 4 to 7 and 14 to 17 use dissipative braking, and modes 8
            // and 9 have none.
            Messages.Text = "快速制动\r\n（模式0 ~ 模式3）/（模式10 ~ 模式13）：再生制动";
            Messages.Text += "\r\n";
            Messages.Text += "（模式4 ~ 模式7）/（模式14 ~ 模式17）：能耗制动";
            Messages.Text += "\r\n";
            Messages.Text += "模式8和模式9：无制动";
        }

        private void Button_FastBreak_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_CoastStop_MouseHover(object sender, EventArgs e)
        {
            Button_CoastStop.Focus();

            // Coast stop disconnects the load and puts the device into low-power mode.
            Messages.Text = "游离停止\r\n切断负载，进入低功耗模式";
        }

        private void Button_CoastStop_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void CH_VCA_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "将控制对象切换为A通道";
        }

        private void CH_VCA_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void CH_VCB_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "将控制对象切换为B通道";
        }

        private void CH_VCB_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void CH_VCAB_MouseHover(object sender, EventArgs e)
        {
            // Unlike the A and B target buttons, the AB target shows no hint, so hover and leave
            // both leave Messages empty.
            Messages.Text = "";
        }

        private void CH_VCAB_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Text_BaudMode_TextChanged(object sender, EventArgs e)
        {
            // Only the value "20" does anything here: it sends the SPID_BB special command. A text
            // of "0" sends nothing.
            if (Text_BaudMode.Text == "20")
            {
                TimeoutCmdSend = 0;

                // CommandSendCommon returns 0 on success. Each nonzero result counts one failure,
                // so the loop makes at most three attempts: failures 1 and 2 retry, and failure 3
                // gives up.
                while(CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_BB) != 0)
                {
                    TimeoutCmdSend++;

                    if (TimeoutCmdSend >= 3)
                    {
                        // On failure the switch is reset to 0. Setting the text to "0" re-enters
                        // this handler, which ignores anything other than "20". Setting the bar to
                        // 0 runs HSB_BaudMode_ValueChanged, which only writes "0" back.
                        Text_BaudMode.Text = "0";
                        HSB_BaudMode.Value = 0;
                        HSB_BaudMode.Enabled = true;

                        Messages.Text = "设置波特率模式失败";

                        return;
                    }
                }

                // After success the bar is disabled, so the baud mode cannot be switched back from
                // this form. The failure path re-enables it.
                HSB_BaudMode.Enabled = false;

                Messages.Text = "设置波特率模式成功";
            }
        }

        private void Text_OverCurDet_TextChanged(object sender, EventArgs e)
        {
            // TimeoutCmdSend is a shared form field, so each handler that retries commands resets
            // it before its loop.
            TimeoutCmdSend = 0;

            // A text of "0" means protection is on and writes 1 to register 11. Any other text
            // writes 0 there.
            if (Text_OverCurDet.Text == "0")//enable
            {
                while (CommandSetReg(Convert.ToByte(Text_ID.Text), 11, 1) != 0)
                {
                    TimeoutCmdSend++;

                    if (TimeoutCmdSend >= 3)
                    {
                        Messages.Text = "使能过流保护功能失败";
                        
                        return;
                    }
                }

                // Setting the bar after a successful write keeps it in step when the text was
                // edited directly. When the change came from the bar, the value is already 0 or
                // 20.
                HSB_OverCurDet.Value = 0;

                Messages.Text = "使能过流保护功能成功";
            }
            else
            {
                while (CommandSetReg(Convert.ToByte(Text_ID.Text), 11, 0) != 0)
                {
                    TimeoutCmdSend++;

                    if (TimeoutCmdSend >= 3)
                    {
                        Messages.Text = "失能过流保护功能失败";
                        
                        return;
                    }
                }

                HSB_OverCurDet.Value = 20;

                Messages.Text = "失能过流保护功能成功";
            }
        }

        private void Text_AutoStart_TextChanged(object sender, EventArgs e)
        {
            TimeoutCmdSend = 0;

            if (Text_AutoStart.Text == "0")
            {
                // For auto-restart (register 10) the mapping is the same: "0" writes 1. On failure
                // the text and the scroll bar are flipped back to the opposite value. The handler is
                // detached during that assignment, so it sends no register value.
                while (CommandSetReg(Convert.ToByte(Text_ID.Text), 10, 1) != 0)
                {
                    TimeoutCmdSend++;

                    if (TimeoutCmdSend >= 3)
                    {
                        Messages.Text = "使能自动重启模式失败";
                        Text_AutoStart.TextChanged -= Text_AutoStart_TextChanged;
                        Text_AutoStart.Text = "20";
                        HSB_AutoStart.Value = 20;
                        Text_AutoStart.TextChanged += Text_AutoStart_TextChanged;

                        return;
                    }
                }

                // The scroll bar is set only after the device acknowledges, matching the text that
                // triggered the write.
                HSB_AutoStart.Value = 0;

                Messages.Text = "使能自动重启模式成功";
            }
            else
            {
                while (CommandSetReg(Convert.ToByte(Text_ID.Text), 10, 0) != 0)
                {
                    TimeoutCmdSend++;

                    if (TimeoutCmdSend >= 3)
                    {
                        Messages.Text = "使能非自动重启模式失败";
                        Text_AutoStart.TextChanged -= Text_AutoStart_TextChanged;
                        Text_AutoStart.Text = "0";
                        HSB_AutoStart.Value = 0;
                        Text_AutoStart.TextChanged += Text_AutoStart_TextChanged;

                        return;
                    }
                }

                HSB_AutoStart.Value = 20;

                Messages.Text = "使能非自动重启模式成功";
            }
        }

        private void Text_CmdContinuous_TextChanged(object sender, EventArgs e)
        {
            TimeoutCmdSend = 0;

            // Here the polarity is reversed compared with registers 10 and 11: "0" writes 0 to
            // register 8 (continuous commands), and any other text writes 1 (intermittent
            // commands).
            if (Text_CmdContinuous.Text == "0")
            {
                while (CommandSetReg(Convert.ToByte(Text_ID.Text), 8, 0) != 0)
                {
                    TimeoutCmdSend++;

                    if (TimeoutCmdSend >= 3)
                    {
                        Messages.Text = "使能指令持续模式失败";

                        return;
                    }
                }

                HSB_CmdContinuous.Value = 0;

                Messages.Text = "使能指令持续模式成功";
            }
            else
            {
                while (CommandSetReg(Convert.ToByte(Text_ID.Text), 8, 1) != 0)
                {
                    TimeoutCmdSend++;

                    if (TimeoutCmdSend >= 3)
                    {
                        Messages.Text = "使能指令间断模式失败";

                        return;
                    }
                }

                HSB_CmdContinuous.Value = 20;

                Messages.Text = "使能指令间断模式成功";
            }
        }

        /// <summary>
        /// "0" sends SPID_CE to select immediate writes. Any other text sends SPID_AE for
        /// non-immediate writes.
        /// </summary>
        private void Text_WriteMode_TextChanged(object sender, EventArgs e)
        {
            TimeoutCmdSend = 0;

            if (Text_WriteMode.Text == "0")
            {
                while(CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_CE) != 0)
                {
                    TimeoutCmdSend++;

                    if (TimeoutCmdSend >= 3)
                    {
                        Messages.Text = "使能即时写模式失败";

                        return;
                    }
                }

                HSB_WriteMode.Value = 0;
                // In immediate mode nothing is left pending, so the Execute button is disabled.
                // This handler does not re-enable it in the other branch.
                Button_Action.Enabled = false;

                Messages.Text = "使能即时写模式成功";
            }
            else
            {
                while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_AE) != 0)
                {
                    TimeoutCmdSend++;

                    if (TimeoutCmdSend >= 3)
                    {
                        Messages.Text = "使能非即时写模式失败";

                        return;
                    }
                }

                HSB_WriteMode.Value = 20;

                Messages.Text = "使能非即时写模式成功";
            }
        }

        private void HSB_BaudMode_ValueChanged(object sender, EventArgs e)
        {
            // Snaps the bar to one of two positions: below 10 goes to 0, and 10 or above goes to
            // 20. For example, 7 becomes 0 and 13 becomes 20. Assigning the snapped value
            // re-enters this handler once, and that second call finds the value already settled.
            if (HSB_BaudMode.Value < 10)
            {
                HSB_BaudMode.Value = 0;
            }
            else
            {
                HSB_BaudMode.Value = 20;
            }

            // Writing the text raises Text_BaudMode_TextChanged, so moving the bar is what
            // actually sends the command to the device. The other four ValueChanged handlers below
            // follow the same pattern for their own text boxes.
            Text_BaudMode.Text = Convert.ToString(HSB_BaudMode.Value);
        }

        private void HSB_OverCurDet_ValueChanged(object sender, EventArgs e)
        {
            if (HSB_OverCurDet.Value < 10)
            {
                HSB_OverCurDet.Value = 0;
            }
            else
            {
                HSB_OverCurDet.Value = 20;
            }

            Text_OverCurDet.Text = Convert.ToString(HSB_OverCurDet.Value);
        }

        private void HSB_AutoStart_ValueChanged(object sender, EventArgs e)
        {
            if (HSB_AutoStart.Value < 10)
            {
                HSB_AutoStart.Value = 0;
            }
            else
            {
                HSB_AutoStart.Value = 20;
            }

            Text_AutoStart.Text = Convert.ToString(HSB_AutoStart.Value);
        }

        private void HSB_CmdContinuous_ValueChanged(object sender, EventArgs e)
        {
            if (HSB_CmdContinuous.Value < 10)
            {
                HSB_CmdContinuous.Value = 0;
            }
            else
            {
                HSB_CmdContinuous.Value = 20;
            }

            Text_CmdContinuous.Text = Convert.ToString(HSB_CmdContinuous.Value);
        }

        private void HSB_WriteMode_ValueChanged(object sender, EventArgs e)
        {
            if (HSB_WriteMode.Value < 10)
            {
                HSB_WriteMode.Value = 0;
            }
            else
            {
                HSB_WriteMode.Value = 20;
            }

            Text_WriteMode.Text = Convert.ToString(HSB_WriteMode.Value);
        }

        /// <summary>
        /// Runs two request/response exchanges over com in a row on the UI thread. Each sleeps for
        /// ReadDelay at least twice, so the form does not respond while waiting.
        /// </summary>
        private void Button_ErrGet_Click(object sender, EventArgs e)
        {
            //同时获悉电压及温度信息

            //获悉错误信息

            byte[] byteData = new byte[10];

            // The packet starts with two 0xff bytes. The next byte is the address shifted left one
            // bit plus the read/write flag, then a length byte and the payload. If the address is
            // large enough that this sum exceeds 255, Convert.ToByte throws OverflowException.
            byteData[0] = 0xff;
            byteData[1] = 0xff;
            byteData[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
            byteData[3] = 2;
            byteData[4] = EPID;
            // The checksum is 255 minus the low byte of the sum of bytes 2 to 4. For example, a
            // sum of 300 gives 300 % 256 = 44, so the checksum is 211.
            byteData[5] = Convert.ToByte(255 - (Convert.ToUInt16(byteData[2]) + Convert.ToUInt16(byteData[3]) + Convert.ToUInt16(byteData[4])) % 256);

            // Six bytes go out: two header bytes, address, length, EPID and checksum.
            com.Write(byteData, 0, 6);
            System.Threading.Thread.Sleep(ReadDelay);

            // Polls BytesToRead until two readings taken ReadDelay apart are equal. The reply is
            // then treated as complete, even if that count is 0.
            int count = 0;
            while (count != com.BytesToRead)
            {
                count = com.BytesToRead;
                System.Threading.Thread.Sleep(ReadDelay);
            }

            // Only an exactly 8-byte reply is parsed. Any other length is ignored, and the input
            // buffer is discarded afterwards.
            if (count == 8)
            {
                byteData[0] = Convert.ToByte(com.ReadByte());
                byteData[1] = Convert.ToByte(com.ReadByte());
                byteData[2] = Convert.ToByte(com.ReadByte());
                byteData[3] = Convert.ToByte(com.ReadByte());
                byteData[4] = Convert.ToByte(com.ReadByte());
                byteData[5] = Convert.ToByte(com.ReadByte());
                byteData[6] = Convert.ToByte(com.ReadByte());
                byteData[7] = Convert.ToByte(com.ReadByte());

                // Checks the reply's checksum in byte 7 against bytes 2 to 6, using the same
                // 255-minus-low-byte rule as the request.
                if (byteData[7] == Convert.ToByte(255 - Convert.ToByte((Convert.ToUInt16(byteData[2]) + Convert.ToUInt16(byteData[3]) + Convert.ToUInt16(byteData[4]) + Convert.ToUInt16(byteData[5]) + Convert.ToUInt16(byteData[6])) % 256)))
                {
                    if (byteData[4] == EPID)
                    {
                        // The error word is big-endian in bytes 5 and 6. For example, 0x00 and
                        // 0x11 give 0x0011.
                        ErrorWord = Convert.ToUInt16((Convert.ToUInt16(byteData[5]) << 8) + Convert.ToUInt16(byteData[6]));

                        // A zero error word leaves both Messages and the clear button as they
                        // were.
                        if (ErrorWord != 0)
                        {
                        //  获悉故障源
                            Button_ErrClear.Enabled = true;
                            Messages.Text = "故障源：";

                            // The six bits stand for undervoltage (0x01), overvoltage (0x02),
                            // overtemperature at the heat sink (0x04), overtemperature protection
                            // (0x08), overcurrent (0x10) and lost command (0x20). Each set bit
                            // adds its label followed by " + ".
                            if ((ErrorWord & 0x01) != 0)
                            {
                                Messages.Text += "欠压 + ";
                            }

                            if ((ErrorWord & 0x02) != 0)
                            {
                                Messages.Text += "过压 + ";
                            }

                            if ((ErrorWord & 0x04) != 0)
                            {
                                Messages.Text += "过温(散热) + ";
                            }

                            if ((ErrorWord & 0x08) != 0)
                            {
                                Messages.Text += "过温(保护) + ";
                            }

                            if ((ErrorWord & 0x10) != 0)
                            {
                                Messages.Text += "过流 + ";
                            }

                            if ((ErrorWord & 0x20) != 0)
                            {
                                Messages.Text += "指令丢失 + ";
                            }

                            // Removes the trailing " + ". For example, 0x11 gives the label list
                            // "欠压 + 过流 + ", which is trimmed to "欠压 + 过流".
                            Messages.Text = Messages.Text.Substring(0, Messages.Text.Length - 3);
                        }
                    }
                }
            }

            // Drops any leftover bytes, including a reply of unexpected length, before the second
            // request.
            com.DiscardInBuffer();

            /**********************以上获悉错误信息，以下获取电压温度************************/

            byteData[0] = 0xff;
            byteData[1] = 0xff;
            // The second packet is a read request with length 3 and payload 0x0d, 0x04. Unlike the
            // first request, it converts the address with Convert.ToByte.
            byteData[2] = Convert.ToByte((Convert.ToByte(Text_ID.Text) << 1) + BIT_READ);
            byteData[3] = 3;
            byteData[4] = 0x0d;
            byteData[5] = 0x04;
            // Same checksum rule as before, summed over bytes 2 to 5.
            byteData[6] = Convert.ToByte(255 - (Convert.ToUInt16(byteData[2]) + Convert.ToUInt16(byteData[3]) + Convert.ToUInt16(byteData[4]) + Convert.ToUInt16(byteData[5])) % 256);

            com.DiscardInBuffer();
            com.Write(byteData, 0, 7);
            System.Threading.Thread.Sleep(ReadDelay);

            count = 0;
            while (count != com.BytesToRead)
            {
                count = com.BytesToRead;
                System.Threading.Thread.Sleep(ReadDelay);
            }

            // Only an exactly 10-byte reply is parsed. Its checksum is in byte 9.
            if (count == 10)
            {
                byteData[0] = Convert.ToByte(com.ReadByte());
                byteData[1] = Convert.ToByte(com.ReadByte());
                byteData[2] = Convert.ToByte(com.ReadByte());
                byteData[3] = Convert.ToByte(com.ReadByte());
                byteData[4] = Convert.ToByte(com.ReadByte());
                byteData[5] = Convert.ToByte(com.ReadByte());
                byteData[6] = Convert.ToByte(com.ReadByte());
                byteData[7] = Convert.ToByte(com.ReadByte());
                byteData[8] = Convert.ToByte(com.ReadByte());
                byteData[9] = Convert.ToByte(com.ReadByte());
                com.DiscardInBuffer();

                if (byteData[9] == Convert.ToByte(255 - Convert.ToByte((Convert.ToUInt16(byteData[2]) + Convert.ToUInt16(byteData[3]) + Convert.ToUInt16(byteData[4]) + Convert.ToUInt16(byteData[5]) + Convert.ToUInt16(byteData[6]) + Convert.ToUInt16(byteData[7]) + Convert.ToUInt16(byteData[8])) % 256)))
                {
                    // Temperature comes from reply byte 5 and is shown as-is.
                    Parameter.CurrentT = byteData[5];
                    Text_PresentT.Text = Parameter.CurrentT.ToString();

                    Parameter.CurrentV = byteData[8];
                    // Voltage comes from reply byte 8 in units of 0.2 V and is shown with one
                    // decimal place. For example, 120 is shown as "24.0".
                    Text_PresentV.Text = (((double)Parameter.CurrentV) / 5.0).ToString("F1");
                }
            }

            com.DiscardInBuffer();
        }

        private void Button_ErrClear_Click(object sender, EventArgs e)
        {
            TimeoutCmdSend = 0;

            // Sends SPID_EC with the same three-attempt retry used by the switch handlers.
            while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_EC) != 0)
            {
                TimeoutCmdSend++;

                if (TimeoutCmdSend >= 3)
                {
                    Messages.Text = "清零故障字失败";

                    return;
                }
            }

            Messages.Text = "清零故障字成功";
            // The clear button is disabled only after success. Button_ErrGet_Click enables it
            // again the next time it finds a nonzero error word.
            Button_ErrClear.Enabled = false;
        }

        private void Banner_MouseHover(object sender, EventArgs e)
        {
            // Banner text thanking the user for using the brushed DC motor controller.
            Messages.Text = "感谢您使用直流有刷电机控制器(Booster-B24V2A5)\r\n        - - - Velnemex(Robotics and Electronics) - - -";
        }

        private void Banner_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Introduction_Paint(object sender, PaintEventArgs e)
        {
            // Repaints the Introduction area by filling it with the form's background color.
            e.Graphics.Clear(this.BackColor);//可用来清除窗体内当前图像
        }
    }
}
