/*
 * Tests run the same B1-B14 checks on the Chinese and English Booster-B36V2A5 windows. Some of
 * them also run once per control mode through Modes, which pairs each window with mode 0 and with
 * mode 3. Open creates the window, lets a test change b.Board.Registers before connecting, and
 * clears the frame log. It does not check the connect result, so one test can assert a connect
 * failure. Got polls the log for a hex prefix such as "02 02 7C". Sent, Press, Slide and Enter
 * wait for frames the board does not answer. N and Says choose the expected text by language, and
 * this time the Chinese text comes first.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenvoVel.Stubs;

namespace ZenvoVel.Tests
{
    // B1-B14 on the Booster-B36V2A5 windows (CN and EN) against the board stand-in "booster-b36v2a5".
    public class Booster_B36V2A5Tests
    {
        /// <summary>
        /// Each theory that uses Windows runs twice, once for the CN window and once for the EN
        /// window.
        /// </summary>
        public static TheoryData<Type> Windows => new TheoryData<Type> { typeof(Booster_B36V2A5_CN), typeof(Booster_B36V2A5_EN) };
        /// <summary>
        /// The four rows cover each window in mode 0 and in mode 3. B11 treats an odd mode as the
        /// AB channel, so mode 3 takes the AB path and mode 0 the A/B path.
        /// </summary>
        public static TheoryData<Type, int> Modes => new TheoryData<Type, int>
            { { typeof(Booster_B36V2A5_CN), 0 }, { typeof(Booster_B36V2A5_EN), 0 }, { typeof(Booster_B36V2A5_CN), 3 }, { typeof(Booster_B36V2A5_EN), 3 } };

        // The window on its port; `set` changes the stand-in's registers, then Connect reads them.
        static Bench Open(Type w, Action<byte[]> set = null, bool connect = true)
        {
            // set runs before the click, so it decides the register values the connect reads. When
            // connect is false no frames are sent, and the Clear still leaves the log empty for
            // the test.
            var b = new Bench(w, "booster-b36v2a5");
            set?.Invoke(b.Board.Registers);
            if (connect) b.Click("Button_Connect");
            b.Board.Clear();
            return b;
        }

        static bool Cn(Bench b) => b.Form is Booster_B36V2A5_CN;
        /// <summary>
        /// The Chinese text comes first here, the opposite order to M in the B24 tests.
        /// </summary>
        static string N(Bench b, string cn, string en) => Cn(b) ? cn : en;
        static void Says(Bench b, string cn, string en) => Assert.Equal(N(b, cn, en), b.Text("Messages"));
        /// <summary>
        /// Every logged frame is turned into spaced upper-case hex and compared as a string prefix.
        /// Frames logged before the call also count, because the log is not cleared here. The
        /// method returns true on the first match, or false after 150 rounds of Pump(20).
        /// </summary>
        static bool Got(Bench b, string start)   // waits up to 3 s for the frame
        {
            for (int i = 0; i < 150; i++, Bench.Pump(20))
                if (b.Board.Frames().Any(f => BitConverter.ToString(f).Replace("-", " ").StartsWith(start))) return true;
            return false;
        }
        static bool On(Bench b, string name) => b.C<Control>(name).Enabled;
        static void Raise(Control c, string on, EventArgs e)
        {
            typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
            Application.DoEvents();
        }
        // Run frames and FC/EE get no reply: waits (up to 3 s) until the stand-in has taken a new frame in.
        static void Sent(Bench b, Action a)
        {
            int n = b.Board.Frames().Count;
            a();
            for (int i = 0; i < 150 && b.Board.Frames().Count == n; i++) Bench.Pump(20);
            Bench.Pump(30);
        }
        static void Press(Bench b, string name) => Sent(b, () => b.Click(name));
        static void Slide(Bench b, string bar, int value) => Sent(b, () => b.C<HScrollBar>(bar).Value = value);
        /// <summary>
        /// Typing alone sends nothing. The Return key raised on the box sends, and Sent waits for
        /// that frame.
        /// </summary>
        static void Enter(Bench b, string box, string text) { b.Type(box, text); Sent(b, () => Raise(b.C<Control>(box), "OnKeyDown", new KeyEventArgs(Keys.Return))); }
        /// <summary>
        /// DoEvents runs the radio button's handler, which fills fields such as Text_Acc, before
        /// the test reads them.
        /// </summary>
        static void Pick(Bench b, string name) { b.C<RadioButton>(name).PerformClick(); Application.DoEvents(); }
        /// <summary>
        /// Choosing the port again reopens it. This is needed after a factory reset, which clears
        /// the port selection.
        /// </summary>
        static void Reopen(Bench b) { var p = b.C<ComboBox>("CBox_SerialPort"); p.SelectedIndex = p.Items.IndexOf(Bench.Port); Application.DoEvents(); }

        /// <summary>
        /// A connect at 9600 succeeds. A bad rate then falls back to 115200 and reopens the port,
        /// and Send stays disabled until the next Connect. 600 lies below 1200, so the port keeps
        /// 115200 and Connect refuses without sending. Clicking the list closes the port but still
        /// lists it.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B1_PortListAndBaudRate(Type w)
        {
            using (var b = Open(w, connect: false))
            {
                var com = (SerialPort)b.Field("com");
                Assert.True(com.IsOpen && On(b, "Button_Connect"));
                b.Type("Text_BaudRate", "9600");
                Assert.Equal(9600, com.BaudRate);
                b.Click("Button_Connect");
                Says(b, "连接成功", "Connect successfully");
                b.Type("Text_BaudRate", "x1");     // not a number: the default rate, port reopened, window waits for Connect
                Assert.Equal("115200", b.Text("Text_BaudRate"));
                Assert.Equal(115200, com.BaudRate);
                Assert.False(On(b, "Button_Send"));
                b.Type("Text_BaudRate", "1.5");    // a decimal is no rate either
                Assert.Equal("115200", b.Text("Text_BaudRate"));
                b.Type("Text_BaudRate", "600");    // below 1200: the port stays, Connect refuses
                b.Board.Clear();
                b.Click("Button_Connect");
                Says(b, "请检查波特率", "Please check the baud-rate");
                Assert.Equal(115200, com.BaudRate);
                Assert.Empty(b.Board.Frames());
                Raise(b.C<ComboBox>("CBox_SerialPort"), "OnClick", EventArgs.Empty);   // rescans and closes
                Assert.False(com.IsOpen || On(b, "Button_Connect"));
                Assert.Contains(Bench.Port, b.C<ComboBox>("CBox_SerialPort").Items.Cast<string>());
            }
        }

        /// <summary>
        /// The expected values trace back to the registers set above. 0x21 in register 4 shows as
        /// "V21". 121 in register 16 shows as "24.2", which fits register/5. Register 18 gives the
        /// IA timeout 33. Mode 5 in register 9 is odd, so the AB channel is checked and CH_VCA is
        /// disabled. Acc comes from register 29 (40) and Amount from register 31 (200). 100 in
        /// register 17 selects LimitedIA index 2.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B2_ConnectFillsTheWindowFromTheRegisters(Type w)
        {
            using (var b = Open(w, r => { r[4] = 0x21; r[9] = 5; r[12] = 70; r[16] = 121; r[17] = 100; r[18] = 33; r[27] = 25; r[29] = 40; r[31] = 200; }))
            {
                Says(b, "连接成功", "Connect successfully");
                Assert.Equal(new[] { "V21", "V12", "1", "70", "24.2", "33", "40", "200" },
                    new[] { "Text_HardWare", "Text_SoftWare", "Text_ID", "Text_LimitedT", "Text_PresentV", "Text_TimeoutIA", "Text_Acc", "Text_Amount" }.Select(b.Text));
                Assert.Equal(new[] { 5, 2, 1, 0 }, new[] { "CBox_ControlMode", "CBox_LimitedIA", "CBox_LimitedIB", "CBox_LimitedIAB" }.Select(n => b.C<ComboBox>(n).SelectedIndex));
                Assert.True(b.C<RadioButton>("CH_VCAB").Checked && On(b, "Button_Send") && !On(b, "CH_VCA"));
            }
            // The board answers only at address 9 while the window asks address 1, so the message
            // starts with the failure text.
            using (var b = Open(w, r => r[7] = 9))   // no board at address 1
                Assert.StartsWith(N(b, "连接失败", "Connect failure"), b.Text("Messages"));
        }

        [Theory, MemberData(nameof(Windows))]
        public void B2_ConnectAtAddressZeroAsksFirst(Type w)
        {
            // Register 7 is 3, so the board sits at address 3. A confirmed connect at address 0
            // still reaches it, and Text_ID then shows 3, the address read back from the board.
            using (var b = Open(w, r => r[7] = 3, connect: false))
            {
                b.Type("Text_ID", "0");
                Bench.Answer("Button_Cancel");
                b.Click("Button_Connect");
                Assert.Empty(b.Board.Frames());
                Bench.Answer("Button_OK");
                b.Click("Button_Connect");
                Says(b, "连接成功", "Connect successfully");
                Assert.True(Got(b, "00 02 7B") && Got(b, "01 03 00 20"));
                Assert.Equal("3", b.Text("Text_ID"));
            }
        }

        /// <summary>
        /// The expected values are register 9 = mode 3, 12 = LimitedT 60, 15 = OverV 150, 17 = 25
        /// from LimitedIA index 0, and 28 = the AB timeout 30. A second Send after typing UnderV
        /// writes 35 into register 14.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B3_SendWritesTheSettings(Type w)
        {
            using (var b = Open(w))
            {
                var r = b.Board.Registers;
                b.Type("Text_LimitedT", "60");
                b.Type("Text_OverV", "150");
                b.Type("Text_TimeoutIAB", "30");
                b.C<ComboBox>("CBox_LimitedIA").SelectedIndex = 0;
                b.C<ComboBox>("CBox_ControlMode").SelectedIndex = 3;
                b.Click("Button_Send");
                Says(b, "发送成功", "Send successfully");
                Assert.Equal(new byte[] { 3, 60, 150, 25, 30 }, new[] { r[9], r[12], r[15], r[17], r[28] });
                b.Type("Text_UnderV", "35");
                b.Click("Button_Send");
                Assert.Equal(35, r[14]);
            }
            // A register 17 value of 30 matches no list entry, so nothing is selected and Send
            // writes 0 there.
            using (var b = Open(w, r => r[17] = 30))      // a limit the list lacks: nothing selected
            {
                b.Click("Button_Send");
                Says(b, "发送成功", "Send successfully");
                Assert.Equal(0, b.Board.Registers[17]);
            }
        }

        /// <summary>
        /// Reset returns registers 12 and 23 to 80 and 10. The window empties its fields and
        /// disables Connect and Send. Only after the port is chosen again and Connect is clicked
        /// does Text_LimitedT show the restored 80.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B4_FactoryResetRestoresTheRegisters(Type w)
        {
            using (var b = Open(w, r => { r[12] = 60; r[23] = 99; }))
            {
                Assert.Equal("60", b.Text("Text_LimitedT"));
                Press(b, "Button_Factory");
                Says(b, "还原出厂设置成功", "Restore factory settings successfully");
                Assert.Equal(new byte[] { 80, 10 }, new[] { b.Board.Registers[12], b.Board.Registers[23] });
                Assert.Equal("", b.Text("Text_LimitedT"));
                Assert.False(On(b, "Button_Connect") || On(b, "Button_Send"));
                Reopen(b);
                b.Click("Button_Connect");
                Assert.Equal("80", b.Text("Text_LimitedT"));
            }
        }

        /// <summary>
        /// The save frame gets no reply, so Press waits for it. Afterwards Send is disabled until
        /// the next connect.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B5_SaveToEeprom(Type w)
        {
            using (var b = Open(w))
            {
                Press(b, "Button_EEPSAV");
                Says(b, "更新EEPROM成功", "Update EEPROM successfully");
                Assert.True(Got(b, "02 02 7C 7F"));
                Assert.False(On(b, "Button_Send"));
            }
        }

        /// <summary>
        /// The CN window names the perform button Button_Action and the EN window names it
        /// Button_Perform. While writes are deferred, Send leaves register 12 at 80. Perform sends
        /// 0x77 at address 0, which applies the 66 and disables Perform again.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B6_B8_DeferredWriteWaitsForPerform(Type w)
        {
            using (var b = Open(w))
            {
                var r = b.Board.Registers;
                string perform = N(b, "Button_Action", "Button_Perform");
                Slide(b, "HSB_WriteMode", 20);
                Says(b, "使能非即时写模式成功", "Enable the Non-Real-Time-Write mode successfully");
                Assert.True(b.Board.Deferred);
                b.Type("Text_LimitedT", "66");
                b.Click("Button_Send");
                Assert.Equal(80, r[12]);
                b.Click(perform);
                Says(b, "执行之前的非即时写操作成功", "Perform the previous Non-Real-Time-Write instruction packet successfully");
                Assert.True(r[12] == 66 && Got(b, "00 02 77") && !On(b, perform));
                Slide(b, "HSB_WriteMode", 4);   // snaps back to 0: immediate
                Says(b, "使能即时写模式成功", "Enable the Real-Time-Write mode successfully");
                Assert.False(b.Board.Deferred);
            }
        }

        /// <summary>
        /// Cancel sends nothing. OK writes 5 to register 7 through address 0 and then saves to
        /// EEPROM at address 0. Address 0 is refused with the failure message and no frame.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B7_SetIdAsksAndRenumbersTheBoard(Type w)
        {
            using (var b = Open(w))
            {
                b.Type("Text_ID", "5");
                Bench.Answer("Button_Cancel");
                b.Click("Button_SetID");
                Assert.Empty(b.Board.Frames());
                Bench.Answer("Button_OK");
                b.Click("Button_SetID");
                Says(b, "设置地址成功", "Set the device's address successfully");
                Assert.True(b.Board.Registers[7] == 5 && Got(b, "00 03 07 05") && Got(b, "00 02 7C"));
                b.Board.Clear();
                b.Type("Text_ID", "0");         // broadcast: refused, nothing sent
                b.Click("Button_SetID");
                Says(b, "设置地址失败", "Failure to set the device's address");
                Assert.Empty(b.Board.Frames());
            }
        }

        /// <summary>
        /// BaudMode at 20 writes a non-zero value to register 0 and disables its own slider.
        /// OverCurDet at 20 writes 0 and at 3 writes 1. AutoStart at 0 writes 1, and CmdContinuous
        /// at 15 writes 1. Once register 7 is 9, the window's frames to address 1 go unanswered, so
        /// the next switch fails and register 8 keeps 1.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B8_SwitchesReachTheirRegisters(Type w)
        {
            using (var b = Open(w))
            {
                var r = b.Board.Registers;
                Slide(b, "HSB_BaudMode", 20);
                Says(b, "设置波特率模式成功", "Set the baud-rate mode successfully");
                Assert.True(r[0] != 0 && !On(b, "HSB_BaudMode"));
                Slide(b, "HSB_OverCurDet", 20);
                Says(b, "失能过流保护功能成功", "Disable the over-current protection successfully");
                Assert.Equal(0, r[11]);
                Slide(b, "HSB_OverCurDet", 3);
                Assert.Equal(1, r[11]);
                Slide(b, "HSB_AutoStart", 0);
                Says(b, "使能自动重启模式成功", "Enable the auto-start mode successfully");
                Assert.Equal(1, r[10]);
                Slide(b, "HSB_CmdContinuous", 15);
                Says(b, "使能指令间断模式成功", "Enable the Command-Discontinued mode successfully");
                Assert.Equal(1, r[8]);
                r[7] = 9;                        // the board no longer answers at address 1
                Slide(b, "HSB_CmdContinuous", 0);
                Says(b, "使能指令持续模式失败", "Failure to enable the Command-Continued mode");
                Assert.Equal(1, r[8]);
                // The timer gives the board back address 1 after 3 s. Even so, the refused slide
                // returns the slider to 0 and leaves register 10 at 1, so no opposite value is
                // written.
                using (new System.Threading.Timer(_ => r[7] = 1, null, 3000, System.Threading.Timeout.Infinite))
                    Slide(b, "HSB_AutoStart", 20);   // refused: back to 0 with no opposite write (the board answers after 3 s)
                Says(b, "使能非自动重启模式失败", "Failure to disable the auto-start mode");
                Assert.Equal(0, b.C<HScrollBar>("HSB_AutoStart").Value);
                Assert.Equal(1, r[10]);
            }
        }

        /// <summary>
        /// Each ErrGet also refreshes the temperature from register 13 and the voltage from
        /// register 16. 100 shows as 20.0 and 40 as 8.0, which fits register/5. The expected
        /// message pairs Faults 0x10 with over-current and 0x20 with out-of-control. The two
        /// over-temperature entries go with a temperature of 90, and under-voltage with a voltage
        /// of 8.0.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B9_FaultWordTemperatureAndVoltage(Type w)
        {
            using (var b = Open(w))
            {
                var r = b.Board.Registers;
                b.Board.Faults = 0x10;
                r[13] = 90;
                r[16] = 100;
                b.Click("Button_ErrGet");
                Says(b, "故障源：过温(散热) + 过温(保护) + 过流", "Error sources: over-temperature(heat-sinking) + over-temperature(cut off) + over-current");
                Assert.Equal("90 20.0", b.Text("Text_PresentT") + " " + b.Text("Text_PresentV"));
                Assert.True(On(b, "Button_ErrClear"));
                b.Board.Faults = 0x20;
                r[13] = 30;
                r[16] = 40;
                b.Click("Button_ErrGet");
                Says(b, "故障源：欠压 + 指令丢失", "Error sources: under-voltage + out-of-control");
                Assert.Equal("30 8.0", b.Text("Text_PresentT") + " " + b.Text("Text_PresentV"));
            }
        }

        /// <summary>
        /// While register 7 is 9 the clear goes unanswered, so the fault word stays 0x30 and Clear
        /// stays enabled. Back at address 1, the 0x7A frame clears the fault word to 0 and disables
        /// the button.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B10_ClearFaults(Type w)
        {
            using (var b = Open(w))
            {
                b.Board.Faults = 0x30;
                b.Click("Button_ErrGet");
                b.Board.Registers[7] = 9;        // no answer: the fault stays, Clear stays on
                b.Click("Button_ErrClear");
                Says(b, "清零故障字失败", "Failure to clear the error-word");
                Assert.True(b.Board.Faults == 0x30 && On(b, "Button_ErrClear"));
                b.Board.Registers[7] = 1;
                b.Click("Button_ErrClear");
                Says(b, "清零故障字成功", "Clear the error-word successfully");
                Assert.True(b.Board.Faults == 0 && Got(b, "02 02 7A") && !On(b, "Button_ErrClear"));
            }
        }

        /// <summary>
        /// In mode 3 the acc/dec pair sits at 29 and 30 and the speed at 31. In mode 0 they sit at
        /// 21 and 22, with the speed at 25. The expected frames start at 0x1D (29) and 0x15 (21).
        /// The A/B frame also carries two 10s between dec 40 and speed 200 (0xC8). A typed Acc of
        /// 300 puts 30 back, and 260 lies above coast, so it is refused without sending.
        /// </summary>
        [Theory, MemberData(nameof(Modes))]
        public void B11_DriveByTypedAmountAndSlider(Type w, int mode)
        {
            using (var b = Open(w, r => r[9] = (byte)mode))
            {
                var r = b.Board.Registers;
                bool ab = mode % 2 == 1;
                int acc = ab ? 29 : 21, vel = ab ? 31 : 25;
                Pick(b, ab ? "CH_VCAB" : "CH_VCA");
                Assert.Equal("10", b.Text("Text_Acc"));
                b.Type("Text_Acc", "30");
                b.Type("Text_Dec", "40");
                b.Type("Text_Acc", "300");       // too large: the stored value comes back
                Assert.Equal("30", b.Text("Text_Acc"));
                Enter(b, "Text_Amount", "200");
                Assert.Equal(new byte[] { 30, 40, 200 }, new[] { r[acc], r[acc + 1], r[vel] });
                Assert.True(Got(b, ab ? "02 05 1D 1E 28 C8" : "02 08 15 1E 28 0A 0A C8"));
                b.Board.Clear();
                b.Type("Text_Amount", "260");     // above coast: the stored value comes back, nothing sent
                Raise(b.C<Control>("Text_Amount"), "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.Equal("200", b.Text("Text_Amount"));
                Assert.Empty(b.Board.Frames());
                Raise(b.C<Control>("HSB_Velocity"), "OnMouseEnter", EventArgs.Empty);   // the slider takes focus
                Slide(b, "HSB_Velocity", 60);
                Assert.Equal(60, r[vel]);
                Assert.Equal("60", b.Text("Text_Amount"));
                // Only the A/B path goes on. Channel B then takes 90 in register 26, while
                // register 25 keeps the 60 set by the slider.
                if (ab) return;
                Raise(b.C<Control>("HSB_Velocity"), "OnMouseLeave", EventArgs.Empty);
                Pick(b, "CH_VCB");
                Enter(b, "Text_Amount", "90");
                Assert.Equal(new byte[] { 60, 90 }, new[] { r[25], r[26] });
            }
        }

        /// <summary>
        /// Registers 26 and 31 start at 200, so every stop below has to change a speed that is not
        /// zero. In mode 0 channel B is driven through register 26, and its normal stop writes 125.
        /// In mode 3 the AB channel uses register 31, and its stop writes 0. Fast brake writes 251
        /// and coast writes 252 in both modes.
        /// </summary>
        [Theory, MemberData(nameof(Modes))]
        public void B12_NormalStopFastBrakeCoast(Type w, int mode)
        {
            using (var b = Open(w, r => { r[9] = (byte)mode; r[26] = r[31] = 200; }))
            {
                var r = b.Board.Registers;
                int vel = mode == 0 ? 26 : 31;
                Pick(b, mode == 0 ? "CH_VCB" : "CH_VCAB");
                Press(b, "Button_NormalStop");
                Assert.Equal(mode == 0 ? 125 : 0, r[vel]);
                Assert.Equal(mode == 0 ? "125" : "0", b.Text("Text_Amount"));
                Press(b, N(b, "Button_FastBreak", "Button_FastBrake"));
                Assert.Equal(251, r[vel]);
                Assert.Equal("251", b.Text("Text_Amount"));
                Press(b, "Button_CoastStop");
                Assert.Equal(252, r[vel]);
                Assert.Equal(mode == 0 ? 252 : 125, r[25]);   // coast sets both A and B in even modes
                Assert.Equal("252", b.Text("Text_Amount"));
            }
        }

        /// <summary>
        /// Each row checks that a good value is kept. It then checks that a bad value brings back
        /// the value read at connect, not the good value typed just before. For example, 95 and
        /// then 101 shows 80, and the same holds for 7 and then 127 in Text_ID, which shows 1.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B13_LimitBoxesCheckWhatIsTyped(Type w)
        {
            using (var b = Open(w))
            {
                // box, a good value, one past the limit (the stored value comes back), the stored value
                foreach (var t in new[] { new[] { "Text_ID", "7", "127", "1" }, new[] { "Text_ID", "7", "1.5", "1" }, new[] { "Text_LimitedT", "95", "101", "80" },
                    new[] { "Text_UnderV", "40", "191", "50" }, new[] { "Text_OverV", "150", "191", "190" },
                    new[] { "Text_TimeoutIA", "250", "251", "20" }, new[] { "Text_TimeoutIB", "1", "999", "20" }, new[] { "Text_TimeoutIAB", "5", "x", "20" } })
                {
                    b.Type(t[0], t[1]);
                    Assert.Equal(t[1], b.Text(t[0]));
                    b.Type(t[0], t[2]);
                    Assert.Equal(t[3], b.Text(t[0]));
                }
                // The empty ID reverts to 1, while the empty limit stays empty, so the joined text
                // is "1|".
                b.Type("Text_ID", "");          // an empty ID is refused, an empty limit is kept
                b.Type("Text_LimitedT", "");
                Assert.Equal("1|", b.Text("Text_ID") + "|" + b.Text("Text_LimitedT"));
            }
        }

        /// <summary>
        /// Register 25 starts at 200, so channel A is running and the sketch counter passes 2
        /// within the pause. Hovering shows help text, and leaving empties Messages. After
        /// minimize, restore and drag, Return disposes the window and leaves a visible HomeForm. A
        /// window that was never connected closes through Button_Close.
        /// </summary>
        [Theory, MemberData(nameof(Windows))]
        public void B14_WindowHelpAnimationMinimizeDragReturnClose(Type w)
        {
            using (var b = Open(w, r => r[25] = 200))
            {
                Bench.Pump(300);                                    // channel A runs forward: the sketch animates
                Assert.True((ushort)b.Field("FlashCountA") > 2);
                Raise(b.C<Control>("Back_TimeoutIB"), "OnMouseHover", EventArgs.Empty);
                Assert.Contains(N(b, "“限制电流B”", "'LimitedIB'"), b.Text("Messages"));
                Assert.Equal(N(b, "用户寄存器地址：0x14", "User Register Address: 0x14"), b.Text("RegAddress"));
                Raise(b.C<Control>("Back_TimeoutIB"), "OnMouseLeave", EventArgs.Empty);
                Assert.Equal("", b.Text("Messages"));
                b.Click("Button_Minimize");
                Bench.Pump(500);
                Assert.Equal(FormWindowState.Minimized, b.Form.WindowState);
                b.Form.WindowState = FormWindowState.Normal;
                Bench.Pump(500);
                Bench.Drag(b.Form);
                b.Click("Button_Return");
                Assert.True(b.Form.IsDisposed);
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is HomeForm && f.Visible);
            }
            using (var b = Open(w, connect: false))
            {
                b.Click("Button_Close");
                Assert.True(b.Form.IsDisposed);
            }
        }
    }
}
