/*
 * Holds the form's numeric limits, defaults, identifier codes, command bytes and layout values as
 * static fields of the partial form class, so other parts of the class can share one set of
 * numbers.
 */
using System.IO.Ports;
using System.Windows.Forms;

namespace ZenvoVel
{
    public partial class SoftServo_B24CH_CN : System.Windows.Forms.Form
    {
        /// <summary>
        /// Position range runs from 0 to 251, and its top value equals StopValue, so 251 sits at
        /// the upper edge of that range.
        /// </summary>
        private static byte    PosMin          =   0       ;
        private static byte    PosMax          =   251     ;
        /// <summary>
        /// The sub range of 1 to 250 lies inside the position range, one step in from each end.
        /// </summary>
        private static byte    SubMin          =   1       ;
        private static byte    SubMax          =   250     ;
        private static byte    StopValue       =   251     ;
        private static byte    MidValue        =   125     ;
        private static int     BaudRateMin     =   1200    ;
        private static int     BaudRateMax     =   115200  ;
        /// <summary>
        /// The default baud rate equals the maximum of 115200.
        /// </summary>
        private static int     BaudRateDefault =   115200  ;
        private static byte    IdMin           =   0       ;
        private static byte    IdMax           =   126     ;
        /// <summary>
        /// The default id of 1 lies inside the 0 to 126 id range.
        /// </summary>
        private static byte    IdDefault       =   1       ;
        private static byte    PWMCycleMin     =   5       ;
        private static byte    PWMCycleMax     =   250     ;
        /// <summary>
        /// The default PWM cycle of 20 lies inside the 5 to 250 range.
        /// </summary>
        private static byte    PWMCycleDefault =   20      ;
        /// <summary>
        /// HPID, at 127, is one above IdMax. EPID equals IdMax, and the SPID values from 116 to 125
        /// fall inside the id range.
        /// </summary>
        private static byte    HPID            =   127     ; //锟斤拷全匹锟斤拷锟斤拷锟絀D
        private static byte    EPID            =   126     ; //萁氏锟斤拷锟絀D
        private static byte    SPID_FC         =   125     ; //锟斤拷锟絘CK SPID锟较憋拷帽锟街硷拷锟斤拷
        private static byte    SPID_EE         =   124     ; //锟斤拷锟絘CK SPID
        private static byte    SPID_RS         =   123     ; //锟斤拷锟絘CK SPID
        private static byte    SPID_EC         =   122     ; //锟斤拷锟絘CK SPID
        private static byte    SPID_CE         =   121     ; //锟斤拷锟絘CK SPID
        private static byte    SPID_AE         =   120     ; //锟斤拷锟絘CK SPID
        private static byte    SPID_AC         =   119     ; //锟斤拷锟絘CK SPID锟斤拷锟絝eadback锟较憋拷帽锟街硷拷锟斤拷
        private static byte    SPID_DC         =   118     ; //锟斤拷锟絘CK SPID锟斤拷锟絝eadback锟较憋拷帽锟街硷拷锟斤拷
        private static byte    SPID_DM         =   117     ; //锟斤拷锟絘CK SPID锟?
        private static byte    SPID_BB         =   116     ; //锟斤拷锟絘CK SPID
        private static byte    CMD_BEGIN_FIGURE    =   0xBF    ;
        private static byte    CMD_BEGIN_CUNSTOM  =   0xBC    ;
        private static byte    CMD_CLOCK_CDN   =   0xCC    ;
        /// <summary>
        /// HEAD is a ushort, so it spans two bytes, each 0xff.
        /// </summary>
        private static ushort    HEAD            =   0xffff  ;   //帽锟阶号わ拷锟轿?
        private static byte    OFFSET_POS      =   13      ;   //位锟斤拷锟狡碉拷偏锟斤拷
        /// <summary>
        /// OFFSET_SUB is 24 past OFFSET_POS.
        /// </summary>
        private static byte    OFFSET_SUB      =   37      ;   //位锟斤拷锟狡碉拷偏锟斤拷
        /// <summary>
        /// The read and write flags differ only as 1 and 0.
        /// </summary>
        private static byte    BIT_READ        =   1       ;   //1.锟斤拷锟斤拷0.写锟酵ｏ拷8位锟叫碉拷[7]位
        private static byte    BIT_WRITE       =   0       ;   //1.锟斤拷锟斤拷0.写锟酵ｏ拷8位锟叫碉拷[7]位
        private static byte    ALL_BYTES       =   67      ;


    }

}
