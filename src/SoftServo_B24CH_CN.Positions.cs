/*
 * Keeps a scrollbar, a text box and a Parameter byte in step for each numbered channel, and sends
 * changes through SendDataBulk. Dragging a scrollbar writes its value into the text box, which
 * raises that box's TextChanged handler. A click on an index control also writes the text, then
 * parks the bar at MidValue. The TextChanged handler checks the text with regex and the
 * PosMin..PosMax range, moves the bar, sets the colour and stores the byte. The shared IsLoad
 * counter lets bulk loading skip that many sends. Hovering a bar gives it focus and lightens its
 * backing panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace ZenvoVel
{
	public partial class SoftServo_B24CH_CN : System.Windows.Forms.Form
	{
		/// <summary>
		/// Writing the bar's value into Text_PCH8 raises Text_PCH8_TextChanged, so checking,
		/// storing Parameter.Channel8 and sending all happen there, not here. The green set first
		/// is normally overwritten by the colour that handler picks.
		/// </summary>
		private void VSB_PCH8_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH8.ForeColor=Color.FromArgb(85,107,47);
			Text_PCH8.Text = Convert.ToString(VSB_PCH8.Value);
		}
	    /// <summary>
	    /// Writing StopValue into the text re-enters Text_PCH8_TextChanged, which runs its whole
	    /// check, store and send pass before the bar line below runs. That pass recolours the text,
	    /// so the red set here stays only if StopValue equals PosMax. Setting Value in code raises
	    /// no Scroll event, so parking the bar at MidValue leaves the text at StopValue.
	    /// </summary>
	    private void Index_PCH8_Click(object sender, System.EventArgs e)
		{
			Text_PCH8.ForeColor=Color.FromArgb(230,0,0);
			Text_PCH8.Text = Convert.ToString(StopValue);
			VSB_PCH8.Value=(int)MidValue;
        }
	    /// <summary>
	    /// Every change to Text_PCH8 ends here. Each pass writes Parameter.Channel8, then either
	    /// uses up one IsLoad count or calls SendDataBulk.
	    /// </summary>
	    private void Text_PCH8_TextChanged(object sender, System.EventArgs e)
		{
			// Text the regex rejects is replaced by MidValue. That assignment re-enters this
			// handler, so the nested pass stores and sends MidValue first. This outer pass then
			// carries on with the same text and stores and sends it a second time.
			if (false == regex.IsMatch(Text_PCH8.Text))
            {
				   Text_PCH8.Text = Convert.ToString(MidValue);
            }else{
				     // The range test includes both ends. If PosMax were 250, an entry of 250
				     // passes and moves the bar, while 300 fails and is replaced by MidValue
				     // through the same re-entry as a regex failure. Assigning VSB_PCH8.Value
				     // throws ArgumentOutOfRangeException outside the bar's Minimum..Maximum, so
				     // the bar must cover PosMin..PosMax.
				     if(Convert.ToInt16(Text_PCH8.Text) >= PosMin && Convert.ToInt16(Text_PCH8.Text) <= PosMax)
          		     {
						 	VSB_PCH8.Value = (int)Convert.ToInt16(Text_PCH8.Text);
					 }else{Text_PCH8.Text = Convert.ToString(MidValue);}
               }
			// The "0" prefix makes an empty box parse as 0 instead of throwing, and keeps digit
			// strings at their value ("0120" gives 120). Text equal to PosMax is drawn red with
			// the bar moved to MidValue, so the bar does not show that value. Every other value is
			// drawn green.
			if(Convert.ToInt16("0" + Text_PCH8.Text) == PosMax)
			{
				Text_PCH8.ForeColor=Color.FromArgb(230,0,0);
				VSB_PCH8.Value=(int)MidValue;
			}else{
				Text_PCH8.ForeColor=Color.FromArgb(85,107,47);
			}
			// Convert.ToByte accepts only 0..255, so PosMin, PosMax and MidValue must lie in that
			// range or this line throws. While IsLoad is nonzero, each pass lowers it by one
			// instead of sending. A loader that sets IsLoad to 3 and writes three boxes sends
			// nothing, and the fourth change sends again.
			Parameter.Channel8 = Convert.ToByte(Text_PCH8.Text);if(IsLoad != 0){IsLoad--;}else SendDataBulk();
        }
	    /// <summary>
	    /// Giving the bar focus on hover sends mouse-wheel and arrow-key input to it. The white
	    /// panel marks the channel under the pointer.
	    /// </summary>
	    private void VSB_PCH9_MouseEnter(object sender, System.EventArgs e){VSB_PCH9.Focus();Back_PCH9.BackColor=Color.FromArgb(255,255,255);} 
        /// <summary>
        /// Handing focus to Banner takes wheel and key input away from this bar and restores the
        /// panel's green.
        /// </summary>
        private void VSB_PCH9_MouseLeave(object sender, System.EventArgs e){Banner.Focus();Back_PCH9.BackColor=Color.FromArgb(85,107,47);}
		/// <summary>
		/// As for channel 8, this only turns the bar position into text. Text_PCH9_TextChanged
		/// stores Parameter.Channel9 and sends.
		/// </summary>
		private void VSB_PCH9_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH9.ForeColor=Color.FromArgb(85,107,47);
			Text_PCH9.Text = Convert.ToString(VSB_PCH9.Value);
		}
	    /// <summary>
	    /// The text is written first, so its TextChanged pass sees StopValue. The bar is set to
	    /// MidValue afterwards, overriding whatever position that pass gave it.
	    /// </summary>
	    private void Index_PCH9_Click(object sender, System.EventArgs e)
		{
			Text_PCH9.ForeColor=Color.FromArgb(230,0,0);
			Text_PCH9.Text = Convert.ToString(StopValue);
			VSB_PCH9.Value=(int)MidValue;
        }
	    /// <summary>
	    /// Follows the same check, store and send steps as Text_PCH8_TextChanged, writing
	    /// Parameter.Channel9.
	    /// </summary>
	    private void Text_PCH9_TextChanged(object sender, System.EventArgs e)
		{
			if (false == regex.IsMatch(Text_PCH9.Text))
            {
				   Text_PCH9.Text = Convert.ToString(MidValue);
            }else{
				     if(Convert.ToInt16(Text_PCH9.Text) >= PosMin && Convert.ToInt16(Text_PCH9.Text) <= PosMax)
          		     {
						 	VSB_PCH9.Value = (int)Convert.ToInt16(Text_PCH9.Text);
					 }else{Text_PCH9.Text = Convert.ToString(MidValue);}
               }
			// When the text equals PosMax, the bar jumps to MidValue. That assignment raises no
			// Scroll event, so the text stays at PosMax and keeps its red.
			if(Convert.ToInt16("0" + Text_PCH9.Text) == PosMax)
			{
				Text_PCH9.ForeColor=Color.FromArgb(230,0,0);
				VSB_PCH9.Value=(int)MidValue;
			}else{
				Text_PCH9.ForeColor=Color.FromArgb(85,107,47);
			}
			// The byte is stored before the IsLoad test, so Parameter.Channel9 changes even on
			// passes that skip the send.
			Parameter.Channel9 = Convert.ToByte(Text_PCH9.Text);if(IsLoad != 0){IsLoad--;}else SendDataBulk();
        }
	    /// <summary>
	    /// Channel 10 hover pair: focus goes to the bar on entry and back to Banner on exit. The
	    /// panel is white only while the pointer is over the bar.
	    /// </summary>
	    private void VSB_PCH10_MouseEnter(object sender, System.EventArgs e){VSB_PCH10.Focus();Back_PCH10.BackColor=Color.FromArgb(255,255,255);} 
        private void VSB_PCH10_MouseLeave(object sender, System.EventArgs e){Banner.Focus();Back_PCH10.BackColor=Color.FromArgb(85,107,47);}
		private void VSB_PCH10_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH10.ForeColor=Color.FromArgb(85,107,47);
			Text_PCH10.Text = Convert.ToString(VSB_PCH10.Value);
		}
	    /// <summary>
	    /// A click here sends StopValue, or MidValue if StopValue fails the checks, even though the
	    /// bar ends at MidValue either way.
	    /// </summary>
	    private void Index_PCH10_Click(object sender, System.EventArgs e)
		{
			Text_PCH10.ForeColor=Color.FromArgb(230,0,0);
			Text_PCH10.Text = Convert.ToString(StopValue);
			VSB_PCH10.Value=(int)MidValue;
        }
	    /// <summary>
	    /// Same steps for channel 10. Values written while IsLoad counts down still land in
	    /// Parameter.Channel10; only SendDataBulk is skipped.
	    /// </summary>
	    private void Text_PCH10_TextChanged(object sender, System.EventArgs e)
		{
			if (false == regex.IsMatch(Text_PCH10.Text))
            {
				   Text_PCH10.Text = Convert.ToString(MidValue);
            }else{
				     if(Convert.ToInt16(Text_PCH10.Text) >= PosMin && Convert.ToInt16(Text_PCH10.Text) <= PosMax)
          		     {
						 	VSB_PCH10.Value = (int)Convert.ToInt16(Text_PCH10.Text);
					 }else{Text_PCH10.Text = Convert.ToString(MidValue);}
               }
			// A value just below PosMax is drawn green and keeps the bar at that value; only an
			// exact match triggers the red and the jump to MidValue.
			if(Convert.ToInt16("0" + Text_PCH10.Text) == PosMax)
			{
				Text_PCH10.ForeColor=Color.FromArgb(230,0,0);
				VSB_PCH10.Value=(int)MidValue;
			}else{
				Text_PCH10.ForeColor=Color.FromArgb(85,107,47);
			}
			// A replaced entry passes through here twice, once in the nested pass and once in the
			// outer one. Each pass takes its own IsLoad count or send.
			Parameter.Channel10 = Convert.ToByte(Text_PCH10.Text);if(IsLoad != 0){IsLoad--;}else SendDataBulk();
        }
	    private void VSB_PCH11_MouseEnter(object sender, System.EventArgs e){VSB_PCH11.Focus();Back_PCH11.BackColor=Color.FromArgb(255,255,255);} 
        private void VSB_PCH11_MouseLeave(object sender, System.EventArgs e){Banner.Focus();Back_PCH11.BackColor=Color.FromArgb(85,107,47);}
		/// <summary>
		/// The bar's Value comes straight from its own Minimum..Maximum. A position outside
		/// PosMin..PosMax therefore comes back from TextChanged as MidValue.
		/// </summary>
		private void VSB_PCH11_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH11.ForeColor=Color.FromArgb(85,107,47);
			Text_PCH11.Text = Convert.ToString(VSB_PCH11.Value);
		}
	    private void Index_PCH11_Click(object sender, System.EventArgs e)
		{
			Text_PCH11.ForeColor=Color.FromArgb(230,0,0);
			Text_PCH11.Text = Convert.ToString(StopValue);
			VSB_PCH11.Value=(int)MidValue;
        }
	    /// <summary>
	    /// Once the text passes both checks, the bar follows it. After a valid entry, bar and text
	    /// agree except when the text equals PosMax.
	    /// </summary>
	    private void Text_PCH11_TextChanged(object sender, System.EventArgs e)
		{
			if (false == regex.IsMatch(Text_PCH11.Text))
            {
				   Text_PCH11.Text = Convert.ToString(MidValue);
            }else{
				     // Both Convert.ToInt16 calls read the same unchanged string, so they always
				     // agree.
				     if(Convert.ToInt16(Text_PCH11.Text) >= PosMin && Convert.ToInt16(Text_PCH11.Text) <= PosMax)
          		     {
						 	VSB_PCH11.Value = (int)Convert.ToInt16(Text_PCH11.Text);
					 }else{Text_PCH11.Text = Convert.ToString(MidValue);}
               }
			if(Convert.ToInt16("0" + Text_PCH11.Text) == PosMax)
			{
				Text_PCH11.ForeColor=Color.FromArgb(230,0,0);
				VSB_PCH11.Value=(int)MidValue;
			}else{
				Text_PCH11.ForeColor=Color.FromArgb(85,107,47);
			}
			// Sending comes after the assignment, so SendDataBulk runs only once
			// Parameter.Channel11 already holds the checked byte.
			Parameter.Channel11 = Convert.ToByte(Text_PCH11.Text);if(IsLoad != 0){IsLoad--;}else SendDataBulk();
        }
	    private void VSB_PCH12_MouseEnter(object sender, System.EventArgs e){VSB_PCH12.Focus();Back_PCH12.BackColor=Color.FromArgb(255,255,255);} 
        private void VSB_PCH12_MouseLeave(object sender, System.EventArgs e){Banner.Focus();Back_PCH12.BackColor=Color.FromArgb(85,107,47);}
		private void VSB_PCH12_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH12.ForeColor=Color.FromArgb(85,107,47);
			Text_PCH12.Text = Convert.ToString(VSB_PCH12.Value);
		}
	    /// <summary>
	    /// Writing StopValue to the text before the bar line is what makes the text, not the bar,
	    /// decide the stored value.
	    /// </summary>
	    private void Index_PCH12_Click(object sender, System.EventArgs e)
		{
			Text_PCH12.ForeColor=Color.FromArgb(230,0,0);
			Text_PCH12.Text = Convert.ToString(StopValue);
			VSB_PCH12.Value=(int)MidValue;
        }
	    /// <summary>
	    /// Same handler shape for channel 12, storing into Parameter.Channel12.
	    /// </summary>
	    private void Text_PCH12_TextChanged(object sender, System.EventArgs e)
		{
			if (false == regex.IsMatch(Text_PCH12.Text))
            {
				   Text_PCH12.Text = Convert.ToString(MidValue);
            }else{
				     if(Convert.ToInt16(Text_PCH12.Text) >= PosMin && Convert.ToInt16(Text_PCH12.Text) <= PosMax)
          		     {
						 	VSB_PCH12.Value = (int)Convert.ToInt16(Text_PCH12.Text);
					 }else{Text_PCH12.Text = Convert.ToString(MidValue);}
               }
			// An empty box parses as 0 here, which matches PosMax only if PosMax is 0.
			if(Convert.ToInt16("0" + Text_PCH12.Text) == PosMax)
			{
				Text_PCH12.ForeColor=Color.FromArgb(230,0,0);
				VSB_PCH12.Value=(int)MidValue;
			}else{
				Text_PCH12.ForeColor=Color.FromArgb(85,107,47);
			}
			Parameter.Channel12 = Convert.ToByte(Text_PCH12.Text);if(IsLoad != 0){IsLoad--;}else SendDataBulk();
        }
	    private void VSB_PCH13_MouseEnter(object sender, System.EventArgs e){VSB_PCH13.Focus();Back_PCH13.BackColor=Color.FromArgb(255,255,255);} 
        private void VSB_PCH13_MouseLeave(object sender, System.EventArgs e){Banner.Focus();Back_PCH13.BackColor=Color.FromArgb(85,107,47);}
		/// <summary>
		/// Scroll fires only on user movement of the bar, so code that sets VSB_PCH13.Value never
		/// comes back through this handler.
		/// </summary>
		private void VSB_PCH13_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH13.ForeColor=Color.FromArgb(85,107,47);
			Text_PCH13.Text = Convert.ToString(VSB_PCH13.Value);
		}
	    private void Index_PCH13_Click(object sender, System.EventArgs e)
		{
			Text_PCH13.ForeColor=Color.FromArgb(230,0,0);
			Text_PCH13.Text = Convert.ToString(StopValue);
			VSB_PCH13.Value=(int)MidValue;
        }
	    /// <summary>
	    /// Setting VSB_PCH13.Value inside this handler raises no Scroll, so the update does not
	    /// loop back through VSB_PCH13_Scroll.
	    /// </summary>
	    private void Text_PCH13_TextChanged(object sender, System.EventArgs e)
		{
			if (false == regex.IsMatch(Text_PCH13.Text))
            {
				   Text_PCH13.Text = Convert.ToString(MidValue);
            }else{
				     if(Convert.ToInt16(Text_PCH13.Text) >= PosMin && Convert.ToInt16(Text_PCH13.Text) <= PosMax)
          		     {
						 	VSB_PCH13.Value = (int)Convert.ToInt16(Text_PCH13.Text);
					 }else{Text_PCH13.Text = Convert.ToString(MidValue);}
               }
			if(Convert.ToInt16("0" + Text_PCH13.Text) == PosMax)
			{
				Text_PCH13.ForeColor=Color.FromArgb(230,0,0);
				VSB_PCH13.Value=(int)MidValue;
			}else{
				Text_PCH13.ForeColor=Color.FromArgb(85,107,47);
			}
			// With IsLoad at 0, every accepted or replaced value for channel 13 calls SendDataBulk
			// once per pass.
			Parameter.Channel13 = Convert.ToByte(Text_PCH13.Text);if(IsLoad != 0){IsLoad--;}else SendDataBulk();
        }
	    private void VSB_PCH14_MouseEnter(object sender, System.EventArgs e){VSB_PCH14.Focus();Back_PCH14.BackColor=Color.FromArgb(255,255,255);} 
        private void VSB_PCH14_MouseLeave(object sender, System.EventArgs e){Banner.Focus();Back_PCH14.BackColor=Color.FromArgb(85,107,47);}
		private void VSB_PCH14_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH14.ForeColor=Color.FromArgb(85,107,47);
			Text_PCH14.Text = Convert.ToString(VSB_PCH14.Value);
		}
	    /// <summary>
	    /// Same reset sequence for channel 14: the text gets StopValue, then the bar gets MidValue.
	    /// </summary>
	    private void Index_PCH14_Click(object sender, System.EventArgs e)
		{
			Text_PCH14.ForeColor=Color.FromArgb(230,0,0);
			Text_PCH14.Text = Convert.ToString(StopValue);
			VSB_PCH14.Value=(int)MidValue;
        }
	    /// <summary>
	    /// Channel 14 follows the same steps, with the same double pass when text is replaced by
	    /// MidValue.
	    /// </summary>
	    private void Text_PCH14_TextChanged(object sender, System.EventArgs e)
		{
			if (false == regex.IsMatch(Text_PCH14.Text))
            {
				   Text_PCH14.Text = Convert.ToString(MidValue);
            }else{
				     if(Convert.ToInt16(Text_PCH14.Text) >= PosMin && Convert.ToInt16(Text_PCH14.Text) <= PosMax)
          		     {
						 	VSB_PCH14.Value = (int)Convert.ToInt16(Text_PCH14.Text);
					 }else{Text_PCH14.Text = Convert.ToString(MidValue);}
               }
			if(Convert.ToInt16("0" + Text_PCH14.Text) == PosMax)
			{
				Text_PCH14.ForeColor=Color.FromArgb(230,0,0);
				VSB_PCH14.Value=(int)MidValue;
			}else{
				Text_PCH14.ForeColor=Color.FromArgb(85,107,47);
			}
			// Parameter.Channel14 gets the byte on every pass, whether or not IsLoad stops the
			// send.
			Parameter.Channel14 = Convert.ToByte(Text_PCH14.Text);if(IsLoad != 0){IsLoad--;}else SendDataBulk();
        }
	    private void VSB_PCH15_MouseEnter(object sender, System.EventArgs e){VSB_PCH15.Focus();Back_PCH15.BackColor=Color.FromArgb(255,255,255);} 
        private void VSB_PCH15_MouseLeave(object sender, System.EventArgs e){Banner.Focus();Back_PCH15.BackColor=Color.FromArgb(85,107,47);}
		private void VSB_PCH15_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH15.ForeColor=Color.FromArgb(85,107,47);
			Text_PCH15.Text = Convert.ToString(VSB_PCH15.Value);
		}
	    /// <summary>
	    /// Resets channel 15 in the same order as the other index clicks, text first and bar last.
	    /// </summary>
	    private void Index_PCH15_Click(object sender, System.EventArgs e)
		{
			Text_PCH15.ForeColor=Color.FromArgb(230,0,0);
			Text_PCH15.Text = Convert.ToString(StopValue);
			VSB_PCH15.Value=(int)MidValue;
        }
	    /// <summary>
	    /// Channel 15 follows the same steps, writing Parameter.Channel15.
	    /// </summary>
	    private void Text_PCH15_TextChanged(object sender, System.EventArgs e)
		{
			if (false == regex.IsMatch(Text_PCH15.Text))
            {
				   Text_PCH15.Text = Convert.ToString(MidValue);
            }else{
				     if(Convert.ToInt16(Text_PCH15.Text) >= PosMin && Convert.ToInt16(Text_PCH15.Text) <= PosMax)
          		     {
						 	VSB_PCH15.Value = (int)Convert.ToInt16(Text_PCH15.Text);
					 }else{Text_PCH15.Text = Convert.ToString(MidValue);}
               }
			// Red marks exactly the PosMax value; any other accepted value returns to green.
			if(Convert.ToInt16("0" + Text_PCH15.Text) == PosMax)
			{
				Text_PCH15.ForeColor=Color.FromArgb(230,0,0);
				VSB_PCH15.Value=(int)MidValue;
			}else{
				Text_PCH15.ForeColor=Color.FromArgb(85,107,47);
			}
			Parameter.Channel15 = Convert.ToByte(Text_PCH15.Text);if(IsLoad != 0){IsLoad--;}else SendDataBulk();
        }
	    private void VSB_PCH16_MouseEnter(object sender, System.EventArgs e){VSB_PCH16.Focus();Back_PCH16.BackColor=Color.FromArgb(255,255,255);} 
        private void VSB_PCH16_MouseLeave(object sender, System.EventArgs e){Banner.Focus();Back_PCH16.BackColor=Color.FromArgb(85,107,47);}
		private void VSB_PCH16_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH16.ForeColor=Color.FromArgb(85,107,47);
			Text_PCH16.Text = Convert.ToString(VSB_PCH16.Value);
		}
	    /// <summary>
	    /// Same reset for channel 16: StopValue goes into the text and the bar is parked at
	    /// MidValue.
	    /// </summary>
	    private void Index_PCH16_Click(object sender, System.EventArgs e)
		{
			Text_PCH16.ForeColor=Color.FromArgb(230,0,0);
			Text_PCH16.Text = Convert.ToString(StopValue);
			VSB_PCH16.Value=(int)MidValue;
        }
	    /// <summary>
	    /// Channel 16 follows the same steps, storing into Parameter.Channel16.
	    /// </summary>
	    private void Text_PCH16_TextChanged(object sender, System.EventArgs e)
		{
			if (false == regex.IsMatch(Text_PCH16.Text))
            {
				   Text_PCH16.Text = Convert.ToString(MidValue);
            }else{
				     if(Convert.ToInt16(Text_PCH16.Text) >= PosMin && Convert.ToInt16(Text_PCH16.Text) <= PosMax)
          		     {
						 	VSB_PCH16.Value = (int)Convert.ToInt16(Text_PCH16.Text);
					 }else{Text_PCH16.Text = Convert.ToString(MidValue);}
               }
			if(Convert.ToInt16("0" + Text_PCH16.Text) == PosMax)
			{
				Text_PCH16.ForeColor=Color.FromArgb(230,0,0);
				VSB_PCH16.Value=(int)MidValue;
			}else{
				Text_PCH16.ForeColor=Color.FromArgb(85,107,47);
			}
			Parameter.Channel16 = Convert.ToByte(Text_PCH16.Text);if(IsLoad != 0){IsLoad--;}else SendDataBulk();
        }
	    private void VSB_PCH17_MouseEnter(object sender, System.EventArgs e){VSB_PCH17.Focus();Back_PCH17.BackColor=Color.FromArgb(255,255,255);} 
        private void VSB_PCH17_MouseLeave(object sender, System.EventArgs e){Banner.Focus();Back_PCH17.BackColor=Color.FromArgb(85,107,47);}
		private void VSB_PCH17_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH17.ForeColor=Color.FromArgb(85,107,47);
			Text_PCH17.Text = Convert.ToString(VSB_PCH17.Value);
		}
	    /// <summary>
	    /// Resets channel 17 with the same text-then-bar order.
	    /// </summary>
	    private void Index_PCH17_Click(object sender, System.EventArgs e)
		{
			Text_PCH17.ForeColor=Color.FromArgb(230,0,0);
			Text_PCH17.Text = Convert.ToString(StopValue);
			VSB_PCH17.Value=(int)MidValue;
        }
	    /// <summary>
	    /// Channel 17 follows the same steps, storing into Parameter.Channel17.
	    /// </summary>
	    private void Text_PCH17_TextChanged(object sender, System.EventArgs e)
		{
			if (false == regex.IsMatch(Text_PCH17.Text))
            {
				   Text_PCH17.Text = Convert.ToString(MidValue);
            }else{
				     if(Convert.ToInt16(Text_PCH17.Text) >= PosMin && Convert.ToInt16(Text_PCH17.Text) <= PosMax)
          		     {
						 	VSB_PCH17.Value = (int)Convert.ToInt16(Text_PCH17.Text);
					 }else{Text_PCH17.Text = Convert.ToString(MidValue);}
               }
			if(Convert.ToInt16("0" + Text_PCH17.Text) == PosMax)
			{
				Text_PCH17.ForeColor=Color.FromArgb(230,0,0);
				VSB_PCH17.Value=(int)MidValue;
			}else{
				Text_PCH17.ForeColor=Color.FromArgb(85,107,47);
			}
			Parameter.Channel17 = Convert.ToByte(Text_PCH17.Text);if(IsLoad != 0){IsLoad--;}else SendDataBulk();
        }
	    private void VSB_PCH18_MouseEnter(object sender, System.EventArgs e){VSB_PCH18.Focus();Back_PCH18.BackColor=Color.FromArgb(255,255,255);} 
        private void VSB_PCH18_MouseLeave(object sender, System.EventArgs e){Banner.Focus();Back_PCH18.BackColor=Color.FromArgb(85,107,47);}
		private void VSB_PCH18_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH18.ForeColor=Color.FromArgb(85,107,47);
			Text_PCH18.Text = Convert.ToString(VSB_PCH18.Value);
		}
	    /// <summary>
	    /// Resets channel 18 with the same text-then-bar order.
	    /// </summary>
	    private void Index_PCH18_Click(object sender, System.EventArgs e)
		{
			Text_PCH18.ForeColor=Color.FromArgb(230,0,0);
			Text_PCH18.Text = Convert.ToString(StopValue);
			VSB_PCH18.Value=(int)MidValue;
        }
	    /// <summary>
	    /// Channel 18 follows the same steps, storing into Parameter.Channel18.
	    /// </summary>
	    private void Text_PCH18_TextChanged(object sender, System.EventArgs e)
		{
			if (false == regex.IsMatch(Text_PCH18.Text))
            {
				   Text_PCH18.Text = Convert.ToString(MidValue);
            }else{
				     if(Convert.ToInt16(Text_PCH18.Text) >= PosMin && Convert.ToInt16(Text_PCH18.Text) <= PosMax)
          		     {
						 	VSB_PCH18.Value = (int)Convert.ToInt16(Text_PCH18.Text);
					 }else{Text_PCH18.Text = Convert.ToString(MidValue);}
               }
			if(Convert.ToInt16("0" + Text_PCH18.Text) == PosMax)
			{
				Text_PCH18.ForeColor=Color.FromArgb(230,0,0);
				VSB_PCH18.Value=(int)MidValue;
			}else{
				Text_PCH18.ForeColor=Color.FromArgb(85,107,47);
			}
			Parameter.Channel18 = Convert.ToByte(Text_PCH18.Text);if(IsLoad != 0){IsLoad--;}else SendDataBulk();
        }
	    private void VSB_PCH19_MouseEnter(object sender, System.EventArgs e){VSB_PCH19.Focus();Back_PCH19.BackColor=Color.FromArgb(255,255,255);} 
        private void VSB_PCH19_MouseLeave(object sender, System.EventArgs e){Banner.Focus();Back_PCH19.BackColor=Color.FromArgb(85,107,47);}
		private void VSB_PCH19_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH19.ForeColor=Color.FromArgb(85,107,47);
			Text_PCH19.Text = Convert.ToString(VSB_PCH19.Value);
		}
	    /// <summary>
	    /// Resets channel 19 with the same text-then-bar order.
	    /// </summary>
	    private void Index_PCH19_Click(object sender, System.EventArgs e)
		{
			Text_PCH19.ForeColor=Color.FromArgb(230,0,0);
			Text_PCH19.Text = Convert.ToString(StopValue);
			VSB_PCH19.Value=(int)MidValue;
        }
	    /// <summary>
	    /// Channel 19 follows the same steps, storing into Parameter.Channel19.
	    /// </summary>
	    private void Text_PCH19_TextChanged(object sender, System.EventArgs e)
		{
			if (false == regex.IsMatch(Text_PCH19.Text))
            {
				   Text_PCH19.Text = Convert.ToString(MidValue);
            }else{
				     if(Convert.ToInt16(Text_PCH19.Text) >= PosMin && Convert.ToInt16(Text_PCH19.Text) <= PosMax)
          		     {
						 	VSB_PCH19.Value = (int)Convert.ToInt16(Text_PCH19.Text);
					 }else{Text_PCH19.Text = Convert.ToString(MidValue);}
               }
			if(Convert.ToInt16("0" + Text_PCH19.Text) == PosMax)
			{
				Text_PCH19.ForeColor=Color.FromArgb(230,0,0);
				VSB_PCH19.Value=(int)MidValue;
			}else{
				Text_PCH19.ForeColor=Color.FromArgb(85,107,47);
			}
			Parameter.Channel19 = Convert.ToByte(Text_PCH19.Text);if(IsLoad != 0){IsLoad--;}else SendDataBulk();
        }
	    private void VSB_PCH20_MouseEnter(object sender, System.EventArgs e){VSB_PCH20.Focus();Back_PCH20.BackColor=Color.FromArgb(255,255,255);} 
        private void VSB_PCH20_MouseLeave(object sender, System.EventArgs e){Banner.Focus();Back_PCH20.BackColor=Color.FromArgb(85,107,47);}
		private void VSB_PCH20_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH20.ForeColor=Color.FromArgb(85,107,47);
			Text_PCH20.Text = Convert.ToString(VSB_PCH20.Value);
		}
	    /// <summary>
	    /// Resets channel 20 with the same text-then-bar order.
	    /// </summary>
	    private void Index_PCH20_Click(object sender, System.EventArgs e)
		{
			Text_PCH20.ForeColor=Color.FromArgb(230,0,0);
			Text_PCH20.Text = Convert.ToString(StopValue);
			VSB_PCH20.Value=(int)MidValue;
        }
	    /// <summary>
	    /// Channel 20 follows the same steps, storing into Parameter.Channel20.
	    /// </summary>
	    private void Text_PCH20_TextChanged(object sender, System.EventArgs e)
		{
			if (false == regex.IsMatch(Text_PCH20.Text))
            {
				   Text_PCH20.Text = Convert.ToString(MidValue);
            }else{
				     if(Convert.ToInt16(Text_PCH20.Text) >= PosMin && Convert.ToInt16(Text_PCH20.Text) <= PosMax)
          		     {
						 	VSB_PCH20.Value = (int)Convert.ToInt16(Text_PCH20.Text);
					 }else{Text_PCH20.Text = Convert.ToString(MidValue);}
               }
			if(Convert.ToInt16("0" + Text_PCH20.Text) == PosMax)
			{
				Text_PCH20.ForeColor=Color.FromArgb(230,0,0);
				VSB_PCH20.Value=(int)MidValue;
			}else{
				Text_PCH20.ForeColor=Color.FromArgb(85,107,47);
			}
			Parameter.Channel20 = Convert.ToByte(Text_PCH20.Text);if(IsLoad != 0){IsLoad--;}else SendDataBulk();
        }
	    private void VSB_PCH21_MouseEnter(object sender, System.EventArgs e){VSB_PCH21.Focus();Back_PCH21.BackColor=Color.FromArgb(255,255,255);} 
        private void VSB_PCH21_MouseLeave(object sender, System.EventArgs e){Banner.Focus();Back_PCH21.BackColor=Color.FromArgb(85,107,47);}
		private void VSB_PCH21_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH21.ForeColor=Color.FromArgb(85,107,47);
			Text_PCH21.Text = Convert.ToString(VSB_PCH21.Value);
		}
	    /// <summary>
	    /// Resets channel 21 with the same text-then-bar order.
	    /// </summary>
	    private void Index_PCH21_Click(object sender, System.EventArgs e)
		{
			Text_PCH21.ForeColor=Color.FromArgb(230,0,0);
			Text_PCH21.Text = Convert.ToString(StopValue);
			VSB_PCH21.Value=(int)MidValue;
        }
	    /// <summary>
	    /// Channel 21 follows the same steps, storing into Parameter.Channel21.
	    /// </summary>
	    private void Text_PCH21_TextChanged(object sender, System.EventArgs e)
		{
			if (false == regex.IsMatch(Text_PCH21.Text))
            {
				   Text_PCH21.Text = Convert.ToString(MidValue);
            }else{
				     if(Convert.ToInt16(Text_PCH21.Text) >= PosMin && Convert.ToInt16(Text_PCH21.Text) <= PosMax)
          		     {
						 	VSB_PCH21.Value = (int)Convert.ToInt16(Text_PCH21.Text);
					 }else{Text_PCH21.Text = Convert.ToString(MidValue);}
               }
			if(Convert.ToInt16("0" + Text_PCH21.Text) == PosMax)
			{
				Text_PCH21.ForeColor=Color.FromArgb(230,0,0);
				VSB_PCH21.Value=(int)MidValue;
			}else{
				Text_PCH21.ForeColor=Color.FromArgb(85,107,47);
			}
			Parameter.Channel21 = Convert.ToByte(Text_PCH21.Text);if(IsLoad != 0){IsLoad--;}else SendDataBulk();
        }
	    /// <summary>
	    /// Channel 22 uses the same hover pattern: focus and a white panel while the pointer is
	    /// over the bar.
	    /// </summary>
	    private void VSB_PCH22_MouseEnter(object sender, System.EventArgs e){VSB_PCH22.Focus();Back_PCH22.BackColor=Color.FromArgb(255,255,255);} 
        private void VSB_PCH22_MouseLeave(object sender, System.EventArgs e){Banner.Focus();Back_PCH22.BackColor=Color.FromArgb(85,107,47);}
		/// <summary>
		/// Writes the channel 22 bar position into Text_PCH22 in the normal green.
		/// </summary>
		private void VSB_PCH22_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_PCH22.ForeColor=Color.FromArgb(85,107,47);
			Text_PCH22.Text = Convert.ToString(VSB_PCH22.Value);
		}
	    /// <summary>
	    /// Resets channel 22: StopValue into the text, which raises the text box's TextChanged,
	    /// then the bar to MidValue.
	    /// </summary>
	    private void Index_PCH22_Click(object sender, System.EventArgs e)
		{
			Text_PCH22.ForeColor=Color.FromArgb(230,0,0);
			Text_PCH22.Text = Convert.ToString(StopValue);
			VSB_PCH22.Value=(int)MidValue;
        }
	}
}
