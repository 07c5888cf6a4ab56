// Stand-in for the real board: plays one of the five boards on a pseudo-terminal and answers the frames the forms send.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace ZenvoVel.Stubs
{
    public class Board
    {
        public static readonly string[] Names = { "booster-b24v2a5", "booster-b36v2a5", "softservo-b10ch", "softservo-b24ch", "manshow-rc1" };
        public readonly string Name;
        public readonly bool Booster;
        /// <summary>The live register file, laid out as the board's struct in PC_Data.cs (index = register number).</summary>
        public readonly byte[] Registers;
        /// <summary>Faults set from outside (e.g. 0x10 over-current, 0x20 command lost); EC clears them.</summary>
        public ushort Faults;
        /// <summary>AE is in force: register writes wait for AC.</summary>
        public bool Deferred;
        readonly byte[] defaults;
        readonly List<byte[]> received = new List<byte[]>(), pending = new List<byte[]>();
        readonly Dictionary<int, byte> lastCheck = new Dictionary<int, byte>();
        readonly List<byte> input = new List<byte>();
        int master = -1, slave = -1;
        string link;
        Thread reader;
        volatile bool running;

        public Board(string name)
        {
            int kind = Array.IndexOf(Names, name);
            if (kind < 0) throw new ArgumentException("board must be one of " + string.Join(", ", Names));
            Name = name;
            Booster = kind < 2;
            int channels = kind == 2 ? 10 : 24;
            defaults = new byte[Booster ? 33 : 13 + 2 * channels + 1];
            // BaudRateMode 0 (auto), ProtocolVer, DeviceClass, DeviceSubClass, HardwareVer, SoftwareVer, Command, ID 1
            new byte[] { 0, 1, (byte)(Booster ? 1 : 2), (byte)(kind + 1), 0x10, 0x12, 0, 1 }.CopyTo(defaults, 0);
            if (Booster)
                // CmdMode, ControlMode, AutoStart, ProtectOC, LimitedT, CurrentT, LimitedLV, LimitedHV, CurrentV (0.2 V),
                // OCA, TimeoutOCA, OCB, TimeoutOCB, AccA, DecA, AccB, DecB, VelocityA, VelocityB, OCAB, TimeoutOCAB, AccAB, DecAB, VelocityAB
                new byte[] { 0, 0, 0, 1, 80, 30, 50, (byte)(kind == 0 ? 130 : 190), (byte)(kind == 0 ? 120 : 180),
                    50, 20, 50, 20, 10, 10, 10, 10, 125, 125, 50, 20, 10, 10, 125 }.CopyTo(defaults, 8);
            else
            {
                // PWMCycle 20, PWMMin 500, PWMMax 2500 (low byte first), positions 125, speeds 1
                new byte[] { 20, 0xF4, 0x01, 0xC4, 0x09 }.CopyTo(defaults, 8);
                for (int i = 0; i < channels; i++) { defaults[13 + i] = 125; defaults[13 + channels + i] = 1; }
            }
            Registers = (byte[])defaults.Clone();
        }

        /// <summary>The error word the board reports: its faults and what its registers show (Booster boards).</summary>
        public ushort ErrorWord
        {
            get
            {
                byte[] r = Registers;
                int e = Faults;
                if (r[16] < r[14]) e |= 0x01;                       // CurrentV under LimitedLV
                if (r[16] > r[15]) e |= 0x02;                       // CurrentV over LimitedHV
                if (r[13] > r[12]) e |= 0x04;                       // CurrentT past LimitedT (heat-sinking)
                if (r[13] >= r[12] + 5 || r[13] >= 100) e |= 0x08;  // 5 deg.C more, or 100: cut off (help text)
                return (ushort)e;
            }
        }

        /// <summary>The complete frames received so far, without the leading FF FF.</summary>
        public List<byte[]> Frames() { lock (received) return new List<byte[]>(received); }

        public void Clear() { lock (received) received.Clear(); }

        /// <summary>Opens a pseudo-terminal, links it at <paramref name="linkPath"/> and starts answering.</summary>
        public void Start(string linkPath)
        {
            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0) throw new InvalidOperationException("no pseudo-terminal");
            string pts = Marshal.PtrToStringAnsi(ptsname(master));
            slave = open(pts, O_RDWR | O_NOCTTY);   // kept open, so the program can close and reopen the port
            var t = new byte[256];
            tcgetattr(slave, t);
            cfmakeraw(t);
            tcsetattr(slave, 0, t);
            unlink(linkPath);
            if (symlink(pts, linkPath) != 0) throw new InvalidOperationException("cannot link " + linkPath + " to " + pts);
            link = linkPath;
            running = true;
            reader = new Thread(Run) { IsBackground = true };
            reader.Start();
        }

        public void Stop()
        {
            running = false;
            if (reader != null) reader.Join();
            close(slave);
            close(master);
            if (link != null) unlink(link);
            reader = null;
            link = null;
        }

        void Run()
        {
            var fds = new int[2];   // struct pollfd { int fd; short events, revents; }
            var buf = new byte[4096];
            while (running)
            {
                fds[0] = master;
                fds[1] = 1;         // POLLIN
                if (poll(fds, 1, 100) <= 0) continue;
                int n = (int)read(master, buf, (IntPtr)buf.Length);
                if (n <= 0) { Thread.Sleep(20); continue; }
                for (int i = 0; i < n; i++) input.Add(buf[i]);
                Parse();
            }
        }

        // Frames are FF FF A L P0..Pn C; runs of FF before A are skipped, a frame may come in several reads.
        void Parse()
        {
            while (true)
            {
                int h = 0;
                while (h + 1 < input.Count && !(input[h] == 0xFF && input[h + 1] == 0xFF)) h++;
                int a = h + 2;
                while (a < input.Count && input[a] == 0xFF) a++;
                if (a + 1 >= input.Count || a + 2 + input[a + 1] > input.Count) { input.RemoveRange(0, h); return; }
                byte[] f = input.GetRange(a, 2 + input[a + 1]).ToArray();
                if (f[1] >= 2 && Check(f, 0, f.Length - 1) == f[f.Length - 1]) { input.RemoveRange(0, a + f.Length); Handle(f); }
                else input.RemoveRange(0, a);   // bad frame: look for the next header after this one
            }
        }

        void Handle(byte[] f)
        {
            lock (received) received.Add(f);
            int id = f[0] >> 1, n = f.Length;
            if (id != 0 && id != Registers[7]) return;
            byte[] reply = null;
            if ((f[0] & 1) == 1)
            {
                if (n == 5) reply = Read(f[0], f[2], f[3]);
            }
            else if (n == 4 && f[2] == 0x7F)
            {
                byte e;
                lastCheck.TryGetValue(id, out e);
                reply = Reply(f[0], 0x7F, e);
            }
            else if (n == 4 && f[2] == 0x7E)
            {
                if (Booster) reply = Reply(f[0], 0x7E, (byte)(ErrorWord >> 8), (byte)ErrorWord);
            }
            else
            {
                lastCheck[id] = f[n - 1];
                if (n == 4) Command(f[2]);
                else if (Deferred) pending.Add(f);
                else Write(f);
            }
            if (reply != null) write(master, reply, (IntPtr)reply.Length);
        }

        byte[] Read(byte address, byte start, byte count)
        {
            var p = new byte[count + 1];
            p[0] = start;
            for (int i = 0; i < count; i++) p[1 + i] = start + i < Registers.Length ? Registers[start + i] : (byte)0;
            return Reply(address, p);
        }

        void Write(byte[] f)   // A L start d0..dk C
        {
            for (int i = 3; i < f.Length - 1; i++)
                if (f[2] + i - 3 < Registers.Length) Registers[f[2] + i - 3] = f[i];
        }

        void Command(byte cmd)
        {
            switch (cmd)
            {
                case 0x7D: Array.Copy(defaults, Registers, defaults.Length); break;   // FC
                case 0x7A: Faults = 0; break;                                          // EC
                case 0x79: Deferred = false; break;                                    // CE
                case 0x78: Deferred = true; break;                                     // AE
                case 0x77: pending.ForEach(Write); pending.Clear(); break;             // AC
                case 0x74: Registers[0] = 1; break;                                    // BB
            }   // EE, RS: nothing observable; DC, DM: no register holds the transfer mode
        }

        static byte[] Reply(byte address, params byte[] p)   // FF FF A L p.. C
        {
            var r = new byte[p.Length + 5];
            r[0] = r[1] = 0xFF;
            r[2] = address;
            r[3] = (byte)(p.Length + 1);
            p.CopyTo(r, 4);
            r[r.Length - 1] = Check(r, 2, r.Length - 3);
            return r;
        }

        static byte Check(byte[] b, int from, int count)
        {
            int s = 0;
            for (int i = from; i < from + count; i++) s += b[i];
            return (byte)(0xFF - s % 256);
        }

        // Runs until killed; the link stays behind then, and the next start replaces it.
        public static void Main(string[] args)
        {
            if (args.Length < 1) { Console.Error.WriteLine("usage: BoardStandIn.exe <" + string.Join("|", Names) + "> [/dev/ttyUSB0]"); Environment.Exit(2); }
            var b = new Board(args[0]);
            b.Start(args.Length > 1 ? args[1] : "/dev/ttyUSB0");
            Console.WriteLine("board stand-in: " + b.Name + " on " + b.link);
            Thread.Sleep(Timeout.Infinite);
        }

        const int O_RDWR = 2, O_NOCTTY = 0x100;
        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] static extern int poll(int[] fds, uint count, int timeout);
        [DllImport("libc")] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern int symlink(string target, string linkPath);
        [DllImport("libc")] static extern int unlink(string path);
    }
}
