/*
 * Drives the home window through its buttons and checks which forms end up open. Each
 * device-and-language choice must open one window of the expected type and hide the home window,
 * and an empty choice must open nothing. xUnit builds a new instance per test, so each test starts
 * from a freshly shown home window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenvoVel.Tests
{
    // H1-H3: the home window opens the ten device windows, minimizes, closes, drags and opens the web address.
    public class HomeTests : IDisposable
    {
        readonly HomeForm home = new HomeForm();

        public HomeTests() { home.Show(); Application.DoEvents(); }

        public void Dispose()
        {
            // Disposes every open form, device windows included, so none survives into the next
            // test; ToArray copies the list because disposing a form removes it from OpenForms
            // during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
        }

        [Theory]
        [InlineData(0, "Button_Enter_EN", typeof(ManShow_RC1_EN))]
        [InlineData(1, "Button_Enter_EN", typeof(Booster_B24V2A5_EN))]
        [InlineData(2, "Button_Enter_EN", typeof(Booster_B36V2A5_EN))]
        [InlineData(3, "Button_Enter_EN", typeof(SoftServo_B10CH_EN))]
        [InlineData(4, "Button_Enter_EN", typeof(SoftServo_B24CH_EN))]
        [InlineData(0, "Button_Enter_CH", typeof(ManShow_RC1_CN))]
        [InlineData(1, "Button_Enter_CH", typeof(Booster_B24V2A5_CN))]
        [InlineData(2, "Button_Enter_CH", typeof(Booster_B36V2A5_CN))]
        [InlineData(3, "Button_Enter_CH", typeof(SoftServo_B10CH_CN))]
        [InlineData(4, "Button_Enter_CH", typeof(SoftServo_B24CH_CN))]
        public void ChoiceAndLanguageOpenTheirWindow(int device, string button, Type window)
        {
            // The combo index picks the device and the button picks the language, as the
            // InlineData rows pair them.
            Bench.C<ComboBox>(home, "Select_Device").SelectedIndex = device;
            Bench.C<Button>(home, button).PerformClick();
            // Single fails if the click opened no window of that type, or more than one.
            Form opened = Application.OpenForms.Cast<Form>().Single(f => f.GetType() == window);
            Assert.True(opened.Visible);
            Assert.True(opened.Controls.Count > 10);
            Assert.False(home.Visible);
        }

        [Fact]
        public void EmptyChoiceOpensNothing()
        {
            Bench.C<Button>(home, "Button_Enter_EN").PerformClick();
            Bench.C<Button>(home, "Button_Enter_CH").PerformClick();
            Assert.Equal(new Form[] { home }, Application.OpenForms.Cast<Form>());
            Assert.True(home.Visible);
        }

        [Fact]
        public void MinimizeDragAndClose()
        {
            Bench.C<Button>(home, "Minimize_Button").PerformClick();
            Bench.Pump(500);
            Assert.Equal(FormWindowState.Minimized, home.WindowState);
            home.WindowState = FormWindowState.Normal;
            Bench.Pump(500);
            Bench.Drag(home);
            Bench.C<Button>(home, "Close_Button").PerformClick();
            Assert.True(home.IsDisposed);
        }

        [Fact]
        public void HomeButtonOpensTheWebAddress()
        {
            string log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("BROWSER_STANDIN_LOG", log);
            Bench.C<Button>(home, "Home_Button").PerformClick();
            // Polls the temp file up to 50 times at 100 ms, about 5 s, and stops as soon as
            // anything has been written to it.
            for (int i = 0; i < 50 && new FileInfo(log).Length == 0; i++) System.Threading.Thread.Sleep(100);
            Assert.Contains("www.velnemex.example", File.ReadAllText(log));
        }
    }
}
