using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Resources;
using System.Windows.Forms;

namespace ZenvoVel
{
    public partial class SoftServo_B24CH_EN : System.Windows.Forms.Form
    {
        private static byte PosMin = 0x00;
        private static byte PosMax = 0xFB; //251
        private static byte SubMin = 0x01;
        private static byte SubMax = 0xFA; //250
        private static byte StopValue = 0xFB; //251
        private static byte MidValue = 0x7D; //125

        private static int BaudRateMin = 1200;
        private static int BaudRateMax = 115200;
        private static int BaudRateDefault = 115200;
        private static byte IdMin = 0x00;
        private static byte IdMax = 0x7E; //126
        private static byte IdDefault = 0x01;
        private static byte PWMCycleMin = 0x05;
        private static byte PWMCycleMax = 0xFA;
        private static byte PWMCycleDefault = 0x14;

        private static byte HPID = 0x7F; //127
        private static byte EPID = 0x7E; //126
        private static byte SPID_FC = 0x7D; //125
        private static byte SPID_EE = 0x7C; //124
        private static byte SPID_RS = 0x7B; //123
        private static byte SPID_EC = 0x7A; //122
        private static byte SPID_CE = 0x79; //121
        private static byte SPID_AE = 0x78; //120
        private static byte SPID_AC = 0x77; //119
        private static byte SPID_DC = 0x76; //118
        private static byte SPID_DM = 0x75; //117
        private static byte SPID_BB = 0x74; //116

        private static byte CMD_BEGIN_FIGURE = 0xBF;
        private static byte CMD_BEGIN_CUNSTOM = 0xBC;
        private static byte CMD_CLOCK_CDN = 0xCC;

        private static ushort HEAD = 0xFFFF;
        private static byte OFFSET_POS = 0x0D;
        private static byte OFFSET_SUB = 0x25;
        private static byte BIT_READ = 0x01;
        private static byte BIT_WRITE = 0x00;
        private static byte ALL_BYTES = 0x43;
    }

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new HomeForm());
        }
    }
}

namespace ZenvoVel.Properties
{
    // These classes are normally auto-generated from the .resx file
    // via ResGen/MSBuild dependency.

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenvoVel.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap banner
        {
            get
            {
                object obj = ResourceManager.GetObject("banner", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_BLC_0
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_BLC_0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_BLC_1
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_BLC_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_BLC_2
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_BLC_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_BLC_3
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_BLC_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_BLC_Stop
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_BLC_Stop", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_BRC_0
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_BRC_0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_BRC_1
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_BRC_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_BRC_2
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_BRC_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_BRC_3
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_BRC_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_BRC_Stop
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_BRC_Stop", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_SLC_0
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_SLC_0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_SLC_1
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_SLC_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_SLC_2
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_SLC_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_SLC_3
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_SLC_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_SLC_Stop
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_SLC_Stop", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_SRC_0
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_SRC_0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_SRC_1
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_SRC_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_SRC_2
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_SRC_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_SRC_3
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_SRC_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Booster_BxxV2A5_SRC_Stop
        {
            get
            {
                object obj = ResourceManager.GetObject("Booster_BxxV2A5_SRC_Stop", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap BoosterB24V2A5_banner
        {
            get
            {
                object obj = ResourceManager.GetObject("BoosterB24V2A5_banner", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap BoosterB36V2A5_banner
        {
            get
            {
                object obj = ResourceManager.GetObject("BoosterB36V2A5_banner", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Button_FileListClose
        {
            get
            {
                object obj = ResourceManager.GetObject("Button_FileListClose", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Button_ListHide
        {
            get
            {
                object obj = ResourceManager.GetObject("Button_ListHide", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Button_ListShow
        {
            get
            {
                object obj = ResourceManager.GetObject("Button_ListShow", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap close_button
        {
            get
            {
                object obj = ResourceManager.GetObject("close_button", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap enter_button
        {
            get
            {
                object obj = ResourceManager.GetObject("enter_button", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap home
        {
            get
            {
                object obj = ResourceManager.GetObject("home", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Introduction_Booster_B24V2A5
        {
            get
            {
                object obj = ResourceManager.GetObject("Introduction_Booster_B24V2A5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap logo
        {
            get
            {
                object obj = ResourceManager.GetObject("logo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ManShowRC1_banner
        {
            get
            {
                object obj = ResourceManager.GetObject("ManShowRC1_banner", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap minimize_button
        {
            get
            {
                object obj = ResourceManager.GetObject("minimize_button", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap return_button
        {
            get
            {
                object obj = ResourceManager.GetObject("return_button", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.IO.UnmanagedMemoryStream SlipSound
        {
            get
            {
                return ResourceManager.GetStream("SlipSound", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap SoftServoB10CH_banner
        {
            get
            {
                object obj = ResourceManager.GetObject("SoftServoB10CH_banner", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SoftServoB24CH_banner
        {
            get
            {
                object obj = ResourceManager.GetObject("SoftServoB24CH_banner", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.IO.UnmanagedMemoryStream WarnSound
        {
            get
            {
                return ResourceManager.GetStream("WarnSound", resourceCulture);
            }
        }
    }
}
