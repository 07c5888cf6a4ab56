/*
 * Edits a list of motion lines held in the Text_List rich text box, one record per line, and plays
 * them out over the serial port com. The zero-based line number in Text_Index ties the list
 * handlers together. Clicking a line sets it, Load copies that line into the channel boxes, Update
 * and Add write AddMotion's output at or after it, Delete removes it, and Play walks every line in
 * order. Files ending in .gf in the application's startup folder are listed, loaded and saved as
 * plain text. The remaining handlers collapse the list panel, blink the show/hide buttons and put
 * hover hints in Messages.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Timers;
using System.Threading;
using System.Text.RegularExpressions;
using ZenvoVel.Properties;

namespace ZenvoVel
{
	public partial class SoftServo_B10CH_EN : System.Windows.Forms.Form
	{
		/// <summary>
		/// Hides every list-panel control and swaps the hide button for the show button before
		/// shrinking the window.
		/// </summary>
		private void Button_ListHide_Click(object sender, System.EventArgs e)
    	{
    		Button_ListHide.Visible = false;
    		Button_ListHide.Enabled = false;
    		Button_ListShow.Visible = true;
    		Button_ListShow.Enabled = true;
    		Back_TextDelay.Visible = false;
    		Back_Index.Visible = false;
    		Back_Delay.Visible = false;
    		Text_Index.Visible = false;
    		Text_Delay.Visible = false;
    		Text_List.Visible = false;
			Back_ListHide.Visible = false;
 			Button_Open.Visible = false;
    		Button_Save.Visible = false;
    		Button_Clear.Visible = false;
    		Button_Load.Visible = false;
    		Button_Update.Visible = false;
    		Button_Add.Visible = false;
    		Button_Delete.Visible = false;
    		Button_Play.Visible = false;
    		File_List.Visible = false;
    		Button_FileListClose.Visible = false;
   		
    		// Height is first reset to 704 so the collapse always ends at the same size: 210
    		// one-pixel steps leave it at 494, while the form moves down one pixel on each odd i,
    		// 105 pixels in all.
    		this.Height = 704;
    		for(ushort i=0;i<210;i++)
    		{
    			Location = new Point(Location.X,Location.Y + i%2);
				this.Height -= 1;
	    		System.Threading.Thread.Sleep(1);
    		}
    	}
    	private void Text_List_MouseEnter(object sender, EventArgs e)
    	{
    		
    	}
    	
    	private void Text_List_MouseLeave(object sender, EventArgs e)
    	{
    		
    	}
    	
		/// <summary>
		/// Selects the whole line under the caret and stores its zero-based number as the current
		/// index; clicking anywhere in the third line sets Text_Index to "2".
		/// </summary>
		private void Text_List_Click(object sender, EventArgs e)
		{
			if(this.Text_List.Text != string.Empty)
			{
				this.Text_List.SelectionStart = Text_List.GetFirstCharIndexOfCurrentLine();
    			int length = Text_List.Lines[Text_List.GetLineFromCharIndex(Text_List.SelectionStart)].Length;
				Text_List.Select(this.Text_List.SelectionStart,length);
    			Text_Index.Text = Text_List.GetLineFromCharIndex(Text_List.SelectionStart).ToString();
			}
		}
		
		void Button_Clear_Click(object sender, EventArgs e)
		{
			Text_List.Clear();
			// Resetting to "0" lets Add, Update and Delete start from the first line of the now
			// empty list.
			Text_Index.Text = "0";
		}
		
		void Button_Load_Click(object sender, EventArgs e)
		{
			if(this.Text_List.Text != string.Empty)
			{
				// Semicolons become commas and spaces are dropped, so "a; b" and "a,b" split the
				// same way.
				string show = Text_List.Lines[Text_List.GetLineFromCharIndex(Text_List.SelectionStart)].Replace(";",",").Replace(" ","");;
				// Exactly 26 commas, which is 27 fields, are required; any other count reports
				// failure and leaves the boxes untouched.
				if(System.Text.RegularExpressions.Regex.Matches(show,",").Count == 26)
    			{
					string[] records = show.Split(',');
					// IsLoad counts the channel boxes whose text differs from the record, less one
					// if any differ, so three differing boxes give 2.
					IsLoad = 0;
					if(Text_PCH1.Text != records[5]) IsLoad += 1;
					if(Text_PCH2.Text != records[6]) IsLoad += 1;
					if(Text_PCH3.Text != records[7]) IsLoad += 1;
					if(Text_PCH4.Text != records[8]) IsLoad += 1;
					if(Text_PCH5.Text != records[9]) IsLoad += 1;
					if(Text_PCH6.Text != records[10]) IsLoad += 1;
					if(Text_PCH7.Text != records[11]) IsLoad += 1;
					if(Text_PCH8.Text != records[12]) IsLoad += 1;
					if(Text_PCH9.Text != records[13]) IsLoad += 1;
					if(Text_PCH10.Text != records[14]) IsLoad += 1;
					if(Text_SCH1.Text != records[15]) IsLoad += 1;
					if(Text_SCH2.Text != records[16]) IsLoad += 1;
					if(Text_SCH3.Text != records[17]) IsLoad += 1;
					if(Text_SCH4.Text != records[18]) IsLoad += 1;
					if(Text_SCH5.Text != records[19]) IsLoad += 1;
					if(Text_SCH6.Text != records[20]) IsLoad += 1;
					if(Text_SCH7.Text != records[21]) IsLoad += 1;
					if(Text_SCH8.Text != records[22]) IsLoad += 1;
					if(Text_SCH9.Text != records[23]) IsLoad += 1;
					if(Text_SCH10.Text != records[24]) IsLoad += 1;
					if(IsLoad != 0) IsLoad--;
    				// Field 2 is halved by the right shift, so "6" shows as ID 3; a non-numeric
    				// field makes Convert.ToUInt16 throw.
    				Text_ID.Text = (Convert.ToUInt16(records[2])>>1).ToString();
    				Text_PCH1.Text = records[5];
    				Text_PCH2.Text = records[6];
    				Text_PCH3.Text = records[7];
    				Text_PCH4.Text = records[8];
    				Text_PCH5.Text = records[9];
    				Text_PCH6.Text = records[10];
    				Text_PCH7.Text = records[11];
    				Text_PCH8.Text = records[12];
    				Text_PCH9.Text = records[13];
    				Text_PCH10.Text = records[14];
    				Text_SCH1.Text = records[15];
    				Text_SCH2.Text = records[16];
    				Text_SCH3.Text = records[17];
    				Text_SCH4.Text = records[18];
    				Text_SCH5.Text = records[19];
    				Text_SCH6.Text = records[20];
    				Text_SCH7.Text = records[21];
    				Text_SCH8.Text = records[22];
    				Text_SCH9.Text = records[23];
    				Text_SCH10.Text = records[24];
    				// Field 26 is the same last field that Play sleeps on between lines.
    				Text_Delay.Text = records[26];
    				Messages.Text = "Load successfully";
    			}
    			else
    			{
    				Messages.Text = "Load failure";
    			}
			}
			else
    		{
    			Messages.Text = "Load failure";
    		}
		}
		
		void Button_Update_Click(object sender, EventArgs e)
		{
			if(this.Text_List.Text != string.Empty)
			{
				// Carriage returns are removed and each line feed becomes '@' before splitting, so
				// a '@' typed inside a line also splits it.
				string[] show = Text_List.Text.Replace("\r","").Replace("\n","@").Split('@');
				string records = "";
				for(int i=0;i<show.Length;i++)
				{
					// Only the line at the current index is replaced; an index past the last line
					// leaves every line unchanged, and no line break is added after the final
					// line.
					if(i == Convert.ToInt32(Text_Index.Text))
					{
						records = records + AddMotion() + (i == show.Length - 1?"":"\r\n");
					}
					else records = records + show[i] + (i == show.Length - 1?"":"\r\n");
				}
				Text_List.Text = records;
				Messages.Text = "Update successfully";
			}
			else
    		{
    			Messages.Text = "Update failure";
    		}
		}
		
		/// <summary>
		/// Removes the line at the current index, then moves the index back one unless it is
		/// already "0".
		/// </summary>
		void Button_Delete_Click(object sender, EventArgs e)
		{
			string[] show = Text_List.Text.Replace("\r","").Replace("\n","@").Split('@');
			string records = "";
			for(int i=0;i<show.Length;i++)
			{
				if(i == Convert.ToInt32(Text_Index.Text))
				{
					
				}
				else if(show.Length - 1 == Convert.ToInt32(Text_Index.Text))
				{
					// When the last line is the one removed, the line before it gets no break, so
					// the text does not end in an empty line: lines l0, l1, l2 with index 2 become
					// "l0\r\nl1".
					if(i == show.Length - 2)
					{
						records = records + show[i];
					}
					else records = records + show[i] + (i == show.Length - 1?"":"\r\n");
				}
				else records = records + show[i] + (i == show.Length - 1?"":"\r\n");	
			}
			Text_List.Text = records;
			if(Text_Index.Text != "0")
			{
				Text_Index.Text = (Convert.ToInt32(Text_Index.Text)-1).ToString();
			}
		}

		/// <summary>
		/// Inserts AddMotion's line after the current index and then moves the index onto the new
		/// line.
		/// </summary>
		void Button_Add_Click(object sender, EventArgs e)
		{
			if(this.Text_List.Text != string.Empty)
			{
				string[] show = Text_List.Text.Replace("\r","").Replace("\n","@").Split('@');
				string records = "";
				int insert = Convert.ToInt32(Text_Index.Text);
				for(int i=0;i<show.Length;i++)
				{
					records = records + show[i];
					// The final line gets a break only when the insertion goes after it: lines a,
					// b with index 1 give "a\r\nb\r\nM", and with index 0 give "a\r\nM\r\nb".
					if(!(i == show.Length - 1 && insert != show.Length - 1))
					{
						records = records + "\r\n";
					}
					if(i == insert)
					{
						records = records + AddMotion();
						records = records + (insert == show.Length - 1?"":"\r\n");
						
					}
				}
				Text_List.Text = records;
				Text_Index.Text = (Convert.ToInt32(Text_Index.Text)+1).ToString();
			}
			else
			{
    			// On an empty list the new line becomes the whole text and the index is left as it
    			// is.
    			Text_List.Text = AddMotion();
    		}
		}
		
		void Button_Open_Click(object sender, EventArgs e)
		{
			File_List.Visible = true;
    		File_List.Focus();
    		Button_FileListClose.Visible = true;
    		File_List.Items.Clear();
			// Only the startup folder itself is searched, and only file names are listed, which
			// the selection handler joins back onto that folder.
			string[] path_get=Directory.GetFiles(Application.StartupPath,"*.gf",SearchOption.TopDirectoryOnly);
			for(int i=0;i<path_get.Length;i++)
			{
				FileInfo file = new FileInfo(path_get[i]);
				File_List.Items.Add(file.Name);
			}
		}
		
		void File_List_Click(object sender, EventArgs e)
		{
			// Clicking rebuilds the list from disk, so files saved since it was opened appear.
			File_List.Items.Clear();
			string[] path_get=Directory.GetFiles(Application.StartupPath,"*.gf",SearchOption.TopDirectoryOnly);
			for(int i=0;i<path_get.Length;i++)
			{
				FileInfo file = new FileInfo(path_get[i]);
				File_List.Items.Add(file.Name);
			}
		}
		
		void File_List_SelectedIndexChanged(object sender, EventArgs e)
		{
			// An empty selection loads nothing but still hides the list.
			if(File_List.Text != string.Empty)
    		{
    			Text_List.LoadFile(Application.StartupPath + "\\" + File_List.Text,RichTextBoxStreamType.PlainText);
    		}
			File_List.Visible = false;
    		Button_FileListClose.Visible = false;
		}
		
		void Button_FileListClose_Click(object sender, EventArgs e)
		{
			File_List.Visible = false;
    		Button_FileListClose.Visible = false;
		}

		void Button_Save_Click(object sender, EventArgs e)
		{
			File_List.Visible = false;
    		Button_FileListClose.Visible = false;
    		Dialog_2_EN path = new Dialog_2_EN();
    		path.StartPosition = FormStartPosition.Manual;
    		// The dialog is placed at a fixed offset from the form's current position.
    		path.Location = new Point(this.Location.X + 290,this.Location.Y + 506);
    		if(path.ShowDialog() == DialogResult.Cancel)
    		{
    			path.Close();
    			path.Dispose();
    		}
    		else
    		{
    			// The name is read before Dispose. An empty name saves nothing, and ".gf" is
    			// appended to whatever is typed.
    			string FileName = path.FileName_List.Text;
    			path.Close();
    			path.Dispose();
    			if(FileName != string.Empty)
    			{
    				// Any existing file of that name is deleted first; File.Delete does not throw
    				// when the file is absent.
    				File.Delete(Application.StartupPath + "\\" + FileName + ".gf");
    				Text_List.SaveFile(Application.StartupPath + "\\" + FileName + ".gf",RichTextBoxStreamType.PlainText);
    			}
    		}
		}

		void Button_Play_Click(object sender, EventArgs e)
		{
			if(this.Text_List.Text != string.Empty)
			{
				// One 26-byte buffer is reused for every line, filled from fields 0 to 25; field
				// 26 is only the delay.
				byte[] data=new byte[26];
				for(int i=0;i<Text_List.Lines.Length;i++)
				{
					string show = Text_List.Lines[i].Replace(";",",").Replace(" ","");
					Text_Index.Text = i.ToString();
					Text_List.Focus();
					// Each line is selected and the index and delay boxes are repainted before the
					// blocking send and sleep, so the current line shows while it plays.
					this.Text_List.Select(this.Text_List.GetFirstCharIndexFromLine(i),this.Text_List.Lines[i].Length);
					Text_Index.Refresh();
					Text_Delay.Refresh();
    				// Lines without exactly 26 commas are skipped without a message.
    				if(System.Text.RegularExpressions.Regex.Matches(show,",").Count == 26)
    				{
						string[] records = show.Split(',');
						for(int j=0;j<26;j++)
						{
							// Each field is parsed as a 16-bit value and reduced mod 256, so "300"
							// sends 44; a negative field stays negative and makes Convert.ToByte
							// throw.
							data[j] = Convert.ToByte(Convert.ToInt16(records[j])%256);
						}
						while(com.BytesToWrite != 0);
						// Transmit mode "0" sends each frame three times in a row; any other text
						// sends it once.
						if(Text_TransmitMode.Text == "0")
						{
							com.Write(data,0,data.Length);
							com.Write(data,0,data.Length);
							com.Write(data,0,data.Length);
						}
						else
						{
							com.Write(data,0,data.Length);
						}
						// The last field is the pause in milliseconds before the next line, so
						// "1000" holds for one second on the calling thread.
						System.Threading.Thread.Sleep(Convert.ToInt32(records[records.Length-1]));
    				}
    			}
			}
		}
		
    	void Text_Delay_TextChanged(object sender, EventArgs e)
    	{
    	        //根据这个匹配检查文本框的内容  
    	        if (!this.regex.IsMatch(Text_Delay.Text))
    	        {
    				// Text the form's regex rejects is replaced by 1000.
    				Text_Delay.Text = Convert.ToString(1000);
    	        }
    	}

		void Button_Load_MouseHover(object sender, EventArgs e)
    	{
    		// Each hover handler writes a hint to Messages and the matching leave handler clears
    		// it.
    		Messages.Text = "Load the current index corresponding action-code to track-bars";
    	}
    	
    	void Button_Load_MouseLeave(object sender, EventArgs e)
    	{
    		Messages.Text = "";
    	}
    	
    	void Button_Update_MouseHover(object sender, EventArgs e)
    	{
    		Messages.Text = "Update the current index corresponding action-code with the current value of track-bars";
    	}
    	
    	void Button_Update_MouseLeave(object sender, EventArgs e)
    	{
    		Messages.Text = "";
    	}
    	
    	void Button_Add_MouseHover(object sender, EventArgs e)
    	{
    		Messages.Text = "Add a new action-code after the current index";
    	}
    	
    	void Button_Add_MouseLeave(object sender, EventArgs e)
    	{
    		Messages.Text = "";
    	}
    	
    	void Button_Delete_MouseHover(object sender, EventArgs e)
    	{
    		Messages.Text = "Delete the current index corresponding action-code";
    	}
    	
    	void Button_Delete_MouseLeave(object sender, EventArgs e)
    	{
    		Messages.Text = "";
    	}
    	
    	void Back_PWM_Min_MouseHover(object sender, EventArgs e)
    	{
    		Messages.Text = "When setting it, please make the device working in the Control-Transmission mode, and then click the 'Send' button (if the Non-Real-Time-Write mode has been enabled, please continue to click the 'Perform' button)";
    	}
    	
    	void Back_PWM_Min_MouseLeave(object sender, EventArgs e)
    	{
    		Messages.Text = "";
    	}
    	
    	void Back_PWM_Max_MouseHover(object sender, EventArgs e)
    	{
    		Messages.Text = "When setting it, please make the device working in the Control-Transmission mode, and then click the 'Send' button (if the Non-Real-Time-Write mode has been enabled, please continue to click the 'Perform' button)";
    	}
    	
    	void Back_PWM_Max_MouseLeave(object sender, EventArgs e)
    	{
    		Messages.Text = "";
    	}

    	static byte PosMin = 0;
    	static byte PosMax = 251;
    	static byte SubMin = 1;
    	static byte SubMax = 250;
    	static byte StopValue = 251;
    	static byte MidValue = 125;
    	static int BaudRateMin = 1200;
    	static int BaudRateMax = 115200;
    	static int BaudRateDefault = 115200;
    	static byte IdMin = 0;
    	static byte IdMax = 126;
    	static byte IdDefault = 1;
    	static byte PWMCycleMin = 5;
    	static byte PWMCycleMax = 250;
    	static byte PWMCycleDefault = 20;
    	
    	static byte HPID  = 127;
		static byte EPID  = 126;
    	static byte SPID_FC = 125;
    	static byte SPID_EE = 124;
    	static byte SPID_RS = 123;
    	static byte SPID_EC = 122;
    	static byte SPID_CE = 121;
    	static byte SPID_AE = 120;
    	static byte SPID_AC = 119;
    	static byte SPID_DC = 118;
    	static byte SPID_DM = 117;
    	static byte SPID_BB = 116;
    	
    	static byte CMD_BEGIN_FIGURE = 191;
    	static byte CMD_BEGIN_CUNSTOM = 188;
    	static byte CMD_CLOCK_CDN = 204;
    	
    	static ushort HEAD = 0xFFFF;
    	static byte OFFSET_POS = 13;//8 + 5
    	static byte OFFSET_SUB = 23;//18 + 5
		static byte BIT_READ = 1;
		static byte BIT_WRITE = 0;
		static byte ALL_BYTES = 39;
    	
    	/// <summary>
    	/// Each tick toggles the image of each button that lacks focus, so unfocused buttons blink
    	/// on and off while a focused one keeps its current image.
    	/// </summary>
    	private void Timer_ListShowHide_Tick(object sender, EventArgs e)
    	{
    		if(Button_ListShow.Focused == false)
    		{
    			if(Button_ListShow.Image != null)
    			{
	    			Button_ListShow.Image = null;
    			}
    			else
    			{
    				Button_ListShow.Image = ZenvoVel.Properties.Resources.Button_ListShow;
    			}
    		}
    		if(Button_ListHide.Focused == false)
    		{
    			if(Button_ListHide.Image != null)
    			{
    				Button_ListHide.Image = null;
    			}
    			else
    			{
    				Button_ListHide.Image = ZenvoVel.Properties.Resources.Button_ListHide;
    			}
    		}
    	}
    	
    	void Button_ListShow_MouseHover(object sender, EventArgs e)
    	{
    		// Taking focus stops the blink, and setting the image ensures it stops in the shown
    		// state.
    		Button_ListShow.Focus();
    		Button_ListShow.Image = ZenvoVel.Properties.Resources.Button_ListShow;
    	}
    	
    	void Button_ListShow_MouseLeave(object sender, EventArgs e)
    	{
    		// Moving focus to Messages lets the timer resume blinking this button.
    		Messages.Focus();
    	}
    	
    	void Button_ListHide_MouseHover(object sender, EventArgs e)
    	{
    		Button_ListHide.Focus();
    		Button_ListHide.Image = ZenvoVel.Properties.Resources.Button_ListHide;
    	}

    	void Button_ListHide_MouseLeave(object sender, EventArgs e)
    	{
    		Messages.Focus();
    	}
	}
}
