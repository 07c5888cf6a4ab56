/*
 * Runs the motion-file side of the form. Picking a name in File_List loads that file from the
 * application folder into Text_List, and Save asks for a name through Dialog_2_EN and writes
 * Text_List back as a .gf file. Play walks Text_List line by line, turns each well-formed line
 * into a 54-byte frame, writes it to com and waits for that line's delay. Hover handlers put hint
 * text into Messages and clear it on leave. A timer blinks the list show/hide buttons while they
 * lack focus.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;

namespace ZenvoVel
{
	public partial class ManShow_RC1_EN : Form
	{
		private static byte PosMin = 0;
		/// <summary>
		/// Positions run from 0 to 251 and StopValue is also 251, so the top position equals the
		/// stop value; sub-values keep to 1 through 250.
		/// </summary>
		private static byte PosMax = 251;
		private static byte SubMin = 1;
		private static byte SubMax = 250;
		private static byte StopValue = 251;
		private static byte MidValue = 125;
		private static Int32 BaudRateMin = 1200;
		private static Int32 BaudRateMax = 115200;
		private static Int32 BaudRateDefault = 115200;
		private static byte IdMin = 0;
		private static byte IdMax = 126;
		private static byte IdDefault = 1;
		private static byte PWMCycleMin = 5;
		private static byte PWMCycleMax = 250;
		private static byte PWMCycleDefault = 20;
		private static byte HPID = 127;
		private static byte EPID = 126;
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
		private static byte CMD_BEGIN_FIGURE = 191;
		private static byte CMD_BEGIN_CUNSTOM = 188;
		private static byte CMD_CLOCK_CDN = 204;
		private static UInt16 HEAD = 65535;
		/// <summary>
		/// OFFSET_POS 13 and OFFSET_SUB 37 match the byte offsets of Channel1 and Velocity1 in
		/// ParameterType_SoftServoB24CH; 37 - 13 = 24, one byte per channel.
		/// </summary>
		private static byte OFFSET_POS = 13;
		private static byte OFFSET_SUB = 37;
		private static byte BIT_READ = 1;
		private static byte BIT_WRITE = 0;
		/// <summary>
		/// ALL_BYTES - OFFSET_POS = 67 - 13 = 54, which is both the play frame length and the index
		/// of the delay field in a play line.
		/// </summary>
		private static byte ALL_BYTES = 67;

        private void File_List_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // An empty selection loads nothing, yet the list and its close button are still hidden
            // below.
            if (File_List.Text != string.Empty)
            {
                // The path is the startup folder joined with the selected text as it stands, read
                // as plain text so each text line stays one line in Text_List.
                Text_List.LoadFile(Application.StartupPath + "\\" + File_List.Text,
                    RichTextBoxStreamType.PlainText);
            }
            File_List.Visible = false;
            Button_FileListClose.Visible = false;
        }

		private void Button_FileListClose_Click(Object sender, EventArgs e)
		{
			File_List.Visible = false;
			Button_FileListClose.Visible = false;
		}

		private void Button_Save_Click(Object sender, EventArgs e)
		{
			File_List.Visible = false;
			Button_FileListClose.Visible = false;
			var Dialog2 = new Dialog_2_EN();
			Dialog2.StartPosition = FormStartPosition.Manual;
			// Places the dialog 454 pixels right of and 594 below the form's top-left corner.
			Dialog2.Location = new System.Drawing.Point(Location.X + 454, Location.Y + 594);
			// Only Cancel skips saving; any other result goes on to read the name.
			if ((Dialog2.ShowDialog() == DialogResult.Cancel))
			{
				Dialog2.Close();
				Dialog2.Dispose();
			}
			else
			{
				// The name box is read before Dispose; an empty name saves nothing.
				string FileName = Dialog2.FileName_List.Text;
				Dialog2.Close();
				Dialog2.Dispose();
				if ((FileName != string.Empty))
				{
                    // Removing the old file first makes the save a full replacement; File.Delete
                    // does nothing when the file is absent.
                    File.Delete(Application.StartupPath + "\\" + FileName + ".gf");
                    // Saved as plain text, so loading it later through File_List reads back the
                    // same lines.
                    Text_List.SaveFile(Application.StartupPath + "\\" + FileName + ".gf",
                        RichTextBoxStreamType.PlainText);
				}
			}
		}

        private void Button_Play_Click(Object sender, EventArgs e)
        {
            // An empty list plays nothing. Playback runs on the UI thread and blocks it through
            // every Sleep until the last line.
            if ((Text_List.Text != string.Empty))
            {
                var buffer = new byte[ALL_BYTES - 13]; //54
                {
                    var loopTo = Text_List.Lines.Length - 1;
                    for (var i = 0; i <= loopTo; i++)
                    {
                        {
                            // Semicolons count as separators and spaces are dropped, so "10; 20"
                            // and "10,20" parse alike.
                            var str = Text_List.Lines[i].Replace(";", ",").Replace(" ", "");
                            // The index box and the selection show which line is playing; the
                            // explicit Refresh calls repaint because the loop never returns to the
                            // message loop.
                            Text_Index.Text = i.ToString();
                            Text_List.Focus();
                            Text_List.Select(Text_List.GetFirstCharIndexFromLine(i), Text_List.Lines[i].Length);
                            Text_Index.Refresh();
                            Text_Delay.Refresh();
                            // Exactly 54 separators means 55 fields: 54 frame bytes plus a delay.
                            // Any other count skips the line without sending or waiting.
                            if ((Regex.Matches(str, ",").Count == (ALL_BYTES - 13))) //54
                            {
                                var strs = str.Split(',');
                                {
                                    // Each field is parsed as a 16-bit integer and reduced modulo
                                    // 256, so 300 becomes 44 and 125 stays 125. The buffer is
                                    // reused across lines, but each line overwrites all 54 bytes.
                                    var loopTo1 = ALL_BYTES - OFFSET_POS - 1;
                                    for (var j = 0; j <= loopTo1; j++) //0 To 53
                                        buffer[j] = Convert.ToByte((Convert.ToInt16(strs[j]) % 256));
                                }
                                while ((com.BytesToWrite != 0)) ;
                                // After waiting for the port's pending output to reach zero,
                                // transmit mode "0" writes the same frame three times back to
                                // back; any other mode text writes it once.
                                if ((Text_TransmitMode.Text == "0"))
                                {
                                    com.Write(buffer, 0, buffer.Length);
                                    com.Write(buffer, 0, buffer.Length);
                                    com.Write(buffer, 0, buffer.Length);
                                }
                                else
                                {
                                    com.Write(buffer, 0, buffer.Length);
                                }
                                // Field 54 is the pause in milliseconds before the next line, so a
                                // trailing 500 waits half a second.
                                System.Threading.Thread.Sleep(Convert.ToInt32(strs[(ALL_BYTES - OFFSET_POS)]));
                            }
                        }
                    }
                }
            }
        }

		private void Text_Delay_TextChanged(Object sender, EventArgs e)
		{
			// Any text that fails the form's regex is replaced by 1000; that assignment raises
			// this handler again with the new value.
			if (!regex.IsMatch(Text_Delay.Text))
			{
				Text_Delay.Text = Convert.ToString(1000);
			}
		}

		private void Button_Load_MouseHover(Object sender, EventArgs e)
		{
			// Each hover handler writes a hint into Messages, which works as a status line, and
			// its paired leave handler empties it.
			Messages.Text = "Load the current index corresponding action-code to track-bars";
		}

		private void Button_Load_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}

		private void Button_Update_MouseHover(Object sender, EventArgs e)
		{
			Messages.Text =
				"Update the current index corresponding action-code with the current value of track-bars";
		}

		private void Button_Update_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}

		private void Button_Add_MouseHover(Object sender, EventArgs e)
		{
			Messages.Text = "Add a new action-code after the current index";
		}

		private void Button_Add_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}

		private void Button_Delete_MouseHover(Object sender, EventArgs e)
		{
			Messages.Text = "Delete the current index corresponding action-code";
		}

		private void Button_Delete_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}

		private void Back_PWM_Min_MouseHover(Object sender, EventArgs e)
		{
			// The PWM minimum and maximum controls show this same hint.
			Messages.Text =
				"When setting it, please make the device working in the Control-Transmission mode, and then click the 'Send' button (if the Non-Real-Time-Write mode has been enabled, please continue to click the 'Perform' button)";
		}

		private void Back_PWM_Min_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}

		private void Back_PWM_Max_MouseHover(Object sender, EventArgs e)
		{
			Messages.Text =
				"When setting it, please make the device working in the Control-Transmission mode, and then click the 'Send' button (if the Non-Real-Time-Write mode has been enabled, please continue to click the 'Perform' button)";
		}

		private void Back_PWM_Max_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Text = "";
		}

		/// <summary>
		/// Each tick flips the image of each list button that lacks focus between none and its
		/// resource. Unfocused buttons therefore blink at the timer interval, while a focused one
		/// keeps its last image.
		/// </summary>
		private void Timer_ListShowHide_Tick(Object sender, EventArgs e)
		{
			if ((!Button_ListShow.Focused))
			{
				if ((Button_ListShow.Image != null))
				{
					Button_ListShow.Image = null;
				}
				else
				{
					Button_ListShow.Image = ZenvoVel.Properties.Resources.Button_ListShow;
				}
			}
			if ((!Button_ListHide.Focused))
			{
				if ((Button_ListHide.Image != null))
				{
					Button_ListHide.Image = null;
				}
				else
				{
					Button_ListHide.Image = ZenvoVel.Properties.Resources.Button_ListHide;
				}
			}
		}

		private void Button_ListShow_MouseHover(Object sender, EventArgs e)
		{
			// Taking focus stops the timer from toggling this button, and setting the image keeps
			// it from being stuck hidden mid-blink.
			Button_ListShow.Focus();
			Button_ListShow.Image = ZenvoVel.Properties.Resources.Button_ListShow;
		}

		private void Button_ListShow_MouseLeave(Object sender, EventArgs e)
		{
			// Handing focus to Messages lets the timer resume blinking this button.
			Messages.Focus();
		}

		private void Button_ListHide_MouseHover(Object sender, EventArgs e)
		{
			Button_ListHide.Focus();
			Button_ListHide.Image = ZenvoVel.Properties.Resources.Button_ListHide;
		}

		private void Button_ListHide_MouseLeave(Object sender, EventArgs e)
		{
			Messages.Focus();
		}
	}
}
