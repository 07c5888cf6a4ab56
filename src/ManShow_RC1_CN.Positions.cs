/*
 * Keeps the scrollbar, text box and stored byte for channels PCH2 to PCH16 in step with one
 * another. Dragging a scrollbar writes its value into the matching text box. That box's
 * TextChanged handler validates the text, moves the scrollbar, copies the value into the matching
 * Parameter.ChannelN byte, and then either calls SendDataBulk or, while IsLoad is nonzero, counts
 * IsLoad down instead. Clicking an index control writes StopValue into the box and parks the
 * scrollbar at MidValue. Mouse enter and leave move focus between a scrollbar and Banner, and
 * toggle a white highlight on the channel's background panel. The handlers share regex, PosMin,
 * PosMax, MidValue, StopValue, IsLoad and Parameter with the rest of the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenvoVel
{
	public partial class ManShow_RC1_CN : Form
    {
		/// <summary>
		/// Scroll is raised by user scrolling, not by code setting Value, so the Value writes in
		/// the TextChanged handlers do not loop back here. Writing Text passes control to
		/// Text_PCH2_TextChanged, which stores and sends, and which may replace this olive colour
		/// with red if the value equals PosMax.
		/// </summary>
		private void VSB_PCH2_Scroll(Object sender, ScrollEventArgs e)
		{			
			Text_PCH2.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH2.Text = Convert.ToString(VSB_PCH2.Value);
		}
		
		/// <summary>
		/// The Text write runs TextChanged to completion before the Value line, so TextChanged
		/// decides the final colour. The scrollbar still ends at MidValue even if TextChanged had
		/// moved it to StopValue. If the box already shows StopValue, the text does not change, so
		/// no TextChanged is raised and nothing is stored or sent.
		/// </summary>
		private void Index_PCH2_Click(Object sender, EventArgs e)
		{
			Text_PCH2.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH2.Text = Convert.ToString(StopValue);
			VSB_PCH2.Value = MidValue;
		}
		
		/// <summary>
		/// This is the central sync step for channel 2: normalise the text, move the scrollbar,
		/// store the byte, then send or count down. Rewriting Text to MidValue inside this handler
		/// raises TextChanged again. The nested call then finishes every step on the MidValue text,
		/// and this call carries on with that same text, storing it again and passing the IsLoad
		/// check a second time.
		/// </summary>
		private void Text_PCH2_TextChanged(Object sender, EventArgs e)
        {
            bool flag;

		    // The regex gate runs before any Convert.ToInt16 on the raw text, so the parse in the
		    // other branch only sees text the pattern accepts. Rejected text is swapped for
		    // MidValue.
		    flag = regex.IsMatch(Text_PCH2.Text);
            if(flag == false)
            {
                Text_PCH2.Text = Convert.ToString(MidValue);
                
            }
			else
			{
				// This is an inclusive range test, PosMin <= value <= PosMax, with the upper bound
				// written as "not greater than PosMax". Accepted text must also parse as a 16-bit
				// integer, or Convert.ToInt16 throws before the comparison.
				flag = (Convert.ToInt16(Text_PCH2.Text) >= PosMin) && !(Convert.ToInt16(Text_PCH2.Text) > PosMax);
				if(flag == false)
				{
					Text_PCH2.Text = Convert.ToString(MidValue);
				}
				else
				{
					// Only in-range values reach the scrollbar. Its Minimum and Maximum must cover
					// PosMin to PosMax, because ScrollBar.Value throws ArgumentOutOfRangeException
					// for values outside them.
					VSB_PCH2.Value = Convert.ToInt16(Text_PCH2.Text);
				}
			}
			
			// Prefixing "0" leaves a digit string's value unchanged ("120" becomes "0120", still
			// 120) and turns empty text into "0", so this parse does not fail on an empty box. A
			// value equal to PosMax is shown in red and the bar goes back to MidValue, while the
			// text keeps showing PosMax.
			flag = !(Convert.ToInt16("0" + Text_PCH2.Text) == PosMax);
			if (flag == false)
			{
				Text_PCH2.ForeColor = Color.FromArgb(230,0,0);
				// Setting Value does not raise TextChanged, so the box and the bar disagree from
				// here on until the next edit.
				VSB_PCH2.Value = MidValue;
							}
			else
			{
				Text_PCH2.ForeColor = Color.FromArgb(85,107,47);
			}
			
			// Convert.ToByte accepts only 0 to 255, so every value that can reach this line,
			// including MidValue after a reset, must fit in a byte or OverflowException is thrown.
			// The byte is stored before the send decision, so Parameter holds the value even while
			// IsLoad suppresses sending.
			Parameter.Channel2 = Convert.ToByte(Text_PCH2.Text);
			// IsLoad works as a countdown: each pass made while it is nonzero uses up one count
			// instead of sending, and SendDataBulk runs only when it is zero. Because one rewrite
			// of Text inside this handler produces two passes, a reset consumes two counts or
			// sends twice.
			flag = (IsLoad == 0);
			if(flag == false)
			{
				IsLoad--;
			}
			else
				SendDataBulk();
		}
		
		/// <summary>
		/// Giving the scrollbar focus on hover routes keyboard input to it. The white panel marks
		/// the hovered channel until MouseLeave restores it.
		/// </summary>
		private void VSB_PCH3_MouseEnter(Object sender, EventArgs e)
		{
			VSB_PCH3.Focus();
			Back_PCH3.BackColor = Color.FromArgb(255, 255, 255);
		}

		/// <summary>
		/// Focus is moved to Banner rather than left on the scrollbar. The panel returns to the
		/// same olive used as the normal text colour.
		/// </summary>
		private void VSB_PCH3_MouseLeave(Object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH3.BackColor = Color.FromArgb(85, 107, 47);
		}
		
		/// <summary>
		/// The path matches channel 2: the bar's value becomes olive text, and
		/// Text_PCH3_TextChanged stores it in Parameter.Channel3 and decides whether to send.
		/// </summary>
		private void VSB_PCH3_Scroll(Object sender, ScrollEventArgs e)
		{			
			Text_PCH3.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH3.Text = Convert.ToString(VSB_PCH3.Value);
		}
		
		/// <summary>
		/// This Value write runs after the Text write has returned from TextChanged, so MidValue
		/// wins over any position TextChanged chose for StopValue.
		/// </summary>
		private void Index_PCH3_Click(Object sender, EventArgs e)
		{
			Text_PCH3.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH3.Text = Convert.ToString(StopValue);
			VSB_PCH3.Value = MidValue;
		}
		
		/// <summary>
		/// This is channel 3's copy of the validate, store and send sequence; only the controls and
		/// Parameter.Channel3 differ. A change to the rules has to be repeated in each channel's
		/// copy in this file.
		/// </summary>
		private void Text_PCH3_TextChanged(Object sender, EventArgs e)
        {
            bool flag;

		    flag = regex.IsMatch(Text_PCH3.Text);
            if(flag == false)
            {
                // A pattern mismatch and an out-of-range value share one recovery: MidValue goes
                // into the box, which re-enters this handler before the code below runs.
                Text_PCH3.Text = Convert.ToString(MidValue);
                
            }
			else
			{
				flag = (Convert.ToInt16(Text_PCH3.Text) >= PosMin) && !(Convert.ToInt16(Text_PCH3.Text) > PosMax);
				if(flag == false)
				{
					Text_PCH3.Text = Convert.ToString(MidValue);
				}
				else
				{
					VSB_PCH3.Value = Convert.ToInt16(Text_PCH3.Text);
				}
			}
			
			// For example, text "0" becomes "00" and parses to 0. Only an exact match with PosMax
			// turns the text red; every other value is coloured olive.
			flag = !(Convert.ToInt16("0" + Text_PCH3.Text) == PosMax);
			if (flag == false)
			{
				Text_PCH3.ForeColor = Color.FromArgb(230,0,0);
				VSB_PCH3.Value = MidValue;
							}
			else
			{
				Text_PCH3.ForeColor = Color.FromArgb(85,107,47);
			}
			
			// Parameter.Channel3 is overwritten on every pass, including passes that only
			// recoloured the text.
			Parameter.Channel3 = Convert.ToByte(Text_PCH3.Text);
			flag = (IsLoad == 0);
			if(flag == false)
			{
				IsLoad--;
			}
			else
				SendDataBulk();
		}
		
		/// <summary>
		/// Only one control holds focus at a time, so hovering channel 4 takes focus from whichever
		/// scrollbar or Banner had it.
		/// </summary>
		private void VSB_PCH4_MouseEnter(Object sender, EventArgs e)
		{
			VSB_PCH4.Focus();
			Back_PCH4.BackColor = Color.FromArgb(255, 255, 255);
		}

		private void VSB_PCH4_MouseLeave(Object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH4.BackColor = Color.FromArgb(85, 107, 47);
		}
		
		private void VSB_PCH4_Scroll(Object sender, ScrollEventArgs e)
		{			
			Text_PCH4.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH4.Text = Convert.ToString(VSB_PCH4.Value);
		}
		
		private void Index_PCH4_Click(Object sender, EventArgs e)
		{
			Text_PCH4.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH4.Text = Convert.ToString(StopValue);
			VSB_PCH4.Value = MidValue;
		}
		
		/// <summary>
		/// Worked example: typing "7", if 7 lies within PosMin..PosMax, moves VSB_PCH4 to 7 and
		/// colours the text olive unless 7 equals PosMax. It then stores 7 in Parameter.Channel4
		/// and sends when IsLoad is 0.
		/// </summary>
		private void Text_PCH4_TextChanged(Object sender, EventArgs e)
        {
            bool flag;

		    flag = regex.IsMatch(Text_PCH4.Text);
            if(flag == false)
            {
                Text_PCH4.Text = Convert.ToString(MidValue);
                
            }
			else
			{
				flag = (Convert.ToInt16(Text_PCH4.Text) >= PosMin) && !(Convert.ToInt16(Text_PCH4.Text) > PosMax);
				if(flag == false)
				{
					Text_PCH4.Text = Convert.ToString(MidValue);
				}
				else
				{
					VSB_PCH4.Value = Convert.ToInt16(Text_PCH4.Text);
				}
			}
			
			flag = !(Convert.ToInt16("0" + Text_PCH4.Text) == PosMax);
			if (flag == false)
			{
				Text_PCH4.ForeColor = Color.FromArgb(230,0,0);
				// Only the bar is reset here; the box keeps showing PosMax in red.
				VSB_PCH4.Value = MidValue;
							}
			else
			{
				Text_PCH4.ForeColor = Color.FromArgb(85,107,47);
			}
			
			Parameter.Channel4 = Convert.ToByte(Text_PCH4.Text);
			flag = (IsLoad == 0);
			if(flag == false)
			{
				IsLoad--;
			}
			else
				SendDataBulk();
		}
		
		private void VSB_PCH5_MouseEnter(Object sender, EventArgs e)
		{
			VSB_PCH5.Focus();
			Back_PCH5.BackColor = Color.FromArgb(255, 255, 255);
		}

		private void VSB_PCH5_MouseLeave(Object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH5.BackColor = Color.FromArgb(85, 107, 47);
		}
		
		/// <summary>
		/// Scroll applies no PosMin or PosMax check itself. The bar's own Minimum and Maximum limit
		/// what it writes, and TextChanged applies the range test afterwards.
		/// </summary>
		private void VSB_PCH5_Scroll(Object sender, ScrollEventArgs e)
		{			
			Text_PCH5.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH5.Text = Convert.ToString(VSB_PCH5.Value);
		}
		
		private void Index_PCH5_Click(Object sender, EventArgs e)
		{
			Text_PCH5.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH5.Text = Convert.ToString(StopValue);
			VSB_PCH5.Value = MidValue;
		}
		
		private void Text_PCH5_TextChanged(Object sender, EventArgs e)
        {
            bool flag;

		    flag = regex.IsMatch(Text_PCH5.Text);
            if(flag == false)
            {
                Text_PCH5.Text = Convert.ToString(MidValue);
                
            }
			else
			{
				// Out-of-range example: text above PosMax fails this test, MidValue replaces it,
				// and the nested call sets the bar and Parameter.Channel5 from MidValue.
				flag = (Convert.ToInt16(Text_PCH5.Text) >= PosMin) && !(Convert.ToInt16(Text_PCH5.Text) > PosMax);
				if(flag == false)
				{
					Text_PCH5.Text = Convert.ToString(MidValue);
				}
				else
				{
					VSB_PCH5.Value = Convert.ToInt16(Text_PCH5.Text);
				}
			}
			
			flag = !(Convert.ToInt16("0" + Text_PCH5.Text) == PosMax);
			if (flag == false)
			{
				Text_PCH5.ForeColor = Color.FromArgb(230,0,0);
				VSB_PCH5.Value = MidValue;
							}
			else
			{
				Text_PCH5.ForeColor = Color.FromArgb(85,107,47);
			}
			
			// The byte stored here is whatever text survived validation, so after a reset it is
			// MidValue, not the rejected input.
			Parameter.Channel5 = Convert.ToByte(Text_PCH5.Text);
			flag = (IsLoad == 0);
			if(flag == false)
			{
				IsLoad--;
			}
			else
				SendDataBulk();
		}
		
		private void VSB_PCH6_MouseEnter(Object sender, EventArgs e)
		{
			VSB_PCH6.Focus();
			Back_PCH6.BackColor = Color.FromArgb(255, 255, 255);
		}

		private void VSB_PCH6_MouseLeave(Object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH6.BackColor = Color.FromArgb(85, 107, 47);
		}
		
		private void VSB_PCH6_Scroll(Object sender, ScrollEventArgs e)
		{			
			Text_PCH6.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH6.Text = Convert.ToString(VSB_PCH6.Value);
		}
		
		/// <summary>
		/// StopValue passes through the same TextChanged checks as typed text. If the pattern or
		/// the PosMin..PosMax range rejects it, MidValue is stored instead.
		/// </summary>
		private void Index_PCH6_Click(Object sender, EventArgs e)
		{
			Text_PCH6.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH6.Text = Convert.ToString(StopValue);
			VSB_PCH6.Value = MidValue;
		}
		
		private void Text_PCH6_TextChanged(Object sender, EventArgs e)
        {
            bool flag;

		    flag = regex.IsMatch(Text_PCH6.Text);
            if(flag == false)
            {
                Text_PCH6.Text = Convert.ToString(MidValue);
                
            }
			else
			{
				flag = (Convert.ToInt16(Text_PCH6.Text) >= PosMin) && !(Convert.ToInt16(Text_PCH6.Text) > PosMax);
				if(flag == false)
				{
					Text_PCH6.Text = Convert.ToString(MidValue);
				}
				else
				{
					VSB_PCH6.Value = Convert.ToInt16(Text_PCH6.Text);
				}
			}
			
			flag = !(Convert.ToInt16("0" + Text_PCH6.Text) == PosMax);
			if (flag == false)
			{
				Text_PCH6.ForeColor = Color.FromArgb(230,0,0);
				VSB_PCH6.Value = MidValue;
							}
			else
			{
				Text_PCH6.ForeColor = Color.FromArgb(85,107,47);
			}
			
			// While IsLoad is nonzero, channel 6 edits update Parameter.Channel6 without sending;
			// the first edit after IsLoad reaches 0 triggers SendDataBulk.
			Parameter.Channel6 = Convert.ToByte(Text_PCH6.Text);
			flag = (IsLoad == 0);
			if(flag == false)
			{
				IsLoad--;
			}
			else
				SendDataBulk();
		}
		
		private void VSB_PCH7_MouseEnter(Object sender, EventArgs e)
		{
			VSB_PCH7.Focus();
			Back_PCH7.BackColor = Color.FromArgb(255, 255, 255);
		}

		private void VSB_PCH7_MouseLeave(Object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH7.BackColor = Color.FromArgb(85, 107, 47);
		}
		
		private void VSB_PCH7_Scroll(Object sender, ScrollEventArgs e)
		{			
			Text_PCH7.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH7.Text = Convert.ToString(VSB_PCH7.Value);
		}
		
		private void Index_PCH7_Click(Object sender, EventArgs e)
		{
			Text_PCH7.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH7.Text = Convert.ToString(StopValue);
			VSB_PCH7.Value = MidValue;
		}
		
		/// <summary>
		/// The order of steps matters: the range reset must happen before the PosMax colour check
		/// and the byte store, so that those steps see text that already passed validation.
		/// </summary>
		private void Text_PCH7_TextChanged(Object sender, EventArgs e)
        {
            bool flag;

		    flag = regex.IsMatch(Text_PCH7.Text);
            if(flag == false)
            {
                Text_PCH7.Text = Convert.ToString(MidValue);
                
            }
			else
			{
				flag = (Convert.ToInt16(Text_PCH7.Text) >= PosMin) && !(Convert.ToInt16(Text_PCH7.Text) > PosMax);
				if(flag == false)
				{
					Text_PCH7.Text = Convert.ToString(MidValue);
				}
				else
				{
					VSB_PCH7.Value = Convert.ToInt16(Text_PCH7.Text);
				}
			}
			
			flag = !(Convert.ToInt16("0" + Text_PCH7.Text) == PosMax);
			if (flag == false)
			{
				Text_PCH7.ForeColor = Color.FromArgb(230,0,0);
				// The bar is parked at MidValue even though the value stored below is PosMax.
				VSB_PCH7.Value = MidValue;
							}
			else
			{
				Text_PCH7.ForeColor = Color.FromArgb(85,107,47);
			}
			
			Parameter.Channel7 = Convert.ToByte(Text_PCH7.Text);
			flag = (IsLoad == 0);
			if(flag == false)
			{
				IsLoad--;
			}
			else
				SendDataBulk();
		}
		
		private void VSB_PCH8_MouseEnter(Object sender, EventArgs e)
		{
			VSB_PCH8.Focus();
			Back_PCH8.BackColor = Color.FromArgb(255, 255, 255);
		}

		private void VSB_PCH8_MouseLeave(Object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH8.BackColor = Color.FromArgb(85, 107, 47);
		}
		
		private void VSB_PCH8_Scroll(Object sender, ScrollEventArgs e)
		{			
			Text_PCH8.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH8.Text = Convert.ToString(VSB_PCH8.Value);
		}
		
		private void Index_PCH8_Click(Object sender, EventArgs e)
		{
			Text_PCH8.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH8.Text = Convert.ToString(StopValue);
			VSB_PCH8.Value = MidValue;
		}
		
		/// <summary>
		/// IsLoad is one field shared by every channel, so a count set for a batch of updates is
		/// used up by whichever channels' text changes arrive first.
		/// </summary>
		private void Text_PCH8_TextChanged(Object sender, EventArgs e)
        {
            bool flag;

		    flag = regex.IsMatch(Text_PCH8.Text);
            if(flag == false)
            {
                Text_PCH8.Text = Convert.ToString(MidValue);
                
            }
			else
			{
				flag = (Convert.ToInt16(Text_PCH8.Text) >= PosMin) && !(Convert.ToInt16(Text_PCH8.Text) > PosMax);
				if(flag == false)
				{
					Text_PCH8.Text = Convert.ToString(MidValue);
				}
				else
				{
					VSB_PCH8.Value = Convert.ToInt16(Text_PCH8.Text);
				}
			}
			
			flag = !(Convert.ToInt16("0" + Text_PCH8.Text) == PosMax);
			if (flag == false)
			{
				Text_PCH8.ForeColor = Color.FromArgb(230,0,0);
				// The red colour marks PosMax itself; any other accepted value takes the olive
				// branch below.
				VSB_PCH8.Value = MidValue;
							}
			else
			{
				Text_PCH8.ForeColor = Color.FromArgb(85,107,47);
			}
			
			Parameter.Channel8 = Convert.ToByte(Text_PCH8.Text);
			flag = (IsLoad == 0);
			if(flag == false)
			{
				IsLoad--;
			}
			else
				SendDataBulk();
		}
		
		private void VSB_PCH9_MouseEnter(Object sender, EventArgs e)
		{
			VSB_PCH9.Focus();
			Back_PCH9.BackColor = Color.FromArgb(255, 255, 255);
		}

		private void VSB_PCH9_MouseLeave(Object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH9.BackColor = Color.FromArgb(85, 107, 47);
		}
		
		private void VSB_PCH9_Scroll(Object sender, ScrollEventArgs e)
		{			
			Text_PCH9.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH9.Text = Convert.ToString(VSB_PCH9.Value);
		}
		
		private void Index_PCH9_Click(Object sender, EventArgs e)
		{
			Text_PCH9.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH9.Text = Convert.ToString(StopValue);
			VSB_PCH9.Value = MidValue;
		}
		
		/// <summary>
		/// The pattern must admit only text that Convert.ToInt16 can parse, because nothing in this
		/// handler catches FormatException or OverflowException.
		/// </summary>
		private void Text_PCH9_TextChanged(Object sender, EventArgs e)
        {
            bool flag;

		    flag = regex.IsMatch(Text_PCH9.Text);
            if(flag == false)
            {
                Text_PCH9.Text = Convert.ToString(MidValue);
                
            }
			else
			{
				flag = (Convert.ToInt16(Text_PCH9.Text) >= PosMin) && !(Convert.ToInt16(Text_PCH9.Text) > PosMax);
				if(flag == false)
				{
					Text_PCH9.Text = Convert.ToString(MidValue);
				}
				else
				{
					VSB_PCH9.Value = Convert.ToInt16(Text_PCH9.Text);
				}
			}
			
			flag = !(Convert.ToInt16("0" + Text_PCH9.Text) == PosMax);
			if (flag == false)
			{
				Text_PCH9.ForeColor = Color.FromArgb(230,0,0);
				VSB_PCH9.Value = MidValue;
							}
			else
			{
				Text_PCH9.ForeColor = Color.FromArgb(85,107,47);
			}
			
			// This store and the IsLoad step below run whichever branch the checks above took.
			Parameter.Channel9 = Convert.ToByte(Text_PCH9.Text);
			flag = (IsLoad == 0);
			if(flag == false)
			{
				IsLoad--;
			}
			else
				SendDataBulk();
		}
		
		private void VSB_PCH10_MouseEnter(Object sender, EventArgs e)
		{
			VSB_PCH10.Focus();
			Back_PCH10.BackColor = Color.FromArgb(255, 255, 255);
		}

		private void VSB_PCH10_MouseLeave(Object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH10.BackColor = Color.FromArgb(85, 107, 47);
		}
		
		private void VSB_PCH10_Scroll(Object sender, ScrollEventArgs e)
		{			
			Text_PCH10.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH10.Text = Convert.ToString(VSB_PCH10.Value);
		}
		
		/// <summary>
		/// If the text changes, the click also stores StopValue, or its MidValue replacement, and
		/// sends through TextChanged, even when the bar is already at MidValue.
		/// </summary>
		private void Index_PCH10_Click(Object sender, EventArgs e)
		{
			Text_PCH10.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH10.Text = Convert.ToString(StopValue);
			VSB_PCH10.Value = MidValue;
		}
		
		private void Text_PCH10_TextChanged(Object sender, EventArgs e)
        {
            bool flag;

		    flag = regex.IsMatch(Text_PCH10.Text);
            if(flag == false)
            {
                Text_PCH10.Text = Convert.ToString(MidValue);
                
            }
			else
			{
				// The boundaries are accepted: text equal to PosMin or to PosMax passes this test,
				// and PosMax then takes the red branch below.
				flag = (Convert.ToInt16(Text_PCH10.Text) >= PosMin) && !(Convert.ToInt16(Text_PCH10.Text) > PosMax);
				if(flag == false)
				{
					Text_PCH10.Text = Convert.ToString(MidValue);
				}
				else
				{
					VSB_PCH10.Value = Convert.ToInt16(Text_PCH10.Text);
				}
			}
			
			flag = !(Convert.ToInt16("0" + Text_PCH10.Text) == PosMax);
			if (flag == false)
			{
				Text_PCH10.ForeColor = Color.FromArgb(230,0,0);
				VSB_PCH10.Value = MidValue;
							}
			else
			{
				Text_PCH10.ForeColor = Color.FromArgb(85,107,47);
			}
			
			Parameter.Channel10 = Convert.ToByte(Text_PCH10.Text);
			flag = (IsLoad == 0);
			if(flag == false)
			{
				IsLoad--;
			}
			else
				SendDataBulk();
		}
		
		/// <summary>
		/// Hover focus lets VSB_PCH11 take keyboard input without first being clicked.
		/// </summary>
		private void VSB_PCH11_MouseEnter(Object sender, EventArgs e)
		{
			VSB_PCH11.Focus();
			Back_PCH11.BackColor = Color.FromArgb(255, 255, 255);
		}

		private void VSB_PCH11_MouseLeave(Object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH11.BackColor = Color.FromArgb(85, 107, 47);
		}
		
		private void VSB_PCH11_Scroll(Object sender, ScrollEventArgs e)
		{			
			Text_PCH11.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH11.Text = Convert.ToString(VSB_PCH11.Value);
		}
		
		private void Index_PCH11_Click(Object sender, EventArgs e)
		{
			Text_PCH11.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH11.Text = Convert.ToString(StopValue);
			VSB_PCH11.Value = MidValue;
		}
		
		private void Text_PCH11_TextChanged(Object sender, EventArgs e)
        {
            bool flag;

		    // Channel 11 follows the same path: validate against regex, range-check, recolour,
		    // store into Parameter.Channel11, then send or count down IsLoad.
		    flag = regex.IsMatch(Text_PCH11.Text);
            if(flag == false)
            {
                Text_PCH11.Text = Convert.ToString(MidValue);
                
            }
			else
			{
				flag = (Convert.ToInt16(Text_PCH11.Text) >= PosMin) && !(Convert.ToInt16(Text_PCH11.Text) > PosMax);
				if(flag == false)
				{
					Text_PCH11.Text = Convert.ToString(MidValue);
				}
				else
				{
					VSB_PCH11.Value = Convert.ToInt16(Text_PCH11.Text);
				}
			}
			
			flag = !(Convert.ToInt16("0" + Text_PCH11.Text) == PosMax);
			if (flag == false)
			{
				Text_PCH11.ForeColor = Color.FromArgb(230,0,0);
				VSB_PCH11.Value = MidValue;
							}
			else
			{
				Text_PCH11.ForeColor = Color.FromArgb(85,107,47);
			}
			
			// The byte is taken from the final text, so channel 11's Parameter entry always
			// matches what the box shows after this pass.
			Parameter.Channel11 = Convert.ToByte(Text_PCH11.Text);
			flag = (IsLoad == 0);
			if(flag == false)
			{
				IsLoad--;
			}
			else
				SendDataBulk();
		}
		
		private void VSB_PCH12_MouseEnter(Object sender, EventArgs e)
		{
			VSB_PCH12.Focus();
			Back_PCH12.BackColor = Color.FromArgb(255, 255, 255);
		}

		private void VSB_PCH12_MouseLeave(Object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH12.BackColor = Color.FromArgb(85, 107, 47);
		}
		
		/// <summary>
		/// Dragging writes each intermediate value, so a single drag can make many TextChanged
		/// passes and many SendDataBulk calls when IsLoad is 0.
		/// </summary>
		private void VSB_PCH12_Scroll(Object sender, ScrollEventArgs e)
		{			
			Text_PCH12.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH12.Text = Convert.ToString(VSB_PCH12.Value);
		}
		
		private void Index_PCH12_Click(Object sender, EventArgs e)
		{
			Text_PCH12.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH12.Text = Convert.ToString(StopValue);
			VSB_PCH12.Value = MidValue;
		}
		
		private void Text_PCH12_TextChanged(Object sender, EventArgs e)
        {
            bool flag;

		    flag = regex.IsMatch(Text_PCH12.Text);
            if(flag == false)
            {
                Text_PCH12.Text = Convert.ToString(MidValue);
                
            }
			else
			{
				flag = (Convert.ToInt16(Text_PCH12.Text) >= PosMin) && !(Convert.ToInt16(Text_PCH12.Text) > PosMax);
				if(flag == false)
				{
					Text_PCH12.Text = Convert.ToString(MidValue);
				}
				else
				{
					VSB_PCH12.Value = Convert.ToInt16(Text_PCH12.Text);
				}
			}
			
			flag = !(Convert.ToInt16("0" + Text_PCH12.Text) == PosMax);
			if (flag == false)
			{
				Text_PCH12.ForeColor = Color.FromArgb(230,0,0);
				// The scrollbar reset does not feed back into Text, so no extra pass or send comes
				// from this line.
				VSB_PCH12.Value = MidValue;
							}
			else
			{
				Text_PCH12.ForeColor = Color.FromArgb(85,107,47);
			}
			
			Parameter.Channel12 = Convert.ToByte(Text_PCH12.Text);
			flag = (IsLoad == 0);
			if(flag == false)
			{
				IsLoad--;
			}
			else
				SendDataBulk();
		}
		
		/// <summary>
		/// Hover highlight for channel 13, undone by VSB_PCH13_MouseLeave.
		/// </summary>
		private void VSB_PCH13_MouseEnter(Object sender, EventArgs e)
		{
			VSB_PCH13.Focus();
			Back_PCH13.BackColor = Color.FromArgb(255, 255, 255);
		}

		private void VSB_PCH13_MouseLeave(Object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH13.BackColor = Color.FromArgb(85, 107, 47);
		}
		
		private void VSB_PCH13_Scroll(Object sender, ScrollEventArgs e)
		{			
			Text_PCH13.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH13.Text = Convert.ToString(VSB_PCH13.Value);
		}
		
		private void Index_PCH13_Click(Object sender, EventArgs e)
		{
			Text_PCH13.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH13.Text = Convert.ToString(StopValue);
			VSB_PCH13.Value = MidValue;
		}
		
		private void Text_PCH13_TextChanged(Object sender, EventArgs e)
        {
            bool flag;

		    // Channel 13 copy of the sync step; a MidValue rewrite below causes a nested pass, as
		    // in the other channels.
		    flag = regex.IsMatch(Text_PCH13.Text);
            if(flag == false)
            {
                Text_PCH13.Text = Convert.ToString(MidValue);
                
            }
			else
			{
				flag = (Convert.ToInt16(Text_PCH13.Text) >= PosMin) && !(Convert.ToInt16(Text_PCH13.Text) > PosMax);
				if(flag == false)
				{
					Text_PCH13.Text = Convert.ToString(MidValue);
				}
				else
				{
					VSB_PCH13.Value = Convert.ToInt16(Text_PCH13.Text);
				}
			}
			
			flag = !(Convert.ToInt16("0" + Text_PCH13.Text) == PosMax);
			if (flag == false)
			{
				Text_PCH13.ForeColor = Color.FromArgb(230,0,0);
				VSB_PCH13.Value = MidValue;
							}
			else
			{
				Text_PCH13.ForeColor = Color.FromArgb(85,107,47);
			}
			
			// Convert.ToByte works here only because the accepted range and MidValue fit 0..255.
			Parameter.Channel13 = Convert.ToByte(Text_PCH13.Text);
			flag = (IsLoad == 0);
			if(flag == false)
			{
				IsLoad--;
			}
			else
				SendDataBulk();
		}
		
		/// <summary>
		/// Entering channel 14 moves focus here; leaving returns it to Banner.
		/// </summary>
		private void VSB_PCH14_MouseEnter(Object sender, EventArgs e)
		{
			VSB_PCH14.Focus();
			Back_PCH14.BackColor = Color.FromArgb(255, 255, 255);
		}

		private void VSB_PCH14_MouseLeave(Object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH14.BackColor = Color.FromArgb(85, 107, 47);
		}
		
		private void VSB_PCH14_Scroll(Object sender, ScrollEventArgs e)
		{			
			Text_PCH14.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH14.Text = Convert.ToString(VSB_PCH14.Value);
		}
		
		private void Index_PCH14_Click(Object sender, EventArgs e)
		{
			Text_PCH14.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH14.Text = Convert.ToString(StopValue);
			VSB_PCH14.Value = MidValue;
		}
		
		/// <summary>
		/// Channel 14 repeats the same rules: an inclusive PosMin..PosMax range, a red highlight at
		/// PosMax, and the IsLoad countdown before SendDataBulk.
		/// </summary>
		private void Text_PCH14_TextChanged(Object sender, EventArgs e)
        {
            bool flag;

		    flag = regex.IsMatch(Text_PCH14.Text);
            if(flag == false)
            {
                Text_PCH14.Text = Convert.ToString(MidValue);
                
            }
			else
			{
				flag = (Convert.ToInt16(Text_PCH14.Text) >= PosMin) && !(Convert.ToInt16(Text_PCH14.Text) > PosMax);
				if(flag == false)
				{
					Text_PCH14.Text = Convert.ToString(MidValue);
				}
				else
				{
					VSB_PCH14.Value = Convert.ToInt16(Text_PCH14.Text);
				}
			}
			
			flag = !(Convert.ToInt16("0" + Text_PCH14.Text) == PosMax);
			if (flag == false)
			{
				Text_PCH14.ForeColor = Color.FromArgb(230,0,0);
				VSB_PCH14.Value = MidValue;
							}
			else
			{
				Text_PCH14.ForeColor = Color.FromArgb(85,107,47);
			}
			
			// The value is stored before the send decision, so a later SendDataBulk call can pick
			// it up even if this pass only decremented IsLoad.
			Parameter.Channel14 = Convert.ToByte(Text_PCH14.Text);
			flag = (IsLoad == 0);
			if(flag == false)
			{
				IsLoad--;
			}
			else
				SendDataBulk();
		}
		
		/// <summary>
		/// Channel 15 hover: focus moves to the bar and the panel turns white.
		/// </summary>
		private void VSB_PCH15_MouseEnter(Object sender, EventArgs e)
		{
			VSB_PCH15.Focus();
			Back_PCH15.BackColor = Color.FromArgb(255, 255, 255);
		}

		private void VSB_PCH15_MouseLeave(Object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH15.BackColor = Color.FromArgb(85, 107, 47);
		}
		
		private void VSB_PCH15_Scroll(Object sender, ScrollEventArgs e)
		{			
			Text_PCH15.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH15.Text = Convert.ToString(VSB_PCH15.Value);
		}
		
		private void Index_PCH15_Click(Object sender, EventArgs e)
		{
			Text_PCH15.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH15.Text = Convert.ToString(StopValue);
			VSB_PCH15.Value = MidValue;
		}
		
		/// <summary>
		/// For channel 15, the text is reset to MidValue on a regex mismatch or an out-of-range
		/// value, and the final text is stored in Parameter.Channel15.
		/// </summary>
		private void Text_PCH15_TextChanged(Object sender, EventArgs e)
        {
            bool flag;

		    flag = regex.IsMatch(Text_PCH15.Text);
            if(flag == false)
            {
                Text_PCH15.Text = Convert.ToString(MidValue);
                
            }
			else
			{
				flag = (Convert.ToInt16(Text_PCH15.Text) >= PosMin) && !(Convert.ToInt16(Text_PCH15.Text) > PosMax);
				if(flag == false)
				{
					Text_PCH15.Text = Convert.ToString(MidValue);
				}
				else
				{
					VSB_PCH15.Value = Convert.ToInt16(Text_PCH15.Text);
				}
			}
			
			flag = !(Convert.ToInt16("0" + Text_PCH15.Text) == PosMax);
			if (flag == false)
			{
				Text_PCH15.ForeColor = Color.FromArgb(230,0,0);
				VSB_PCH15.Value = MidValue;
							}
			else
			{
				Text_PCH15.ForeColor = Color.FromArgb(85,107,47);
			}
			
			// An OverflowException here would leave IsLoad untouched and skip sending for this
			// pass.
			Parameter.Channel15 = Convert.ToByte(Text_PCH15.Text);
			flag = (IsLoad == 0);
			if(flag == false)
			{
				IsLoad--;
			}
			else
				SendDataBulk();
		}
		
		/// <summary>
		/// Hovering channel 16 gives its scrollbar focus and whitens Back_PCH16.
		/// </summary>
		private void VSB_PCH16_MouseEnter(Object sender, EventArgs e)
		{
			VSB_PCH16.Focus();
			Back_PCH16.BackColor = Color.FromArgb(255, 255, 255);
		}

		/// <summary>
		/// Leaving channel 16 hands focus to Banner and restores the olive panel.
		/// </summary>
		private void VSB_PCH16_MouseLeave(Object sender, EventArgs e)
		{
			Banner.Focus();
			Back_PCH16.BackColor = Color.FromArgb(85, 107, 47);
		}
		
		/// <summary>
		/// The text write raises TextChanged on Text_PCH16 if that box's handler is attached; the
		/// colour is set first so that handler can override it.
		/// </summary>
		private void VSB_PCH16_Scroll(Object sender, ScrollEventArgs e)
		{			
			Text_PCH16.ForeColor = Color.FromArgb(85, 107, 47);
			Text_PCH16.Text = Convert.ToString(VSB_PCH16.Value);
		}
		
		/// <summary>
		/// The index click writes StopValue in red and recentres VSB_PCH16 on MidValue after any
		/// TextChanged work on the new text has finished.
		/// </summary>
		private void Index_PCH16_Click(Object sender, EventArgs e)
		{
			Text_PCH16.ForeColor = Color.FromArgb(230, 0, 0);
			Text_PCH16.Text = Convert.ToString(StopValue);
			VSB_PCH16.Value = MidValue;
		}
    }
}
