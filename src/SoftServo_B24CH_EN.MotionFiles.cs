/*
 * Handles the motion-list editor, where each line of Text_List is one action code of 55 fields
 * separated by commas or semicolons. A line can be loaded into the 48 channel boxes, replaced,
 * inserted or deleted at the position in Text_Index, saved to or read from .gf files in the
 * startup folder, and played over the serial port com. Edits split the whole text into lines,
 * rebuild it with "\r\n" between lines and no trailing break, and write it back, with AddMotion
 * supplying each new line. Playback highlights each line in turn, sends its first 54 fields as
 * bytes, then sleeps for the last field. The remaining handlers show hints, blink the list buttons
 * and dispose components.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ZenvoVel
{
    public partial class SoftServo_B24CH_EN : Form
    {
        //===================================================================================================================================================================

        private void Button_Load_Click(object sender, EventArgs e)
        {
            string[] arr;
            if (Text_List.Text != string.Empty)
            {
                // Takes the line holding the caret, treats ';' like ',' and drops spaces, so "1;
                // 2, 3" gives the fields 1, 2 and 3. A complete action code gives exactly 55
                // fields; fields 0, 1, 3, 4 and 53 are not read here.
                arr = Text_List.Lines[Text_List.GetLineFromCharIndex(Text_List.SelectionStart)].Replace(";", ",").Replace(" ", "").Split(',');
                //==========================================================================================
                if (arr.Length == 55)
                {
                    // IsLoad counts how many of the 48 channel boxes would change, so it has to be
                    // taken before the assignments below, which make every box equal to its field.
                    IsLoad = 0;
                    if (Text_PCH1.Text != arr[5]) IsLoad++;
                    if (Text_PCH2.Text != arr[6]) IsLoad++;
                    if (Text_PCH3.Text != arr[7]) IsLoad++;
                    if (Text_PCH4.Text != arr[8]) IsLoad++;
                    if (Text_PCH5.Text != arr[9]) IsLoad++;
                    if (Text_PCH6.Text != arr[10]) IsLoad++;
                    if (Text_PCH7.Text != arr[11]) IsLoad++;
                    if (Text_PCH8.Text != arr[12]) IsLoad++;
                    if (Text_PCH9.Text != arr[13]) IsLoad++;
                    if (Text_PCH10.Text != arr[14]) IsLoad++;
                    if (Text_PCH11.Text != arr[15]) IsLoad++;
                    if (Text_PCH12.Text != arr[16]) IsLoad++;
                    if (Text_PCH13.Text != arr[17]) IsLoad++;
                    if (Text_PCH14.Text != arr[18]) IsLoad++;
                    if (Text_PCH15.Text != arr[19]) IsLoad++;
                    if (Text_PCH16.Text != arr[20]) IsLoad++;
                    if (Text_PCH17.Text != arr[21]) IsLoad++;
                    if (Text_PCH18.Text != arr[22]) IsLoad++;
                    if (Text_PCH19.Text != arr[23]) IsLoad++;
                    if (Text_PCH20.Text != arr[24]) IsLoad++;
                    if (Text_PCH21.Text != arr[25]) IsLoad++;
                    if (Text_PCH22.Text != arr[26]) IsLoad++;
                    if (Text_PCH23.Text != arr[27]) IsLoad++;
                    if (Text_PCH24.Text != arr[28]) IsLoad++;
                    if (Text_SCH1.Text != arr[29]) IsLoad++;
                    if (Text_SCH2.Text != arr[30]) IsLoad++;
                    if (Text_SCH3.Text != arr[31]) IsLoad++;
                    if (Text_SCH4.Text != arr[32]) IsLoad++;
                    if (Text_SCH5.Text != arr[33]) IsLoad++;
                    if (Text_SCH6.Text != arr[34]) IsLoad++;
                    if (Text_SCH7.Text != arr[35]) IsLoad++;
                    if (Text_SCH8.Text != arr[36]) IsLoad++;
                    if (Text_SCH9.Text != arr[37]) IsLoad++;
                    if (Text_SCH10.Text != arr[38]) IsLoad++;
                    if (Text_SCH11.Text != arr[39]) IsLoad++;
                    if (Text_SCH12.Text != arr[40]) IsLoad++;
                    if (Text_SCH13.Text != arr[41]) IsLoad++;
                    if (Text_SCH14.Text != arr[42]) IsLoad++;
                    if (Text_SCH15.Text != arr[43]) IsLoad++;
                    if (Text_SCH16.Text != arr[44]) IsLoad++;
                    if (Text_SCH17.Text != arr[45]) IsLoad++;
                    if (Text_SCH18.Text != arr[46]) IsLoad++;
                    if (Text_SCH19.Text != arr[47]) IsLoad++;
                    if (Text_SCH20.Text != arr[48]) IsLoad++;
                    if (Text_SCH21.Text != arr[49]) IsLoad++;
                    if (Text_SCH22.Text != arr[50]) IsLoad++;
                    if (Text_SCH23.Text != arr[51]) IsLoad++;
                    if (Text_SCH24.Text != arr[52]) IsLoad++;
                    // A nonzero count is lowered by one, so 3 differing boxes leave IsLoad at 2,
                    // while 1 or 0 differing boxes leave 0.
                    if (IsLoad != 0) IsLoad--;
                    //==========================================================================================
                    Text_ID.Text = (Convert.ToUInt16(arr[2]) >> 1).ToString();
                    // Field 2 has just been shifted right by one into Text_ID, so "6" shows as 3,
                    // and Convert.ToUInt16 throws on a field that is not a number from 0 to 65535.
                    // Fields 5 to 28 fill PCH1 to PCH24 and fields 29 to 52 fill SCH1 to SCH24,
                    // the same pairing the count above used.
                    Text_PCH1.Text = arr[5];
                    Text_PCH2.Text = arr[6];
                    Text_PCH3.Text = arr[7];
                    Text_PCH4.Text = arr[8];
                    Text_PCH5.Text = arr[9];
                    Text_PCH6.Text = arr[10];
                    Text_PCH7.Text = arr[11];
                    Text_PCH8.Text = arr[12];
                    Text_PCH9.Text = arr[13];
                    Text_PCH10.Text = arr[14];
                    Text_PCH11.Text = arr[15];
                    Text_PCH12.Text = arr[16];
                    Text_PCH13.Text = arr[17];
                    Text_PCH14.Text = arr[18];
                    Text_PCH15.Text = arr[19];
                    Text_PCH16.Text = arr[20];
                    Text_PCH17.Text = arr[21];
                    Text_PCH18.Text = arr[22];
                    Text_PCH19.Text = arr[23];
                    Text_PCH20.Text = arr[24];
                    Text_PCH21.Text = arr[25];
                    Text_PCH22.Text = arr[26];
                    Text_PCH23.Text = arr[27];
                    Text_PCH24.Text = arr[28];
                    Text_SCH1.Text = arr[29];
                    Text_SCH2.Text = arr[30];
                    Text_SCH3.Text = arr[31];
                    Text_SCH4.Text = arr[32];
                    Text_SCH5.Text = arr[33];
                    Text_SCH6.Text = arr[34];
                    Text_SCH7.Text = arr[35];
                    Text_SCH8.Text = arr[36];
                    Text_SCH9.Text = arr[37];
                    Text_SCH10.Text = arr[38];
                    Text_SCH11.Text = arr[39];
                    Text_SCH12.Text = arr[40];
                    Text_SCH13.Text = arr[41];
                    Text_SCH14.Text = arr[42];
                    Text_SCH15.Text = arr[43];
                    Text_SCH16.Text = arr[44];
                    Text_SCH17.Text = arr[45];
                    Text_SCH18.Text = arr[46];
                    Text_SCH19.Text = arr[47];
                    Text_SCH20.Text = arr[48];
                    Text_SCH21.Text = arr[49];
                    Text_SCH22.Text = arr[50];
                    Text_SCH23.Text = arr[51];
                    Text_SCH24.Text = arr[52];
                    // Field 54 is the step delay that playback sleeps for; setting it runs
                    // Text_Delay_TextChanged, which turns a value its regex rejects into 1000.
                    Text_Delay.Text = arr[54];
                    Messages.Text = "Load successfully";
                }
                else
                {
                    // A line with any other field count leaves every box unchanged.
                    Messages.Text = "Load failure";
                }
                //==========================================================================================
            }
            else
            {
                Messages.Text = "Load failure";
            }
        }

        private void Button_Update_Click(object sender, EventArgs e)
        {
            string[] tArray;
            string tString;
            if (Text_List.Text != string.Empty)
            {
                // Turns CRLF or LF into a single '@' and splits on it, giving one entry per line;
                // a trailing line break adds a final empty entry.
                tArray = Text_List.Text.Replace("\r", "").Replace("\n", "@").Split('@');
                tString = "";
                for (int o = 0; o < tArray.Length; o++)
                {
                    // Text_Index is parsed on every pass, and a non-number throws FormatException.
                    // Only the line at that index is swapped for AddMotion(); if the index is past
                    // the last line, nothing is replaced, yet the success message still shows.
                    if (o == Convert.ToInt32(Text_Index.Text))
                    {
                        // Lines are rejoined with "\r\n" and no break after the final one, so the
                        // line count stays the same.
                        tString = tString + AddMotion() + (o == tArray.Length - 1 ? "" : "\r\n");
                    }
                    else tString = tString + tArray[o] + (o == tArray.Length - 1 ? "" : "\r\n");
                }
                Text_List.Text = tString;
                Messages.Text = "Update successfully";
            }
            else
            {
                Messages.Text = "Update failure";
            }
        }

        private void Button_Delete_Click(object sender, EventArgs e)
        {
            // This runs even on an empty list, where the split gives one empty entry and the
            // result is empty text.
            string[] tArray = Text_List.Text.Replace("\r", "").Replace("\n", "@").Split('@');
            string tString = "";
            for (int o = 0; o < tArray.Length; o++)
            {
                if (o != Convert.ToInt32(Text_Index.Text))
                {
                    // When the removed line is the last one, the line before it becomes the new
                    // last line and is appended without a break. For example, lines A, B, C give
                    // "A\r\nB" with index 2 and "A\r\nC" with index 1.
                    if (tArray.Length - 1 == Convert.ToInt32(Text_Index.Text))
                    {
                        if (o == tArray.Length - 2)
                        {
                            tString += tArray[o];
                        }
                        else tString = tString + tArray[o] + (o == tArray.Length - 1 ? "" : "\r\n");
                    }
                    else tString = tString + tArray[o] + (o == tArray.Length - 1 ? "" : "\r\n");
                }
            }
            Text_List.Text = tString;
            // The index moves back one so it still points at a line after the last line is
            // removed; at 0 it stays 0.
            if (Text_Index.Text != "0")
            {
                Text_Index.Text = (Convert.ToInt32(Text_Index.Text) - 1).ToString();
            }
        }

        private void Button_Add_Click(object sender, EventArgs e)
        {
            string[] tArray;
            string tString;
            int Index;
            if (Text_List.Text != string.Empty)
            {
                tArray = Text_List.Text.Replace("\r", "").Replace("\n", "@").Split('@');
                tString = "";
                // Index is where the new code goes: directly after the line with that number.
                Index = Convert.ToInt32(Text_Index.Text);
                for (int o = 0; o < tArray.Length; o++)
                {
                    tString += tArray[o];
                    // Every line gets a break except the final one, which gets one too when the
                    // new code follows it. For example, lines A, B give A, new, B with index 0 and
                    // A, B, new with index 1, never ending in a break.
                    if (!(o == tArray.Length - 1 && Index != tArray.Length - 1))
                    {
                        tString += "\r\n";
                    }
                    if (o == Index)
                    {
                        // The inserted code ends with a break only when more lines follow it.
                        tString += AddMotion();
                        tString += Index == tArray.Length - 1 ? "" : "\r\n";
                    }
                }
                Text_List.Text = tString;
                // The index advances onto the inserted line. If it was already past the last line,
                // nothing is inserted and the last line keeps no break, but the index still
                // advances.
                Text_Index.Text = (Convert.ToInt32(Text_Index.Text) + 1).ToString();
            }
            else
            {
                // An empty list simply becomes the single new code, and Text_Index is left as it
                // is.
                Text_List.Text = AddMotion();
            }
        }

        private void Button_Open_Click(object sender, EventArgs e)
        {
            // Shows the file picker and its close button, then fills the picker with bare names of
            // the .gf files directly in the startup folder; subfolders are not searched.
            File_List.Visible = true;
            File_List.Focus();
            Button_FileListClose.Visible = true;

            File_List.Items.Clear();
            string[] files = Directory.GetFiles(Application.StartupPath, "*.gf", SearchOption.TopDirectoryOnly);
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo fileinfo = new FileInfo(files[i]);
                File_List.Items.Add(fileinfo.Name);
            }
        }

        private void File_List_Click(object sender, EventArgs e)
        {
            // Clicking the list reads the folder again, so files written since the picker opened
            // appear too.
            File_List.Items.Clear();
            string[] files = Directory.GetFiles(Application.StartupPath, "*.gf", SearchOption.TopDirectoryOnly);
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo fileinfo = new FileInfo(files[i]);
                File_List.Items.Add(fileinfo.Name);
            }
        }

        private void File_List_SelectedIndexChanged(object sender, EventArgs e)
        {
            // File_List.Text is the selected name and is empty when nothing is selected, so
            // nothing loads then. A chosen file replaces the whole list as plain text, and the
            // picker hides in either case.
            if (File_List.Text != string.Empty)
            {
                Text_List.LoadFile(Application.StartupPath + "\\" + File_List.Text, RichTextBoxStreamType.PlainText);
            }
            File_List.Visible = false;
            Button_FileListClose.Visible = false;
        }

        private void Button_FileListClose_Click(object sender, EventArgs e)
        {
            // Hides the picker without loading anything.
            File_List.Visible = false;
            Button_FileListClose.Visible = false;
        }

        private void Button_Save_Click(object sender, EventArgs e)
        {
            // The picker is hidden first so it does not stay over the editor while the name dialog
            // is open.
            File_List.Visible = false;
            Button_FileListClose.Visible = false;

            Dialog_2_EN dialog = new Dialog_2_EN();
            dialog.StartPosition = FormStartPosition.Manual;
            // The dialog opens modally at a fixed offset of 454, 594 pixels from the form's
            // top-left corner.
            dialog.Location = new Point(Location.X + 454, Location.Y + 594);
            if (dialog.ShowDialog() == DialogResult.Cancel)
            {
                dialog.Close();
                dialog.Dispose();
            }
            else
            {
                // The name is read before Close and Dispose, because the dialog's controls are
                // disposed with it. Any result other than Cancel counts as confirming.
                string FileName = dialog.FileName_List.Text;
                dialog.Close();
                dialog.Dispose();
                if (FileName != string.Empty)
                {
                    // An existing file of that name is deleted and then written again as plain
                    // text with the .gf extension; File.Delete does nothing when no such file
                    // exists. An empty name saves nothing.
                    File.Delete(Application.StartupPath + "\\" + FileName + ".gf");
                    Text_List.SaveFile(Application.StartupPath + "\\" + FileName + ".gf", RichTextBoxStreamType.PlainText);
                }
            }
        }

        private void Button_Play_Click(object sender, EventArgs e)
        {
            byte[] mOperationAttribute;
            int Count, _Count;
            string mStringList;
            string[] mStringArray;
            if (Text_List.Text != string.Empty)
            {
                // One 54-byte frame is reused for every line, and each valid line overwrites all
                // 54 bytes.
                mOperationAttribute = new byte[54];
                for (Count = 0; Count < Text_List.Lines.Length; Count++)
                {
                    //==========================================================================================
                    mStringList = Text_List.Lines[Count].Replace(";", ",").Replace(" ", "");
                    // The current line number goes to Text_Index, and the line is selected and the
                    // boxes repainted, so the step being played shows even though the UI thread is
                    // busy.
                    Text_Index.Text = Count.ToString();
                    Text_List.Focus();
                    Text_List.Select(Text_List.GetFirstCharIndexFromLine(Count), Text_List.Lines[Count].Length);
                    Text_Index.Refresh();
                    Text_Delay.Refresh();
                    //==========================================================================================
                    if (Regex.Matches(mStringList, ",").Count == 54)
                    {
                        // Only lines with exactly 54 commas, that is 55 fields, are sent; any
                        // other line is highlighted and skipped.
                        mStringArray = mStringList.Split(',');
                        for (_Count = 0; _Count < 54; _Count++)
                        {
                            // Each of the first 54 fields is reduced modulo 256 into a byte, so
                            // 300 is sent as 44. A negative field stays negative after %, so
                            // Convert.ToByte throws, and a field above 32767 already fails in
                            // Convert.ToInt16.
                            mOperationAttribute[_Count] = Convert.ToByte(Convert.ToInt16(mStringArray[_Count]) % 256);
                        }
                        //==========================================================================================
                        do
                        {

                        } while (com.BytesToWrite != 0);
                        // The empty loop above spins until the port's output buffer is empty, so a
                        // frame never queues behind the previous one. With transmit mode "0" the
                        // same frame is written three times in a row; otherwise it is written
                        // once.
                        if (Text_TransmitMode.Text == "0")
                        {
                            com.Write(mOperationAttribute, 0, mOperationAttribute.Length);
                            com.Write(mOperationAttribute, 0, mOperationAttribute.Length);
                            com.Write(mOperationAttribute, 0, mOperationAttribute.Length);
                        }
                        else
                        {
                            com.Write(mOperationAttribute, 0, mOperationAttribute.Length);
                        }
                        // After the loop _Count is 54, so this sleeps for the 55th field in
                        // milliseconds; for example, 500 pauses for half a second. The sleep
                        // blocks the UI thread, so the form does not respond to input until
                        // playback ends.
                        Thread.Sleep(Convert.ToInt32(mStringArray[_Count]));
                    }
                }
            }
        }

        //==========================================================================================
        private void Text_Delay_TextChanged(object sender, EventArgs e)
        {
            // Delay text that the regex field rejects is replaced with "1000", and that assignment
            // raises this handler again for the new text.
            if (!regex.IsMatch(Text_Delay.Text))
            {
                Text_Delay.Text = Convert.ToString(1000);
            }
        }

        private void Button_Load_MouseHover(object sender, EventArgs e)
        {
            // Each hover handler puts a hint in Messages, and the matching leave handler clears it
            // again.
            Messages.Text = "Load the current index corresponding action-code to track-bars";
        }

        private void Button_Load_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_Update_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "Update the current index corresponding action-code with the current value of track-bars";
        }

        private void Button_Update_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_Add_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "Add a new action-code after the current index";
        }

        private void Button_Add_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Button_Delete_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "Delete the current index corresponding action-code";
        }

        private void Button_Delete_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }
        //==========================================================================================
        private void Back_PWM_Min_MouseHover(object sender, EventArgs e)
        {
            // The PWM limit hints say the device must be in Control-Transmission mode when the
            // value is sent.
            Messages.Text = "When setting it, please make the device working in the Control-Transmission mode, "
                + "and then click the 'Send' button (if the Non-Real-Time-Write mode has been enabled, please continue to click the 'Perform' button)";
        }

        private void Back_PWM_Min_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }

        private void Back_PWM_Max_MouseHover(object sender, EventArgs e)
        {
            Messages.Text = "When setting it, please make the device working in the Control-Transmission mode, "
                + "and then click the 'Send' button (if the Non-Real-Time-Write mode has been enabled, please continue to click the 'Perform' button)";
        }

        private void Back_PWM_Max_MouseLeave(object sender, EventArgs e)
        {
            Messages.Text = "";
        }
        //==========================================================================================
        private void Timer_ListShowHide_Tick(object sender, EventArgs e)
        {
            // Each tick flips an unfocused list button's image between none and its resource
            // image, so the button blinks; a focused button is skipped and keeps whatever image it
            // has.
            if (!Button_ListShow.Focused)
            {
                if (Button_ListShow.Image != null)
                {
                    Button_ListShow.Image = null;
                }
                else
                {
                    Button_ListShow.Image = Properties.Resources.Button_ListShow;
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
                    Button_ListHide.Image = Properties.Resources.Button_ListHide;
                }
            }
        }

        private void Button_ListShow_MouseHover(object sender, EventArgs e)
        {
            // Hovering gives the button focus and restores its image, so it stays lit while the
            // pointer is over it; leaving moves focus to Messages, and the blinking resumes.
            Button_ListShow.Focus();
            Button_ListShow.Image = Properties.Resources.Button_ListShow;
        }

        private void Button_ListShow_MouseLeave(object sender, EventArgs e)
        {
            Messages.Focus();
        }

        private void Button_ListHide_MouseHover(object sender, EventArgs e)
        {
            Button_ListHide.Focus();
            Button_ListHide.Image = Properties.Resources.Button_ListHide;
        }

        private void Button_ListHide_MouseLeave(object sender, EventArgs e)
        {
            Messages.Focus();
        }
        //==========================================================================================
        //===================================================================================================================================================================
        #region Programme-code
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container only when managed resources are being
            // released, then lets the base Form dispose itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        //===================================================================================================================================================================
    }
}
