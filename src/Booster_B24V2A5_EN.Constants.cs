/*
 * Holds the fixed limits, defaults, reserved identifiers and command bytes that the partial form
 * class shares as static fields.
 */
using System.IO.Ports;
using System.Windows.Forms;

namespace ZenvoVel
{
    public partial class Booster_B24V2A5_EN : Form
    {
        // const variables
        static int BaudRateMin = 1200;
        static int BaudRateMax = 115200;
        static int BaudRateDefault = 115200;

        static byte IdMin = 0;
        /// <summary>
        /// IdMax equals EPID, so the id range 0 to 0x7E includes that value.
        /// </summary>
        static byte IdMax = 0x7E;
        static byte IdDefault = 1;

        /// <summary>
        /// These reserved identifiers step down by one, from 0x7F to 0x74.
        /// </summary>
        static byte HPID = 0x7F;
        static byte EPID = 0x7E;
        static byte SPID_FC = 0x7D;
        static byte SPID_EE = 0x7C;
        static byte SPID_RS = 0x7B;
        static byte SPID_EC = 0x7A;
        static byte SPID_CE = 0x79;
        static byte SPID_AE = 0x78;
        static byte SPID_AC = 0x77;
        static byte SPID_DC = 0x76;
        static byte SPID_DM = 0x75;
        static byte SPID_BB = 0x74;

        static byte TMP_MAX = 100;
        static byte VOLTAGE_MIN = 30;
        static byte VOLTAGE_MAX = 130;

        static byte VELOCITY_STOP_LC = 0x7D;
        static byte VELOCITY_BREAK = 0xFB;
        static byte VELOCITY_COAST = 0xFC;

        /// <summary>
        /// The acceleration/deceleration range and the timeout range both span 1 to 250.
        /// </summary>
        static byte ACC_DEC_MIN = 1;
        static byte ACC_DEC_MAX = 250;

        static byte TIMEOUT_MIN = 1;
        static byte TIMEOUT_MAX = 250;

        static byte CMD_DEAD_TIME_ADD = 0xDA;
        static byte CMD_DEAD_TIME_DEC = 0xDD;

        static ushort HEAD = 0xFFFF;
        static byte BIT_READ = 0x01;
        static byte BIT_WRITE = 0x00;
        /// <summary>
        /// Evaluates to 38, that is 26 plus 2 times 6.
        /// </summary>
        static byte ALL_BYTES = 26 + (2 * 6);
    }
}
