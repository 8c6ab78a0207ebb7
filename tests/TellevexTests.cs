/*
 * Tests run the entry point while a timer finds the open box, records its caption and text and
 * closes it, then build a notifier on a stub scope and check its balloon text and creation error.
 */
using System.Reflection;
using System.Windows.Forms;
using Microsoft.JScript;
using Microsoft.JScript.Vsa;
using Xunit;
namespace Tellevex.Tests
{
    public class TellevexTests
    {
        [Fact]
        public void MainShowsTheMessageBoxAndReturnsOnceItIsClosed()
        {
            string caption = null, text = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // Ticks before the box opens are skipped, and the timer keeps running until a form
                // exists.
                if (Application.OpenForms.Count == 0) return;
                timer.Stop();
                Form box = Application.OpenForms[0];
                caption = box.Text;
                // Mono's message box keeps its text in a private field.
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                // Closing the box lets the entry-point call below return.
                box.Close();
            };
            timer.Start();
            typeof(BalloonNotifier).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            Assert.Equal("Message", caption);
            Assert.Equal("UnknowHat", text);
        }

        [Fact]
        public void ShowBalloonTipShowsTheBalloonOnANotifyIcon()
        {
            new BalloonNotifier(new GlobalScope(null, new VsaEngine())).ShowBalloonTip();
            // IsType also fails when notification is null.
            var icon = Assert.IsType<NotifyIcon>(BalloonNotifier.notification);
            Assert.Equal("CAN I HAVE IT???!", icon.BalloonTipText);
            Assert.Null(BalloonNotifier.CreationError);
        }
    }
}
