/*
 * Keeps the position channels 16 to 24 and the velocity channels 1 to 9 in step across three
 * places: each vertical scroll bar, its text box and its Parameter field. Every accepted change is
 * then sent out through SendDataBulk. Moving a bar writes its value into the paired text box, and
 * that text change runs the TextChanged handler. The handler validates the text, lines the bar up
 * with it, stores the value as a byte and then either uses up one count of IsLoad or sends.
 * Position channels fall back to MidValue and mark PosMax in red, while velocity channels fall
 * back to SubMin and have no colour rule.
 */
namespace ZenvoVel
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class ManShow_RC1_CN : System.Windows.Forms.Form
	{
	  /// <summary>
	  /// 文字輸入
	  /// 檢查範圍
	  /// 輸入範圍
	  /// </summary>
	 private void Text_PCH16_TextChanged(object sender, System.EventArgs e)
	 {
	  // The regex test comes first so that the Convert.ToInt16 calls below only ever parse text
	  // that matched the pattern; text that fails is replaced instead of parsed.
	  bool check = regex.IsMatch(Text_PCH16.Text);
	  if (check == false)
	  {
	    // Assigning Text inside its own TextChanged handler raises TextChanged again when the
	    // value differs, so MidValue runs through this whole handler in a nested call before this
	    // call carries on below.
	    Text_PCH16.Text = Convert.ToString(MidValue);
	  }
	  else
	  {
	    // Both bounds are inclusive. If PosMin were 10 and PosMax 200, the text 9 or 201 would be
	    // reset to MidValue, while 10 and 200 would pass on to the scroll bar.
	    check = (Convert.ToInt16(Text_PCH16.Text) < PosMin) || (Convert.ToInt16(Text_PCH16.Text) > PosMax);
	    if (check == true)
	    {
	      Text_PCH16.Text = Convert.ToString(MidValue);
	    }
	    else
	    {
	      // Setting ScrollBar.Value outside its Minimum..Maximum throws, so this step relies on
	      // PosMin..PosMax lying inside the bar's range; when the text came from the bar's own
	      // Scroll handler, the value is unchanged.
	      VSB_PCH16.Value = Convert.ToInt16(Text_PCH16.Text);
	    }  
	  }
	  // Prefixing "0" keeps the number the same ("0" + "150" parses as 150) and still gives
	  // Convert.ToInt16 digits when the text is empty; by now the text is MidValue or an in-range
	  // value.
	  check = (Convert.ToInt16("0" + Text_PCH16.Text) == PosMax);
	  if (check == true)
	  {
	    Text_PCH16.ForeColor =  Color.FromArgb(230, 0, 0);
	    // Setting Value from code does not raise Scroll, so the text keeps showing PosMax in red
	    // while the bar is parked at MidValue.
	    VSB_PCH16.Value = MidValue;
	  }
	  else
	  {
	    // Any other value is drawn olive, which also clears a red left by the index click or by an
	    // earlier PosMax.
	    Text_PCH16.ForeColor =  Color.FromArgb(85, 107, 47);
	  }
	  // This parses the final text after any reset. After a rejected entry the nested call has
	  // already stored MidValue, and this line stores the same value again.
	  Parameter.Channel16 = Convert.ToByte(Text_PCH16.Text);
	  
	  // While IsLoad is nonzero, each pass uses up one count instead of sending. With IsLoad at 2,
	  // two changes bring it to 1 and then 0, and the third change sends. A rejected entry passes
	  // here twice, once in the nested call and once here.
	  if (IsLoad != 0) 
	  {
	    IsLoad--;
	  }
	  else SendDataBulk();
	 }

	  /// 
	  /// 捲軸滑動
	  ///
	 private void VSB_PCH17_MouseEnter(object sender, System.EventArgs e)
	 {
	  // Giving the bar focus on hover sends mouse-wheel input to it, and the white backing panel
	  // marks it as the active bar.
	  VSB_PCH17.Focus();
	  Back_PCH17.BackColor =  Color.FromArgb(255, 255, 255);
	 }
	 private void VSB_PCH17_MouseLeave(object sender, System.EventArgs e)
	 {
	  // Focus goes to Banner rather than back to the control that had it, so the wheel stops
	  // moving this bar once the pointer leaves.
	  Banner.Focus();
	  Back_PCH17.BackColor =  Color.FromArgb(85, 107, 47);
	 }
	 private void VSB_PCH17_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	 {
	  // The colour is reset first, because the text assignment below runs Text_PCH17_TextChanged,
	  // which then applies its own colour rule.
	  Text_PCH17.ForeColor =  Color.FromArgb(85, 107, 47);
	  // This assignment triggers validation, storage and sending, so each drag step that changes
	  // the value sends once; reaching PosMax snaps the bar to MidValue mid-drag.
	  Text_PCH17.Text = Convert.ToString(VSB_PCH17.Value);
	 }

	  /// 
	  /// 點擊索引
	  /// 
	 private void Index_PCH17_Click(object sender, System.EventArgs e)
	 {
	  // This red only lasts if the text does not change. When the text does change,
	  // Text_PCH17_TextChanged repaints it red or olive by comparing it with PosMax.
	  Text_PCH17.ForeColor =  Color.FromArgb(230, 0, 0);
	  Text_PCH17.Text = Convert.ToString(StopValue);
	  // The bar is centred after the text is set, because the TextChanged call may have moved it
	  // to StopValue; doing it in this order leaves it at MidValue either way.
	  VSB_PCH17.Value = MidValue;
	 }

	  /// 
	  /// 文字輸入
	  /// 檢查範圍
	  /// 輸入範圍
	  ///
	 private void Text_PCH17_TextChanged(object sender, System.EventArgs e)
	 {
	  bool check = regex.IsMatch(Text_PCH17.Text);
	  if (check == false)
	  {
	    // A failed pattern match for channel 17 behaves like the one for channel 16: MidValue is
	    // written and re-enters this handler once.
	    Text_PCH17.Text = Convert.ToString(MidValue);
	  }
	  else
	  {
	    // Convert.ToInt16 parses the same text twice here; a matched value larger than a short can
	    // hold would throw before the range test applies.
	    check = (Convert.ToInt16(Text_PCH17.Text) < PosMin) || (Convert.ToInt16(Text_PCH17.Text) > PosMax);
	    if (check == true)
	    {
	      Text_PCH17.Text = Convert.ToString(MidValue);
	    }
	    else
	    {
	      VSB_PCH17.Value = Convert.ToInt16(Text_PCH17.Text);
	    }  
	  }
	  // The comparison uses the text as it stands after the reset or bar update above, so a typed
	  // PosMax and a reset both end up here.
	  check = (Convert.ToInt16("0" + Text_PCH17.Text) == PosMax);
	  if (check == true)
	  {
	    Text_PCH17.ForeColor =  Color.FromArgb(230, 0, 0);
	    VSB_PCH17.Value = MidValue;
	  }
	  else
	  {
	    Text_PCH17.ForeColor =  Color.FromArgb(85, 107, 47);
	  }
	  // Parameter.Channel17 receives whatever the text finally shows, including MidValue after a
	  // rejected entry.
	  Parameter.Channel17 = Convert.ToByte(Text_PCH17.Text);
	  
	  // As with channel 16, a pending IsLoad count absorbs this change; only at zero does
	  // SendDataBulk run.
	  if (IsLoad != 0) 
	  {
	    IsLoad--;
	  }
	  else SendDataBulk();
	 }

	  /// 
	  /// 捲軸滑動
	  ///
	 private void VSB_PCH18_MouseEnter(object sender, System.EventArgs e)
	 {
	  // Channel 18 repeats the hover pattern: the bar takes focus and its backing turns white.
	  VSB_PCH18.Focus();
	  Back_PCH18.BackColor =  Color.FromArgb(255, 255, 255);
	 }
	 private void VSB_PCH18_MouseLeave(object sender, System.EventArgs e)
	 {
	  // Banner takes focus so that scrolling the wheel elsewhere does not move channel 18.
	  Banner.Focus();
	  Back_PCH18.BackColor =  Color.FromArgb(85, 107, 47);
	 }
	 private void VSB_PCH18_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	 {
	  Text_PCH18.ForeColor =  Color.FromArgb(85, 107, 47);
	  // Writing the text here hands all checking and sending to Text_PCH18_TextChanged; this
	  // handler never touches Parameter directly.
	  Text_PCH18.Text = Convert.ToString(VSB_PCH18.Value);
	 }

	  /// 
	  /// 點擊索引
	  /// 
	 private void Index_PCH18_Click(object sender, System.EventArgs e)
	 {
	  Text_PCH18.ForeColor =  Color.FromArgb(230, 0, 0);
	  // StopValue written here passes through Text_PCH18_TextChanged, so it is range-checked
	  // against PosMin and PosMax like typed input.
	  Text_PCH18.Text = Convert.ToString(StopValue);
	  VSB_PCH18.Value = MidValue;
	 }

	  /// 
	  /// 文字輸入
	  /// 檢查範圍
	  /// 輸入範圍
	  ///
	 private void Text_PCH18_TextChanged(object sender, System.EventArgs e)
	 {
	  bool check = regex.IsMatch(Text_PCH18.Text);
	  if (check == false)
	  {
	    // Bad input on channel 18 resets to MidValue, not to the previous value, so an edit that
	    // fails midway loses the earlier setting.
	    Text_PCH18.Text = Convert.ToString(MidValue);
	  }
	  else
	  {
	    check = (Convert.ToInt16(Text_PCH18.Text) < PosMin) || (Convert.ToInt16(Text_PCH18.Text) > PosMax);
	    if (check == true)
	    {
	      Text_PCH18.Text = Convert.ToString(MidValue);
	    }
	    else
	    {
	      // Only an in-range value reaches the bar; a reset value instead comes back through the
	      // nested call and lands here there.
	      VSB_PCH18.Value = Convert.ToInt16(Text_PCH18.Text);
	    }  
	  }
	  check = (Convert.ToInt16("0" + Text_PCH18.Text) == PosMax);
	  if (check == true)
	  {
	    Text_PCH18.ForeColor =  Color.FromArgb(230, 0, 0);
	    // At PosMax the bar is parked at MidValue, so the bar and the text disagree until the next
	    // edit or scroll.
	    VSB_PCH18.Value = MidValue;
	  }
	  else
	  {
	    Text_PCH18.ForeColor =  Color.FromArgb(85, 107, 47);
	  }
	  Parameter.Channel18 = Convert.ToByte(Text_PCH18.Text);
	  
	  // Each nested re-entry counts separately against IsLoad, so a correction uses up two counts
	  // or sends twice.
	  if (IsLoad != 0) 
	  {
	    IsLoad--;
	  }
	  else SendDataBulk();
	 }

	  /// 
	  /// 捲軸滑動
	  ///
	 private void VSB_PCH19_MouseEnter(object sender, System.EventArgs e)
	 {
	  // Hovering over channel 19 focuses its bar and whitens Back_PCH19.
	  VSB_PCH19.Focus();
	  Back_PCH19.BackColor =  Color.FromArgb(255, 255, 255);
	 }
	 private void VSB_PCH19_MouseLeave(object sender, System.EventArgs e)
	 {
	  Banner.Focus();
	  Back_PCH19.BackColor =  Color.FromArgb(85, 107, 47);
	 }
	 private void VSB_PCH19_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	 {
	  Text_PCH19.ForeColor =  Color.FromArgb(85, 107, 47);
	  // Text_PCH19 takes the bar value, which then goes through the same validation as keyboard
	  // input.
	  Text_PCH19.Text = Convert.ToString(VSB_PCH19.Value);
	 }

	  /// 
	  /// 點擊索引
	  /// 
	 private void Index_PCH19_Click(object sender, System.EventArgs e)
	 {
	  Text_PCH19.ForeColor =  Color.FromArgb(230, 0, 0);
	  Text_PCH19.Text = Convert.ToString(StopValue);
	  // The bar is set last, so it ends at MidValue whatever Text_PCH19_TextChanged did with
	  // StopValue.
	  VSB_PCH19.Value = MidValue;
	 }

	  /// 
	  /// 文字輸入
	  /// 檢查範圍
	  /// 輸入範圍
	  ///
	 private void Text_PCH19_TextChanged(object sender, System.EventArgs e)
	 {
	  bool check = regex.IsMatch(Text_PCH19.Text);
	  if (check == false)
	  {
	    Text_PCH19.Text = Convert.ToString(MidValue);
	  }
	  else
	  {
	    check = (Convert.ToInt16(Text_PCH19.Text) < PosMin) || (Convert.ToInt16(Text_PCH19.Text) > PosMax);
	    if (check == true)
	    {
	      // An out-of-range channel 19 value is replaced by MidValue, and the bar is not moved
	      // until the nested call.
	      Text_PCH19.Text = Convert.ToString(MidValue);
	    }
	    else
	    {
	      VSB_PCH19.Value = Convert.ToInt16(Text_PCH19.Text);
	    }  
	  }
	  check = (Convert.ToInt16("0" + Text_PCH19.Text) == PosMax);
	  if (check == true)
	  {
	    Text_PCH19.ForeColor =  Color.FromArgb(230, 0, 0);
	    VSB_PCH19.Value = MidValue;
	  }
	  else
	  {
	    Text_PCH19.ForeColor =  Color.FromArgb(85, 107, 47);
	  }
	  // Channel19 holds the byte form of the final text.
	  Parameter.Channel19 = Convert.ToByte(Text_PCH19.Text);
	  
	  if (IsLoad != 0) 
	  {
	    IsLoad--;
	  }
	  else SendDataBulk();
	 }

	  /// 
	  /// 捲軸滑動
	  ///
	 private void VSB_PCH20_MouseEnter(object sender, System.EventArgs e)
	 {
	  // Channel 20 follows the same hover and focus handling as the other bars.
	  VSB_PCH20.Focus();
	  Back_PCH20.BackColor =  Color.FromArgb(255, 255, 255);
	 }
	 private void VSB_PCH20_MouseLeave(object sender, System.EventArgs e)
	 {
	  Banner.Focus();
	  Back_PCH20.BackColor =  Color.FromArgb(85, 107, 47);
	 }
	 private void VSB_PCH20_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	 {
	  Text_PCH20.ForeColor =  Color.FromArgb(85, 107, 47);
	  Text_PCH20.Text = Convert.ToString(VSB_PCH20.Value);
	 }

	  /// 
	  /// 點擊索引
	  /// 
	 private void Index_PCH20_Click(object sender, System.EventArgs e)
	 {
	  Text_PCH20.ForeColor =  Color.FromArgb(230, 0, 0);
	  // StopValue goes through validation as usual; if it equals the current text, no TextChanged
	  // runs and the red from the line above stays.
	  Text_PCH20.Text = Convert.ToString(StopValue);
	  VSB_PCH20.Value = MidValue;
	 }

	  /// 
	  /// 文字輸入
	  /// 檢查範圍
	  /// 輸入範圍
	  ///
	 private void Text_PCH20_TextChanged(object sender, System.EventArgs e)
	 {
	  bool check = regex.IsMatch(Text_PCH20.Text);
	  if (check == false)
	  {
	    Text_PCH20.Text = Convert.ToString(MidValue);
	  }
	  else
	  {
	    // The range for channel 20 is PosMin..PosMax inclusive, the same shared bounds every
	    // position channel uses.
	    check = (Convert.ToInt16(Text_PCH20.Text) < PosMin) || (Convert.ToInt16(Text_PCH20.Text) > PosMax);
	    if (check == true)
	    {
	      Text_PCH20.Text = Convert.ToString(MidValue);
	    }
	    else
	    {
	      VSB_PCH20.Value = Convert.ToInt16(Text_PCH20.Text);
	    }  
	  }
	  check = (Convert.ToInt16("0" + Text_PCH20.Text) == PosMax);
	  if (check == true)
	  {
	    Text_PCH20.ForeColor =  Color.FromArgb(230, 0, 0);
	    VSB_PCH20.Value = MidValue;
	  }
	  else
	  {
	    Text_PCH20.ForeColor =  Color.FromArgb(85, 107, 47);
	  }
	  // Parameter.Channel20 is updated on every pass, including passes whose send is suppressed by
	  // IsLoad.
	  Parameter.Channel20 = Convert.ToByte(Text_PCH20.Text);
	  
	  if (IsLoad != 0) 
	  {
	    IsLoad--;
	  }
	  else SendDataBulk();
	 }

	  /// 
	  /// 捲軸滑動
	  ///
	 private void VSB_PCH21_MouseEnter(object sender, System.EventArgs e)
	 {
	  VSB_PCH21.Focus();
	  Back_PCH21.BackColor =  Color.FromArgb(255, 255, 255);
	 }
	 private void VSB_PCH21_MouseLeave(object sender, System.EventArgs e)
	 {
	  Banner.Focus();
	  Back_PCH21.BackColor =  Color.FromArgb(85, 107, 47);
	 }
	 private void VSB_PCH21_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	 {
	  Text_PCH21.ForeColor =  Color.FromArgb(85, 107, 47);
	  // Scrolling channel 21 reaches Parameter.Channel21 only through Text_PCH21_TextChanged.
	  Text_PCH21.Text = Convert.ToString(VSB_PCH21.Value);
	 }

	  /// 
	  /// 點擊索引
	  /// 
	 private void Index_PCH21_Click(object sender, System.EventArgs e)
	 {
	  Text_PCH21.ForeColor =  Color.FromArgb(230, 0, 0);
	  Text_PCH21.Text = Convert.ToString(StopValue);
	  // The bar goes to MidValue after the text update, matching the other index handlers.
	  VSB_PCH21.Value = MidValue;
	 }

	  /// 
	  /// 文字輸入
	  /// 檢查範圍
	  /// 輸入範圍
	  ///
	 private void Text_PCH21_TextChanged(object sender, System.EventArgs e)
	 {
	  bool check = regex.IsMatch(Text_PCH21.Text);
	  if (check == false)
	  {
	    Text_PCH21.Text = Convert.ToString(MidValue);
	  }
	  else
	  {
	    check = (Convert.ToInt16(Text_PCH21.Text) < PosMin) || (Convert.ToInt16(Text_PCH21.Text) > PosMax);
	    if (check == true)
	    {
	      Text_PCH21.Text = Convert.ToString(MidValue);
	    }
	    else
	    {
	      VSB_PCH21.Value = Convert.ToInt16(Text_PCH21.Text);
	    }  
	  }
	  // Channel 21 compares against PosMax after validation, so a reset to MidValue never turns
	  // red unless MidValue equals PosMax.
	  check = (Convert.ToInt16("0" + Text_PCH21.Text) == PosMax);
	  if (check == true)
	  {
	    Text_PCH21.ForeColor =  Color.FromArgb(230, 0, 0);
	    VSB_PCH21.Value = MidValue;
	  }
	  else
	  {
	    Text_PCH21.ForeColor =  Color.FromArgb(85, 107, 47);
	  }
	  // The value is stored before the IsLoad decision, so suppressed changes still update
	  // Parameter.
	  Parameter.Channel21 = Convert.ToByte(Text_PCH21.Text);
	  
	  if (IsLoad != 0) 
	  {
	    IsLoad--;
	  }
	  else SendDataBulk();
	 }

	  /// 
	  /// 捲軸滑動
	  ///
	 private void VSB_PCH22_MouseEnter(object sender, System.EventArgs e)
	 {
	  VSB_PCH22.Focus();
	  Back_PCH22.BackColor =  Color.FromArgb(255, 255, 255);
	 }
	 private void VSB_PCH22_MouseLeave(object sender, System.EventArgs e)
	 {
	  Banner.Focus();
	  Back_PCH22.BackColor =  Color.FromArgb(85, 107, 47);
	 }
	 private void VSB_PCH22_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	 {
	  Text_PCH22.ForeColor =  Color.FromArgb(85, 107, 47);
	  // Channel 22's Scroll handler resets the colour to olive before writing the text.
	  Text_PCH22.Text = Convert.ToString(VSB_PCH22.Value);
	 }

	  /// 
	  /// 點擊索引
	  /// 
	 private void Index_PCH22_Click(object sender, System.EventArgs e)
	 {
	  Text_PCH22.ForeColor =  Color.FromArgb(230, 0, 0);
	  Text_PCH22.Text = Convert.ToString(StopValue);
	  // As on the other channels, the index click ends with the bar centred.
	  VSB_PCH22.Value = MidValue;
	 }

	  /// 
	  /// 文字輸入
	  /// 檢查範圍
	  /// 輸入範圍
	  ///
	 private void Text_PCH22_TextChanged(object sender, System.EventArgs e)
	 {
	  bool check = regex.IsMatch(Text_PCH22.Text);
	  if (check == false)
	  {
	    Text_PCH22.Text = Convert.ToString(MidValue);
	  }
	  else
	  {
	    check = (Convert.ToInt16(Text_PCH22.Text) < PosMin) || (Convert.ToInt16(Text_PCH22.Text) > PosMax);
	    if (check == true)
	    {
	      Text_PCH22.Text = Convert.ToString(MidValue);
	    }
	    else
	    {
	      VSB_PCH22.Value = Convert.ToInt16(Text_PCH22.Text);
	    }  
	  }
	  // The text is checked against PosMax again for channel 22 with the "0" prefix, so an empty
	  // box does not break the parse.
	  check = (Convert.ToInt16("0" + Text_PCH22.Text) == PosMax);
	  if (check == true)
	  {
	    Text_PCH22.ForeColor =  Color.FromArgb(230, 0, 0);
	    VSB_PCH22.Value = MidValue;
	  }
	  else
	  {
	    Text_PCH22.ForeColor =  Color.FromArgb(85, 107, 47);
	  }
	  // Channel22 takes the final byte value of Text_PCH22.
	  Parameter.Channel22 = Convert.ToByte(Text_PCH22.Text);
	  
	  if (IsLoad != 0) 
	  {
	    IsLoad--;
	  }
	  else SendDataBulk();
	 }

	  /// 
	  /// 捲軸滑動
	  ///
	 private void VSB_PCH23_MouseEnter(object sender, System.EventArgs e)
	 {
	  VSB_PCH23.Focus();
	  Back_PCH23.BackColor =  Color.FromArgb(255, 255, 255);
	 }
	 private void VSB_PCH23_MouseLeave(object sender, System.EventArgs e)
	 {
	  Banner.Focus();
	  Back_PCH23.BackColor =  Color.FromArgb(85, 107, 47);
	 }
	 private void VSB_PCH23_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	 {
	  Text_PCH23.ForeColor =  Color.FromArgb(85, 107, 47);
	  // Channel 23's text follows the bar, and the write sets off the full TextChanged path.
	  Text_PCH23.Text = Convert.ToString(VSB_PCH23.Value);
	 }

	  /// 
	  /// 點擊索引
	  /// 
	 private void Index_PCH23_Click(object sender, System.EventArgs e)
	 {
	  Text_PCH23.ForeColor =  Color.FromArgb(230, 0, 0);
	  Text_PCH23.Text = Convert.ToString(StopValue);
	  // Channel 23's bar is reset after the text, so the TextChanged handler cannot leave it at
	  // StopValue.
	  VSB_PCH23.Value = MidValue;
	 }

	  /// 
	  /// 文字輸入
	  /// 檢查範圍
	  /// 輸入範圍
	  ///
	 private void Text_PCH23_TextChanged(object sender, System.EventArgs e)
	 {
	  bool check = regex.IsMatch(Text_PCH23.Text);
	  if (check == false)
	  {
	    Text_PCH23.Text = Convert.ToString(MidValue);
	  }
	  else
	  {
	    check = (Convert.ToInt16(Text_PCH23.Text) < PosMin) || (Convert.ToInt16(Text_PCH23.Text) > PosMax);
	    if (check == true)
	    {
	      Text_PCH23.Text = Convert.ToString(MidValue);
	    }
	    else
	    {
	      VSB_PCH23.Value = Convert.ToInt16(Text_PCH23.Text);
	    }  
	  }
	  check = (Convert.ToInt16("0" + Text_PCH23.Text) == PosMax);
	  if (check == true)
	  {
	    Text_PCH23.ForeColor =  Color.FromArgb(230, 0, 0);
	    VSB_PCH23.Value = MidValue;
	  }
	  else
	  {
	    Text_PCH23.ForeColor =  Color.FromArgb(85, 107, 47);
	  }
	  // Parameter.Channel23 is written even when IsLoad absorbs the send below.
	  Parameter.Channel23 = Convert.ToByte(Text_PCH23.Text);
	  
	  if (IsLoad != 0) 
	  {
	    IsLoad--;
	  }
	  else SendDataBulk();
	 }

	  /// 
	  /// 捲軸滑動
	  ///
	 private void VSB_PCH24_MouseEnter(object sender, System.EventArgs e)
	 {
	  VSB_PCH24.Focus();
	  Back_PCH24.BackColor =  Color.FromArgb(255, 255, 255);
	 }
	 private void VSB_PCH24_MouseLeave(object sender, System.EventArgs e)
	 {
	  Banner.Focus();
	  Back_PCH24.BackColor =  Color.FromArgb(85, 107, 47);
	 }
	 private void VSB_PCH24_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	 {
	  Text_PCH24.ForeColor =  Color.FromArgb(85, 107, 47);
	  // Channel 24's scroll value is pushed into the text box and validated there.
	  Text_PCH24.Text = Convert.ToString(VSB_PCH24.Value);
	 }

	  /// 
	  /// 點擊索引
	  /// 
	 private void Index_PCH24_Click(object sender, System.EventArgs e)
	 {
	  Text_PCH24.ForeColor =  Color.FromArgb(230, 0, 0);
	  Text_PCH24.Text = Convert.ToString(StopValue);
	  // The bar is set last here too, as with the other index handlers.
	  VSB_PCH24.Value = MidValue;
	 }

	  /// 
	  /// 文字輸入
	  /// 檢查範圍
	  /// 輸入範圍
	  ///
	 private void Text_PCH24_TextChanged(object sender, System.EventArgs e)
	 {
	  bool check = regex.IsMatch(Text_PCH24.Text);
	  if (check == false)
	  {
	    Text_PCH24.Text = Convert.ToString(MidValue);
	  }
	  else
	  {
	    check = (Convert.ToInt16(Text_PCH24.Text) < PosMin) || (Convert.ToInt16(Text_PCH24.Text) > PosMax);
	    if (check == true)
	    {
	      Text_PCH24.Text = Convert.ToString(MidValue);
	    }
	    else
	    {
	      VSB_PCH24.Value = Convert.ToInt16(Text_PCH24.Text);
	    }  
	  }
	  check = (Convert.ToInt16("0" + Text_PCH24.Text) == PosMax);
	  if (check == true)
	  {
	    Text_PCH24.ForeColor =  Color.FromArgb(230, 0, 0);
	    VSB_PCH24.Value = MidValue;
	  }
	  else
	  {
	    Text_PCH24.ForeColor =  Color.FromArgb(85, 107, 47);
	  }
	  // Channel24 is the last position channel handled here; it follows the same store-then-send
	  // order.
	  Parameter.Channel24 = Convert.ToByte(Text_PCH24.Text);
	  
	  if (IsLoad != 0) 
	  {
	    IsLoad--;
	  }
	  else SendDataBulk();
	 }

	  /// 
	  /// 捲軸滑動
	  ///
	 private void VSB_SCH1_MouseEnter(object sender, System.EventArgs e)
	 {
	  VSB_SCH1.Focus();
	  Back_SCH1.BackColor =  Color.FromArgb(255, 255, 255);
	 }
	 private void VSB_SCH1_MouseLeave(object sender, System.EventArgs e)
	 {
	  Banner.Focus();
	  Back_SCH1.BackColor =  Color.FromArgb(85, 107, 47);
	 }
	 private void VSB_SCH1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	 {
	  // Unlike the position bars, velocity bars do not reset the text colour, since the velocity
	  // handlers never paint it.
	  Text_SCH1.Text = Convert.ToString(VSB_SCH1.Value);
	 }

	  /// 
	  /// 文字輸入
	  /// 檢查範圍
	  /// 輸入範圍
	  ///
	 private void Text_SCH1_TextChanged(object sender, System.EventArgs e)
	 {
	  // Velocity channels use the same regex as the position channels but different bounds and a
	  // different fallback.
	  bool check = regex.IsMatch(Text_SCH1.Text);
	  if (check == false)
	  {
	    // A failed match resets to SubMin rather than a midpoint, and re-enters this handler once
	    // with that value.
	    Text_SCH1.Text = Convert.ToString(SubMin);
	  }
	  else
	  {
	    // The bounds are inclusive. If SubMin were 1 and SubMax 50, the text 0 or 51 would become
	    // SubMin, while 1 and 50 would pass to VSB_SCH1.
	    check = (Convert.ToInt16(Text_SCH1.Text) < SubMin) || (Convert.ToInt16(Text_SCH1.Text) > SubMax);
	    if (check == true)
	    {
	      Text_SCH1.Text = Convert.ToString(SubMin);
	    }
	    else
	    {
	      VSB_SCH1.Value = Convert.ToInt16(Text_SCH1.Text);
	    }  
	  }
	  // Velocity1 has no PosMax-style red marker, so the value goes straight from validation to
	  // storage.
	  Parameter.Velocity1 = Convert.ToByte(Text_SCH1.Text);
	  
	  // IsLoad is shared with the position channels, so a count set for one group can be used up
	  // by edits in the other.
	  if (IsLoad != 0) 
	  {
	    IsLoad--;
	  }
	  else SendDataBulk();
	 }
	 /// 
	 /// 捲軸滑動
	 ///
	 private void VSB_SCH2_MouseEnter(object sender, System.EventArgs e)
	 {
	  VSB_SCH2.Focus();
	  Back_SCH2.BackColor =  Color.FromArgb(255, 255, 255);
	 }
	 private void VSB_SCH2_MouseLeave(object sender, System.EventArgs e)
	 {
	  Banner.Focus();
	  Back_SCH2.BackColor =  Color.FromArgb(85, 107, 47);
	 }
	 private void VSB_SCH2_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	 {
	  Text_SCH2.Text = Convert.ToString(VSB_SCH2.Value);
	 }

	  /// 
	  /// 文字輸入
	  /// 檢查範圍
	  /// 輸入範圍
	  ///
	 private void Text_SCH2_TextChanged(object sender, System.EventArgs e)
	 {
	  bool check = regex.IsMatch(Text_SCH2.Text);
	  if (check == false)
	  {
	    // Velocity channel 2 falls back to SubMin on a failed match, the same as channel 1.
	    Text_SCH2.Text = Convert.ToString(SubMin);
	  }
	  else
	  {
	    check = (Convert.ToInt16(Text_SCH2.Text) < SubMin) || (Convert.ToInt16(Text_SCH2.Text) > SubMax);
	    if (check == true)
	    {
	      Text_SCH2.Text = Convert.ToString(SubMin);
	    }
	    else
	    {
	      VSB_SCH2.Value = Convert.ToInt16(Text_SCH2.Text);
	    }  
	  }
	  // Velocity2 holds the final text as a byte.
	  Parameter.Velocity2 = Convert.ToByte(Text_SCH2.Text);
	  
	  if (IsLoad != 0) 
	  {
	    IsLoad--;
	  }
	  else SendDataBulk();
	 }
	 /// 
	 /// 捲軸滑動
	 ///
	 private void VSB_SCH3_MouseEnter(object sender, System.EventArgs e)
	 {
	  VSB_SCH3.Focus();
	  Back_SCH3.BackColor =  Color.FromArgb(255, 255, 255);
	 }
	 private void VSB_SCH3_MouseLeave(object sender, System.EventArgs e)
	 {
	  Banner.Focus();
	  Back_SCH3.BackColor =  Color.FromArgb(85, 107, 47);
	 }
	 private void VSB_SCH3_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	 {
	  Text_SCH3.Text = Convert.ToString(VSB_SCH3.Value);
	 }

	  /// 
	  /// 文字輸入
	  /// 檢查範圍
	  /// 輸入範圍
	  ///
	 private void Text_SCH3_TextChanged(object sender, System.EventArgs e)
	 {
	  bool check = regex.IsMatch(Text_SCH3.Text);
	  if (check == false)
	  {
	    // Velocity channel 3 resets to SubMin on bad input, which reruns this handler through the
	    // nested TextChanged.
	    Text_SCH3.Text = Convert.ToString(SubMin);
	  }
	  else
	  {
	    check = (Convert.ToInt16(Text_SCH3.Text) < SubMin) || (Convert.ToInt16(Text_SCH3.Text) > SubMax);
	    if (check == true)
	    {
	      Text_SCH3.Text = Convert.ToString(SubMin);
	    }
	    else
	    {
	      VSB_SCH3.Value = Convert.ToInt16(Text_SCH3.Text);
	    }  
	  }
	  Parameter.Velocity3 = Convert.ToByte(Text_SCH3.Text);
	  
	  if (IsLoad != 0) 
	  {
	    IsLoad--;
	  }
	  else SendDataBulk();
	 }
	 /// 
	 /// 捲軸滑動
	 ///
	 private void VSB_SCH4_MouseEnter(object sender, System.EventArgs e)
	 {
	  VSB_SCH4.Focus();
	  Back_SCH4.BackColor =  Color.FromArgb(255, 255, 255);
	 }
	 private void VSB_SCH4_MouseLeave(object sender, System.EventArgs e)
	 {
	  Banner.Focus();
	  Back_SCH4.BackColor =  Color.FromArgb(85, 107, 47);
	 }
	 private void VSB_SCH4_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	 {
	  Text_SCH4.Text = Convert.ToString(VSB_SCH4.Value);
	 }

	  /// 
	  /// 文字輸入
	  /// 檢查範圍
	  /// 輸入範圍
	  ///
	 private void Text_SCH4_TextChanged(object sender, System.EventArgs e)
	 {
	  bool check = regex.IsMatch(Text_SCH4.Text);
	  if (check == false)
	  {
	    // Channel 4 uses the same SubMin fallback.
	    Text_SCH4.Text = Convert.ToString(SubMin);
	  }
	  else
	  {
	    check = (Convert.ToInt16(Text_SCH4.Text) < SubMin) || (Convert.ToInt16(Text_SCH4.Text) > SubMax);
	    if (check == true)
	    {
	      Text_SCH4.Text = Convert.ToString(SubMin);
	    }
	    else
	    {
	      VSB_SCH4.Value = Convert.ToInt16(Text_SCH4.Text);
	    }  
	  }
	  Parameter.Velocity4 = Convert.ToByte(Text_SCH4.Text);
	  
	  if (IsLoad != 0) 
	  {
	    IsLoad--;
	  }
	  else SendDataBulk();
	 }
	 /// 
	 /// 捲軸滑動
	 ///
	 private void VSB_SCH5_MouseEnter(object sender, System.EventArgs e)
	 {
	  VSB_SCH5.Focus();
	  Back_SCH5.BackColor =  Color.FromArgb(255, 255, 255);
	 }
	 private void VSB_SCH5_MouseLeave(object sender, System.EventArgs e)
	 {
	  Banner.Focus();
	  Back_SCH5.BackColor =  Color.FromArgb(85, 107, 47);
	 }
	 private void VSB_SCH5_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	 {
	  Text_SCH5.Text = Convert.ToString(VSB_SCH5.Value);
	 }

	  /// 
	  /// 文字輸入
	  /// 檢查範圍
	  /// 輸入範圍
	  ///
	 private void Text_SCH5_TextChanged(object sender, System.EventArgs e)
	 {
	  bool check = regex.IsMatch(Text_SCH5.Text);
	  if (check == false)
	  {
	    // Velocity channel 5's reset re-enters the handler, so it can send twice when IsLoad is
	    // zero.
	    Text_SCH5.Text = Convert.ToString(SubMin);
	  }
	  else
	  {
	    check = (Convert.ToInt16(Text_SCH5.Text) < SubMin) || (Convert.ToInt16(Text_SCH5.Text) > SubMax);
	    if (check == true)
	    {
	      Text_SCH5.Text = Convert.ToString(SubMin);
	    }
	    else
	    {
	      VSB_SCH5.Value = Convert.ToInt16(Text_SCH5.Text);
	    }  
	  }
	  Parameter.Velocity5 = Convert.ToByte(Text_SCH5.Text);
	  
	  if (IsLoad != 0) 
	  {
	    IsLoad--;
	  }
	  else SendDataBulk();
	 }
	 /// 
	 /// 捲軸滑動
	 ///
	 private void VSB_SCH6_MouseEnter(object sender, System.EventArgs e)
	 {
	  VSB_SCH6.Focus();
	  Back_SCH6.BackColor =  Color.FromArgb(255, 255, 255);
	 }
	 private void VSB_SCH6_MouseLeave(object sender, System.EventArgs e)
	 {
	  Banner.Focus();
	  Back_SCH6.BackColor =  Color.FromArgb(85, 107, 47);
	 }
	 private void VSB_SCH6_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	 {
	  Text_SCH6.Text = Convert.ToString(VSB_SCH6.Value);
	 }

	  /// 
	  /// 文字輸入
	  /// 檢查範圍
	  /// 輸入範圍
	  ///
	 private void Text_SCH6_TextChanged(object sender, System.EventArgs e)
	 {
	  bool check = regex.IsMatch(Text_SCH6.Text);
	  if (check == false)
	  {
	    // Velocity channel 6 resets to SubMin on bad input.
	    Text_SCH6.Text = Convert.ToString(SubMin);
	  }
	  else
	  {
	    check = (Convert.ToInt16(Text_SCH6.Text) < SubMin) || (Convert.ToInt16(Text_SCH6.Text) > SubMax);
	    if (check == true)
	    {
	      Text_SCH6.Text = Convert.ToString(SubMin);
	    }
	    else
	    {
	      VSB_SCH6.Value = Convert.ToInt16(Text_SCH6.Text);
	    }  
	  }
	  Parameter.Velocity6 = Convert.ToByte(Text_SCH6.Text);
	  
	  if (IsLoad != 0) 
	  {
	    IsLoad--;
	  }
	  else SendDataBulk();
	 }
	 /// 
	 /// 捲軸滑動
	 ///
	 private void VSB_SCH7_MouseEnter(object sender, System.EventArgs e)
	 {
	  VSB_SCH7.Focus();
	  Back_SCH7.BackColor =  Color.FromArgb(255, 255, 255);
	 }
	 private void VSB_SCH7_MouseLeave(object sender, System.EventArgs e)
	 {
	  Banner.Focus();
	  Back_SCH7.BackColor =  Color.FromArgb(85, 107, 47);
	 }
	 private void VSB_SCH7_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	 {
	  Text_SCH7.Text = Convert.ToString(VSB_SCH7.Value);
	 }

	  /// 
	  /// 文字輸入
	  /// 檢查範圍
	  /// 輸入範圍
	  ///
	 private void Text_SCH7_TextChanged(object sender, System.EventArgs e)
	 {
	  bool check = regex.IsMatch(Text_SCH7.Text);
	  if (check == false)
	  {
	    // Velocity channel 7 also falls back to SubMin.
	    Text_SCH7.Text = Convert.ToString(SubMin);
	  }
	  else
	  {
	    check = (Convert.ToInt16(Text_SCH7.Text) < SubMin) || (Convert.ToInt16(Text_SCH7.Text) > SubMax);
	    if (check == true)
	    {
	      Text_SCH7.Text = Convert.ToString(SubMin);
	    }
	    else
	    {
	      VSB_SCH7.Value = Convert.ToInt16(Text_SCH7.Text);
	    }  
	  }
	  Parameter.Velocity7 = Convert.ToByte(Text_SCH7.Text);
	  
	  if (IsLoad != 0) 
	  {
	    IsLoad--;
	  }
	  else SendDataBulk();
	 }
	 /// 
	 /// 捲軸滑動
	 ///
	 private void VSB_SCH8_MouseEnter(object sender, System.EventArgs e)
	 {
	  VSB_SCH8.Focus();
	  Back_SCH8.BackColor =  Color.FromArgb(255, 255, 255);
	 }
	 private void VSB_SCH8_MouseLeave(object sender, System.EventArgs e)
	 {
	  Banner.Focus();
	  Back_SCH8.BackColor =  Color.FromArgb(85, 107, 47);
	 }
	 private void VSB_SCH8_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	 {
	  Text_SCH8.Text = Convert.ToString(VSB_SCH8.Value);
	 }

	  /// 
	  /// 文字輸入
	  /// 檢查範圍
	  /// 輸入範圍
	  ///
	 private void Text_SCH8_TextChanged(object sender, System.EventArgs e)
	 {
	  bool check = regex.IsMatch(Text_SCH8.Text);
	  if (check == false)
	  {
	    // Velocity channel 8 resets to SubMin like the others.
	    Text_SCH8.Text = Convert.ToString(SubMin);
	  }
	  else
	  {
	    check = (Convert.ToInt16(Text_SCH8.Text) < SubMin) || (Convert.ToInt16(Text_SCH8.Text) > SubMax);
	    if (check == true)
	    {
	      Text_SCH8.Text = Convert.ToString(SubMin);
	    }
	    else
	    {
	      VSB_SCH8.Value = Convert.ToInt16(Text_SCH8.Text);
	    }  
	  }
	  Parameter.Velocity8 = Convert.ToByte(Text_SCH8.Text);
	  
	  if (IsLoad != 0) 
	  {
	    IsLoad--;
	  }
	  else SendDataBulk();
	 }
	 /// 
	 /// 捲軸滑動
	 ///
	 private void VSB_SCH9_MouseEnter(object sender, System.EventArgs e)
	 {
	  VSB_SCH9.Focus();
	  Back_SCH9.BackColor =  Color.FromArgb(255, 255, 255);
	 }
	 private void VSB_SCH9_MouseLeave(object sender, System.EventArgs e)
	 {
	  Banner.Focus();
	  Back_SCH9.BackColor =  Color.FromArgb(85, 107, 47);
	 }
	 private void VSB_SCH9_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	 {
	  Text_SCH9.Text = Convert.ToString(VSB_SCH9.Value);
	 }

	  /// 
	  /// 文字輸入
	  /// 檢查範圍
	  /// 輸入範圍
	  ///
	 private void Text_SCH9_TextChanged(object sender, System.EventArgs e)
	 {
	  bool check = regex.IsMatch(Text_SCH9.Text);
	  if (check == false)
	  {
	    // Velocity channel 9's bad input becomes SubMin, and that value is re-validated by the
	    // nested call.
	    Text_SCH9.Text = Convert.ToString(SubMin);
	  }
	  else
	  {
	    check = (Convert.ToInt16(Text_SCH9.Text) < SubMin) || (Convert.ToInt16(Text_SCH9.Text) > SubMax);
	    if (check == true)
	    {
	      Text_SCH9.Text = Convert.ToString(SubMin);
	    }
	    else
	    {
	      VSB_SCH9.Value = Convert.ToInt16(Text_SCH9.Text);
	    }  
	  }
	  Parameter.Velocity9 = Convert.ToByte(Text_SCH9.Text);
	  
	  if (IsLoad != 0) 
	  {
	    IsLoad--;
	  }
	  else SendDataBulk();
	 }
	 /// 
	 /// 捲軸滑動
	 ///
	 private void VSB_SCH10_MouseEnter(object sender, System.EventArgs e)
	 {
	  // The hover handling for velocity channel 10's bar gives it focus and a white backing, the
	  // same as the other bars.
	  VSB_SCH10.Focus();
	  Back_SCH10.BackColor =  Color.FromArgb(255, 255, 255);
	 }
	}
}
