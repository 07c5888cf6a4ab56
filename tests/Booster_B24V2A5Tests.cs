/*
 * Tests run each check against both the Chinese and the English Booster-B24V2A5 window, because
 * every xUnit theory is fed by Windows. They drive the window through Bench and then check two
 * things: the text the window shows, and the frames and registers that b.Board ends up with.
 * Connected opens a window, runs an optional setup and connects, then clears the frame log so each
 * test sees only its own frames. Sends waits for frames that the board leaves unanswered, Got
 * filters the log by leading bytes, and M picks the expected message for the window's language.
 * b.Board.Registers is one live array: writes made before Connect change what the window reads,
 * and reads made after a click show what the window wrote.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZenvoVel.Tests
{
    // B1-B14: the Booster-B24V2A5 windows (CN and EN) on the board stand-in.
    public class Booster_B24V2A5Tests
    {
        /// <summary>
        /// Each row holds one window type, so every theory below runs once for the CN window and
        /// once for the EN window.
        /// </summary>
        public static IEnumerable<object[]> Windows =>
            new[] { new object[] { typeof(Booster_B24V2A5_CN) }, new object[] { typeof(Booster_B24V2A5_EN) } };

        /// <summary>
        /// The English text comes first here. The result is en only for the EN window and cn for
        /// every other type.
        /// </summary>
        static string M(Bench b, string en, string cn) => b.Form is Booster_B24V2A5_EN ? en : cn;
        /// <summary>
        /// The two windows name this button differently, so the name is picked by whichever control
        /// the window actually has. This lets one test body serve both windows.
        /// </summary>
        static string Perform(Bench b) => b.Has("Button_Perform") ? "Button_Perform" : "Button_Action";
        /// <summary>
        /// The same name lookup as Perform: Button_FastBrake is used if present, otherwise
        /// Button_FastBreak.
        /// </summary>
        static string Brake(Bench b) => b.Has("Button_FastBrake") ? "Button_FastBrake" : "Button_FastBreak";

        /// <summary>
        /// The protected OnXxx method is called through reflection because it cannot be reached
        /// from outside Control. DoEvents then runs whatever the handler posted, so the next
        /// assertion sees its effects. A misspelled method name makes GetMethod return null, and
        /// the Invoke then throws.
        /// </summary>
        static void Raise(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
            Application.DoEvents();
        }

        /// <summary>
        /// Typing alone sends nothing; the Return key in Text_Amount starts the drive write. That
        /// write gets no reply, so the key press is wrapped in Sends.
        /// </summary>
        static void Enter(Bench b, string amount)
        {
            b.Type("Text_Amount", amount);
            Sends(b, () => Raise(b.C<TextBox>("Text_Amount"), "OnKeyDown", new KeyEventArgs(Keys.Return)));
        }

        // Runs a step that sends a frame the board does not answer, and waits until the stand-in has it.
        static void Sends(Bench b, Action step)
        {
            // The frame count is taken before the step, and the loop ends as soon as the count
            // changes. If the step sends nothing, as with a refused amount, the loop runs the full
            // 100 rounds of Pump(10) and then returns without failing. The closing Pump(20) lets
            // the window finish the work it does after the send.
            int n = b.Board.Frames().Count;
            step();
            for (int i = 0; i < 100 && b.Board.Frames().Count == n; i++) Bench.Pump(10);
            Bench.Pump(20);
        }

        // The frames the stand-in received that begin with these bytes (address, length, payload..).
        static List<byte[]> Got(Bench b, params byte[] head) =>
            b.Board.Frames().Where(f => f.Length >= head.Length && head.SequenceEqual(f.Take(head.Length))).ToList();

        /// <summary>
        /// The log is cleared first, so frames checked after this call come only from this connect.
        /// If the connect fails, the test stops at the message assertion.
        /// </summary>
        static void Connect(Bench b)
        {
            b.Board.Clear();
            b.Click("Button_Connect");
            Assert.Equal(M(b, "Connect successfully", "连接成功"), b.Text("Messages"));
        }

        // Opens the window on the stand-in, runs `setup` (e.g. to change its registers) and connects.
        static Bench Connected(Type window, Action<Bench> setup = null)
        {
            // setup runs before Connect, so register values set there are the ones the window
            // reads. If setup or the connect throws, the Bench is disposed before the exception
            // goes on, and no open window or port is carried into the next test. The log is
            // cleared once more so the caller starts from an empty frame list.
            var b = new Bench(window, "booster-b24v2a5");
            try
            {
                setup?.Invoke(b);
                Connect(b);
                b.Board.Clear();
                return b;
            }
            catch { b.Dispose(); throw; }
        }

        /// <summary>
        /// This test covers the rate box and the port list without connecting. A bad entry falls
        /// back to 115200. A rate below the lowest one leaves the port as it was, and Connect then
        /// refuses. Clicking the list closes the port, and choosing the port again reopens it at
        /// the last good rate.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B1_PortListAndBaudRate(Type w)
        {
            using (var b = new Bench(w, "booster-b24v2a5"))
            {
                // The window's own serial port is read through b.Field, so its BaudRate and IsOpen
                // can be compared with the box.
                var com = (SerialPort)b.Field("com");
                var ports = b.C<ComboBox>("CBox_SerialPort");
                Assert.Contains(Bench.Port, ports.Items.Cast<string>());
                Assert.True(com.IsOpen);
                Assert.True(b.C<Button>("Button_Connect").Enabled);
                b.Type("Text_BaudRate", "9600");
                Assert.Equal(9600, com.BaudRate);
                Assert.Equal(148, b.Field("ReadDelay"));
                b.Type("Text_BaudRate", "x");                   // not a number: back to the default rate
                Assert.Equal("115200", b.Text("Text_BaudRate"));
                Assert.Equal(115200, com.BaudRate);
                // 300 is refused, so the port keeps the 115200 set just before.
                b.Type("Text_BaudRate", "300");                 // under the lowest rate: port kept, connect refused
                Assert.Equal(115200, com.BaudRate);
                b.Click("Button_Connect");
                Assert.Equal(M(b, "Please check the baud-rate", "请检查波特率"), b.Text("Messages"));
                // The log is still empty, which shows the refusal happened before any frame was
                // built.
                Assert.Empty(b.Board.Frames());
                b.Type("Text_BaudRate", "57600");
                Assert.Equal(108, b.Field("ReadDelay"));
                Raise(ports, "OnClick", EventArgs.Empty);      // clicking the list closes the port
                Assert.False(com.IsOpen);
                Assert.False(b.C<Button>("Button_Connect").Enabled);
                // Choosing the port again reopens it at 57600, the rate typed before the close.
                // The typed rate therefore survives the close.
                ports.SelectedIndex = ports.Items.IndexOf(Bench.Port);
                Assert.True(com.IsOpen);
                Assert.Equal(57600, com.BaudRate);
                Assert.True(b.C<Button>("Button_Connect").Enabled);
            }
        }

        /// <summary>
        /// A connect sends one restart frame and then one read covering 32 registers, and fills
        /// every field from the reply. A second connect after the registers change shows the window
        /// re-reading them rather than keeping earlier values.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B2_ConnectReadsAllRegisters(Type w)
        {
            using (var b = new Bench(w, "booster-b24v2a5"))
            {
                Connect(b);
                // The expected first byte fits twice the address for writes and twice plus one for
                // reads. For address 1 that gives 0x02 for the restart and 0x03 for the read.
                // Address 0 gives 0x00 and 0x01 (B2_ConnectAtAddressZeroAsksFirst), and address 9
                // gives 0x12 (B8).
                Assert.Single(Got(b, 0x02, 0x02, 0x7B));               // restart
                Assert.Single(Got(b, 0x03, 0x03, 0x00, 0x20));          // read registers 0..31
                Assert.Equal("V10", b.Text("Text_HardWare"));
                Assert.Equal("80", b.Text("Text_LimitedT"));
                Assert.Equal("24.0", b.Text("Text_PresentV"));
                Assert.Equal(1, b.C<ComboBox>("CBox_LimitedIA").SelectedIndex);
                Assert.True(b.C<RadioButton>("CH_VCA").Enabled);
                Assert.False(b.C<RadioButton>("CH_VCAB").Enabled);
                Assert.True(b.C<Button>("Button_Send").Enabled);

                // r is the same array the board answers from, so these changes reach the window on
                // the next Connect. The expected results are: 0x21 in register 5 gives "V21"; 123
                // in register 16 gives "24.6", which fits register/5; 100 in register 17 selects
                // index 2 of CBox_LimitedIA; and mode 3 in register 9 checks CH_VCAB and shows
                // register 29 in Text_Acc.
                byte[] r = b.Board.Registers;
                r[5] = 0x21; r[9] = 3; r[12] = 70; r[16] = 123; r[17] = 100; r[29] = 33;
                Connect(b);
                Assert.Equal("V21", b.Text("Text_SoftWare"));
                Assert.Equal("70", b.Text("Text_LimitedT"));
                Assert.Equal("24.6", b.Text("Text_PresentV"));
                Assert.Equal(2, b.C<ComboBox>("CBox_LimitedIA").SelectedIndex);
                Assert.Equal(3, b.C<ComboBox>("CBox_ControlMode").SelectedIndex);
                Assert.True(b.C<RadioButton>("CH_VCAB").Checked);
                Assert.Equal("33", b.Text("Text_Acc"));
            }
        }

        /// <summary>
        /// Address 0 makes Connect ask first, and the answer is set with Bench.Answer before each
        /// click. On Cancel nothing is sent and Send stays disabled. On OK the restart goes out at
        /// address 0 and the read at 0x01. Text_ID then shows 1, the address held in register 7.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B2_ConnectAtAddressZeroAsksFirst(Type w)
        {
            using (var b = new Bench(w, "booster-b24v2a5"))
            {
                b.Type("Text_ID", "0");
                Bench.Answer("Button_Cancel");
                b.Click("Button_Connect");
                Assert.Empty(b.Board.Frames());
                Assert.False(b.C<Button>("Button_Send").Enabled);
                Bench.Answer("Button_OK");
                b.Click("Button_Connect");
                Assert.Single(Got(b, 0x00, 0x02, 0x7B));
                Assert.Single(Got(b, 0x01, 0x03, 0x00, 0x20));
                Assert.Equal(M(b, "Connect successfully", "连接成功"), b.Text("Messages"));
                Assert.Equal("1", b.Text("Text_ID"));
            }
        }

        /// <summary>
        /// Send writes registers 8 to 31 in a single frame. The frame is 28 bytes long: address,
        /// length 26, and 26 more bytes, starting at register 8. In the checked slice 12..21 the
        /// values come out as follows. LimitedT is 65. UnderV and OverV are 40 and 120. LimitedIA
        /// index 0 gives 25, and LimitedIB index 2 gives 100. Registers 18 and 20 hold the IA
        /// timeout 20 and the typed IB timeout 7, and register 21 holds Acc 44. Register 9 takes
        /// control mode 8.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B3_SendWritesRegisters8To31(Type w)
        {
            using (var b = Connected(w))
            {
                b.Type("Text_LimitedT", "65");
                b.Type("Text_UnderV", "40");
                b.Type("Text_OverV", "120");
                b.C<ComboBox>("CBox_LimitedIA").SelectedIndex = 0;
                b.C<ComboBox>("CBox_LimitedIB").SelectedIndex = 2;
                b.Type("Text_TimeoutIB", "7");
                b.C<ComboBox>("CBox_ControlMode").SelectedIndex = 8;
                b.C<RadioButton>("CH_VCA").PerformClick();
                b.Type("Text_Acc", "44");
                b.Click("Button_Send");
                Assert.Equal(M(b, "Send successfully", "发送成功"), b.Text("Messages"));
                byte[] f = Got(b, 0x02, 26, 8).Single();
                Assert.Equal(28, f.Length);
                byte[] r = b.Board.Registers;
                Assert.Equal(new byte[] { 65, 0, 40, 120, 0, 25, 20, 100, 7, 44 }, r.Skip(12).Take(10).ToArray());
                Assert.Equal(8, r[9]);
                b.Type("Text_LimitedT", "");                   // an empty limit is sent as 0
                b.Click("Button_Send");
                Assert.Equal(0, b.Board.Registers[12]);
            }
            // A register 17 value of 30 matches no list entry, so CBox_LimitedIA stays unselected
            // and Send writes 0 in its place.
            using (var b = Connected(w, c => c.Board.Registers[17] = 30))   // a limit the list lacks: nothing selected
            {
                b.Click("Button_Send");
                Assert.Equal(M(b, "Send successfully", "发送成功"), b.Text("Messages"));
                Assert.Equal(0, b.Board.Registers[17]);
            }
        }

        /// <summary>
        /// The factory frame, 0x7D after address and length, gets no reply, hence Sends. The board
        /// returns registers 12, 17 and 29 to 80, 50 and 10. The window then drops the link:
        /// Connect and Send are disabled, the fields are emptied and the port selection is cleared,
        /// so the port must be chosen again before the next connect.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B4_FactoryResetRestoresTheBoard(Type w)
        {
            using (var b = Connected(w, x => { x.Board.Registers[12] = 60; x.Board.Registers[17] = 100; x.Board.Registers[29] = 99; }))
            {
                Sends(b, () => b.Click("Button_Factory"));
                Assert.Equal(M(b, "Restore factory settings successfully", "还原出厂设置成功"), b.Text("Messages"));
                Assert.Single(Got(b, 0x02, 0x02, 0x7D));
                Assert.Equal(new byte[] { 80, 50, 10 }, new[] { b.Board.Registers[12], b.Board.Registers[17], b.Board.Registers[29] });
                Assert.False(b.C<Button>("Button_Connect").Enabled);
                Assert.False(b.C<Button>("Button_Send").Enabled);
                Assert.Equal("", b.Text("Text_LimitedT"));
                Assert.Equal(-1, b.C<ComboBox>("CBox_SerialPort").SelectedIndex);
            }
        }

        /// <summary>
        /// The board's register 7 and Text_ID both become 3 before the connect, so every frame goes
        /// to address 3 and the save frame starts with 0x06. After saving, the save button is
        /// disabled and the fields are emptied.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B5_SaveToEeprom(Type w)
        {
            using (var b = Connected(w, x => { x.Board.Registers[7] = 3; x.Type("Text_ID", "3"); }))
            {
                Sends(b, () => b.Click("Button_EEPSAV"));
                Assert.Equal(M(b, "Update EEPROM successfully", "更新EEPROM成功"), b.Text("Messages"));
                Assert.Single(Got(b, 0x06, 0x02, 0x7C));
                Assert.False(b.C<Button>("Button_EEPSAV").Enabled);
                Assert.Equal("", b.Text("Text_UnderV"));
            }
        }

        /// <summary>
        /// Setting HSB_WriteMode to 20 switches the board to deferred writes. Each Send then leaves
        /// register 12 unchanged until Perform sends 0x77 at address 0, which enables Perform only
        /// between a Send and its Perform. Two rounds show that Perform comes back on after every
        /// Send and that each round logs one perform frame.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B6_PerformTheDeferredWrites(Type w)
        {
            using (var b = Connected(w))
            {
                b.C<HScrollBar>("HSB_WriteMode").Value = 20;
                Assert.True(b.Board.Deferred);
                foreach (byte t in new byte[] { 66, 45 })
                {
                    // before is read on every round. For the second round it therefore holds 66,
                    // the value the first Perform applied.
                    byte before = b.Board.Registers[12];
                    b.Type("Text_LimitedT", t.ToString());
                    b.Click("Button_Send");
                    Assert.Equal(M(b, "Send successfully", "发送成功"), b.Text("Messages"));
                    Assert.Equal(before, b.Board.Registers[12]);     // held until perform
                    Assert.True(b.C<Button>(Perform(b)).Enabled);
                    b.Click(Perform(b));
                    Assert.Equal(M(b, "Perform the previous Non-Real-Time-Write instruction packet successfully", "执行之前的非即时写操作成功"), b.Text("Messages"));
                    Assert.Equal(t, b.Board.Registers[12]);
                    Assert.False(b.C<Button>(Perform(b)).Enabled);
                }
                Assert.Equal(2, Got(b, 0x00, 0x02, 0x77).Count);
            }
        }

        /// <summary>
        /// Address 0 is refused before any question is asked. Cancel sends nothing and leaves
        /// register 7 at 1. On OK the new address is written to register 7 with a frame to address
        /// 0, and an EEPROM save also goes to address 0. The second round still reaches the board
        /// even though it now sits at 5, because both frames use address 0. 126 is the top address,
        /// and 127 is refused in B13.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B7_SetIdAsksThenWritesRegister7(Type w)
        {
            using (var b = Connected(w))
            {
                string fail = M(b, "Failure to set the device's address", "设置地址失败");
                string ok = M(b, "Set the device's address successfully", "设置地址成功");
                b.Type("Text_ID", "0");                          // address 0 cannot be set
                b.Click("Button_SetID");
                Assert.Equal(fail, b.Text("Messages"));
                b.Type("Text_ID", "5");
                Bench.Answer("Button_Cancel");
                b.Click("Button_SetID");
                Assert.Empty(b.Board.Frames());
                Assert.Equal(1, b.Board.Registers[7]);
                foreach (byte id in new byte[] { 5, 126 })
                {
                    b.Type("Text_ID", id.ToString());
                    Bench.Answer("Button_OK");
                    b.Click("Button_SetID");
                    Assert.Equal(ok, b.Text("Messages"));
                    Assert.Equal(id, b.Board.Registers[7]);
                    Assert.Single(Got(b, 0x00, 0x03, 0x07, id));
                }
                Assert.Equal(2, Got(b, 0x00, 0x02, 0x7C).Count);  // each followed by an EEPROM save at address 0
            }
        }

        /// <summary>
        /// Each switch is a scroll bar, and its position maps to one register with its own sense.
        /// OverCurDet at 25 snaps to 20 and writes 0, while 3 writes 1. AutoStart at 0 writes 1 to
        /// register 10, and 20 writes 0. CmdContinuous at 20 writes 1 to register 8. BaudMode at 20
        /// writes 1 to register 0 and then disables itself.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B8_SwitchesReachTheirRegisters(Type w)
        {
            using (var b = Connected(w))
            {
                byte[] r = b.Board.Registers;
                b.C<HScrollBar>("HSB_OverCurDet").Value = 25;
                Assert.Equal("20", b.Text("Text_OverCurDet"));
                Assert.Equal(0, r[11]);
                Assert.Equal(M(b, "Disable the over-current protection successfully", "失能过流保护功能成功"), b.Text("Messages"));
                b.C<HScrollBar>("HSB_OverCurDet").Value = 3;
                Assert.Equal(1, r[11]);
                b.C<HScrollBar>("HSB_AutoStart").Value = 0;
                Assert.Equal(1, r[10]);
                b.C<HScrollBar>("HSB_AutoStart").Value = 20;
                Assert.Equal(0, r[10]);
                b.C<HScrollBar>("HSB_CmdContinuous").Value = 20;
                Assert.Equal(1, r[8]);
                Assert.Equal(M(b, "Enable the Command-Discontinued mode successfully", "使能指令间断模式成功"), b.Text("Messages"));
                b.C<HScrollBar>("HSB_CmdContinuous").Value = 0;
                Assert.Equal(0, r[8]);
                b.C<HScrollBar>("HSB_WriteMode").Value = 20;
                Assert.True(b.Board.Deferred);
                b.C<HScrollBar>("HSB_WriteMode").Value = 0;
                Assert.False(b.Board.Deferred);
                Assert.Equal(M(b, "Enable the Real-Time-Write mode successfully", "使能即时写模式成功"), b.Text("Messages"));
                b.C<HScrollBar>("HSB_BaudMode").Value = 20;
                Assert.Equal(1, r[0]);
                Assert.False(b.C<HScrollBar>("HSB_BaudMode").Enabled);
                Assert.Equal(M(b, "Set the baud-rate mode successfully", "设置波特率模式成功"), b.Text("Messages"));
                b.Type("Text_ID", "9");                          // no board at 9: no read-back, so failure after three tries
                b.C<HScrollBar>("HSB_OverCurDet").Value = 20;
                Assert.Equal(M(b, "Failure to disable the over-current protection", "失能过流保护功能失败"), b.Text("Messages"));
                Assert.Equal(1, r[11]);
                // Each of the three tries is a write of 0 to register 11 at address 9 (0x12). None
                // of them changes r[11], which still holds 1.
                Assert.Equal(3, Got(b, 0x12, 0x03, 11, 0).Count);
                // A refused auto restart goes back without writing the opposite value (the board answers after 3 s).
                using (new System.Threading.Timer(_ => r[7] = 9, null, 3000, System.Threading.Timeout.Infinite))
                    b.C<HScrollBar>("HSB_AutoStart").Value = 0;
                // After the failed enable, the slider returns to 20. Got finds no write of 0 to
                // register 10 at address 9, so the old value is not re-sent.
                Assert.Equal(M(b, "Failure to enable the auto-start mode", "使能自动重启模式失败"), b.Text("Messages"));
                Assert.Equal(20, b.C<HScrollBar>("HSB_AutoStart").Value);
                Assert.Empty(Got(b, 0x12, 0x03, 10, 0));
            }
        }

        /// <summary>
        /// ErrGet reads the fault word together with the present temperature and voltage. Clear is
        /// enabled only while a fault is shown. The expected message pairs Faults 0x20 with
        /// out-of-control and lists over-voltage and both over-temperature entries for register 16
        /// at 140 (shown as 28.0) and register 13 at 90. After ErrClear the board's fault word is 0
        /// and Clear is disabled again.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B9_B10_FaultWordShowsAndClears(Type w)
        {
            using (var b = Connected(w))
            {
                b.Click("Button_ErrGet");                        // no fault: nothing to clear
                Assert.False(b.C<Button>("Button_ErrClear").Enabled);
                Assert.Equal("24.0", b.Text("Text_PresentV"));
                b.Board.Registers[13] = 90;
                b.Board.Registers[16] = 140;
                b.Board.Faults = 0x20;
                b.Click("Button_ErrGet");
                Assert.Equal(M(b, "Error sources: over-voltage + over-temperature(heat-sinking) + over-temperature(cut off) + out-of-control",
                    "故障源：过压 + 过温(散热) + 过温(保护) + 指令丢失"), b.Text("Messages"));
                Assert.Equal("90", b.Text("Text_PresentT"));
                Assert.Equal("28.0", b.Text("Text_PresentV"));
                b.Click("Button_ErrClear");
                Assert.Equal(M(b, "Clear the error-word successfully", "清零故障字成功"), b.Text("Messages"));
                Assert.Equal(0, b.Board.Faults);
                Assert.False(b.C<Button>("Button_ErrClear").Enabled);
            }
        }

        /// <summary>
        /// Picking channel A fills Acc from the board, which gives 10. Return in Text_Amount writes
        /// registers 21..26: acc 30, dec 40, the two 10s, speed 200 in register 25, and register 26
        /// left at 125. The value 253 lies past the coast code 252, so it is refused, the box goes
        /// back to 200 and nothing is sent.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B11_DriveBySliderAndTypedAmount(Type w)
        {
            using (var b = Connected(w))
            {
                byte[] r = b.Board.Registers;
                b.C<RadioButton>("CH_VCA").PerformClick();
                Assert.Equal("10", b.Text("Text_Acc"));
                b.Type("Text_Acc", "30");
                b.Type("Text_Dec", "0");                         // under the lowest: back to the stored value
                Assert.Equal("10", b.Text("Text_Dec"));
                b.Type("Text_Dec", "40");
                Enter(b, "200");
                Assert.Equal(new byte[] { 30, 40, 10, 10, 200, 125 }, r.Skip(21).Take(6).ToArray());
                b.Board.Clear();
                Enter(b, "253");                                 // past the coast code: refused
                Assert.Equal("200", b.Text("Text_Amount"));
                Assert.Empty(b.Board.Frames());

                // Slider (it sends while it has focus); in centred mode the sketch slows toward the stop value.
                var hsb = b.C<HScrollBar>("HSB_Velocity");
                // The slider only sends while it has focus. Activating the form and raising
                // OnMouseEnter gives it focus, and the next assertion checks that.
                b.Form.Activate();
                Raise(hsb, "OnMouseEnter", EventArgs.Empty);
                Assert.True(hsb.Focused);
                var interval = new List<int>();
                // Each slider value lands in register 25 and in the amount box. FlashIntervalA is
                // recorded at each step, so the sketch speed can be compared across the values.
                foreach (int v in new[] { 20, 100, 230, 150 })
                {
                    Sends(b, () => hsb.Value = v);
                    Assert.Equal(v, r[25]);
                    Assert.Equal(v.ToString(), b.Text("Text_Amount"));
                    interval.Add((int)b.Field("FlashIntervalA"));
                }
                // The interval grows from 20 to 100 and from 230 to 150. In both cases it grows as
                // the value moves toward 125, from below and from above.
                Assert.True(interval[0] < interval[1] && interval[2] < interval[3]);
                Raise(hsb, "OnMouseLeave", EventArgs.Empty);
                hsb.Value = 50;                                  // without focus nothing is sent
                Assert.Equal(150, r[25]);

                r[9] = 1;                                        // AB channel mode
                // Reconnecting after register 9 changes makes the window pick the AB channel. An
                // entered amount then goes to registers 29..31 in one frame whose start register
                // is 0x1D (29), with length 5.
                Connect(b);
                Assert.True(b.C<RadioButton>("CH_VCAB").Checked);
                b.Type("Text_Acc", "15");
                Enter(b, "80");
                Assert.Equal(new byte[] { 15, 10, 80 }, r.Skip(29).Take(3).ToArray());
                Assert.Single(Got(b, 0x02, 0x05, 0x1D));
            }
        }

        /// <summary>
        /// In the default mode, channel B's normal stop writes 125 to register 26, fast brake
        /// writes 251, and coast writes 252 to both 25 and 26. With register 9 set to 3, the AB
        /// stop writes 0 to register 31 and also moves the velocity slider to 0. Every click is
        /// wrapped in Sends because these frames get no reply.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B12_NormalStopFastBrakeCoastStop(Type w)
        {
            using (var b = Connected(w))
            {
                byte[] r = b.Board.Registers;
                b.C<RadioButton>("CH_VCB").PerformClick();
                Enter(b, "90");
                Sends(b, () => b.Click("Button_NormalStop"));
                Assert.Equal(125, r[26]);
                Assert.Equal("125", b.Text("Text_Amount"));
                Sends(b, () => b.Click(Brake(b)));
                Assert.Equal(251, r[26]);
                Assert.Equal("251", b.Text("Text_Amount"));
                Sends(b, () => b.Click("Button_CoastStop"));
                Assert.Equal(new byte[] { 252, 252 }, r.Skip(25).Take(2).ToArray());

                r[9] = 3;                                        // AB mode whose stop is 0
                Connect(b);
                Enter(b, "90");
                Sends(b, () => b.Click("Button_NormalStop"));
                Assert.Equal(0, r[31]);
                Assert.Equal(0, b.C<HScrollBar>("HSB_Velocity").Value);
                Sends(b, () => b.Click(Brake(b)));
                Assert.Equal(251, r[31]);
            }
        }

        /// <summary>
        /// Each tuple gives a box, what is typed, and what the box must show afterwards. A value
        /// above the box's limit, or one that is not a whole number, is replaced, while an empty
        /// LimitedT is kept. The limits in these cases are ID 126, LimitedT 100, UnderV 130 and the
        /// timeouts 250. Checking input never sends a frame.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B13_LimitBoxesCheckInput(Type w)
        {
            using (var b = Connected(w))
            {
                var cases = new[]
                {
                    ("Text_ID", "127", "1"), ("Text_ID", "x", "1"), ("Text_ID", "1.5", "1"), ("Text_ID", "126", "126"),
                    ("Text_LimitedT", "101", "80"), ("Text_LimitedT", "100", "100"), ("Text_LimitedT", "", ""),
                    ("Text_UnderV", "131", "50"), ("Text_UnderV", "130", "130"),
                    ("Text_OverV", "200", "130"), ("Text_OverV", "a", "130"),
                    ("Text_TimeoutIA", "251", "20"), ("Text_TimeoutIB", "300", "20"), ("Text_TimeoutIAB", "250", "250"),
                };
                // Cases for the same box run in order, so a refused entry shows whatever that box
                // held before. For example, "a" in Text_OverV shows 130, the value left there by
                // the refused 200.
                foreach (var (box, typed, shown) in cases)
                {
                    b.Type(box, typed);
                    Assert.Equal(shown, b.Text(box));
                }
                Assert.Empty(b.Board.Frames());
            }
        }

        /// <summary>
        /// Hovering over the banner or a label puts help text in Messages. While channel A runs,
        /// the sketch timer ticks, and normal stop resets its counter to 0. Minimize and restore
        /// then run, followed by a drag. Return disposes the window, leaves a HomeForm open and
        /// closes the port.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B14_WindowHelpAndSketch(Type w)
        {
            using (var b = Connected(w))
            {
                Raise(b.C<Label>("Banner"), "OnMouseHover", EventArgs.Empty);
                Assert.Contains("Booster-B24V2A5", b.Text("Messages"));
                Raise(b.C<Label>("Back_TimeoutIB"), "OnMouseHover", EventArgs.Empty);
                Assert.Contains(M(b, "'LimitedIB'", "“限制电流B”"), b.Text("Messages"));
                Assert.Equal(M(b, "User Register Address: 0x14", "用户寄存器地址：0x14"), b.Text("RegAddress"));

                b.C<RadioButton>("CH_VCA").PerformClick();
                Enter(b, "200");                                 // the sketch turns while A runs
                // The pause lets Timer_FlashA tick, which makes FlashCountA non-zero.
                Bench.Pump(400);
                Assert.NotEqual(0, (ushort)b.Field("FlashCountA"));
                Assert.Equal(90, ((Timer)b.Field("Timer_FlashA")).Interval);   // 290 - 200
                Sends(b, () => b.Click("Button_NormalStop"));
                Bench.Pump(200);
                Assert.Equal(0, (ushort)b.Field("FlashCountA"));

                b.Click("Button_Minimize");
                Bench.Pump(300);
                Assert.Equal(FormWindowState.Minimized, b.Form.WindowState);
                b.Form.WindowState = FormWindowState.Normal;
                Bench.Pump(300);
                Bench.Drag(b.Form);
                b.Click("Button_Return");
                Assert.True(b.Form.IsDisposed);
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is HomeForm);
                Assert.False(((SerialPort)b.Field("com")).IsOpen);
            }
            // A fresh window is used so the device-change path runs without a connection. The list
            // is clicked first, which, as in B1, closes the port.
            using (var b = new Bench(w, "booster-b24v2a5"))
            {
                Raise(b.C<ComboBox>("CBox_SerialPort"), "OnClick", EventArgs.Empty);
                // 0x219 is the Windows WM_DEVICECHANGE message and 0x8004 is
                // DBT_DEVICEREMOVECOMPLETE. WndProc is protected, so it is invoked by reflection.
                // The window responds by emptying the port list and asking for the cable to be
                // checked.
                var m = Message.Create(b.Form.Handle, 0x219, (IntPtr)0x8004, IntPtr.Zero);   // the adapter is unplugged
                b.Form.GetType().GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(b.Form, new object[] { m });
                Assert.Empty(b.C<ComboBox>("CBox_SerialPort").Items);
                Assert.Equal(M(b, "Please check cable connections", "请确认通讯线缆是否可靠连接"), b.Text("Messages"));
                b.Click("Button_Close");
                Assert.True(b.Form.IsDisposed);
            }
        }
    }
}
