using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ixtalio.Tests
{
    // Tests that open MainForm share its work folders, so they run one at a time.
    public class OuterMP3Tests
    {
        // miLoadOuterMP3_Click after its file dialog: the outside MP3 is converted into the page's
        // audio, and the Stop mode timeline shows its waveform.
        [Fact]
        public void LoadedOuterMP3BecomesThePageAudioWithItsWaveform()
        {
            string mp3 = MP3PlayerTests.MakeToneMp3();
            try
            {
                using (MainForm f = MainFormDriver.Open())
                {
                    MainFormDriver.Click(f, "miAddWhiteNotePage_Click");
                    StopModeProcessor stop = MainFormDriver.Field<StopModeProcessor>(f, "m_smpStopModeProcessor");
                    PlayModeProcessor play = MainFormDriver.Field<PlayModeProcessor>(f, "m_pmpPlayModeProcessor");
                    RecordModeProcessor record = MainFormDriver.Field<RecordModeProcessor>(f, "m_rmpRecordModeProcessor");

                    play.FreeAudio();
                    stop.FreeAudio();
                    record.FreeAudio();
                    record.LoadOuterMP3(mp3);
                    stop.Init();
                    play.OuterChannelStop = stop.ChannelStop;
                    play.Init();
                    stop.GotoByMP3FrameNo(0);

                    // 3.06 s re-encoded: 85 frames plus the encoder's delay.
                    Assert.InRange(f.CurrentPageItem.TotalFrames, 85u, 88u);
                    Assert.Equal(0, new FileInfo(f.CurrentPageItem.GetMP3FilePath()).Length % 144);

                    // One pixel per frame: silence up to about x = 28, the tone from there on (rows
                    // above the time caption).
                    Bitmap wave = (Bitmap)f.WaveFormPictureBox.BackgroundImage;
                    Assert.Equal(0, LitPixels(wave, 2, 24));
                    Assert.True(LitPixels(wave, 34, 80) >= 46 * 10);
                }
            }
            finally
            {
                File.Delete(mp3);
            }
        }

        static int LitPixels(Bitmap bitmap, int x1, int x2)
        {
            int lit = 0;
            for (int x = x1; x < x2; x++)
            {
                for (int y = 0; y < 40; y++)
                {
                    if (bitmap.GetPixel(x, y).G > 150)
                    {
                        lit++;
                    }
                }
            }
            return lit;
        }
    }
}
