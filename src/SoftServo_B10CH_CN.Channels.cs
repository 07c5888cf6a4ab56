/*
 * Event handlers for a form that can be dragged with the mouse and that edits two groups of
 * channel values: position channels PCH1 to PCH10 and speed channels SCH1 onward. Each channel
 * pairs a scroll bar with a text box. Scrolling writes the bar's value into the text box, and the
 * text box's TextChanged handler is the single place where the value is checked against its range,
 * copied back to the bar, stored as a byte in Parameter and sent with SendDataBulk. The handlers
 * share several pieces of state: the regex, the limits PosMin, PosMax, MidValue, StopValue, SubMin
 * and SubMax, the IsLoad counter that holds back sending, the drag fields mouseOffset and
 * isMouseDown, and the com port that the close and return buttons shut down.
 */
namespace ZenvoVel
{
	using System;
	using System.IO;
	using System.Threading;
	using System.Drawing;
	using System.Windows.Forms;

	
	public partial class SoftServo_B10CH_CN : System.Windows.Forms.Form
	{
	    private void SoftServo_B10CH_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the offset from the pointer's screen position to the window's top-left
                // corner, subtracting the frame border and caption height. For example, a click at
                // (10, 5) with a 4-pixel border and a 23-pixel caption gives an offset of (-14,
                // -32).
                int xOffset = -e.X - SystemInformation.FrameBorderSize.Width;
                int yOffset = -e.Y - SystemInformation.CaptionHeight - SystemInformation.FrameBorderSize.Height;
                mouseOffset = new Point(xOffset, yOffset);
                isMouseDown = true;
            }
        }

        /// <summary>
        /// While the left button is held, the window follows the pointer. With the offset above, a
        /// pointer at screen (500, 300) moves the window to (486, 268).
        /// </summary>
        private void SoftServo_B10CH_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // Control.MousePosition is in screen coordinates, unlike e.X and e.Y. Point is a
                // struct, so Offset changes only this local copy before it is assigned to
                // Location.
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }

        private void SoftServo_B10CH_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a left-button release ends the drag, which matches the left-only check in
            // MouseDown.
            if (e.Button == MouseButtons.Left)
                isMouseDown = false;
        }
        
        private void Button_Minimize_Click(object sender, System.EventArgs e)
		{
		    // The sound plays only when button.wav is present in the startup folder. Without the
		    // file, the form minimizes silently.
		    if (File.Exists(Application.StartupPath + "/button.wav"))
		        ButtonSound.Play();
			WindowState = FormWindowState.Minimized;
		}
		
		private void Button_Close_Click(object sender, System.EventArgs e)
		{
		    // The half-second pause happens only when the sound is played. Without button.wav,
		    // shutdown proceeds at once.
		    if (File.Exists(Application.StartupPath + "/button.wav"))
            {
		        ButtonSound.Play();
                Thread.Sleep(500);
            }
            // The com port is closed before the form is closed and disposed. Application.Exit then
            // ends the message loop for every open form.
            com.Close();
			Close();
			Dispose();
			Application.Exit();
		}
		
		/// <summary>
		/// Shows a new HomeForm before this form goes away, so an open window remains when this one
		/// closes. Unlike Button_Close_Click, this handler both closes and disposes com.
		/// </summary>
		private void Button_Return_Click(object sender, EventArgs e)
		{
            HomeForm frmMain = new HomeForm();
            frmMain.Show();
            com.Close();
            com.Dispose();
			Close();
			Dispose();
		}
		
		/// <summary>
		/// Moving focus to the bar lets keyboard and mouse-wheel input reach it while the pointer
		/// is over it. The white background marks which channel is active.
		/// </summary>
		private void HSB_PCH1_MouseEnter(object sender, System.EventArgs e)
		{
			HSB_PCH1.Focus();
			Back_PCH1.BackColor = Color.FromArgb(255,255,255);
		}

		private void HSB_PCH1_MouseLeave(object sender, System.EventArgs e)
		{
			// Focus goes back to Banner, and the panel returns to the normal color shared by every
			// channel's MouseLeave.
			Banner.Focus();
			Back_PCH1.BackColor = Color.FromArgb(85,107,47);
		}

		/// <summary>
		/// Setting Text raises Text_PCH1_TextChanged, which validates the value, stores it and may
		/// send it. Setting HSB_PCH1.Value from code does not raise Scroll, so the two handlers do
		/// not call each other in a loop.
		/// </summary>
		private void HSB_PCH1_Scroll(object sender, ScrollEventArgs e)
		{
			Text_PCH1.ForeColor = Color.FromArgb(85,107,47);
			Text_PCH1.Text = Convert.ToString(HSB_PCH1.Value);
		}
		
		/// <summary>
		/// Writes StopValue into the text box and resets the bar to MidValue. The Text assignment
		/// runs TextChanged, which recolors the text. The red set here survives only if StopValue
		/// equals PosMax; otherwise the text turns green. If StopValue falls outside PosMin to
		/// PosMax, it is replaced by MidValue.
		/// </summary>
		private void Index_PCH1_Click(object sender, System.EventArgs e)
		{
			Text_PCH1.ForeColor = Color.FromArgb(230,0,0);
			Text_PCH1.Text = Convert.ToString(StopValue);
			HSB_PCH1.Value = (int)MidValue;
		}

		/// <summary>
		/// Validation order: a regex mismatch or an out-of-range number is replaced by MidValue.
		/// Writing MidValue raises this handler again as a nested call, which finishes first,
		/// including any send. The outer call then completes its own checks on the replaced text.
		/// </summary>
		private void Text_PCH1_TextChanged(object sender, System.EventArgs e)
		{
			if (!regex.IsMatch(Text_PCH1.Text))
				Text_PCH1.Text = Convert.ToString(MidValue);
			else
			{
				// Both bounds are inclusive. For instance, with PosMin 0 and PosMax 250, the text
				// "300" becomes MidValue, while "120" moves the bar to 120.
				if (Convert.ToInt16(Text_PCH1.Text) < PosMin || Convert.ToInt16(Text_PCH1.Text) > PosMax)
					Text_PCH1.Text = Convert.ToString(MidValue);	
				else
					HSB_PCH1.Value = (int)Convert.ToInt16(Text_PCH1.Text);
			}
			// Prefixing "0" keeps an empty box from throwing: "" parses as 0, and "250" parses as
			// "0250", which is 250. When the value equals PosMax, the text turns red and the bar
			// snaps to MidValue, while the text itself keeps PosMax.
			if (Convert.ToInt16("0" + Text_PCH1.Text) == PosMax)
			{
				Text_PCH1.ForeColor = Color.FromArgb(230,0,0);
				HSB_PCH1.Value = (int)MidValue;
			}
			else
				Text_PCH1.ForeColor = Color.FromArgb(85,107,47);
			// Parameter holds each channel as a byte, so Convert.ToByte throws OverflowException
			// for text above 255.
			Parameter.Channel1 = Convert.ToByte(Text_PCH1.Text);
			// IsLoad counts changes that should not reach the device. Each change decrements it
			// instead of sending. For example, with IsLoad at 3, three text changes are swallowed
			// and the fourth calls SendDataBulk.
			if (IsLoad != 0)
				IsLoad --;
			else SendDataBulk();
		}
		
		/// <summary>
		/// Channel 2 repeats channel 1's hover behavior, moving focus and highlighting its own
		/// Back_PCH2 panel.
		/// </summary>
		private void HSB_PCH2_MouseEnter(object sender, System.EventArgs e)
		{
			HSB_PCH2.Focus();
			Back_PCH2.BackColor = Color.FromArgb(255,255,255);
		}

		private void HSB_PCH2_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH2.BackColor = Color.FromArgb(85,107,47);
		}

		private void HSB_PCH2_Scroll(object sender, ScrollEventArgs e)
		{
			Text_PCH2.ForeColor = Color.FromArgb(85,107,47);
			Text_PCH2.Text = Convert.ToString(HSB_PCH2.Value);
		}

		/// <summary>
		/// Same reset as channel 1: StopValue goes into the text and MidValue into the bar, and
		/// TextChanged decides the final color.
		/// </summary>
		private void Index_PCH2_Click(object sender, System.EventArgs e)
		{
			Text_PCH2.ForeColor = Color.FromArgb(230,0,0);
			Text_PCH2.Text = Convert.ToString(StopValue);
			HSB_PCH2.Value = (int)MidValue;
		}

		private void Text_PCH2_TextChanged(object sender, System.EventArgs e)
		{
			if (!regex.IsMatch(Text_PCH2.Text))
				Text_PCH2.Text = Convert.ToString(MidValue);
			else
			{
				if (Convert.ToInt16(Text_PCH2.Text) < PosMin || Convert.ToInt16(Text_PCH2.Text) > PosMax)
					Text_PCH2.Text = Convert.ToString(MidValue);	
				else
					HSB_PCH2.Value = (int)Convert.ToInt16(Text_PCH2.Text);
			}
			// As with channel 1, an empty text parses as 0 here, and reaching PosMax marks the
			// text red and recenters the bar.
			if (Convert.ToInt16("0" + Text_PCH2.Text) == PosMax)
			{
				Text_PCH2.ForeColor = Color.FromArgb(230,0,0);
				HSB_PCH2.Value = (int)MidValue;
			}
			else
				Text_PCH2.ForeColor = Color.FromArgb(85,107,47);
			// Stores channel 2 in its own byte field. The send below transmits through
			// SendDataBulk rather than this single field.
			Parameter.Channel2 = Convert.ToByte(Text_PCH2.Text);
			if (IsLoad != 0)
				IsLoad --;
			else SendDataBulk();
		}

		private void HSB_PCH3_MouseEnter(object sender, System.EventArgs e)
		{
			HSB_PCH3.Focus();
			Back_PCH3.BackColor = Color.FromArgb(255,255,255);
		}

		private void HSB_PCH3_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH3.BackColor = Color.FromArgb(85,107,47);
		}

		private void HSB_PCH3_Scroll(object sender, ScrollEventArgs e)
		{
			Text_PCH3.ForeColor = Color.FromArgb(85,107,47);
			Text_PCH3.Text = Convert.ToString(HSB_PCH3.Value);
		}

		private void Index_PCH3_Click(object sender, System.EventArgs e)
		{
			Text_PCH3.ForeColor = Color.FromArgb(230,0,0);
			Text_PCH3.Text = Convert.ToString(StopValue);
			HSB_PCH3.Value = (int)MidValue;
		}

		/// <summary>
		/// Same validation, storage and IsLoad gating as channel 1, writing to Parameter.Channel3.
		/// </summary>
		private void Text_PCH3_TextChanged(object sender, System.EventArgs e)
		{
			if (!regex.IsMatch(Text_PCH3.Text))
				Text_PCH3.Text = Convert.ToString(MidValue);
			else
			{
				if (Convert.ToInt16(Text_PCH3.Text) < PosMin || Convert.ToInt16(Text_PCH3.Text) > PosMax)
					Text_PCH3.Text = Convert.ToString(MidValue);	
				else
					HSB_PCH3.Value = (int)Convert.ToInt16(Text_PCH3.Text);
			}
			if (Convert.ToInt16("0" + Text_PCH3.Text) == PosMax)
			{
				Text_PCH3.ForeColor = Color.FromArgb(230,0,0);
				HSB_PCH3.Value = (int)MidValue;
			}
			else
				Text_PCH3.ForeColor = Color.FromArgb(85,107,47);
			Parameter.Channel3 = Convert.ToByte(Text_PCH3.Text);
			if (IsLoad != 0)
				IsLoad --;
			else SendDataBulk();
		}

		private void HSB_PCH4_MouseEnter(object sender, System.EventArgs e)
		{
			HSB_PCH4.Focus();
			Back_PCH4.BackColor = Color.FromArgb(255,255,255);
		}

		private void HSB_PCH4_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH4.BackColor = Color.FromArgb(85,107,47);
		}

		private void HSB_PCH4_Scroll(object sender, ScrollEventArgs e)
		{
			Text_PCH4.ForeColor = Color.FromArgb(85,107,47);
			Text_PCH4.Text = Convert.ToString(HSB_PCH4.Value);
		}

		private void Index_PCH4_Click(object sender, System.EventArgs e)
		{
			Text_PCH4.ForeColor = Color.FromArgb(230,0,0);
			Text_PCH4.Text = Convert.ToString(StopValue);
			HSB_PCH4.Value = (int)MidValue;
		}

		/// <summary>
		/// Same validation, storage and IsLoad gating as channel 1, writing to Parameter.Channel4.
		/// </summary>
		private void Text_PCH4_TextChanged(object sender, System.EventArgs e)
		{
			if (!regex.IsMatch(Text_PCH4.Text))
				Text_PCH4.Text = Convert.ToString(MidValue);
			else
			{
				if (Convert.ToInt16(Text_PCH4.Text) < PosMin || Convert.ToInt16(Text_PCH4.Text) > PosMax)
					Text_PCH4.Text = Convert.ToString(MidValue);	
				else
					HSB_PCH4.Value = (int)Convert.ToInt16(Text_PCH4.Text);
			}
			if (Convert.ToInt16("0" + Text_PCH4.Text) == PosMax)
			{
				Text_PCH4.ForeColor = Color.FromArgb(230,0,0);
				HSB_PCH4.Value = (int)MidValue;
			}
			else
				Text_PCH4.ForeColor = Color.FromArgb(85,107,47);
			Parameter.Channel4 = Convert.ToByte(Text_PCH4.Text);
			if (IsLoad != 0)
				IsLoad --;
			else SendDataBulk();
		}

		private void HSB_PCH5_MouseEnter(object sender, System.EventArgs e)
		{
			HSB_PCH5.Focus();
			Back_PCH5.BackColor = Color.FromArgb(255,255,255);
		}

		private void HSB_PCH5_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH5.BackColor = Color.FromArgb(85,107,47);
		}

		private void HSB_PCH5_Scroll(object sender, ScrollEventArgs e)
		{
			Text_PCH5.ForeColor = Color.FromArgb(85,107,47);
			Text_PCH5.Text = Convert.ToString(HSB_PCH5.Value);
		}

		private void Index_PCH5_Click(object sender, System.EventArgs e)
		{
			Text_PCH5.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH5.Text = Convert.ToString(StopValue);
			HSB_PCH5.Value = (int)MidValue;
		}
		
		/// <summary>
		/// Same steps as channel 1. An invalid or out-of-range entry falls back to MidValue, which
		/// re-enters this handler before the rest runs.
		/// </summary>
		private void Text_PCH5_TextChanged(object sender, System.EventArgs e)
		{
			if (!regex.IsMatch(Text_PCH5.Text))
				Text_PCH5.Text = Convert.ToString(MidValue);
			else
			{
				if (Convert.ToInt16(Text_PCH5.Text) < PosMin || Convert.ToInt16(Text_PCH5.Text) > PosMax)
					Text_PCH5.Text = Convert.ToString(MidValue);	
				else
					HSB_PCH5.Value = (int)Convert.ToInt16(Text_PCH5.Text);
			}
			if (Convert.ToInt16("0" + Text_PCH5.Text) == PosMax)
			{
				Text_PCH5.ForeColor = Color.FromArgb(230, 0, 0);
				HSB_PCH5.Value = (int)MidValue;
			}
			else
				Text_PCH5.ForeColor = Color.FromArgb(85,107,47);
            // Channel 5's byte. The IsLoad check that follows decides whether this change is
            // transmitted or only counted down.
            Parameter.Channel5 = Convert.ToByte(Text_PCH5.Text);
            if (IsLoad != 0)
				IsLoad --;
			else SendDataBulk();                
		}

		private void HSB_PCH6_MouseEnter(object sender, System.EventArgs e)
		{
			HSB_PCH6.Focus();
			Back_PCH6.BackColor = Color.FromArgb(255,255,255);
		}

		private void HSB_PCH6_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH6.BackColor = Color.FromArgb(85,107,47);
		}

		private void HSB_PCH6_Scroll(object sender, ScrollEventArgs e)
		{
			Text_PCH6.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH6.Text = Convert.ToString(HSB_PCH6.Value);
		}

		private void Index_PCH6_Click(object sender, System.EventArgs e)
		{
			Text_PCH6.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH6.Text = Convert.ToString(StopValue);
			HSB_PCH6.Value = (int)MidValue;
		}
		
		/// <summary>
		/// Same validation, storage and IsLoad gating as channel 1, writing to Parameter.Channel6.
		/// </summary>
		private void Text_PCH6_TextChanged(object sender, System.EventArgs e)
		{
			if (!regex.IsMatch(Text_PCH6.Text))
				Text_PCH6.Text = Convert.ToString(MidValue);
			else
			{
				if (Convert.ToInt16(Text_PCH6.Text) < PosMin || Convert.ToInt16(Text_PCH6.Text) > PosMax)
					Text_PCH6.Text = Convert.ToString(MidValue);	
				else
					HSB_PCH6.Value = (int)Convert.ToInt16(Text_PCH6.Text);
			}
			if (Convert.ToInt16("0" + Text_PCH6.Text) == PosMax)
			{
				Text_PCH6.ForeColor = Color.FromArgb(230,0,0);
				HSB_PCH6.Value = (int)MidValue;
			}
			else
				Text_PCH6.ForeColor = Color.FromArgb(85,107,47);
			Parameter.Channel6 = Convert.ToByte(Text_PCH6.Text);
			if (IsLoad != 0)
				IsLoad --;
			else SendDataBulk();
		}
		
		private void HSB_PCH7_MouseEnter(object sender, System.EventArgs e)
		{
			HSB_PCH7.Focus();
			Back_PCH7.BackColor = Color.FromArgb(255,255,255);
		}

		private void HSB_PCH7_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH7.BackColor = Color.FromArgb(85,107,47);
		}

		private void HSB_PCH7_Scroll(object sender, ScrollEventArgs e)
		{
			Text_PCH7.ForeColor = Color.FromArgb(85,107,47);
			Text_PCH7.Text = Convert.ToString(HSB_PCH7.Value);
		}

		private void Index_PCH7_Click(object sender, System.EventArgs e)
		{
			Text_PCH7.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH7.Text = Convert.ToString(StopValue);
			HSB_PCH7.Value = (int)MidValue;
		}
		
		/// <summary>
		/// Same validation, storage and IsLoad gating as channel 1, writing to Parameter.Channel7.
		/// </summary>
		private void Text_PCH7_TextChanged(object sender, System.EventArgs e)
		{
			if (!regex.IsMatch(Text_PCH7.Text))
				Text_PCH7.Text = Convert.ToString(MidValue);
			else
			{
				if (Convert.ToInt16(Text_PCH7.Text) < PosMin || Convert.ToInt16(Text_PCH7.Text) > PosMax)
					Text_PCH7.Text = Convert.ToString(MidValue);	
				else
					HSB_PCH7.Value = (int)Convert.ToInt16(Text_PCH7.Text);
			}
			if (Convert.ToInt16("0" + Text_PCH7.Text) == PosMax)
			{
				Text_PCH7.ForeColor = Color.FromArgb(230,0,0);
				HSB_PCH7.Value = (int)MidValue;
			}
			else
				Text_PCH7.ForeColor = Color.FromArgb(85,107,47);
			Parameter.Channel7 = Convert.ToByte(Text_PCH7.Text);
			if (IsLoad != 0)
				IsLoad --;
			else SendDataBulk();
		}
		
		private void HSB_PCH8_MouseEnter(object sender, System.EventArgs e)
		{
			HSB_PCH8.Focus();
			Back_PCH8.BackColor = Color.FromArgb(255,255,255);
		}

		private void HSB_PCH8_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH8.BackColor = Color.FromArgb(85,107,47);
		}

		private void HSB_PCH8_Scroll(object sender, ScrollEventArgs e)
		{
			Text_PCH8.ForeColor = Color.FromArgb(85,107,47);
			Text_PCH8.Text = Convert.ToString(HSB_PCH8.Value);
		}

		private void Index_PCH8_Click(object sender, System.EventArgs e)
		{
			Text_PCH8.ForeColor = Color.FromArgb(230,0,0);
			Text_PCH8.Text = Convert.ToString(StopValue);
			HSB_PCH8.Value = (int)MidValue;
		}
		
		/// <summary>
		/// Same validation, storage and IsLoad gating as channel 1, writing to Parameter.Channel8.
		/// </summary>
		private void Text_PCH8_TextChanged(object sender, System.EventArgs e)
		{
			if (!regex.IsMatch(Text_PCH8.Text))
				Text_PCH8.Text = Convert.ToString(MidValue);
			else
			{
				if (Convert.ToInt16(Text_PCH8.Text) < PosMin || Convert.ToInt16(Text_PCH8.Text) > PosMax)
					Text_PCH8.Text = Convert.ToString(MidValue);	
				else
					HSB_PCH8.Value = (int)Convert.ToInt16(Text_PCH8.Text);
			}
			if (Convert.ToInt16("0" + Text_PCH8.Text) == PosMax)
			{
				Text_PCH8.ForeColor = Color.FromArgb(230, 0, 0);
				HSB_PCH8.Value = (int)MidValue;
			}
			else
				Text_PCH8.ForeColor = Color.FromArgb(85, 107, 47);
			Parameter.Channel8 = Convert.ToByte(Text_PCH8.Text);
			if (IsLoad != 0)
				IsLoad --;
			else SendDataBulk();
		}

		private void HSB_PCH9_MouseEnter(object sender, System.EventArgs e)
		{
			HSB_PCH9.Focus();
			Back_PCH9.BackColor = Color.FromArgb(255,255,255);
		}

		private void HSB_PCH9_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH9.BackColor = Color.FromArgb(85,107,47);
		}

		private void HSB_PCH9_Scroll(object sender, ScrollEventArgs e)
		{
			Text_PCH9.ForeColor = Color.FromArgb(85,107,47);
			Text_PCH9.Text = Convert.ToString(HSB_PCH9.Value);
		}

		private void Index_PCH9_Click(object sender, System.EventArgs e)
		{
			Text_PCH9.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH9.Text = Convert.ToString(StopValue);
			HSB_PCH9.Value = (int)MidValue;
		}
		
		/// <summary>
		/// Same validation, storage and IsLoad gating as channel 1, writing to Parameter.Channel9.
		/// </summary>
		private void Text_PCH9_TextChanged(object sender, System.EventArgs e)
		{
			if (!regex.IsMatch(Text_PCH9.Text))
				Text_PCH9.Text = Convert.ToString(MidValue);
			else
			{
				if (Convert.ToInt16(Text_PCH9.Text) < PosMin || Convert.ToInt16(Text_PCH9.Text) > PosMax)
					Text_PCH9.Text = Convert.ToString(MidValue);	
				else
					HSB_PCH9.Value = (int)Convert.ToInt16(Text_PCH9.Text);
			}
			if (Convert.ToInt16("0" + Text_PCH9.Text) == PosMax)
			{
				Text_PCH9.ForeColor = Color.FromArgb(230,0,0);
				HSB_PCH9.Value = (int)MidValue;
			}
			else
				Text_PCH9.ForeColor = Color.FromArgb(85,107,47);
			Parameter.Channel9 = Convert.ToByte(Text_PCH9.Text);
			if (IsLoad != 0)
				IsLoad --;
			else SendDataBulk();
		}
		
		private void HSB_PCH10_MouseEnter(object sender, System.EventArgs e)
		{
			HSB_PCH10.Focus();
			Back_PCH10.BackColor = Color.FromArgb(255,255,255);
		}

		private void HSB_PCH10_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH10.BackColor = Color.FromArgb(85,107,47);
		}

		private void HSB_PCH10_Scroll(object sender, ScrollEventArgs e)
		{
			Text_PCH10.ForeColor = Color.FromArgb(85,107,47);
			Text_PCH10.Text = Convert.ToString(HSB_PCH10.Value);
		}

		private void Index_PCH10_Click(object sender, System.EventArgs e)
		{
			Text_PCH10.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH10.Text = Convert.ToString(StopValue);
			HSB_PCH10.Value = (int)MidValue;
		}
		
		/// <summary>
		/// Last position channel, using the same PosMin and PosMax limits and MidValue fallback as
		/// the others.
		/// </summary>
		private void Text_PCH10_TextChanged(object sender, System.EventArgs e)
		{
			if (!regex.IsMatch(Text_PCH10.Text))
				Text_PCH10.Text = Convert.ToString(MidValue);
			else
			{
				if (Convert.ToInt16(Text_PCH10.Text) < PosMin || Convert.ToInt16(Text_PCH10.Text) > PosMax)
					Text_PCH10.Text = Convert.ToString(MidValue);	
				else
					HSB_PCH10.Value = (int)Convert.ToInt16(Text_PCH10.Text);
			}
			if (Convert.ToInt16("0" + Text_PCH10.Text) == PosMax)
			{
				Text_PCH10.ForeColor = Color.FromArgb(230,0,0);
				HSB_PCH10.Value = (int)MidValue;
			}
			else
				Text_PCH10.ForeColor = Color.FromArgb(85,107,47);
			// Channel 10's byte, stored before the IsLoad check, so Parameter is updated even when
			// sending is held back.
			Parameter.Channel10 = Convert.ToByte(Text_PCH10.Text);
			if (IsLoad != 0)
				IsLoad --;
			else SendDataBulk();
		}

		/// <summary>
		/// The speed channels use the same hover focus and highlight as the position channels.
		/// </summary>
		private void HSB_SCH1_MouseEnter(object sender, System.EventArgs e)
		{
			HSB_SCH1.Focus();
			Back_SCH1.BackColor = Color.FromArgb(255,255,255);
		}

		private void HSB_SCH1_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH1.BackColor = Color.FromArgb(85,107,47);
		}

		private void HSB_SCH1_Scroll(object sender, ScrollEventArgs e)
		{
			// Unlike the position channels, scrolling here does not recolor the text, because
			// speed values have no red state.
			Text_SCH1.Text = Convert.ToString(HSB_SCH1.Value);
		}

		/// <summary>
		/// Speed values use SubMin and SubMax instead of the position limits. Both a regex mismatch
		/// and an out-of-range number fall back to SubMin, not to a midpoint. For instance, with a
		/// range of 1 to 10, "12" becomes "1", which re-enters this handler.
		/// </summary>
		private void Text_SCH1_TextChanged(object sender, System.EventArgs e)
		{
			if (!regex.IsMatch(Text_SCH1.Text))
				Text_SCH1.Text = Convert.ToString(SubMin);
			else
			{
				// The range check here has no "0" prefix and no PosMax test, so the text's color
				// is never changed.
				if (Convert.ToInt16(Text_SCH1.Text) < SubMin || Convert.ToInt16(Text_SCH1.Text) > SubMax)
					Text_SCH1.Text = Convert.ToString(SubMin);	
				else
					HSB_SCH1.Value = (int)Convert.ToInt16(Text_SCH1.Text);
			}
			// Stored in Parameter's Velocity fields rather than its Channel fields, with the same
			// 0 to 255 byte limit.
			Parameter.Velocity1 = Convert.ToByte(Text_SCH1.Text);
			// Shares the same IsLoad counter as the position channels, so suppressed changes may
			// come from either group.
			if (IsLoad != 0)
				IsLoad --;
			else SendDataBulk();
		}
		
		private void HSB_SCH2_MouseEnter(object sender, System.EventArgs e)
		{
			HSB_SCH2.Focus();
			Back_SCH2.BackColor = Color.FromArgb(255,255,255);
		}

		private void HSB_SCH2_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH2.BackColor = Color.FromArgb(85,107,47);
		}

		private void HSB_SCH2_Scroll(object sender, ScrollEventArgs e)
		{
			Text_SCH2.Text = Convert.ToString(HSB_SCH2.Value);
		}

		/// <summary>
		/// Same SubMin fallback and SubMax limit as speed channel 1, storing into
		/// Parameter.Velocity2.
		/// </summary>
		private void Text_SCH2_TextChanged(object sender, System.EventArgs e)
		{
			if (!regex.IsMatch(Text_SCH2.Text))
				Text_SCH2.Text = Convert.ToString(SubMin);
			else
			{
				if (Convert.ToInt16(Text_SCH2.Text) < SubMin || Convert.ToInt16(Text_SCH2.Text) > SubMax)
					Text_SCH2.Text = Convert.ToString(SubMin);	
				else
					HSB_SCH2.Value = (int)Convert.ToInt16(Text_SCH2.Text);
			}
			Parameter.Velocity2 = Convert.ToByte(Text_SCH2.Text);
			if (IsLoad != 0)
				IsLoad --;
			else SendDataBulk();
		}
		
		private void HSB_SCH3_MouseEnter(object sender, System.EventArgs e)
		{
			HSB_SCH3.Focus();
			Back_SCH3.BackColor = Color.FromArgb(255,255,255);
		}

		private void HSB_SCH3_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH3.BackColor = Color.FromArgb(85,107,47);
		}

		private void HSB_SCH3_Scroll(object sender, ScrollEventArgs e)
		{
			Text_SCH3.Text = Convert.ToString(HSB_SCH3.Value);
		}

		/// <summary>
		/// Same SubMin fallback and SubMax limit as speed channel 1, storing into
		/// Parameter.Velocity3.
		/// </summary>
		private void Text_SCH3_TextChanged(object sender, System.EventArgs e)
		{
			if (!regex.IsMatch(Text_SCH3.Text))
				Text_SCH3.Text = Convert.ToString(SubMin);
			else
			{
				if (Convert.ToInt16(Text_SCH3.Text) < SubMin || Convert.ToInt16(Text_SCH3.Text) > SubMax)
					Text_SCH3.Text = Convert.ToString(SubMin);	
				else
					HSB_SCH3.Value = (int)Convert.ToInt16(Text_SCH3.Text);
			}
			Parameter.Velocity3 = Convert.ToByte(Text_SCH3.Text);
			if (IsLoad != 0)
				IsLoad --;
			else SendDataBulk();
		}
		
		private void HSB_SCH4_MouseEnter(object sender, System.EventArgs e)
		{
			HSB_SCH4.Focus();
			Back_SCH4.BackColor = Color.FromArgb(255,255,255);
		}

		private void HSB_SCH4_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH4.BackColor = Color.FromArgb(85,107,47);
		}

		private void HSB_SCH4_Scroll(object sender, ScrollEventArgs e)
		{
			Text_SCH4.Text = Convert.ToString(HSB_SCH4.Value);
		}

		/// <summary>
		/// Same SubMin fallback and SubMax limit as speed channel 1, storing into
		/// Parameter.Velocity4.
		/// </summary>
		private void Text_SCH4_TextChanged(object sender, System.EventArgs e)
		{
			if (!regex.IsMatch(Text_SCH4.Text))
				Text_SCH4.Text = Convert.ToString(SubMin);
			else
			{
				if (Convert.ToInt16(Text_SCH4.Text) < SubMin || Convert.ToInt16(Text_SCH4.Text) > SubMax)
					Text_SCH4.Text = Convert.ToString(SubMin);	
				else
					HSB_SCH4.Value = (int)Convert.ToInt16(Text_SCH4.Text);
			}
			Parameter.Velocity4 = Convert.ToByte(Text_SCH4.Text);
			if (IsLoad != 0)
				IsLoad --;
			else SendDataBulk();
		}
		
		private void HSB_SCH5_MouseEnter(object sender, System.EventArgs e)
		{
			HSB_SCH5.Focus();
			Back_SCH5.BackColor = Color.FromArgb(255,255,255);
		}

		private void HSB_SCH5_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH5.BackColor = Color.FromArgb(85,107,47);
		}

		private void HSB_SCH5_Scroll(object sender, ScrollEventArgs e)
		{
			Text_SCH5.Text = Convert.ToString(HSB_SCH5.Value);
		}

		/// <summary>
		/// Same SubMin fallback and SubMax limit as speed channel 1, storing into
		/// Parameter.Velocity5.
		/// </summary>
		private void Text_SCH5_TextChanged(object sender, System.EventArgs e)
		{
			if (!regex.IsMatch(Text_SCH5.Text))
				Text_SCH5.Text = Convert.ToString(SubMin);
			else
			{
				if (Convert.ToInt16(Text_SCH5.Text) < SubMin || Convert.ToInt16(Text_SCH5.Text) > SubMax)
					Text_SCH5.Text = Convert.ToString(SubMin);	
				else
					HSB_SCH5.Value = (int)Convert.ToInt16(Text_SCH5.Text);
			}
			Parameter.Velocity5 = Convert.ToByte(Text_SCH5.Text);
			if (IsLoad != 0)
				IsLoad --;
			else SendDataBulk();
		}
		
		private void HSB_SCH6_MouseEnter(object sender, System.EventArgs e)
		{
			HSB_SCH6.Focus();
			Back_SCH6.BackColor = Color.FromArgb(255,255,255);
		}

		private void HSB_SCH6_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH6.BackColor = Color.FromArgb(85,107,47);
		}

		/// <summary>
		/// Writing the bar's value into Text_SCH6 raises that text box's TextChanged event, as with
		/// the other speed channels.
		/// </summary>
		private void HSB_SCH6_Scroll(object sender, ScrollEventArgs e)
		{
			Text_SCH6.Text = Convert.ToString(HSB_SCH6.Value);
		}
	}
}
