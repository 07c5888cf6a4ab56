/*
 * Runs each scenario against both SoftServo-B24CH windows, driving their controls through a Bench
 * and checking the frames and registers of the board the bench attaches. Most scenarios start from
 * Connected, which also clears the frames sent while connecting. They then type, click, or raise
 * events by reflection, and wait with Until, Is, Got or Bulk for the board to catch up. Frames are
 * compared from the ID byte on. ID n is sent as n<<1, a read also sets the low bit, and the last
 * byte is 0xFF minus the byte sum modulo 256. The registers used are: 0 baud lock, 6 start mode
 * and clock sync, 7 ID, 8 PWM cycle, 9–12 PWM min and max (low byte first), 13–36 positions and
 * 37–60 speeds.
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
    // S1-S16: the SoftServo-B24CH windows (CN and EN) against the board stand-in.
    public class SoftServo_B24CHTests
    {
        /// <summary>
        /// The board name every Bench in this class is built with.
        /// </summary>
        const string Board = "softservo-b24ch";
        /// <summary>
        /// Every theory below runs once per window type listed here, so the Chinese and English
        /// windows must pass the same scenario.
        /// </summary>
        public static readonly TheoryData<Type> Windows = new TheoryData<Type> { typeof(SoftServo_B24CH_CN), typeof(SoftServo_B24CH_EN) };

        // The window on the stand-in, connected at ID 1 (control transfer mode), with the frames so far cleared.
        static Bench Connected(Type w)
        {
            var b = new Bench(w, Board);
            b.Click("Button_Connect");
            // Send is enabled only after a successful connect, so every scenario built on
            // Connected starts from a board that answered.
            Assert.True(b.C<Button>("Button_Send").Enabled);
            // Drops the restart and read frames of the connect, so later Got, Bulk and Nothing
            // checks see only what the scenario itself caused.
            b.Board.Clear();
            return b;
        }

        /// <summary>
        /// The two windows differ in message texts and some control names; the expected one is
        /// picked by the window's type.
        /// </summary>
        static string T(Bench b, string cn, string en) => b.Form is SoftServo_B24CH_CN ? cn : en;
        /// <summary>
        /// The button that performs deferred writes has a different name in each window.
        /// </summary>
        static string Action(Bench b) => T(b, "Button_Action", "Button_Perform");

        /// <summary>
        /// Setting properties doesn't raise Click, Scroll or MouseHover, so the protected
        /// On&lt;Event&gt; method is looked up by name and invoked directly; an event name with no
        /// such method makes GetMethod return null and the call throw.
        /// </summary>
        static void Raise(Control c, string ev, EventArgs e = null) =>
            c.GetType().GetMethod("On" + ev, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e ?? EventArgs.Empty });

        // Frames without a reply reach the stand-in a little later: wait (3 s at most) until `ok` holds.
        static bool Until(Func<bool> ok)
        {
            // Checks `ok` between calls to Bench.Pump(20), stopping when it holds or when 3 s of
            // wall-clock time have passed.
            for (DateTime end = DateTime.Now.AddSeconds(3); !ok() && DateTime.Now < end;) Bench.Pump(20);
            // The result is a fresh check, so a condition met on the last round still counts;
            // callers assert on it.
            return ok();
        }
        /// <summary>
        /// Waits for equality first, then asserts, so a failure reports both values. Example:
        /// Is(200, () =&gt; r[14]) passes as soon as register 14 reaches 200, or fails after 3 s
        /// showing what it holds.
        /// </summary>
        static void Is<V>(V expected, Func<V> actual) { Until(() => Equals(expected, actual())); Assert.Equal(expected, actual()); }
        // A frame the stand-in received (A L P.. C), matched on its first bytes.
        static bool Got(Bench b, params byte[] head) => Until(() => b.Board.Frames().Any(f => f.Take(head.Length).SequenceEqual(head)));
        /// <summary>
        /// Gives the window 300 ms, then counts the 52-byte bulk channel frames: A, 50 (0x32),
        /// register 13, 24 positions, 24 speeds and the checksum. This is the frame Line writes,
        /// without its FF FF header.
        /// </summary>
        static int Bulk(Bench b) { Bench.Pump(300); return b.Board.Frames().Count(f => f.Length == 52 && f[1] == 0x32 && f[2] == 13); }
        /// <summary>
        /// Only frames arriving within 300 ms are caught, so it follows a Clear or Connected to
        /// avoid seeing older frames.
        /// </summary>
        static void Nothing(Bench b) { Bench.Pump(300); Assert.Empty(b.Board.Frames()); }

        // A motion line as the window writes it: FF FF A 32 0D P1..P24 S1..S24 C;delay, each number padded to 3.
        static string Line(int id, int[] p, int[] s, string delay = "1000")
        {
            // FF FF header, the ID shifted left, then 50 and start register 13, as in a bulk
            // frame.
            var f = new List<int> { 255, 255, id << 1, 50, 13 };
            f.AddRange(p);
            f.AddRange(s);
            // The checksum covers everything after the header. For Line(1, Same(125), Same(1)): 2
            // + 50 + 13 + 3000 + 24 = 3089, and 3089 % 256 = 17, so 255 − 17 = 238.
            f.Add(0xFF - f.Skip(2).Sum() % 256);
            // Each number is left-padded to three characters (2 becomes "  2") and the delay
            // follows a semicolon, so the result can be compared to the list text character by
            // character.
            return string.Join(",", f.Select(v => v.ToString().PadLeft(3))) + ";" + delay;
        }
        /// <summary>
        /// All 24 channels at one value.
        /// </summary>
        static int[] Same(int v) => Enumerable.Repeat(v, 24).ToArray();
        /// <summary>
        /// Channels are numbered from 1: With(125, 1, 100) puts 100 in channel 1 and 125 in the
        /// rest.
        /// </summary>
        static int[] With(int v, int ch, int x) { var a = Same(v); a[ch - 1] = x; return a; }

        [Theory, MemberData(nameof(Windows))]
        public void S1_PortListAndBaudRate(Type w)
        {
            using (var b = new Bench(w, Board))
            {
                // The window's own port, read from its private field to check when it opens and
                // closes.
                var com = (SerialPort)b.Field("com");
                Assert.True(com.IsOpen);
                Assert.True(b.C<Button>("Button_Connect").Enabled);
                Assert.False(b.C<Button>("Button_Send").Enabled);
                b.Type("Text_BaudRate", "9600");
                Assert.True(com.IsOpen);
                Assert.Equal(9600, com.BaudRate);
                // ReadDelay follows the baud rate; 9600 gives 148.
                Assert.Equal(148, b.Field("ReadDelay"));
                b.Type("Text_BaudRate", "600");          // below 1200: the port stays as it is, connect refuses
                Assert.Equal(9600, com.BaudRate);
                b.Click("Button_Connect");
                Assert.Equal(T(b, "请检查波特率", "Please check the baud rate"), b.Text("Messages"));
                Nothing(b);
                b.Type("Text_BaudRate", "fast");         // not a number: back to 115200
                Assert.Equal("115200", b.Text("Text_BaudRate"));
                Assert.Equal(115200, com.BaudRate);
                var ports = b.C<ComboBox>("SerialPort");
                Raise(ports, "Click");                   // opening the list closes the port and lists the ports again
                Assert.False(com.IsOpen);
                Assert.False(b.C<Button>("Button_Connect").Enabled);
                // Choosing the bench's port from the refreshed list opens it again and re-enables
                // Connect.
                ports.SelectedIndex = ports.Items.IndexOf(Bench.Port);
                Assert.True(com.IsOpen);
                b.Click("Button_Connect");
                Assert.Equal(T(b, "连接成功", "Connect successfully"), b.Text("Messages"));
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S2_ConnectReadsAllRegisters(Type w)
        {
            using (var b = new Bench(w, Board))
            {
                byte[] r = b.Board.Registers;
                r[5] = 0x21;                                                    // SoftwareVer
                // 600 = 0x0258 and 2400 = 0x0960, stored low byte first in registers 9–12.
                new byte[] { 30, 0x58, 0x02, 0x60, 0x09 }.CopyTo(r, 8);         // PWM 30, 600, 2400
                // Channel i+1 gets position 10·i at register 13+i and speed i+2 at register 37+i,
                // so every box expects a different number.
                for (int i = 0; i < 24; i++) { r[13 + i] = (byte)(10 * i); r[37 + i] = (byte)(i + 2); }
                b.Click("Button_Connect");
                Assert.Equal(T(b, "连接成功", "Connect successfully"), b.Text("Messages"));
                // A restart frame to ID 1, whose ID byte is 1<<1 = 0x02.
                Assert.True(Got(b, 0x02, 0x02, 0x7B));                      // restart
                // ID 1 with the read bit is 0x03; 0x3D asks for 61 registers from 0. The checksum
                // is 0xFF − (3 + 3 + 0 + 0x3D) = 0xBC.
                Assert.True(Got(b, 0x03, 0x03, 0x00, 0x3D, 0xBC));          // read 61 bytes
                // Software register 0x21 shows as "V21"; baud register 0 shows as switch position
                // 0.
                Assert.Equal(new[] { "V10", "V21", "1", "30", "600", "2400", "0" },
                    new[] { "Text_HardWare", "Text_SoftWare", "Text_ID", "Text_PWM_Cycle", "Text_PWM_Min", "Text_PWM_Max", "Text_BaudMode" }.Select(b.Text));
                for (int i = 0; i < 24; i++)
                {
                    Assert.Equal((10 * i).ToString(), b.Text("Text_PCH" + (i + 1)));
                    Assert.Equal((i + 2).ToString(), b.Text("Text_SCH" + (i + 1)));
                }
                Assert.True(b.C<HScrollBar>("HSB_BaudMode").Enabled);
                // A board with a fixed baud rate: the switch shows it, is locked, and the lock is sent.
                r[0] = 1; r[13] = 250; r[60] = 99;
                b.Click("Button_Connect");
                // With register 0 set to 1, the switch shows 20.
                Assert.Equal("20", b.Text("Text_BaudMode"));
                Assert.False(b.C<HScrollBar>("HSB_BaudMode").Enabled);
                Assert.True(Got(b, 0x02, 0x02, 0x74));
                Assert.Equal("250", b.Text("Text_PCH1"));
                Assert.Equal("99", b.Text("Text_SCH24"));
                // Another ID: the board stays silent and the window says so, keeping what it showed.
                b.Type("Text_ID", "9");
                b.Board.Clear();
                r[13] = 7;
                b.Click("Button_Connect");
                Assert.StartsWith(T(b, "连接失败", "Connect failure"), b.Text("Messages"));
                // The read goes to ID 9 as (9<<1)|1 = 0x13. The board is still at ID 1, so r[13] =
                // 7 never reaches the window.
                Assert.True(Got(b, 0x13, 0x03, 0x00, 0x3D));
                Assert.Equal("250", b.Text("Text_PCH1"));
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S2_ConnectAtAddressZeroAsksFirst(Type w)
        {
            using (var b = new Bench(w, Board))
            {
                b.Type("Text_ID", "0");
                // Cancel in the address-0 confirmation sends nothing and leaves Send disabled.
                Bench.Answer("Button_Cancel");
                b.Click("Button_Connect");
                Nothing(b);
                Assert.False(b.C<Button>("Button_Send").Enabled);
                Bench.Answer("Button_OK");
                b.Click("Button_Connect");
                Assert.True(Got(b, 0x01, 0x03, 0x00, 0x3D));                // broadcast read
                Assert.Equal(T(b, "连接成功", "Connect successfully"), b.Text("Messages"));
                // After a broadcast read, the ID box shows register 7 of the board that answered.
                Assert.Equal("1", b.Text("Text_ID"));                       // the board's own ID
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S3_SendWritesPwmAndChannels(Type w)
        {
            using (var b = Connected(w))
            {
                byte[] r = b.Board.Registers;
                b.Type("Text_PWM_Cycle", "30"); b.Type("Text_PWM_Min", "600"); b.Type("Text_PWM_Max", "2400");
                b.Type("Text_PCH2", "200"); b.Type("Text_SCH24", "9");
                // Typing into PWM and channel boxes sends nothing until Send.
                Nothing(b);                             // control mode: channels wait for Send
                b.Click("Button_Send");
                // Send writes from register 8: cycle 30, min 0x58 0x02, max 0x60 0x09, then
                // channel 1 at its connect value 125 and channel 2 at 200.
                Assert.True(Got(b, 0x02, 0x37, 0x08, 30, 0x58, 0x02, 0x60, 0x09, 125, 200));
                // The same bytes in decimal: 0x58 = 88 and 0x60 = 96.
                Is("30 88 2 96 9", () => string.Join(" ", r.Skip(8).Take(5)));
                Is(200, () => r[14]);
                Is(9, () => r[60]);
                Assert.False(b.C<Button>(Action(b)).Enabled);               // immediate write: nothing to perform
                // 256 = 0x0100, so the min is stored as the bytes 0, 1.
                b.Type("Text_PWM_Cycle", "250"); b.Type("Text_PWM_Min", "256"); b.Type("Text_PCH2", "0");
                b.Click("Button_Send");
                Is("250 0 1", () => string.Join(" ", r.Skip(8).Take(3)));
                Is(0, () => r[14]);
                b.Board.Clear();
                b.Type("Text_PWM_Cycle", "4");                              // below 5 ms
                b.Click("Button_Send");
                Assert.Equal(T(b, "请检查PWM周期", "Please check the PWM-Cycle"), b.Text("Messages"));
                Nothing(b);
                // The refused send leaves the cycle written by the previous send.
                Is(250, () => r[8]);
            }
        }

        // S4 factory reset, S5 EEPROM: each sends its command to the ID and locks the window until the next connect.
        [Theory, MemberData(nameof(Windows))]
        public void S4_FactoryResetRestoresTheBoard(Type w)
        {
            using (var b = Connected(w))
            {
                byte[] r = b.Board.Registers;
                b.Type("Text_PWM_Cycle", "40"); b.Type("Text_PCH3", "17");
                b.Click("Button_Send");
                Is(40, () => r[8]);
                b.Click("Button_Factory");
                // Checksum 0xFF − (2 + 2 + 0x7D) = 0x7E.
                Assert.True(Got(b, 0x02, 0x02, 0x7D, 0x7E));
                // The reset puts back cycle 20 and position 125 (register 15 is channel 3).
                Is(20, () => r[8]);
                Is(125, () => r[15]);
                Assert.False(b.C<Button>("Button_Send").Enabled);
                Assert.False(b.C<Button>("Button_Factory").Enabled);
                b.Board.Clear();
                b.Click("Button_Factory");                                  // locked: nothing goes out
                Nothing(b);
                // Connecting again unlocks the window and reads back the reset values.
                b.Click("Button_Connect");
                Assert.Equal("20", b.Text("Text_PWM_Cycle"));
                Assert.Equal("125", b.Text("Text_PCH3"));
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S5_EepromSave(Type w)
        {
            using (var b = Connected(w))
            {
                b.Click("Button_EEPSAV");
                // Checksum 0xFF − (2 + 2 + 0x7C) = 0x7F.
                Assert.True(Got(b, 0x02, 0x02, 0x7C, 0x7F));
                Assert.False(b.C<Button>("Button_EEPSAV").Enabled);
                Assert.False(b.C<Button>("Button_Send").Enabled);
                // The board must really be at ID 3 to answer the reconnect at that ID.
                b.Board.Registers[7] = 3;                                   // a board at ID 3
                b.Type("Text_ID", "3");
                b.Click("Button_Connect");
                b.Board.Clear();
                b.Click("Button_EEPSAV");
                // At ID 3 the ID byte is 0x06 and the checksum is 0xFF − (6 + 2 + 0x7C) = 0x7B.
                Assert.True(Got(b, 0x06, 0x02, 0x7C, 0x7B));
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S6_PerformTheDeferredWrite(Type w)
        {
            using (var b = Connected(w))
            {
                byte[] r = b.Board.Registers;
                // Switch position 20 selects deferred writing; the window sends its command to ID
                // 1.
                b.C<HScrollBar>("HSB_WriteMode").Value = 20;
                Assert.True(Got(b, 0x02, 0x02, 0x78));
                Assert.True(b.Board.Deferred);
                Assert.Equal(T(b, "使能非即时写模式", "Enable the Non-Real-Time-Write mode"), b.Text("Messages"));
                foreach (string cycle in new[] { "40", "60" })
                {
                    b.Type("Text_PWM_Cycle", cycle);
                    b.Click("Button_Send");
                    Assert.True(b.C<Button>(Action(b)).Enabled);
                    // In deferred mode, Send leaves the board's register unchanged until Perform
                    // is clicked.
                    Assert.NotEqual(cycle, r[8].ToString());                // held by the board
                    b.Click(Action(b));
                    Is(cycle, () => r[8].ToString());
                    // Checksum 0xFF − (0 + 2 + 0x77) = 0x86. Perform is sent to address 0, not to
                    // the ID.
                    Assert.True(Got(b, 0x00, 0x02, 0x77, 0x86));            // perform, broadcast
                    Assert.False(b.C<Button>(Action(b)).Enabled);
                }
                b.C<HScrollBar>("HSB_WriteMode").Value = 0;                 // immediate again: Send needs no perform
                Assert.False(b.Board.Deferred);
                b.Type("Text_PWM_Cycle", "80");
                b.Click("Button_Send");
                Is(80, () => r[8]);
                Assert.False(b.C<Button>(Action(b)).Enabled);
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S7_ServoClockSync(Type w)
        {
            using (var b = Connected(w))
            {
                b.Click("Button_ServoCDN");
                // Writes 0xCC to register 6 at ID 1; checksum 0xFF − (2 + 3 + 6 + 0xCC) = 0x28.
                Assert.True(Got(b, 0x02, 0x03, 0x06, 0xCC, 0x28));
                Is(0xCC, () => b.Board.Registers[6]);
                b.Board.Registers[7] = 5;
                b.Type("Text_ID", "5");
                b.Click("Button_ServoCDN");
                // At ID 5 the ID byte is 0x0A, so the checksum becomes 0xFF − (0x0A + 3 + 6 +
                // 0xCC) = 0x20.
                Assert.True(Got(b, 0x0A, 0x03, 0x06, 0xCC, 0x20));
                b.C<HScrollBar>("HSB_TransmitMode").Value = 0;              // bulk mode locks it
                b.Board.Clear();
                b.Click("Button_ServoCDN");
                Nothing(b);
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S8_SetIdAsksThenBroadcasts(Type w)
        {
            using (var b = Connected(w))
            {
                b.Type("Text_ID", "5");
                // Cancel in the confirmation leaves register 7 at 1 and sends nothing.
                Bench.Answer("Button_Cancel");
                b.Click("Button_SetID");
                Nothing(b);
                Is(1, () => b.Board.Registers[7]);
                // 5 and then 126, the highest ID the box accepts. Both succeed because the write
                // goes to address 0 whatever the board's current ID.
                foreach (byte id in new byte[] { 5, 126 })
                {
                    b.Type("Text_ID", id.ToString());
                    Bench.Answer("Button_OK");
                    b.Click("Button_SetID");
                    // Writes the ID to register 7 with checksum 0xFF − (0 + 3 + 7 + id) % 256:
                    // 0xF0 for 5 and 0x77 for 126.
                    Assert.True(Got(b, 0x00, 0x03, 0x07, id, (byte)(0xFF - (10 + id) % 256)));
                    Assert.True(Got(b, 0x00, 0x02, 0x7C, 0x81));            // EEPROM, broadcast
                    Is(id, () => b.Board.Registers[7]);
                    Assert.Equal(T(b, "地址设置成功", "Set the device's address successfully"), b.Text("Messages"));
                }
                b.Board.Clear();
                b.Type("Text_ID", "0");                                     // broadcast address: refused, no dialog
                b.Click("Button_SetID");
                Assert.Equal(T(b, "地址设置失败", "Failure to set the device's address"), b.Text("Messages"));
                Nothing(b);
            }
        }

        // Each switch snaps to 0 or 20 (a value below 10 is 0) and sends its command to the ID.
        [Theory, MemberData(nameof(Windows))]
        public void S9_Switches(Type w)
        {
            using (var b = Connected(w))
            {
                // Local shortcut for the window's switches by name.
                HScrollBar hsb(string n) => b.C<HScrollBar>("HSB_" + n);
                // 7 is below 10, so the switch snaps to 0 (bulk), sends its command and disables
                // Send.
                hsb("TransmitMode").Value = 7;
                Assert.Equal(0, hsb("TransmitMode").Value);
                Assert.True(Got(b, 0x02, 0x02, 0x75));
                Assert.False(b.C<Button>("Button_Send").Enabled);
                Assert.Equal(T(b, "使能批量传输模式", "Enable the Bulk-Transmission mode"), b.Text("Messages"));
                hsb("TransmitMode").Value = 12;
                Assert.Equal(20, hsb("TransmitMode").Value);
                Assert.True(Got(b, 0x02, 0x02, 0x76));
                Assert.True(b.C<Button>("Button_Send").Enabled);
                // 25 snaps to deferred writing, which locks the transmit switch.
                hsb("WriteMode").Value = 25;
                Assert.True(b.Board.Deferred);
                Assert.False(hsb("TransmitMode").Enabled);
                hsb("WriteMode").Value = 3;
                Assert.True(Got(b, 0x02, 0x02, 0x79));
                Assert.False(b.Board.Deferred);
                Assert.True(hsb("TransmitMode").Enabled);
                // 9 snaps to 0, the soft start, writing 0xBF to register 6.
                hsb("SoftStart").Value = 9;
                Assert.True(Got(b, 0x02, 0x03, 0x06, 0xBF));
                Assert.Equal(T(b, "使能软启动模式", "Enable the Soft-Start mode"), b.Text("Messages"));
                // 10 snaps to 20, the conventional start, which leaves 0xBC in register 6.
                hsb("SoftStart").Value = 10;
                Is(0xBC, () => b.Board.Registers[6]);
                Assert.Equal(T(b, "使能传统启动模式", "Enable the Conventional-Start mode"), b.Text("Messages"));
                b.Board.Clear();
                hsb("BaudMode").Value = 4;                                  // stays automatic: nothing sent
                Nothing(b);
                hsb("BaudMode").Value = 15;                                 // fixed, and locked
                Is(1, () => b.Board.Registers[0]);
                Assert.False(hsb("BaudMode").Enabled);
                Assert.Equal("20", b.Text("Text_BaudMode"));
                // The board moves to ID 9 and ignores the window at ID 1. The timer would put 1
                // back after 3 s, but it is disposed as soon as the assignment returns.
                b.Board.Registers[7] = 9;                                   // no answer: one try, then the failure shows
                using (new System.Threading.Timer(_ => b.Board.Registers[7] = 1, null, 3000, System.Threading.Timeout.Infinite))
                    hsb("TransmitMode").Value = 0;
                Assert.Equal(T(b, "使能批量传输模式失败", "Failure to enable the Bulk-Transmission mode"), b.Text("Messages"));
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S10_ChannelsInBulkMode(Type w)
        {
            using (var b = Connected(w))
            {
                byte[] r = b.Board.Registers;
                // Bulk mode: from here each channel change is sent at once, as bulk frames.
                b.C<HScrollBar>("HSB_TransmitMode").Value = 0;
                b.Board.Clear();
                b.Type("Text_PCH5", "200");
                Assert.Equal(3, Bulk(b));                                   // each change goes out three times
                Is(200, () => r[17]);
                var vsb = b.C<VScrollBar>("VSB_PCH24");
                // Setting Value alone doesn't raise Scroll, so the scroll is raised by hand with
                // the same value.
                vsb.Value = 40;
                Raise(vsb, "Scroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 40));
                Assert.Equal("40", b.Text("Text_PCH24"));
                Is(40, () => r[36]);
                Raise(b.C<Label>("Index_PCH7"), "Click");                  // stop channel 7
                // Clicking a channel label puts the stop value 251 in its box and shows it in red.
                Assert.Equal("251", b.Text("Text_PCH7"));
                Assert.Equal(Color.FromArgb(230, 0, 0), b.C<TextBox>("Text_PCH7").ForeColor);
                // Channel 7 is register 13 + 6 = 19.
                Is(251, () => r[19]);
                b.Type("Text_SCH3", "50");
                // Speed of channel 3 is register 37 + 2 = 39.
                Is(50, () => r[39]);
                var speed = b.C<VScrollBar>("VSB_SCH24");
                speed.Value = 200;
                Raise(speed, "Scroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 200));
                Is(200, () => r[60]);
                for (int ch = 1; ch <= 24; ch++) { b.Type("Text_PCH" + ch, (ch * 10).ToString()); b.Type("Text_SCH" + ch, (ch + 100).ToString()); }
                // Positions 10–240 and speeds 101–124 are all different, so a shifted or swapped
                // register shows up as a mismatch.
                for (int ch = 1; ch <= 24; ch++) { Is(ch * 10, () => r[12 + ch]); Is(ch + 100, () => r[36 + ch]); }   // every channel its own register
                b.Type("Text_PCH5", "300");                                 // out of range: back to the middle
                Assert.Equal("125", b.Text("Text_PCH5"));
                Is(125, () => r[17]);
                b.Type("Text_SCH3", "0");                                   // speed below 1: back to 1
                Assert.Equal("1", b.Text("Text_SCH3"));
                Is(1, () => r[39]);
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S11_MotionList(Type w)
        {
            using (var b = Connected(w))
            {
                var list = b.C<RichTextBox>("Text_List");
                b.Click("Button_ListShow");
                // Showing the list makes the window 720 high; hiding it brings it back to 594.
                Is(720, () => b.Form.Height);
                Assert.True(list.Visible);
                b.Click("Button_Add");
                // Values read at connect: all positions 125, speeds 1, default delay 1000, ID 1.
                Assert.Equal(Line(1, Same(125), Same(1)), list.Text);
                b.Type("Text_PCH1", "100"); b.Type("Text_Delay", "300");
                b.Click("Button_Add");
                Assert.Equal(new[] { Line(1, Same(125), Same(1)), Line(1, With(125, 1, 100), Same(1), "300") }, list.Lines);
                // Text_Index is the zero-based index of the newest line.
                Assert.Equal("1", b.Text("Text_Index"));
                list.SelectionStart = 3;                                    // a click on the first line selects it
                Raise(list, "Click");
                Assert.Equal("0", b.Text("Text_Index"));
                Assert.Equal(list.Lines[0], list.SelectedText);
                b.Type("Text_SCH2", "7");
                b.Click("Button_Update");
                Assert.Equal(T(b, "更新成功", "Update successfully"), b.Text("Messages"));
                Assert.Equal(Line(1, With(125, 1, 100), With(1, 2, 7), "300"), list.Lines[0]);
                list.SelectionStart = list.GetFirstCharIndexFromLine(1) + 5;
                Raise(list, "Click");
                b.Type("Text_PCH1", "90");
                b.Click("Button_Load");                                     // the channels take the line's values
                Assert.Equal(T(b, "载入成功", "Load successfully"), b.Text("Messages"));
                Assert.Equal(new[] { "100", "1", "300" }, new[] { "Text_PCH1", "Text_SCH2", "Text_Delay" }.Select(b.Text));
                b.Click("Button_Delete");
                Assert.Equal(new[] { Line(1, With(125, 1, 100), With(1, 2, 7), "300") }, list.Lines);
                Assert.Equal("0", b.Text("Text_Index"));
                // Too few values for a motion line, so Load reports failure.
                list.Text = "255,255,2;1000";                               // not a motion line
                b.Click("Button_Load");
                Assert.Equal(T(b, "载入失败", "Load failure"), b.Text("Messages"));
                b.Click("Button_Clear");
                Assert.Equal("", list.Text);
                b.Click("Button_Update");                                   // nothing to update
                Assert.Equal(T(b, "更新失败", "Update failure"), b.Text("Messages"));
                b.Click("Button_ListHide");
                Is(594, () => b.Form.Height);
                Assert.False(list.Visible);
            }
        }

        // S12 save and S13 open: the .gf files live in the startup folder.
        static string Gf(string name) => Path.Combine(Application.StartupPath, name + ".gf");

        [Theory, MemberData(nameof(Windows))]
        public void S12_SaveTheListToAFile(Type w)
        {
            // A name per window type, so the CN and EN runs never share a file.
            string name = "tb24ch_" + w.Name;
            using (var b = Connected(w))
            {
                var list = b.C<RichTextBox>("Text_List");
                b.Click("Button_ListShow");
                try
                {
                    b.Click("Button_Add");
                    b.Type("Text_PCH24", "0");
                    b.Click("Button_Add");
                    // The callback types the name into the dialog's box before OK answers it.
                    Bench.Answer("Button_OK", d => Bench.C<ComboBox>(d, "FileName_List").Text = name);
                    b.Click("Button_Save");
                    // The file holds the list's two lines exactly.
                    Assert.Equal(list.Lines, File.ReadAllLines(Gf(name)));
                    b.Type("Text_SCH1", "250");
                    b.Click("Button_Add");                                  // the same name again: replaced
                    string warning = null;
                    // The callback also reads the dialog's warning label while it is open.
                    Bench.Answer("Button_OK", d => { Bench.C<ComboBox>(d, "FileName_List").Text = name; warning = Bench.C<Label>(d, "Back_FileName").Text; });
                    b.Click("Button_Save");
                    Assert.Equal(T(b, "该文件已存在，确定替换？", "This file already exists, Replace it?"), warning);
                    // The replaced file now has the list's three lines.
                    Assert.Equal(3, File.ReadAllLines(Gf(name)).Length);
                    Assert.Equal(list.Lines, File.ReadAllLines(Gf(name)));
                    File.Delete(Gf(name));
                    bool open = false;                                      // no name: OK does nothing, Cancel saves nothing
                    // OK with an empty name leaves the dialog open with DialogResult None; Cancel
                    // then closes it.
                    Bench.Answer("Button_Cancel", d => { Bench.C<Button>(d, "Button_OK").PerformClick(); open = d.Visible && d.DialogResult == DialogResult.None; });
                    b.Click("Button_Save");
                    Assert.True(open);
                    Assert.False(File.Exists(Gf(name)));
                    // An empty name would have written ".gf" in the startup folder.
                    Assert.False(File.Exists(Gf("")));
                }
                finally { File.Delete(Gf(name)); }
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S13_OpenAFile(Type w)
        {
            string one = "tb24ch_one_" + w.Name, two = "tb24ch_two_" + w.Name;
            // The second line is at ID 3 with values of 250, which shows the file's text is loaded
            // as written.
            string[] lines = { Line(1, Same(10), Same(2), "500"), Line(3, Same(250), Same(250), "20") };
            // Lines are joined with CRLF, so list.Lines must split them back into the same two
            // strings.
            File.WriteAllText(Gf(one), string.Join("\r\n", lines));
            try
            {
                using (var b = Connected(w))
                {
                    var list = b.C<RichTextBox>("Text_List");
                    var files = b.C<ComboBox>("File_List");
                    b.Click("Button_ListShow");
                    b.Click("Button_Open");
                    Assert.True(files.Visible);
                    Assert.Contains(one + ".gf", files.Items.Cast<string>());
                    // Picking a file fills the list and hides the file box.
                    files.SelectedIndex = files.Items.IndexOf(one + ".gf");
                    Assert.Equal(lines, list.Lines);
                    Assert.False(files.Visible);
                    // This file is written after the box was last filled, so it shows up only
                    // after the Click below reads the folder again.
                    File.WriteAllText(Gf(two), lines[1]);
                    b.Click("Button_Open");
                    Raise(files, "Click");                                  // the list is read again
                    files.SelectedIndex = files.Items.IndexOf(two + ".gf");
                    Assert.Equal(new[] { lines[1] }, list.Lines);
                    // Closing the file box without a choice leaves the list text unchanged.
                    b.Click("Button_Open");                                 // closed without a choice: the list stays
                    b.Click("Button_FileListClose");
                    Assert.False(files.Visible);
                    Assert.Equal(new[] { lines[1] }, list.Lines);
                }
            }
            finally { File.Delete(Gf(one)); File.Delete(Gf(two)); }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S14_PlayTheList(Type w)
        {
            using (var b = Connected(w))
            {
                byte[] r = b.Board.Registers;
                var list = b.C<RichTextBox>("Text_List");
                b.Click("Button_ListShow");
                // A 10 ms delay keeps playback short.
                b.Type("Text_Delay", "10");
                b.Type("Text_PCH1", "100"); b.Click("Button_Add");
                // The second line carries position 200 for channel 1 and speed 40 for channel 24.
                b.Type("Text_SCH24", "40"); b.Type("Text_PCH1", "200"); b.Click("Button_Add");
                list.Text = list.Lines[0] + "\r\n255,255,2,50;10\r\n" + list.Lines[1];   // a short line is skipped
                b.Board.Clear();
                b.Click("Button_Play");
                Assert.Equal(2, Bulk(b));                                   // control mode: each line once
                // Byte 3 of a bulk frame is channel 1's position; the first frame carries the
                // first line's 100.
                Assert.Equal(100, b.Board.Frames()[0][3]);
                // After playback the board holds the last line: register 13 = 200 and register 60
                // = 40.
                Is("200 40", () => r[13] + " " + r[60]);
                // Index 2 is the third text line, counting the skipped one.
                Assert.Equal("2", b.Text("Text_Index"));
                b.C<HScrollBar>("HSB_TransmitMode").Value = 0;
                // Zeroed so that the bulk run must write 200 again.
                r[13] = 0;
                b.Board.Clear();
                b.Click("Button_Play");
                Assert.Equal(6, Bulk(b));                                   // bulk mode: each line three times
                Is(200, () => r[13]);
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S15_InputChecks(Type w)
        {
            // The port is not opened; only the text boxes' input checks are exercised.
            using (var b = new Bench(w, Board, open: false))
            {
                // Each tuple is a box, the text typed and the text expected afterwards. Per these
                // cases, ID 127, -2, "x" and "1.5" all become 1, cycle "5ms" becomes 20, and an
                // empty delay becomes 1000.
                foreach (var c in new[] { ("Text_ID", "126", "126"), ("Text_ID", "127", "1"), ("Text_ID", "-2", "1"), ("Text_ID", "x", "1"), ("Text_ID", "1.5", "1"),
                    ("Text_PWM_Cycle", "250", "250"), ("Text_PWM_Cycle", "5ms", "20"), ("Text_Delay", "250", "250"), ("Text_Delay", "", "1000") })
                {
                    b.Type(c.Item1, c.Item2);
                    Assert.Equal(c.Item3, b.Text(c.Item1));
                }
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S16_WindowMinimizeDragHelpReturn(Type w)
        {
            using (var b = new Bench(w, Board))
            {
                // Hovering over Connect shows its help text in Messages, and leaving clears it.
                Raise(b.C<Button>("Button_Connect"), "MouseHover");
                Assert.StartsWith(T(b, "在连接设备之前", "Please select the correct serial port"), b.Text("Messages"));
                Raise(b.C<Button>("Button_Connect"), "MouseLeave");
                Assert.Equal("", b.Text("Messages"));
                Raise(b.C<Label>("Index_PCH24"), "MouseHover");
                // A channel label's help names its channel, and the label turns red while hovered.
                Assert.Contains("24", b.Text("Messages"));
                Assert.Equal(Color.FromArgb(230, 0, 0), b.C<Label>("Index_PCH24").ForeColor);
                b.Click("Button_Minimize");
                // Gives the window time to change state before it is checked.
                Bench.Pump(500);
                Assert.Equal(FormWindowState.Minimized, b.Form.WindowState);
                b.Form.WindowState = FormWindowState.Normal;
                Bench.Pump(500);
                // Dragging the window by the mouse must run through without throwing.
                Bench.Drag(b.Form);
                var com = (SerialPort)b.Field("com");
                // Return disposes the window, closes its port and leaves a visible HomeForm among
                // the open forms.
                b.Click("Button_Return");
                Assert.True(b.Form.IsDisposed);
                Assert.False(com.IsOpen);
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is HomeForm && f.Visible);
            }
        }

        [Theory, MemberData(nameof(Windows))]
        public void S16_WindowClose(Type w)
        {
            using (var b = new Bench(w, Board))
            {
                var com = (SerialPort)b.Field("com");
                // Close disposes the window and closes its port as well.
                b.Click("Button_Close");
                Assert.True(b.Form.IsDisposed);
                Assert.False(com.IsOpen);
            }
        }
    }
}
