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

        // SaveLecture and the lecture info menu keep what LectureInfo ends with OK: its OK says what
        // is missing and leaves the dialog open until both the title and the type hold text.
        [Fact]
        public void LectureInfoOkNeedsATitleAndAType()
        {
            using (LectureInfo info = new LectureInfo())
            using (Timer closer = new Timer())
            {
                int messages = 0;
                closer.Interval = 100;
                closer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open is InteractiveBox) { messages++; open.Close(); return; }
                    }
                };
                closer.Start();
                info.Show();
                Button ok = (Button)info.AcceptButton;

                info.LectureType = "Physics";
                ok.PerformClick();
                info.LectureTitle = "Waves";
                info.LectureType = " ";
                ok.PerformClick();
                Assert.Equal(2, messages);
                Assert.Equal(DialogResult.None, info.DialogResult);

                info.LectureType = "Physics";
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, info.DialogResult);
            }
        }
    }
}
