using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ixtalio.Tests
{
    // Tests that open MainForm share its work folders, so they run one at a time.
    public class RecordTests
    {
        // StartRecording after its countdown dialog, a second of (silent) microphone, then
        // StopRecording: the encoded recording is spliced into the page.
        [Fact]
        public void RecordingBecomesThePageAudioInWhole144ByteFramesOfItsLength()
        {
            using (MainForm f = MainFormDriver.Open())
            {
                MainFormDriver.Click(f, "miAddWhiteNotePage_Click");
                StopModeProcessor stop = MainFormDriver.Field<StopModeProcessor>(f, "m_smpStopModeProcessor");
                PlayModeProcessor play = MainFormDriver.Field<PlayModeProcessor>(f, "m_pmpPlayModeProcessor");
                RecordModeProcessor record = MainFormDriver.Field<RecordModeProcessor>(f, "m_rmpRecordModeProcessor");

                play.FreeAudio();
                stop.FreeAudio();
                record.StartRecording();
                Stopwatch clock = Stopwatch.StartNew();
                while (clock.ElapsedMilliseconds < 1000)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                uint elapsedFrames = (uint)(clock.ElapsedMilliseconds / 36);
                uint recordedFrames = record.GetCurrentMP3FrameNoInRecordMode();
                MainFormDriver.Call(f, "StopRecording");

                // The position follows the clock in 36 ms frames; the page gets them plus the
                // encoder's delay and what the device delivered between reading and stopping.
                Assert.InRange(recordedFrames, elapsedFrames - 3, elapsedFrames + 1);
                Assert.InRange(f.CurrentPageItem.TotalFrames, recordedFrames, recordedFrames + 6);
                Assert.Equal(0, new FileInfo(f.CurrentPageItem.GetMP3FilePath()).Length % 144);
            }
        }
    }
}
