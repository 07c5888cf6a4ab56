/*
 * Builds the form's window by running the designer's control setup once, during construction.
 */
namespace ZenvoVel
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.IO.Ports;

    public partial class Booster_B24V2A5_EN : System.Windows.Forms.Form
    {
        /// <summary>
        /// Controls and their event handlers exist only after InitializeComponent returns, so it
        /// must run before any control is used.
        /// </summary>
        public Booster_B24V2A5_EN()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
     }
}
