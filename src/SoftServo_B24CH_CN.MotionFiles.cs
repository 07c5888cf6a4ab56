/*
 * Edits and plays a list of numeric lines held in Text_List, where each line is one frame of
 * comma- or semicolon-separated fields. The buttons load the caret's line into the 48 channel
 * boxes, and replace, insert or delete the line at the number in Text_Index. They also open and
 * save the list as plain-text .gf files in the startup folder, and send each line out through the
 * serial port com. Update and Add write the text returned by AddMotion, while Load and Play accept
 * only lines with exactly 54 commas, using field 54 as a delay. Text_Index is shared state: the
 * editing buttons read it as their target, and Play overwrites it with the line being sent. Hover
 * handlers put hints into Messages, and a timer blinks the two list buttons.
 */
using System;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;

using ZenvoVel.Properties;

namespace ZenvoVel
{
    public partial class SoftServo_B24CH_CN : Form
    {
        /// <summary>
        /// Works on the line holding the caret, not the one named by Text_Index.
        /// </summary>
        private void Button_Load_Click(object sender, EventArgs e)
        {
            if (Text_List.Text != string.Empty)
            {
                string EndList;

                string[] Elements;

                // Turning ';' into ',' and removing spaces lets "1; 2" and "1,2" parse the same.
                EndList = Text_List.Lines[Text_List.GetLineFromCharIndex(Text_List.SelectionStart)].Replace(";", ",").Replace(" ", "");
                // Exactly 54 commas means 55 fields, indexed 0 to 54. Any other count, including a
                // blank line, reports failure and leaves every box unchanged.
                if (Regex.Matches(EndList, ",").Count == 54)
                {
                    Elements = EndList.Split(new Char[] { ',' });
                    IsLoad = 0;
                    // The comparisons must run before the assignments below, or every box would
                    // already match.
                    if (Text_PCH1.Text != Elements[5]) IsLoad++;
                    if (Text_PCH2.Text != Elements[6]) IsLoad++;
                    if (Text_PCH3.Text != Elements[7]) IsLoad++;
                    if (Text_PCH4.Text != Elements[8]) IsLoad++;
                    if (Text_PCH5.Text != Elements[9]) IsLoad++;
                    if (Text_PCH6.Text != Elements[10]) IsLoad++;
                    if (Text_PCH7.Text != Elements[11]) IsLoad++;
                    if (Text_PCH8.Text != Elements[12]) IsLoad++;
                    if (Text_PCH9.Text != Elements[13]) IsLoad++;
                    if (Text_PCH10.Text != Elements[14]) IsLoad++;
                    if (Text_PCH11.Text != Elements[15]) IsLoad++;
                    if (Text_PCH12.Text != Elements[16]) IsLoad++;
                    if (Text_PCH13.Text != Elements[17]) IsLoad++;
                    if (Text_PCH14.Text != Elements[18]) IsLoad++;
                    if (Text_PCH15.Text != Elements[19]) IsLoad++;
                    if (Text_PCH16.Text != Elements[20]) IsLoad++;
                    if (Text_PCH17.Text != Elements[21]) IsLoad++;
                    if (Text_PCH18.Text != Elements[22]) IsLoad++;
                    if (Text_PCH19.Text != Elements[23]) IsLoad++;
                    if (Text_PCH20.Text != Elements[24]) IsLoad++;
                    if (Text_PCH21.Text != Elements[25]) IsLoad++;
                    if (Text_PCH22.Text != Elements[26]) IsLoad++;
                    if (Text_PCH23.Text != Elements[27]) IsLoad++;
                    if (Text_PCH24.Text != Elements[28]) IsLoad++;
                    if (Text_SCH1.Text != Elements[29]) IsLoad++;
                    if (Text_SCH2.Text != Elements[30]) IsLoad++;
                    if (Text_SCH3.Text != Elements[31]) IsLoad++;
                    if (Text_SCH4.Text != Elements[32]) IsLoad++;
                    if (Text_SCH5.Text != Elements[33]) IsLoad++;
                    if (Text_SCH6.Text != Elements[34]) IsLoad++;
                    if (Text_SCH7.Text != Elements[35]) IsLoad++;
                    if (Text_SCH8.Text != Elements[36]) IsLoad++;
                    if (Text_SCH9.Text != Elements[37]) IsLoad++;
                    if (Text_SCH10.Text != Elements[38]) IsLoad++;
                    if (Text_SCH11.Text != Elements[39]) IsLoad++;
                    if (Text_SCH12.Text != Elements[40]) IsLoad++;
                    if (Text_SCH13.Text != Elements[41]) IsLoad++;
                    if (Text_SCH14.Text != Elements[42]) IsLoad++;
                    if (Text_SCH15.Text != Elements[43]) IsLoad++;
                    if (Text_SCH16.Text != Elements[44]) IsLoad++;
                    if (Text_SCH17.Text != Elements[45]) IsLoad++;
                    if (Text_SCH18.Text != Elements[46]) IsLoad++;
                    if (Text_SCH19.Text != Elements[47]) IsLoad++;
                    if (Text_SCH20.Text != Elements[48]) IsLoad++;
                    if (Text_SCH21.Text != Elements[49]) IsLoad++;
                    if (Text_SCH22.Text != Elements[50]) IsLoad++;
                    if (Text_SCH23.Text != Elements[51]) IsLoad++;
                    if (Text_SCH24.Text != Elements[52]) IsLoad++;
                    // IsLoad ends as the number of differing boxes minus one when that number is
                    // nonzero. For example, 3 differing boxes give 2, while 1 or 0 give 0.
                    if (IsLoad != 0) IsLoad--;
                    // Field 2 is shifted right one bit, so "10" and "11" both show 5.
                    // Convert.ToUInt16 throws on text that is not a whole number from 0 to 65535.
                    Text_ID.Text = (Convert.ToUInt16(Elements[2]) >> 1).ToString();
                    // Fields 5–28 fill PCH1–24 and fields 29–52 fill SCH1–24, the same mapping
                    // compared above.
                    Text_PCH1.Text = Elements[5];
                    Text_PCH2.Text = Elements[6];
                    Text_PCH3.Text = Elements[7];
                    Text_PCH4.Text = Elements[8];
                    Text_PCH5.Text = Elements[9];
                    Text_PCH6.Text = Elements[10];
                    Text_PCH7.Text = Elements[11];
                    Text_PCH8.Text = Elements[12];
                    Text_PCH9.Text = Elements[13];
                    Text_PCH10.Text = Elements[14];
                    Text_PCH11.Text = Elements[15];
                    Text_PCH12.Text = Elements[16];
                    Text_PCH13.Text = Elements[17];
                    Text_PCH14.Text = Elements[18];
                    Text_PCH15.Text = Elements[19];
                    Text_PCH16.Text = Elements[20];
                    Text_PCH17.Text = Elements[21];
                    Text_PCH18.Text = Elements[22];
                    Text_PCH19.Text = Elements[23];
                    Text_PCH20.Text = Elements[24];
                    Text_PCH21.Text = Elements[25];
                    Text_PCH22.Text = Elements[26];
                    Text_PCH23.Text = Elements[27];
                    Text_PCH24.Text = Elements[28];
                    Text_SCH1.Text = Elements[29];
                    Text_SCH2.Text = Elements[30];
                    Text_SCH3.Text = Elements[31];
                    Text_SCH4.Text = Elements[32];
                    Text_SCH5.Text = Elements[33];
                    Text_SCH6.Text = Elements[34];
                    Text_SCH7.Text = Elements[35];
                    Text_SCH8.Text = Elements[36];
                    Text_SCH9.Text = Elements[37];
                    Text_SCH10.Text = Elements[38];
                    Text_SCH11.Text = Elements[39];
                    Text_SCH12.Text = Elements[40];
                    Text_SCH13.Text = Elements[41];
                    Text_SCH14.Text = Elements[42];
                    Text_SCH15.Text = Elements[43];
                    Text_SCH16.Text = Elements[44];
                    Text_SCH17.Text = Elements[45];
                    Text_SCH18.Text = Elements[46];
                    Text_SCH19.Text = Elements[47];
                    Text_SCH20.Text = Elements[48];
                    Text_SCH21.Text = Elements[49];
                    Text_SCH22.Text = Elements[50];
                    Text_SCH23.Text = Elements[51];
                    Text_SCH24.Text = Elements[52];
                    // Field 54 is also the value Play sleeps on after sending this line.
                    Text_Delay.Text = Elements[54];
                    Messages.Text = "载入成功";
                }
                else
                {
                    Messages.Text = "载入失败";
                }
            }
            else
            {
                Messages.Text = "载入失败";
            }
        }

