/*
 * Holds the static limits, defaults and fixed byte values for this form's serial settings, device
 * IDs and message fields, shared with the other parts of the partial class.
 */
using System.IO.Ports;
using System.Windows.Forms;

namespace ZenvoVel
{
    public partial class Booster_B36V2A5_CN : Form
    {
        /// <summary>
        /// Baud rates run from 1200 to 115200, and the default equals the maximum.
        /// </summary>
        private static int BaudRateMin = 1200;
        private static int BaudRateMax = 115200;
        private static int BaudRateDefault = 115200;

        private static byte IdMin = 0;
        /// <summary>
        /// IdMax is 126, the same value as EPID.
        /// </summary>
        private static byte IdMax = 126;
        private static byte IdDefault = 1;

        /// <summary>
        /// HPID, at 127, lies above the ID range.
        /// </summary>
        private static byte HPID = 127;
        private static byte EPID = 126;

        /// <summary>
        /// The SPID values count down by one from 125 to 116, with no gaps.
        /// </summary>
        private static byte SPID_FC = 125;
        private static byte SPID_EE = 124;
        private static byte SPID_RS = 123;
        private static byte SPID_EC = 122;
        private static byte SPID_CE = 121;
        private static byte SPID_AE = 120;
        private static byte SPID_AC = 119;
        private static byte SPID_DC = 118;
        private static byte SPID_DM = 117;
        private static byte SPID_BB = 116;

        private static byte TMP_MAX = 100;

        private static byte VOLTAGE_MIN = 30;
        private static byte VOLTAGE_MAX = 190;

        private static byte VELOCITY_STOP_LC = 125;
        private static byte VELOCITY_BREAK = 251;
        private static byte VELOCITY_COAST = 252;

        /// <summary>
        /// Acceleration, deceleration and timeout values share one range, 1 to 250.
        /// </summary>
        private static byte ACC_DEC_MIN = 1;
        private static byte ACC_DEC_MAX = 250;

        private static byte TIMEOUT_MIN = 1;
        private static byte TIMEOUT_MAX = 250;

        private static byte CMD_DEAD_TIME_ADD = 218;
        private static byte CMD_DEAD_TIME_DEC = 221;

        /// <summary>
        /// HEAD fills both bytes of the ushort with 0xFF.
        /// </summary>
        private static ushort HEAD = 0xFFFF;
        private static byte BIT_READ = 1;
        private static byte BIT_WRITE = 0;
        private static byte ALL_BYTES = 38;
    }
}
