/*
 * Builds a 3.06 s MP3 with the lame command-line encoder, which must be on the PATH, and checks
 * that MP3Player reports its position in whole seconds of the file through MP3Play: after a seek,
 * after Stop, after time has passed, and after a seek past the end. MakeToneMp3 is also used by
 * the outer MP3 test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace ixtalio.Tests
{
    public class MP3PlayerTests
    {
        // 1 s of silence then 2 s of a 440 Hz tone, encoded by Debian's lame in the page format
        // (32 kHz mono 32 kbit/s): 85 frames of 36 ms, 3.06 s.
        internal static string MakeToneMp3()
        {
            string raw = Path.GetTempFileName();
            string mp3 = raw + ".mp3";
            // Three seconds of 44100 Hz 16-bit stereo PCM is 44100 × 3 × 4 = 529,200 bytes.
            byte[] pcm = new byte[44100 * 3 * 4];
            // Starting at sample 44100 leaves the first second as zeros, which is the silence.
            for (int i = 44100; i < 44100 * 3; i++)
            {
                short s = (short)(12000 * Math.Sin(2 * Math.PI * 440 * i / 44100));
                // Each sample goes into both channels little-endian, low byte first; lame's -a
                // then mixes the channels to mono.
                pcm[i * 4] = pcm[i * 4 + 2] = (byte)s;
                pcm[i * 4 + 1] = pcm[i * 4 + 3] = (byte)(s >> 8);
            }
            File.WriteAllBytes(raw, pcm);
            ProcessStartInfo info = new ProcessStartInfo("lame", "-r -s 44.1 -a -b 32 --cbr --resample 32 --quiet \"" + raw + "\" \"" + mp3 + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            using (Process lame = Process.Start(info))
            {
                // Standard error is read to the end before WaitForExit, so a full pipe cannot
                // block the encoder.
                lame.StandardError.ReadToEnd();
                lame.WaitForExit();
            }
            File.Delete(raw);
            return mp3;
        }

        [Fact]
        public void PlayReportsPositionsInSecondsOfTheFileUpToItsLength()
        {
            string mp3 = MakeToneMp3();
            try
            {
                using (MP3Player player = new MP3Player())
                {
                    int played = -1;
                    player.MP3Path = mp3;
                    player.MP3Play += p => played = p;

                    player.SetPosition(2);
                    player.Play();
                    Assert.Equal(2, played);

                    // Stop goes back to 0 and shows it on the bar.
                    player.Stop();
                    Assert.Equal(0, MainFormDriver.Field<System.Windows.Forms.ProgressBar>(player, "pbMP3ProgressBar").Value);
                    player.Play();
                    Assert.Equal(0, played);
                    // After about 1.2 s of play the reported second is 1.
                    Thread.Sleep(1200);
                    player.Play();
                    Assert.Equal(1, played);

                    // A seek past the end stops at the file's length, 3.06 s.
                    player.Pause();
                    // Second 60 is past the file's end, so the position is held at 3.
                    player.SetPosition(60);
                    player.Play();
                    Assert.Equal(3, played);
                }
            }
            finally
            {
                File.Delete(mp3);
            }
        }
    }
}
