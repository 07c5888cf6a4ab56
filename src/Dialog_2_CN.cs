/*
 * Prompts for a file name, listing the .gf files found directly in the application's startup
 * folder with their extension removed. As a name is typed or picked, the label warns when it
 * matches an existing entry. OK closes the dialog only when some text is entered, and
 * FileName_List is public so its text can be read afterwards.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ZenvoVel
{
    public partial class Dialog_2_CN : Form
    {
        public Dialog_2_CN()
        {
            InitializeComponent();
        }

        private void Dialog_2_Load(object sender, EventArgs e)
        {
            FileName_List.Items.Clear();
            string[] file = Directory.GetFiles( Application.StartupPath, "*.gf", SearchOption.TopDirectoryOnly );
            for (int i = 0; i < file.Length; i++)
            {
                FileInfo fi = new FileInfo(file[i]);
                // Dropping the last three characters removes ".gf", so "run1.gf" is listed as
                // "run1".
                FileName_List.Items.Add(fi.Name.Substring(0, fi.Name.Length - 3));
            }
            FileName_List.Focus();
        }

        //文件列表 点击时
        private void FileName_List_Click(object sender, EventArgs e)
        {
            // The list is rebuilt on every click, so files created while the dialog is open
            // appear.
            FileName_List.Items.Clear();
            string[] file = Directory.GetFiles(Application.StartupPath, "*.gf", SearchOption.TopDirectoryOnly);
            for (int i = 0; i < file.Length; i++)
            {
                FileInfo fi = new FileInfo(file[i]);
                FileName_List.Items.Add(fi.Name.Substring(0, fi.Name.Length - 3));
            }
        }

        //文件列表 发生变化时
        private void FileName_List_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FileName_List.Text == FileName_List.Items[FileName_List.SelectedIndex].ToString())
            {
                Back_FileName.Text = "该文件已存在，确定替换？";
            }
            else
            {
                Back_FileName.Text = "请输入文件名！";
            }
        }

        //文字列发生变化时
        private void FileName_List_TextChanged(object sender, EventArgs e)
        {
            // The text is matched both as typed and with ".gf" appended.
            if (FileName_List.Items.Contains(FileName_List.Text) || FileName_List.Items.Contains(FileName_List.Text + ".gf"))
            {
                Back_FileName.Text = "该文件已存在，确定替换？";
            }
            else
            {
                Back_FileName.Text = "请输入文件名！";
            }
        }

        //確認ボタンクリック時の処理
        private void Button_OK_Click(object sender, EventArgs e)
        {
            // With empty text no result is set, so the dialog stays open.
            if (FileName_List.Text != string.Empty)
            {
                DialogResult = DialogResult.OK;
            }
        }

        //キャンセルボタンクリック時の処理
        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
