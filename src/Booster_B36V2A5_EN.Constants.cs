/*
 * Declares the limits, defaults, byte codes and small enumerations that the rest of this partial
 * form class draws on, with no methods of its own.
 */
using System.Windows.Forms;
using System.IO.Ports;


namespace ZenvoVel
{
	public partial class Booster_B36V2A5_EN : Form
	{

        // ------------------------------
        // PART 0: VARIABLE DECLARATION  
        // ------------------------------
        private static int BaudRateMin = 1200;
        /// <summary>
        /// Baud rates span 1200 to 115200, and the default sits at the top of that span.
        /// </summary>
        private static int BaudRateMax = 115200;
        private static int BaudRateDefault = 115200;

        /// <summary>
        /// IDs run from 0 to 126 inclusive, so 0x7F (127) below is the only code outside this
        /// range; 0x7E down to 0x74 fall inside it.
        /// </summary>
        private static byte IdMin = 0;
        private static byte IdMax = 126;
        private static byte IdDefault = 1 ;

        /// <summary>
        /// These twelve codes descend by one, from 0x7F to 0x74.
        /// </summary>
        private static byte HPID = 0x7F;
        private static byte EPID = 0x7E;
        private static byte SPID_FC = 0x7D;
        private static byte SPID_EE = 0x7C;
        private static byte SPID_RS = 0x7B;
        private static byte SPID_EC = 0x7A;
        private static byte SPID_CE = 0x79;
        private static byte SPID_AE = 0x78;
        private static byte SPID_AC = 0x77;
        private static byte SPID_DC = 0x76;
        private static byte SPID_DM = 0x75;
        private static byte SPID_BB = 0x74;

        private static byte TMP_MAX = 100;

        private static byte VOLTAGE_MIN = 30;
        private static byte VOLTAGE_MAX = 190;

        private static byte VELOCITY_STOP_LC = 0x7D;
        private static byte VELOCITY_BREAK = 0xFB;
        private static byte VELOCITY_COAST = 0xFC;

        /// <summary>
        /// 0x01 to 0xFA is 1 to 250 decimal, the same span used for timeouts.
        /// </summary>
        private static byte ACC_DEC_MIN = 0x01;
        private static byte ACC_DEC_MAX = 0xFA;

        private static byte TIMEOUT_MIN = 0x01;
        private static byte TIMEOUT_MAX = 0xFA;

        private static byte CMD_DEAD_TIME_ADD = 0xDA;
        private static byte CMD_DEAD_TIME_DEC = 0xDD;

        /// <summary>
        /// As a ushort, 0xFFFF is two 0xFF bytes.
        /// </summary>
        private static ushort HEAD = 0xFFFF;
        private static byte BIT_READ  = 1;
        private static byte BIT_WRITE = 0;
        private static byte ALL_BYTES = 38;

        private enum ErrorType { Sucess = 0x00, Failure = 0xFF }
        /// <summary>
        /// The byte base lets these values be cast straight to a single byte.
        /// </summary>
        private enum UserRegisterType : byte { CmdCont = 0x08, AutoStart = 0x0A, OverCurrent = 0x0B }
        private enum SwitchType : byte { OFF = 0x00, ON = 0x01 }
	}
}
