/*
 * Keeps the speed settings for scroll-bar channels 10 to 24 in step with their text boxes and with
 * Parameter, and drives the device's mode switches. A user scroll copies a bar's value into its
 * text box. That box's TextChanged handler then validates the text, moves the bar and stores the
 * byte in Parameter.VelocityN. It then either sends everything with SendDataBulk or, while the
 * shared IsLoad counter is non-zero, counts that counter down instead. The four mode bars snap to
 * 0 or 20 and write that number into a text box; its TextChanged handler sends the matching
 * command to the device whose ID is in Text_ID and updates which controls are enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenvoVel
{
public partial class ManShow_RC1_CN : Form
{
/// <summary>
/// Leaving the bar gives focus to Banner, so keyboard input stops moving the bar. It also restores
/// the panel's olive colour (RGB 85,107,47), which the MouseEnter handlers below replace with white
/// while the pointer is over a bar.
/// </summary>
private void VSB_SCH10_MouseLeave(object sender,EventArgs e)
{
  Banner.Focus();
  Back_SCH10.BackColor = Color.FromArgb(85,107,47);
}

/// <summary>
/// Scroll is raised only when the user moves the bar, not when Value is set in code, so the Value
/// assignment in Text_SCH10_TextChanged does not loop back here. Writing Text raises
/// Text_SCH10_TextChanged, which does the validating and sending.
/// </summary>
private void VSB_SCH10_Scroll(object sender,ScrollEventArgs e)
{
  Text_SCH10.Text = Convert.ToString(VSB_SCH10.Value);
}

/// <summary>
/// Every change to the text passes through here, whether from typing or from the bar. Text that
/// fails regex, or a number outside SubMin..SubMax, is replaced with SubMin. That assignment raises
/// TextChanged again, so a nested call handles SubMin completely before this call carries on.
/// Example with SubMin 0 and SubMax 100: typing 150 resets the text to "0", while typing 42 moves
/// the bar to 42 and stores 42.
/// </summary>
private void Text_SCH10_TextChanged(object sender,EventArgs e)
{
  // The range test below converts with Convert.ToInt16 only after this match, so regex has to
  // reject any text that the conversion cannot parse, or the conversion throws.
  int a = regex.IsMatch(Text_SCH10.Text)?1:0;
  if(a == 0)
  {
    Text_SCH10.Text = Convert.ToString(SubMin);
  }
  else
  {
    a = ((Convert.ToInt16(Text_SCH10.Text) >= SubMin) && (Convert.ToInt16(Text_SCH10.Text) <= SubMax))?1:0;
    if(a == 0)
    {
      Text_SCH10.Text = Convert.ToString(SubMin);
    }
    else
    {
      // Setting Value raises ValueChanged but not Scroll, so the text is not rewritten. The bar's
      // Minimum..Maximum must cover SubMin..SubMax, because a Value outside that range throws
      // ArgumentOutOfRangeException.
      VSB_SCH10.Value = Convert.ToInt16(Text_SCH10.Text);
    }
  }
  // Convert.ToByte throws for numbers outside 0..255, so SubMin..SubMax must stay within that
  // range for the store to succeed.
  Parameter.Velocity10 = Convert.ToByte(Text_SCH10.Text);
  // IsLoad counts text changes that should update Parameter without sending, and all channels
  // share it. With IsLoad at 2, the next two changes on any channel are only stored and counted
  // down, and the third calls SendDataBulk.
  a = (IsLoad != 0)?1:0;
  if(a != 0)
  {
    IsLoad -= 1;
  }
  else
    SendDataBulk();
}

/// <summary>
/// Entering gives the bar focus so arrow keys move it, and turns its panel white until MouseLeave
/// restores the olive colour.
/// </summary>
private void VSB_SCH11_MouseEnter(object sender,EventArgs e)
{
  VSB_SCH11.Focus();
  Back_SCH11.BackColor = Color.FromArgb(255,255,255);
}

private void VSB_SCH11_MouseLeave(object sender,EventArgs e)
{
  Banner.Focus();
  Back_SCH11.BackColor = Color.FromArgb(85,107,47);
}

private void VSB_SCH11_Scroll(object sender,ScrollEventArgs e)
{
  Text_SCH11.Text = Convert.ToString(VSB_SCH11.Value);
}

/// <summary>
/// Same checks and order as channel 10. The result goes into Parameter.Velocity11, and a nested
/// call from a reset to SubMin also stores and counts.
/// </summary>
private void Text_SCH11_TextChanged(object sender,EventArgs e)
{
  int a = regex.IsMatch(Text_SCH11.Text)?1:0;
  if(a == 0)
  {
    Text_SCH11.Text = Convert.ToString(SubMin);
  }
  else
  {
    a = ((Convert.ToInt16(Text_SCH11.Text) >= SubMin) && (Convert.ToInt16(Text_SCH11.Text) <= SubMax))?1:0;
    if(a == 0)
    {
      Text_SCH11.Text = Convert.ToString(SubMin);
    }
    else
    {
      VSB_SCH11.Value = Convert.ToInt16(Text_SCH11.Text);
    }
  }
  // Stored even when IsLoad is non-zero; only the send is skipped.
  Parameter.Velocity11 = Convert.ToByte(Text_SCH11.Text);
  a = (IsLoad != 0)?1:0;
  if(a != 0)
  {
    IsLoad -= 1;
  }
  else
    SendDataBulk();
}

private void VSB_SCH12_MouseEnter(object sender,EventArgs e)
{
  VSB_SCH12.Focus();
  Back_SCH12.BackColor = Color.FromArgb(255,255,255);
}

private void VSB_SCH12_MouseLeave(object sender,EventArgs e)
{
  Banner.Focus();
  Back_SCH12.BackColor = Color.FromArgb(85,107,47);
}

private void VSB_SCH12_Scroll(object sender,ScrollEventArgs e)
{
  Text_SCH12.Text = Convert.ToString(VSB_SCH12.Value);
}

/// <summary>
/// Channel 12 repeats the validate, move-bar, store, then send-or-count sequence, writing
/// Parameter.Velocity12.
/// </summary>
private void Text_SCH12_TextChanged(object sender,EventArgs e)
{
  int a = regex.IsMatch(Text_SCH12.Text)?1:0;
  if(a == 0)
  {
    Text_SCH12.Text = Convert.ToString(SubMin);
  }
  else
  {
    a = ((Convert.ToInt16(Text_SCH12.Text) >= SubMin) && (Convert.ToInt16(Text_SCH12.Text) <= SubMax))?1:0;
    if(a == 0)
    {
      Text_SCH12.Text = Convert.ToString(SubMin);
    }
    else
    {
      VSB_SCH12.Value = Convert.ToInt16(Text_SCH12.Text);
    }
  }
  // The byte conversion uses the text as it stands after any reset, so a rejected entry stores
  // SubMin.
  Parameter.Velocity12 = Convert.ToByte(Text_SCH12.Text);
  a = (IsLoad != 0)?1:0;
  if(a != 0)
  {
    IsLoad -= 1;
  }
  else
    SendDataBulk();
}

private void VSB_SCH13_MouseEnter(object sender,EventArgs e)
{
  VSB_SCH13.Focus();
  Back_SCH13.BackColor = Color.FromArgb(255,255,255);
}

private void VSB_SCH13_MouseLeave(object sender,EventArgs e)
{
  Banner.Focus();
  Back_SCH13.BackColor = Color.FromArgb(85,107,47);
}

private void VSB_SCH13_Scroll(object sender,ScrollEventArgs e)
{
  Text_SCH13.Text = Convert.ToString(VSB_SCH13.Value);
}

/// <summary>
/// Channel 13 follows the same path into Parameter.Velocity13; IsLoad is the shared counter, not a
/// per-channel one.
/// </summary>
private void Text_SCH13_TextChanged(object sender,EventArgs e)
{
  int a = regex.IsMatch(Text_SCH13.Text)?1:0;
  if(a == 0)
  {
    Text_SCH13.Text = Convert.ToString(SubMin);
  }
  else
  {
    a = ((Convert.ToInt16(Text_SCH13.Text) >= SubMin) && (Convert.ToInt16(Text_SCH13.Text) <= SubMax))?1:0;
    if(a == 0)
    {
      Text_SCH13.Text = Convert.ToString(SubMin);
    }
    else
    {
      VSB_SCH13.Value = Convert.ToInt16(Text_SCH13.Text);
    }
  }
  Parameter.Velocity13 = Convert.ToByte(Text_SCH13.Text);
  a = (IsLoad != 0)?1:0;
  if(a != 0)
  {
    IsLoad -= 1;
  }
  else
    SendDataBulk();
}

private void VSB_SCH14_MouseEnter(object sender,EventArgs e)
{
  VSB_SCH14.Focus();
  Back_SCH14.BackColor = Color.FromArgb(255,255,255);
}

private void VSB_SCH14_MouseLeave(object sender,EventArgs e)
{
  Banner.Focus();
  Back_SCH14.BackColor = Color.FromArgb(85,107,47);
}

private void VSB_SCH14_Scroll(object sender,ScrollEventArgs e)
{
  Text_SCH14.Text = Convert.ToString(VSB_SCH14.Value);
}

/// <summary>
/// Channel 14 stores into Parameter.Velocity14 after the same regex and SubMin..SubMax checks.
/// </summary>
private void Text_SCH14_TextChanged(object sender,EventArgs e)
{
  int a = regex.IsMatch(Text_SCH14.Text)?1:0;
  if(a == 0)
  {
    Text_SCH14.Text = Convert.ToString(SubMin);
  }
  else
  {
    a = ((Convert.ToInt16(Text_SCH14.Text) >= SubMin) && (Convert.ToInt16(Text_SCH14.Text) <= SubMax))?1:0;
    if(a == 0)
    {
      Text_SCH14.Text = Convert.ToString(SubMin);
    }
    else
    {
      VSB_SCH14.Value = Convert.ToInt16(Text_SCH14.Text);
    }
  }
  Parameter.Velocity14 = Convert.ToByte(Text_SCH14.Text);
  a = (IsLoad != 0)?1:0;
  if(a != 0)
  {
    IsLoad -= 1;
  }
  else
    SendDataBulk();
}

private void VSB_SCH15_MouseEnter(object sender,EventArgs e)
{
  VSB_SCH15.Focus();
  Back_SCH15.BackColor = Color.FromArgb(255,255,255);
}

private void VSB_SCH15_MouseLeave(object sender,EventArgs e)
{
  Banner.Focus();
  Back_SCH15.BackColor = Color.FromArgb(85,107,47);
}

private void VSB_SCH15_Scroll(object sender,ScrollEventArgs e)
{
  Text_SCH15.Text = Convert.ToString(VSB_SCH15.Value);
}

/// <summary>
/// Channel 15 stores into Parameter.Velocity15; an empty box fails regex (unless regex accepts
/// empty text) and is reset to SubMin.
/// </summary>
private void Text_SCH15_TextChanged(object sender,EventArgs e)
{
  int a = regex.IsMatch(Text_SCH15.Text)?1:0;
  if(a == 0)
  {
    Text_SCH15.Text = Convert.ToString(SubMin);
  }
  else
  {
    a = ((Convert.ToInt16(Text_SCH15.Text) >= SubMin) && (Convert.ToInt16(Text_SCH15.Text) <= SubMax))?1:0;
    if(a == 0)
    {
      Text_SCH15.Text = Convert.ToString(SubMin);
    }
    else
    {
      VSB_SCH15.Value = Convert.ToInt16(Text_SCH15.Text);
    }
  }
  Parameter.Velocity15 = Convert.ToByte(Text_SCH15.Text);
  a = (IsLoad != 0)?1:0;
  if(a != 0)
  {
    IsLoad -= 1;
  }
  else
    SendDataBulk();
}

private void VSB_SCH16_MouseEnter(object sender,EventArgs e)
{
  VSB_SCH16.Focus();
  Back_SCH16.BackColor = Color.FromArgb(255,255,255);
}

private void VSB_SCH16_MouseLeave(object sender,EventArgs e)
{
  Banner.Focus();
  Back_SCH16.BackColor = Color.FromArgb(85,107,47);
}

private void VSB_SCH16_Scroll(object sender,ScrollEventArgs e)
{
  Text_SCH16.Text = Convert.ToString(VSB_SCH16.Value);
}

/// <summary>
/// Channel 16 writes Parameter.Velocity16 using the same rules and the same IsLoad countdown.
/// </summary>
private void Text_SCH16_TextChanged(object sender,EventArgs e)
{
  int a = regex.IsMatch(Text_SCH16.Text)?1:0;
  if(a == 0)
  {
    Text_SCH16.Text = Convert.ToString(SubMin);
  }
  else
  {
    a = ((Convert.ToInt16(Text_SCH16.Text) >= SubMin) && (Convert.ToInt16(Text_SCH16.Text) <= SubMax))?1:0;
    if(a == 0)
    {
      Text_SCH16.Text = Convert.ToString(SubMin);
    }
    else
    {
      VSB_SCH16.Value = Convert.ToInt16(Text_SCH16.Text);
    }
  }
  Parameter.Velocity16 = Convert.ToByte(Text_SCH16.Text);
  a = (IsLoad != 0)?1:0;
  if(a != 0)
  {
    IsLoad -= 1;
  }
  else
    SendDataBulk();
}

private void VSB_SCH17_MouseEnter(object sender,EventArgs e)
{
  VSB_SCH17.Focus();
  Back_SCH17.BackColor = Color.FromArgb(255,255,255);
}

private void VSB_SCH17_MouseLeave(object sender,EventArgs e)
{
  Banner.Focus();
  Back_SCH17.BackColor = Color.FromArgb(85,107,47);
}

private void VSB_SCH17_Scroll(object sender,ScrollEventArgs e)
{
  Text_SCH17.Text = Convert.ToString(VSB_SCH17.Value);
}

/// <summary>
/// Channel 17 writes Parameter.Velocity17; SendDataBulk is reached only when IsLoad is already 0 on
/// entry to the check.
/// </summary>
private void Text_SCH17_TextChanged(object sender,EventArgs e)
{
  int a = regex.IsMatch(Text_SCH17.Text)?1:0;
  if(a == 0)
  {
    Text_SCH17.Text = Convert.ToString(SubMin);
  }
  else
  {
    a = ((Convert.ToInt16(Text_SCH17.Text) >= SubMin) && (Convert.ToInt16(Text_SCH17.Text) <= SubMax))?1:0;
    if(a == 0)
    {
      Text_SCH17.Text = Convert.ToString(SubMin);
    }
    else
    {
      VSB_SCH17.Value = Convert.ToInt16(Text_SCH17.Text);
    }
  }
  Parameter.Velocity17 = Convert.ToByte(Text_SCH17.Text);
  a = (IsLoad != 0)?1:0;
  if(a != 0)
  {
    IsLoad -= 1;
  }
  else
    SendDataBulk();
}

private void VSB_SCH18_MouseEnter(object sender,EventArgs e)
{
  VSB_SCH18.Focus();
  Back_SCH18.BackColor = Color.FromArgb(255,255,255);
}

private void VSB_SCH18_MouseLeave(object sender,EventArgs e)
{
  Banner.Focus();
  Back_SCH18.BackColor = Color.FromArgb(85,107,47);
}

private void VSB_SCH18_Scroll(object sender,ScrollEventArgs e)
{
  Text_SCH18.Text = Convert.ToString(VSB_SCH18.Value);
}

/// <summary>
/// Channel 18 writes Parameter.Velocity18 through the same validation and send path.
/// </summary>
private void Text_SCH18_TextChanged(object sender,EventArgs e)
{
  int a = regex.IsMatch(Text_SCH18.Text)?1:0;
  if(a == 0)
  {
    Text_SCH18.Text = Convert.ToString(SubMin);
  }
  else
  {
    a = ((Convert.ToInt16(Text_SCH18.Text) >= SubMin) && (Convert.ToInt16(Text_SCH18.Text) <= SubMax))?1:0;
    if(a == 0)
    {
      Text_SCH18.Text = Convert.ToString(SubMin);
    }
    else
    {
      VSB_SCH18.Value = Convert.ToInt16(Text_SCH18.Text);
    }
  }
  Parameter.Velocity18 = Convert.ToByte(Text_SCH18.Text);
  a = (IsLoad != 0)?1:0;
  if(a != 0)
  {
    IsLoad -= 1;
  }
  else
    SendDataBulk();
}

private void VSB_SCH19_MouseEnter(object sender,EventArgs e)
{
  VSB_SCH19.Focus();
  Back_SCH19.BackColor = Color.FromArgb(255,255,255);
}

private void VSB_SCH19_MouseLeave(object sender,EventArgs e)
{
  Banner.Focus();
  Back_SCH19.BackColor = Color.FromArgb(85,107,47);
}

private void VSB_SCH19_Scroll(object sender,ScrollEventArgs e)
{
  Text_SCH19.Text = Convert.ToString(VSB_SCH19.Value);
}

/// <summary>
/// Channel 19 writes Parameter.Velocity19; the bar moves only when the typed value passes both
/// checks.
/// </summary>
private void Text_SCH19_TextChanged(object sender,EventArgs e)
{
  int a = regex.IsMatch(Text_SCH19.Text)?1:0;
  if(a == 0)
  {
    Text_SCH19.Text = Convert.ToString(SubMin);
  }
  else
  {
    a = ((Convert.ToInt16(Text_SCH19.Text) >= SubMin) && (Convert.ToInt16(Text_SCH19.Text) <= SubMax))?1:0;
    if(a == 0)
    {
      Text_SCH19.Text = Convert.ToString(SubMin);
    }
    else
    {
      VSB_SCH19.Value = Convert.ToInt16(Text_SCH19.Text);
    }
  }
  Parameter.Velocity19 = Convert.ToByte(Text_SCH19.Text);
  a = (IsLoad != 0)?1:0;
  if(a != 0)
  {
    IsLoad -= 1;
  }
  else
    SendDataBulk();
}

private void VSB_SCH20_MouseEnter(object sender,EventArgs e)
{
  VSB_SCH20.Focus();
  Back_SCH20.BackColor = Color.FromArgb(255,255,255);
}

private void VSB_SCH20_MouseLeave(object sender,EventArgs e)
{
  Banner.Focus();
  Back_SCH20.BackColor = Color.FromArgb(85,107,47);
}

private void VSB_SCH20_Scroll(object sender,ScrollEventArgs e)
{
  Text_SCH20.Text = Convert.ToString(VSB_SCH20.Value);
}

/// <summary>
/// Channel 20 writes Parameter.Velocity20 with the shared SubMin and SubMax bounds used by all
/// channels here.
/// </summary>
private void Text_SCH20_TextChanged(object sender,EventArgs e)
{
  int a = regex.IsMatch(Text_SCH20.Text)?1:0;
  if(a == 0)
  {
    Text_SCH20.Text = Convert.ToString(SubMin);
  }
  else
  {
    a = ((Convert.ToInt16(Text_SCH20.Text) >= SubMin) && (Convert.ToInt16(Text_SCH20.Text) <= SubMax))?1:0;
    if(a == 0)
    {
      Text_SCH20.Text = Convert.ToString(SubMin);
    }
    else
    {
      VSB_SCH20.Value = Convert.ToInt16(Text_SCH20.Text);
    }
  }
  Parameter.Velocity20 = Convert.ToByte(Text_SCH20.Text);
  a = (IsLoad != 0)?1:0;
  if(a != 0)
  {
    IsLoad -= 1;
  }
  else
    SendDataBulk();
}

private void VSB_SCH21_MouseEnter(object sender,EventArgs e)
{
  VSB_SCH21.Focus();
  Back_SCH21.BackColor = Color.FromArgb(255,255,255);
}

private void VSB_SCH21_MouseLeave(object sender,EventArgs e)
{
  Banner.Focus();
  Back_SCH21.BackColor = Color.FromArgb(85,107,47);
}

private void VSB_SCH21_Scroll(object sender,ScrollEventArgs e)
{
  Text_SCH21.Text = Convert.ToString(VSB_SCH21.Value);
}

/// <summary>
/// Channel 21 writes Parameter.Velocity21 following the same sequence.
/// </summary>
private void Text_SCH21_TextChanged(object sender,EventArgs e)
{
  int a = regex.IsMatch(Text_SCH21.Text)?1:0;
  if(a == 0)
  {
    Text_SCH21.Text = Convert.ToString(SubMin);
  }
  else
  {
    a = ((Convert.ToInt16(Text_SCH21.Text) >= SubMin) && (Convert.ToInt16(Text_SCH21.Text) <= SubMax))?1:0;
    if(a == 0)
    {
      Text_SCH21.Text = Convert.ToString(SubMin);
    }
    else
    {
      VSB_SCH21.Value = Convert.ToInt16(Text_SCH21.Text);
    }
  }
  Parameter.Velocity21 = Convert.ToByte(Text_SCH21.Text);
  a = (IsLoad != 0)?1:0;
  if(a != 0)
  {
    IsLoad -= 1;
  }
  else
    SendDataBulk();
}

private void VSB_SCH22_MouseEnter(object sender,EventArgs e)
{
  VSB_SCH22.Focus();
  Back_SCH22.BackColor = Color.FromArgb(255,255,255);
}

private void VSB_SCH22_MouseLeave(object sender,EventArgs e)
{
  Banner.Focus();
  Back_SCH22.BackColor = Color.FromArgb(85,107,47);
}

private void VSB_SCH22_Scroll(object sender,ScrollEventArgs e)
{
  Text_SCH22.Text = Convert.ToString(VSB_SCH22.Value);
}

/// <summary>
/// Channel 22 writes Parameter.Velocity22; a reset to SubMin runs this handler twice, once nested.
/// </summary>
private void Text_SCH22_TextChanged(object sender,EventArgs e)
{
  int a = regex.IsMatch(Text_SCH22.Text)?1:0;
  if(a == 0)
  {
    Text_SCH22.Text = Convert.ToString(SubMin);
  }
  else
  {
    a = ((Convert.ToInt16(Text_SCH22.Text) >= SubMin) && (Convert.ToInt16(Text_SCH22.Text) <= SubMax))?1:0;
    if(a == 0)
    {
      Text_SCH22.Text = Convert.ToString(SubMin);
    }
    else
    {
      VSB_SCH22.Value = Convert.ToInt16(Text_SCH22.Text);
    }
  }
  Parameter.Velocity22 = Convert.ToByte(Text_SCH22.Text);
  a = (IsLoad != 0)?1:0;
  if(a != 0)
  {
    IsLoad -= 1;
  }
  else
    SendDataBulk();
}

private void VSB_SCH23_MouseEnter(object sender,EventArgs e)
{
  VSB_SCH23.Focus();
  Back_SCH23.BackColor = Color.FromArgb(255,255,255);
}

private void VSB_SCH23_MouseLeave(object sender,EventArgs e)
{
  Banner.Focus();
  Back_SCH23.BackColor = Color.FromArgb(85,107,47);
}

private void VSB_SCH23_Scroll(object sender,ScrollEventArgs e)
{
  Text_SCH23.Text = Convert.ToString(VSB_SCH23.Value);
}

/// <summary>
/// Channel 23 writes Parameter.Velocity23 under the same rules.
/// </summary>
private void Text_SCH23_TextChanged(object sender,EventArgs e)
{
  int a = regex.IsMatch(Text_SCH23.Text)?1:0;
  if(a == 0)
  {
    Text_SCH23.Text = Convert.ToString(SubMin);
  }
  else
  {
    a = ((Convert.ToInt16(Text_SCH23.Text) >= SubMin) && (Convert.ToInt16(Text_SCH23.Text) <= SubMax))?1:0;
    if(a == 0)
    {
      Text_SCH23.Text = Convert.ToString(SubMin);
    }
    else
    {
      VSB_SCH23.Value = Convert.ToInt16(Text_SCH23.Text);
    }
  }
  Parameter.Velocity23 = Convert.ToByte(Text_SCH23.Text);
  a = (IsLoad != 0)?1:0;
  if(a != 0)
  {
    IsLoad -= 1;
  }
  else
    SendDataBulk();
}

private void VSB_SCH24_MouseEnter(object sender,EventArgs e)
{
  VSB_SCH24.Focus();
  Back_SCH24.BackColor = Color.FromArgb(255,255,255);
}

private void VSB_SCH24_MouseLeave(object sender,EventArgs e)
{
  Banner.Focus();
  Back_SCH24.BackColor = Color.FromArgb(85,107,47);
}

private void VSB_SCH24_Scroll(object sender,ScrollEventArgs e)
{
  Text_SCH24.Text = Convert.ToString(VSB_SCH24.Value);
}

/// <summary>
/// Channel 24 writes Parameter.Velocity24; it is the last channel these handlers cover.
/// </summary>
private void Text_SCH24_TextChanged(object sender,EventArgs e)
{
  int a = regex.IsMatch(Text_SCH24.Text)?1:0;
  if(a == 0)
  {
    Text_SCH24.Text = Convert.ToString(SubMin);
  }
  else
  {
    a = ((Convert.ToInt16(Text_SCH24.Text) >= SubMin) && (Convert.ToInt16(Text_SCH24.Text) <= SubMax))?1:0;
    if(a == 0)
    {
      Text_SCH24.Text = Convert.ToString(SubMin);
    }
    else
    {
      VSB_SCH24.Value = Convert.ToInt16(Text_SCH24.Text);
    }
  }
  Parameter.Velocity24 = Convert.ToByte(Text_SCH24.Text);
  a = (IsLoad != 0)?1:0;
  if(a != 0)
  {
    IsLoad -= 1;
  }
  else
    SendDataBulk();
}

/// <summary>
/// The hover handlers on the PCH bars only play SlipSound. MouseHover fires once after the pointer
/// rests on a control, so the sound does not repeat while the pointer stays still.
/// </summary>
private void VSB_PCH1_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH2_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH3_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH4_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH5_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH6_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH7_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH8_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH9_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH10_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH11_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH12_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH13_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH14_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH15_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH16_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH17_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH18_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH19_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH20_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH21_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH22_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH23_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_PCH24_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

/// <summary>
/// The SCH bars play the same sound on hover; focus and colour changes are left to their MouseEnter
/// and MouseLeave handlers.
/// </summary>
private void VSB_SCH1_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH2_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH3_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH4_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH5_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH6_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH7_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH8_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH9_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH10_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH11_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH12_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH13_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH14_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH15_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH16_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH17_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH18_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH19_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH20_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH21_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH22_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH23_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

private void VSB_SCH24_MouseHover(object sender,EventArgs e)
{
  SlipSound.Play();
}

/// <summary>
/// Snaps the write-mode bar to one of two positions: values below 10 become 0 and the rest become
/// 20, so dragging to 7 gives 0 and 13 gives 20. Setting Value here raises ValueChanged again, but
/// the nested call assigns the same value, which raises no further event. Writing the text then
/// triggers Text_WriteMode_TextChanged, which sends the command.
/// </summary>
private void HSB_WriteMode_ValueChanged(object sender,EventArgs e)
{
  int a = (HSB_WriteMode.Value < 10)?1:0;
  if(a != 0)
  {
    HSB_WriteMode.Value = 0;
  }
  else
  {
    HSB_WriteMode.Value = 20;
  }
  Text_WriteMode.Text = Convert.ToString(HSB_WriteMode.Value);
}

/// <summary>
/// Same two-position snapping; the text written at the end leads to Text_TransmitMode_TextChanged
/// and its command.
/// </summary>
private void HSB_TransmitMode_ValueChanged(object sender,EventArgs e)
{
  int a = (HSB_TransmitMode.Value < 10)?1:0;
  if(a != 0)
  {
    HSB_TransmitMode.Value = 0;
  }
  else
  {
    HSB_TransmitMode.Value = 20;
  }
  Text_TransmitMode.Text = Convert.ToString(HSB_TransmitMode.Value);
}

/// <summary>
/// Snapping to 20 also disables this bar, so the user cannot drag baud mode back.
/// Text_TransmitMode_TextChanged re-enables it only while Text_BaudMode shows 0.
/// </summary>
private void HSB_BaudMode_ValueChanged(object sender,EventArgs e)
{
  int a = (HSB_BaudMode.Value < 10)?1:0;
  if(a != 0)
  {
    HSB_BaudMode.Value = 0;
  }
  else
  {
    HSB_BaudMode.Value = 20;
    HSB_BaudMode.Enabled = false;
  }
  Text_BaudMode.Text = Convert.ToString(HSB_BaudMode.Value);
}

/// <summary>
/// Same snapping for soft start; the text change leads to Text_SoftStart_TextChanged.
/// </summary>
private void HSB_SoftStart_ValueChanged(object sender,EventArgs e)
{
  int a = (HSB_SoftStart.Value < 10)?1:0;
  if(a != 0)
  {
    HSB_SoftStart.Value = 0;
  }
  else
  {
    HSB_SoftStart.Value = 20;
  }
  Text_SoftStart.Text = Convert.ToString(HSB_SoftStart.Value);
}

/// <summary>
/// Text "0" selects CMD_BEGIN_FIGURE and any other text selects CMD_BEGIN_CUNSTOM; both go through
/// CommandSendPrivate. On success the bar is set to the value it normally already has, so
/// ValueChanged does not fire again.
/// </summary>
private void Text_SoftStart_TextChanged(object sender,EventArgs e)
{
  int a = (Text_SoftStart.Text == "0")?1:0;
  if(a != 0)
  {
    // Sends once. If CommandSendPrivate returns non-zero, the handler reports it and returns
    // without touching the bar. A non-numeric or out-of-range device ID makes Convert.ToByte
    // throw before anything is sent.
    a = (CommandSendPrivate(Convert.ToByte(Text_ID.Text),CMD_BEGIN_FIGURE) != 0)?1:0;
    if(a != 0)
    {
      Messages.Text = "使能软启动模式失败";
      return;
    }
    HSB_SoftStart.Value = 0;
    Messages.Text = "使能软启动模式";
  }
  else
  {
    // Any non-zero return shows the failure message and leaves the handler before the bar is
    // touched.
    a = (CommandSendPrivate(Convert.ToByte(Text_ID.Text),CMD_BEGIN_CUNSTOM) != 0)?1:0;
    if(a != 0)
    {
      Messages.Text = "使能传统启动模式失败";
      return;
    }
    HSB_SoftStart.Value = 20;
    Messages.Text = "使能传统启动模式";
  }
}

/// <summary>
/// Text "0" sends nothing and only sets the bar. Any other text sends SPID_BB through
/// CommandSendCommon and, on success, pins the bar at 20 and disables it.
/// </summary>
private void Text_BaudMode_TextChanged(object sender,EventArgs e)
{
  int a = (Text_BaudMode.Text == "0")?1:0;
  if(a != 0)
  {
    HSB_BaudMode.Value = 0;
  }
  else
  {
    a = (CommandSendCommon(Convert.ToByte(Text_ID.Text),SPID_BB) != 0)?1:0;
    if(a != 0)
    {
      Messages.Text = "设置波特率模式失败";
      return;
    }
    HSB_BaudMode.Value = 20;
    HSB_BaudMode.Enabled = false;
  }
}

/// <summary>
/// Text "0" sends SPID_DM and, on success, disables the setup buttons, the write, soft-start and
/// baud bars, and the PWM text boxes. Any other text sends SPID_DC and re-enables them. The
/// transmit bar itself is left enabled in both branches, so it stays the way back.
/// </summary>
private void Text_TransmitMode_TextChanged(object sender,EventArgs e)
{
  int a = (Text_TransmitMode.Text == "0")?1:0;
  if(a != 0)
  {
    // Sends once. If the device does not accept the command, the failure is shown and the
    // handler returns, so the controls below are changed only after it succeeds.
    a = (CommandSendCommon(Convert.ToByte(Text_ID.Text),SPID_DM) != 0)?1:0;
    if(a != 0)
    {
      Messages.Text = "使能批量传输模式失败";
      return;
    }
    HSB_TransmitMode.Value = 0;
    Button_Factory.Enabled = false;
    Button_EEPSAV.Enabled = false;
    Button_ServoCDN.Enabled = false;
    Button_Send.Enabled = false;
    Button_SetID.Enabled = false;
    HSB_WriteMode.Enabled = false;
    HSB_SoftStart.Enabled = false;
    HSB_BaudMode.Enabled = false;
    Text_PWM_Cycle.Enabled = false;
    Text_PWM_Min.Enabled = false;
    Text_PWM_Max.Enabled = false;
    Messages.Text = "使能批量传输模式";
  }
  else
  {
    a = (CommandSendCommon(Convert.ToByte(Text_ID.Text),SPID_DC) != 0)?1:0;
    if(a != 0)
    {
      Messages.Text = "使能控制传输模式失败";
      return;
    }
    HSB_TransmitMode.Value = 20;
    Button_Factory.Enabled = true;
    Button_EEPSAV.Enabled = true;
    Button_ServoCDN.Enabled = true;
    Button_Send.Enabled = true;
    Button_SetID.Enabled = true;
    HSB_WriteMode.Enabled = true;
    HSB_SoftStart.Enabled = true;
    // The baud bar is re-enabled only while its text is 0, because once set to 20 it is kept
    // locked by HSB_BaudMode_ValueChanged and Text_BaudMode_TextChanged.
    a = (Text_BaudMode.Text == "0")?1:0;
    if(a != 0)
    {
      HSB_BaudMode.Enabled = true;
    }
    Text_PWM_Cycle.Enabled = true;
    Text_PWM_Min.Enabled = true;
    Text_PWM_Max.Enabled = true;
    Messages.Text = "使能控制传输模式";
  }
}

/// <summary>
/// Text "0" sends SPID_CE, then enables the transmit-mode bar and disables Button_Action. Any other
/// text sends SPID_AE and disables the transmit-mode bar. In both branches a failed send returns
/// before any control changes.
/// </summary>
private void Text_WriteMode_TextChanged(object sender,EventArgs e)
{
  int a = (Text_WriteMode.Text == "0")?1:0;
  if(a != 0)
  {
    a = (CommandSendCommon(Convert.ToByte(Text_ID.Text),SPID_CE) != 0)?1:0;
    if(a != 0)
    {
      Messages.Text = "使能即时写模式失败";
      return;
    }
    HSB_WriteMode.Value = 0;
    HSB_TransmitMode.Enabled = true;
    Button_Action.Enabled = false;
    Messages.Text = "使能即时写模式";
  }
  else
  {
    a = (CommandSendCommon(Convert.ToByte(Text_ID.Text),SPID_AE) != 0)?1:0;
    if(a != 0)
    {
      Messages.Text = "使能非即时写模式失败";
      return;
    }
    HSB_WriteMode.Value = 20;
    // With write mode at 20 the transmit-mode bar is locked, so its current setting holds until
    // write mode returns to 0.
    HSB_TransmitMode.Enabled = false;
    Messages.Text = "使能非即时写模式";
  }
}
}
}
