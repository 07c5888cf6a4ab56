/*
 * Confirmation dialog whose buttons only set DialogResult; on a form opened with ShowDialog, that
 * assignment closes it and returns OK or Cancel to the caller.
 */
using System;
using System.Windows.Forms;

namespace ZenvoVel
{
    public partial class Dialog_1_CN : Form
    {
        public Dialog_1_CN()
        {
            InitializeComponent();
        }

        //確認ボタンクリック時の処理
        private void Button_OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        //キャンセルボタンクリック時の処理
        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
