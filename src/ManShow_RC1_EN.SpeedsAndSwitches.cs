/*
 * Keeps each vertical scrollbar VSB_SCH10 to VSB_SCH24 in step with its text box, checks the text
 * against the shared regex and the SubMin..SubMax range, and writes the accepted number into the
 * matching Parameter.Velocity field. It then either spends one count of the shared IsLoad counter
 * or calls SendDataBulk. Control flows one way: a user scroll only writes the text box, and the
 * TextChanged handler validates, stores and sends. The MouseHover handlers for VSB_PCH1..24 and
 * VSB_SCH1..24 all play SlipSound. Four horizontal scrollbars act as two-position switches:
 * ValueChanged snaps each to 0 or 20 and copies the value to a text box, whose TextChanged handler
 * sends a command addressed by the byte in Text_ID and, on success, enables or disables related
 * controls.
 */
using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

namespace ZenvoVel
{
	public partial class ManShow_RC1_EN : System.Windows.Forms.Form
	{
		/// <summary>
		/// Moves keyboard focus from the scrollbar to Banner, so arrow keys stop moving it, and
		/// restores the olive background that the mouse-enter handlers replace with white.
		/// </summary>
		private void VSB_SCH10_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH10.BackColor=Color.FromArgb(85,107,47);
		}
		/// <summary>
		/// Only the text box is written here, so a drag and a typed value take the same path
		/// through Text_SCH10_TextChanged. Scroll fires for each step of a drag, so each changed
		/// step stores a value and may call SendDataBulk.
		/// </summary>
		private void VSB_SCH10_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_SCH10.Text = Convert.ToString(VSB_SCH10.Value);
		}
		/// <summary>
		/// Invalid or out-of-range text is rewritten to SubMin, a valid value moves the scrollbar,
		/// and the final text is stored as a byte in Parameter.Velocity10 before the IsLoad check
		/// decides whether to send.
		/// </summary>
		private void Text_SCH10_TextChanged(object sender, System.EventArgs e)
		{
			// Text the regex rejects is replaced with SubMin. Assigning Text raises TextChanged
			// again when the text differs, so a nested call runs the whole handler with SubMin
			// before this call continues from the Parameter store with the same text.
			if(!regex.IsMatch(Text_SCH10.Text))
			{
				Text_SCH10.Text = Convert.ToString(SubMin);
			}
			else
			{
				// Convert.ToInt16 throws OverflowException for digits outside -32768..32767. A
				// value outside the range is reset to SubMin, not to the nearer bound: with SubMin
				// 0 and SubMax 100, typing 150 gives "0".
				if((Convert.ToInt16(Text_SCH10.Text)<SubMin)||(Convert.ToInt16(Text_SCH10.Text)>SubMax))
				{
					Text_SCH10.Text = Convert.ToString(SubMin);
				}
				else
				{
					// Setting Value from code does not raise Scroll, so this does not loop back.
					// It throws ArgumentOutOfRangeException outside the scrollbar's
					// Minimum..Maximum, so that range must cover SubMin..SubMax.
					VSB_SCH10.Value=Convert.ToInt16(Text_SCH10.Text);
				}
			}
			// Convert.ToByte accepts only 0 to 255, so a SubMax above 255 would throw here.
			// Parameter is updated on every pass, including passes where IsLoad holds back the
			// send.
			Parameter.Velocity10 = Convert.ToByte(Text_SCH10.Text);
			// IsLoad counts text changes that must not be sent. For example, with IsLoad at 3, the
			// next three changes only decrement it to 0, and the fourth calls SendDataBulk.
			if(IsLoad!=0)
			{
				IsLoad--;
			}
			else SendDataBulk();
		}

		/// <summary>
		/// Focusing the scrollbar sends arrow keys to it while the pointer is over it. The white
		/// background marks the control under the pointer until MouseLeave restores olive.
		/// </summary>
		private void VSB_SCH11_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_SCH11.Focus();
			Back_SCH11.BackColor=Color.FromArgb(255,255,255);
		}
		private void VSB_SCH11_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH11.BackColor=Color.FromArgb(85,107,47);
		}
		private void VSB_SCH11_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_SCH11.Text = Convert.ToString(VSB_SCH11.Value);
		}
		/// <summary>
		/// Same validation, storage and IsLoad logic as Text_SCH10_TextChanged, but the value goes
		/// to Parameter.Velocity11.
		/// </summary>
		private void Text_SCH11_TextChanged(object sender, System.EventArgs e)
		{
			if(!regex.IsMatch(Text_SCH11.Text))
			{
				Text_SCH11.Text = Convert.ToString(SubMin);
			}
			else
			{
				// A value above SubMax becomes SubMin, and the nested TextChanged then moves
				// VSB_SCH11.
				if((Convert.ToInt16(Text_SCH11.Text)<SubMin)||(Convert.ToInt16(Text_SCH11.Text)>SubMax))
				{
					Text_SCH11.Text = Convert.ToString(SubMin);
				}
				else
				{
					VSB_SCH11.Value=Convert.ToInt16(Text_SCH11.Text);
				}
			}
			Parameter.Velocity11 = Convert.ToByte(Text_SCH11.Text);
			if(IsLoad!=0)
			{
				IsLoad--;
			}
			else SendDataBulk();
		}

		/// <summary>
		/// Gives VSB_SCH12 focus and a white highlight while the pointer is over it.
		/// </summary>
		private void VSB_SCH12_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_SCH12.Focus();
			Back_SCH12.BackColor=Color.FromArgb(255,255,255);
		}
		private void VSB_SCH12_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH12.BackColor=Color.FromArgb(85,107,47);
		}
		private void VSB_SCH12_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_SCH12.Text = Convert.ToString(VSB_SCH12.Value);
		}
		/// <summary>
		/// Same steps as the SCH10 handler, storing into Parameter.Velocity12. Each reset to SubMin
		/// re-enters this handler, so the tail can run twice for one edit.
		/// </summary>
		private void Text_SCH12_TextChanged(object sender, System.EventArgs e)
		{
			if(!regex.IsMatch(Text_SCH12.Text))
			{
				Text_SCH12.Text = Convert.ToString(SubMin);
			}
			else
			{
				if((Convert.ToInt16(Text_SCH12.Text)<SubMin)||(Convert.ToInt16(Text_SCH12.Text)>SubMax))
				{
					Text_SCH12.Text = Convert.ToString(SubMin);
				}
				else
				{
					VSB_SCH12.Value=Convert.ToInt16(Text_SCH12.Text);
				}
			}
			Parameter.Velocity12 = Convert.ToByte(Text_SCH12.Text);
			// With IsLoad nonzero, this change is only counted and nothing is sent.
			if(IsLoad!=0)
			{
				IsLoad--;
			}
			else SendDataBulk();
		}

		/// <summary>
		/// Gives VSB_SCH13 focus and a white highlight while the pointer is over it.
		/// </summary>
		private void VSB_SCH13_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_SCH13.Focus();
			Back_SCH13.BackColor=Color.FromArgb(255,255,255);
		}
		private void VSB_SCH13_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH13.BackColor=Color.FromArgb(85,107,47);
		}
		private void VSB_SCH13_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_SCH13.Text = Convert.ToString(VSB_SCH13.Value);
		}
		/// <summary>
		/// Same steps as the SCH10 handler, storing into Parameter.Velocity13.
		/// </summary>
		private void Text_SCH13_TextChanged(object sender, System.EventArgs e)
		{
			if(!regex.IsMatch(Text_SCH13.Text))
			{
				Text_SCH13.Text = Convert.ToString(SubMin);
			}
			else
			{
				if((Convert.ToInt16(Text_SCH13.Text)<SubMin)||(Convert.ToInt16(Text_SCH13.Text)>SubMax))
				{
					Text_SCH13.Text = Convert.ToString(SubMin);
				}
				else
				{
					VSB_SCH13.Value=Convert.ToInt16(Text_SCH13.Text);
				}
			}
			// Text here is SubMin or a value already in range, but it must still fit a byte.
			Parameter.Velocity13 = Convert.ToByte(Text_SCH13.Text);
			if(IsLoad!=0)
			{
				IsLoad--;
			}
			else SendDataBulk();
		}

		/// <summary>
		/// Gives VSB_SCH14 focus and a white highlight while the pointer is over it.
		/// </summary>
		private void VSB_SCH14_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_SCH14.Focus();
			Back_SCH14.BackColor=Color.FromArgb(255,255,255);
		}
		private void VSB_SCH14_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH14.BackColor=Color.FromArgb(85,107,47);
		}
		private void VSB_SCH14_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_SCH14.Text = Convert.ToString(VSB_SCH14.Value);
		}
		/// <summary>
		/// Same steps as the SCH10 handler, storing into Parameter.Velocity14.
		/// </summary>
		private void Text_SCH14_TextChanged(object sender, System.EventArgs e)
		{
			if(!regex.IsMatch(Text_SCH14.Text))
			{
				Text_SCH14.Text = Convert.ToString(SubMin);
			}
			else
			{
				if((Convert.ToInt16(Text_SCH14.Text)<SubMin)||(Convert.ToInt16(Text_SCH14.Text)>SubMax))
				{
					Text_SCH14.Text = Convert.ToString(SubMin);
				}
				else
				{
					VSB_SCH14.Value=Convert.ToInt16(Text_SCH14.Text);
				}
			}
			Parameter.Velocity14 = Convert.ToByte(Text_SCH14.Text);
			if(IsLoad!=0)
			{
				IsLoad--;
			}
			else SendDataBulk();
		}

		/// <summary>
		/// Gives VSB_SCH15 focus and a white highlight while the pointer is over it.
		/// </summary>
		private void VSB_SCH15_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_SCH15.Focus();
			Back_SCH15.BackColor=Color.FromArgb(255,255,255);
		}
		private void VSB_SCH15_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH15.BackColor=Color.FromArgb(85,107,47);
		}
		private void VSB_SCH15_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_SCH15.Text = Convert.ToString(VSB_SCH15.Value);
		}
		/// <summary>
		/// Same steps as the SCH10 handler, storing into Parameter.Velocity15.
		/// </summary>
		private void Text_SCH15_TextChanged(object sender, System.EventArgs e)
		{
			if(!regex.IsMatch(Text_SCH15.Text))
			{
				Text_SCH15.Text = Convert.ToString(SubMin);
			}
			else
			{
				if((Convert.ToInt16(Text_SCH15.Text)<SubMin)||(Convert.ToInt16(Text_SCH15.Text)>SubMax))
				{
					Text_SCH15.Text = Convert.ToString(SubMin);
				}
				else
				{
					VSB_SCH15.Value=Convert.ToInt16(Text_SCH15.Text);
				}
			}
			Parameter.Velocity15 = Convert.ToByte(Text_SCH15.Text);
			if(IsLoad!=0)
			{
				IsLoad--;
			}
			else SendDataBulk();
		}

		/// <summary>
		/// Gives VSB_SCH16 focus and a white highlight while the pointer is over it.
		/// </summary>
		private void VSB_SCH16_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_SCH16.Focus();
			Back_SCH16.BackColor=Color.FromArgb(255,255,255);
		}
		private void VSB_SCH16_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH16.BackColor=Color.FromArgb(85,107,47);
		}
		private void VSB_SCH16_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_SCH16.Text = Convert.ToString(VSB_SCH16.Value);
		}
		/// <summary>
		/// Same steps as the SCH10 handler, storing into Parameter.Velocity16.
		/// </summary>
		private void Text_SCH16_TextChanged(object sender, System.EventArgs e)
		{
			if(!regex.IsMatch(Text_SCH16.Text))
			{
				Text_SCH16.Text = Convert.ToString(SubMin);
			}
			else
			{
				if((Convert.ToInt16(Text_SCH16.Text)<SubMin)||(Convert.ToInt16(Text_SCH16.Text)>SubMax))
				{
					Text_SCH16.Text = Convert.ToString(SubMin);
				}
				else
				{
					VSB_SCH16.Value=Convert.ToInt16(Text_SCH16.Text);
				}
			}
			Parameter.Velocity16 = Convert.ToByte(Text_SCH16.Text);
			if(IsLoad!=0)
			{
				IsLoad--;
			}
			else SendDataBulk();
		}

		/// <summary>
		/// Gives VSB_SCH17 focus and a white highlight while the pointer is over it.
		/// </summary>
		private void VSB_SCH17_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_SCH17.Focus();
			Back_SCH17.BackColor=Color.FromArgb(255,255,255);
		}
		private void VSB_SCH17_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH17.BackColor=Color.FromArgb(85,107,47);
		}
		private void VSB_SCH17_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_SCH17.Text = Convert.ToString(VSB_SCH17.Value);
		}
		/// <summary>
		/// Same steps as the SCH10 handler, storing into Parameter.Velocity17.
		/// </summary>
		private void Text_SCH17_TextChanged(object sender, System.EventArgs e)
		{
			if(!regex.IsMatch(Text_SCH17.Text))
			{
				Text_SCH17.Text = Convert.ToString(SubMin);
			}
			else
			{
				if((Convert.ToInt16(Text_SCH17.Text)<SubMin)||(Convert.ToInt16(Text_SCH17.Text)>SubMax))
				{
					Text_SCH17.Text = Convert.ToString(SubMin);
				}
				else
				{
					VSB_SCH17.Value=Convert.ToInt16(Text_SCH17.Text);
				}
			}
			Parameter.Velocity17 = Convert.ToByte(Text_SCH17.Text);
			if(IsLoad!=0)
			{
				IsLoad--;
			}
			else SendDataBulk();
		}

		/// <summary>
		/// Gives VSB_SCH18 focus and a white highlight while the pointer is over it.
		/// </summary>
		private void VSB_SCH18_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_SCH18.Focus();
			Back_SCH18.BackColor=Color.FromArgb(255,255,255);
		}
		private void VSB_SCH18_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH18.BackColor=Color.FromArgb(85,107,47);
		}
		private void VSB_SCH18_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_SCH18.Text = Convert.ToString(VSB_SCH18.Value);
		}
		/// <summary>
		/// Same steps as the SCH10 handler, storing into Parameter.Velocity18.
		/// </summary>
		private void Text_SCH18_TextChanged(object sender, System.EventArgs e)
		{
			if(!regex.IsMatch(Text_SCH18.Text))
			{
				Text_SCH18.Text = Convert.ToString(SubMin);
			}
			else
			{
				if((Convert.ToInt16(Text_SCH18.Text)<SubMin)||(Convert.ToInt16(Text_SCH18.Text)>SubMax))
				{
					Text_SCH18.Text = Convert.ToString(SubMin);
				}
				else
				{
					VSB_SCH18.Value=Convert.ToInt16(Text_SCH18.Text);
				}
			}
			Parameter.Velocity18 = Convert.ToByte(Text_SCH18.Text);
			if(IsLoad!=0)
			{
				IsLoad--;
			}
			else SendDataBulk();
		}

		/// <summary>
		/// Gives VSB_SCH19 focus and a white highlight while the pointer is over it.
		/// </summary>
		private void VSB_SCH19_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_SCH19.Focus();
			Back_SCH19.BackColor=Color.FromArgb(255,255,255);
		}
		private void VSB_SCH19_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH19.BackColor=Color.FromArgb(85,107,47);
		}
		private void VSB_SCH19_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_SCH19.Text = Convert.ToString(VSB_SCH19.Value);
		}
		/// <summary>
		/// Same steps as the SCH10 handler, storing into Parameter.Velocity19.
		/// </summary>
		private void Text_SCH19_TextChanged(object sender, System.EventArgs e)
		{
			if(!regex.IsMatch(Text_SCH19.Text))
			{
				Text_SCH19.Text = Convert.ToString(SubMin);
			}
			else
			{
				if((Convert.ToInt16(Text_SCH19.Text)<SubMin)||(Convert.ToInt16(Text_SCH19.Text)>SubMax))
				{
					Text_SCH19.Text = Convert.ToString(SubMin);
				}
				else
				{
					VSB_SCH19.Value=Convert.ToInt16(Text_SCH19.Text);
				}
			}
			Parameter.Velocity19 = Convert.ToByte(Text_SCH19.Text);
			if(IsLoad!=0)
			{
				IsLoad--;
			}
			else SendDataBulk();
		}

		/// <summary>
		/// Gives VSB_SCH20 focus and a white highlight while the pointer is over it.
		/// </summary>
		private void VSB_SCH20_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_SCH20.Focus();
			Back_SCH20.BackColor=Color.FromArgb(255,255,255);
		}
		private void VSB_SCH20_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH20.BackColor=Color.FromArgb(85,107,47);
		}
		private void VSB_SCH20_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_SCH20.Text = Convert.ToString(VSB_SCH20.Value);
		}
		/// <summary>
		/// Same steps as the SCH10 handler, storing into Parameter.Velocity20.
		/// </summary>
		private void Text_SCH20_TextChanged(object sender, System.EventArgs e)
		{
			if(!regex.IsMatch(Text_SCH20.Text))
			{
				Text_SCH20.Text = Convert.ToString(SubMin);
			}
			else
			{
				if((Convert.ToInt16(Text_SCH20.Text)<SubMin)||(Convert.ToInt16(Text_SCH20.Text)>SubMax))
				{
					Text_SCH20.Text = Convert.ToString(SubMin);
				}
				else
				{
					VSB_SCH20.Value=Convert.ToInt16(Text_SCH20.Text);
				}
			}
			Parameter.Velocity20 = Convert.ToByte(Text_SCH20.Text);
			if(IsLoad!=0)
			{
				IsLoad--;
			}
			else SendDataBulk();
		}

		/// <summary>
		/// Gives VSB_SCH21 focus and a white highlight while the pointer is over it.
		/// </summary>
		private void VSB_SCH21_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_SCH21.Focus();
			Back_SCH21.BackColor=Color.FromArgb(255,255,255);
		}
		private void VSB_SCH21_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH21.BackColor=Color.FromArgb(85,107,47);
		}
		private void VSB_SCH21_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_SCH21.Text = Convert.ToString(VSB_SCH21.Value);
		}
		/// <summary>
		/// Same steps as the SCH10 handler, storing into Parameter.Velocity21.
		/// </summary>
		private void Text_SCH21_TextChanged(object sender, System.EventArgs e)
		{
			if(!regex.IsMatch(Text_SCH21.Text))
			{
				Text_SCH21.Text = Convert.ToString(SubMin);
			}
			else
			{
				if((Convert.ToInt16(Text_SCH21.Text)<SubMin)||(Convert.ToInt16(Text_SCH21.Text)>SubMax))
				{
					Text_SCH21.Text = Convert.ToString(SubMin);
				}
				else
				{
					VSB_SCH21.Value=Convert.ToInt16(Text_SCH21.Text);
				}
			}
			Parameter.Velocity21 = Convert.ToByte(Text_SCH21.Text);
			if(IsLoad!=0)
			{
				IsLoad--;
			}
			else SendDataBulk();
		}

		/// <summary>
		/// Gives VSB_SCH22 focus and a white highlight while the pointer is over it.
		/// </summary>
		private void VSB_SCH22_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_SCH22.Focus();
			Back_SCH22.BackColor=Color.FromArgb(255,255,255);
		}
		private void VSB_SCH22_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH22.BackColor=Color.FromArgb(85,107,47);
		}
		private void VSB_SCH22_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_SCH22.Text = Convert.ToString(VSB_SCH22.Value);
		}
		/// <summary>
		/// Same steps as the SCH10 handler, storing into Parameter.Velocity22.
		/// </summary>
		private void Text_SCH22_TextChanged(object sender, System.EventArgs e)
		{
			if(!regex.IsMatch(Text_SCH22.Text))
			{
				Text_SCH22.Text = Convert.ToString(SubMin);
			}
			else
			{
				if((Convert.ToInt16(Text_SCH22.Text)<SubMin)||(Convert.ToInt16(Text_SCH22.Text)>SubMax))
				{
					Text_SCH22.Text = Convert.ToString(SubMin);
				}
				else
				{
					VSB_SCH22.Value=Convert.ToInt16(Text_SCH22.Text);
				}
			}
			Parameter.Velocity22 = Convert.ToByte(Text_SCH22.Text);
			if(IsLoad!=0)
			{
				IsLoad--;
			}
			else SendDataBulk();
		}

		/// <summary>
		/// Gives VSB_SCH23 focus and a white highlight while the pointer is over it.
		/// </summary>
		private void VSB_SCH23_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_SCH23.Focus();
			Back_SCH23.BackColor=Color.FromArgb(255,255,255);
		}
		private void VSB_SCH23_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH23.BackColor=Color.FromArgb(85,107,47);
		}
		private void VSB_SCH23_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_SCH23.Text = Convert.ToString(VSB_SCH23.Value);
		}
		/// <summary>
		/// Same steps as the SCH10 handler, storing into Parameter.Velocity23.
		/// </summary>
		private void Text_SCH23_TextChanged(object sender, System.EventArgs e)
		{
			if(!regex.IsMatch(Text_SCH23.Text))
			{
				Text_SCH23.Text = Convert.ToString(SubMin);
			}
			else
			{
				if((Convert.ToInt16(Text_SCH23.Text)<SubMin)||(Convert.ToInt16(Text_SCH23.Text)>SubMax))
				{
					Text_SCH23.Text = Convert.ToString(SubMin);
				}
				else
				{
					VSB_SCH23.Value=Convert.ToInt16(Text_SCH23.Text);
				}
			}
			Parameter.Velocity23 = Convert.ToByte(Text_SCH23.Text);
			if(IsLoad!=0)
			{
				IsLoad--;
			}
			else SendDataBulk();
		}

		/// <summary>
		/// Gives VSB_SCH24 focus and a white highlight while the pointer is over it.
		/// </summary>
		private void VSB_SCH24_MouseEnter(object sender, System.EventArgs e)
		{
			VSB_SCH24.Focus();
			Back_SCH24.BackColor=Color.FromArgb(255,255,255);
		}
		private void VSB_SCH24_MouseLeave(object sender, System.EventArgs e)
		{
			Banner.Focus();
			Back_SCH24.BackColor=Color.FromArgb(85,107,47);
		}
		private void VSB_SCH24_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Text_SCH24.Text = Convert.ToString(VSB_SCH24.Value);
		}
		/// <summary>
		/// Same steps as the SCH10 handler, storing into Parameter.Velocity24.
		/// </summary>
		private void Text_SCH24_TextChanged(object sender, System.EventArgs e)
		{
			if(!regex.IsMatch(Text_SCH24.Text))
			{
				Text_SCH24.Text = Convert.ToString(SubMin);
			}
			else
			{
				if((Convert.ToInt16(Text_SCH24.Text)<SubMin)||(Convert.ToInt16(Text_SCH24.Text)>SubMax))
				{
					Text_SCH24.Text = Convert.ToString(SubMin);
				}
				else
				{
					VSB_SCH24.Value=Convert.ToInt16(Text_SCH24.Text);
				}
			}
			Parameter.Velocity24 = Convert.ToByte(Text_SCH24.Text);
			// As for every SCH handler here, the shared IsLoad counter is spent by whichever text
			// box changes first, not by a particular one.
			if(IsLoad!=0)
			{
				IsLoad--;
			}
			else SendDataBulk();
		}

		/// <summary>
		/// MouseHover fires once after the pointer rests on the control and not again until it
		/// leaves and returns, so the sound plays once per visit, not on every move.
		/// </summary>
		private void VSB_PCH1_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH2_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH3_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH4_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH5_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH6_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH7_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH8_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH9_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH10_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH11_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH12_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH13_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH14_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH15_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH16_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH17_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH18_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH19_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH20_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH21_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH22_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH23_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_PCH24_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		/// <summary>
		/// The VSB_SCH hover handlers play the same sound. For SCH10 to SCH24, this comes on top of
		/// the focus and highlight set on mouse enter.
		/// </summary>
		private void VSB_SCH1_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH2_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH3_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH4_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH5_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH6_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH7_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH8_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH9_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH10_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH11_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH12_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH13_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH14_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH15_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH16_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH17_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH18_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH19_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH20_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH21_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH22_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH23_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		private void VSB_SCH24_MouseHover(object sender, System.EventArgs e)
		{
			SlipSound.Play();
		}
		/// <summary>
		/// Snaps the scrollbar to one of two positions: below 10 becomes 0, and 10 or more becomes
		/// 20 (for example, 7 gives 0 and 12 gives 20). Assigning Value raises ValueChanged again,
		/// but the nested call sees 0 or 20 and leaves it unchanged. Writing the text box triggers
		/// Text_WriteMode_TextChanged only when the text actually changes.
		/// </summary>
		private void HSB_WriteMode_ValueChanged(object sender, System.EventArgs e)
		{
			if(HSB_WriteMode.Value<10)
			{
				HSB_WriteMode.Value=0;
			}
			else 
			{
				HSB_WriteMode.Value=20;
			}
			Text_WriteMode.Text=Convert.ToString(HSB_WriteMode.Value);
		}
		/// <summary>
		/// Same 0/20 snap, feeding Text_TransmitMode_TextChanged through the text box.
		/// </summary>
		private void HSB_TransmitMode_ValueChanged(object sender, System.EventArgs e)
		{
			if(HSB_TransmitMode.Value<10)
			{
				HSB_TransmitMode.Value=0;
			}
			else 
			{
				HSB_TransmitMode.Value=20;
			}
			Text_TransmitMode.Text=Convert.ToString(HSB_TransmitMode.Value);			
		}
		/// <summary>
		/// Same snap, but reaching 20 also disables the scrollbar. The only re-enable shown, in
		/// Text_TransmitMode_TextChanged, requires Text_BaudMode to be "0", so a switch at 20 stays
		/// locked.
		/// </summary>
		private void HSB_BaudMode_ValueChanged(object sender, System.EventArgs e)
		{
			if(HSB_BaudMode.Value<10)
			{
				HSB_BaudMode.Value=0;
			}
			else 
			{
				HSB_BaudMode.Value=20;
				HSB_BaudMode.Enabled=false;
			}
			Text_BaudMode.Text=Convert.ToString(HSB_BaudMode.Value);	
		}
		/// <summary>
		/// Same snap, feeding Text_SoftStart_TextChanged through the text box.
		/// </summary>
		private void HSB_SoftStart_ValueChanged(object sender, System.EventArgs e)
		{
			if(HSB_SoftStart.Value<10)
			{
				HSB_SoftStart.Value=0;
			}
			else 
			{
				HSB_SoftStart.Value=20;
			}
			Text_SoftStart.Text=Convert.ToString(HSB_SoftStart.Value);
		}
		private void Text_SoftStart_TextChanged(object sender, System.EventArgs e)
		{
			// The ValueChanged handlers only pass 0 or 20 here, and this branch treats every other
			// text as 20. Each branch sends its command once. If the call does not return 0, the
			// failure is shown and the handler returns. Text_ID must parse as a byte (0 to 255),
			// or Convert.ToByte throws before anything is sent.
			if(Text_SoftStart.Text=="0")
			{
				if(CommandSendPrivate(Convert.ToByte(Text_ID.Text),CMD_BEGIN_FIGURE)!=0)
				{
					Messages.Text="Failure to enable the Soft-Start mode";
					return;
				}
				// When the text was set elsewhere, this moves the scrollbar to match. If the
				// scrollbar already holds this value, no ValueChanged is raised.
				HSB_SoftStart.Value=0;
				Messages.Text="Enable the Soft-Start mode";
			}
			else
			{
				if(CommandSendPrivate(Convert.ToByte(Text_ID.Text),CMD_BEGIN_CUNSTOM)!=0)
				{
					Messages.Text="Failure to enable the Conventional-Start mode";
					return;
				}
				HSB_SoftStart.Value=20;
				Messages.Text="Enable the Conventional-Start mode";
			}
		}
		/// <summary>
		/// Text "0" sends nothing and only moves the scrollbar to 0. Any other text sends SPID_BB
		/// once to the ID in Text_ID, and on success locks the switch at 20. On failure, the
		/// scrollbar and text keep their current state.
		/// </summary>
		private void Text_BaudMode_TextChanged(object sender, System.EventArgs e)
		{
			if(Text_BaudMode.Text=="0")
			{
				HSB_BaudMode.Value=0;
			}
			else
			{
				// Text_ID must parse as a byte (0 to 255), or Convert.ToByte throws before the
				// command is sent.
				if(CommandSendCommon(Convert.ToByte(Text_ID.Text),SPID_BB)!=0)
				{
					Messages.Text="Failure to set the baud-rate mode";
					return;
				}
				HSB_BaudMode.Value=20;
				HSB_BaudMode.Enabled=false;
			}
		}
		/// <summary>
		/// Mode 0 sends SPID_DM, and any other value sends SPID_DC. The command is sent once. If the
		/// call does not return 0, the failure is shown and the handler returns; otherwise the form's
		/// controls are updated to match the new mode.
		/// </summary>
		private void Text_TransmitMode_TextChanged(object sender, System.EventArgs e)
		{
			if(Text_TransmitMode.Text=="0")
			{
				if(CommandSendCommon(Convert.ToByte(Text_ID.Text),SPID_DM)!=0)
				{
					Messages.Text="Failure to enable the Bulk-Transmission mode";
					return;
				}
				// Mode 0 disables the setting buttons, the write-mode, soft-start and baud
				// switches, and the PWM text boxes, so none of them can be used while this mode is
				// active.
				HSB_TransmitMode.Value=0;
				Button_Factory.Enabled=false;
				Button_EEPSAV.Enabled=false;
				Button_ServoCDN.Enabled=false;
				Button_Send.Enabled=false;
				Button_SetID.Enabled=false;
				HSB_WriteMode.Enabled=false;
				HSB_SoftStart.Enabled=false;
				HSB_BaudMode.Enabled=false;
				Text_PWM_Cycle.Enabled=false;
				Text_PWM_Min.Enabled=false;
				Text_PWM_Max.Enabled=false;
				Messages.Text="Enable the Bulk-Transmission mode";
			}
			else
			{
				if(CommandSendCommon(Convert.ToByte(Text_ID.Text),SPID_DC)!=0)
				{
					Messages.Text="Failure to enable the Control-Transmission mode";
					return;
				}
				// Re-enables the same controls, except that the baud switch is re-enabled only
				// while its text is "0", so a baud switch already at 20 stays locked.
				HSB_TransmitMode.Value=20;
				Button_Factory.Enabled=true;
				Button_EEPSAV.Enabled=true;
				Button_ServoCDN.Enabled=true;
				Button_Send.Enabled=true;
				Button_SetID.Enabled=true;
				HSB_WriteMode.Enabled=true;
				HSB_SoftStart.Enabled=true;
				if(Text_BaudMode.Text=="0")
				{
					HSB_BaudMode.Enabled=true;				
				}
				Text_PWM_Cycle.Enabled=true;
				Text_PWM_Min.Enabled=true;
				Text_PWM_Max.Enabled=true;
				Messages.Text="Enable the Control-Transmission mode";
			}
		}
		/// <summary>
		/// Mode 0 sends SPID_CE, and any other value sends SPID_AE. Each command is sent once. If the
		/// call does not return 0, the failure is shown and the handler returns.
		/// </summary>
		private void Text_WriteMode_TextChanged(object sender, System.EventArgs e)
		{
			if(Text_WriteMode.Text=="0")
			{
				if(CommandSendCommon(Convert.ToByte(Text_ID.Text),SPID_CE)!=0)
				{
					Messages.Text="Failure to enable the Real-Time-Write mode";
					return;
				}
				// Mode 0 unlocks the transmit-mode switch and disables Button_Perform.
				HSB_WriteMode.Value=0;
				HSB_TransmitMode.Enabled=true;
				Button_Perform.Enabled=false;
				Messages.Text="Enable the Real-Time-Write mode";
			}
			else
			{
				if(CommandSendCommon(Convert.ToByte(Text_ID.Text),SPID_AE)!=0)
				{
					Messages.Text="Failure to enable the Non-Real-Time-Write mode";
					return;
				}
				// Mode 20 locks the transmit-mode switch, so transmit mode can be changed by hand
				// only while write mode is 0. Button_Perform is left as it was.
				HSB_WriteMode.Value=20;
				HSB_TransmitMode.Enabled=false;
				Messages.Text="Enable the Non-Real-Time-Write mode";
			}
		}
	}
}
