/*
 * Adds to the main form the handling of motion list files, list playback over the serial port,
 * hover hints and blinking list buttons. Motion files are plain-text .gf files in the program's
 * startup folder. File_List picks one to load into Text_List, and Button_Save writes Text_List
 * back under a name chosen in Dialog_2_CN. Playback walks Text_List line by line, turns each valid
 * line into a 54-byte packet written to com, then sleeps for that line's delay field. The timer
 * and hover handlers share focus state, and a focused list button stops blinking.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;
using System.IO;
using System.IO.Ports;

namespace ZenvoVel
{
    public partial class ManShow_RC1_CN : Form
    {
        // 位置数据合法范围：[PosMin , PosMax]
        private static byte PosMin = 0;
        /// <summary>
        /// PosMax equals StopValue (251), so the position range runs one past SubMax (250) to take
        /// in the stop value.
        /// </summary>
        private static byte PosMax = 251;

        // 单个数据合法范围：[SubMin , SubMax]
        private static byte SubMin = 1;
        private static byte SubMax = 250;

        // 停止位显示值
        private static byte StopValue = 251;

        // 中间位显示值
        private static byte MidValue = 125;

        // 波特率范围
        private static int BaudRateMin = 1200;
        private static int BaudRateMax = 115200;
        private static int BaudRateDefault = 115200;

        // 通讯ID范围
        private static byte IdMin = 0;
        /// <summary>
        /// IdMax equals EPID (126) and sits one below HPID (127).
        /// </summary>
        private static byte IdMax = 126;
        private static byte IdDefault = 1;

        // PWM周期范围
        private static byte PWMCycleMin = 5;
        private static byte PWMCycleMax = 250;
        private static byte PWMCycleDefault = 20;

        // 修改设备ID专用PID
        private static byte HPID = 127;

        // 扩展命令专用PID
        private static byte EPID = 126;

        // 扩展命令专用SPID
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

        // 写寄存器功能动作起始命令
        private static byte CMD_BEGIN_FIGURE = 191;
        private static byte CMD_BEGIN_CUNSTOM = 188;

        // 校正时钟指令
        private static byte CMD_CLOCK_CDN = 204;

        // 数据包帧头大小
        private static ushort HEAD = 65535;

        // 安装方向偏移量
        private static byte OFFSET_POS = 13;

        // 伸出一侧最小位置
        private static byte OFFSET_SUB = 37;

        // 读轮询帧的位数，为了对应五种控制，做成不等于零即可，除了读轮询
        private static byte BIT_READ = 1;

        // 与读轮询对应，写寄存器帧的位数，为了对应五种控制，做成等于零即可
        private static byte BIT_WRITE = 0;

        // 所有通讯数据字节
        private static byte ALL_BYTES = 67;

        // 显示列表及文件列表的显示、隐藏相关=======================================================================================

        private void File_List_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (File_List.Text != string.Empty) // 如果列表不为空尝试打开文件
            {
                // The selected entry's text is used unchanged as the file name under the startup
                // folder, and the plain-text load replaces the whole list.
                Text_List.LoadFile(Application.StartupPath + "\\" + File_List.Text, RichTextBoxStreamType.PlainText);
            }

            // The list is hidden even when the selection text is empty, so any selection change
            // closes it.
            File_List.Visible = false;// 一打开就立即隐藏文件列表
            Button_FileListClose.Visible = false;// 一打开文件或者隐藏文件列表就立即隐藏文件列表“×”按钮
        }

        private void Button_FileListClose_Click(object sender, EventArgs e) // 文件列表按钮“×”OnClick
        {
            File_List.Visible = false;
            Button_FileListClose.Visible = false;
        }

        private void Button_Save_Click(object sender, EventArgs e) // 保存按钮OnClick
        {
            File_List.Visible = false;// 隐藏打开功能文件列表
            Button_FileListClose.Visible = false;// 隐藏文件列表“×”按钮

            Dialog_2_CN Dlg_2 = new Dialog_2_CN(); // 执行打开窗口

            // The offset is taken from the form's current location, so the dialog follows wherever
            // the form has been moved.
            Dlg_2.StartPosition = FormStartPosition.Manual; // 设置对话框TopLeft为(X+454,Y+594)
            Dlg_2.Location = new Point(this.Location.X + 454, this.Location.Y + 594);

            // On Cancel the dialog is only released and nothing is written.
            if (Dlg_2.ShowDialog() == DialogResult.Cancel) // 如果没选择就退出，即取消文件选择的情况
            {
                Dlg_2.Close();
                Dlg_2.Dispose();
            }
            else  // 选择确认退出的情况
            {
                // The name is read before Close and Dispose tear the dialog down.
                string FileName = Dlg_2.FileName_List.Text;
                Dlg_2.Close();
                Dlg_2.Dispose();

                // An empty name writes nothing. Otherwise .gf is appended, so the name walk is
                // saved as walk.gf in the startup folder.
                if (FileName != string.Empty) // 确认打开索引列表，且文件名不为空
                {
                    // Removing any existing file of that name first means the save always replaces
                    // it.
                    File.Delete(Application.StartupPath + "\\" + FileName + ".gf"); // 检查文件是否存在，有则删除再创建。
                    Text_List.SaveFile(Application.StartupPath + "\\" + FileName + ".gf", RichTextBoxStreamType.PlainText);
                    // 保存到程序目录下，文件名通过FileName_List来选定，扩展名为.gf，文件的类型由RichTextBoxStreamType.PlainText参数决定。
                }
            }
        }

        // 执行动作-列表播放------------------------------------------------------------------------------------------------------------

        private void Button_Play_Click(object sender, EventArgs e)
        {
            if (Text_List.Text != string.Empty) // 如果动作列表控件不为空，既有动作可作
            {
                // One buffer is reused for every line, and each send writes all 54 bytes.
                byte[] TxCMD = new byte[54]; // 创建一个字节矩阵，长度=数据包总长度，为了循环发送数据时的占用的缓存总和最小。
                int i = 0, j = 0; // 用于循环的变量
                string Tmp; // 控件中单行的字符串
                string[] NameStr; // 单行字符串（以逗号分割）的数组

                for (i = 0; i < Text_List.Lines.Length; i++) // 列表中包含几行就执行几次收发发送序列，i为行号（从零开始）
                {
                    // Semicolons count as commas and spaces are dropped, so "1, 2; 3" becomes
                    // "1,2,3".
                    Tmp = Text_List.Lines[i].Replace(";", ",").Replace(" ", "");// 滤除分号和空格

                    Text_Index.Text = i.ToString(); // 当列表控件获得焦点，文本框索引滑动条做相应变化，一定要放在 Text_List.Text_Index.GetFirstCharIndexFromLine(i) 之前。
                    // Select only repaints the highlight when the box has focus. The Refresh calls
                    // force repaints because this loop blocks the UI thread until playback ends.
                    Text_List.Focus();
                    Text_List.Select(Text_List.GetFirstCharIndexFromLine(i), Text_List.Lines[i].Length); // 控件获得焦点（否则控件的选中位置刷新失败）变更选中位置，选中位置的依据起始索引、选中长度。
                    Text_Index.Refresh(); // 及时刷新文本框控件
                    Text_Delay.Refresh(); // 及时刷新文本框控件

                    // Exactly 54 commas means 55 fields: 54 packet bytes plus a trailing delay.
                    // Any other line is highlighted but skipped, with no send and no sleep.
                    if (Regex.Matches(Tmp, ",").Count == 54) // 如果该行数据个数正确
                    {
                        NameStr = Tmp.Split(new Char[] { ',' });// 从控件中读取，已用.Replace(";", ",")将分号替换为逗号。

                        for (j = 0; j < 54; j++)// 循环访问控件中的每一个数据项对已经取出的控件数据以256为模取余（防止越界发生异常）。
                        {
                            // Each field is parsed as Int16 and reduced mod 256, so 300 is sent as
                            // 44 and 255 stays 255.
                            TxCMD[j] = Convert.ToByte(Convert.ToInt16(NameStr[j]) % 256);
                        }

                        // Spins until the port's output buffer is empty, so this line's packet
                        // does not queue behind the previous one.
                        while (com.BytesToWrite != 0) { } // 等待发送缓存清空
                        // Only the exact mode text "0" sends the same packet three times back to
                        // back. Any other text sends it once.
                        if (Text_TransmitMode.Text == "0") // 如果传输模式为0，则连发三次
                        {
                            com.Write(TxCMD, 0, TxCMD.Length);
                            com.Write(TxCMD, 0, TxCMD.Length);
                            com.Write(TxCMD, 0, TxCMD.Length);
                        }
                        else
                        {// 否则只发送一次
                            com.Write(TxCMD, 0, TxCMD.Length);
                        }

                        // After the copy loop j is 54, so this reads the 55th field as
                        // milliseconds. A line ending in ";500" pauses 500 ms before the next line
                        // is processed.
                        Thread.Sleep(Convert.ToInt32(NameStr[j])); // 完成一组动作命令，延时数据保存在NameStr[j]中
                    }
                }
            }
        }

        // 变更提示消息与解释-----------------------------------------------------------------------------------------------------
        private void Button_Load_MouseHover(object sender, EventArgs e) // 鼠标放在Button_Load上
        {
            // Each hover handler puts a hint in Messages, and the matching leave handler clears it
            // to empty.
            Messages.Text = "将当前索引对应的动作代码载入滑动条";
        }

        private void Button_Load_MouseLeave(object sender, EventArgs e) // 鼠标离开Button_Load上
        {
            Messages.Text = "";// 清空文本
        }

        private void Button_Update_MouseHover(object sender, EventArgs e) // 鼠标放在Button_Update上
        {
            Messages.Text = "将滑动条的数据更新到当前索引对应的动作代码";
        }

        private void Button_Update_MouseLeave(object sender, EventArgs e) // 鼠标离开Button_Update上
        {
            Messages.Text = "";// 清空文本
        }

        private void Button_Add_MouseHover(object sender, EventArgs e) // 鼠标放在Button_Add上
        {
            Messages.Text = "在当前索引之后添加一组新的动作代码";
        }

        private void Button_Add_MouseLeave(object sender, EventArgs e) // 鼠标离开Button_Add上
        {
            Messages.Text = "";// 清空文本
        }

        private void Button_Delete_MouseHover(object sender, EventArgs e) // 鼠标放在Button_Delete上
        {
            Messages.Text = "删除当前索引对应的动作代码";
        }

        private void Button_Delete_MouseLeave(object sender, EventArgs e) // 鼠标离开Button_Delete上
        {
            Messages.Text = "";// 清空文本
        }

        private void Back_PWM_Min_MouseHover(object sender, EventArgs e) // 鼠标放在Back_PWM_Min上
        {
            // Both PWM limit boxes show the same hint.
            Messages.Text = "欲设置该参数，请在控制传输模式下，点击“发送”按钮（若为非即时写，请继续点击“执行”按钮）";
        }

        private void Back_PWM_Min_MouseLeave(object sender, EventArgs e) // 鼠标离开Back_PWM_Min上
        {
            Messages.Text = "";// 清空文本
        }

        private void Back_PWM_Max_MouseHover(object sender, EventArgs e) // 鼠标放在Back_PWM_Max上
        {
            Messages.Text = "欲设置该参数，请在控制传输模式下，点击“发送”按钮（若为非即时写，请继续点击“执行”按钮）";
        }

        private void Back_PWM_Max_MouseLeave(object sender, EventArgs e) // 鼠标离开Back_PWM_Max上
        {
            Messages.Text = "";// 清空文本
        }

        // 列表显示与隐藏按钮闪烁设置-------------------------------------------------------------------------------------------
        private void Timer_ListShowHide_Tick(object sender, EventArgs e)
        {
            // Each tick flips a button's image between none and its resource, which makes it
            // blink. A focused button is left as it is, so the hover handlers that focus it freeze
            // the blinking.
            if (!this.Button_ListShow.Focused)
            {
                if (this.Button_ListShow.Image != null)
                {
                    this.Button_ListShow.Image = null;
                }
                else
                {
                    this.Button_ListShow.Image = global::ZenvoVel.Properties.Resources.Button_ListShow;
                }
            }
            if (!this.Button_ListHide.Focused)
            {
                if (this.Button_ListHide.Image != null)
                {
                    this.Button_ListHide.Image = null;
                }
                else
                {
                    this.Button_ListHide.Image = global::ZenvoVel.Properties.Resources.Button_ListHide;
                }
            }
        }

        private void Button_ListShow_MouseHover(object sender, EventArgs e)
        {
            // Focus stops the timer toggling this button, and setting the image keeps it frozen in
            // the shown state rather than blank.
            this.Button_ListShow.Focus();
            this.Button_ListShow.Image = global::ZenvoVel.Properties.Resources.Button_ListShow;
        }

        private void Button_ListShow_MouseLeave(object sender, EventArgs e)
        {
            // Moving focus to Messages releases the button, so the next ticks resume blinking it.
            this.Messages.Focus();
        }

        private void Button_ListHide_MouseHover(object sender, EventArgs e)
        {
            this.Button_ListHide.Focus();
            this.Button_ListHide.Image = global::ZenvoVel.Properties.Resources.Button_ListHide;
        }

        private void Button_ListHide_MouseLeave(object sender, EventArgs e)
        {
            this.Messages.Focus();
        }
        // 格式化延时数据--------------------------------------------------------------------------------------------------------
        private void Text_Delay_TextChanged(object sender, EventArgs e) // 延时数据格式化，不为数字时强制赋值
        {
            // Any text the shared regex rejects is replaced by 1000. Assigning Text raises
            // TextChanged again, which then checks the new value.
            if (!regex.IsMatch(Text_Delay.Text)) // 判断是否为数字
            {
                Text_Delay.Text = Convert.ToString(1000); // 若Text_Delay不为数字，强制赋值1000
            }
        }

    }
}
