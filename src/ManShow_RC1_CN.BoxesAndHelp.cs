/*
 * Validates the connection text boxes and drives the form's hover help. When the baud-rate box
 * changes, text that fails the pattern is reset to BaudRateDefault. If a port name is selected and
 * the value lies within BaudRateMin..BaudRateMax, the shared port com is closed if open, set to 8
 * data bits, no parity, one stop bit and 4096-byte buffers, and reopened. ReadDelay and WriteDelay
 * are then recomputed and the device-action buttons are disabled. The ID and PWM-cycle boxes only
 * reset bad entries to their defaults. Every other handler is a hover/leave pair that writes a
 * help text into Messages and clears it, and the channel labels also turn red while hovered.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace ZenvoVel
{
	public partial class ManShow_RC1_CN : System.Windows.Forms.Form
	{
        /// <summary>
        /// Assigning Text_BaudRate.Text inside this handler raises TextChanged again, so a reset
        /// runs the whole method once on the default value in a nested call. The outer call then
        /// carries on with that same default.
        /// </summary>
        private void Text_BaudRate_TextChanged(object sender, EventArgs e)
        {
            bool guard;
            // regex is the same shared pattern used for the ID and PWM-cycle boxes, so all three
            // accept the same text format.
            guard = regex.IsMatch(Text_BaudRate.Text) == true;     // 检查文本框数据是否符合数据形式，防止异常情况
            if (guard == false)
            { 
                // 当输入数据不符合格式时，恢复为默认值
                Text_BaudRate.Text = System.Convert.ToString(BaudRateDefault);
            }

            // A blank port selection stops here, so the text is still corrected above but the port
            // keeps whatever state and rate it had.
            guard = SerialPort.Text != string.Empty;               // 未选择端口时不继续运行
            // 检查波特率是否越界，防止异常情况
            if(guard == true)
			{
                // Both bounds are inclusive; a value outside them leaves the text as typed and the
                // port unchanged, with no message shown.
                guard = System.Convert.ToInt32(Text_BaudRate.Text) >= BaudRateMin && System.Convert.ToInt32(Text_BaudRate.Text) <= BaudRateMax;
                if(guard == true)
                {
                    // Reopening only when the rate really differs, or the port is closed, means
                    // retyping the current rate, or the reset to the default above when it equals
                    // the open rate, leaves the connection alone.
                    if (com.BaudRate != System.Convert.ToInt32(Text_BaudRate.Text) || !com.IsOpen) // 当波特率有变化时，才改变波特率
                    {
                        // 对串口执行操作
                        guard = com.IsOpen;
                        // The port must be closed before PortName and the other settings are
                        // changed, because SerialPort rejects a new PortName while it is open.
                        if(guard == true)
                        {
                            // Pending received bytes are dropped so nothing received at the old
                            // rate is read after reopening.
                            com.DiscardInBuffer();                      // 关闭串口前先丢弃数据
                            com.Close();                                // 关闭串口
                            // Cleared here so the flag matches the port even if the reopen below
                            // fails.
                            FlagIsComOpen = 0;                          // 串口状态为关闭
                        }
                        // The framing set here matches the text shown by the Back_SerialPort
                        // hover, and it is applied again on every reopen.
                        com.PortName = SerialPort.Text;                // 串行端口名称
                        com.BaudRate = System.Convert.ToInt32(Text_BaudRate.Text);  // 串行端口波特率
                        com.DataBits = 8;                              // 串行端口数据位长度
                        com.Parity = Parity.None;                      // 串行端口奇偶校验
                        com.StopBits = StopBits.One;                   // 串行端口停止位长度
                        com.ReadBufferSize = 4096;                     // 串行输入缓冲区大小（单位为字节）
                        com.WriteBufferSize = 4096;                    // 串行输出缓冲区大小（单位为字节）
                        // Any exception from Open is caught and reported as the port being in use,
                        // whatever its cause; FlagIsComOpen is then not set to 1.
                        try
                        {
                            com.Open();                                 // 打开串口
                            // 丢弃接收到的数据（即丢弃刚刚打开串口时所产生的数据），防止数据混淆
                            do
                            {
                                // Spins until IsOpen reports true, so the discard below acts on an
                                // open port.
                                guard = com.IsOpen;
                            }while(guard == false);
                            // Bytes that arrived between opening and this point are dropped so
                            // they are not mixed with later data.
                            com.DiscardInBuffer();
                            FlagIsComOpen = 1;                          // 串口状态为打开
                        }
                        catch
                        {
                            // This message stays until any MouseLeave handler clears Messages,
                            // which happens as soon as the pointer leaves a hovered control.
                            Messages.Text = "串行端口“";
                            Messages.Text += SerialPort.Text;
                            Messages.Text += "”已被占用";
						}
                        // This uses integer division and is recomputed even when Open failed,
                        // since com.BaudRate was already set. For example, 115200 gives 4 + 100 =
                        // 104, 9600 gives 48 + 100 = 148, and 1200 gives 384 + 100 = 484, so
                        // slower rates get longer delays.
                        ReadDelay = 460800 / com.BaudRate + 100;        // 参考系统通信协议中关于读操作延时的计算公式
                        WriteDelay = 460800 / com.BaudRate + 100;       // 参考系统通信协议中关于写操作延时的计算公式
                        // 按钮初始化
                        Button_Factory.Enabled = false;
                        Button_EEPSAV.Enabled = false;
                        Button_Action.Enabled = false;
                        Button_ServoCDN.Enabled = false;
                        Button_Send.Enabled = false;
                        Button_SetID.Enabled = false;
					}
                }
            }
		}
        /// <summary>
        /// Follows the same reset pattern as the baud-rate box but does no port work. The text must
        /// match regex and lie within IdMin..IdMax inclusive, otherwise it becomes IdDefault, and
        /// that assignment raises this event again to check the default.
        /// </summary>
        private void Text_ID_TextChanged(object sender, EventArgs e)
        {
            bool guard;
            guard = regex.IsMatch(Text_ID.Text) == true;     // 检查文本框数据是否符合数据形式，防止异常情况
            if (guard == false)
            {
                // 当输入数据不符合格式时，恢复为默认值
                Text_ID.Text = System.Convert.ToString(IdDefault);
            }
            else
            {
                // The ID is converted with Int16, unlike the Int32 conversion used for the baud
                // rate.
                guard = System.Convert.ToInt16(Text_ID.Text) >= IdMin && System.Convert.ToInt16(Text_ID.Text) <= IdMax;
                if(guard == false)
                {
                    Text_ID.Text = System.Convert.ToString(IdDefault);
                }
            }
        }
		/// <summary>
		/// Only the regex format is checked; the 5 ~ 250 range named in the Back_PWM_Cycle hover
		/// text is not enforced in this handler.
		/// </summary>
		private void Text_PWM_Cycle_TextChanged(object sender, System.EventArgs e)
		{
			bool guard = regex.IsMatch(Text_PWM_Cycle.Text) == true; // 检查文本框数据是否符合数据形式，防止异常情况
			if(guard == false)
			{
				Text_PWM_Cycle.Text = System.Convert.ToString(PWMCycleDefault);
			}
		}
		// 鼠标悬停改变相应通道标签的前景色和状态描述
		private void Index_PCH1_MouseHover(object sender, System.EventArgs e)
		{
			// Hover paints the label red (230, 0, 0) and leave restores white (255, 255, 255). The
			// same pair is repeated for each of the 24 channel labels, differing only in the label
			// and the channel number in the text.
			Index_PCH1.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道1的PWM信号将停止输出";
		}
		private void Index_PCH1_MouseLeave(object sender, System.EventArgs e)
		{
			// Clearing Messages on leave also erases any earlier text, including a port error
			// written by the baud-rate handler.
			Index_PCH1.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH2_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH2.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道2的PWM信号将停止输出";
		}
		private void Index_PCH2_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH2.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH3_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH3.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道3的PWM信号将停止输出";
		}
		private void Index_PCH3_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH3.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH4_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH4.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道4的PWM信号将停止输出";
		}
		private void Index_PCH4_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH4.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH5_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH5.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道5的PWM信号将停止输出";
		}
		private void Index_PCH5_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH5.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH6_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH6.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道6的PWM信号将停止输出";
		}
		private void Index_PCH6_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH6.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH7_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH7.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道7的PWM信号将停止输出";
		}
		private void Index_PCH7_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH7.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH8_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH8.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道8的PWM信号将停止输出";
		}
		private void Index_PCH8_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH8.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH9_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH9.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道9的PWM信号将停止输出";
		}
		private void Index_PCH9_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH9.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH10_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH10.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道10的PWM信号将停止输出";
		}
		private void Index_PCH10_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH10.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH11_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH11.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道11的PWM信号将停止输出";
		}
		private void Index_PCH11_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH11.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH12_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH12.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道12的PWM信号将停止输出";
		}
		private void Index_PCH12_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH12.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH13_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH13.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道13的PWM信号将停止输出";
		}
		private void Index_PCH13_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH13.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH14_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH14.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道14的PWM信号将停止输出";
		}
		private void Index_PCH14_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH14.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH15_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH15.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道15的PWM信号将停止输出";
		}
		private void Index_PCH15_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH15.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH16_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH16.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道16的PWM信号将停止输出";
		}
		private void Index_PCH16_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH16.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH17_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH17.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道17的PWM信号将停止输出";
		}
		private void Index_PCH17_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH17.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH18_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH18.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道18的PWM信号将停止输出";
		}
		private void Index_PCH18_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH18.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH19_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH19.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道19的PWM信号将停止输出";
		}
		private void Index_PCH19_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH19.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH20_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH20.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道20的PWM信号将停止输出";
		}
		private void Index_PCH20_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH20.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH21_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH21.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道21的PWM信号将停止输出";
		}
		private void Index_PCH21_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH21.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH22_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH22.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道22的PWM信号将停止输出";
		}
		private void Index_PCH22_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH22.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH23_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH23.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道23的PWM信号将停止输出";
		}
		private void Index_PCH23_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH23.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		private void Index_PCH24_MouseHover(object sender, System.EventArgs e)
		{
			Index_PCH24.ForeColor = Color.FromArgb(230, 0, 0);
			Messages.Text = "点击，通道24的PWM信号将停止输出";
		}
		private void Index_PCH24_MouseLeave(object sender, System.EventArgs e)
		{
			Index_PCH24.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}

		private void Banner_MouseHover(object sender, System.EventArgs e)
		{
			// The "\r\n" between the two parts puts the banner text on two lines.
			Messages.Text = "感谢您使用机器人控制器（ManShow-RC1）" + "\r\n" +
				"  - - - Velnemex(Robotics and Electronics) - - -";
		}
		private void Banner_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}

		// 串口配置
		private void Back_SerialPort_MouseHover(object sender, System.EventArgs e)
		{
			// Describes the framing that Text_BaudRate_TextChanged applies: 8 data bits, one stop
			// bit and no parity.
			Messages.Text = "（起始位：1） / （数据位：8） / （停止位：1） / （校验位：无） / （流控制：无）";
		}
		private void Back_SerialPort_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		// 波特率
		private void Back_BaudRate_MouseHover(object sender, System.EventArgs e)
		{
			// This text is fixed; the limits actually enforced are BaudRateMin and BaudRateMax in
			// Text_BaudRate_TextChanged.
			Messages.Text = "波特率范围为1200 ~ 115200bps";
		}
		private void Back_BaudRate_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		// 波特率自动
		private void Back_BaudMode_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "是：波特率自动检测" + "\r\n";
			// The += appends the second option after the "\r\n", so each choice appears on its own
			// line.
			Messages.Text += "否：使用最后一次自动检测的值，恢复波特率自动检测功能仅有两种方法，请参考设备的使用手册";
		}
		private void Back_BaudMode_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		// 传输模式
		private void Back_TransmitMode_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "是：批量传输，指令包将被选择性忽略（无需手动点击“发送”按钮）" + "\r\n";
			Messages.Text += "否：控制传输，理论上不忽略数据流中任何一个有效的指令包（需手动点击“发送”按钮）";
		}
		private void Back_TransmitMode_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		// 周期
		private void Back_PWM_Cycle_MouseHover(object sender, System.EventArgs e)
		{
			// The stated 5 ~ 250 ms range is only shown to the user; the PWM-cycle box checks
			// format alone.
			Messages.Text = "PWM信号的周期范围为5 ~ 250ms，欲设置该参数，请在控制传输模式下，" +
				"点击“发送”按钮（若为非即时写，请继续点击“执行”按钮）";
		}
		private void Back_PWM_Cycle_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		// 地址
		private void Back_ID_MouseHover(object sender, System.EventArgs e)
		{
			// The 1 ~ 126 range is fixed text; the ID box itself enforces IdMin..IdMax.
			Messages.Text = "倘若需对设备的地址进行设定，请输入1 ~ 126的数字，然后点击旁边的“S”按钮" + "\r\n";
			Messages.Text += "（注意：“0”为广播地址）";
		}
		private void Back_ID_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		// 执行方式
		private void Back_WriteMode_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "是：立即更新舵机状态\r\n否：需点击“执行”按钮，方可更新舵机状态";
		}
		private void Back_WriteMode_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		// 缓启模式
		private void Back_SoftStart_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "是：舵机将缓速运行到目标位置（即便当前位置未知），" +
				"但短时间内需要较大的电流，因此允许几个舵机同时缓速启动，取决于电源" + "\r\n";
			Messages.Text += "否：舵机将全速运行到目标位置";
		}
		private void Back_SoftStart_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}

		// 鼠标悬停查看按钮说明信息
		private void Button_Connect_MouseHover(object sender, System.EventArgs e)
		{
			// Button hover help follows the same pattern as the labels: one fixed text on hover,
			// cleared on leave.
			Messages.Text = "在连接设备之前，请选择正确的串行端口，并输入波特率与设备地址" +
				"（当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备）";
		}
		private void Button_Connect_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		private void Button_Factory_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "将所有的用户寄存器恢复为出厂设定值";
		}
		private void Button_Factory_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		private void Button_EEPSAV_MouseHover(object sender, System.EventArgs e)
		{
			// Names the settings the EEPSAV button is described as storing; this handler only
			// changes Messages.
			Messages.Text = "以下参数将更新到EEPROM中：" + "\r\n";
			Messages.Text += "设备地址、波特率自动（是或否）、PWM周期、PWM最小值、PWM最大值";
		}
		private void Button_EEPSAV_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		private void Button_Action_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "执行之前发送的非即时写指令包";
		}
		private void Button_Action_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		private void Button_Send_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "若为非即时写，请继续点击“执行”按钮";
		}
		private void Button_Send_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		private void Button_ServoCDN_MouseHover(object sender, System.EventArgs e)
		{
			// This hint and the SetID hint both describe broadcast operations; the handlers
			// themselves send nothing.
			Messages.Text = "通过广播方式同步多个舵机控制器中负责产生PWM信号的定时器，用于多舵机控制器协调运行";
		}
		private void Button_ServoCDN_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		private void Button_SetID_MouseHover(object sender, System.EventArgs e)
		{
			Messages.Text = "通过广播方式对设备的地址进行设置";
		}
		private void Button_SetID_MouseLeave(object sender, System.EventArgs e)
		{
			// Leaving any control resets Messages to an empty string rather than restoring what
			// was shown before the hover.
			Messages.Text = "";
		}
	}
}