        private void Button_Update_Click(object sender, EventArgs e)
        {
            string[] Elements;
            string TempList;
            int i;
            if (Text_List.Text != string.Empty)
            {
                // Removing '\r' and turning '\n' into '@' splits the text into lines whether they
                // end in CRLF or LF.
                Elements = Text_List.Text.Replace("\r", "").Replace("\n", "@").Split(new Char[] { '@' });
                TempList = string.Empty;
                for (i = 0; i < Elements.Length; i++)
                {
                    // Text_Index is parsed on every pass, and non-numeric text throws
                    // FormatException. An index outside 0 to count-1 replaces nothing, yet success
                    // is still shown.
                    if (i == Convert.ToInt32(Text_Index.Text))
                    {
                        // Only the last line goes without a CRLF, so the rebuilt text gains no
                        // empty trailing line.
                        TempList = TempList + AddMotion() + ((i == Elements.Length - 1) ? "" : "\r\n");
                    }
                    else
                        TempList = TempList + Elements[i] + ((i == Elements.Length - 1) ? "" : "\r\n");
                }
                Text_List.Text = TempList;
                Messages.Text = "更新成功";
            }
            else
            {
                Messages.Text = "更新失败";
            }
        }

        private void Button_Delete_Click(object sender, EventArgs e)
        {
            string[] Elements;
            string TempList;
            int i;
            // There is no empty check here. An empty list splits into one empty line, so index 0
            // leaves it empty.
            Elements = Text_List.Text.Replace("\r", "").Replace("\n", "@").Split(new Char[] { '@' });
            TempList = string.Empty;
            for (i = 0; i < Elements.Length; i++)
            {
                // The line at the index is dropped by writing nothing for it.
                if (i == Convert.ToInt32(Text_Index.Text))
                {
                }
                else
                    if (Elements.Length - 1 == Convert.ToInt32(Text_Index.Text))
                    {
                        if (i == Elements.Length - 2)
                        {
                            TempList += Elements[i];
                        }
                        else
                            TempList = TempList + Elements[i] + ((i == Elements.Length - 1) ? "" : "\r\n");
                    }
                    else
                        TempList = TempList + Elements[i] + ((i == Elements.Length - 1) ? "" : "\r\n");
            }
            Text_List.Text = TempList;
            // The index steps back one so it points at the line before the removed one, staying at
            // 0 if already there. For example, A, B, C with index 1 leaves A, C and index 0.
            if (Text_Index.Text != "0")
            {
                Text_Index.Text = (Convert.ToInt32(Text_Index.Text) - 1).ToString();
            }
        }

