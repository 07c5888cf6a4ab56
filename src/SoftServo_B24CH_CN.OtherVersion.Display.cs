/*
 * Moves position values between the form's up-down controls, the Dispensing_Position copy and the
 * text protocol sent to the servo board. Each stored value is a 24-bit word: the low 23 bits hold
 * the magnitude, and bit 23 marks a value that is zero or positive. The CopySave and CopyRead
 * methods encode and decode that form. Display_Config_WriteCODE reads every channel and builds the
 * FrontCODE string and the hex TxData body; Display_Config_SentOut turns them into a command queue
 * and writes it to the selected list file. The Buffer_SendGet family writes one command and polls
 * the port until an expected reply arrives or a timeout passes.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace ZenvoVel
{
    public partial class SoftServo_B24CH_CN : System.Windows.Forms.Form
    {
        #region DLL封装部分
        // 调用非托管dll API版本
        [DllImport("dll_softservo_tool.dll")]
        public static extern double dll_api_version();

        // 校验和
        [DllImport("dll_softservo_tool.dll")]
        public static extern Byte Checksum_B24CH(Byte[] Buff, Int32 Len);

        //生成B-24CH协议
        [DllImport("dll_softservo_tool.dll")]
        public static extern Int32 Gen_B24chProtocol(Int32 Dev_Type, Byte OP, Int32 Mem, Int32 Len, Byte[] Data, Byte[] DataOut);
        #endregion


        #region 串口自动检测方法
        /// ｜---------------------------------------------------
        /// ｜自动检测正常串口号并给串口显示组件排序
        /// ｜
        public void Display_SearchPort()
        {
            // Refreshing the port list and ordering the baud choices happen together; an error in
            // either is shown in a message box instead of propagating to the caller.
            try
            {
                //获取可用串口
                SerialPort.ComboBox_RefreshPort();
                //给波特率显示组件排序
                SerialPort.ComboBox_BaudRateOrder();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion


        #region 专用方法

        #region 独立执行方法
        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜重置所有显示值
        /// ｜
        /// </summary>
        private void Display_ListReset()
        {
            // Resets the list view. The index and delay go to 0 and no file stays selected. Every
            // PCH text becomes "+0000000" (seven digits) and every SCH text becomes "+0000" (four
            // digits).
            try
            {
                //保存索引
                Text_Index.Text = "0";
                //重置默认
                File_List.SelectedIndex = -1;
                // SelectedIndex = -1 clears the selection, so File_List.Text, which
                // Display_Config_SentOut uses as the file name, no longer names a list until the
                // user picks one.
                Text_Delay.Text = "0";
                //清除显示组件
                Text_Index.Text = "0";
                Text_PCH1.Text = "+0000000";
                Text_PCH2.Text = "+0000000";
                Text_PCH3.Text = "+0000000";
                Text_PCH4.Text = "+0000000";
                Text_PCH5.Text = "+0000000";
                Text_PCH6.Text = "+0000000";
                Text_PCH7.Text = "+0000000";
                Text_PCH8.Text = "+0000000";
                Text_PCH9.Text = "+0000000";
                Text_PCH10.Text = "+0000000";


                Text_PCH11.Text = "+0000000";
                Text_PCH12.Text = "+0000000";
                Text_PCH13.Text = "+0000000";
                Text_PCH14.Text = "+0000000";
                Text_PCH15.Text = "+0000000";
                Text_PCH16.Text = "+0000000";
                Text_PCH17.Text = "+0000000";
                Text_PCH18.Text = "+0000000";
                Text_PCH19.Text = "+0000000";
                Text_PCH20.Text = "+0000000";

                Text_PCH21.Text = "+0000000";
                Text_PCH22.Text = "+0000000";
                Text_PCH23.Text = "+0000000";
                Text_PCH24.Text = "+0000000";

                Text_SCH1.Text = "+0000";
                Text_SCH2.Text = "+0000";
                Text_SCH3.Text = "+0000";
                Text_SCH4.Text = "+0000";
                Text_SCH5.Text = "+0000";
                Text_SCH6.Text = "+0000";
                Text_SCH7.Text = "+0000";
                Text_SCH8.Text = "+0000";
                Text_SCH9.Text = "+0000";
                Text_SCH10.Text = "+0000";

                Text_SCH11.Text = "+0000";
                Text_SCH12.Text = "+0000";
                Text_SCH13.Text = "+0000";
                Text_SCH14.Text = "+0000";
                Text_SCH15.Text = "+0000";
                Text_SCH16.Text = "+0000";
                Text_SCH17.Text = "+0000";
                Text_SCH18.Text = "+0000";
                Text_SCH19.Text = "+0000";
                Text_SCH20.Text = "+0000";

                Text_SCH21.Text = "+0000";
                Text_SCH22.Text = "+0000";
                Text_SCH23.Text = "+0000";
                Text_SCH24.Text = "+0000";
            }
            catch (System.Exception ex)
            {
                // On failure, the LIST_SAVE slot of CmdList is set back to "0" so the saving
                // marker does not stay set after a failed reset.
                Device_List.CmdList[Device_List.LIST_SAVE] = "0"; //清除正在保存标记
                MessageBox.Show("列表同步失败！" + ex.Message);
            }
        }
        #endregion


        #region 显示方式

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜析取待写字符和写成功字符
        /// ｜
        /// </summary>
        /// <param name="Index">副本数据区索引号</param>
        /// <param name="Val">待写字符</param>
        /// <param name="OK">写成功字符</param>
        private void Display_Config_Read(Int32 Index, out string Val, out string OK)
        {
            try
            {
                // Besides building strings, this refreshes MAX, MIN and OFF for the channel.
                // Display_Config_WriteCODE relies on that to compare freshly read OFF values.
                MAX[Index] = (double)UpDown_PCH[Index].Maximum;				//析取配置最大值
                MIN[Index] = (double)UpDown_PCH[Index].Minimum;				//析取配置最小值
                OFF[Index] = (double)UpDown_PCH[Index].Value;				    //析取配置当前值
                // For Index 5 with value 100, Val is "05CH+000064\r" and OK is "a05CH". For value
                // -100 no sign character is added, giving "05CH000064\r".
                Val = Index.ToString("00") + "CH";						    //生成待写字符
                if (OFF[Index] >= 0) { Val += "+"; }						    //取偏移量正负符号
                Val += ((Int32)Math.Abs(OFF[Index])).ToString("X6") + "\r";	    //生成待写字符
                OK = "a" + Index.ToString("00") + "CH";					        //生成对应的成功字符
            }
            catch (System.Exception ex)
            {
                // If the control lookup throws, a zero entry such as "05CH+000000\r" is produced
                // and OK begins with '#' instead of 'a', so it differs from the OK of a normal
                // read.
                Val = Index.ToString("00") + "CH+000000\r";					    //生成待写字符
                OK = "#" + Index.ToString("00") + "CH";					        //生成对应的成功字符
            }
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜析取待写字符和写成功字符
        /// ｜
        /// </summary>
        /// <param name="Index">副本数据区索引号</param>
        /// <param name="Val">待写字符</param>
        /// <param name="OK">写成功字符</param>
        private void Display_Config_Read_X4(Int32 Index, out string Val, out string OK)
        {
            try
            {
                // Channel numbers from 12 map onto UpDown_SCH from 0, while MAX, MIN and OFF keep
                // the original number. Index 12 with value 100 gives "12CH+0064\r", with four hex
                // digits instead of six.
                Index = Index - 12;                                             //索引转换
                MAX[Index + 12] = (double)UpDown_SCH[Index].Maximum;			//析取配置最大值
                MIN[Index + 12] = (double)UpDown_SCH[Index].Minimum;			//析取配置最小值
                OFF[Index + 12] = (double)UpDown_SCH[Index].Value;			    //析取配置当前值
                Val = (Index + 12).ToString("00") + "CH";					    //生成待写字符
                if (OFF[Index + 12] >= 0) { Val += "+"; }					    //取偏移量正负符号
                Val += ((Int32)Math.Abs(OFF[Index + 12])).ToString("X4") + "\r";//生成待写字符
                OK = "a" + (Index + 12).ToString("00") + "CH";				    //生成对应的成功字符
            }
            catch (System.Exception ex)
            {
                Index = Index - 12;											    //索引转换
                Val = (Index + 12).ToString("00") + "CH+0000\r";			    //生成待写字符
                OK = "#" + (Index + 12).ToString("00") + "CH";				    //生成对应的成功字符
            }
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜保存当前显示值到副本
        /// ｜
        /// </summary>
        private void Display_Config_CopySave()
        {
            try
            {
                //逐通道读取当量显示值到副本
                Display_Update_DispensingPosition(0);   //10K
                Display_Update_DispensingPosition(1);   //10K+10K
                Display_Update_DispensingPosition(2);   //20K
                Display_Update_DispensingPosition(3);   //20K+10K
                Display_Update_DispensingPosition(4);   //20K+20K
                Display_Update_DispensingPosition(5);   //30K
                Display_Update_DispensingPosition(6);   //30K+10K
                Display_Update_DispensingPosition(7);   //30K+20K
                Display_Update_DispensingPosition(8);   //40K
                Display_Update_DispensingPosition(9);   //40K+10K

                Display_Update_DispensingPosition(10);  //40K+20K
                Display_Update_DispensingPosition(11);  //40K+30K
                Display_Update_DispensingPosition(12);  //80K
                Display_Update_DispensingPosition(13);  //80K+10K
                Display_Update_DispensingPosition(14);  //80K+20K
                Display_Update_DispensingPosition(15);  //80K+30K
                Display_Update_DispensingPosition(16);  //170K
                Display_Update_DispensingPosition(17);  //170K+50K
                Display_Update_DispensingPosition(18);  //170K+100K
                Display_Update_DispensingPosition(19);  //170K+150K

                Display_Update_DispensingPosition(20);	//170K+200K
                Display_Update_DispensingPosition(21);	//170K+250K
                Display_Update_DispensingPosition(22);	//170K+300K
                Display_Update_DispensingPosition(23);	//170K+350K
            }
            catch (System.Exception ex)
            {
                // BeginInvoke queues the message update onto the UI thread, so this path can run
                // from a worker thread. The 250 ms sleep then pauses the calling thread.
                BeginInvoke(new System.Action(() =>
                {
                    Messages.Text = "临时错误：副本保存失败！请重试或拔插上电或更换电源~";
                }));
                System.Threading.Thread.Sleep(250);
            }
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜读取副本到当前显示值
        /// ｜
        /// </summary>
        private void Display_Config_CopyRead()
        {
            //逐通道读取当量副本值到显示
            Display_Config_CopyRead_DispensingPosition(0);   //10K
            // Indices above 23 are rejected inside the callee, so channels 24–35 must go through
            // the X4 variant instead.
            Display_Config_CopyRead_DispensingPosition(1);   //10K+10K
            Display_Config_CopyRead_DispensingPosition(2);   //20K
            Display_Config_CopyRead_DispensingPosition(3);   //20K+10K
            Display_Config_CopyRead_DispensingPosition(4);   //20K+20K
            Display_Config_CopyRead_DispensingPosition(5);   //30K
            Display_Config_CopyRead_DispensingPosition(6);   //30K+10K
            Display_Config_CopyRead_DispensingPosition(7);   //30K+20K
            Display_Config_CopyRead_DispensingPosition(8);   //40K
            Display_Config_CopyRead_DispensingPosition(9);   //40K+10K

            Display_Config_CopyRead_DispensingPosition(10);  //40K+20K
            Display_Config_CopyRead_DispensingPosition(11);  //40K+30K
            Display_Config_CopyRead_DispensingPosition(12);  //80K
            Display_Config_CopyRead_DispensingPosition(13);  //80K+10K
            Display_Config_CopyRead_DispensingPosition(14);  //80K+20K
            Display_Config_CopyRead_DispensingPosition(15);  //80K+30K
            Display_Config_CopyRead_DispensingPosition(16);  //170K
            Display_Config_CopyRead_DispensingPosition(17);  //170K+50K
            Display_Config_CopyRead_DispensingPosition(18);  //170K+100K
            Display_Config_CopyRead_DispensingPosition(19);  //170K+150K

            Display_Config_CopyRead_DispensingPosition(20);  //170K+200K
            Display_Config_CopyRead_DispensingPosition(21);  //170K+250K
            Display_Config_CopyRead_DispensingPosition(22);  //170K+300K
            Display_Config_CopyRead_DispensingPosition(23);  //170K+350K
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜保存当前显示值到副本
        /// ｜
        /// </summary>
        private void Display_Config_CopySave_X4()
        {
            //逐通道读取当量显示值到副本
            Display_Update_DispensingPosition_X4(24);	//170K+400K
            // The callee subtracts 24, so indices 24–35 read UpDown_SCH[0..11] and store into
            // Dispensing_Position[24..35].
            Display_Update_DispensingPosition_X4(25);	//170K+450K
            Display_Update_DispensingPosition_X4(26);	//170K+500K
            Display_Update_DispensingPosition_X4(27);	//170K+550K
            Display_Update_DispensingPosition_X4(28);	//170K+600K
            Display_Update_DispensingPosition_X4(29);	//170K+650K
            Display_Update_DispensingPosition_X4(30);	//170K+700K
            Display_Update_DispensingPosition_X4(31);	//170K+750K
            Display_Update_DispensingPosition_X4(32);	//170K+800K
            Display_Update_DispensingPosition_X4(33);	//170K+850K

            Display_Update_DispensingPosition_X4(34);	//170K+900K
            Display_Update_DispensingPosition_X4(35);	//170K+950K
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜读取副本到当前显示值
        /// ｜
        /// </summary>
        private void Display_Config_CopyRead_X4()
        {
            //逐通道读取当量副本值到显示
            Display_Config_CopyRead_DispensingPosition_X4(24);   //170K+400K
            // Each decode writes UpDown_SCH[Index-24], mirroring the mapping used when the values
            // were saved.
            Display_Config_CopyRead_DispensingPosition_X4(25);   //170K+450K
            Display_Config_CopyRead_DispensingPosition_X4(26);   //170K+500K
            Display_Config_CopyRead_DispensingPosition_X4(27);   //170K+550K
            Display_Config_CopyRead_DispensingPosition_X4(28);   //170K+600K
            Display_Config_CopyRead_DispensingPosition_X4(29);   //170K+650K
            Display_Config_CopyRead_DispensingPosition_X4(30);   //170K+700K
            Display_Config_CopyRead_DispensingPosition_X4(31);   //170K+750K
            Display_Config_CopyRead_DispensingPosition_X4(32);   //170K+800K
            Display_Config_CopyRead_DispensingPosition_X4(33);   //170K+850K

            Display_Config_CopyRead_DispensingPosition_X4(34);   //170K+900K
            Display_Config_CopyRead_DispensingPosition_X4(35);   //170K+950K
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜加载参数表（副本数据）到显示组件默认
        /// ｜
        /// </summary>
        private static void Display_Config_ListParCODE_Read(string Str, out string Val, out string OK)
        {
            // Any other code, including null or "10", falls back to the "00" pair, so Val and OK
            // are always assigned and non-null.
            if (Str == "00")
            { Val = "SPDE000KQ0"; OK = "@WSPDE000KQ0"; }					//0X00传输比和方向
            else if (Str == "01")
            { Val = "SPDE001KQ0"; OK = "@WSPDE001KQ0"; }					//0X01下发指令截止持续速度
            else if (Str == "02")
            { Val = "SPDE002KQ0"; OK = "@WSPDE002KQ0"; }					//0X02下发指令加速时间
            else if (Str == "03")
            { Val = "SPDE003KQ0"; OK = "@WSPDE003KQ0"; }					//0X03下发指令减速时间
            else if (Str == "04")
            { Val = "SPDE004KQ0"; OK = "@WSPDE004KQ0"; }					//0X04下发指令加速度开口
            else if (Str == "05")
            { Val = "SPDE005KQ0"; OK = "@WSPDE005KQ0"; }					//0X05下发指令最大速度
            else if (Str == "06")
            { Val = "SPDE006KQ0"; OK = "@WSPDE006KQ0"; }					//0X06下发指令重载预载
            else if (Str == "07")
            { Val = "SPDE007KQ0"; OK = "@WSPDE007KQ0"; }					//0X07点动速度
            else if (Str == "08")
            { Val = "SPDE008KQ0"; OK = "@WSPDE008KQ0"; }					//0X08归零速度
            else if (Str == "09")
            { Val = "SPDE009KQ0"; OK = "@WSPDE009KQ0"; }					//0X09走位速度
            else
            { Val = "SPDE000KQ0"; OK = "@WSPDE000KQ0"; }					//0X00传输比和方向
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜显示当前当量位置值
        /// ｜
        /// ⅰ不验证传入参数
        /// </summary>
        /// <param name="Index"></param>
        private void Display_Update_DispensingPosition(Int32 Index)
        {
            try
            {
                // Refreshing MAX, MIN and OFF here keeps them in step with what is about to be
                // encoded.
                MAX[Index] = (double)UpDown_PCH[Index].Maximum;                                         //析取配置最大值
                MIN[Index] = (double)UpDown_PCH[Index].Minimum;                                         //析取配置最小值
                OFF[Index] = (double)UpDown_PCH[Index].Value;                                           //析取配置当前值
                Dispensing_Position[Index] = (Int32)Math.Abs(OFF[Index]);                               //取绝对值保存
                // The magnitude stays in the low bits and bit 23 (0x800000) is set for zero and
                // positive values: 100 gives 0x800064, 0 gives 0x800000 and -100 gives 0x000064. A
                // magnitude of 0x800000 (8,388,608) or more already has bit 23 set, so only
                // smaller magnitudes keep the sign readable.
                if (OFF[Index] >= 0) { Dispensing_Position[Index] = ((Int32)Dispensing_Position[Index] | 0x800000); }         //取偏移量正负符号合入原值
                else { Dispensing_Position[Index] = (Dispensing_Position[Index] & 0x7FFFFF); }
            }
            catch (System.Exception ex)
            {
                // A stored 0 decodes through the first range of the reader as -0, which is 0, so a
                // failed channel reads back as zero.
                Dispensing_Position[Index] = 0;                //更新当前参数值到副本
            }
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜显示当前当量位置值
        /// ｜
        /// ⅰ不验证传入参数
        /// </summary>
        /// <param name="Index"></param>
        private void Display_Update_DispensingPosition_X4(Int32 Index)
        {
            try
            {
                // Indices 24–35 become UpDown_SCH[0..11], while the MAX, MIN, OFF and
                // Dispensing_Position slots keep the original index.
                Index = Index - 24;                                                                     //索引转换
                MAX[Index + 24] = (double)UpDown_SCH[Index].Maximum;                                    //析取配置最大值
                MIN[Index + 24] = (double)UpDown_SCH[Index].Minimum;                                    //析取配置最小值
                OFF[Index + 24] = (double)UpDown_SCH[Index].Value;                                      //析取配置当前值
                Dispensing_Position[Index + 24] = (Int32)Math.Abs(OFF[Index + 24]);                     //取绝对值保存
                // Same encoding as the PCH version: 5 gives 0x800005 and -5 gives 0x000005.
                if (OFF[Index + 24] >= 0) { Dispensing_Position[Index + 24] = ((Int32)Dispensing_Position[Index + 24] | 0x800000); }	//取偏移量正负符号合入原值
                else { Dispensing_Position[Index + 24] = (Dispensing_Position[Index + 24] & 0x7FFFFF); }
            }
            catch (System.Exception ex)
            {
                Index = Index - 24;											//索引转换
                Dispensing_Position[Index + 24] = 0;						//更新当前参数值到副本
            }
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜读取当前副本当量位置值
        /// ｜\n输入：\n0
        /// ｜\n返回：\n显示更改成功
        /// ａ验证索引是否小于24
        /// </summary>
        private void Display_Config_CopyRead_DispensingPosition(Int32 Index)
        {
            Double OFF;
            try
            {
                // The throw caught on the spot acts as an early return. Indices above 23 leave
                // every control untouched.
                if (Index > 23) { throw new Exception("system error 板卡\r"); }
            }
            catch (System.Exception ex)
            {
                return;
            }

            try
            {
                OFF = (Double)Dispensing_Position[Index];               //复制副本数值到显示值
                // This decodes the flag set by Display_Update_DispensingPosition. For example,
                // 0x800064 becomes 100. A value below 0x800000, which is how a negative entry is
                // stored, is restored as the negative of its magnitude.
                if ((OFF >= 0) && (OFF < 0x800000))
                {
                    UpDown_PCH[Index].Value = -(decimal)OFF;
                }
                else if ((OFF >= 0x800000) && (OFF <= 0xFFFFFF))             //判断当量值正负
                {
                    OFF = OFF - 0x800000;
                    // If the control throws on the assigned value, for example because it lies
                    // outside its Minimum..Maximum, the empty catch below leaves that control
                    // unchanged.
                    UpDown_PCH[Index].Value = (decimal)OFF;
                }
                else if ((OFF >= 0x1000000) && (OFF <= 0x17FFFFF))
                {
                    // The third range, 0x1000000 to 0x17FFFFF, is shifted down by 0x1000000, so
                    // 0x1000005 gives 5. A negative value, or one above 0x17FFFFF, matches no
                    // branch and the control keeps its value.
                    OFF = OFF - 0xFFFFFF - 1;
                    UpDown_PCH[Index].Value = (decimal)OFF;
                }
            }
            catch (System.Exception ex)
            {


            }
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜读取当前副本当量位置值
        /// ｜\n输入：\n0
        /// ｜\n返回：\n显示更改成功
        /// </summary>
        private void Display_Config_CopyRead_DispensingPosition_X4(Int32 Index)
        {
            try
            {
                Index = Index - 24;									//索引转换
                Double OFF = (Double)Dispensing_Position[Index + 24];		//复制副本数值到显示值
                // The same three-range decode is applied to UpDown_SCH[Index-24]. There is no
                // range check, so an index outside 24–35 throws and the empty catch swallows it.
                if ((OFF >= 0) && (OFF < 0x800000))
                { UpDown_SCH[Index].Value = -(decimal)OFF; }
                else if ((OFF >= 0x800000) && (OFF <= 0xFFFFFF))			//判断当量值正负
                { OFF = OFF - 0x800000; UpDown_SCH[Index].Value = (decimal)OFF; }
                else if ((OFF >= 0x1000000) && (OFF <= 0x17FFFFF))
                { OFF = OFF - 0xFFFFFF - 1; UpDown_SCH[Index].Value = (decimal)OFF; }
            }
            catch (System.Exception ex)
            {

            }
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜析取副本参数并初始化显示组件参数
        /// ｜
        /// </summary>
        private void Display_Config_CopyRead_Init()
        {
            //逐通道读取当量副本值到显示
            Display_Config_CopyRead_DispensingPosition(0);   //10K
            // This runs the same per-channel decode sequence as Display_Config_CopyRead.
            Display_Config_CopyRead_DispensingPosition(1);   //10K+10K
            Display_Config_CopyRead_DispensingPosition(2);   //20K
            Display_Config_CopyRead_DispensingPosition(3);   //20K+10K
            Display_Config_CopyRead_DispensingPosition(4);   //20K+20K
            Display_Config_CopyRead_DispensingPosition(5);   //30K
            Display_Config_CopyRead_DispensingPosition(6);   //30K+10K
            Display_Config_CopyRead_DispensingPosition(7);   //30K+20K
            Display_Config_CopyRead_DispensingPosition(8);   //40K
            Display_Config_CopyRead_DispensingPosition(9);   //40K+10K

            Display_Config_CopyRead_DispensingPosition(10);  //40K+20K
            Display_Config_CopyRead_DispensingPosition(11);  //40K+30K
            Display_Config_CopyRead_DispensingPosition(12);  //80K
            Display_Config_CopyRead_DispensingPosition(13);  //80K+10K
            Display_Config_CopyRead_DispensingPosition(14);  //80K+20K
            Display_Config_CopyRead_DispensingPosition(15);  //80K+30K
            Display_Config_CopyRead_DispensingPosition(16);  //170K
            Display_Config_CopyRead_DispensingPosition(17);  //170K+50K
            Display_Config_CopyRead_DispensingPosition(18);  //170K+100K
            Display_Config_CopyRead_DispensingPosition(19);  //170K+150K

            Display_Config_CopyRead_DispensingPosition(20);  //170K+200K
            Display_Config_CopyRead_DispensingPosition(21);  //170K+250K
            Display_Config_CopyRead_DispensingPosition(22);  //170K+300K
            Display_Config_CopyRead_DispensingPosition(23);  //170K+350K
        }
        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜析取副本参数并初始化显示组件参数
        /// ｜
        /// </summary>
        private void Display_Config_CopyRead_Init_X4()
        {
            //逐通道读取当量副本值到显示
            Display_Config_CopyRead_DispensingPosition_X4(24);   //170K+400K
            // This runs the same sequence as Display_Config_CopyRead_X4, covering channels 24–35.
            Display_Config_CopyRead_DispensingPosition_X4(25);   //170K+450K
            Display_Config_CopyRead_DispensingPosition_X4(26);   //170K+500K
            Display_Config_CopyRead_DispensingPosition_X4(27);   //170K+550K
            Display_Config_CopyRead_DispensingPosition_X4(28);   //170K+600K
            Display_Config_CopyRead_DispensingPosition_X4(29);   //170K+650K
            Display_Config_CopyRead_DispensingPosition_X4(30);   //170K+700K
            Display_Config_CopyRead_DispensingPosition_X4(31);   //170K+750K
            Display_Config_CopyRead_DispensingPosition_X4(32);   //170K+800K
            Display_Config_CopyRead_DispensingPosition_X4(33);   //170K+850K

            Display_Config_CopyRead_DispensingPosition_X4(34);   //170K+900K
            Display_Config_CopyRead_DispensingPosition_X4(35);   //170K+950K
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜读取显示值到副本
        /// ｜
        /// </summary>
        private void Display_Config_CopyRead_Init_1()
        {
            try
            {
                // The port selectors are disabled while Button_HardwareUpdate is checked, and
                // File_List is disabled while Button_SaveList is checked.
                SerialPort.Enabled = !Button_HardwareUpdate.Checked;        //更新硬件标识
                Back_SerialPort.Enabled = !Button_HardwareUpdate.Checked;   //更新硬件标识

                File_List.Enabled = !Button_SaveList.Checked;               //在保存时禁止切换列表文件名

                // This arms Send_WriteCOD: from here each call returns the next CmdList entry,
                // starting at index 0.
                Jump_mark = true;
                Jump_index = 0;

                // The two servo reads run after the cursor is armed. If either throws, the catch
                // clears Jump_mark, and Send_WriteCOD then returns empty strings.
                SoftServo_ServoTowardRead();
                SoftServo_ServoTACReadPar();
            }
            catch (System.Exception ex)
            {
                Jump_mark = false;
            }
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜析取显示配置并生成配置码
        /// ｜Ａ验证配置值合法性
        /// ｜Ｂ已验证写显示始终在连接机器中
        /// ｜Ｃ验证参数值是否全部写成功OK
        /// </summary>
        private bool Display_Config_WriteCODE(ref string FrontCODE, ref string TxData, out string Val, out string OK)
        {
            //开始读取面板参数值

            for (Int32 i = 0; i < 12; i++)
            {
                // Each Val already ends in "\r", so after the loop FrontCODE reads
                // "...00CH+...\r+01CH+...\r+...11CH+...\r".
                if (i > 0) { FrontCODE += "+"; }
                Display_Config_Read(i, out Val, out OK);
                FrontCODE += Val;
            }

            Boolean LastCondition;
            // Exact double equality is used. OFF[0..11] come from the reads just made and OFF[12]
            // from the next call, while OFF[13..23] keep whatever an earlier read or update
            // stored.
            if (OFF[2] == OFF[0] + OFF[1]) { LastCondition = true; }
            else { LastCondition = false; }

            // Only channel 12 of the upper range is appended here. It reads UpDown_SCH[0] and
            // stores OFF[12].
            Display_Config_Read_X4(12, out Val, out OK);
            FrontCODE += "+"; FrontCODE += Val;

            // 布尔表达式偏移量 = 数学表达式偏移量 + 数学表达式偏移量 ①
            Int64 UpdateParameters = 0;

            // Each step keeps UpdateParameters at 1 only if all earlier steps passed and its own
            // sum matches, so one failed equality forces every later step to 0. For example,
            // OFF[0]=10, OFF[1]=10 and OFF[2]=20 pass the first test.
            if (LastCondition && (OFF[5] == OFF[2] + OFF[3])) { UpdateParameters = 1; } else { UpdateParameters = 0; }
            if (UpdateParameters == 1 && (OFF[7] == OFF[5] + OFF[6])) { UpdateParameters = 1; } else { UpdateParameters = 0; }
            if (UpdateParameters == 1 && (OFF[8] == OFF[0] + OFF[1] + OFF[2])) { UpdateParameters = 1; } else { UpdateParameters = 0; }
            if (UpdateParameters == 1 && (OFF[9] == OFF[0] + OFF[1] + OFF[2] + OFF[3])) { UpdateParameters = 1; } else { UpdateParameters = 0; }
            if (UpdateParameters == 1 && (OFF[10] == OFF[0] + OFF[1] + OFF[2] + OFF[3] + OFF[4])) { UpdateParameters = 1; } else { UpdateParameters = 0; }
            if (UpdateParameters == 1 && (OFF[11] == OFF[0] + OFF[1] + OFF[2] + OFF[3] + OFF[4] + OFF[5])) { UpdateParameters = 1; } else { UpdateParameters = 0; }
            if (UpdateParameters == 1 && (OFF[13] == OFF[12] + OFF[2])) { UpdateParameters = 1; } else { UpdateParameters = 0; }
            if (UpdateParameters == 1 && (OFF[14] == OFF[12] + OFF[2] + OFF[5])) { UpdateParameters = 1; } else { UpdateParameters = 0; }
            if (UpdateParameters == 1 && (OFF[15] == OFF[12] + OFF[2] + OFF[5] + OFF[7])) { UpdateParameters = 1; } else { UpdateParameters = 0; }
            // The sum for OFF[16] includes OFF[0..5], OFF[7] and OFF[8] but not OFF[6]. OFF[17] is
            // not checked alone; it only appears as a term for OFF[18].
            if (UpdateParameters == 1 && (OFF[16] == OFF[0] + OFF[1] + OFF[2] + OFF[3] + OFF[4] + OFF[5] + OFF[7] + OFF[8])) { UpdateParameters = 1; } else { UpdateParameters = 0; }

            if (UpdateParameters == 1 && (OFF[18] == OFF[16] + OFF[17])) { UpdateParameters = 1; } else { UpdateParameters = 0; }
            // OFF[19] to OFF[23] must each exceed the previous value by OFF[6]. With OFF[18]=100
            // and OFF[6]=10 they must be 110, 120, 130, 140 and 150.
            if (UpdateParameters == 1 && (OFF[19] == OFF[18] + OFF[6])) { UpdateParameters = 1; } else { UpdateParameters = 0; }
            if (UpdateParameters == 1 && (OFF[20] == OFF[19] + OFF[6])) { UpdateParameters = 1; } else { UpdateParameters = 0; }
            if (UpdateParameters == 1 && (OFF[21] == OFF[20] + OFF[6])) { UpdateParameters = 1; } else { UpdateParameters = 0; }
            if (UpdateParameters == 1 && (OFF[22] == OFF[21] + OFF[6])) { UpdateParameters = 1; } else { UpdateParameters = 0; }
            if (UpdateParameters == 1 && (OFF[23] == OFF[22] + OFF[6])) { UpdateParameters = 1; } else { UpdateParameters = 0; }

            //生成需要向下位机写入的数值体
            TxData = ((Int32)HSB_SoftStart.Value).ToString("X2");           //生成软启动参数数值
            // The header is 34 characters long: SoftStart(2), BaudMode(2), BaudRate(6), ID(2),
            // TransmitMode(2), WriteMode(2) and three PWM fields of 6 each. Convert.ToInt32 throws
            // FormatException on empty or non-numeric text. Display_Config_SentOut calls this
            // method inside its try block.
            TxData += ((Int32)HSB_BaudMode.Value).ToString("X2");           //生成波特率自动检测参数数值
            // The first TxData assignment above uses '=' rather than '+=', so whatever TxData held
            // on entry is discarded. The default baud text "115200" becomes "01C200".
            TxData += Convert.ToInt32(Text_BaudRate.Text).ToString("X6");   //生成波特率参数数值
            // Text_ID "1" becomes "01". An ID above 255 yields three hex digits and shifts every
            // later field by one character.
            TxData += Convert.ToInt32(Text_ID.Text).ToString("X2");	        //生成站ID参数数值
            // The mode scroll bars have Maximum 29, so their values fit two hex digits (29 is
            // "1D").
            TxData += ((Int32)HSB_TransmitMode.Value).ToString("X2");       //生成批次写命令参数数值
            TxData += ((Int32)HSB_WriteMode.Value).ToString("X2");          //生成即时写命令参数数值
            // Text_PWM_Cycle allows three characters, so at most 999 ("0003E7"). The PWM min and
            // max boxes allow six, and 999999 is "0F423F", which still fits.
            TxData += Convert.ToInt32(Text_PWM_Cycle.Text).ToString("X6");  //生成PWM周期
            TxData += Convert.ToInt32(Text_PWM_Min.Text).ToString("X6");    //生成PWM最小值
            TxData += Convert.ToInt32(Text_PWM_Max.Text).ToString("X6");    //生成PWM最大值

            // Positions start at offset 34, six hex digits each. That layout holds while each
            // value stays within 0..0xFFFFFF; a negative Int32 formats as eight digits.
            TxData += Dispensing_Position[0].ToString("X6");                //20/04/10 10K量
            TxData += Dispensing_Position[1].ToString("X6");                //生成10K+10K当量
            TxData += Dispensing_Position[2].ToString("X6");                //生成20K当量
            TxData += Dispensing_Position[3].ToString("X6");                //生成20K+10K当量
            TxData += Dispensing_Position[4].ToString("X6");                //生成20K+20K当量
            TxData += Dispensing_Position[5].ToString("X6");                //生成30K当量
            TxData += Dispensing_Position[6].ToString("X6");                //生成30K+10K当量
            TxData += Dispensing_Position[7].ToString("X6");                //生成30K+20K当量
            TxData += Dispensing_Position[8].ToString("X6");                //生成40K当量
            TxData += Dispensing_Position[9].ToString("X6");                //生成40K+10K当量
            TxData += Dispensing_Position[10].ToString("X6");               //生成40K+20K当量
            TxData += Dispensing_Position[11].ToString("X6");               //生成40K+30K当量
            TxData += Dispensing_Position[12].ToString("X6");               //生成80K当量
            TxData += Dispensing_Position[13].ToString("X6");               //生成80K+10K当量
            TxData += Dispensing_Position[14].ToString("X6");               //生成80K+20K当量
            TxData += Dispensing_Position[15].ToString("X6");               //生成80K+30K当量
            TxData += Dispensing_Position[16].ToString("X6");               //生成170K
            TxData += Dispensing_Position[17].ToString("X6");               //生成170K+50K
            TxData += Dispensing_Position[18].ToString("X6");               //生成170K+100K当量
            TxData += Dispensing_Position[19].ToString("X6");               //生成170K+150K当量

            TxData += Dispensing_Position[20].ToString("X6");               //生成170K+200K当量
            TxData += Dispensing_Position[21].ToString("X6");               //生成170K+250K当量
            TxData += Dispensing_Position[22].ToString("X6");               //生成170K+300K当量
            TxData += Dispensing_Position[23].ToString("X6");               //生成170K+350K当量

            TxData += Dispensing_Position[24].ToString("X6");               //生成170K+400K当量
            TxData += Dispensing_Position[25].ToString("X6");               //生成170K+450K当量
            TxData += Dispensing_Position[26].ToString("X6");               //生成170K+500K当量
            TxData += Dispensing_Position[27].ToString("X6");               //生成170K+550K当量
            TxData += Dispensing_Position[28].ToString("X6");               //生成170K+600K当量
            TxData += Dispensing_Position[29].ToString("X6");               //生成170K+650K当量
            TxData += Dispensing_Position[30].ToString("X6");               //生成170K+700K当量
            TxData += Dispensing_Position[31].ToString("X6");               //生成170K+750K当量
            TxData += Dispensing_Position[32].ToString("X6");               //生成170K+800K当量
            TxData += Dispensing_Position[33].ToString("X6");               //生成170K+850K当量
            TxData += Dispensing_Position[34].ToString("X6");               //生成170K+900K当量
            TxData += Dispensing_Position[35].ToString("X6");               //生成170K+950K当量

            // FRU_Data[0..35] follow at offset 250, which is 34 + 36×6.
            TxData += FRU_Data[0].ToString("X6");               //6029 10K量
            TxData += FRU_Data[1].ToString("X6");               //生成10K+10K当量
            TxData += FRU_Data[2].ToString("X6");               //生成20K当量
            TxData += FRU_Data[3].ToString("X6");               //生成20K+10K当量
            TxData += FRU_Data[4].ToString("X6");               //生成20K+20K当量
            TxData += FRU_Data[5].ToString("X6");               //生成30K当量
            TxData += FRU_Data[6].ToString("X6");               //生成30K+10K当量
            TxData += FRU_Data[7].ToString("X6");               //生成30K+20K当量
            TxData += FRU_Data[8].ToString("X6");               //生成40K当量
            TxData += FRU_Data[9].ToString("X6");               //生成40K+10K当量
            TxData += FRU_Data[10].ToString("X6");               //生成40K+20K当量
            TxData += FRU_Data[11].ToString("X6");               //生成40K+30K当量
            TxData += FRU_Data[12].ToString("X6");               //生成80K当量
            TxData += FRU_Data[13].ToString("X6");               //生成80K+10K当量
            TxData += FRU_Data[14].ToString("X6");               //生成80K+20K当量
            TxData += FRU_Data[15].ToString("X6");               //生成80K+30K当量
            TxData += FRU_Data[16].ToString("X6");               //生成170K
            TxData += FRU_Data[17].ToString("X6");               //生成170K+50K
            TxData += FRU_Data[18].ToString("X6");               //生成170K+100K当量
            TxData += FRU_Data[19].ToString("X6");               //生成170K+150K当量

            TxData += FRU_Data[20].ToString("X6");               //生成170K+200K当量
            TxData += FRU_Data[21].ToString("X6");               //生成170K+250K当量
            TxData += FRU_Data[22].ToString("X6");               //生成170K+300K当量
            TxData += FRU_Data[23].ToString("X6");               //生成170K+350K当量

            TxData += FRU_Data[24].ToString("X6");               //生成170K+400K当量
            TxData += FRU_Data[25].ToString("X6");               //生成170K+450K当量
            TxData += FRU_Data[26].ToString("X6");               //生成170K+500K当量
            TxData += FRU_Data[27].ToString("X6");               //生成170K+550K当量
            TxData += FRU_Data[28].ToString("X6");               //生成170K+600K当量
            TxData += FRU_Data[29].ToString("X6");               //生成170K+650K当量
            TxData += FRU_Data[30].ToString("X6");               //生成170K+700K当量
            TxData += FRU_Data[31].ToString("X6");               //生成170K+750K当量
            TxData += FRU_Data[32].ToString("X6");               //生成170K+800K当量
            TxData += FRU_Data[33].ToString("X6");               //生成170K+850K当量
            TxData += FRU_Data[34].ToString("X6");               //生成170K+900K当量
            TxData += FRU_Data[35].ToString("X6");               //生成170K+950K当量
            
            // The last three fields read FRU_Data[997..999], so FRU_Data needs at least 1000
            // entries. With every field at its fixed width the string is 34 + 72×6 + 18 = 484
            // characters.
            TxData += FRU_Data[997].ToString("X6");               //生成CRC，20/01/15通过查表统一析取CRC校验值
            TxData += FRU_Data[998].ToString("X6");               //生成CRC，20/01/15通过查表统一析取CRC校验值
            TxData += FRU_Data[999].ToString("X6");               //生成CRC，20/01/15通过查表统一析取CRC校验值

            // The first 144 characters are the 34-character header plus the first 110 characters
            // of the position fields, wrapped by Device_List.SlaveReSlave with the "0029" code.
            string Str = "!" + Device_List.SlaveReSlave("0029", TxData.Substring(0, 144));                //生成键值对
            FrontCODE += "+!" + Device_List.SlaveReSlave("0029", TxData.Substring(0, 144));
	
			//20/06升级修改
			Str = "!" + Device_List.SlaveReSlave("03F4", TxData.Substring(134*2,6));   //20/06升级修改
            // 134*2 = 268 = 34 + 39×6, so these six characters are the FRU_Data[3] field.
            FrontCODE += "+!" + Device_List.SlaveReSlave("03F4", TxData.Substring(134 * 2, 6)); //20/06升级修改
			
			Str = "!" + Device_List.SlaveReSlave("00EE", TxData.Substring( 142*2 ));   //20/06升级修改
            // 142*2 = 284 and the substring runs to the end, which is 200 characters of the 484.
            FrontCODE += "+!" + Device_List.SlaveReSlave("00EE", TxData.Substring(142*2)); //20/06升级修改
            // Every completed path returns false, so Ctrl_Config_WriteCODE yields 0. A
            // FormatException from Convert.ToInt32 propagates to the caller instead.
            return false;
        }

        


        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜析取X8显示配置并生成配置码23.552K
        /// ｜Ａ验证X8配置参数校验
        /// ｜Ｂ获取副本数据的副本
        /// ｜Ｃ生成下发数据
        /// ｜ⅾ析取副本校验通过的可用可移动位置，生成X8指令体
        /// </summary>
        private void Display_Config_X4_WriteCODE(ref string FrontCODE, ref string TxData, out string Val, out string OK)
        {
            //开始读取面板参数值

            //0 10k @ 0
            Display_Config_Read_X4(12, out Val, out OK);
            // Each Read_X4 call for n reads UpDown_SCH[n-12] and refreshes MAX, MIN and OFF[n].
            // The leading '+' joins the entry onto whatever FrontCODE already holds.
            FrontCODE += "+" + Val;
            //1 10+50 @ 12
            Display_Config_Read_X4(13, out Val, out OK);
            FrontCODE += "+" + Val;
            //2 30+50 @ 13
            Display_Config_Read_X4(14, out Val, out OK);
            FrontCODE += "+" + Val;
            //3 50+50 @ 14
            Display_Config_Read_X4(15, out Val, out OK);
            FrontCODE += "+" + Val;
            //4 100+50 @ 15
            Display_Config_Read_X4(16, out Val, out OK);
            FrontCODE += "+" + Val;
            //5 200 @ 16
            Display_Config_Read_X4(17, out Val, out OK);
            FrontCODE += "+" + Val;
            //6 200+50 @ 17
            Display_Config_Read_X4(18, out Val, out OK);
            FrontCODE += "+" + Val;
            //7 300+50 @ 18
            Display_Config_Read_X4(19, out Val, out OK);
            FrontCODE += "+" + Val;
            //8 400 @ 19
            Display_Config_Read_X4(20, out Val, out OK);
            FrontCODE += "+" + Val;
            //9 500 @ 20
            Display_Config_Read_X4(21, out Val, out OK);
            FrontCODE += "+" + Val;
            //10 500+50 @ 21
            Display_Config_Read_X4(22, out Val, out OK);
            FrontCODE += "+" + Val;
            //11 900 @ 22
            Display_Config_Read_X4(23, out Val, out OK);
            FrontCODE += "+" + Val;
            //12 1250.50 @ 23
            Display_Config_Read_X4(24, out Val, out OK);
            // From n = 24 up, Read_X4 reads UpDown_SCH[12..23], which differs from the
            // UpDown_SCH[0..11] that Display_Update_DispensingPosition_X4 uses for the same
            // channel numbers.
            FrontCODE += "+" + Val;
            //13 1250+50 @ 24
            Display_Config_Read_X4(25, out Val, out OK);
            FrontCODE += "+" + Val;
            //14 1250+50 @ 25
            Display_Config_Read_X4(26, out Val, out OK);
            FrontCODE += "+" + Val;
            //15 1250+50 @ 26
            Display_Config_Read_X4(27, out Val, out OK);
            FrontCODE += "+" + Val;
            //16 1250+50 @ 27
            Display_Config_Read_X4(28, out Val, out OK);
            FrontCODE += "+" + Val;
            //17 1250+50 @ 28
            Display_Config_Read_X4(29, out Val, out OK);
            FrontCODE += "+" + Val;
            //18 1250+50 @ 29
            Display_Config_Read_X4(30, out Val, out OK);
            FrontCODE += "+" + Val;
            //19 1250+50 @ 30
            Display_Config_Read_X4(31, out Val, out OK);
            FrontCODE += "+" + Val;
            //20 1250+50 @ 31
            Display_Config_Read_X4(32, out Val, out OK);
            FrontCODE += "+" + Val;
            //21 1250+50 @ 32
            Display_Config_Read_X4(33, out Val, out OK);
            FrontCODE += "+" + Val;
            //22 1250+50 @ 33
            Display_Config_Read_X4(34, out Val, out OK);
            FrontCODE += "+" + Val;
            //23 1250+50 @ 34
            Display_Config_Read_X4(35, out Val, out OK);
            // After this last entry, the two loops append 48 six-digit fields,
            // Dispensing_Position[12..35] and then FRU_Data[12..35]. That adds 288 characters to
            // whatever TxData already holds, with nothing written to FrontCODE.
            FrontCODE += "+" + Val;

            //生成需要向下位机写入的数值体
            //|----------------------------------    /* 当量参数     */
            for (Int32 i = 0; i < 24; i++)
            { TxData += Dispensing_Position[i + 12].ToString("X6"); }   //生成当量体
            //|----------------------------------    /* 当量副本     */
            for (Int32 i = 0; i < 24; i++)
            { TxData += FRU_Data[i + 12].ToString("X6"); }              //生成副本体
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜素取速度指令配置参数表
        /// ｜解析传入参数
        /// </summary>
        private static void Display_SpeedClockPar_Check_Write_Update( Double Value, out string Val, out string OK)
        {
            // The branch depends only on the static Par field, not on Value. Value is rounded by
            // "F0": 12.6 gives "13". For "0x00", Val ignores Value while OK includes it, and
            // "0x06" and "0x09" produce the same "PO0" suffix.
            if( Par == "0x00" ) {Val = "SPDE000KQ0"; OK = "@WSPDE" + Value.ToString("F0") + "KQ0"; }
            else if (Par == "0x01" ) {Val = "SPDE" + Value.ToString("F0") + "KQ0"; OK = "@WSPDE" + Value.ToString("F0") + "KQ0"; }
            else if (Par == "0x02") {   Val = "SPDE" + Value.ToString("F0") + "TE0"; OK = "@WSPDE" + Value.ToString("F0") + "TE0"; }
            else if (Par == "0x03") {   Val = "SPDE" + Value.ToString("F0") + "TD0"; OK = "@WSPDE" + Value.ToString("F0") + "TD0"; }
            else if (Par == "0x04") {   Val = "SPDE" + Value.ToString("F0") + "KA0"; OK = "@WSPDE" + Value.ToString("F0") + "KA0"; }
            else if (Par == "0x05") {   Val = "SPDE" + Value.ToString("F0") + "KL0"; OK = "@WSPDE" + Value.ToString("F0") + "KL0"; }
            else if (Par == "0x06") {   Val = "SPDE" + Value.ToString("F0") + "PO0"; OK = "@WSPDE" + Value.ToString("F0") + "PO0"; }
            else if (Par == "0x07") {   Val = "SPDE" + Value.ToString("F0") + "DJ0"; OK = "@WSPDE" + Value.ToString("F0") + "DJ0"; }
            else if (Par == "0x08") {   Val = "SPDE" + Value.ToString("F0") + "GL0"; OK = "@WSPDE" + Value.ToString("F0") + "GL0"; }
            else if (Par == "0x09") {   Val = "SPDE" + Value.ToString("F0") + "PO0"; OK = "@WSPDE" + Value.ToString("F0") + "PO0"; }
            else                    {   Val = "SPDE" + Value.ToString("F0") + "KQ0"; OK = "@WSPDE" + Value.ToString("F0") + "KQ0"; }
        }

        #endregion


        #region 写显示方式

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜重写当量点CAN20.0-22.0
        /// ｜解析传入参数
        /// </summary>
        private string Display_WritePCH_CAN20(out string Val, out string OK)
        {
            // Display_Config_Read is called for Val and OK and to refresh OFF[20]. The returned
            // command is the fixed prefix plus the raw control value in hex: 100 gives
            // "...000064". No sign flag is merged, so -1 formats as eight digits, "FFFFFFFF".
            Display_Config_Read(20, out Val, out OK);                        //更新PCH20显示当量值
            return "@30802d1f9203f4" + ((Int32)UpDown_PCH[20].Value).ToString("X6");
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜重写当量点CAN21.0-23.0
        /// ｜解析传入参数
        /// </summary>
        private string Display_WritePCH_CAN21(out string Val, out string OK)
        {
            Display_Config_Read(21, out Val, out OK);                        //更新PCH21显示当量值
            // The prefixes for channels 20–23 differ only in the last hex digit, f4 to f7,
            // matching the channel order.
            return "@30802d1f9203f5" + ((Int32)UpDown_PCH[21].Value).ToString("X6");
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜重写当量点CAN22.0-24.0
        /// ｜解析传入参数
        /// </summary>
        private string Display_WritePCH_CAN22(out string Val, out string OK)
        {
            Display_Config_Read(22, out Val, out OK);                        //更新PCH22显示当量值
            return "@30802d1f9203f6" + ((Int32)UpDown_PCH[22].Value).ToString("X6");
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜重写当量点CAN23.0-25.0
        /// ｜解析传入参数
        /// </summary>
        private string Display_WritePCH_CAN23(out string Val, out string OK)
        {
            Display_Config_Read(23, out Val, out OK);                        //更新PCH23显示当量值
            return "@30802d1f9203f7" + ((Int32)UpDown_PCH[23].Value).ToString("X6");
        }

        #endregion


        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜下发整个配置
        /// ｜
        /// </summary>
        private void Display_Config_SentOut()
        {
            String TxData = null, Val = null, OK = null;
            // FrontCODE starts with a fixed header followed by the slave version string converted
            // by Device_List.MSZ_To_SZ. Display_Config_WriteCODE then appends every channel entry.
            String FrontCODE = "@YHF22-ZEB008#" + Device_List.MSZ_To_SZ(Device_List.SlaveVer);
            Boolean LastCondition = false;

            //发送
            try
            {
                LastCondition = Display_Config_WriteCODE(ref FrontCODE, ref TxData, out Val, out OK);
                //刷新主命令队列
                String pShell = "";
                // File_List.Text names the target file inside pFILE_PATH. It is captured before
                // the queue is built.
                pShell = File_List.Text;
                
                // The queue is built from FrontCODE and TxData and self-checked before the write.
                // The file is then written with Encoding.Default, the system ANSI code page, so
                // non-ASCII content depends on the machine's locale.
                CommandQue = Device_List.ShellQue_Gen_DownPar_Custom(FrontCODE, TxData);
                //写入文件前自检
                Device_List.CmdList_SelfCheck();
                //将新字符串写入文件
                System.IO.File.WriteAllLines(pFILE_PATH + pShell, Device_List.CmdList,Encoding.Default);
                //显示组件置项
                Text_Index.Text = "0";
            }
            catch (System.Exception ex)
            {
                // An exception thrown before WriteAllLines, such as a FormatException from an
                // empty baud or PWM box, leaves the list file untouched and only shows this
                // message.
                MessageBox.Show("列表同步失败！" + ex.Message);
            }
        }

        #endregion


        #region BUFFER方法
        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜发送指令收取回复
        /// ｜解析传入参数
        /// </summary>
        /// <param name="Cmd">发送指令体</param>
        /// <param name="BackRxData">输出匹配指令体</param>
        /// <param name="BackOK">输出匹配OK</param>
        /// <param name="RxBuffSize">接收缓存大小</param>
        /// <param name="IsTerminalMustMatchCmd">终端是否必须匹配指令体</param>
        /// <param name="IsTerminalMustMatchOK">终端是否必须匹配OK</param>
        /// <returns>是否匹配成功</returns>
        private Boolean Buffer_SendGet(string Cmd, ref string BackRxData, ref string BackOK, Int32 RxBuffSize, Boolean IsTerminalMustMatchCmd, Boolean IsTerminalMustMatchOK)
        {
            // 定义变量保存当前系统时间 
            DateTime Start;
            DateTime End;
            TimeSpan Outtime;
            //变量接收
            String RxData = null;
            Int32 RxDataSize = 0;

            //发送指令和输出OK
            SerialPort.Write(Cmd);
            // The clock starts after this sleep, so the timeout covers only the polling phase. The
            // total wait can reach Cmd_stoptime + Port_Out_time ms, plus one more Cmd_stoptime
            // after each chunk read.
            System.Threading.Thread.Sleep(Cmd_stoptime);
            Start = DateTime.Now;

            while (true)
            {
                //判断收取
                RxDataSize = SerialPort.BytesToRead;
                // The buffer is sized to BytesToRead on each pass. When that is zero nothing is
                // read, and the loop polls again straight away.
                Byte[] Ret = new Byte[RxDataSize];
                if (RxDataSize > 0)
                {
                    SerialPort.Read(Ret, 0, RxDataSize);
                    // ASCII decoding turns every byte above 0x7F into '?', so only ASCII replies
                    // can match BackOK.
                    string strTemp = System.Text.Encoding.ASCII.GetString(Ret);
                    RxData += strTemp;
                    // BackRxData changes only when bytes arrive. If the call times out with no
                    // reply, the caller's value stays.
                    BackRxData = RxData;

                    System.Threading.Thread.Sleep(Cmd_stoptime);
                    // With IsTerminalMustMatchOK false, the first chunk of any bytes counts as
                    // success even if it is incomplete. With it true, BackOK must be non-null,
                    // because String.Contains(null) throws. RxBuffSize and IsTerminalMustMatchCmd
                    // are not consulted.
                    if (IsTerminalMustMatchOK == true)
                    {
                        if (RxData.Contains(BackOK) == true) { return true; }
                    }
                    else
                    {
                        return true;
                    }
                }

                //判断接受超时
                End = DateTime.Now;
                Outtime = (End - Start);
                Int32 Mold = (Int32)Outtime.TotalMilliseconds;
                // Port_Out_time is in milliseconds. On timeout, Display_CommandCheck receives the
                // sent command before false is returned.
                if (Mold > Port_Out_time)
                {
                    Display_CommandCheck(Cmd);
                    return false;
                }
            }
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜发送指令收取回复
        /// ｜解析传入参数
        /// </summary>
        /// <param name="Cmd">发送指令体</param>
        /// <param name="BackRxData">输出匹配指令体</param>
        /// <param name="BackOK">输出匹配OK</param>
        /// <param name="RxBuffSize">接收缓存大小</param>
        /// <param name="IsTerminalMustMatchCmd">终端是否必须匹配指令体</param>
        /// <param name="IsTerminalMustMatchOK">终端是否必须匹配OK</param>
        /// <param name="Delay">延迟毫秒</param>
        /// <returns>是否匹配成功</returns>
        private Boolean Buffer_SendGet(string Cmd, ref string BackRxData, ref string BackOK, Int32 RxBuffSize, Boolean IsTerminalMustMatchCmd, Boolean IsTerminalMustMatchOK, Int32 Delay)
        {
            // 定义变量保存当前系统时间 
            DateTime Start;
            DateTime End;
            TimeSpan Outtime;
            //变量接收
            String RxData = null;
            Int32 RxDataSize = 0;

            //发送指令和输出OK
            SerialPort.Write(Cmd);
            // Same flow as the overload above, but the caller's Delay replaces Cmd_stoptime for
            // both the initial pause and the pause after each chunk.
            System.Threading.Thread.Sleep(Delay);
            Start = DateTime.Now;


            while (true)
            {
                //判断收取
                RxDataSize = SerialPort.BytesToRead;
                Byte[] Ret = new Byte[RxDataSize];
                if (RxDataSize > 0)
                {
                    SerialPort.Read(Ret, 0, RxDataSize);
                    string strTemp = System.Text.Encoding.ASCII.GetString(Ret);
                    RxData += strTemp;
                    BackRxData = RxData;

                    System.Threading.Thread.Sleep(Delay);
                    if (IsTerminalMustMatchOK == true)
                    {
                        if (RxData.Contains(BackOK) == true) { return true; }
                    }
                    else
                    {
                        return true;
                    }
                }

                //判断接受超时
                End = DateTime.Now;
                Outtime = (End - Start);
                Int32 Mold = (Int32)Outtime.TotalMilliseconds;
                // The timeout window here is still Port_Out_time, independent of Delay.
                if (Mold > Port_Out_time)
                {
                    Display_CommandCheck(Cmd);
                    return false;
                }
            }
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜发送指令收取回复
        /// ｜解析传入参数
        /// </summary>
        /// <param name="Cmd">发送指令体</param>
        /// <param name="BackRxData">输出匹配指令体</param>
        /// <param name="BackOK">输出匹配OK</param>
        /// <param name="RxBuffSize">接收缓存大小</param>
        /// <param name="IsTerminalMustMatchCmd">终端是否必须匹配指令体</param>
        /// <param name="IsTerminalMustMatchOK">终端是否必须匹配OK</param>
        /// <returns>是否匹配成功</returns>
        private Boolean Buffer_SendGet_String(string Cmd, ref string BackRxData, ref string BackOK, Int32 RxBuffSize, Boolean IsTerminalMustMatchCmd, Boolean IsTerminalMustMatchOK)
        {
            // 定义变量保存当前系统时间 
            DateTime Start;
            DateTime End;
            TimeSpan Outtime;
            //变量接收
            String RxData = null;
            Int32 RxDataSize = 0;

            //发送指令和输出OK
            SerialPort.Write(Cmd);
            System.Threading.Thread.Sleep(Cmd_stoptime);
            Start = DateTime.Now;

            while (true)
            {
                //判断收取
                RxDataSize = SerialPort.BytesToRead;
                Byte[] Ret = new Byte[RxDataSize];
                if (RxDataSize > 0)
                {
                    SerialPort.Read(Ret, 0, RxDataSize);
                    string strTemp = System.Text.Encoding.ASCII.GetString(Ret);
                    RxData += strTemp;
                    BackRxData = RxData;

                    System.Threading.Thread.Sleep(Cmd_stoptime);
                    // Completion requires an exact length. With RxBuffSize 10, chunks of 6 and
                    // then 4 return true. A single chunk that brings the total to 12 never equals
                    // 10, so the loop continues until the timeout. BackOK and both match flags are
                    // ignored.
                    if (RxData.Length == RxBuffSize)
                    {
                        return true;
                    }
                }

                //判断接受超时
                End = DateTime.Now;
                Outtime = (End - Start);
                Int32 Mold = (Int32)Outtime.TotalMilliseconds;
                if (Mold > Port_Out_time)
                {
                    Display_CommandCheck(Cmd);
                    return false;
                }
            }
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜发送指令收取回复
        /// ｜解析传入参数
        /// </summary>
        /// <param name="Cmd">发送指令体</param>
        /// <param name="BackRxData">输出匹配指令体</param>
        /// <param name="BackOK">输出匹配OK</param>
        /// <param name="RxBuffSize">接收缓存大小</param>
        /// <param name="IsTerminalMustMatchCmd">终端是否必须匹配指令体</param>
        /// <param name="IsTerminalMustMatchOK">终端是否必须匹配OK</param>
        /// <returns>是否匹配成功</returns>
        private Boolean Buffer_SendGet_X8(string Cmd, ref string BackRxData, ref string BackOK, Int32 RxBuffSize, Boolean IsTerminalMustMatchCmd, Boolean IsTerminalMustMatchOK)
        {
            // 定义变量保存当前系统时间 
            DateTime Start;
            DateTime End;
            TimeSpan Outtime;
            //变量接收
            String RxData = null;
            Int32 RxDataSize = 0;

            //发送指令和输出OK
            SerialPort.Write(Cmd);
            // The initial pause is eight times Cmd_stoptime, but the pause after each chunk stays
            // one Cmd_stoptime.
            System.Threading.Thread.Sleep(Cmd_stoptime * 8);				    //延时x8
            Start = DateTime.Now;

            while (true)
            {
                //判断收取
                RxDataSize = SerialPort.BytesToRead;
                Byte[] Ret = new Byte[RxDataSize];
                if (RxDataSize > 0)
                {
                    SerialPort.Read(Ret, 0, RxDataSize);
                    string strTemp = System.Text.Encoding.ASCII.GetString(Ret);
                    RxData += strTemp;
                    BackRxData = RxData;

                    System.Threading.Thread.Sleep(Cmd_stoptime);
                    if (IsTerminalMustMatchOK == true)
                    {
                        if (RxData.Contains(BackOK) == true) { return true; }
                    }
                    else
                    {
                        return true;
                    }
                }

                //判断接受超时
                End = DateTime.Now;
                Outtime = (End - Start);
                Int32 Mold = (Int32)Outtime.TotalMilliseconds;
                // Integer division comes first. A Port_Out_time of 1000 gives 125 × 11 = 1375 ms,
                // 1007 also gives 1375, and any value below 8 gives 0.
                if (Mold > ( (Port_Out_time / 8) * 11)) 				        //修改超时值原8固定，变为11
                {
                    Display_CommandCheck(Cmd);
                    return false;
                }
            }
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜发送指令收取回复
        /// ｜解析传入参数
        /// </summary>
        /// <param name="Cmd">发送指令体</param>
        /// <param name="BackRxData">输出匹配指令体</param>
        /// <param name="BackOK">输出匹配OK</param>
        /// <param name="RxBuffSize">接收缓存大小</param>
        /// <param name="IsTerminalMustMatchCmd">终端是否必须匹配指令体</param>
        /// <param name="IsTerminalMustMatchOK">终端是否必须匹配OK</param>
        /// <returns>是否匹配成功</returns>
        private Boolean Buffer_SendGet_X4(string Cmd, ref string BackRxData, ref string BackOK, Int32 RxBuffSize, Boolean IsTerminalMustMatchCmd, Boolean IsTerminalMustMatchOK)
        {
            // 定义变量保存当前系统时间 
            DateTime Start;
            DateTime End;
            TimeSpan Outtime;
            //变量接收
            String RxData = null;
            Int32 RxDataSize = 0;

            //发送指令和输出OK
            SerialPort.Write(Cmd);
            // The initial pause is four times Cmd_stoptime.
            System.Threading.Thread.Sleep(Cmd_stoptime * 4);					//延时x4
            Start = DateTime.Now;

            while (true)
            {
                //判断收取
                RxDataSize = SerialPort.BytesToRead;
                Byte[] Ret = new Byte[RxDataSize];
                if (RxDataSize > 0)
                {
                    SerialPort.Read(Ret, 0, RxDataSize);
                    string strTemp = System.Text.Encoding.ASCII.GetString(Ret);
                    RxData += strTemp;
                    BackRxData = RxData;

                    System.Threading.Thread.Sleep(Cmd_stoptime);
                    if (IsTerminalMustMatchOK == true)
                    {
                        if (RxData.Contains(BackOK) == true) { return true; }
                    }
                    else
                    {
                        return true;
                    }
                }

                //判断接受超时
                End = DateTime.Now;
                Outtime = (End - Start);
                Int32 Mold = (Int32)Outtime.TotalMilliseconds;
                // A Port_Out_time of 1000 gives 250 ms, a quarter of the plain variant's window,
                // measured after the longer initial pause.
                if (Mold > (Port_Out_time / 4))
                {
                    Display_CommandCheck(Cmd);
                    return false;
                }
            }
        }
        #endregion 
    }
}
