using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace ixtalio.Tests
{
    public class DialogTests
    {
        // StartRecording opens the countdown and starts recording only on OK; it must close by itself
        // with OK after its three pictures, a second each. A guard timer cancels it after 8 s so a
        // broken countdown fails instead of hanging.
        [Fact]
        public void CountDownClosesByItselfWithOkAfterThreeSeconds()
        {
            using (CountDownForm count = new CountDownForm())
            using (Timer guard = new Timer())
            {
                guard.Interval = 8000;
                guard.Tick += (s, e) => { guard.Stop(); count.DialogResult = DialogResult.Cancel; };
                count.Shown += (s, e) => guard.Start();

                Stopwatch watch = Stopwatch.StartNew();
                DialogResult result = count.ShowDialog();
                watch.Stop();

                Assert.Equal(DialogResult.OK, result);
                Assert.InRange(watch.ElapsedMilliseconds, 2900, 6000);
            }
        }
    }
}