        private void Button_Add_Click(object sender, System.EventArgs e)
        {
            string[] Elements;
            string TempList;
            int SelectionStart, i;
            if (Text_List.Text != string.Empty)
            {
                Elements = Text_List.Text.Replace("\r", "").Replace("\n", "@").Split(new Char[] { '@' });
                TempList = string.Empty;
                SelectionStart = Convert.ToInt32(Text_Index.Text);
                for (i = 0; i < Elements.Length; i++)
                {
                    TempList += Elements[i];
                    // Each line is followed by CRLF except the last. The last also gets one when
                    // the new line is appended after it.
                    if (!(i == Elements.Length - 1 && SelectionStart != Elements.Length - 1))
                    {
                        TempList += "\r\n";
                    }
                    // For example, lines A, B with index 0 give "A\r\n" + new + "\r\n" + "B",
                    // while index 1 gives "A\r\nB\r\n" + new.
                    if (i == SelectionStart)
                    {
                        TempList += AddMotion();
                        TempList += (SelectionStart == Elements.Length - 1) ? "" : "\r\n";
                    }
                }
                Text_List.Text = TempList;
                // Moves the index onto the inserted line.
                Text_Index.Text = (Convert.ToInt32(Text_Index.Text) + 1).ToString();
            }
            else
            {
                // An empty list becomes just the new line, and Text_Index is left as it was.
                Text_List.Text = AddMotion();
            }
        }

