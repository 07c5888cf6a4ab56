/*
 * Sets the form's culture and window style, then exposes a thin public layer of Ctrl_ methods over
 * the private Display_ methods and Device_List. Most wrappers only forward their arguments: they
 * read single channel strings, copy the 24 PCH and 12 upper position values between the up-down
 * controls and the Dispensing_Position copy, build the configuration code and write it out.
 * Send_WriteCOD is the exception. Once Display_Config_CopyRead_Init_1 has set Jump_mark and reset
 * Jump_index to 0, each call returns the next Device_List.CmdList entry and advances that shared
 * cursor by one. While Jump_mark is false it returns String.Empty and ignores its argument.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices.ComTypes;


namespace ZenvoVel
{
    public partial class SoftServo_B24CH_CN : Form
    {
        #region 杂项
        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜设置Form100%运行在I18N_UK上
        /// ｜
        /// </summary>
        public SoftServo_B24CH_CN()
        {
            // Setting en-GB before InitializeComponent makes later ToString and Convert calls on
            // this thread use '.' as the decimal separator, whatever the Windows regional settings
            // are. That keeps strings such as the "F0" speed values and parsed text boxes
            // consistent.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
            InitializeComponent();
        }

        /// <summary>
        /// ｜---------------------------------------------------
        /// ｜窗口控制
        /// ｜
        /// </summary>
        #region 窗口控制
        //---------dll  WS-EX-COMPOSITED
        [DllImport("User32.dll")]
        public static extern int ReleaseCapture();

        ///导入'SendMessage'API
        ///且封装调用关闭窗体发送的信息
        [DllImport("User32.dll")]       //从DLL库（非托管资源）中导入方法，移动窗体
        public static extern int SendMessage( IntPtr hWnd, int wMsg, int wParam, int lParam );

        //窗口控制（OSI-028）
        #region WM_NCHITTEST
        protected override CreateParams CreateParams    //解决窗体缩放闪烁
        {
            get
            {
                // Starting from base.CreateParams keeps the style flags the Form already needs;
                // only the extended style is OR-ed in.
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED. It makes Windows paint the form and all its
                // child controls bottom-to-top in one double-buffered pass, so the dense grid of
                // labels and scroll bars does not flicker while it is resized.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        } 
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// 缩放比例
        /// </summary>
        private SizeF factorSzie = new SizeF((float)165F / 1280F, (float)572F / 716F);
        // 加工/校准前标记
        bool loadTestSiteFlag = false;
        //取得"windows 中事件的系统间隔时间"
        uint SysinteTime = Win32.GetDoubleClickTime() / 25;


        #region 父类SerialPort重载封装方法
        /// ｜---------------------------------------------------
        /// ｜清理串口缓冲区
        /// ｜
        public void Ctrl_ClearBuffer()
        {
            // Clearing goes through the SerialPort member used by the Buffer_SendGet methods, so
            // stale bytes left here would otherwise be read as part of the next reply.
            SerialPort.Clear(); 
        }
        #endregion


        #region 通用方法

        #region 配置码板卡所有动作&&int32按子项读写
        //　　速度设置系数/时钟
        public void Ctrl_SpeedClockPar_Read( Int32 PAR, out String Val, out String BackOK ) { Display_SpeedClockPar_Read( PAR, out Val, out BackOK ); }
        /// <summary>
        /// The Tooth variants forward to the same Display_SpeedClockPar_Read as the ClockPar
        /// variants, so the two names behave identically for the same argument.
        /// </summary>
        public void Ctrl_SpeedTooth_Read( Int32 PAR, out String Val, out String BackOK ) { Display_SpeedClockPar_Read( PAR, out Val, out BackOK ); }
        //速度参数速度表=设置速度系数/时钟
        public void Ctrl_SpeedClockPar_Read( String Str, out String Val, out String BackOK ) { Display_SpeedClockPar_Read( Str, out Val, out BackOK ); }
        public void Ctrl_SpeedTooth_Read( String Str, out String Val, out String BackOK ) { Display_SpeedClockPar_Read( Str, out Val, out BackOK ); }

        //速度参数表集中所有速度指令参数
        public void Ctrl_SpeedClockPar_Check_Write_Update(Double Value, out String Val, out String BackOK)
        {
            Display_SpeedClockPar_Check_Write_Update(Value, out Val, out BackOK);
        }

        //上面设置Par参数
        public void Ctrl_SpeedTooth_Check_Write_Update(Double Value, out String Val, out String BackOK)
        {
            // This wrapper, Ctrl_SpeedClockPar_Check_Write_Update and Ctrl_SpeedClockPar_Update
            // all reach Display_SpeedClockPar_Check_Write_Update. The suffix chosen there depends
            // on the static Par field, not on which wrapper is called.
            Display_SpeedClockPar_Check_Write_Update(Value, out Val, out BackOK);
        }

        //计算更新系数
        public void Ctrl_SpeedClockPar_Update(Double Value, out String Val, out String BackOK) { Display_SpeedClockPar_Check_Write_Update(Value, out Val, out BackOK); }     //上面设置Par参数
        /// ｜---------------------------------------------------

        //从文件加载配置
        public void Ctrl_Config_Index_Read( Int32 Index, out String Val, out String BackOK ) { Display_Config_Read( Index, out Val, out BackOK ); }
        /// <summary>
        /// Save encodes the current values of channels 0–23 into Dispensing_Position and Read
        /// decodes them back into the controls. Save then Read round-trips -100 through 0x000064.
        /// </summary>
        public void Ctrl_Config_Copy_Save() { Display_Config_CopySave(); }
        public void Ctrl_Config_Copy_Read() { Display_Config_CopyRead(); }
        //
        public void Ctrl_Config_Index_Read_X4( Int32 Index, out String Val, out String BackOK ) { Display_Config_Read_X4( Index, out Val, out BackOK ); }
        /// <summary>
        /// The X4 forms do the same for channels 24–35, which Display_Update_DispensingPosition_X4
        /// reads from UpDown_SCH[0..11].
        /// </summary>
        public void Ctrl_Config_Copy_Save_X4() { Display_Config_CopySave_X4(); }
        public void Ctrl_Config_Copy_Read_X4() { Display_Config_CopyRead_X4(); }
                                                                                    //
        public void Ctrl_Config_Copy_Read_Init() { Display_Config_CopyRead_Init(); }
        public void Ctrl_Config_Copy_Read_Init_X4() { Display_Config_CopyRead_Init_X4(); }
        //列表参数码值
        public void Ctrl_Config_ListParCODE_Read( String Str, out String Val, out String BackOK ) { Display_Config_ListParCODE_Read( Str, out Val, out BackOK ); }
        //对应副本的点位数值显示组件写数---->直接从配置码读取OSI-056
        public void Ctrl_Update_DispensingPosition( Int32 Index ) { Display_Update_DispensingPosition( Index ); }
        /// <summary>
        /// Index is passed through unchecked. The plain form expects 0–23 and the X4 form expects
        /// 24–35.
        /// </summary>
        public void Ctrl_Update_DispensingPosition_X4( Int32 Index ) { Display_Update_DispensingPosition_X4( Index ); }
        //对应上面的点位数值显示组件读数---->直接映射字符串到副本OSI-056
        public void Ctrl_Config_Copy_Read_DispensingPosition( Int32 Index ) { Display_Config_CopyRead_DispensingPosition( Index ); }
        public void Ctrl_Config_Copy_Read_DispensingPosition_X4( Int32 Index ) { Display_Config_CopyRead_DispensingPosition_X4( Index ); }
        //重写单独写
        public String Ctrl_WritePCH_CAN20( out String Val, out String BackOK ) {   return Display_WritePCH_CAN20( out Val, out BackOK );}
        /// <summary>
        /// Each CAN wrapper returns the command string built by its Display_ counterpart and also
        /// hands back Val and OK from Display_Config_Read.
        /// </summary>
        public String Ctrl_WritePCH_CAN21( out String Val, out String BackOK ) {   return Display_WritePCH_CAN21( out Val, out BackOK );}
        public String Ctrl_WritePCH_CAN22( out String Val, out String BackOK ) {   return Display_WritePCH_CAN22( out Val, out BackOK );}
        public String Ctrl_WritePCH_CAN23( out String Val, out String BackOK ) {   return Display_WritePCH_CAN23( out Val, out BackOK );}
        //下发整个配置
        public void Ctrl_Config_SentOut() { Display_Config_SentOut(); }			//加载pch
        public void Ctrl_Config_X4_SentOut() { Display_Config_X4_WriteCODE(ref TxCode,ref TxData,out TxData, out RxData); }			//俩参数TxCode,TxData--加载sch
        
        

        #region 21/01/23无需析取完整CTF配置
        //析取配置码
        public Int32 Ctrl_Config_WriteCODE(ref string FrontCODE, ref string TxData, out string Val, out string OK)
        { return Display_Config_WriteCODE(ref FrontCODE, ref TxData, out Val, out OK) == true ? 1 : 0; }
        //析取X8配置码
        public void Ctrl_Config_X4_WriteCODE(ref string FrontCODE, ref string TxData, out string Val, out string OK)
        { Display_Config_X4_WriteCODE(ref FrontCODE, ref TxData, out Val, out OK); }
        //生成地址XY
        public String Ctrl_SlaveReSlave(String Cmd, String Str) { return Device_List.SlaveReSlave(Cmd, Str); }
        //计算校验码
        public Int32 Ctrl_FixedCRC_Char(String CRCstr, String Str) { return Device_List.FixedCRC_Char(CRCstr, Str); }
        //下发整个配置
        public void Ctrl_Config_Apply(){Display_Config_SentOut();}
        #endregion


        //先析取指令体
        public String Send_WriteCOD(String T) { if(Jump_mark == false){ return (String.Empty); }else{Int32 nR = Jump_index;Jump_index++;return Device_List.CmdList[nR];} }
        #endregion
        #endregion

        #region Gicren协议拆解无需调用的非面向接口方法

        #region 重载报文生成方法封装协议&&
        //生成PC传输B协议
        public Int32 Gen_Protocol_CMD_B( Int32 BUS_TYPE, Int32 FLAG, Int32 CMD, String BufferGet, ref String Frame )
        {
            // Frame is ref here but out in Device_List.Gen_Protocol_CMD_B, so whatever the caller
            // passes in is ignored and replaced.
            return Device_List.Gen_Protocol_CMD_B( BUS_TYPE, FLAG, CMD, BufferGet, out Frame );
        }
        #endregion
        #endregion
    }
}
