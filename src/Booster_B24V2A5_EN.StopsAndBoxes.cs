/*
 * Sends velocity and ramp settings over the serial port com and checks what is typed into the
 * form's boxes. The three stop buttons and Enter in the amount box first update the stored
 * velocities in Parameter, choosing the channel by the CH_VCA/CH_VCB/CH_VCAB checkboxes, then
 * build and write the same checksummed packet. TextChanged handlers check typed values and put
 * back the stored value when text is out of range. A baud-rate change reopens the port and clears
 * every device-dependent control.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace ZenvoVel {
	public partial class Booster_B24V2A5_EN : System.Windows.Forms.Form {
		/// <summary>
		/// Normal stop changes only the checked channel's velocity: it becomes VELOCITY_STOP_LC in
		/// modes 0,1,4,5,10,11,14,15 and 0 in any other mode. If no checkbox is checked, the packet
		/// carries the velocities already stored.
		/// </summary>
		private void Button_NormalStop_Click(object sender, System.EventArgs e) {
			Byte[] data = new Byte[12];
			Byte index;
			// This is a plain string compare, so text such as "020" does not enable
			// Button_Perform.
			if (Text_WriteMode.Text == "20") {
				Button_Perform.Enabled = true;
			}
			// Every handler here uses this same eight-mode list to choose the slider's rest
			// position; a mode outside the list rests at 0.
			if (Parameter.ControlMode == 0 || Parameter.ControlMode == 1 || Parameter.ControlMode == 4 || Parameter.ControlMode == 5 || Parameter.ControlMode == 10 || Parameter.ControlMode == 11 || Parameter.ControlMode == 14 || Parameter.ControlMode == 15) {
				if (CH_VCA.Checked) {
					Parameter.VelocityA = VELOCITY_STOP_LC;
				} else if (CH_VCB.Checked) {
					Parameter.VelocityB = VELOCITY_STOP_LC;
				} else if (CH_VCAB.Checked) {
					Parameter.VelocityAB = VELOCITY_STOP_LC;
				}
				HSB_Velocity.Value = VELOCITY_STOP_LC;
				Text_Amount.Text = HSB_Velocity.Value.ToString();
			} else {
				if (CH_VCA.Checked) {
					Parameter.VelocityA = 0;
				} else if (CH_VCB.Checked) {
					Parameter.VelocityB = 0;
				} else if (CH_VCAB.Checked) {
					Parameter.VelocityAB = 0;
				}
				HSB_Velocity.Value = 0;
				Text_Amount.Text = HSB_Velocity.Value.ToString();
			}
			// An even ControlMode sends A and B as separate fields in a 12-byte packet with
			// command 0x15; an odd one sends one combined AB packet of 9 bytes with command 0x1D.
			// Byte 3 counts the bytes from the command through the checksum: 8 for data[4..11] and
			// 5 for data[4..8].
			if (Parameter.ControlMode % 2 == 0) {
				// The address byte is the ID shifted left one bit plus BIT_WRITE. Convert.ToByte
				// throws OverflowException if that sum exceeds 255, and Convert.ToUInt16 throws on
				// non-numeric Text_ID text.
				data[0] = 0x0FF; data[1] = 0x0FF; data[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text)<<1) + BIT_WRITE);	data[3] = 8;	data[4] = 0x015;	data[5] = Parameter.AccA;	data[6] = Parameter.DecA;	data[7] = Parameter.AccB;	data[8] = Parameter.DecB;	data[9] = Parameter.VelocityA;	data[10] = Parameter.VelocityB;	data[11] = 0;
				// The checksum covers bytes 2..10, from the address byte through VelocityB, and
				// skips the two FF header bytes. Taking the sum mod 256 at each step gives the
				// same result as taking it once at the end.
				for (index = 2; index < 11; index++) {
					data[11] = Convert.ToByte((Convert.ToUInt16(data[11]) + Convert.ToUInt16(data[index])) % 256);
				}
				// The checksum is 255 minus the low byte of the sum. Example: bytes summing to 300
				// give 44, so the checksum is 211.
				data[11] = Convert.ToByte(255 - data[11]);
				com.Write(data, 0, 12);
			} else {
				data[0] = 0x0FF; data[1] = 0x0FF; data[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text)<<1) + BIT_WRITE);	data[3] = 5;	data[4] = 0x01D;	data[5] = Parameter.AccAB;	data[6] = Parameter.DecAB;	data[7] = Parameter.VelocityAB;	data[8] = 0;
				// The shorter packet uses the same checksum over bytes 2..7.
				for (index = 2; index < 8; index++) {
					data[8] = Convert.ToByte((Convert.ToUInt16(data[8]) + Convert.ToUInt16(data[index])) % 256);
				}
				data[8] = Convert.ToByte(255 - data[8]);
				com.Write(data, 0, 9);
			}
		}
		/// <summary>
		/// Fast brake writes VELOCITY_BREAK into the checked channel only and rests the slider as
		/// normal stop does. The amount box shows the literal "251", not the slider value.
		/// </summary>
		private void Button_FastBreak_Click(object sender, System.EventArgs e) {
			Byte[] data = new Byte[12];
			Byte index;
			if (Text_WriteMode.Text == "20") {
				Button_Perform.Enabled = true;
			}
			if (CH_VCA.Checked) {
				Parameter.VelocityA = VELOCITY_BREAK;
			} else if (CH_VCB.Checked) {
				Parameter.VelocityB = VELOCITY_BREAK;
			} else if (CH_VCAB.Checked) {
				Parameter.VelocityAB = VELOCITY_BREAK;
			}
			if (Parameter.ControlMode == 0 || Parameter.ControlMode == 1 || Parameter.ControlMode == 4 || Parameter.ControlMode == 5 || Parameter.ControlMode == 10 || Parameter.ControlMode == 11 || Parameter.ControlMode == 14 || Parameter.ControlMode == 15) {
				HSB_Velocity.Value = VELOCITY_STOP_LC;
				Text_Amount.Text = "251";
			} else {
				HSB_Velocity.Value = 0;
				Text_Amount.Text = "251";
			}
			if (Parameter.ControlMode % 2 == 0) {
				data[0] = 0x0FF; data[1] = 0x0FF; data[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text)<<1) + BIT_WRITE);	data[3] = 8;	data[4] = 0x015;	data[5] = Parameter.AccA;	data[6] = Parameter.DecA;	data[7] = Parameter.AccB;	data[8] = Parameter.DecB;	data[9] = Parameter.VelocityA;	data[10] = Parameter.VelocityB;	data[11] = 0;
				for (index = 2; index < 11; index++) {
					data[11] = Convert.ToByte((Convert.ToUInt16(data[11]) + Convert.ToUInt16(data[index])) % 256);
				}
				data[11] = Convert.ToByte(255 - data[11]);
				com.Write(data, 0, 12);
			} else {
				data[0] = 0x0FF; data[1] = 0x0FF; data[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text)<<1) + BIT_WRITE);	data[3] = 5;	data[4] = 0x01D;	data[5] = Parameter.AccAB;	data[6] = Parameter.DecAB;	data[7] = Parameter.VelocityAB;	data[8] = 0;
				for (index = 2; index < 8; index++) {
					data[8] = Convert.ToByte((Convert.ToUInt16(data[8]) + Convert.ToUInt16(data[index])) % 256);
				}
				data[8] = Convert.ToByte(255 - data[8]);
				com.Write(data, 0, 9);
			}
		}
		/// <summary>
		/// Coast stop ignores the checkboxes. In even modes both VelocityA and VelocityB become
		/// VELOCITY_COAST; in odd modes VelocityAB does. The amount box shows the literal "252".
		/// </summary>
		private void Button_CoastStop_Click(object sender, System.EventArgs e) {
			Byte[] data = new Byte[12];
			Byte index;
			if (Text_WriteMode.Text == "20") {
				Button_Perform.Enabled = true;
			}
			if (Parameter.ControlMode % 2 == 0) {
				Parameter.VelocityA = VELOCITY_COAST;
				Parameter.VelocityB = VELOCITY_COAST;
			} else {
				Parameter.VelocityAB = VELOCITY_COAST;
			}
			if (Parameter.ControlMode == 0 || Parameter.ControlMode == 1 || Parameter.ControlMode == 4 || Parameter.ControlMode == 5 || Parameter.ControlMode == 10 || Parameter.ControlMode == 11 || Parameter.ControlMode == 14 || Parameter.ControlMode == 15) {
				HSB_Velocity.Value = VELOCITY_STOP_LC;
				Text_Amount.Text = "252";
			} else {
				HSB_Velocity.Value = 0;
				Text_Amount.Text = "252";
			}
			if (Parameter.ControlMode % 2 == 0) {
				data[0] = 0x0FF; data[1] = 0x0FF; data[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text)<<1) + BIT_WRITE);	data[3] = 8;	data[4] = 0x015;	data[5] = Parameter.AccA;	data[6] = Parameter.DecA;	data[7] = Parameter.AccB;	data[8] = Parameter.DecB;	data[9] = Parameter.VelocityA;	data[10] = Parameter.VelocityB;	data[11] = 0;
				for (index = 2; index < 11; index++) {
					data[11] = Convert.ToByte((Convert.ToUInt16(data[11]) + Convert.ToUInt16(data[index])) % 256);
				}
				data[11] = Convert.ToByte(255 - data[11]);
				com.Write(data, 0, 12);
			} else {
				data[0] = 0x0FF; data[1] = 0x0FF; data[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text)<<1) + BIT_WRITE);	data[3] = 5;	data[4] = 0x01D;	data[5] = Parameter.AccAB;	data[6] = Parameter.DecAB;	data[7] = Parameter.VelocityAB;	data[8] = 0;
				for (index = 2; index < 8; index++) {
					data[8] = Convert.ToByte((Convert.ToUInt16(data[8]) + Convert.ToUInt16(data[index])) % 256);
				}
				data[8] = Convert.ToByte(255 - data[8]);
				com.Write(data, 0, 9);
			}
		}
		/// <summary>
		/// Empty text is ignored. Text that fails the regex or falls outside
		/// ACC_DEC_MIN..ACC_DEC_MAX is replaced by the checked channel's stored value, which fires
		/// this handler again with valid text. A value in range but above 250 is neither stored nor
		/// replaced.
		/// </summary>
		private void Text_Acc_TextChanged(object sender, System.EventArgs e) {
			if (Text_Acc.Text != string.Empty) {
				// The regex test comes first and short-circuits, so Convert.ToInt16 only runs on
				// matching text. The "0" prefix does not change the number.
				if (!regex.IsMatch(Text_Acc.Text) || Convert.ToInt16("0" + Text_Acc.Text) > ACC_DEC_MAX || Convert.ToInt16("0" + Text_Acc.Text) < ACC_DEC_MIN) {
					if (CH_VCA.Checked) Text_Acc.Text = Parameter.AccA.ToString();
					else if (CH_VCB.Checked) Text_Acc.Text = Parameter.AccB.ToString();
					else if (CH_VCAB.Checked) Text_Acc.Text = Parameter.AccAB.ToString();
				} else {
					// The 250 cap keeps Convert.ToByte from overflowing.
					if (Convert.ToInt16("0" + Text_Acc.Text) <= 250) {
						if (CH_VCA.Checked) {
							Parameter.AccA = Convert.ToByte(Convert.ToInt16("0" + Text_Acc.Text));
						} else if (CH_VCB.Checked) {
							Parameter.AccB = Convert.ToByte(Convert.ToInt16("0" + Text_Acc.Text));
						} else if (CH_VCAB.Checked) {
							Parameter.AccAB = Convert.ToByte(Convert.ToInt16("0" + Text_Acc.Text));
						}
					}
				}
			}
		}

		/// <summary>
		/// Same rules as Text_Acc_TextChanged, applied to DecA, DecB and DecAB.
		/// </summary>
		private void Text_Dec_TextChanged(object sender, System.EventArgs e) {
			if (Text_Dec.Text != string.Empty) {
				if (!regex.IsMatch(Text_Dec.Text) || (Convert.ToInt16("0" + Text_Dec.Text) > ACC_DEC_MAX || Convert.ToInt16("0" + Text_Dec.Text) < ACC_DEC_MIN)) {
					if (CH_VCA.Checked) Text_Dec.Text = Parameter.DecA.ToString();
					else if (CH_VCB.Checked) Text_Dec.Text = Parameter.DecB.ToString();
					else if (CH_VCAB.Checked) Text_Dec.Text = Parameter.DecAB.ToString();
				} else {
					if (Convert.ToInt16("0" + Text_Dec.Text) <= 250) {
						if (CH_VCA.Checked) {
							Parameter.DecA = Convert.ToByte(Convert.ToInt16("0" + Text_Dec.Text));
						} else if (CH_VCB.Checked) {
							Parameter.DecB = Convert.ToByte(Convert.ToInt16("0" + Text_Dec.Text));
						} else if (CH_VCAB.Checked) {
							Parameter.DecAB = Convert.ToByte(Convert.ToInt16("0" + Text_Dec.Text));
						}
					}
				}
			}
		}

		/// <summary>
		/// Only Enter acts. Rejected text is replaced by the checked channel's stored velocity and
		/// nothing is sent. Any accepted value sends a packet, even a value between 251 and
		/// VELOCITY_COAST that matches neither VELOCITY_BREAK nor VELOCITY_COAST; such a value
		/// changes no parameter.
		/// </summary>
		private void Text_Amount_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			Byte[] data = new Byte[12];
			Byte index;
			if (e.KeyCode == Keys.Return) {
				if (Text_Amount.Text != string.Empty) {
					if (!regex.IsMatch(Text_Amount.Text) || Convert.ToInt16("0" + Text_Amount.Text) > VELOCITY_COAST) {
						if (CH_VCA.Checked) Text_Amount.Text = Parameter.VelocityA.ToString();
						else if (CH_VCB.Checked) Text_Amount.Text = Parameter.VelocityB.ToString();
						else if (CH_VCAB.Checked) Text_Amount.Text = Parameter.VelocityAB.ToString();
					} else {
						// A value from 0 to 250 moves the slider, is stored for the checked
						// channel and sets that channel's flash interval.
						if (Convert.ToInt16("0" + Text_Amount.Text) <= 250) {
							if (Text_WriteMode.Text == "20") {
								Button_Perform.Enabled = true;
							}
							HSB_Velocity.Value = Convert.ToInt16("0" + Text_Amount.Text);
							if (CH_VCA.Checked) {
								Parameter.VelocityA = Convert.ToByte(HSB_Velocity.Value);
								// In modes 0,4,10,14 the interval is 40+v below VELOCITY_STOP_LC
								// and 290-v above it. It is shortest at both ends (v=0 gives 40,
								// v=250 gives 40), and exactly at VELOCITY_STOP_LC it keeps its
								// previous value.
								if (Parameter.ControlMode == 0 || Parameter.ControlMode == 4 || Parameter.ControlMode == 10 || Parameter.ControlMode == 14) {
									if (Parameter.VelocityA < VELOCITY_STOP_LC)			FlashIntervalA = 40 + Parameter.VelocityA;
									else if (Parameter.VelocityA > VELOCITY_STOP_LC)	FlashIntervalA = 290 - Parameter.VelocityA;
								} else {
									// In other modes the interval falls from 165 at v=0 to 40 at
									// v=250. Integer division applies: v=1 gives 40+124=164.
									FlashIntervalA = 40 + (250 - Parameter.VelocityA) / 2;
								}
							} else if (CH_VCB.Checked) {
								Parameter.VelocityB = Convert.ToByte(HSB_Velocity.Value);
								if (Parameter.ControlMode == 0 || Parameter.ControlMode == 4 || Parameter.ControlMode == 10 || Parameter.ControlMode == 14) {
									if (Parameter.VelocityB < VELOCITY_STOP_LC)			FlashIntervalB = 40 + Parameter.VelocityB;
									else if (Parameter.VelocityB > VELOCITY_STOP_LC)	FlashIntervalB = 290 - Parameter.VelocityB;
								} else {
									FlashIntervalB = 40 + (250 - Parameter.VelocityB) / 2;
								}
							} else if (CH_VCAB.Checked) {
								Parameter.VelocityAB = Convert.ToByte(HSB_Velocity.Value);
								// The combined channel picks its formula by the odd modes
								// 1,5,11,15 instead.
								if (Parameter.ControlMode == 1 || Parameter.ControlMode == 5 || Parameter.ControlMode == 11 || Parameter.ControlMode == 15) {
									if (Parameter.VelocityAB < VELOCITY_STOP_LC)			FlashIntervalAB = 40 + Parameter.VelocityAB;
									else if (Parameter.VelocityAB > VELOCITY_STOP_LC)		FlashIntervalAB = 290 - Parameter.VelocityAB;
								} else {
									FlashIntervalAB = 40 + (250 - Parameter.VelocityAB) / 2;
								}
							}
						} else if (Convert.ToInt16(Text_Amount.Text) == VELOCITY_BREAK || Convert.ToInt16(Text_Amount.Text) == VELOCITY_COAST) {
							if (Parameter.ControlMode == 0 || Parameter.ControlMode == 1 || Parameter.ControlMode == 4 || Parameter.ControlMode == 5 || Parameter.ControlMode == 10 || Parameter.ControlMode == 11 || Parameter.ControlMode == 14 || Parameter.ControlMode == 15) HSB_Velocity.Value = VELOCITY_STOP_LC;
							else HSB_Velocity.Value = 0;
							if (CH_VCA.Checked) Parameter.VelocityA = Convert.ToByte(Text_Amount.Text);
							else if (CH_VCB.Checked) Parameter.VelocityB = Convert.ToByte(Text_Amount.Text);
							else if (CH_VCAB.Checked) Parameter.VelocityAB = Convert.ToByte(Text_Amount.Text);
						}
						// The packet is built as in Button_NormalStop_Click and carries whatever
						// Parameter now holds.
						if (Parameter.ControlMode % 2 == 0) {
							data[0] = 0x0FF; data[1] = 0x0FF; data[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text)<<1) + BIT_WRITE);	data[3] = 8;	data[4] = 0x015;	data[5] = Parameter.AccA;	data[6] = Parameter.DecA;	data[7] = Parameter.AccB;	data[8] = Parameter.DecB;	data[9] = Parameter.VelocityA;	data[10] = Parameter.VelocityB;	data[11] = 0;
							for (index = 2; index < 11; index++) {
								data[11] = Convert.ToByte((Convert.ToUInt16(data[11]) + Convert.ToUInt16(data[index])) % 256);
							}
							data[11] = Convert.ToByte(255 - data[11]);
							com.Write(data, 0, 12);
						} else {
							data[0] = 0x0FF; data[1] = 0x0FF; data[2] = Convert.ToByte((Convert.ToUInt16(Text_ID.Text)<<1) + BIT_WRITE);	data[3] = 5;	data[4] = 0x01D;	data[5] = Parameter.AccAB;	data[6] = Parameter.DecAB;	data[7] = Parameter.VelocityAB;	data[8] = 0;
							for (index = 2; index < 8; index++) {
								data[8] = Convert.ToByte((Convert.ToUInt16(data[8]) + Convert.ToUInt16(data[index])) % 256);
							}
							data[8] = Convert.ToByte(255 - data[8]);
							com.Write(data, 0, 9);
						}
					}
				}
			}
		}
		/// <summary>
		/// Baud rate change. The port is rebuilt only when the rate is in range and differs from
		/// the current one, or the port is closed. Non-matching text is reset to BaudRateDefault
		/// first, which re-fires this handler.
		/// </summary>
		private void Text_BaudRate_TextChanged(object sender, System.EventArgs e) {
			if (!regex.IsMatch(Text_BaudRate.Text)) {
				Text_BaudRate.Text = Convert.ToString(BaudRateDefault);
			}
			if (CBox_SerialPort.Text != string.Empty) {
				// The port is rebuilt only when the rate is within BaudRateMin..BaudRateMax and
				// either differs from the open port's rate or the port is closed.
				if ((Convert.ToInt32(Text_BaudRate.Text) >= BaudRateMin && Convert.ToInt32(Text_BaudRate.Text) <= BaudRateMax) && (com.BaudRate != Convert.ToInt32(Text_BaudRate.Text) || !com.IsOpen)) {
					if (com.IsOpen == true) {
						// Discarding before Close drops bytes still unread from the old rate.
						com.DiscardInBuffer();
						com.Close();
						FlagIsComOpen = 0;
					}
					com.PortName = CBox_SerialPort.Text;
					com.BaudRate = Convert.ToInt32(Text_BaudRate.Text);
					com.DataBits = 8;
					com.Parity = Parity.None;
					com.StopBits = StopBits.One;
					com.ReadBufferSize = 4096;
					com.WriteBufferSize = 4096;
					try {
						com.Open();
						while (com.IsOpen == false);
						// Bytes that arrived while the port was opening are dropped before
						// FlagIsComOpen marks it usable.
						com.DiscardInBuffer();
						FlagIsComOpen = 1;
					} catch {
						Messages.Text = "Serial Port '";
						Messages.Text += CBox_SerialPort.Text;
						Messages.Text += "' is already in use";
					}
					// Integer division: 115200 baud gives 4+100=104 and 9600 gives 48+100=148.
					// Both delays are set even when Open failed, because BaudRate was already
					// assigned.
					ReadDelay = (460800 / com.BaudRate) + 100;
					WriteDelay = (460800 / com.BaudRate) + 100;
					// Every device-dependent control is disabled and cleared, so nothing from the
					// previous connection stays shown or can be sent.
					Button_Factory.Enabled = false;
					Button_EEPSAV.Enabled = false;
					Button_Perform.Enabled = false;
					Button_Send.Enabled = false;
					Button_SetID.Enabled = false;
					Button_ErrGet.Enabled = false;
					Button_ErrClear.Enabled = false;
					HSB_BaudMode.Enabled = false;
					HSB_WriteMode.Enabled = false;
					HSB_OverCurDet.Enabled = false;
					HSB_AutoStart.Enabled = false;
					HSB_CmdContinuous.Enabled = false;
					Text_Acc.Enabled = false;
					// Clearing Text_Acc and Text_Dec fires their TextChanged handlers, which
					// return at once on empty text.
					Text_Acc.Text = "";
					Text_Dec.Enabled = false;
					Text_Dec.Text = "";
					Text_Amount.Enabled = false;
					Text_Amount.Text = "";
					HSB_Velocity.Enabled = false;
					Button_NormalStop.Enabled = false;
					Button_FastBrake.Enabled = false;
					Button_CoastStop.Enabled = false;
					CH_VCA.Enabled = false;
					CH_VCA.Checked = false;
					CH_VCB.Enabled = false;
					CH_VCB.Checked = false;
					CH_VCAB.Enabled = false;
					CH_VCAB.Checked = false;
					CBox_ControlMode.SelectedIndex = -1;
					Text_PresentT.Text = "";
					Text_PresentV.Text = "";
					Text_HardWare.Text = "";
					Text_SoftWare.Text = "";
					Text_LimitedT.Text = "";
					Text_UnderV.Text = "";
					Text_OverV.Text = "";
					CBox_LimitedIA.SelectedIndex = -1;
					Text_TimeoutIA.Text = "";
					CBox_LimitedIB.SelectedIndex = -1;
					Text_TimeoutIB.Text = "";
					CBox_LimitedIAB.SelectedIndex = -1;
					Text_TimeoutIAB.Text = "";
				}
			}
		}

		/// <summary>
		/// Text that fails the regex or falls outside IdMin..IdMax is replaced by Parameter.ID.
		/// Valid text is not copied to Parameter.ID; the packet builders read Text_ID directly.
		/// </summary>
		private void Text_ID_TextChanged(object sender, System.EventArgs e) {
			if (!regex.IsMatch(Text_ID.Text)) {
				Text_ID.Text = Convert.ToString(Parameter.ID);
			} else {
				if (Convert.ToInt16(Text_ID.Text) < IdMin || Convert.ToInt16(Text_ID.Text) > IdMax) {
					Text_ID.Text = Convert.ToString(Parameter.ID);
				}
			}
		}

		/// <summary>
		/// The regex is tested on "0"+text, so an empty box passes and stays empty. Only the upper
		/// bound TMP_MAX is checked, and valid text is not stored into Parameter.LimitedT here.
		/// </summary>
		private void Text_LimitedT_TextChanged(object sender, System.EventArgs e) {
			if (!regex.IsMatch("0" + Text_LimitedT.Text)) {
				Text_LimitedT.Text = Convert.ToString(Parameter.LimitedT);
			} else {
				if (Convert.ToInt16("0" + Text_LimitedT.Text) > TMP_MAX) {
					Text_LimitedT.Text = Convert.ToString(Parameter.LimitedT);
				}
			}
		}

		/// <summary>
		/// Same pattern for the under-voltage box, checked against VOLTAGE_MAX and reset to
		/// LimitedLV.
		/// </summary>
		private void Text_UnderV_TextChanged(object sender, System.EventArgs e) {
			if (!regex.IsMatch("0" + Text_UnderV.Text)) {
				Text_UnderV.Text = Convert.ToString(Parameter.LimitedLV);
			} else {
				if (Convert.ToInt16("0" + Text_UnderV.Text) > VOLTAGE_MAX) {
					Text_UnderV.Text = Convert.ToString(Parameter.LimitedLV);
				}
			}
		}

		/// <summary>
		/// Same pattern for the over-voltage box, reset to LimitedHV.
		/// </summary>
		private void Text_OverV_TextChanged(object sender, System.EventArgs e) {
			if (!regex.IsMatch("0" + Text_OverV.Text)) {
				Text_OverV.Text = Convert.ToString(Parameter.LimitedHV);
			} else {
				if (Convert.ToInt16("0" + Text_OverV.Text) > VOLTAGE_MAX) {
					Text_OverV.Text = Convert.ToString(Parameter.LimitedHV);
				}
			}
		}

		/// <summary>
		/// The three timeout boxes use this pattern against TIMEOUT_MAX, each reset to its own
		/// channel's stored timeout.
		/// </summary>
		private void Text_TimeoutIA_TextChanged(object sender, System.EventArgs e) {
			if (!regex.IsMatch("0" + Text_TimeoutIA.Text)) {
				Text_TimeoutIA.Text = Convert.ToString(Parameter.TimeoutOCA);
			} else {
				if (Convert.ToInt16("0" + Text_TimeoutIA.Text) > TIMEOUT_MAX) {
					Text_TimeoutIA.Text = Convert.ToString(Parameter.TimeoutOCA);
				}
			}
		}

		private void Text_TimeoutIB_TextChanged(object sender, System.EventArgs e) {
			if (!regex.IsMatch("0" + Text_TimeoutIB.Text)) {
				Text_TimeoutIB.Text = Convert.ToString(Parameter.TimeoutOCB);
			} else {
				if (Convert.ToInt16("0" + Text_TimeoutIB.Text) > TIMEOUT_MAX) {
					Text_TimeoutIB.Text = Convert.ToString(Parameter.TimeoutOCB);
				}
			}
		}

		private void Text_TimeoutIAB_TextChanged(object sender, System.EventArgs e) {
			if (!regex.IsMatch("0" + Text_TimeoutIAB.Text)) {
				Text_TimeoutIAB.Text = Convert.ToString(Parameter.TimeoutOCAB);
			} else {
				if (Convert.ToInt16("0" + Text_TimeoutIAB.Text) > TIMEOUT_MAX) {
					Text_TimeoutIAB.Text = Convert.ToString(Parameter.TimeoutOCAB);
				}
			}
		}
		/// <summary>
		/// Designer components are released only when called with disposing true; the base form
		/// then releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
