/*
 * Mouse-hover and mouse-leave handlers put help text for each control into the shared Messages and
 * RegAddress labels and clear them again when the pointer moves off. Binary settings use a scroll
 * bar paired with a text box. The bar's ValueChanged snaps it to 0 or 20 and copies the number
 * into the text box. The text box's TextChanged then sends the matching register write or command,
 * retrying through the shared TimeoutCmdSend counter until the sender returns zero or three
 * attempts have failed. The fault button builds raw serial packets on com, checks each reply's
 * length and checksum, and decodes the fault bits and the temperature and voltage readings.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing.Imaging;

namespace ZenvoVel
{
	public partial class Booster_B36V2A5_CN : Form
	{
		#region 自定义函数
		/// <summary>
		/// Clears only Messages and leaves RegAddress as it is.
		/// </summary>
		private void Back_WriteMode_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		
		// 写模式
		private void HSB_WriteMode_MouseHover(object sender, System.EventArgs e)
		{
			// The tip describes the two write-mode positions: yes applies new settings at once
			// (the power-on default), no holds them until the action button is pressed.
			// Text_WriteMode_TextChanged matches this by disabling Button_Action in immediate
			// mode.
			Messages.Text = "是：立即执行最新的参数设置(上电默认)";
			Messages.Text += "\r\n";
			Messages.Text += "否：需点击“执行”按钮，方可使能最新的参数设置";
		}
		
		private void HSB_WriteMode_MouseLeave(object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		
		// A通道：过流检测阈值（10 / 5 / 2.5 安培）
		private void Back_LimitedIA_MouseHover(System.Object sender, System.EventArgs e)
		{
			// The three threshold choices are 2.5, 5 and 10 A, stored as ten times the amperes
			// (25, 50, 100) at user register 0x11. Channel B uses 0x13 and the parallel A+B mode
			// uses 0x1b.
			Messages.Text = "独立控制时，A通道的过流保护阈值，可设置为三种(2.5安培 / 5安培 / 10安培，对应的寄存器值为25 / 50 / 100)";
			RegAddress.Text = "用户寄存器地址：0x11";
		}
		
		/// <summary>
		/// Every hover handler here has a leave partner that clears the labels, so a tip does not
		/// stay after the pointer has left that control.
		/// </summary>
		private void Back_LimitedIA_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		/// <summary>
		/// The background panel and the combo box show the same text, so the tip appears wherever
		/// the pointer enters the setting's area.
		/// </summary>
		private void CBox_LimitedIA_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "独立控制时，A通道的过流保护阈值，可设置为三种(2.5安培 / 5安培 / 10安培，对应的寄存器值为25 / 50 / 100)";
			RegAddress.Text = "用户寄存器地址：0x11";
		}
		
		private void CBox_LimitedIA_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		// A通道：过流检测动作时间
		private void Back_TimeoutIA_MouseHover(System.Object sender, System.EventArgs e)
		{
			// Action time is stored in tenths of a second: register value 1 is 0.1 s and 250 is 25
			// s, so 2 s is written as 20. The text also names two device-side overrides: a 2 s
			// trip when current exceeds twice a 2.5 A or 5 A limit, and a 0.2 s trip above 15 A.
			Messages.Text = "独立控制时，A通道的过流保护动作时间，设置范围为0.1 ~ 25秒，对应的寄存器值为1 ~ 250";
			Messages.Text += "\r\n";
			Messages.Text += "- - - 两种例外情况 - - -";
			Messages.Text += "\r\n";
			Messages.Text += "1：当“限制电流A”设置为2.5安培或5安培时，若电流超过设置值的两倍，动作时间默认为2秒";
			Messages.Text += "\r\n";
			Messages.Text += "2：当电流超过15安培时，动作时间默认为0.2秒";
			// The action time for A sits at 0x12, directly after its threshold at 0x11. B uses the
			// pair 0x13/0x14 and parallel mode uses 0x1b/0x1c.
			RegAddress.Text = "用户寄存器地址：0x12";
		}
		
		private void Back_TimeoutIA_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		private void Text_TimeoutIA_MouseHover(System.Object sender, System.EventArgs e)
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
		
		private void Text_TimeoutIA_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		// B通道：过流检测阈值（10 / 5 / 2.5 安培）
		private void Back_LimitedIB_MouseHover(System.Object sender, System.EventArgs e)
		{
			// Same tip as channel A, apart from the channel letter and register 0x13.
			Messages.Text = "独立控制时，B通道的过流保护阈值，可设置为三种(2.5安培 / 5安培 / 10安培，对应的寄存器值为25 / 50 / 100)";
			RegAddress.Text = "用户寄存器地址：0x13";
		}
		
		private void Back_LimitedIB_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		private void CBox_LimitedIB_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "独立控制时，B通道的过流保护阈值，可设置为三种(2.5安培 / 5安培 / 10安培，对应的寄存器值为25 / 50 / 100)";
			RegAddress.Text = "用户寄存器地址：0x13";
		}
		
		private void CBox_LimitedIB_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		// B通道：过流检测动作时间
		private void Back_TimeoutIB_MouseHover(System.Object sender, System.EventArgs e)
		{
			// Differs from the channel A version only in the channel letter and register 0x14.
			Messages.Text = "独立控制时，B通道的过流保护动作时间，设置范围为0.1 ~ 25秒，对应的寄存器值为1 ~ 250";
			Messages.Text += "\r\n";
			Messages.Text += "- - - 两种例外情况 - - -";
			Messages.Text += "\r\n";
			Messages.Text += "1：当“限制电流B”设置为2.5安培或5安培时，若电流超过设置值的两倍，动作时间默认为2秒";
			Messages.Text += "\r\n";
			Messages.Text += "2：当电流超过15安培时，动作时间默认为0.2秒";
			RegAddress.Text = "用户寄存器地址：0x14";
		}
		
		private void Back_TimeoutIB_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		private void Text_TimeoutIB_MouseHover(System.Object sender, System.EventArgs e)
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
		
		private void Text_TimeoutIB_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		// AB通道并联：过流检测阈值（10 / 5 / 2.5 安培）
		private void Back_LimitedIAB_MouseHover(System.Object sender, System.EventArgs e)
		{
			// Parallel-mode threshold tip, register 0x1b.
			Messages.Text = "A、B并联控制时的过流保护阈值，可设置为三种(2.5安培 / 5安培 / 10安培，对应的寄存器值为25 / 50 / 100)";
			RegAddress.Text = "用户寄存器地址：0x1b";
		}
		
		private void Back_LimitedIAB_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		private void CBox_LimitedIAB_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "A、B并联控制时的过流保护阈值，可设置为三种(2.5安培 / 5安培 / 10安培，对应的寄存器值为25 / 50 / 100)";
			RegAddress.Text = "用户寄存器地址：0x1b";
		}
		
		private void CBox_LimitedIAB_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		// AB通道并联：过流检测动作时间
		private void Back_TimeoutIAB_MouseHover(System.Object sender, System.EventArgs e)
		{
			// Parallel-mode action time tip, register 0x1c, with the same two overrides as the
			// single channels.
			Messages.Text = "A、B并联控制时的过流保护动作时间，设置范围为0.1 ~ 25秒，对应的寄存器值为1 ~ 250";
			Messages.Text += "\r\n";
			Messages.Text += "- - - 两种例外情况 - - -";
			Messages.Text += "\r\n";
			Messages.Text += "1：当“限制电流AB”设置为2.5安培或5安培时，若电流超过设置值的两倍，动作时间默认为2秒";
			Messages.Text += "\r\n";
			Messages.Text += "2：当电流超过15安培时，动作时间默认为0.2秒";
			RegAddress.Text = "用户寄存器地址：0x1c";
		}
		
		private void Back_TimeoutIAB_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		private void Text_TimeoutIAB_MouseHover(System.Object sender, System.EventArgs e)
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
		
		private void Text_TimeoutIAB_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}

		
		#region 恢复出厂设置
		private void Button_Factory_MouseHover(System.Object sender, System.EventArgs e)
		{
			// Hover also gives the button keyboard focus, which the panel and text box hover
			// handlers do not do.
			Button_Factory.Focus();
			Messages.Text = "恢复出厂设置";
		}
		
		private void Button_Factory_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		#endregion


		#region EEPROM写入
		private void Button_EEPSAV_MouseHover(System.Object sender, System.EventArgs e)
		{
			Button_EEPSAV.Focus();
			// Lists the thirteen settings that the tip says the save button stores to EEPROM.
			Messages.Text = "以下参数将更新到EEPROM中：";
			Messages.Text += "\r\n";
			Messages.Text += "指令持续(是或否)、控制模式、自动重启(是或否)、过流保护(是或否)、极限温度、欠压阈值、过压阈值、极限电流A、" + '\r' + '\n' + "动作时间A、极限电流B、动作时间B、极限电流AB、动作时间AB";
		}
		
		private void Button_EEPSAV_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		#endregion


		#region 故障获取清零
		// 故障获取
		private void Button_ErrGet_MouseHover(System.Object sender, System.EventArgs e)
		{
			Button_ErrGet.Focus();
			Messages.Text = "获悉故障源，同时更新当前温度及当前电压";
		}
		
		private void Button_ErrGet_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		
		// 故障清零
		private void Button_ErrClear_MouseHover(System.Object sender, System.EventArgs e)
		{
			Button_ErrClear.Focus();
			Messages.Text = "清零故障字";
		}
		
		private void Button_ErrClear_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		#endregion


		#region 非即时写操作
		private void Button_Action_MouseHover(System.Object sender, System.EventArgs e)
		{
			Button_Action.Focus();
			Messages.Text = "执行之前发送的非即时写指令包";
		}
		
		private void Button_Action_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		#endregion


		#region 写入参数、连接设备
		private void Button_Send_MouseHover(System.Object sender, System.EventArgs e)
		{
			Button_Send.Focus();
			// Send writes all private registers. In non-immediate mode the device applies them
			// only after Action is clicked.
			Messages.Text = "对设备所有的私有寄存器进行写操作，若为非即时写，请继续点击“执行”按钮";
		}
		
		private void Button_Send_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		
		private void Button_Connect_MouseHover(System.Object sender, System.EventArgs e)
		{
			Button_Connect.Focus();
			// The tip notes that address 0 is a broadcast address. It can reach a device whose
			// address is unknown, but only when that device is alone on the bus.
			Messages.Text = "在连接设备之前，请选择正确的串行端口，并输入波特率与设备地址(当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备)";
		}
		
		private void Button_Connect_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		#endregion


		#region 加速度与减速度、控制量
		// 加速度
		private void Back_Acc_MouseHover(System.Object sender, System.EventArgs e)
		{
			// The register address depends on the selected channel. The options are tested in the
			// order A (0x15), B (0x17), parallel (0x1d). If none is checked, RegAddress keeps
			// whatever text it showed before.
			Messages.Text = "加速度设置，设置范围为1 ~ 250";
			if (CH_VCA.Checked)
			{
				RegAddress.Text = "用户寄存器地址：0x15";
			}
			else
			{
				if (CH_VCB.Checked)
				{
					RegAddress.Text = "用户寄存器地址：0x17";
				}
				else
				{
					if (CH_VCAB.Checked)
					{
						RegAddress.Text = "用户寄存器地址：0x1d";
					}
				}
			}
		}
		
		private void Back_Acc_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		private void Text_Acc_MouseHover(System.Object sender, System.EventArgs e)
		{
			// Same text and channel lookup as Back_Acc_MouseHover, so the panel and the text box
			// agree.
			Messages.Text = "加速度设置，设置范围为1 ~ 250";
			if (CH_VCA.Checked)
			{
				RegAddress.Text = "用户寄存器地址：0x15";
			}
			else
			{
				if (CH_VCB.Checked)
				{
					RegAddress.Text = "用户寄存器地址：0x17";
				}
				else
				{
					if (CH_VCAB.Checked)
					{
						RegAddress.Text = "用户寄存器地址：0x1d";
					}
				}
			}
		}
		
		private void Text_Acc_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		// 减速度
		private void Back_Dec_MouseHover(System.Object sender, System.EventArgs e)
		{
			// Each deceleration register sits one above its acceleration register: A 0x16, B 0x18,
			// parallel 0x1e.
			Messages.Text = "减速度设置，设置范围为1 ~ 250";
			if (CH_VCA.Checked)
			{
				RegAddress.Text = "用户寄存器地址：0x16";
			}
			else
			{
				if (CH_VCB.Checked)
				{
					RegAddress.Text = "用户寄存器地址：0x18";
				}
				else
				{
					if (CH_VCAB.Checked)
					{
						RegAddress.Text = "用户寄存器地址：0x1e";
					}
				}
			}
		}
		
		private void Back_Dec_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		private void Text_Dec_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "减速度设置，设置范围为1 ~ 250";
			if (CH_VCA.Checked)
			{
				RegAddress.Text = "用户寄存器地址：0x16";
			}
			else
			{
				if (CH_VCB.Checked)
				{
					RegAddress.Text = "用户寄存器地址：0x18";
				}
				else
				{
					if (CH_VCAB.Checked)
					{
						RegAddress.Text = "用户寄存器地址：0x1e";
					}
				}
			}
		}
		
		private void Text_Dec_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		// 控制量
		private void Back_Amount_MouseHover(System.Object sender, System.EventArgs e)
		{
			// The control amount ranges from 0 to 252 and takes effect after Enter is pressed.
			// Registers are A 0x19, B 0x1a, parallel 0x1f.
			Messages.Text = "控制量设置(按下回车键后生效)，设置范围为0 ~ 252";
			if (CH_VCA.Checked)
			{
				RegAddress.Text = "用户寄存器地址：0x19";
			}
			else
			{
				if (CH_VCB.Checked)
				{
					RegAddress.Text = "用户寄存器地址：0x1a";
				}
				else
				{
					if (CH_VCAB.Checked)
					{
						RegAddress.Text = "用户寄存器地址：0x1f";
					}
				}
			}
		}
		
		private void Back_Amount_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		
		private void Text_Amount_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "控制量设置(按下回车键后生效)，设置范围为0 ~ 252";
			if (CH_VCA.Checked)
			{
				RegAddress.Text = "用户寄存器地址：0x19";
			}
			else
			{
				if (CH_VCB.Checked)
				{
					RegAddress.Text = "用户寄存器地址：0x1a";
				}
				else
				{
					if (CH_VCAB.Checked)
					{
						RegAddress.Text = "用户寄存器地址：0x1f";
					}
				}
			}
		}
		
		private void Text_Amount_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
			RegAddress.Text = "";
		}
		#endregion


		#region 刹车指令
		private void Button_NormalStop_MouseHover(System.Object sender, System.EventArgs e)
		{
			Button_NormalStop.Focus();
			// The char literals '\r' and '\n' are concatenated into the string, putting a line
			// break into the tip.
			Messages.Text = "正常停止" + '\r' + '\n' + "以设定的减速度减速停止";
		}
		
		private void Button_NormalStop_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		
		private void Button_FastBreak_MouseHover(System.Object sender, System.EventArgs e)
		{
			Button_FastBreak.Focus();
			// Fast-brake behaviour depends on the control mode: modes 0–3 and 10–13 use
			// regenerative braking, 4–7 and 14–17 use dynamic braking, and 8 and 9 have no
			// braking.
			Messages.Text = "快速制动" + '\r' + '\n' + "（模式0 ~ 模式3）/（模式10 ~ 模式13）：再生制动" + '\r' + '\n' + "（模式4 ~ 模式7）/（模式14 ~ 模式17）：能耗制动" + '\r' + '\n' + "模式8和模式9：无制动";
		}
		
		private void Button_FastBreak_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		
		private void Button_CoastStop_MouseHover(System.Object sender, System.EventArgs e)
		{
			Button_CoastStop.Focus();
			// Coast stop disconnects the load and puts the device into low-power mode.
			Messages.Text = "游离停止" + '\r' + '\n' + "切断负载，进入低功耗模式";
		}
		
		private void Button_CoastStop_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		#endregion


		#region 通道选择
		private void CH_VCA_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "将控制对象切换为A通道";
		}
		
		private void CH_VCA_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		
		private void CH_VCB_MouseHover(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "将控制对象切换为B通道";
		}
		
		private void CH_VCB_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		
		private void CH_VCAB_MouseHover(System.Object sender, System.EventArgs e)
		{
			// The parallel option clears Messages on hover instead of showing a tip like the A and
			// B options.
			Messages.Text = "";
		}
		
		private void CH_VCAB_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		#endregion


		#region 写操作函数
		// 以下进行写寄存器操作
		private void Text_BaudMode_TextChanged(System.Object sender, System.EventArgs e)
		{
			// Only a move to 20 sends a command (SPID_BB) and a text of 0 does nothing. This is
			// why the reset to "0" on failure can re-enter this handler without sending anything.
			if (Text_BaudMode.Text == "20")
			{
				// TimeoutCmdSend is shared by every retry loop in this file and is zeroed before
				// each one.
				TimeoutCmdSend = 0;
				// A nonzero return from the sender means failure and causes a retry. After three
				// failed calls the counter reaches 3 and the handler gives up, so at most three
				// attempts go out.
				while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_BB) != 0)
				{
					TimeoutCmdSend += (byte)1;
					if (TimeoutCmdSend >= 3)
					{
						Text_BaudMode.Text = "0";
						// Resetting the bar to 0 raises its ValueChanged, which writes "0" into
						// the text again. Both end at 0, so no command is sent.
						HSB_BaudMode.Value = 0;
						HSB_BaudMode.Enabled = true;
						Messages.Text = "设置波特率模式失败";
						return;
					}
				}
				// After a successful switch the bar is disabled, so it cannot be dragged back from
				// this form.
				HSB_BaudMode.Enabled = false;
				Messages.Text = "设置波特率模式成功";
			}
		}
		
		private void Text_OverCurDet_TextChanged(System.Object sender, System.EventArgs e)
		{
			TimeoutCmdSend = 0;
			// Text 0 means protection on. Register 11 gets 1 for position 0 and 0 for position 20,
			// the reverse of the bar value.
			if (Text_OverCurDet.Text == "0")
			{
				while (CommandSetReg(Convert.ToByte(Text_ID.Text), 11, 1) != 0)
				{
					TimeoutCmdSend += (byte)1;
					if (TimeoutCmdSend >= 3)
					{
						// A failure here only reports. Unlike Text_AutoStart_TextChanged, it does
						// not move the text or the bar back.
						Messages.Text = "使能过流保护功能失败";
						return;
					}
				}
				// Setting the bar after success keeps it in step when the text was typed rather
				// than dragged. If the bar already holds the value, ValueChanged does not fire.
				HSB_OverCurDet.Value = 0;
				Messages.Text = "使能过流保护功能成功";
			}
			else
			{
				while (CommandSetReg(Convert.ToByte(Text_ID.Text), 11, 0) != 0)
				{
					TimeoutCmdSend += (byte)1;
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
		
		private void Text_AutoStart_TextChanged(System.Object sender, System.EventArgs e)
		{
			TimeoutCmdSend = 0;
			// Register 10 uses the same inverted mapping as overcurrent protection: text 0 writes
			// 1 (auto restart on), and any other text writes 0.
			if (Text_AutoStart.Text == "0")
			{
				while (CommandSetReg(Convert.ToByte(Text_ID.Text), 10, 1) != 0)
				{
					TimeoutCmdSend += (byte)1;
					if (TimeoutCmdSend >= 3)
					{
						Messages.Text = "使能自动重启模式失败";
						// On failure the text and the bar are flipped back to the other position
						// with this handler detached, so no opposite write is sent.
						Text_AutoStart.TextChanged -= Text_AutoStart_TextChanged;
						Text_AutoStart.Text = "20";
						HSB_AutoStart.Value = 20;
						Text_AutoStart.TextChanged += Text_AutoStart_TextChanged;
						return;
					}
				}
				HSB_AutoStart.Value = 0;
				Messages.Text = "使能自动重启模式成功";
			}
			else
			{
				// Every text other than "0", not only "20", takes this branch and disables auto
				// restart.
				while (CommandSetReg(Convert.ToByte(Text_ID.Text), 10, 0) != 0)
				{
					TimeoutCmdSend += (byte)1;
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
		
		private void Text_CmdContinuous_TextChanged(System.Object sender, System.EventArgs e)
		{
			TimeoutCmdSend = 0;
			// Register 8 follows the bar's own sense: text 0 writes 0 (continuous commands), and
			// any other text writes 1 (intermittent).
			if (Text_CmdContinuous.Text == "0")
			{
				while (CommandSetReg(Convert.ToByte(Text_ID.Text), 8, 0) != 0)
				{
					TimeoutCmdSend += (byte)1;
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
					TimeoutCmdSend += (byte)1;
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
		
		private void Text_WriteMode_TextChanged(System.Object sender, System.EventArgs e)
		{
			TimeoutCmdSend = 0;
			// Write mode changes through dedicated commands rather than a register write: SPID_CE
			// for immediate mode and SPID_AE for deferred mode.
			if (Text_WriteMode.Text == "0")
			{
				while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_CE) != 0)
				{
					TimeoutCmdSend += (byte)1;
					if (TimeoutCmdSend >= 3)
					{
						Messages.Text = "使能即时写模式失败";
						return;
					}
				}
				HSB_WriteMode.Value = 0;
				// Immediate mode has nothing pending, so Action is disabled. The deferred branch
				// leaves Button_Action's Enabled state unchanged.
				Button_Action.Enabled = false;
				Messages.Text = "使能即时写模式成功";
			}
			else
			{
				while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_AE) != 0)
				{
					TimeoutCmdSend += (byte)1;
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
		#endregion


		#region 滚动条响应
		private void HSB_BaudMode_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// Snaps the bar to one of two positions with 10 as the midpoint: 0–9 become 0, and 10
			// or more become 20 (for example 12 → 20). Reassigning Value raises ValueChanged again
			// only when the number actually changes. That nested call then finds the bar already
			// at 0 or 20.
			if (HSB_BaudMode.Value < 10)
			{
				HSB_BaudMode.Value = 0;
			}
			else
			{
				HSB_BaudMode.Value = 20;
			}
			// Copying the value into the text box is what triggers the device command in
			// Text_BaudMode_TextChanged.
			Text_BaudMode.Text = Convert.ToString(HSB_BaudMode.Value);
		}
		
		private void HSB_OverCurDet_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (HSB_OverCurDet.Value < 10)
			{
				HSB_OverCurDet.Value = 0;
			}
			else
			{
				HSB_OverCurDet.Value = 20;
			}
			// Feeds Text_OverCurDet_TextChanged, which performs the register write.
			Text_OverCurDet.Text = Convert.ToString(HSB_OverCurDet.Value);
		}
		
		private void HSB_AutoStart_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (HSB_AutoStart.Value < 10)
			{
				HSB_AutoStart.Value = 0;
			}
			else
			{
				HSB_AutoStart.Value = 20;
			}
			// Feeds Text_AutoStart_TextChanged, which writes register 10 or moves the bar back on
			// failure.
			Text_AutoStart.Text = Convert.ToString(HSB_AutoStart.Value);
		}
		
		private void HSB_CmdContinuous_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (HSB_CmdContinuous.Value < 10)
			{
				HSB_CmdContinuous.Value = 0;
			}
			else
			{
				HSB_CmdContinuous.Value = 20;
			}
			// Feeds Text_CmdContinuous_TextChanged and its register 8 write.
			Text_CmdContinuous.Text = Convert.ToString(HSB_CmdContinuous.Value);
		}
		
		private void HSB_WriteMode_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (HSB_WriteMode.Value < 10)
			{
				HSB_WriteMode.Value = 0;
			}
			else
			{
				HSB_WriteMode.Value = 20;
			}
			// Feeds Text_WriteMode_TextChanged, which sends the write-mode command.
			Text_WriteMode.Text = Convert.ToString(HSB_WriteMode.Value);
		}
		#endregion


		#region 功能按钮：故障查询、清除；刷新温度电压
		private void Button_ErrGet_Click(Object sender, System.EventArgs e)
		{
			// One ten-byte buffer is reused for both requests and both replies. The longest of
			// these is ten bytes.
			Byte[] datain = new Byte[10];

			#region 获取故障字
			// Request layout: two 0xFF header bytes, the device ID shifted left one bit plus
			// BIT_WRITE, a length byte, the EPID command, then a checksum.
			datain[0] = 255;
			datain[1] = 255;
			// The shifted ID plus BIT_WRITE must fit in a byte, otherwise Convert.ToByte throws
			// OverflowException.
			datain[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
			
			datain[3] = 2;
			datain[4] = EPID;
			// The % operator binds before -, so the checksum is 255 minus the low byte of the sum
			// of bytes 2 to 4, leaving out the header. For a sum of 300 that gives 255 − 44 = 211.
			datain[5] = Convert.ToByte(255 - (Convert.ToUInt16(datain[2]) + Convert.ToUInt16(datain[3]) + Convert.ToUInt16(datain[4])) % 256);

			com.Write(buffer: datain, offset: 0, count: 6);
			// Waits one ReadDelay, then samples BytesToRead every ReadDelay until two samples in a
			// row match, taking a stable count as the end of the reply. If nothing has arrived,
			// the first sample is 0 and the loop is skipped.
			Thread.Sleep(ReadDelay);
			
			int tmp = 0;
			while (tmp != com.BytesToRead)
			{
				tmp = com.BytesToRead;
				Thread.Sleep(ReadDelay);
			}
			// Only a reply of exactly eight bytes is parsed. Any other count, a checksum mismatch
			// or a different echoed command leaves Messages untouched, and the input buffer is
			// discarded in every case.
			if (tmp == 8)
			{
				datain[0] = Convert.ToByte(com.ReadByte());
				datain[1] = Convert.ToByte(com.ReadByte());
				datain[2] = Convert.ToByte(com.ReadByte());
				datain[3] = Convert.ToByte(com.ReadByte());
				datain[4] = Convert.ToByte(com.ReadByte());
				datain[5] = Convert.ToByte(com.ReadByte());
				datain[6] = Convert.ToByte(com.ReadByte());
				datain[7] = Convert.ToByte(com.ReadByte());
				// The reply checksum covers bytes 2 to 6 and uses the same 255-minus-low-byte rule
				// as the request.
				if (datain[7] == Convert.ToByte(255 - Convert.ToByte((Convert.ToUInt16(datain[2]) + Convert.ToUInt16(datain[3]) + Convert.ToUInt16(datain[4]) + Convert.ToUInt16(datain[5]) + Convert.ToUInt16(datain[6])) % 256)))
				{
					if (datain[4] == EPID)
					{
						// The fault word arrives high byte first. For example, bytes 0x00 and 0x31
						// give 0x0031, which means undervoltage, overcurrent and command loss.
						ErrorWord = Convert.ToUInt16((Convert.ToUInt16(datain[5]) << 8) + Convert.ToUInt16(datain[6]));
						if (ErrorWord != 0)
						{
							//故障源解析获取
							Button_ErrClear.Enabled = true;
							Messages.Text = "故障源：" ;
							if ((ErrorWord & 0x0001) != 0)
							{
								Messages.Text += "欠压 + ";
							}
							if ((ErrorWord & 0x0002) != 0)
							{
								Messages.Text += "过压 + ";
							}
							if ((ErrorWord & 0x0004) != 0)
							{
								Messages.Text += "过温(散热) + ";
							}
							if ((ErrorWord & 0x0008) != 0)
							{
								Messages.Text += "过温(保护) + ";
							}
							if ((ErrorWord & 0x0010) != 0)
							{
								Messages.Text += "过流 + ";
							}
							if ((ErrorWord & 0x0020) != 0)
							{
								Messages.Text += "指令丢失 + ";
							}
							// Each fault name is followed by " + ", so the last three characters
							// are removed to drop the final separator.
							Messages.Text = Messages.Text.Substring(0, Messages.Text.Length - 3);
						}
					}
				}
			}
			com.DiscardInBuffer();
			#endregion

			#region 获取当前电压、温度
			datain[0] = 255;
			datain[1] = 255;
			// The second request reads registers using BIT_READ, length 3, start register 13 and
			// count 4. Its checksum runs over bytes 2 to 5.
			datain[2] = Convert.ToByte((Convert.ToByte(Text_ID.Text) << 1) + BIT_READ);
			
			datain[3] = 3;
			datain[4] = 13;
			datain[5] = 4;
			datain[6] = Convert.ToByte(255 - (Convert.ToUInt16(datain[2]) + Convert.ToUInt16(datain[3]) + Convert.ToUInt16(datain[4]) + Convert.ToUInt16(datain[5])) % 256);

			// Leftover bytes are discarded before sending, so they do not count toward the
			// ten-byte length check.
			com.DiscardInBuffer();
			com.Write(buffer: datain, offset: 0, count: 7);
			Thread.Sleep(ReadDelay);
			
			tmp = 0;
			while (tmp != com.BytesToRead)
			{
				tmp = com.BytesToRead;
				Thread.Sleep(ReadDelay);
			}
			// A full reply is ten bytes: header, ID, length, one further byte, the four register
			// values in bytes 5 to 8, and the checksum in byte 9.
			if (tmp == 10)
			{
				datain[0] = Convert.ToByte(com.ReadByte());
				datain[1] = Convert.ToByte(com.ReadByte());
				datain[2] = Convert.ToByte(com.ReadByte());
				datain[3] = Convert.ToByte(com.ReadByte());
				datain[4] = Convert.ToByte(com.ReadByte());
				datain[5] = Convert.ToByte(com.ReadByte());
				datain[6] = Convert.ToByte(com.ReadByte());
				datain[7] = Convert.ToByte(com.ReadByte());
				datain[8] = Convert.ToByte(com.ReadByte());
				datain[9] = Convert.ToByte(com.ReadByte());
				com.DiscardInBuffer();
				// The checksum runs over bytes 2 to 8. On a mismatch the temperature and voltage
				// boxes keep their old values.
				if (datain[9] == Convert.ToByte(255 - Convert.ToByte((Convert.ToUInt16(datain[2]) + Convert.ToUInt16(datain[3]) + Convert.ToUInt16(datain[4]) + Convert.ToUInt16(datain[5]) + Convert.ToUInt16(datain[6]) + Convert.ToUInt16(datain[7]) + Convert.ToUInt16(datain[8])) % 256)))
				{
					// Temperature is the first returned byte and is shown as is. Voltage is the
					// fourth byte, in fifths of a volt, so a value of 120 is shown as 24.0.
					Parameter.CurrentT = datain[5];
					Text_PresentT.Text = Parameter.CurrentT.ToString();
					Parameter.CurrentV = datain[8];
					Text_PresentV.Text = (Convert.ToDouble(Parameter.CurrentV) / 5).ToString("F1");
				}
			}
			#endregion

			// A final discard leaves the port empty for the next exchange, whichever branch was
			// taken.
			com.DiscardInBuffer();
		}
		
		private void Button_ErrClear_Click(Object sender, System.EventArgs e)
		{
			TimeoutCmdSend = 0;
			// Clears the device's fault word with the SPID_EC command, using the same
			// three-attempt retry as the setting handlers.
			while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_EC) != 0)
			{
				TimeoutCmdSend += (byte)1;
				if (TimeoutCmdSend >= 3)
				{
					Messages.Text = "清零故障字失败";
					return;
				}
			}
			Messages.Text = "清零故障字成功";
			// Disabled only on success, so after a failure the button remains available for
			// another try.
			Button_ErrClear.Enabled = false;
		}
		#endregion


		private void Banner_MouseHover(System.Object sender, System.EventArgs e)
		{
			// Shows the controller banner text, which Banner_MouseLeave clears.
			Messages.Text = "感谢您使用直流有刷电机控制器(Booster-B36V2A5)";
			Messages.Text += "\r\n";
			Messages.Text += "        - - - Velnemex(Robotics and Electronics) - - -";
		}
		
		private void Banner_MouseLeave(System.Object sender, System.EventArgs e)
		{
			Messages.Text = "";
		}
		
		// 刷新背景色
		private void Introduction_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Fills the whole painted surface with the form's BackColor, so the panel takes the
			// form's background color rather than its own.
			e.Graphics.Clear(this.BackColor);
		}
		
		#endregion
		
	}
}
