/*
 * Runs each scenario on both the Chinese and the English ManShow-RC1 window against a Board built
 * as manshow-rc1, checking the texts the window shows and the frames and registers the Board ends
 * up with. Helpers build expected frames (address, length, parameters, checksum) and motion-list
 * lines, raise protected mouse and scroll handlers through reflection, and pump the message loop
 * until the Board shows a command's effect. Register 7 is the address, 8 to 12 the PWM cycle,
 * minimum and maximum, 13 to 36 the 24 positions and 37 to 60 the 24 speeds.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZenvoVel.Tests
{
    // S1-S16: the ManShow-RC1 windows (CN and EN) against the board stand-in "manshow-rc1".
    public class ManShow_RC1Tests
    {
        /// <summary>
        /// Each row feeds one window type to a MemberData theory, so every test below runs once per
        /// language.
        /// </summary>
        public static readonly object[][] Windows = { new object[] { typeof(ManShow_RC1_CN) }, new object[] { typeof(ManShow_RC1_EN) } };

        static bool Cn(Bench b) => b.Form is ManShow_RC1_CN;
        static string L(Bench b, string cn, string en) => Cn(b) ? cn : en;
        /// <summary>
        /// The button that releases deferred writes has a different name in each language's window.
        /// </summary>
        static string ActionButton(Bench b) => L(b, "Button_Action", "Button_Perform");

        // Opens the window on the stand-in, connects at `id` and forgets the frames of the connect.
        static Bench Connected(Type window, byte id = 1)
        {
            var b = new Bench(window, "manshow-rc1");
            // The Board drops any frame whose address is neither 0 nor its register 7, so that
            // register must hold the same id the window is told to use.
            b.Board.Registers[7] = id;
            b.Type("Text_ID", id.ToString());
            Connect(b);
            // Clearing after the connect leaves only the frames of the test's own action for the
            // asserts.
            b.Board.Clear();
            return b;
        }

        static void Connect(Bench b)
        {
            b.Click("Button_Connect");
            Assert.Equal(L(b, "连接成功", "Connect successfully"), b.Text("Messages"));
        }

        // Raises a protected On<Event> of a control, as the mouse would.
        static void Raise(Control c, string on, EventArgs e = null)
        {
            // DoEvents afterwards lets messages posted by the handler be processed before the
            // caller asserts.
            c.GetType().GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e ?? EventArgs.Empty });
            Application.DoEvents();
        }

        // Runs the window's timers until the stand-in shows what a command without a reply did.
        static void Wait(Func<bool> done) { for (int i = 0; i < 100 && !done(); i++) Bench.Pump(20); }

        static void Slide(Bench b, string name, int value)
        {
            var bar = b.C<ScrollBar>(name);
            bar.Value = value;
            // Setting Value does not raise Scroll, so the handler the mouse would reach is called
            // with a ThumbTrack event carrying the same value.
            Raise(bar, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbTrack, value));
        }

        // A frame as the stand-in keeps it (A L P.. C): the body plus its checksum.
        static byte[] F(params byte[] body) => body.Concat(new[] { (byte)(255 - body.Sum(x => x) % 256) }).ToArray();
        /// <summary>
        /// Compares whole frames, address and checksum included, with everything the Board received
        /// since its last Clear.
        /// </summary>
        static bool Got(Bench b, byte[] frame) => b.Board.Frames().Any(f => f.SequenceEqual(frame));
        /// <summary>
        /// A bulk channel frame writes all 48 channel bytes from register 13: address, length 50
        /// (start byte, 48 data bytes, checksum), start 13, the data and the checksum make 52
        /// bytes.
        /// </summary>
        static int Bulk(Bench b) => b.Board.Frames().Count(f => f.Length == 52 && f[1] == 50 && f[2] == 13);

        // A motion line as the window writes it (positions/speeds of all 24 channels).
        static string Line(int id, int[] pos, int[] sp, string delay)
        {
            // The body is the address (id shifted left once), length 50 and start register 13,
            // then 24 positions and 24 speeds. With id 1, positions 125 and speeds 1 the body sums
            // to 2 + 50 + 13 + 3000 + 24 = 3089; 3089 % 256 = 17, so the checksum is 238.
            int[] bytes = new[] { id << 1, 50, 13 }.Concat(pos).Concat(sp).ToArray();
            // Every value is padded to three characters and followed by a comma; the checksum ends
            // the frame before the semicolon and the delay.
            return "255,255," + string.Concat(bytes.Select(v => v.ToString().PadLeft(3) + ","))
                + (255 - bytes.Sum() % 256).ToString().PadLeft(3) + ";" + delay;
        }
        /// <summary>
        /// Tests then change single entries by zero-based channel index.
        /// </summary>
        static int[] Fill(int v) => Enumerable.Repeat(v, 24).ToArray();

        [Theory, MemberData(nameof(Windows))]
        public void S1_PortListOpensThePortAndBaudChangeReopensIt(Type window)
        {
            using (var b = new Bench(window, "manshow-rc1"))
            {
                // The window's private com field is read by reflection to see the real port state.
                var com = (System.IO.Ports.SerialPort)b.Field("com");
                Assert.Contains(Bench.Port, b.C<ComboBox>("SerialPort").Items.Cast<string>());
                Assert.True(com.IsOpen);
                Assert.True(b.C<Button>("Button_Connect").Enabled);
                // A valid rate must take effect on the port at once, without a Connect.
                b.Type("Text_BaudRate", "9600");
                Assert.True(com.IsOpen);
                Assert.Equal(9600, com.BaudRate);
                Assert.Equal(148, b.Field("ReadDelay"));
                b.Type("Text_BaudRate", "300");          // out of range: port left as it is
                Assert.Equal(9600, com.BaudRate);
                b.Type("Text_BaudRate", "fast");         // not a number: back to the default
                Assert.Equal("115200", b.Text("Text_BaudRate"));
                Assert.Equal(115200, com.BaudRate);
                Raise(b.C<ComboBox>("SerialPort"), "OnClick");   // opening the list closes the port
                Assert.False(com.IsOpen);
                Assert.False(b.C<Button>("Button_Connect").Enabled);
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S2_ConnectReadsAllRegisters(Type window)
        {
            using (var b = new Bench(window, "manshow-rc1"))
            {
                byte[] r = b.Board.Registers;
                // Versions 0x23 and 0x15 must show as V23 and V15; the PWM minimum 0x0258 and
                // maximum 0x0960 are stored low byte first and must show as 600 and 2400.
                r[4] = 0x23; r[5] = 0x15; r[8] = 30; r[9] = 0x58; r[10] = 0x02; r[11] = 0x60; r[12] = 0x09;
                // Channel n then reads position 99 + n and speed 9 + n, which the loop below
                // checks.
                for (int i = 0; i < 24; i++) { r[13 + i] = (byte)(100 + i); r[37 + i] = (byte)(10 + i); }
                // A rate the window refuses makes Connect stop at the baud-rate message.
                b.Type("Text_BaudRate", "300");
                b.Click("Button_Connect");
                Assert.Equal(L(b, "请检查波特率", "Please check the baud rate"), b.Text("Messages"));
                b.Type("Text_BaudRate", "115200");
                b.Type("Text_ID", "5");                   // no board at 5
                b.Click("Button_Connect");
                // Register 7 still holds 1, so the Board ignores every frame for id 5 and the
                // window gets no answer.
                Assert.StartsWith(L(b, "连接失败", "Connect failure"), b.Text("Messages"));
                Assert.False(b.C<Button>("Button_Send").Enabled);
                r[7] = 5;
                b.Board.Clear();
                Connect(b);
                // Address 10 is id 5 sending the one-byte command 0x7B; address 11 is id 5 reading
                // (low bit set) 61 registers from 0, which brings back the register file up to the
                // last speed in one reply.
                Assert.True(Got(b, F(10, 2, 0x7B)) && Got(b, F(11, 3, 0, 61)));
                Assert.Equal(new[] { "V23", "V15", "5", "30", "600", "2400" },
                    new[] { "Text_HardWare", "Text_SoftWare", "Text_ID", "Text_PWM_Cycle", "Text_PWM_Min", "Text_PWM_Max" }.Select(b.Text));
                for (int n = 1; n <= 24; n++)
                {
                    Assert.Equal((99 + n).ToString(), b.Text("Text_PCH" + n));
                    Assert.Equal((9 + n).ToString(), b.Text("Text_SCH" + n));
                }
                Assert.True(b.C<Button>("Button_Send").Enabled && b.C<Button>("Button_SetID").Enabled);
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S2_ConnectAtAddressZeroAsksFirst(Type window)
        {
            using (var b = new Bench(window, "manshow-rc1"))
            {
                b.Board.Registers[7] = 4;
                b.Type("Text_ID", "0");
                // Answer must be armed before the click, since the click blocks in the modal
                // dialog until the timer presses the button.
                Bench.Answer("Button_Cancel");
                b.Click("Button_Connect");
                Assert.Empty(b.Board.Frames());
                Assert.Equal("0", b.Text("Text_ID"));
                Bench.Answer("Button_OK");
                b.Click("Button_Connect");
                // Address 0 is accepted by the Board whatever its register 7 holds; the reply
                // carries register 7, so the box then shows the board's id, 4.
                Assert.True(Got(b, F(0, 2, 0x7B)) && Got(b, F(1, 3, 0, 61)));
                Assert.Equal(L(b, "连接成功", "Connect successfully"), b.Text("Messages"));
                Assert.Equal("4", b.Text("Text_ID"));
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S3_SendWritesPwmAndChannelsInControlMode(Type window)
        {
            using (var b = Connected(window))
            {
                byte[] r = b.Board.Registers;
                // In control mode typed channel values stay in the window until the next Send.
                b.Type("Text_PCH3", "200");
                b.Type("Text_SCH5", "50");
                Assert.Empty(b.Board.Frames());           // control mode: moving sends nothing
                foreach (var v in new[] { new[] { "30", "600", "2400" }, new[] { "250", "1000", "2000" } })
                {
                    b.Type("Text_PWM_Cycle", v[0]); b.Type("Text_PWM_Min", v[1]); b.Type("Text_PWM_Max", v[2]);
                    b.Click("Button_Send");
                    Wait(() => r[8].ToString() == v[0]);
                    Assert.Equal(v[0], r[8].ToString());
                    // The minimum and maximum are rebuilt low byte first; 600 arrives as 0x58 in
                    // register 9 and 0x02 in register 10.
                    Assert.Equal(v[1], (r[9] | r[10] << 8).ToString());
                    Assert.Equal(v[2], (r[11] | r[12] << 8).ToString());
                }
                // Register 15 is channel 3's position (13 + 2) and register 41 channel 5's speed
                // (37 + 4), both from the edits typed before the sends.
                Assert.Equal(200, r[15]);
                Assert.Equal(50, r[41]);
                // The last Send writes registers 8 to 60 in one frame: 53 data bytes (cycle,
                // two-byte minimum, two-byte maximum, 48 channel bytes) plus address, length,
                // start and checksum make 57.
                Assert.Equal(57, b.Board.Frames().Last().Length);
                b.Board.Clear();
                // Both cycles are refused with the PWM-cycle message before anything is sent, so
                // after pumping the Board still has no frames.
                foreach (var bad in new[] { "4", "251" })
                {
                    b.Type("Text_PWM_Cycle", bad);
                    b.Click("Button_Send");
                    Assert.Equal(L(b, "请检查PWM周期", "Please check the PWM-Cycle"), b.Text("Messages"));
                }
                Bench.Pump(100);
                Assert.Empty(b.Board.Frames());
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S4_FactoryResetRestoresTheBoard(Type window)
        {
            // Id 3 gives write address 6 in the frames below.
            using (var b = Connected(window, 3))
            {
                b.Board.Registers[13] = 9; b.Board.Registers[8] = 99;
                b.Click("Button_Factory");
                // On command 0x7D the Board copies its defaults back, so channel 1's position
                // returns to 125 and the PWM cycle to 20.
                Wait(() => Got(b, F(6, 2, 0x7D)));
                Assert.True(Got(b, F(6, 2, 0x7D)));
                Assert.Equal(125, b.Board.Registers[13]);
                Assert.Equal(20, b.Board.Registers[8]);
                Assert.False(b.C<Button>("Button_Send").Enabled || b.C<Button>("Button_Factory").Enabled);
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S5_EepromSaveSendsEE(Type window)
        {
            using (var b = Connected(window))
            {
                b.Click("Button_EEPSAV");
                Wait(() => b.Board.Frames().Any());
                // The save is exactly one command frame, 0x7C at address 2 (id 1); the Board
                // changes no register for it.
                Assert.Equal(new[] { F(2, 2, 0x7C) }, b.Board.Frames());
                Assert.False(b.C<Button>("Button_EEPSAV").Enabled || b.C<HScrollBar>("HSB_TransmitMode").Enabled);
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S6_DeferredWriteWaitsForPerform(Type window)
        {
            using (var b = Connected(window))
            {
                // Setting Value without a Scroll event must still make the window react: position
                // 13 shows as 20 and the Board enters deferred mode.
                b.C<HScrollBar>("HSB_WriteMode").Value = 13;
                Application.DoEvents();
                Assert.Equal("20", b.Text("Text_WriteMode"));
                // The Board sets Deferred only on command 0x78, so this shows the window sent it.
                Assert.True(b.Board.Deferred);
                Assert.Equal(L(b, "使能非即时写模式", "Enable the Non-Real-Time-Write mode"), b.Text("Messages"));
                Assert.False(b.C<HScrollBar>("HSB_TransmitMode").Enabled);
                // Each cycle must stay out of register 8 after Send and land only when the action
                // button is clicked, which also disables that button again.
                foreach (var cycle in new[] { "40", "7" })
                {
                    b.Type("Text_PWM_Cycle", cycle);
                    b.Click("Button_Send");
                    Bench.Pump(100);
                    // While Deferred is set the Board keeps register writes in its pending list,
                    // applying them only on 0x77.
                    Assert.NotEqual(cycle, b.Board.Registers[8].ToString());
                    Assert.True(b.C<Button>(ActionButton(b)).Enabled);
                    b.Click(ActionButton(b));
                    Assert.Equal(cycle, b.Board.Registers[8].ToString());
                    Assert.False(b.C<Button>(ActionButton(b)).Enabled);
                }
                // The release command 0x77 goes out at broadcast address 0.
                Assert.True(Got(b, F(0, 2, 0x77)));
                // A low value turns deferral off (the Board clears it on 0x79) and enables the
                // transmit-mode bar again.
                b.C<HScrollBar>("HSB_WriteMode").Value = 3;
                Application.DoEvents();
                Assert.False(b.Board.Deferred);
                Assert.True(b.C<HScrollBar>("HSB_TransmitMode").Enabled);
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S7_ClockSyncSendsCDN(Type window)
        {
            using (var b = Connected(window, 2))
            {
                b.Click("Button_ServoCDN");
                // A one-byte write of 0xCC to register 6 at address 4 (id 2), then the 0x7F query,
                // which the Board answers with the checksum of the last write it took for that id.
                Assert.True(Got(b, F(4, 3, 6, 0xCC)) && Got(b, F(4, 2, 0x7F)));
                Assert.Equal(0xCC, b.Board.Registers[6]);
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S8_SetIdAsksAndBroadcastsTheNewAddress(Type window)
        {
            using (var b = Connected(window))
            {
                b.Type("Text_ID", "12");
                // Cancel must leave the board untouched, with no frame at all.
                Bench.Answer("Button_Cancel");
                b.Click("Button_SetID");
                Assert.Empty(b.Board.Frames());
                foreach (byte id in new byte[] { 9, 126 })
                {
                    b.Board.Clear();
                    b.Type("Text_ID", id.ToString());
                    Bench.Answer("Button_OK");
                    b.Click("Button_SetID");
                    Wait(() => Got(b, F(0, 2, 0x7C)));
                    Assert.Equal(id, b.Board.Registers[7]);
                    // The new id goes out at broadcast address 0 as a write to register 7,
                    // followed by the 0x7F query and the 0x7C save.
                    Assert.True(Got(b, F(0, 3, 7, id)) && Got(b, F(0, 2, 0x7F)) && Got(b, F(0, 2, 0x7C)));
                    Assert.Equal(L(b, "地址设置成功", "Set the device's address successfully"), b.Text("Messages"));
                }
                b.Board.Clear();
                b.Type("Text_ID", "0");                   // the broadcast address is refused
                b.Click("Button_SetID");
                Assert.Equal(L(b, "地址设置失败", "Failure to set the device's address"), b.Text("Messages"));
                Assert.Empty(b.Board.Frames());
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S9_SwitchesSendTheirCommands(Type window)
        {
            using (var b = Connected(window))
            {
                var baud = b.C<HScrollBar>("HSB_BaudMode");
                // Position 12 sends command 0x74, on which the Board sets register 0 to 1.
                baud.Value = 12;
                Application.DoEvents();
                Assert.True(Got(b, F(2, 2, 0x74)));
                Assert.Equal(1, b.Board.Registers[0]);
                Assert.False(baud.Enabled);
                // Position 6 selects bulk transmission (0x75) and disables Send; position 20
                // returns to control mode (0x76) and enables it.
                b.C<HScrollBar>("HSB_TransmitMode").Value = 6;
                Application.DoEvents();
                Assert.True(Got(b, F(2, 2, 0x75)));
                Assert.Equal(L(b, "使能批量传输模式", "Enable the Bulk-Transmission mode"), b.Text("Messages"));
                Assert.False(b.C<Button>("Button_Send").Enabled);
                b.C<HScrollBar>("HSB_TransmitMode").Value = 20;
                Application.DoEvents();
                Assert.True(Got(b, F(2, 2, 0x76)));
                Assert.True(b.C<Button>("Button_Send").Enabled);
                Assert.False(baud.Enabled);               // fixing the baud rate is one-way
                b.C<HScrollBar>("HSB_SoftStart").Value = 4;
                Application.DoEvents();
                // Soft-start settings reach register 6 as single writes: position 4 gives 0xBF,
                // position 16 gives 0xBC and shows 20 in the box.
                Assert.Equal(0xBF, b.Board.Registers[6]);
                Assert.Equal(L(b, "使能软启动模式", "Enable the Soft-Start mode"), b.Text("Messages"));
                b.C<HScrollBar>("HSB_SoftStart").Value = 16;
                Application.DoEvents();
                Assert.Equal(0xBC, b.Board.Registers[6]);
                Assert.Equal("20", b.Text("Text_SoftStart"));
                b.Board.Registers[7] = 9;                 // no answer: one try, then the failure shows (the board answers after 3 s)
                // The timer is disposed once the assignment returns, so register 7 returns to 1
                // only if the window is still waiting after 3 s; the expected failure holds only
                // if the window gives up before then.
                using (new System.Threading.Timer(_ => b.Board.Registers[7] = 1, null, 3000, System.Threading.Timeout.Infinite))
                    b.C<HScrollBar>("HSB_TransmitMode").Value = 6;
                Application.DoEvents();
                Assert.Equal(L(b, "使能批量传输模式失败", "Failure to enable the Bulk-Transmission mode"), b.Text("Messages"));
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S10_ChannelsReachTheBoardInBulkMode(Type window)
        {
            using (var b = Connected(window))
            {
                byte[] r = b.Board.Registers;
                // Value 0 selects bulk transmission, in which each channel change is sent at once.
                b.C<HScrollBar>("HSB_TransmitMode").Value = 0;
                Application.DoEvents();
                b.Board.Clear();
                for (int n = 1; n <= 24; n++)
                {
                    Slide(b, "VSB_PCH" + n, 10 * n);
                    Slide(b, "VSB_SCH" + n, 100 + n);
                    Assert.Equal((10 * n).ToString(), b.Text("Text_PCH" + n));
                    Assert.Equal((100 + n).ToString(), b.Text("Text_SCH" + n));
                }
                // 48 slider moves, each sent as three identical bulk frames, make 144 frames.
                Wait(() => Bulk(b) >= 48 * 3);
                Assert.Equal(48 * 3, Bulk(b));
                // Registers 13 to 60 then hold positions 10, 20 .. 240 and speeds 101 .. 124, in
                // channel order.
                Assert.Equal(Enumerable.Range(1, 24).Select(n => (byte)(10 * n)).Concat(Enumerable.Range(101, 24).Select(n => (byte)n)), r.Skip(13).Take(48));
                b.Type("Text_PCH5", "77");
                b.Type("Text_SCH6", "200");
                // Typing into a box moves its scroll bar too.
                Assert.Equal(new[] { 77, 200 }, new[] { "VSB_PCH5", "VSB_SCH6" }.Select(n => b.C<ScrollBar>(n).Value));
                Wait(() => r[42] == 200);
                // Register 17 is channel 5's position (13 + 4), register 42 channel 6's speed (37
                // + 5).
                Assert.Equal(new byte[] { 77, 200 }, new[] { 17, 42 }.Select(i => r[i]));
                for (int n = 1; n <= 24; n++)             // clicking the index stops the channel
                {
                    // The click puts 251 in the box and paints it red while the bar returns to
                    // 125; the Board's positions then read 251.
                    Raise(b.C<Label>("Index_PCH" + n), "OnClick");
                    Assert.Equal("251", b.Text("Text_PCH" + n));
                    Assert.Equal(125, b.C<ScrollBar>("VSB_PCH" + n).Value);
                    Assert.Equal(Color.FromArgb(230, 0, 0), b.C<TextBox>("Text_PCH" + n).ForeColor);
                }
                b.Type("Text_PCH2", "300");
                b.Type("Text_SCH2", "0");
                // An out-of-range position falls back to 125, not to an edge, and a speed of 0
                // becomes 1.
                Assert.Equal("125", b.Text("Text_PCH2"));
                Assert.Equal("1", b.Text("Text_SCH2"));
                Wait(() => r[38] == 1);
                // Every position but channel 2's (index 1) holds the 251 from the index clicks.
                Assert.All(r.Skip(13).Take(24).Where((v, i) => i != 1), v => Assert.Equal(251, v));
                Assert.Equal(new byte[] { 125, 1 }, new[] { 14, 38 }.Select(i => r[i]));
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S11_ListShowsAndHides(Type window)
        {
            using (var b = new Bench(window, "manshow-rc1"))
            {
                int y = b.C<Button>("Button_Connect").Top;
                b.Click("Button_ListShow");               // (under Xvfb the window manager may leave the height mid-way)
                // Showing the list makes the window taller than 594 pixels and moves Connect up by
                // 18; hiding undoes both.
                Assert.True(b.Form.Height > 594);
                Assert.Equal(y - 18, b.C<Button>("Button_Connect").Top);
                Assert.True(b.C<Control>("Text_List").Visible && b.C<Control>("Button_Play").Visible && b.C<Control>("Button_ListHide").Visible);
                var seen = new System.Collections.Generic.HashSet<bool>();     // the timer blinks the other button
                // Samples the image every 50 ms for up to 1.5 s and must see it both present and
                // absent.
                for (int i = 0; i < 30 && seen.Count < 2; i++) { seen.Add(b.C<Button>("Button_ListShow").Image == null); Bench.Pump(50); }
                Assert.Equal(2, seen.Count);
                b.Click("Button_ListHide");
                Assert.True(b.Form.Height < 720);
                Assert.Equal(y, b.C<Button>("Button_Connect").Top);
                Assert.False(b.C<Control>("Text_List").Visible || b.C<Control>("Button_Play").Visible);
                Assert.True(b.C<Control>("Button_ListShow").Visible);
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S11_ListAddSelectUpdateDeleteClear(Type window)
        {
            using (var b = Connected(window))
            {
                var list = b.C<RichTextBox>("Text_List");
                b.Click("Button_ListShow");
                // Update with no line selected fails.
                b.Click("Button_Update");
                Assert.Equal(L(b, "更新失败", "Update failure"), b.Text("Messages"));
                // The first Add records the untouched channels: positions 125, speeds 1 and the
                // default delay 1000.
                string first = Line(1, Fill(125), Fill(1), "1000");
                b.Click("Button_Add");
                Assert.Equal(new[] { first }, list.Lines);
                b.Type("Text_PCH1", "200");
                b.Type("Text_Delay", "40");
                b.Click("Button_Add");
                int[] pos = Fill(125); pos[0] = 200;
                string second = Line(1, pos, Fill(1), "40");
                Assert.Equal(new[] { first, second }, list.Lines);
                // The index box holds the zero-based number of the current line, here the second.
                Assert.Equal("1", b.Text("Text_Index"));
                list.SelectionStart = 3;                  // a click in the first line selects it
                Raise(list, "OnClick");
                Assert.Equal("0", b.Text("Text_Index"));
                Assert.Equal(first, list.SelectedText);
                b.Type("Text_SCH24", "77");
                // Update rebuilds the selected line from the current boxes, so it keeps channel
                // 1's 200 and delay 40 and adds speed 77 on channel 24.
                b.Click("Button_Update");
                int[] sp = Fill(1); sp[23] = 77;
                string updated = Line(1, pos, sp, "40");
                Assert.Equal(new[] { updated, second }, list.Lines);
                Assert.Equal(L(b, "更新成功", "Update successfully"), b.Text("Messages"));
                b.Click("Button_Delete");
                Assert.Equal(new[] { second }, list.Lines);
                b.Click("Button_Clear");
                Assert.Equal("", list.Text);
                // Clear also resets the index to 0.
                Assert.Equal("0", b.Text("Text_Index"));
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S11_LoadPutsALineIntoTheChannels(Type window)
        {
            using (var b = Connected(window))
            {
                var list = b.C<RichTextBox>("Text_List");
                b.Click("Button_ListShow");
                // Loading from an empty list fails.
                b.Click("Button_Load");
                Assert.Equal(L(b, "载入失败", "Load failure"), b.Text("Messages"));
                b.C<HScrollBar>("HSB_TransmitMode").Value = 0;
                Application.DoEvents();
                int[] pos = Fill(125); pos[4] = 60; pos[20] = 251;
                int[] sp = Fill(1); sp[9] = 33;
                // The first line is too short to be a motion frame; the caret decides which line
                // Load reads.
                list.Text = "1,2,3\r\n" + Line(1, pos, sp, "700");
                list.SelectionStart = 1;
                b.Click("Button_Load");                  // caret in the short line
                Assert.Equal(L(b, "载入失败", "Load failure"), b.Text("Messages"));
                // Two characters before the end puts the caret inside the motion line's delay.
                list.SelectionStart = list.Text.Length - 2;
                b.Board.Clear();
                b.Click("Button_Load");
                Assert.Equal(L(b, "载入成功", "Load successfully"), b.Text("Messages"));
                Assert.Equal(new[] { "60", "251", "33", "700" }, new[] { "Text_PCH5", "Text_PCH21", "Text_SCH10", "Text_Delay" }.Select(b.Text));
                // In bulk mode the loaded line goes out as one bulk frame sent three times.
                Wait(() => Bulk(b) >= 3);
                Assert.Equal(3, Bulk(b));                 // one frame, sent three times
                // Registers 17 and 33 are channel 5's and 21's positions (13 + 4, 13 + 20),
                // register 46 channel 10's speed (37 + 9).
                Assert.Equal(new byte[] { 60, 251, 33 }, new[] { 17, 33, 46 }.Select(i => b.Board.Registers[i]));
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S12_S13_SavedFileOpensWithTheSameLines(Type window)
        {
            using (var b = Connected(window))
            {
                // The file lies next to the executable and carries the window's type name, so each
                // language's run has its own file; it is deleted before and in finally.
                string name = "tms_" + window.Name, path = Path.Combine(Application.StartupPath, name + ".gf"), warning = null;
                bool stays = false;
                File.Delete(path);
                var list = b.C<RichTextBox>("Text_List");
                b.Click("Button_ListShow");
                b.Click("Button_Add");
                // Cancel with a name typed writes no file.
                Bench.Answer("Button_Cancel", d => Bench.C<ComboBox>(d, "FileName_List").Text = name);
                b.Click("Button_Save");
                Assert.False(File.Exists(path));
                // The fill presses OK while the name is empty and records whether the dialog is
                // still visible; Answer then presses Cancel.
                Bench.Answer("Button_Cancel", d => { Bench.C<Button>(d, "Button_OK").PerformClick(); stays = d.Visible; });
                b.Click("Button_Save");                  // OK with no name does not close the dialog
                Assert.True(stays);
                Assert.False(File.Exists(path));
                try
                {
                    // OK with a name writes the list's lines, one per file line.
                    Bench.Answer("Button_OK", d => Bench.C<ComboBox>(d, "FileName_List").Text = name);
                    b.Click("Button_Save");
                    Assert.Equal(list.Lines, File.ReadAllLines(path));
                    b.Type("Text_PCH7", "33");
                    b.Click("Button_Add");
                    Bench.Answer("Button_OK", d =>
                    {
                        // Choosing an existing name shows the replace warning in the dialog's
                        // label before OK is pressed.
                        var names = Bench.C<ComboBox>(d, "FileName_List");
                        names.SelectedIndex = names.Items.IndexOf(name);
                        warning = Bench.C<Label>(d, "Back_FileName").Text;
                    });
                    b.Click("Button_Save");                  // the same name replaces the file
                    Assert.Equal(L(b, "该文件已存在，确定替换？", "This file already exists, Replace it?"), warning);
                    string[] lines = list.Lines;
                    Assert.Equal(2, lines.Length);
                    Assert.Equal(lines, File.ReadAllLines(path));
                    b.Click("Button_Clear");
                    // Open shows the file combo and its close button; picking a file from the
                    // reopened combo loads its lines and hides the combo.
                    b.Click("Button_Open");
                    var files = b.C<ComboBox>("File_List");
                    Assert.True(files.Visible && b.C<Control>("Button_FileListClose").Visible);
                    b.Click("Button_FileListClose");
                    Assert.False(files.Visible);
                    b.Click("Button_Open");
                    // The combo lists names with the .gf extension.
                    files.SelectedIndex = files.Items.IndexOf(name + ".gf");
                    Application.DoEvents();
                    Assert.Equal(lines, list.Lines);
                    Assert.False(files.Visible);
                }
                finally { File.Delete(path); }
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S14_PlaySendsEveryLine(Type window)
        {
            using (var b = Connected(window))
            {
                var list = b.C<RichTextBox>("Text_List");
                b.Click("Button_ListShow");
                int[] p1 = Fill(125), p2 = Fill(125), s2 = Fill(1);
                p1[0] = 10; p2[0] = 240; p2[23] = 0; s2[11] = 250;
                // The middle line is no motion frame and must be skipped during play.
                list.Text = Line(1, p1, Fill(1), "20") + "\r\nnot a motion\r\n" + Line(1, p2, s2, "20");
                b.Click("Button_Play");                   // control mode: each line once
                Wait(() => Bulk(b) >= 2);
                Assert.Equal(2, Bulk(b));
                // The index ends on the last line, 2, counting the skipped one.
                Assert.Equal("2", b.Text("Text_Index"));
                // Registers 13, 36 and 48 show the second line's channel 1 position 240, channel
                // 24 position 0 and channel 12 speed 250.
                Assert.Equal(new byte[] { 240, 0, 250 }, new[] { 13, 36, 48 }.Select(i => b.Board.Registers[i]));
                b.C<HScrollBar>("HSB_TransmitMode").Value = 0;
                Application.DoEvents();
                b.Board.Clear();
                b.Click("Button_Play");                   // bulk mode: each line three times
                Wait(() => Bulk(b) >= 6);
                Assert.Equal(6, Bulk(b));
                // The first frame's first data byte is the first line's channel 1 position, 10, so
                // lines go out in list order.
                Assert.Equal(10, b.Board.Frames()[0][3]);
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S15_BoxesCheckWhatIsTyped(Type window)
        {
            using (var b = new Bench(window, "manshow-rc1"))
            {
                // Each row is box, typed text and the text it must end with: 0 and 126 stay, while
                // 127, letters and fractions leave 1.
                foreach (var c in new[] { new[] { "Text_ID", "127", "1" }, new[] { "Text_ID", "abc", "1" }, new[] { "Text_ID", "1.5", "1" }, new[] { "Text_ID", "0", "0" },
                    new[] { "Text_ID", "126", "126" }, new[] { "Text_PWM_Cycle", "x", "20" }, new[] { "Text_PWM_Cycle", "35", "35" },
                    new[] { "Text_Delay", "", "1000" }, new[] { "Text_Delay", "250", "250" } })
                {
                    b.Type(c[0], c[1]);
                    Assert.Equal(c[2], b.Text(c[0]));
                }
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S16_HoverHelpShowsInTheMessageBox(Type window)
        {
            using (var b = new Bench(window, "manshow-rc1"))
            {
                for (int n = 1; n <= 24; n++)
                {
                    var index = b.C<Label>("Index_PCH" + n);
                    // Each index shows its own channel's help and turns red on hover; leaving
                    // clears the message box.
                    Raise(index, "OnMouseHover");
                    Assert.Contains(L(b, "通道" + n + "的", "CH" + n + "'s"), b.Text("Messages"));
                    Assert.Equal(Color.FromArgb(230, 0, 0), index.ForeColor);
                    Raise(index, "OnMouseLeave");
                    Assert.Equal("", b.Text("Messages"));
                }
                foreach (string name in new[] { "Banner", "Back_SerialPort", "Back_BaudRate", "Back_BaudMode", "Back_TransmitMode", "Back_PWM_Cycle",
                    "Back_PWM_Min", "Back_PWM_Max", "Back_ID", "Back_WriteMode", "Back_SoftStart", "Button_Connect", "Button_Factory", "Button_EEPSAV",
                    ActionButton(b), "Button_Send", "Button_ServoCDN", "Button_SetID", "Button_Load", "Button_Update", "Button_Add", "Button_Delete" })
                {
                    // Every listed control must have a hover text, cleared again on leave.
                    Raise(b.C<Control>(name), "OnMouseHover");
                    Assert.NotEqual("", b.Text("Messages"));
                    Raise(b.C<Control>(name), "OnMouseLeave");
                    Assert.Equal("", b.Text("Messages"));
                }
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S16_WindowMinimizesDragsReturnsAndCloses(Type window)
        {
            using (var b = new Bench(window, "manshow-rc1"))
            {
                b.Click("Button_Minimize");
                Bench.Pump(500);
                Assert.Equal(FormWindowState.Minimized, b.Form.WindowState);
                b.Form.WindowState = FormWindowState.Normal;
                Bench.Pump(500);
                Bench.Drag(b.Form);
                // Return must dispose this window and show the home window again.
                b.Click("Button_Return");
                Assert.True(b.Form.IsDisposed);
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is HomeForm && f.Visible);
            }
            using (var b = new Bench(window, "manshow-rc1"))
            {
                b.Click("Button_Close");
                Assert.True(b.Form.IsDisposed);
                // Close must also leave the serial port closed.
                Assert.False(((System.IO.Ports.SerialPort)b.Field("com")).IsOpen);
            }
        }
    }
}