        private void Button_Open_Click(object sender, EventArgs e)
        {
            File_List.Visible = true;
            File_List.Focus();
            Button_FileListClose.Visible = true;
            File_List.Items.Clear();
            // Only the top level of the startup folder is searched. Bare names are listed because
            // SelectedIndexChanged rebuilds the full path from that folder.
            string[] dirs = Directory.GetFiles(Application.StartupPath, "*.gf", SearchOption.TopDirectoryOnly);
            for (int i = 0; i < dirs.Length; i++)
            {
                FileInfo file = new FileInfo(dirs[i]);
                File_List.Items.Add(file.Name);
            }
        }

        private void File_List_Click(object sender, EventArgs e)
        {
            // Re-reads the folder on each click, so files added since the list opened appear.
            File_List.Items.Clear();
            string[] dirs = Directory.GetFiles(Application.StartupPath, "*.gf", SearchOption.TopDirectoryOnly);
            for (int i = 0; i < dirs.Length; i++)
            {
                FileInfo file = new FileInfo(dirs[i]);
                File_List.Items.Add(file.Name);
            }
        }

        private void File_List_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (File_List.Text != string.Empty)
            {
                // Replaces the whole list with the file's plain text. The chooser closes whether
                // or not a name was picked.
                Text_List.LoadFile(Application.StartupPath + "\\" + File_List.Text, RichTextBoxStreamType.PlainText);
            }
            File_List.Visible = false;
            Button_FileListClose.Visible = false;
        }

        private void Button_FileListClose_Click(object sender, EventArgs e)
        {
            File_List.Visible = false;
            Button_FileListClose.Visible = false;
        }

        private void Button_Save_Click(object sender, EventArgs e)
        {
            Dialog_2_CN Dialog_02 = new Dialog_2_CN();
            File_List.Visible = false;
            Button_FileListClose.Visible = false;
            Dialog_02.StartPosition = FormStartPosition.Manual;
            // The dialog is placed at a fixed offset of 454, 594 pixels from the form's top-left
            // corner.
            Dialog_02.Location = new Point(Location.X + 454, Location.Y + 594);
            if (Dialog_02.ShowDialog() == DialogResult.Cancel)
            {
                Dialog_02.Close();
                Dialog_02.Dispose();
            }
            else
            {
                // The name is read from the dialog's control before it is closed; the file is written to
                // the startup folder with ".gf" appended to that name.
                string FilePath = Dialog_02.FileName_List.Text;
                Dialog_02.Close();
                Dialog_02.Dispose();
                // An empty name writes nothing.
                if (FilePath != string.Empty)
                {
                    //存在文件就删除
                    File.Delete(Application.StartupPath + "\\" + FilePath + ".gf");
                    // PlainText writes no RTF markup, so the file reads back the same way the open
                    // path loads it.
                    Text_List.SaveFile(Application.StartupPath + "\\" + FilePath + ".gf", RichTextBoxStreamType.PlainText);
                }
            }
        }

