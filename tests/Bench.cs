using System;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ZenvoVel.Stubs;

namespace ZenvoVel.Tests
{
    // One device window on the board stand-in: shows the window, opens the stand-in's port through the
    // window's port list, and finds controls and fields by name.
    public sealed class Bench : IDisposable
    {
        public static readonly string Port = Environment.GetEnvironmentVariable("BENCH_PORT") ?? "/dev/ttyUSB0";
        public readonly Form Form;
        public readonly Board Board;

        public Bench(Type window, string board, bool open = true)
        {
            Rest();
            Board = new Board(board);
            Board.Start(Port);
            Form = (Form)Activator.CreateInstance(window);
            Form.Show();
            Application.DoEvents();
            if (open)
            {
                ComboBox ports = C<ComboBox>(Has("CBox_SerialPort") ? "CBox_SerialPort" : "SerialPort");
                ports.SelectedIndex = ports.Items.IndexOf(Port);
                Application.DoEvents();
            }
        }

        public bool Has(string name) => Form.Controls.Find(name, true).Length > 0;
        public T C<T>(string name) where T : Control => C<T>(Form, name);
        public static T C<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();
        public void Click(string name) { C<Button>(name).PerformClick(); Application.DoEvents(); }
        public string Text(string name) => C<Control>(name).Text;
        public void Type(string name, string text) { C<Control>(name).Text = text; Application.DoEvents(); }

        public object Field(string name) =>
            Form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);

        // Waits while the window's timers and the stand-in run.
        public static void Pump(int ms)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(10)) Application.DoEvents();
        }

        // Clicks the button of the next modal dialog that opens (Dialog_1 or Dialog_2), after `fill` has run on it.
        public static void Answer(string button, Action<Form> fill = null)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                timer.Dispose();
                fill?.Invoke(dialog);
                C<Button>(dialog, button).PerformClick();
            };
            timer.Start();
        }

        // Drags the window with the left button through its own mouse handlers.
        public static void Drag(Form form)
        {
            MethodInfo raise(string name) => typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic);
            raise("OnMouseDown").Invoke(form, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            var before = form.Location;
            Cursor.Position = new System.Drawing.Point(40, 40);
            Pump(200);
            raise("OnMouseMove").Invoke(form, new object[] { new MouseEventArgs(MouseButtons.Left, 0, 6, 6, 0) });
            raise("OnMouseUp").Invoke(form, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 6, 6, 0) });
            Rest();
            Pump(200);
            Xunit.Assert.NotEqual(before, form.Location);
        }

        // Parks the pointer in the screen's corner, away from the windows, so that no hover help shows.
        static void Rest() => Cursor.Position = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Right - 1, Screen.PrimaryScreen.Bounds.Bottom - 1);

        public void Dispose()
        {
            foreach (FieldInfo f in Form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(SerialPort)))
                (f.GetValue(Form) as SerialPort)?.Close();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
            Form.Dispose();
            Board.Stop();
        }
    }
}
