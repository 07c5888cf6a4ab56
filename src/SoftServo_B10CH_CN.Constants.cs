/*
 * Static limits, defaults and fixed byte values shared by all parts of this partial form; they are
 * not const or readonly, so any part could reassign them.
 */
using System.Windows.Forms;

namespace ZenvoVel
{
    public partial class SoftServo_B10CH_CN : Form
    {
        static byte PosMin = 0;
        /// <summary>
        /// PosMax equals StopValue, and the SubMin to SubMax range sits one step inside the 0 to
        /// 251 span at each end.
        /// </summary>
        static byte PosMax = 251;
        static byte SubMin = 1;
        static byte SubMax = 250;

        static byte StopValue = 251;
        static byte MidValue = 125;

        static int BaudRateMin = 1200;
        static int BaudRateMax = 115200;
        static int BaudRateDefault = 115200;

        static byte IdMin = 0;
        static byte IdMax = 126;
        static byte IdDefault = 1;

        static byte PWMCycleMin = 5;
        static byte PWMCycleMax = 250;
        static byte PWMCycleDefault = 20;

        // base command value
        static byte HPID = 127;
        /// <summary>
        /// These base command values fall from 127 to 116 in steps of one, so each is distinct.
        /// </summary>
        static byte EPID = 126;

        static byte SPID_FC = 125;
        static byte SPID_EE = 124;
        static byte SPID_RS = 123;
        static byte SPID_EC = 122;
        static byte SPID_CE = 121;
        static byte SPID_AE = 120;
        static byte SPID_AC = 119;
        static byte SPID_DC = 118;
        static byte SPID_DM = 117;
        static byte SPID_BB = 116;

        static byte CMD_BEGIN_FIGURE = 0xbf;
        static byte CMD_BEGIN_CUNSTOM = 0xbc;
        static byte CMD_CLOCK_CDN = 0xcc;

        /// <summary>
        /// HEAD is a 16-bit value with every bit set.
        /// </summary>
        static ushort HEAD = 0xffff;
        static byte OFFSET_POS = 13;
        static byte OFFSET_SUB = 23;
        static byte BIT_READ = 0x01;
        static byte BIT_WRITE = 0x00;
        static byte ALL_BYTES = 39;
    }
}
