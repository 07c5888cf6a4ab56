 /*
  * Event handlers for the servo controller window. Hover and leave pairs write a hint into
  * Messages and clear it again. Click handlers talk to the device through the serial port com,
  * using CommandSendCommon, CommandSendPrivate, CommandSendSetID and SendDataControl. Connect
  * sends a read request, checks the reply's header and checksum, and fills the text boxes and
  * Parameter fields. It then enables the controls that the factory-reset and EEPROM handlers
  * disable again. Shared form state, such as FlagIsComOpen, Text_ID, Text_WriteMode and the
  * Enabled flags, links the handlers, so Send must run before Action becomes clickable.
  */
 using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ZenvoVel
{
	//SoftServo_B24CH_CN类
	public partial class SoftServo_B24CH_CN : Form
	{
		#region 取得标签及文本框鼠标离开时的相应函数 
		/// <summary>
		/// Restores the white label colour and empties the hint area when the pointer leaves this
		/// index label.
		/// </summary>
		private void Index_PCH24_MouseLeave(Object sender, EventArgs e)
		{
			Index_PCH24.ForeColor = Color.FromArgb(255, 255, 255);
			Messages.Text = "";
		}
		#endregion

		#region 取得“动作”按钮鼠标悬停时的相应函数 
		/// <summary>
		/// The hover handlers from here down share one pattern: MouseHover puts a fixed hint into
		/// Messages and the matching MouseLeave empties it. Messages therefore acts as a shared
		/// status line that the click handlers below also write to.
		/// </summary>
		private void Banner_MouseHover(Object sender, EventArgs e)
		{
			Messages.Text = "感谢您使用舵机控制器（SoftServo-B24CH）\r\n  - - - Velnemex(Robotics and Electronics) - - -";
		}
		private void Banner_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}
		private void Back_SerialPort_MouseHover(Object sender, EventArgs e)
		{
			Messages.Text = "（起始位：1） / （数据位：8） / （停止位：1） / （校验位：无） / （流控制：无）";
		}
		private void Back_SerialPort_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}
		private void Back_BaudRate_MouseHover(Object sender, EventArgs e)
		{
			Messages.Text = "波特率范围为1200 ~ 115200bps";
		}
		private void Back_BaudRate_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}
		private void Back_BaudMode_MouseHover(Object sender, EventArgs e)
		{
			Messages.Text = "是：波特率自动检测";
			Messages.Text += "\r\n";
			Messages.Text += "否：使用最后一次自动检测的值，恢复波特率自动检测功能仅有两种方法，请参考设备的使用手册";
		}
		private void Back_BaudMode_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}
		private void Back_TransmitMode_MouseHover(Object sender, EventArgs e)
		{
			Messages.Text = "是：批量传输，指令包将被选择性忽略（无需手动点击“发送”按钮）";
			Messages.Text += "\r\n";
			Messages.Text += "否：控制传输，理论上不忽略数据流中任何一个有效的指令包（需手动点击“发送”按钮）";
		}
		private void Back_TransmitMode_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}
        private void Back_PWM_Cycle_MouseHover(Object sender, EventArgs e)
        {
            Messages.Text = "PWM信号的周期范围为5 ~ 250ms，欲设置该参数，请在控制传输模式下，点击“发送”按钮（若为非即时写，请继续点击“执行”按钮）";
        }
		private void Back_PWM_Cycle_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}
		private void Back_ID_MouseHover(Object sender, EventArgs e)
		{
			Messages.Text = "倘若需对设备的地址进行设定，请输入1 ~ 126的数字，然后点击旁边的“S”按钮";
			Messages.Text += "\r\n";
			Messages.Text += "（注意：“0”为广播地址）";
		}
		private void Back_ID_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}
		private void Back_WriteMode_MouseHover(Object sender, EventArgs e)
		{
			Messages.Text = "是：立即更新舵机状态";
			Messages.Text += "\r\n";
			Messages.Text += "否：需点击“执行”按钮，方可更新舵机状态";
		}
		private void Back_WriteMode_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}
		private void Back_SoftStart_MouseHover(Object sender, EventArgs e)
		{
			Messages.Text = "是：舵机将缓速运行到目标位置（即便当前位置未知），但短时间内需要较大的电流，因此允许几个舵机同时缓速启动，取决于电源";
			Messages.Text += "\r\n";
			Messages.Text += "否：舵机将全速运行到目标位置";
		}
		private void Back_SoftStart_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}
		#endregion

		#region 取得“连接”按钮鼠标悬停时的相应函数
		private void Button_Connect_MouseHover(Object sender, EventArgs e)
		{
			Messages.Text = "在连接设备之前，请选择正确的串行端口，并输入波特率与设备地址（当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备）";
		}
		private void Button_Connect_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}
		#endregion

		#region 取得“恢复出厂设定”按钮鼠标悬停时的相应函数
		private void Button_Factory_MouseHover(Object sender, EventArgs e)
		{
			Messages.Text = "将所有的用户寄存器恢复为出厂设定值";
		}
		private void Button_Factory_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}
		#endregion

		#region 取得“APPLY TO EEPROM”按钮鼠标悬停时的相应函数 
		private void Button_EEPSAV_MouseHover(Object sender, EventArgs e)
		{
			Messages.Text = "以下参数将更新到EEPROM中：";
			Messages.Text += "\r\n";
			Messages.Text += "设备地址、波特率自动（是或否）、PWM周期、PWM最小值、PWM最大值";
		}
		private void Button_EEPSAV_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}
		#endregion

		#region 取得“执行”按钮鼠标悬停时的相应函数
		private void Button_Action_MouseHover(Object sender, EventArgs e)
		{
			Messages.Text = "执行之前发送的非即时写指令包";
		}
		private void Button_Action_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}
		#endregion

		#region 取得“发送”按钮鼠标悬停时的相应函数 
		private void Button_Send_MouseHover(Object sender, EventArgs e)
		{
			Messages.Text = "若为非即时写，请继续点击“执行”按钮";
		}
		private void Button_Send_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}
		#endregion

		#region 取得“舵机控制器同步”按钮鼠标悬停时的相应函数 
		private void Button_ServoCDN_MouseHover(Object sender, EventArgs e)
		{
			Messages.Text = "通过广播方式同步多个舵机控制器中负责产生PWM信号的定时器，用于多舵机控制器协调运行";
		}
		private void Button_ServoCDN_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}
		#endregion

		#region 取得“S”按钮鼠标悬停时的相应函数 
		private void Button_SetID_MouseHover(Object sender, EventArgs e)
		{
			Messages.Text = "通过广播方式对设备的地址进行设置";
		}
		private void Button_SetID_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}
		#endregion

		#region 取得“CONNECT”按钮按下时的相应函数 
		/// <summary>
		/// Reads the whole configuration of the device at the address in Text_ID. If the reply
		/// passes its length, header and checksum tests, it loads the values into the form and
		/// unlocks the controls that need a live connection. Nothing is sent and no message is
		/// shown unless FlagIsComOpen is 1.
		/// </summary>
		private void Button_Connect_Click(Object sender, EventArgs e)
		{
			// InformationPacket is the 7-byte read request: two 0xFF header bytes, the address
			// byte, three fixed bytes and a checksum. Buffer receives the reply, and its last slot
			// doubles as the running sum during checking.
			byte[] InformationPacket = new byte[7];
			byte[] Buffer = new byte[ALL_BYTES];
            byte WaitNum;
			Int32 CommunicationsRate;
            Dialog_1_CN Dialog1;

			// The "0" prefix lets an empty baud box parse as 0 and fail the range check instead of
			// throwing.
			if (Convert.ToInt32("0" + Text_BaudRate.Text) >= BaudRateMin && Convert.ToInt32("0" + Text_BaudRate.Text) <= BaudRateMax)
			{
				//当指定ID时，读取的SoftServo_B24CH的配置信息，所以，ID是关键
				//此处加入，防止用户直接读取默认ID SoftServo_B24CH的配置信息，造成当前地区未知情况下，舵机直接全速移动到0度的情况
				if (Convert.ToUInt16(Text_ID.Text) == IdMin)
				{
					// When the address equals IdMin, the user must confirm in the dialog. Cancel
					// aborts the connect and any other result continues; both branches close and
					// dispose the dialog.
					WarnSound.Play();
					Dialog1 = new Dialog_1_CN();
					Dialog1.StartPosition = FormStartPosition.CenterParent;
					if (Dialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                    {
                        Dialog1.Close();
                        Dialog1.Dispose();
                    }
                    else
                    {
                        Dialog1.Close();
                        Dialog1.Dispose();
                        return ;
                    }
				}//当设备地址为默认值时，弹出提示框

				InformationPacket[0] = 0xFF;
				InformationPacket[1] = 0xFF;
				// The address is shifted left one bit and BIT_READ is added. Convert.ToByte throws
				// OverflowException if that result exceeds 255.
				InformationPacket[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text) << 1) + BIT_READ);
				InformationPacket[3] = 3;
				InformationPacket[4] = 0;
				InformationPacket[5] = (byte)(0x3D);
				// Because % binds tighter than -, this is 255 minus the low byte of the sum of
				// bytes 2 to 5. For example, a sum of 300 gives 300 % 256 = 44 and a checksum of
				// 211.
				InformationPacket[6] = Convert.ToByte(255 - (Convert.ToUInt16(InformationPacket[2]) + Convert.ToUInt16(InformationPacket[3]) + Convert.ToUInt16(InformationPacket[4]) + Convert.ToUInt16(InformationPacket[5])) % 256);
				if (1 == FlagIsComOpen)
				{
					// Only the two 0xFF header bytes are written here, five times and 20 ms apart.
					// Each write first waits for BytesToWrite to reach 0.
					for (WaitNum = 0; WaitNum < 5; WaitNum++)
					{
						while (com.BytesToWrite > 0) ;
                        com.Write(InformationPacket, 0, 2);
                        Thread.Sleep(20);
					}//读取时背景数据流可能会造成干扰

					while (com.BytesToWrite > 0) ;
					//等待缓冲区传输完毕缓冲区数据为继续一般进行

					while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_RS) != 0) ;
                    // After the SPID_RS command succeeds (CommandSendCommon is retried until it
                    // returns 0), this pause gives the device time before the header bytes are
                    // sent again.
                    Thread.Sleep(500);

					for (WaitNum = 0; WaitNum < 5; WaitNum++)
					{
						while (com.BytesToWrite > 0) ;
                        com.Write(InformationPacket, 0, 2);
                        Thread.Sleep(20);
					}//读取时背景数据流可能会造成干扰

					while (com.BytesToWrite > 0) ;
					// Input is discarded just before the full request goes out, so the bytes
					// counted below come from the reply.
					com.DiscardInBuffer();
					com.Write(InformationPacket, 0, InformationPacket.Length);

                    CommunicationsRate = 0;
                    // The reply length is taken once BytesToRead stops changing over one ReadDelay
                    // interval. Readings of 30, 60, 60 end the loop with CommunicationsRate at 60.
                    // A reply that has not started after the first wait reads 0, which equals the
                    // starting value, so the loop ends at once with 0.
                    Thread.Sleep(ReadDelay);
					while (CommunicationsRate != com.BytesToRead)
					{
						CommunicationsRate = com.BytesToRead;
                        Thread.Sleep(ReadDelay);
					}

					// Any length other than ALL_BYTES counts as a failed connect.
					if (CommunicationsRate == ALL_BYTES)
					{
						// The last slot of Buffer starts at 0 and adds up, modulo 256, every byte
						// after the header. The received checksum byte is read straight from the
						// port and never stored.
						Buffer[ALL_BYTES - 1] = 0;
						Buffer[0] = Convert.ToByte(com.ReadByte());
						Buffer[1] = Convert.ToByte(com.ReadByte());
						if (Buffer[0] == 0xFF && Buffer[1] == 0xFF)
						{
							Messages.Text = "";
							for (WaitNum = 2; WaitNum < ALL_BYTES - 1; WaitNum++)
							{
								Buffer[WaitNum] = Convert.ToByte(com.ReadByte());
								Buffer[ALL_BYTES - 1] = Convert.ToByte((Convert.ToUInt16(Buffer[ALL_BYTES - 1]) + Convert.ToUInt16(Buffer[WaitNum])) % 256);
								// Each byte is appended to Messages in decimal with " / " between
								// values. Every later branch replaces that text with a result
								// message.
								Messages.Text += Buffer[WaitNum].ToString();
								Messages.Text += " / ";
							}

							// The reply passes when its final byte equals 255 minus the running
							// sum, the same rule used to build the request.
							if (Convert.ToByte(com.ReadByte()) == (255 - Buffer[ALL_BYTES - 1]))
							{
								// A zero in Buffer[5] sets the baud mode box to "0" and leaves its
								// scroll bar usable. Any other value sets "20" and locks the
								// scroll bar.
								if (Buffer[5] == 0)
								{
									Text_BaudMode.Text = "0";
									HSB_BaudMode.Enabled = true;
								}//波特率自动检测功能关闭
								else
								{
									Text_BaudMode.Text = "20";
									HSB_BaudMode.Enabled = false; 
								}//波特率自动检测功能打开

								// The transmit, write and soft-start boxes are set to fixed values
								// here, not read from the reply.
								Text_TransmitMode.Text = "20";
								Text_WriteMode.Text = "0"; 
								Text_SoftStart.Text = "20";
								Text_HardWare.Text = "V";
								// Each version byte prints its high and low nibble as decimal
								// numbers. For example, 0x12 (18) gives "V12", while 0x1A gives
								// "V110".
								Text_HardWare.Text += Convert.ToString(Buffer[9] / 16);
								Text_HardWare.Text += Convert.ToString(Buffer[9] % 16);
								Text_SoftWare.Text = "V";
								Text_SoftWare.Text += Convert.ToString(Buffer[10] / 16);
								Text_SoftWare.Text += Convert.ToString(Buffer[10] % 16);
								// Text_ID takes the address the device reports. After a connect
								// through address 0, the real address is therefore in the box for
								// later commands.
								Text_ID.Text = Convert.ToString(Buffer[12]);
								Text_PWM_Cycle.Text = Convert.ToString(Buffer[13]);
								// PWM minimum and maximum are 16-bit values with the low byte
								// first. For example, Buffer[14] = 0xF4 and Buffer[15] = 0x01 give
								// 500.
								Text_PWM_Min.Text = Convert.ToString((Convert.ToUInt16(Buffer[15]) << 8) + Convert.ToUInt16(Buffer[14]));
								Text_PWM_Max.Text = Convert.ToString((Convert.ToUInt16(Buffer[17]) << 8) + Convert.ToUInt16(Buffer[16]));
								// Bytes 18 to 41 go to Parameter.Channel1 to Channel24 and the
								// Text_PCH boxes. Bytes 42 to 65 go to Parameter.Velocity1 to
								// Velocity24 and the Text_SCH boxes.
								Parameter.Channel1 = Buffer[18];
								Text_PCH1.Text = Convert.ToString(Buffer[18]);
								Parameter.Channel2 = Buffer[19];
								Text_PCH2.Text = Convert.ToString(Buffer[19]);
								Parameter.Channel3 = Buffer[20];
								Text_PCH3.Text = Convert.ToString(Buffer[20]);
								Parameter.Channel4 = Buffer[21];
								Text_PCH4.Text = Convert.ToString(Buffer[21]);
								Parameter.Channel5 = Buffer[22];
								Text_PCH5.Text = Convert.ToString(Buffer[22]);
								Parameter.Channel6 = Buffer[23];
								Text_PCH6.Text = Convert.ToString(Buffer[23]);
								Parameter.Channel7 = Buffer[24];
								Text_PCH7.Text = Convert.ToString(Buffer[24]);
								Parameter.Channel8 = Buffer[25];
								Text_PCH8.Text = Convert.ToString(Buffer[25]);
								Parameter.Channel9 = Buffer[26];
								Text_PCH9.Text = Convert.ToString(Buffer[26]);
								Parameter.Channel10 = Buffer[27];
								Text_PCH10.Text = Convert.ToString(Buffer[27]);
								Parameter.Channel11 = Buffer[28];
								Text_PCH11.Text = Convert.ToString(Buffer[28]);
								Parameter.Channel12 = Buffer[29];
								Text_PCH12.Text = Convert.ToString(Buffer[29]);
								Parameter.Channel13 = Buffer[30];
								Text_PCH13.Text = Convert.ToString(Buffer[30]);
								Parameter.Channel14 = Buffer[31];
								Text_PCH14.Text = Convert.ToString(Buffer[31]);
								Parameter.Channel15 = Buffer[32];
								Text_PCH15.Text = Convert.ToString(Buffer[32]);
								Parameter.Channel16 = Buffer[33];
								Text_PCH16.Text = Convert.ToString(Buffer[33]);
								Parameter.Channel17 = Buffer[34];
								Text_PCH17.Text = Convert.ToString(Buffer[34]);
								Parameter.Channel18 = Buffer[35];
								Text_PCH18.Text = Convert.ToString(Buffer[35]);
								Parameter.Channel19 = Buffer[36];
								Text_PCH19.Text = Convert.ToString(Buffer[36]);
								Parameter.Channel20 = Buffer[37];
								Text_PCH20.Text = Convert.ToString(Buffer[37]);
								Parameter.Channel21 = Buffer[38];
								Text_PCH21.Text = Convert.ToString(Buffer[38]);
								Parameter.Channel22 = Buffer[39];
								Text_PCH22.Text = Convert.ToString(Buffer[39]);
								Parameter.Channel23 = Buffer[40];
								Text_PCH23.Text = Convert.ToString(Buffer[40]);
								Parameter.Channel24 = Buffer[41];
								Text_PCH24.Text = Convert.ToString(Buffer[41]);
								Parameter.Velocity1 = Buffer[42];
								Text_SCH1.Text = Convert.ToString(Buffer[42]);
								Parameter.Velocity2 = Buffer[43];
								Text_SCH2.Text = Convert.ToString(Buffer[43]);
								Parameter.Velocity3 = Buffer[44];
								Text_SCH3.Text = Convert.ToString(Buffer[44]);
								Parameter.Velocity4 = Buffer[45];
								Text_SCH4.Text = Convert.ToString(Buffer[45]);
								Parameter.Velocity5 = Buffer[46];
								Text_SCH5.Text = Convert.ToString(Buffer[46]);
								Parameter.Velocity6 = Buffer[47];
								Text_SCH6.Text = Convert.ToString(Buffer[47]);
								Parameter.Velocity7 = Buffer[48];
								Text_SCH7.Text = Convert.ToString(Buffer[48]);
								Parameter.Velocity8 = Buffer[49];
								Text_SCH8.Text = Convert.ToString(Buffer[49]);
								Parameter.Velocity9 = Buffer[50];
								Text_SCH9.Text = Convert.ToString(Buffer[50]);
								Parameter.Velocity10 = Buffer[51];
								Text_SCH10.Text = Convert.ToString(Buffer[51]);
								Parameter.Velocity11 = Buffer[52];
								Text_SCH11.Text = Convert.ToString(Buffer[52]);
								Parameter.Velocity12 = Buffer[53];
								Text_SCH12.Text = Convert.ToString(Buffer[53]);
								Parameter.Velocity13 = Buffer[54];
								Text_SCH13.Text = Convert.ToString(Buffer[54]);
								Parameter.Velocity14 = Buffer[55];
								Text_SCH14.Text = Convert.ToString(Buffer[55]);
								Parameter.Velocity15 = Buffer[56];
								Text_SCH15.Text = Convert.ToString(Buffer[56]);
								Parameter.Velocity16 = Buffer[57];
								Text_SCH16.Text = Convert.ToString(Buffer[57]);
								Parameter.Velocity17 = Buffer[58];
								Text_SCH17.Text = Convert.ToString(Buffer[58]);
								Parameter.Velocity18 = Buffer[59];
								Text_SCH18.Text = Convert.ToString(Buffer[59]);
								Parameter.Velocity19 = Buffer[60];
								Text_SCH19.Text = Convert.ToString(Buffer[60]);
								Parameter.Velocity20 = Buffer[61];
								Text_SCH20.Text = Convert.ToString(Buffer[61]);
								Parameter.Velocity21 = Buffer[62];
								Text_SCH21.Text = Convert.ToString(Buffer[62]);
								Parameter.Velocity22 = Buffer[63];
								Text_SCH22.Text = Convert.ToString(Buffer[63]);
								Parameter.Velocity23 = Buffer[64];
								Text_SCH23.Text = Convert.ToString(Buffer[64]);
								Parameter.Velocity24 = Buffer[65];
								Text_SCH24.Text = Convert.ToString(Buffer[65]);

								// Button_Action is not enabled here; only Send enables it.
								// HSB_BaudMode was already set from Buffer[5] above.
								Button_Factory.Enabled = true;
								Button_EEPSAV.Enabled = true;
								Button_ServoCDN.Enabled = true;
								Button_Send.Enabled = true;
								Button_SetID.Enabled = true;
								Button_Play.Enabled = true;

								HSB_TransmitMode.Enabled = true;
								HSB_WriteMode.Enabled = true;
								HSB_SoftStart.Enabled = true;
								Text_PWM_Cycle.Enabled = true;
								Text_PWM_Min.Enabled = true;
								Text_PWM_Max.Enabled = true;

								Messages.Text = "连接成功";
							}
							else
							{
								// The header matched but the checksum did not.
								Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确（当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备）";
							}
						}
						else
						{
							// The first two reply bytes were not both 0xFF; the remaining bytes
							// are not read.
							Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确（当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备）";
						}
						// Whatever the header and checksum outcome, unread or leftover input is
						// dropped so the next request starts clean.
						com.DiscardInBuffer();
					}
					else
					{
						Messages.Text = "连接失败，请确认电源是否已接通，并检查通讯线缆是否可靠连接及设备的地址是否正确（当设备地址未知时，可使用广播地址“0”进行连接，但应保证总线中仅有一个设备）";
						com.DiscardInBuffer();
					}
				}
			}
			else
			{
                // The baud rate box is outside BaudRateMin to BaudRateMax, so no packet is sent.
                Messages.Text = "请检查波特率";
			}
		}
		#endregion

		#region 取得“发送”按钮按下时的相应函数
        /// <summary>
        /// Sends only when the PWM cycle lies within PWMCycleMin to PWMCycleMax; an empty box
        /// parses as 0 through the same "0" prefix. SendDataControl does the transfer. Action is
        /// enabled only when Text_WriteMode holds "20", and this is the only place in these
        /// handlers that enables it.
        /// </summary>
        private void Button_Send_Click(Object sender, EventArgs e)
        {
            if (Convert.ToInt16("0" + Text_PWM_Cycle.Text) >= PWMCycleMin && Convert.ToInt16("0" + Text_PWM_Cycle.Text) <= PWMCycleMax)
            {
                SendDataControl();
                if (Text_WriteMode.Text == "20")
                {
                    Button_Action.Enabled = true;
                }
            }
            else
            {
                Messages.Text = "请检查PWM周期";
            }
        }
		#endregion

		#region 取得“恢复出厂设定”按钮按下时的相应函数
        /// <summary>
        /// Sends SPID_FC to the current address, retrying until CommandSendCommon returns 0, then
        /// locks the connection-dependent controls.
        /// </summary>
        private void Button_Factory_Click(Object sender, EventArgs e)
        {
            // SPID_FC gets no reply, so CommandSendCommon returns 0 at once and this loop does
            // not repeat.
            while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_FC) != 0)
            {
            }

            // These are the same controls the EEPROM handler disables. Connect enables them again,
            // except Button_Action, and except HSB_BaudMode when the device reports a nonzero
            // Buffer[5]. Button_Play is left as it is.
            Button_Factory.Enabled = false;
            Button_EEPSAV.Enabled = false;
            Button_Action.Enabled = false;
            Button_ServoCDN.Enabled = false;
            Button_Send.Enabled = false;
            Button_SetID.Enabled = false;

            HSB_BaudMode.Enabled = false;
            HSB_TransmitMode.Enabled = false;
            HSB_WriteMode.Enabled = false;
            HSB_SoftStart.Enabled = false;
            Text_PWM_Cycle.Enabled = false;
            Text_PWM_Min.Enabled = false;
            Text_PWM_Max.Enabled = false;
        }
		#endregion

		#region 取得“APPLY TO EEPROM”按钮按下时的相应函数
		/// <summary>
		/// Sends SPID_EE to the current address, retrying until CommandSendCommon returns 0. It
		/// then locks the same controls as the factory reset, so a new Connect is needed before
		/// further edits.
		/// </summary>
		private void Button_EEPSAV_Click(Object sender, EventArgs e)
		{
			while (CommandSendCommon(Convert.ToByte(Text_ID.Text), SPID_EE) != 0) ;

			Button_Factory.Enabled = false;
			Button_EEPSAV.Enabled = false;
			Button_Action.Enabled = false;
            Button_ServoCDN.Enabled = false;
            Button_Send.Enabled = false;
            Button_SetID.Enabled = false;

            HSB_BaudMode.Enabled = false;
            HSB_TransmitMode.Enabled = false;
            HSB_WriteMode.Enabled = false;
            HSB_SoftStart.Enabled = false;
            Text_PWM_Cycle.Enabled = false;
            Text_PWM_Min.Enabled = false;
            Text_PWM_Max.Enabled = false;
		}
		#endregion

		#region 取得“动作”按钮按下时的相应函数 
		/// <summary>
		/// Sends SPID_AC to address 0x00, which the ID hint describes as broadcast. On failure the
		/// button stays enabled for another try. On success it is disabled until the next Send, and
		/// focus moves to Messages.
		/// </summary>
		private void Button_Action_Click(Object sender, EventArgs e)
		{
			if (CommandSendCommon(0x00, SPID_AC) != 0) { Messages.Text = "执行之前的非即时写操作失败"; return; }
			Button_Action.Enabled = false;
            Messages.Focus();
        }
        #endregion

        #region 取得“舵机控制器同步”按钮按下时的相应函数 
        /// <summary>
        /// Asks the device at the current address to run the clock synchronisation through
        /// CommandSendPrivate; only a failure is reported.
        /// </summary>
        private void Button_ServoCDN_Click(Object sender, EventArgs e)
        {
            if (CommandSendPrivate(Convert.ToByte(Text_ID.Text), CMD_CLOCK_CDN) != 0) { Messages.Text = "时钟同步失败"; }
        }
        #endregion
        #region 取得“S”按钮按下时的相应函数 
		/// <summary>
		/// Requires a nonzero Text_ID and a confirmed dialog; Cancel closes the dialog and shows
		/// nothing. On confirmation, CommandSendSetID runs. If it returns 0, SPID_EE is sent to
		/// address 0x00 and retried until it returns 0, and only then is success reported.
		/// </summary>
		private void Button_SetID_Click(Object sender, EventArgs e)
		{
            Dialog_1_CN Dialog1;

			if (Convert.ToUInt16(Text_ID.Text) != 0)
			{
				WarnSound.Play();
				Dialog1 = new Dialog_1_CN();
				Dialog1.StartPosition = FormStartPosition.CenterParent;
				if (Dialog1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    Dialog1.Close();
                    Dialog1.Dispose();
                }
                else
                {
                    Dialog1.Close();
                    Dialog1.Dispose();
                    if (CommandSendSetID() != 0) { Messages.Text = "地址设置失败"; return; }
                    while (CommandSendCommon(0x00, SPID_EE) != 0) ;

                    Messages.Text = "地址设置成功";
                }
			}
			else
			{
				Messages.Text = "地址设置失败";
			}
		}
		#endregion

		#region 取得“SHOW LIST”按钮按下时的相应函数
		/// <summary>
		/// Raises six buttons by 18 px and sets the height to 594. Over 126 one-pixel steps the
		/// window then grows to 720 px while moving up 63 px, because it moves up on each odd step.
		/// The top edge moves up 63 px and the bottom edge moves down 63 px.
		/// </summary>
		private void Button_ListShow_Click(Object sender, EventArgs e)
		{
			
			Button_ListShow.Visible = false;
			Button_ListShow.Enabled = false;
			Button_ListHide.Visible = true;
			Button_ListHide.Enabled = true;
			Button_Connect.Location = new Point(Button_Connect.Location.X, Button_Connect.Location.Y - 18);
			Button_Factory.Location = new Point(Button_Factory.Location.X, Button_Factory.Location.Y - 18);
			Button_EEPSAV.Location = new Point(Button_EEPSAV.Location.X, Button_EEPSAV.Location.Y - 18);
			Button_Action.Location = new Point(Button_Action.Location.X, Button_Action.Location.Y - 18);
            Button_ServoCDN.Location = new Point(Button_ServoCDN.Location.X, Button_ServoCDN.Location.Y - 18);
            Button_Send.Location = new Point(Button_Send.Location.X, Button_Send.Location.Y - 18);
			this.Height = 594;
	
			for (UInt16 WaitNum = 0; WaitNum < 126; WaitNum++)
			{
				this.Location = new Point(this.Location.X, this.Location.Y - (WaitNum % 2));
				this.Height += 1;
                Thread.Sleep(1);
			}//上移

			// The list controls are shown only after the resize has finished.
			Back_TextDelay.Visible = true;
			Back_Index.Visible = true;
			Back_Delay.Visible = true;
			Text_Index.Visible = true;
			Text_Delay.Visible = true;
			Text_List.Visible = true;
			Back_ListHide.Visible = true;
			Button_Open.Visible = true;
			Button_Save.Visible = true;
			Button_Clear.Visible = true;
			Button_Load.Visible = true;
			Button_Update.Visible = true;
			Button_Add.Visible = true;
			Button_Delete.Visible = true;
			Button_Play.Visible = true;
			Button_ListHide.Focus();
		}
		#endregion

		#region 取得“HIDE LIST”按钮按下时的相应函数
		/// <summary>
		/// Mirrors the show handler, starting from the 720 px height that handler ends at. The
		/// window shrinks back to 594 px while moving down 63 px. Swapping the Visible and Enabled
		/// flags of the two buttons means the show and hide handlers can only alternate.
		/// </summary>
		private void Button_ListHide_Click(Object sender, EventArgs e)
		{
			Button_ListHide.Visible = false;
			Button_ListHide.Enabled = false;
			Button_ListShow.Visible = true;
			Button_ListShow.Enabled = true;
			Back_TextDelay.Visible = false;
			Back_Index.Visible = false;
			Back_Delay.Visible = false;
			Text_Index.Visible = false;
			Text_Delay.Visible = false;
			Text_List.Visible = false;
			Back_ListHide.Visible = false;
			Button_Open.Visible = false;
			Button_Save.Visible = false;
			Button_Clear.Visible = false;
			Button_Load.Visible = false;
			Button_Update.Visible = false;
			Button_Add.Visible = false;
			Button_Delete.Visible = false;
			Button_Play.Visible = false;
			// The file list and its close button are hidden here too, though the show handler does
			// not make them visible.
			File_List.Visible = false;
			Button_FileListClose.Visible = false;
			this.Height = 720;

			for (UInt16 WaitNum = 0; WaitNum < 126; WaitNum++)
			{
				this.Location = new Point(this.Location.X, this.Location.Y + (WaitNum % 2));
                this.Height -= 1;
                Thread.Sleep(1);
			}//下移

			// The buttons move down 18 px only after the resize, undoing the show handler's shift.
			Button_Connect.Location = new Point(Button_Connect.Location.X, Button_Connect.Location.Y + 18);
			Button_Factory.Location = new Point(Button_Factory.Location.X, Button_Factory.Location.Y + 18);
			Button_EEPSAV.Location = new Point(Button_EEPSAV.Location.X, Button_EEPSAV.Location.Y + 18);
			Button_Action.Location = new Point(Button_Action.Location.X, Button_Action.Location.Y + 18);
            Button_ServoCDN.Location = new Point(Button_ServoCDN.Location.X, Button_ServoCDN.Location.Y + 18);
            Button_Send.Location = new Point(Button_Send.Location.X, Button_Send.Location.Y + 18);
		}
		#endregion

		#region 取得文本框鼠标移动到此时的相应函数
		private void Text_List_MouseEnter(Object sender, EventArgs e)
		{
        }
        #endregion

		#region 取得文本框鼠标离开时的相应函数
		private void Text_List_MouseLeave(Object sender, EventArgs e)
		{
		}
		#endregion

		#region 取得文本框鼠标单击时的相应函数
		/// <summary>
		/// Clicking a non-empty list selects the whole clicked line and puts its zero-based index
		/// in Text_Index. For example, a click anywhere in the third line gives "2".
		/// </summary>
		private void Text_List_Click(Object sender, EventArgs e)
		{
			if (Text_List.Text != string.Empty)
			{
				Text_List.SelectionStart = Text_List.GetFirstCharIndexOfCurrentLine();
				// Line is the length of the current line, used as the selection length so the
				// whole line is highlighted.
				Int32 Line = Text_List.Lines[Text_List.GetLineFromCharIndex(Text_List.SelectionStart)].Length;
				Text_List.Select(Text_List.SelectionStart, Line);
				Text_Index.Text = Text_List.GetLineFromCharIndex(Text_List.SelectionStart).ToString();
			}
		}
		#endregion

		#region 取得“Clear”按钮按下时的相应函数
		/// <summary>
		/// Empties the list and resets Text_Index to "0", the index the click handler gives the
		/// first line.
		/// </summary>
		private void Button_Clear_Click(Object sender, EventArgs e)
		{
			Text_List.Clear();
			Text_Index.Text = "0";
		}


		#endregion
	}//SoftServo_B24CH_CN类结束
}
