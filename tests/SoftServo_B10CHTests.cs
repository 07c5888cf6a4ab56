/*
 * These tests drive the CN and EN servo windows through Bench: they click buttons, type into
 * boxes, answer dialogs and raise mouse events. Then they check the Messages box, which controls
 * are enabled, and the frames and registers recorded by b.Board. The helpers build expected frames
 * and motion-list lines with the same checksum rule, so a test can compare them byte for byte.
 * Every test opens its Bench in a using block, so it is disposed at the end of that test.
 * Connected clears the recorded frames after connecting, so each test sees only the frames its own
 * steps send.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZenvoVel.Tests
{
    // S1-S16 on the SoftServo-B10CH windows (CN and EN) against the board stand-in.
    public class SoftServo_B10CHTests
    {
        /// <summary>
        /// Each Theory fed by this member runs twice, once for each window type, and the type is
        /// passed on to Open or Connected.
        /// </summary>
        public static IEnumerable<object[]> Windows =>
            new[] { new object[] { typeof(SoftServo_B10CH_CN) }, new object[] { typeof(SoftServo_B10CH_EN) } };

        static Bench Open(Type window) => new Bench(window, "softservo-b10ch");

        /// <summary>
        /// Clearing after Connect drops the connect frames, so a later Got or frame count can only
        /// match what the test's own steps sent.
        /// </summary>
        static Bench Connected(Type window)
        {
            Bench b = Open(window);
            Connect(b);
            b.Board.Clear();
            return b;
        }

        static void Connect(Bench b, bool ask = false)
        {
            // The answer is set before the click, because the click is what brings up the
            // confirmation.
            if (ask) Bench.Answer("Button_OK");
            b.Click("Button_Connect");
            // Connect asserts the success text, so a test built on Connected stops at once if
            // connecting fails.
            Assert.Equal(Cn(b) ? "连接成功" : "Connect successfully", b.Text("Messages"));
        }

        // Frames without a reply reach the stand-in a little later: waits up to 3 s for a condition.
        static bool Until(Func<bool> done)
        {
            // 150 rounds of 20 ms make the 3 s. The loop stops as soon as done holds, and the last
            // call checks again so that a condition met during the final pump still counts. A
            // timeout returns false rather than throwing, which is why callers wrap the result in
            // Assert.True.
            for (int i = 0; i < 150 && !done(); i++) Bench.Pump(20);
            return done();
        }

        /// <summary>
        /// The window's type decides the language, and with it every expected message text.
        /// </summary>
        static bool Cn(Bench b) => b.Form is SoftServo_B10CH_CN;
        static void Say(Bench b, string cn, string en) => Assert.Equal(Cn(b) ? cn : en, b.Text("Messages"));
        /// <summary>
        /// The two windows give the action button different names.
        /// </summary>
        static string Action(Bench b) => Cn(b) ? "Button_Action" : "Button_Perform";
        static bool On(Bench b, string name) => b.C<Control>(name).Enabled;

        // Raises a protected On<Event> of a control, as the mouse would.
        static void Raise(Control c, string on, EventArgs e = null)
        {
            e = e ?? EventArgs.Empty;
            // The lookup uses the name and the exact runtime type of e, so passing ScrollEventArgs
            // finds OnScroll(ScrollEventArgs). A wrong name makes GetMethod return null, and
            // Invoke then throws NullReferenceException. DoEvents lets messages posted by the
            // handler run before the test checks anything.
            c.GetType().GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
            Application.DoEvents();
        }

        static void Slide(Bench b, string name, int value)
        {
            var s = b.C<ScrollBar>(name);
            // Setting Value alone raises ValueChanged but not Scroll, so OnScroll is raised with
            // ThumbPosition to reach the window's scroll handling.
            s.Value = value;
            Raise(s, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, value));
        }

        /// <summary>
        /// Unlike Slide, only Value is set, leaving the window to react to the change. The window
        /// then snaps the bar, e.g. 16 becomes 20 in the deferred-write test.
        /// </summary>
        static void Switch(Bench b, string name, int value) { b.C<HScrollBar>(name).Value = value; Application.DoEvents(); }

        // A frame as the stand-in keeps it (A L P.. C, no FF FF), checksum added.
        static byte[] Frame(params int[] body) =>
            body.Concat(new[] { 0xFF - body.Sum() % 256 }).Select(v => (byte)v).ToArray();

        /// <summary>
        /// Worked checksum: the body 0x02,0x02,0x7B sums to 127, and 255−127 = 128, so the expected
        /// frame is 02 02 7B 80. The % binds before −, so the checksum stays in 0..255. A frame
        /// matches only if it is byte-equal to one recorded frame.
        /// </summary>
        static bool Got(Bench b, params int[] body) => Until(() => b.Board.Frames().Any(f => f.SequenceEqual(Frame(body))));

        // A motion line as AddMotion writes it.
        static string Line(int id, IEnumerable<int> pos, IEnumerable<int> spd, string delay)
        {
            // With ID 1 the third value is 2. Ten positions, then ten speeds, follow the 22 and
            // 13.
            var f = new List<int> { 255, 255, id << 1, 22, 13 };
            f.AddRange(pos);
            f.AddRange(spd);
            // The checksum skips the two 255s, the same rule as Frame. That makes the 24 values
            // after them equal to the 24-byte frames with f[2]==13 counted in the bulk-mode tests.
            f.Add(255 - f.Skip(2).Sum() % 256);
            // Each value is padded to width 3 before the comma join, so the line begins "255,255,
            // 2, 22, 13," and ends with ";" and the delay.
            return string.Join(",", f.Select(v => v.ToString().PadLeft(3))) + ";" + delay;
        }

        /// <summary>
        /// One value per channel. Ten(125).Skip(1) gives the nine position defaults left after
        /// channel 1.
        /// </summary>
        static int[] Ten(int v) => Enumerable.Repeat(v, 10).ToArray();

        // S1: the port list holds the stand-in's port, choosing it opens it; the baud box reopens it.
        [Theory, MemberData(nameof(Windows))]
        public void PortListOpensThePortAndBaudRateReopensIt(Type window)
        {
            using (Bench b = Open(window))
            {
                // The port object is read through Field, so its open state and baud rate can be
                // checked directly.
                var com = (SerialPort)b.Field("com");
                Assert.Contains(Bench.Port, b.C<ComboBox>("SerialPort").Items.Cast<string>());
                Assert.True(com.IsOpen && On(b, "Button_Connect"));
                Assert.Equal(115200, com.BaudRate);
                // Worked delays, using integer division: 460800/9600+100 = 148 and
                // 460800/57600+100 = 108.
                foreach (int baud in new[] { 9600, 57600 })
                {
                    b.Type("Text_BaudRate", baud.ToString());
                    Assert.True(com.IsOpen);
                    Assert.Equal(baud, com.BaudRate);
                    Assert.Equal(460800 / baud + 100, b.Field("ReadDelay"));
                }
                // 600 is not taken. The port stays at 57600, and Connect refuses with a message
                // and sends nothing.
                b.Type("Text_BaudRate", "600");
                Assert.Equal(57600, com.BaudRate);
                b.Click("Button_Connect");
                Say(b, "请检查波特率", "Please check the baud rate");
                Assert.Empty(b.Board.Frames());
                // A non-number resets both the box and the port to 115200.
                b.Type("Text_BaudRate", "x");
                Assert.Equal("115200", b.Text("Text_BaudRate"));
                Assert.Equal(115200, com.BaudRate);
                var ports = b.C<ComboBox>("SerialPort");
                // Clicking the port list closes the port and disables Connect until a port is
                // chosen again.
                Raise(ports, "OnClick");
                Assert.False(com.IsOpen || On(b, "Button_Connect"));
                ports.SelectedIndex = ports.Items.IndexOf(Bench.Port);
                Assert.True(com.IsOpen && On(b, "Button_Connect"));
            }
        }

        // S2: connect restarts the board and reads every register into the window.
        [Theory, MemberData(nameof(Windows))]
        public void ConnectReadsAllRegisters(Type window)
        {
            using (Bench b = Open(window))
            {
                byte[] r = b.Board.Registers;
                // The register layout as these tests use it: r[4] and r[5] show as "V" plus their
                // hex digits (0x23 gives "V23"). r[9..10] and r[11..12] are low byte first, so
                // 0x0258 = 600 and 0x0960 = 2400. Channel positions sit in r[13..22] and speeds in
                // r[23..32].
                r[4] = 0x23; r[5] = 0x15; r[8] = 30; r[9] = 0x58; r[10] = 0x02; r[11] = 0x60; r[12] = 0x09;
                for (int i = 0; i < 10; i++) { r[13 + i] = (byte)(10 + 20 * i); r[23 + i] = (byte)(5 + 7 * i); }
                Connect(b);
                // The first byte is twice the ID, plus one in the reading frame, so ID 1 gives
                // 0x02 and 0x03.
                Assert.True(Got(b, 0x02, 0x02, 0x7B) && Got(b, 0x03, 0x03, 0x00, 0x21));
                Assert.Equal(new[] { "V23", "V15", "1", "30", "600", "2400" },
                    new[] { "Text_HardWare", "Text_SoftWare", "Text_ID", "Text_PWM_Cycle", "Text_PWM_Min", "Text_PWM_Max" }.Select(b.Text));
                for (int i = 0; i < 10; i++)
                {
                    Assert.Equal((10 + 20 * i).ToString(), b.Text("Text_PCH" + (i + 1)));
                    Assert.Equal((5 + 7 * i).ToString(), b.Text("Text_SCH" + (i + 1)));
                }
                Assert.True(On(b, "Button_Send") && On(b, "Button_SetID") && On(b, "HSB_BaudMode") && On(b, "Text_PWM_Cycle"));
            }
        }

        // S2 with the confirmation (Dialog_1): at address 0 Cancel sends nothing, OK connects by broadcast.
        [Theory, MemberData(nameof(Windows))]
        public void ConnectAtAddressZeroAsksFirst(Type window)
        {
            using (Bench b = Open(window))
            {
                // The board holds ID 9 while 0 is typed. The broadcast connect then reads 9 back
                // into the ID box.
                b.Board.Registers[7] = 9;
                b.Type("Text_ID", "0");
                Bench.Answer("Button_Cancel");
                b.Click("Button_Connect");
                Assert.Empty(b.Board.Frames());
                Assert.False(On(b, "Button_Send"));
                Connect(b, true);
                // Address 0 gives the first bytes 0x00 and 0x01.
                Assert.True(Got(b, 0x00, 0x02, 0x7B) && Got(b, 0x01, 0x03, 0x00, 0x21));
                Assert.Equal("9", b.Text("Text_ID"));
            }
        }

        // S2 failing: a board that does not answer at the typed address leaves the window unconnected.
        [Theory, MemberData(nameof(Windows))]
        public void ConnectToAnAbsentAddressFails(Type window)
        {
            using (Bench b = Open(window))
            {
                b.Type("Text_ID", "7");
                b.Click("Button_Connect");
                Assert.StartsWith(Cn(b) ? "连接失败" : "Connect failure", b.Text("Messages"));
                // The reading frame for ID 7 (7×2+1 = 0x0F) still goes out; only the reply is
                // missing.
                Assert.True(Got(b, 0x0F, 0x03, 0x00, 0x21));
                Assert.False(On(b, "Button_Send") || On(b, "Button_Factory"));
            }
        }

        // S3: Send writes PWM cycle/min/max and all channels in one control frame; a cycle out of range sends nothing.
        [Theory, MemberData(nameof(Windows))]
        public void SendWritesPwmAndChannelsInControlMode(Type window)
        {
            using (Bench b = Connected(window))
            {
                byte[] r = b.Board.Registers;
                b.Type("Text_PCH3", "200");
                b.Type("Text_SCH10", "77");
                // In control mode, typing into channel boxes sends nothing by itself.
                Assert.Empty(b.Board.Frames());
                // 4 and 251 are refused, while 30 and 250 go through later in this test.
                foreach (string bad in new[] { "4", "251" })
                {
                    b.Type("Text_PWM_Cycle", bad);
                    b.Click("Button_Send");
                    Say(b, "请检查PWM周期", "Please check the PWM-Cycle");
                }
                Assert.Empty(b.Board.Frames());
                b.Type("Text_PWM_Cycle", "30"); b.Type("Text_PWM_Min", "600"); b.Type("Text_PWM_Max", "2400");
                b.Click("Button_Send");
                // r[15] is the channel 3 position, so waiting on it shows the Send frame was
                // applied.
                Assert.True(Until(() => r[15] == 200));
                // A single 29-byte frame carries the cycle, min, max and all twenty channel
                // values.
                Assert.Equal(29, b.Board.Frames().Single().Length);
                // r[8..15] read: cycle 30, 600 as 58 02, 2400 as 60 09, then channel 1 to 3
                // positions 125, 125, 200.
                Assert.Equal(new byte[] { 30, 0x58, 0x02, 0x60, 0x09, 125, 125, 200 }, r.Skip(8).Take(8));
                // r[32] is the channel 10 speed.
                Assert.Equal(77, r[32]);
                b.Type("Text_PWM_Cycle", "250");
                b.Click("Button_Send");
                Assert.True(Until(() => r[8] == 250));
                // In real-time write mode the action button stays disabled after Send.
                Assert.False(On(b, Action(b)));
            }
        }

        // S4, S5: factory reset brings the board's defaults back; EEPROM save keeps the registers; both lock the window.
        [Theory]
        [InlineData(typeof(SoftServo_B10CH_CN), "Button_Factory", 0x7D)]
        [InlineData(typeof(SoftServo_B10CH_EN), "Button_Factory", 0x7D)]
        [InlineData(typeof(SoftServo_B10CH_CN), "Button_EEPSAV", 0x7C)]
        [InlineData(typeof(SoftServo_B10CH_EN), "Button_EEPSAV", 0x7C)]
        public void FactoryResetAndEepromSave(Type window, string button, int command)
        {
            using (Bench b = Connected(window))
            {
                // Values away from the defaults tell the two commands apart: factory reset gives
                // back 20 and 125, while EEPROM save keeps 99 and 50.
                b.Board.Registers[13] = 50;
                b.Board.Registers[8] = 99;
                b.Click(button);
                Assert.True(Got(b, 0x02, 0x02, command));
                // The pump gives the board time to apply the command before the registers are
                // read.
                Bench.Pump(50);
                Assert.Equal(command == 0x7D ? new byte[] { 20, 125 } : new byte[] { 99, 50 }, new[] { b.Board.Registers[8], b.Board.Registers[13] });
                Assert.False(On(b, "Button_Send") || On(b, "Button_Factory") || On(b, "Button_EEPSAV") || On(b, "HSB_WriteMode"));
            }
        }

        // S6 with the write-mode switch: in deferred mode Send waits on the board until Perform (broadcast AC).
        [Theory, MemberData(nameof(Windows))]
        public void DeferredWriteWaitsForAction(Type window)
        {
            using (Bench b = Connected(window))
            {
                // 16 is snapped to 20.
                Switch(b, "HSB_WriteMode", 16);
                Assert.Equal(20, b.C<HScrollBar>("HSB_WriteMode").Value);
                Assert.True(b.Board.Deferred && Got(b, 0x02, 0x02, 0x78));
                Say(b, "使能非即时写模式", "Enable the Non-Real-Time-Write mode");
                Assert.False(On(b, "HSB_TransmitMode"));
                b.Type("Text_PWM_Cycle", "40");
                b.Click("Button_Send");
                // The 29-byte Send frame has arrived, yet register 8 is still 20, so the board is
                // holding the write.
                Assert.True(Until(() => b.Board.Frames().Any(f => f.Length == 29)));
                Assert.Equal(20, b.Board.Registers[8]);
                Assert.True(On(b, Action(b)));
                // Action applies the held write (register 8 becomes 40), sends the broadcast 0x77
                // frame and disables the button again.
                b.Click(Action(b));
                Assert.Equal(40, b.Board.Registers[8]);
                Assert.True(Got(b, 0x00, 0x02, 0x77));
                Assert.False(On(b, Action(b)));
                // 3 returns the window to real-time write and enables the transmit switch again.
                Switch(b, "HSB_WriteMode", 3);
                Assert.False(b.Board.Deferred);
                Assert.True(Got(b, 0x02, 0x02, 0x79) && On(b, "HSB_TransmitMode"));
                Say(b, "使能即时写模式", "Enable the Real-Time-Write mode");
            }
        }

        // S7: clock sync writes 0xCC to register 6 of the board at the typed address.
        [Theory, MemberData(nameof(Windows))]
        public void ClockSyncWritesRegister6(Type window)
        {
            using (Bench b = Connected(window))
            {
                b.Click("Button_ServoCDN");
                // Clock sync uses the bare address byte, 0x02 for ID 1, with no plus one.
                Assert.True(Got(b, 0x02, 0x03, 0x06, 0xCC) && Got(b, 0x02, 0x02, 0x7F));
                Assert.Equal(0xCC, b.Board.Registers[6]);
                // The register is reset and the board moved to ID 3, so the second sync must reach
                // address 0x06 to set it again.
                b.Board.Registers[6] = 0;
                b.Board.Registers[7] = 3;
                b.Type("Text_ID", "3");
                b.Click("Button_ServoCDN");
                Assert.True(Got(b, 0x06, 0x03, 0x06, 0xCC));
                Assert.Equal(0xCC, b.Board.Registers[6]);
            }
        }

        // S8 with the confirmation: Cancel sends nothing, OK broadcasts the new ID and EE; ID 0 is refused.
        [Theory, MemberData(nameof(Windows))]
        public void SetIdAsksThenWritesTheNewId(Type window)
        {
            using (Bench b = Connected(window))
            {
                // ID 0 is refused before any confirmation appears.
                b.Type("Text_ID", "0");
                b.Click("Button_SetID");
                Say(b, "地址设置失败", "Failure to set the device's address");
                b.Type("Text_ID", "5");
                Bench.Answer("Button_Cancel");
                b.Click("Button_SetID");
                Assert.Empty(b.Board.Frames());
                Bench.Answer("Button_OK");
                b.Click("Button_SetID");
                Say(b, "地址设置成功", "Set the device's address successfully");
                // All three frames go to broadcast address 0x00. The first one writes register 7,
                // which becomes 5.
                Assert.True(Got(b, 0x00, 0x03, 0x07, 5) && Got(b, 0x00, 0x02, 0x7F) && Got(b, 0x00, 0x02, 0x7C));
                Assert.Equal(5, b.Board.Registers[7]);
                // Connect now uses ID 5, so the reading frame starts with 5×2+1 = 0x0B.
                Connect(b);
                Assert.True(Got(b, 0x0B, 0x03, 0x00, 0x21));
            }
        }

        // S9: soft start, transfer mode and auto-baud switches snap to 0/20 and send their commands.
        [Theory, MemberData(nameof(Windows))]
        public void SwitchesSendTheirCommands(Type window)
        {
            using (Bench b = Connected(window))
            {
                // The two soft-start settings land on register 6 as 0xBF and 0xBC.
                Switch(b, "HSB_SoftStart", 6);
                Assert.Equal(0xBF, b.Board.Registers[6]);
                Say(b, "使能软启动模式", "Enable the Soft-Start mode");
                Switch(b, "HSB_SoftStart", 12);
                Assert.Equal(0xBC, b.Board.Registers[6]);
                Say(b, "使能传统启动模式", "Enable the Conventional-Start mode");
                // Bulk mode locks Send, SetID, the write switch and the baud switch.
                Switch(b, "HSB_TransmitMode", 4);
                Assert.True(Got(b, 0x02, 0x02, 0x75));
                Say(b, "使能批量传输模式", "Enable the Bulk-Transmission mode");
                Assert.False(On(b, "Button_Send") || On(b, "Button_SetID") || On(b, "HSB_WriteMode") || On(b, "HSB_BaudMode"));
                Switch(b, "HSB_TransmitMode", 20);
                Assert.True(Got(b, 0x02, 0x02, 0x76));
                Say(b, "使能控制传输模式", "Enable the Control-Transmission mode");
                Assert.True(On(b, "Button_Send") && On(b, "HSB_BaudMode"));
                // Auto-baud sets register 0 to 1, and the switch then disables itself.
                Switch(b, "HSB_BaudMode", 20);
                Assert.True(Got(b, 0x02, 0x02, 0x74));
                Assert.Equal(1, b.Board.Registers[0]);
                Assert.False(On(b, "HSB_BaudMode"));
                b.Board.Registers[7] = 9;                  // no answer: one try, then the failure shows (the board answers after 3 s)
                // The threading timer fires on a pool thread after 3 s and restores ID 1, while
                // Switch holds the test thread. Disposing it when Switch returns stops the
                // callback if it has not run yet.
                using (new System.Threading.Timer(_ => b.Board.Registers[7] = 1, null, 3000, System.Threading.Timeout.Infinite))
                    Switch(b, "HSB_WriteMode", 20);
                Say(b, "使能非即时写模式失败", "Failure to enable the Non-Real-Time-Write mode");
            }
        }

        // S10: in bulk mode a channel moved by slider or box, or stopped by its index, reaches the board.
        [Theory, MemberData(nameof(Windows))]
        public void ChannelsReachTheBoardInBulkMode(Type window)
        {
            using (Bench b = Connected(window))
            {
                byte[] r = b.Board.Registers;
                // The board's frames are cleared after the mode frame, so only channel frames are
                // counted below.
                Switch(b, "HSB_TransmitMode", 0);
                b.Board.Clear();
                Slide(b, "HSB_PCH2", 180);
                Assert.Equal("180", b.Text("Text_PCH2"));
                Assert.True(Until(() => r[14] == 180));
                Bench.Pump(100);
                // One slider move gives three 24-byte frames that start at register 13.
                Assert.Equal(3, b.Board.Frames().Count(f => f.Length == 24 && f[2] == 13));
                b.Type("Text_PCH7", "40");
                // Clicking a channel's index label makes its box read 251 in red.
                Raise(b.C<Label>("Index_PCH5"), "OnClick");
                Assert.Equal("251", b.Text("Text_PCH5"));
                Assert.Equal(Color.FromArgb(230, 0, 0), b.C<TextBox>("Text_PCH5").ForeColor);
                Slide(b, "HSB_SCH1", 90);
                b.Type("Text_SCH10", "250");
                Assert.True(Until(() => r[32] == 250));
                // The register mapping: PCH2 is r[14], PCH7 r[19], PCH5 r[17], SCH1 r[23], SCH10
                // r[32].
                Assert.Equal(new byte[] { 180, 40, 251, 90, 250 }, new[] { r[14], r[19], r[17], r[23], r[32] });
                b.Type("Text_PCH1", "30");
                b.Type("Text_SCH2", "8");
                Assert.True(Until(() => r[13] == 30 && r[24] == 8));
                // Out-of-range entries are replaced by 125 and 1, and the replaced values are what
                // reach the board.
                b.Type("Text_PCH1", "252");
                b.Type("Text_SCH2", "0");
                Assert.Equal(new[] { "125", "1" }, new[] { b.Text("Text_PCH1"), b.Text("Text_SCH2") });
                Assert.True(Until(() => r[13] == 125 && r[24] == 1));
            }
        }

        // S11: the motion list shows and hides; lines are added, selected, updated, loaded, deleted and cleared.
        [Theory, MemberData(nameof(Windows))]
        public void MotionListEditsLines(Type window)
        {
            using (Bench b = Connected(window))
            {
                var list = b.C<RichTextBox>("Text_List");
                b.Click("Button_ListShow");
                Bench.Pump(500);
                // The window is 704 high with the list shown and 494 with it hidden. The pump
                // gives it time to reach that height.
                Assert.Equal(704, b.Form.Height);
                Assert.True(list.Visible && b.C<Button>("Button_Add").Visible);
                b.Type("Text_PCH1", "100");
                b.Click("Button_Add");
                b.Type("Text_PCH1", "200");
                b.Type("Text_Delay", "500");
                b.Click("Button_Add");
                // Both adds carry the channel 1 position, 125 on the other nine channels and speed
                // 1 on all ten. Their delays are the default 1000, then 500.
                Assert.Equal(new[] { Line(1, new[] { 100 }.Concat(Ten(125).Skip(1)), Ten(1), "1000"),
                    Line(1, new[] { 200 }.Concat(Ten(125).Skip(1)), Ten(1), "500") }, list.Lines);
                // The index box holds the zero-based index of the last line added.
                Assert.Equal("1", b.Text("Text_Index"));
                list.SelectionStart = 5;
                Raise(list, "OnClick");
                Assert.Equal("0", b.Text("Text_Index"));
                b.Type("Text_SCH1", "9");
                b.Click("Button_Update");
                Assert.Equal(Line(1, new[] { 200 }.Concat(Ten(125).Skip(1)), new[] { 9 }.Concat(Ten(1).Skip(1)), "500"), list.Lines[0]);
                // A malformed third line is appended.
                list.Text = list.Text + "\n1,2,3";
                list.SelectionStart = list.GetFirstCharIndexFromLine(1) + 2;
                b.Type("Text_PCH1", "7");
                b.Type("Text_Delay", "800");
                b.Click("Button_Load");
                Say(b, "载入成功", "Load successfully");
                Assert.Equal(new[] { "200", "1", "500" }, new[] { b.Text("Text_PCH1"), b.Text("Text_SCH1"), b.Text("Text_Delay") });
                list.SelectionStart = list.GetFirstCharIndexFromLine(2);
                b.Click("Button_Load");
                Say(b, "载入失败", "Load failure");
                // Delete removes the second line, so the bad line moves up to index 1.
                b.Click("Button_Delete");
                Assert.Equal(2, list.Lines.Length);
                Assert.Equal("1,2,3", list.Lines[1]);
                b.Click("Button_Clear");
                Assert.Equal(new[] { "", "0" }, new[] { list.Text, b.Text("Text_Index") });
                b.Click("Button_Load");
                Say(b, "载入失败", "Load failure");
                b.Click("Button_ListHide");
                Bench.Pump(500);
                Assert.Equal(494, b.Form.Height);
                Assert.False(list.Visible || b.C<Button>("Button_Add").Visible);
            }
        }

        // S12, S13: Save writes the list to a .gf file (a second save over the same name is warned of and
        // replaces it); Open lists it and loads the same lines again.
        [Theory, MemberData(nameof(Windows))]
        public void SavedFileOpensAgainWithTheSameLines(Type window)
        {
            using (Bench b = Connected(window))
            {
                // The file name includes the window type, so the CN and EN runs use different
                // files. The finally block deletes the file even when an assert fails.
                string name = "tb10_" + window.Name, file = Path.Combine(Application.StartupPath, name + ".gf");
                var list = b.C<RichTextBox>("Text_List");
                try
                {
                    b.Click("Button_ListShow");
                    b.Click("Button_Add");
                    // The callback fills the dialog's name box before OK is pressed.
                    Bench.Answer("Button_OK", d => Bench.C<ComboBox>(d, "FileName_List").Text = name);
                    b.Click("Button_Save");
                    Assert.Equal(list.Lines, File.ReadAllLines(file));
                    b.Type("Text_SCH3", "42");
                    b.Type("Text_Delay", "250");
                    b.Click("Button_Add");
                    string[] lines = list.Lines, seen = new string[2];
                    // Inside the dialog, the callback records whether the name is already listed
                    // and the label text after the name is typed.
                    Bench.Answer("Button_OK", d =>
                    {
                        var names = Bench.C<ComboBox>(d, "FileName_List");
                        seen[0] = names.Items.Contains(name) ? name : "";
                        names.Text = name;
                        seen[1] = Bench.C<Label>(d, "Back_FileName").Text;
                    });
                    b.Click("Button_Save");
                    Assert.Equal(new[] { name, Cn(b) ? "该文件已存在，确定替换？" : "This file already exists, Replace it?" }, seen);
                    b.Click("Button_Clear");
                    b.Click("Button_Open");
                    var files = b.C<ComboBox>("File_List");
                    Assert.True(files.Visible);
                    // Choosing the file loads its lines and hides the list.
                    files.SelectedIndex = files.Items.IndexOf(name + ".gf");
                    Application.DoEvents();
                    Assert.Equal(lines, list.Lines);
                    // The file holds both lines, which shows the second save replaced the first.
                    Assert.Equal(2, lines.Length);
                    Assert.False(files.Visible);
                    b.Click("Button_Open");
                    b.Click("Button_FileListClose");
                    Assert.False(files.Visible || b.C<Button>("Button_FileListClose").Visible);
                }
                finally { File.Delete(file); }
            }
        }

        // S12 refused: Cancel saves nothing; OK with no name keeps the dialog open.
        [Theory, MemberData(nameof(Windows))]
        public void SaveWithCancelOrNoNameWritesNothing(Type window)
        {
            using (Bench b = Connected(window))
            {
                string name = "tb10_cancel_" + window.Name;
                b.Click("Button_ListShow");
                b.Click("Button_Add");
                // Cancel saves nothing even with a name filled in.
                Bench.Answer("Button_Cancel", d => Bench.C<ComboBox>(d, "FileName_List").Text = name);
                b.Click("Button_Save");
                bool stayed = false;
                // A WinForms timer ticks on the UI thread even while the modal dialog's loop runs
                // inside b.Click. It polls every 50 ms for the modal form.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (d == null) return;
                    // Disposing the timer stops further ticks, so only one dialog is handled.
                    timer.Dispose();
                    // OK with an empty name leaves the dialog visible. Cancel then closes it so
                    // that b.Click returns.
                    Bench.C<Button>(d, "Button_OK").PerformClick();
                    Application.DoEvents();
                    stayed = d.Visible;
                    Bench.C<Button>(d, "Button_Cancel").PerformClick();
                };
                timer.Start();
                b.Click("Button_Save");
                Assert.True(stayed);
                Assert.False(File.Exists(Path.Combine(Application.StartupPath, name + ".gf")));
                // An empty name would produce ".gf", so that file is checked too.
                Assert.False(File.Exists(Path.Combine(Application.StartupPath, ".gf")));
            }
        }

        // S14: Play sends each good line once in control mode and three times in bulk mode, waiting its delay.
        [Theory, MemberData(nameof(Windows))]
        public void PlaySendsEachLine(Type window)
        {
            using (Bench b = Connected(window))
            {
                var list = b.C<RichTextBox>("Text_List");
                b.Click("Button_ListShow");
                // The malformed "1,2;5" sits between two good lines with delays of 100 and 200.
                list.Text = Line(1, Ten(60), Ten(3), "100") + "\n1,2;5\n" + Line(1, Ten(90), Ten(4), "200");
                foreach (int mode in new[] { 20, 0 })
                {
                    Switch(b, "HSB_TransmitMode", mode);
                    b.Board.Clear();
                    DateTime start = DateTime.Now;
                    b.Click("Button_Play");
                    // 300 ms is the 100 + 200 delays of the two good lines, so the bad line is
                    // skipped without stopping play.
                    Assert.True(DateTime.Now - start >= TimeSpan.FromMilliseconds(300));
                    // The result is not asserted here; the count check below does that. The extra
                    // pump lets late frames arrive, so a surplus frame would be counted.
                    Until(() => b.Board.Frames().Count >= (mode == 0 ? 6 : 2));
                    Bench.Pump(100);
                    List<byte[]> got = b.Board.Frames();
                    Assert.Equal(mode == 0 ? 6 : 2, got.Count);
                    // In the first frame, index 3 is the channel 1 position (60) and index 13 the
                    // channel 1 speed (3).
                    Assert.Equal(new byte[] { 60, 3 }, new[] { got[0][3], got[0][13] });
                    // The registers end with the last line's values, and the index box shows 2,
                    // the last line counting the bad one.
                    Assert.Equal(new byte[] { 90, 90, 4, 4 }, new[] { b.Board.Registers[13], b.Board.Registers[22], b.Board.Registers[23], b.Board.Registers[32] });
                    Assert.Equal("2", b.Text("Text_Index"));
                }
            }
        }

        // S15: the ID, PWM cycle, delay and channel boxes replace what they cannot take.
        [Theory, MemberData(nameof(Windows))]
        public void InputBoxesCheckWhatIsTyped(Type window)
        {
            using (Bench b = Open(window))
            {
                // Each tuple is box, typed text, expected text. ID 127 becomes 1 while 126 is
                // kept, an empty delay becomes 1000, and PCH "1.5" becomes 125.
                foreach (var c in new[] { ("Text_ID", "127", "1"), ("Text_ID", "abc", "1"), ("Text_ID", "126", "126"),
                    ("Text_PWM_Cycle", "x", "20"), ("Text_Delay", "", "1000"),
                    ("Text_Delay", "300", "300"), ("Text_PCH4", "x", "125"), ("Text_PCH4", "1.5", "125"), ("Text_SCH4", "x", "1") })
                {
                    b.Type(c.Item1, c.Item2);
                    Assert.Equal(c.Item3, b.Text(c.Item1));
                }
            }
        }

        // S16: minimize, drag and hover help.
        [Theory, MemberData(nameof(Windows))]
        public void WindowMinimizesDragsAndShowsHoverHelp(Type window)
        {
            using (Bench b = Open(window))
            {
                // The pumps let minimize and restore take effect before the state is checked and
                // before the drag.
                b.Click("Button_Minimize");
                Bench.Pump(500);
                Assert.Equal(FormWindowState.Minimized, b.Form.WindowState);
                b.Form.WindowState = FormWindowState.Normal;
                Bench.Pump(500);
                Bench.Drag(b.Form);
                // Hovering shows help text in Messages, and leaving empties it.
                Raise(b.C<Label>("Back_ID"), "OnMouseHover");
                Assert.StartsWith(Cn(b) ? "倘若需对设备的地址进行设定" : "When setting it", b.Text("Messages"));
                Raise(b.C<Label>("Back_ID"), "OnMouseLeave");
                Assert.Equal("", b.Text("Messages"));
                // Hovering an index label also turns that label red.
                Raise(b.C<Label>("Index_PCH3"), "OnMouseHover");
                Say(b, "点击，通道3的PWM信号将停止输出", "Click it, the CH3's periodic PWM signal will be terminated");
                Assert.Equal(Color.FromArgb(230, 0, 0), b.C<Label>("Index_PCH3").ForeColor);
                Raise(b.C<Button>("Button_Connect"), "OnMouseHover");
                Assert.NotEqual("", b.Text("Messages"));
                // Entering a speed slider turns its Back_SCH2 label white, and leaving restores
                // (85,107,47).
                Raise(b.C<HScrollBar>("HSB_SCH2"), "OnMouseEnter");
                Assert.Equal(Color.FromArgb(255, 255, 255), b.C<Label>("Back_SCH2").BackColor);
                Raise(b.C<HScrollBar>("HSB_SCH2"), "OnMouseLeave");
                Assert.Equal(Color.FromArgb(85, 107, 47), b.C<Label>("Back_SCH2").BackColor);
                var blink = new HashSet<bool>();
                // The ListShow image is sampled every 100 ms, up to 30 times (3 s), until it has
                // been seen both with and without an image. Two distinct values show that it
                // blinks.
                for (int i = 0; i < 30 && blink.Count < 2; i++) { blink.Add(b.C<Button>("Button_ListShow").Image == null); Bench.Pump(100); }
                Assert.Equal(2, blink.Count);
            }
        }

        // S16: Return opens the home window, Close ends the program; both release the port.
        [Theory]
        [InlineData(typeof(SoftServo_B10CH_CN), "Button_Return")]
        [InlineData(typeof(SoftServo_B10CH_EN), "Button_Return")]
        [InlineData(typeof(SoftServo_B10CH_CN), "Button_Close")]
        [InlineData(typeof(SoftServo_B10CH_EN), "Button_Close")]
        public void ReturnAndCloseReleaseThePort(Type window, string button)
        {
            using (Bench b = Open(window))
            {
                // The port is taken before the click because the form is disposed afterwards.
                var com = (SerialPort)b.Field("com");
                bool home = button == "Button_Return";
                b.Click(button);
                Assert.True(b.Form.IsDisposed);
                Assert.False(com.IsOpen);
                // The home window is visible only after Return.
                Assert.Equal(home, Application.OpenForms.Cast<Form>().Any(f => f is HomeForm && f.Visible));
            }
        }
    }
}