        private void Button_Play_Click(object sender, EventArgs e)
        {
            if (Text_List.Text != string.Empty)
            {
                // One frame is 54 bytes, taken from fields 0 to 53.
                byte[] SendArray = new byte[54];
                string EndList;
                int i, j;
                string[] Elements;
                for (i = 0; i < Text_List.Lines.Length; i++)
                {
                    // Uses the same normalization as Load, so both accept the same lines.
                    EndList = Text_List.Lines[i].Replace(";", ",").Replace(" ", "");
                    // The loop runs and sleeps on the UI thread, so the index box and the selected
                    // line are updated and refreshed by hand to show which line is being sent.
                    Text_Index.Text = i.ToString();
                    {
                        Text_List.Focus();
                        Text_List.Select(Text_List.GetFirstCharIndexFromLine(i), Text_List.Lines[i].Length);
                    }
                    Text_Index.Refresh();
                    Text_Delay.Refresh();
                    // A line without exactly 54 commas is skipped, with no send and no delay.
                    if (Regex.Matches(EndList, ",").Count == 54)
                    {
                        Elements = EndList.Split(new Char[] { ',' });
                        for (j = 0; j < 54; j++)
                        {
                            // Each field is parsed as Int16 and reduced modulo 256, so "300" sends
                            // 44 and "255" sends 255.
                            SendArray[j] = Convert.ToByte(Convert.ToInt16(Elements[j]) % 256);
                        }
                        // Spins until the port's output buffer is empty, so this frame does not
                        // queue behind the previous one.
                        do { } while (com.BytesToWrite != 0);
                        // When the mode box reads "0", the same frame is written three times back
                        // to back. Any other text writes it once.
                        if (Text_TransmitMode.Text == "0")
                        {
                            com.Write(SendArray, 0, SendArray.Length);
                            com.Write(SendArray, 0, SendArray.Length);
                            com.Write(SendArray, 0, SendArray.Length);
                        }
                        else
                        {
                            com.Write(SendArray, 0, SendArray.Length);
                        }
                        // After the loop j is 54, so this waits for field 54 in milliseconds
                        // before the next line. For example, "500" waits half a second.
                        Thread.Sleep(Convert.ToInt32(Elements[j]));
                    }
                }
            }
        }

        private void Text_Delay_TextChanged(object sender, EventArgs e)
        {
            // regex is a form field. A non-matching entry is reset to 1000, and setting Text
            // raises this handler again, which ends there if "1000" matches.
            if (!regex.IsMatch(Text_Delay.Text))
            {
                Text_Delay.Text = Convert.ToString(1000);
            }
        }

        /// <summary>
        /// Each hover and leave pair shows a hint in Messages and then clears it.
        /// </summary>
        private void Button_Load_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "将当前索引对应的动作代码载入滑动条";
        }

        private void Button_Load_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_Update_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "将滑动条的数据更新到当前索引对应的动作代码";
        }

        private void Button_Update_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_Add_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "在当前索引之后添加一组新的动作代码";
        }

        private void Button_Add_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_Delete_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "删除当前索引对应的动作代码";
        }

        private void Button_Delete_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        /// <summary>
        /// Both PWM hints show the same text.
        /// </summary>
        private void Back_PWM_Min_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "欲设置该参数，请在控制传输模式下，点击“发送”按钮（若为非即时写，请继续点击“执行”按钮）";
        }

        private void Back_PWM_Min_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Back_PWM_Max_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "欲设置该参数，请在控制传输模式下，点击“发送”按钮（若为非即时写，请继续点击“执行”按钮）";
        }

        private void Back_PWM_Max_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        /// <summary>
        /// On each tick, every list button without focus switches between no image and its resource
        /// image, so it blinks. A focused button keeps whatever image it has.
        /// </summary>
        private void Timer_ListShowHide_Tick(object sender, EventArgs e)
        {
            if (!Button_ListShow.Focused)
            {
                if (Button_ListShow.Image != null)
                {
                    Button_ListShow.Image = null;
                }
                else
                {
                    Button_ListShow.Image = Resources.Button_ListShow;
                }
            }
            if (!Button_ListHide.Focused)
            {
                if (Button_ListHide.Image != null)
                {
                    Button_ListHide.Image = null;
                }
                else
                {
                    Button_ListHide.Image = Resources.Button_ListHide;
                }
            }
        }

        private void Button_ListShow_MouseHover(object sender, EventArgs e)
        {
            // Taking focus stops the timer from toggling this button, and setting the image keeps
            // it visible while the pointer stays on it.
            Button_ListShow.Focus();
            Button_ListShow.Image = Resources.Button_ListShow;
        }

        private void Button_ListShow_MouseLeave(object sender, EventArgs e)
        {
            // Moving focus to Messages lets the timer start blinking the button again.
            Messages.Focus();
        }

        private void Button_ListHide_MouseHover(object sender, EventArgs e)
        {
            Button_ListHide.Focus();
            Button_ListHide.Image = Resources.Button_ListHide;
        }

        private void Button_ListHide_MouseLeave(object sender, EventArgs e)
        {
            Messages.Focus();
        }

        /// <summary>
        /// Standard form pattern: the container of components is released only on an explicit
        /// dispose, before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
