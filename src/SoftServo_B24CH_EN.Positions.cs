/*
 * Keeps a run of numbered channels' vertical scroll bars, text boxes and Parameter.ChannelN bytes
 * in step, with one near-identical group of handlers per channel. Dragging a bar writes its Value
 * into the text box. That box's TextChanged handler is where, within these handlers, the text is
 * validated, falls back to MidValue, gets its colour and is stored as a byte, and where the code
 * either calls SendDataBulk or uses up one count of IsLoad. The Index click handler writes
 * StopValue into the text and centres the bar on MidValue. Hovering a bar gives it focus and
 * whitens its backing panel; leaving hands focus to Banner and restores the panel colour.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenvoVel
{
	public partial class SoftServo_B24CH_EN : System.Windows.Forms.Form
	{
		/// <summary>
		/// Scroll is raised only when the user moves the bar; setting Value in code does not raise
		/// it in WinForms. The green set here is provisional. Assigning Text raises
		/// Text_PCH8_TextChanged, which validates, may switch to red and stores the value. For
		/// example, dragging to 120 ends with Parameter.Channel8 = 120 when 120 lies between PosMin
		/// and PosMax and is not PosMax.
		/// </summary>
		private void VSB_PCH8_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH8.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH8.Text = Convert.ToString(VSB_PCH8.Value);
		}
		/// <summary>
		/// Sets the text before the bar, so MidValue wins over any position the TextChanged handler
		/// gives the bar. That handler also decides the final colour, so the red set first survives
		/// only if its PosMax test picks red again. If the box already reads StopValue, no
		/// TextChanged is raised and nothing is stored or sent.
		/// </summary>
		private void Index_PCH8_Click(object sender, System.EventArgs e)
		{
			Text_PCH8.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH8.Text = Convert.ToString(StopValue);
			VSB_PCH8.Value = (int) MidValue;
		}
		/// <summary>
		/// Runs for typing, for the Scroll and Index handlers, and for its own fallback
		/// assignments. It settles the text to a usable number, syncs the bar, picks the colour,
		/// stores the byte, and then sends or skips.
		/// </summary>
		private void Text_PCH8_TextChanged(object sender, System.EventArgs e)
		{
			// Text the regex rejects is replaced with MidValue. When that changes the text, the
			// assignment re-enters this handler, which runs to completion first. This outer call
			// then carries on with the replaced text, so the store step and the send or decrement
			// step run a second time.
			if (regex.IsMatch(Text_PCH8.Text) == false)
			{
				Text_PCH8.Text = Convert.ToString(MidValue);
			}
			else if (Convert.ToInt16(Text_PCH8.Text) < PosMin
				|| Convert.ToInt16(Text_PCH8.Text) > PosMax)
			{
				// Reached when the text parses but lies below PosMin or above PosMax. For example,
				// if PosMax were 180, typing 200 is swapped for MidValue, and that swap re-enters
				// the handler as above. Text beyond the Int16 range makes Convert.ToInt16 throw
				// instead of reaching this branch.
				Text_PCH8.Text = Convert.ToString(MidValue);
			}
			else
			{
				// Only an in-range value moves the bar. Assigning Value does not raise Scroll, so
				// there is no loop back here. A number outside the bar's Minimum..Maximum would
				// throw ArgumentOutOfRangeException.
				VSB_PCH8.Value = Convert.ToInt16(Text_PCH8.Text);
			}
			// The leading "0" makes this expression read empty text as "0", which parses to 0,
			// while "150" becomes "0150" and still parses to 150.
			if (Convert.ToInt16("0" + Text_PCH8.Text) == PosMax)
			{
				// A value equal to PosMax is shown in red and the bar is pulled back to MidValue,
				// so in this case the bar no longer matches the text.
				Text_PCH8.ForeColor = Color.FromArgb(230, 0, 0);
				VSB_PCH8.Value = (int) MidValue;
			}
			else
			{
				// Any other value, including one just replaced by MidValue, gets the normal
				// colour. This overrides the red set by the Index handler.
				Text_PCH8.ForeColor = Color.FromArgb(85, 107, 47);
			}
			
			// Convert.ToByte throws unless the final text is a number from 0 to 255. The value is
			// stored whether or not it is sent below.
			Parameter.Channel8 = Convert.ToByte(Text_PCH8.Text);
			// IsLoad is one counter shared by all these handlers. While it is above zero, each
			// text change on any channel only decrements it and sends nothing, so N counts absorb
			// the next N changes. At zero, every change calls SendDataBulk.
			if (IsLoad != 0)
			{
				IsLoad--;
			}
            else
            {
				SendDataBulk();
			}
		}
		/// <summary>
		/// Focusing the bar lets keyboard and mouse-wheel input reach it while the pointer is over
		/// it. Its backing panel turns white for that time.
		/// </summary>
		private void VSB_PCH9_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_PCH9.Focus();
			Back_PCH9.BackColor = Color.FromArgb(255, 255, 255);
		}
		/// <summary>
		/// Moving focus to Banner stops the bar from taking keyboard input after the pointer
		/// leaves. The panel returns to the same RGB value used for in-range text.
		/// </summary>
		private void VSB_PCH9_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH9.BackColor = Color.FromArgb(85, 107, 47);
		}
		/// <summary>
		/// Pushes the dragged position into Text_PCH9. The handler below then validates it, colours
		/// it, stores Parameter.Channel9 and sends.
		/// </summary>
		private void VSB_PCH9_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH9.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH9.Text = Convert.ToString(VSB_PCH9.Value);
		}
		private void Index_PCH9_Click(object sender, System.EventArgs e)
		{
			Text_PCH9.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH9.Text = Convert.ToString(StopValue);
			VSB_PCH9.Value = (int) MidValue;
		}
		/// <summary>
		/// Follows the same sequence as channel 8, writing Parameter.Channel9. For example, with
		/// IsLoad at 2, two edits here only bring it to 0, and the third edit calls SendDataBulk.
		/// </summary>
		private void Text_PCH9_TextChanged(object sender, System.EventArgs e)
		{
			if (regex.IsMatch(Text_PCH9.Text) == false)
			{
				Text_PCH9.Text = Convert.ToString(MidValue);
			}
			else if (Convert.ToInt16(Text_PCH9.Text) < PosMin
				|| Convert.ToInt16(Text_PCH9.Text) > PosMax)
			{
				Text_PCH9.Text = Convert.ToString(MidValue);
			}
			else
			{
				VSB_PCH9.Value = Convert.ToInt16(Text_PCH9.Text);
			}
			// PosMax is treated as a special value: the text turns red and the bar is recentred on
			// MidValue.
			if (Convert.ToInt16("0" + Text_PCH9.Text) == PosMax)
			{
				Text_PCH9.ForeColor = Color.FromArgb(230, 0, 0);
				VSB_PCH9.Value = (int) MidValue;
			}
			else
			{
				Text_PCH9.ForeColor = Color.FromArgb(85, 107, 47);
			}
			
			Parameter.Channel9 = Convert.ToByte(Text_PCH9.Text);
			if (IsLoad != 0)
			{
				IsLoad--;
			}
        	else
            {
				SendDataBulk();
			}
		}
		/// <summary>
		/// Uses the same hover behaviour as channel 9, applied to bar 10 and panel 10.
		/// </summary>
		private void VSB_PCH10_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_PCH10.Focus();
			Back_PCH10.BackColor = Color.FromArgb(255, 255, 255);
		}
		private void VSB_PCH10_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH10.BackColor = Color.FromArgb(85, 107, 47);
		}
		private void VSB_PCH10_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH10.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH10.Text = Convert.ToString(VSB_PCH10.Value);
		}
		/// <summary>
		/// Sets the text first and the bar second, so the bar ends on MidValue even though the
		/// TextChanged handler raised by the text may move it.
		/// </summary>
		private void Index_PCH10_Click(object sender, System.EventArgs e)
		{
			Text_PCH10.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH10.Text = Convert.ToString(StopValue);
			VSB_PCH10.Value = (int) MidValue;
		}
		/// <summary>
		/// Mirrors the channel 8 handler for Parameter.Channel10. A rejected entry is replaced by
		/// MidValue, and the store and send steps run both in the re-entered call and after it
		/// returns.
		/// </summary>
		private void Text_PCH10_TextChanged(object sender, System.EventArgs e)
		{
			if (regex.IsMatch(Text_PCH10.Text) == false)
			{
				Text_PCH10.Text = Convert.ToString(MidValue);
			}
			else if (Convert.ToInt16(Text_PCH10.Text) < PosMin
				|| Convert.ToInt16(Text_PCH10.Text) > PosMax)
			{
				Text_PCH10.Text = Convert.ToString(MidValue);
			}
			else
			{
				VSB_PCH10.Value = Convert.ToInt16(Text_PCH10.Text);
			}
			if (Convert.ToInt16("0" + Text_PCH10.Text) == PosMax)
			{
				Text_PCH10.ForeColor = Color.FromArgb(230, 0, 0);
				VSB_PCH10.Value = (int) MidValue;
			}
			else
			{
				Text_PCH10.ForeColor = Color.FromArgb(85, 107, 47);
			}
			
			Parameter.Channel10 = Convert.ToByte(Text_PCH10.Text);
			if (IsLoad != 0)
			{
				IsLoad--;
			}
            else
            {
				SendDataBulk();
			}
		}
		private void VSB_PCH11_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_PCH11.Focus();
			Back_PCH11.BackColor = Color.FromArgb(255, 255, 255);
		}
		private void VSB_PCH11_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH11.BackColor = Color.FromArgb(85, 107, 47);
		}
		/// <summary>
		/// Scroll fires only for user movement, so bar values set in code by the handlers below
		/// never loop back here.
		/// </summary>
		private void VSB_PCH11_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH11.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH11.Text = Convert.ToString(VSB_PCH11.Value);
		}
		private void Index_PCH11_Click(object sender, System.EventArgs e)
		{
			Text_PCH11.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH11.Text = Convert.ToString(StopValue);
			VSB_PCH11.Value = (int) MidValue;
		}
		/// <summary>
		/// Channel 11 copy of the validate, colour, store and send sequence.
		/// </summary>
		private void Text_PCH11_TextChanged(object sender, System.EventArgs e)
		{
			if (regex.IsMatch(Text_PCH11.Text) == false)
			{
				Text_PCH11.Text = Convert.ToString(MidValue);
			}
			else if (Convert.ToInt16(Text_PCH11.Text) < PosMin
				|| Convert.ToInt16(Text_PCH11.Text) > PosMax)
			{
				Text_PCH11.Text = Convert.ToString(MidValue);
			}
			else
			{
				VSB_PCH11.Value = Convert.ToInt16(Text_PCH11.Text);
			}
			if (Convert.ToInt16("0" + Text_PCH11.Text) == PosMax)
			{
				Text_PCH11.ForeColor = Color.FromArgb(230, 0, 0);
				VSB_PCH11.Value = (int) MidValue;
			}
			else
			{
				Text_PCH11.ForeColor = Color.FromArgb(85, 107, 47);
			}
			
			// Converts the final text to a byte; a value above 255 throws OverflowException here.
			Parameter.Channel11 = Convert.ToByte(Text_PCH11.Text);
			if (IsLoad != 0)
			{
				IsLoad--;
			}
            else
            {
				SendDataBulk();
			}
		}
		/// <summary>
		/// Gives bar 12 focus and a white panel; the MouseLeave handler undoes both.
		/// </summary>
		private void VSB_PCH12_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_PCH12.Focus();
			Back_PCH12.BackColor = Color.FromArgb(255, 255, 255);
		}
		private void VSB_PCH12_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH12.BackColor = Color.FromArgb(85, 107, 47);
		}
		private void VSB_PCH12_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH12.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH12.Text = Convert.ToString(VSB_PCH12.Value);
		}
		/// <summary>
		/// Puts StopValue in the text and MidValue on the bar. If Text_PCH12 already shows
		/// StopValue, no TextChanged runs and nothing is sent.
		/// </summary>
		private void Index_PCH12_Click(object sender, System.EventArgs e)
		{
			Text_PCH12.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH12.Text = Convert.ToString(StopValue);
			VSB_PCH12.Value = (int) MidValue;
		}
		/// <summary>
		/// Channel 12 version. A typed value between PosMin and PosMax, other than PosMax, moves
		/// the bar to that number and keeps the normal colour.
		/// </summary>
		private void Text_PCH12_TextChanged(object sender, System.EventArgs e)
		{
			if (regex.IsMatch(Text_PCH12.Text) == false)
			{
				Text_PCH12.Text = Convert.ToString(MidValue);
			}
			else if (Convert.ToInt16(Text_PCH12.Text) < PosMin
				|| Convert.ToInt16(Text_PCH12.Text) > PosMax)
			{
				Text_PCH12.Text = Convert.ToString(MidValue);
			}
			else
			{
				VSB_PCH12.Value = Convert.ToInt16(Text_PCH12.Text);
			}
			if (Convert.ToInt16("0" + Text_PCH12.Text) == PosMax)
			{
				Text_PCH12.ForeColor = Color.FromArgb(230, 0, 0);
				VSB_PCH12.Value = (int) MidValue;
			}
			else
			{
				Text_PCH12.ForeColor = Color.FromArgb(85, 107, 47);
			}
			
			Parameter.Channel12 = Convert.ToByte(Text_PCH12.Text);
			if (IsLoad != 0)
			{
				IsLoad--;
			}
            else
            {
				SendDataBulk();
			}
		}
		private void VSB_PCH13_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_PCH13.Focus();
			Back_PCH13.BackColor = Color.FromArgb(255, 255, 255);
		}
		private void VSB_PCH13_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH13.BackColor = Color.FromArgb(85, 107, 47);
		}
		/// <summary>
		/// Writes bar 13's position into its text box; storing and sending happen in the
		/// TextChanged handler that this assignment raises.
		/// </summary>
		private void VSB_PCH13_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH13.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH13.Text = Convert.ToString(VSB_PCH13.Value);
		}

		private void Index_PCH13_Click(object sender, System.EventArgs e)
		{
			Text_PCH13.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH13.Text = Convert.ToString(StopValue);
			VSB_PCH13.Value = (int) MidValue;
		}
		/// <summary>
		/// Channel 13 version, writing Parameter.Channel13.
		/// </summary>
		private void Text_PCH13_TextChanged(object sender, System.EventArgs e)
		{
			if (regex.IsMatch(Text_PCH13.Text) == false)
			{
				Text_PCH13.Text = Convert.ToString(MidValue);
			}
			else if (Convert.ToInt16(Text_PCH13.Text) < PosMin
				|| Convert.ToInt16(Text_PCH13.Text) > PosMax)
			{
				Text_PCH13.Text = Convert.ToString(MidValue);
			}
			else
			{
				VSB_PCH13.Value = Convert.ToInt16(Text_PCH13.Text);
			}
			if (Convert.ToInt16("0" + Text_PCH13.Text) == PosMax)
			{
				Text_PCH13.ForeColor = Color.FromArgb(230, 0, 0);
				VSB_PCH13.Value = (int) MidValue;
			}
			else
			{
				Text_PCH13.ForeColor = Color.FromArgb(85, 107, 47);
			}
			
			Parameter.Channel13 = Convert.ToByte(Text_PCH13.Text);
			// IsLoad is a single counter, so a count used up here is no longer there to absorb a
			// change on another channel.
			if (IsLoad != 0)
			{
				IsLoad--;
			}
            else
            {
				SendDataBulk();
			}
		}
		private void VSB_PCH14_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_PCH14.Focus();
			Back_PCH14.BackColor = Color.FromArgb(255, 255, 255);
		}
		private void VSB_PCH14_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH14.BackColor = Color.FromArgb(85, 107, 47);
		}
		/// <summary>
		/// Scroll handler for channel 14, with the same provisional green as the other channels.
		/// </summary>
		private void VSB_PCH14_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH14.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH14.Text = Convert.ToString(VSB_PCH14.Value);
		}

		private void Index_PCH14_Click(object sender, System.EventArgs e)
		{
			Text_PCH14.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH14.Text = Convert.ToString(StopValue);
			VSB_PCH14.Value = (int) MidValue;
		}
		/// <summary>
		/// Channel 14 version of the shared sequence.
		/// </summary>
		private void Text_PCH14_TextChanged(object sender, System.EventArgs e)
		{
			if (regex.IsMatch(Text_PCH14.Text) == false)
			{
				Text_PCH14.Text = Convert.ToString(MidValue);
			}
			else if (Convert.ToInt16(Text_PCH14.Text) < PosMin
				|| Convert.ToInt16(Text_PCH14.Text) > PosMax)
			{
				Text_PCH14.Text = Convert.ToString(MidValue);
			}
			else
			{
				VSB_PCH14.Value = Convert.ToInt16(Text_PCH14.Text);
			}
			// For example, if PosMax were 200, entering 200 passes the range test and moves the
			// bar to 200; this test then turns the text red and moves the bar back to MidValue.
			if (Convert.ToInt16("0" + Text_PCH14.Text) == PosMax)
			{
				Text_PCH14.ForeColor = Color.FromArgb(230, 0, 0);
				VSB_PCH14.Value = (int) MidValue;
			}
			else
			{
				Text_PCH14.ForeColor = Color.FromArgb(85, 107, 47);
			}
			
			Parameter.Channel14 = Convert.ToByte(Text_PCH14.Text);
			if (IsLoad != 0)
			{
				IsLoad--;
			}
            else
            {
				SendDataBulk();
			}
		}
		private void VSB_PCH15_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_PCH15.Focus();
			Back_PCH15.BackColor = Color.FromArgb(255, 255, 255);
		}
		private void VSB_PCH15_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH15.BackColor = Color.FromArgb(85, 107, 47);
		}
		private void VSB_PCH15_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH15.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH15.Text = Convert.ToString(VSB_PCH15.Value);
		}

		/// <summary>
		/// The Index handler for channel 15 resets the text to StopValue and the bar to MidValue.
		/// </summary>
		private void Index_PCH15_Click(object sender, System.EventArgs e)
		{
			Text_PCH15.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH15.Text = Convert.ToString(StopValue);
			VSB_PCH15.Value = (int) MidValue;
		}
		/// <summary>
		/// Channel 15 version. Because Parameter.Channel15 is set before the IsLoad check, the
		/// stored value changes even when sending is skipped.
		/// </summary>
		private void Text_PCH15_TextChanged(object sender, System.EventArgs e)
		{
			if (regex.IsMatch(Text_PCH15.Text) == false)
			{
				Text_PCH15.Text = Convert.ToString(MidValue);
			}
			else if (Convert.ToInt16(Text_PCH15.Text) < PosMin
				|| Convert.ToInt16(Text_PCH15.Text) > PosMax)
			{
				Text_PCH15.Text = Convert.ToString(MidValue);
			}
			else
			{
				VSB_PCH15.Value = Convert.ToInt16(Text_PCH15.Text);
			}
			if (Convert.ToInt16("0" + Text_PCH15.Text) == PosMax)
			{
				Text_PCH15.ForeColor = Color.FromArgb(230, 0, 0);
				VSB_PCH15.Value = (int) MidValue;
			}
			else
			{
				Text_PCH15.ForeColor = Color.FromArgb(85, 107, 47);
			}
			
			Parameter.Channel15 = Convert.ToByte(Text_PCH15.Text);
			if (IsLoad != 0)
			{
				IsLoad--;
			}
            else
            {
				SendDataBulk();
			}
		}
		private void VSB_PCH16_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_PCH16.Focus();
			Back_PCH16.BackColor = Color.FromArgb(255, 255, 255);
		}
		private void VSB_PCH16_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH16.BackColor = Color.FromArgb(85, 107, 47);
		}
		/// <summary>
		/// Copies bar 16's value into Text_PCH16, which raises the channel 16 TextChanged handler.
		/// </summary>
		private void VSB_PCH16_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH16.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH16.Text = Convert.ToString(VSB_PCH16.Value);
		}
		/// <summary>
		/// Resets channel 16; the bar assignment comes last so that MidValue is the final bar
		/// position.
		/// </summary>
		private void Index_PCH16_Click(object sender, System.EventArgs e)
		{
			Text_PCH16.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH16.Text = Convert.ToString(StopValue);
			VSB_PCH16.Value = (int) MidValue;
		}
		/// <summary>
		/// Channel 16 version, writing Parameter.Channel16.
		/// </summary>
		private void Text_PCH16_TextChanged(object sender, System.EventArgs e)
		{
			if (regex.IsMatch(Text_PCH16.Text) == false)
			{
				Text_PCH16.Text = Convert.ToString(MidValue);
			}
			else if (Convert.ToInt16(Text_PCH16.Text) < PosMin
				|| Convert.ToInt16(Text_PCH16.Text) > PosMax)
			{
				Text_PCH16.Text = Convert.ToString(MidValue);
			}
			else
			{
				VSB_PCH16.Value = Convert.ToInt16(Text_PCH16.Text);
			}
			if (Convert.ToInt16("0" + Text_PCH16.Text) == PosMax)
			{
				Text_PCH16.ForeColor = Color.FromArgb(230, 0, 0);
				VSB_PCH16.Value = (int) MidValue;
			}
			else
			{
				Text_PCH16.ForeColor = Color.FromArgb(85, 107, 47);
			}
			
			Parameter.Channel16 = Convert.ToByte(Text_PCH16.Text);
			if (IsLoad != 0)
			{
				IsLoad--;
			}
            else
            {
				SendDataBulk();
			}
		}

		/// <summary>
		/// Gives bar 17 focus and whitens its panel while the pointer is over it.
		/// </summary>
		private void VSB_PCH17_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_PCH17.Focus();
			Back_PCH17.BackColor = Color.FromArgb(255, 255, 255);
		}
		private void VSB_PCH17_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH17.BackColor = Color.FromArgb(85, 107, 47);
		}
		private void VSB_PCH17_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH17.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH17.Text = Convert.ToString(VSB_PCH17.Value);
		}
		private void Index_PCH17_Click(object sender, System.EventArgs e)
		{
			Text_PCH17.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH17.Text = Convert.ToString(StopValue);
			VSB_PCH17.Value = (int) MidValue;
		}
		/// <summary>
		/// Channel 17 version. Each fallback to MidValue re-enters this handler, so one bad entry
		/// can use up two IsLoad counts or send twice.
		/// </summary>
		private void Text_PCH17_TextChanged(object sender, System.EventArgs e)
		{
			if (regex.IsMatch(Text_PCH17.Text) == false)
			{
				Text_PCH17.Text = Convert.ToString(MidValue);
			}
			else if (Convert.ToInt16(Text_PCH17.Text) < PosMin
				|| Convert.ToInt16(Text_PCH17.Text) > PosMax)
			{
				Text_PCH17.Text = Convert.ToString(MidValue);
			}
			else
			{
				VSB_PCH17.Value = Convert.ToInt16(Text_PCH17.Text);
			}
			if (Convert.ToInt16("0" + Text_PCH17.Text) == PosMax)
			{
				Text_PCH17.ForeColor = Color.FromArgb(230, 0, 0);
				VSB_PCH17.Value = (int) MidValue;
			}
			else
			{
				Text_PCH17.ForeColor = Color.FromArgb(85, 107, 47);
			}
			
			Parameter.Channel17 = Convert.ToByte(Text_PCH17.Text);
			if (IsLoad != 0)
			{
				IsLoad--;
			}
			else
			{
				SendDataBulk();
			}
		}
		private void VSB_PCH18_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_PCH18.Focus();
			Back_PCH18.BackColor = Color.FromArgb(255, 255, 255);
		}
		private void VSB_PCH18_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH18.BackColor = Color.FromArgb(85, 107, 47);
		}
		/// <summary>
		/// Copies bar 18's position into Text_PCH18 so the TextChanged handler can process it.
		/// </summary>
		private void VSB_PCH18_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH18.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH18.Text = Convert.ToString(VSB_PCH18.Value);
		}
		private void Index_PCH18_Click(object sender, System.EventArgs e)
		{
			Text_PCH18.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH18.Text = Convert.ToString(StopValue);
			VSB_PCH18.Value = (int) MidValue;
		}
		/// <summary>
		/// Channel 18 version, writing Parameter.Channel18.
		/// </summary>
		private void Text_PCH18_TextChanged(object sender, System.EventArgs e)
		{
			if (regex.IsMatch(Text_PCH18.Text) == false)
			{
				Text_PCH18.Text = Convert.ToString(MidValue);
			}
			else if (Convert.ToInt16(Text_PCH18.Text) < PosMin
				|| Convert.ToInt16(Text_PCH18.Text) > PosMax)
			{
				Text_PCH18.Text = Convert.ToString(MidValue);
			}
			else
			{
				VSB_PCH18.Value = Convert.ToInt16(Text_PCH18.Text);
			}
			if (Convert.ToInt16("0" + Text_PCH18.Text) == PosMax)
			{
				Text_PCH18.ForeColor = Color.FromArgb(230, 0, 0);
				VSB_PCH18.Value = (int) MidValue;
			}
			else
			{
				Text_PCH18.ForeColor = Color.FromArgb(85, 107, 47);
			}
			
			Parameter.Channel18 = Convert.ToByte(Text_PCH18.Text);
			if (IsLoad != 0)
			{
				IsLoad--;
			}
            else
            {
				SendDataBulk();
			}
		}
		/// <summary>
		/// Hover focus and highlight for bar 19.
		/// </summary>
		private void VSB_PCH19_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_PCH19.Focus();
			Back_PCH19.BackColor = Color.FromArgb(255, 255, 255);
		}
		private void VSB_PCH19_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH19.BackColor = Color.FromArgb(85, 107, 47);
		}
		private void VSB_PCH19_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH19.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH19.Text = Convert.ToString(VSB_PCH19.Value);
		}
		private void Index_PCH19_Click(object sender, System.EventArgs e)
		{
			Text_PCH19.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH19.Text = Convert.ToString(StopValue);
			VSB_PCH19.Value = (int) MidValue;
		}
		/// <summary>
		/// Channel 19 version. Text equal to PosMax is stored as-is in Parameter.Channel19, even
		/// though the bar is recentred.
		/// </summary>
		private void Text_PCH19_TextChanged(object sender, System.EventArgs e)
		{
			if (regex.IsMatch(Text_PCH19.Text) == false)
			{
				Text_PCH19.Text = Convert.ToString(MidValue);
			}
			else if (Convert.ToInt16(Text_PCH19.Text) < PosMin
				|| Convert.ToInt16(Text_PCH19.Text) > PosMax)
			{
				Text_PCH19.Text = Convert.ToString(MidValue);
			}
			else
			{
				VSB_PCH19.Value = Convert.ToInt16(Text_PCH19.Text);
			}
			if (Convert.ToInt16("0" + Text_PCH19.Text) == PosMax)
			{
				Text_PCH19.ForeColor = Color.FromArgb(230, 0, 0);
				VSB_PCH19.Value = (int) MidValue;
			}
			else
			{
				Text_PCH19.ForeColor = Color.FromArgb(85, 107, 47);
			}
			
			Parameter.Channel19 = Convert.ToByte(Text_PCH19.Text);
			if (IsLoad != 0)
			{
				IsLoad--;
			}
            else
            {
				SendDataBulk();
			}
		}
		private void VSB_PCH20_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_PCH20.Focus();
			Back_PCH20.BackColor = Color.FromArgb(255, 255, 255);
		}
		/// <summary>
		/// Returns focus to Banner and restores panel 20's colour.
		/// </summary>
		private void VSB_PCH20_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH20.BackColor = Color.FromArgb(85, 107, 47);
		}
		private void VSB_PCH20_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH20.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH20.Text = Convert.ToString(VSB_PCH20.Value);
		}
		private void Index_PCH20_Click(object sender, System.EventArgs e)
		{
			Text_PCH20.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH20.Text = Convert.ToString(StopValue);
			VSB_PCH20.Value = (int) MidValue;
		}
		/// <summary>
		/// Channel 20 version, writing Parameter.Channel20.
		/// </summary>
		private void Text_PCH20_TextChanged(object sender, System.EventArgs e)
		{
			if (regex.IsMatch(Text_PCH20.Text) == false)
			{
				Text_PCH20.Text = Convert.ToString(MidValue);
			}
			else if (Convert.ToInt16(Text_PCH20.Text) < PosMin
				|| Convert.ToInt16(Text_PCH20.Text) > PosMax)
			{
				Text_PCH20.Text = Convert.ToString(MidValue);
			}
			else
			{
				VSB_PCH20.Value = Convert.ToInt16(Text_PCH20.Text);
			}
			if (Convert.ToInt16("0" + Text_PCH20.Text) == PosMax)
			{
				Text_PCH20.ForeColor = Color.FromArgb(230, 0, 0);
				VSB_PCH20.Value = (int) MidValue;
			}
			else
			{
				Text_PCH20.ForeColor = Color.FromArgb(85, 107, 47);
			}
			
			Parameter.Channel20 = Convert.ToByte(Text_PCH20.Text);
			if (IsLoad != 0)
			{
				IsLoad--;
			}
			else
			{
				SendDataBulk();
			}
		}
		private void VSB_PCH21_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_PCH21.Focus();
			Back_PCH21.BackColor = Color.FromArgb(255, 255, 255);
		}
		private void VSB_PCH21_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH21.BackColor = Color.FromArgb(85, 107, 47);
		}
		/// <summary>
		/// Copies bar 21's position into Text_PCH21.
		/// </summary>
		private void VSB_PCH21_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH21.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH21.Text = Convert.ToString(VSB_PCH21.Value);
		}
		private void Index_PCH21_Click(object sender, System.EventArgs e)
		{
			Text_PCH21.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH21.Text = Convert.ToString(StopValue);
			VSB_PCH21.Value = (int) MidValue;
		}
		/// <summary>
		/// Channel 21 version, writing Parameter.Channel21.
		/// </summary>
		private void Text_PCH21_TextChanged(object sender, System.EventArgs e)
		{
			if (regex.IsMatch(Text_PCH21.Text) == false)
			{
				Text_PCH21.Text = Convert.ToString(MidValue);
			}
			else if (Convert.ToInt16(Text_PCH21.Text) < PosMin
				|| Convert.ToInt16(Text_PCH21.Text) > PosMax)
			{
				Text_PCH21.Text = Convert.ToString(MidValue);
			}
			else
			{
				VSB_PCH21.Value = Convert.ToInt16(Text_PCH21.Text);
			}
			if (Convert.ToInt16("0" + Text_PCH21.Text) == PosMax)
			{
				Text_PCH21.ForeColor = Color.FromArgb(230, 0, 0);
				VSB_PCH21.Value = (int) MidValue;
			}
			else
			{
				Text_PCH21.ForeColor = Color.FromArgb(85, 107, 47);
			}
			
			Parameter.Channel21 = Convert.ToByte(Text_PCH21.Text);
			if (IsLoad != 0)
			{
				IsLoad--;
			}
			else
			{
				SendDataBulk();
			}
		}
		/// <summary>
		/// Focuses bar 22 and whitens its backing panel.
		/// </summary>
		private void VSB_PCH22_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_PCH22.Focus();
			Back_PCH22.BackColor = Color.FromArgb(255, 255, 255);
		}
		/// <summary>
		/// Hands focus back to Banner and restores panel 22.
		/// </summary>
		private void VSB_PCH22_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_PCH22.BackColor = Color.FromArgb(85, 107, 47);
		}
		/// <summary>
		/// Writes bar 22's value into Text_PCH22 in the provisional green.
		/// </summary>
		private void VSB_PCH22_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH22.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH22.Text = Convert.ToString(VSB_PCH22.Value);
		}
		/// <summary>
		/// Writes StopValue into Text_PCH22, then centres bar 22 on MidValue.
		/// </summary>
		private void Index_PCH22_Click(object sender, System.EventArgs e)
		{
			Text_PCH22.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH22.Text = Convert.ToString(StopValue);
			VSB_PCH22.Value = (int) MidValue;
		}
	}
}
