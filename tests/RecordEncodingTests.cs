using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Un4seen.Bass;
using Un4seen.Bass.Misc;
using Xunit;

namespace ixtalio.Tests
{
    public class RecordEncodingTests
    {
        // The recording chain of RecordModeProcessor.StartRecording/StopRecording, into a page's
        // MP3Manager: record channel, gain, LAME encoder writing through the encode callback.
        [Fact]
        public void RecordingIsSplicedIntoThePageAsWhole144ByteFramesOfItsLength()
        {
            string page = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(page);
            try
            {
                MP3Manager manager = new MP3Manager();
                EncoderLAME lame = new EncoderLAME(0);
                lame.LAME_Bitrate = 32;
                lame.LAME_Mode = (EncoderLAME.LAMEMode)4;
                lame.LAME_TargetSampleRate = 32000;
                lame.LAME_Quality = (EncoderLAME.LAMEQuality)12;
                lame.LAME_EnforceCBR = true;
                byte[] encodeBuffer = new byte[8192];
                Un4seen.Bass.AddOn.Enc.ENCODEPROC encode = (handle, channel, buffer, length, user) =>
                {
                    Marshal.Copy(buffer, encodeBuffer, 0, length);
                    manager.WriteEncodedBuffer(encodeBuffer, length);
                };
                RECORDPROC record = (handle, buffer, length, user) => true;

                int recording = Bass.BASS_RecordStart(44100, 2, BASSFlag.BASS_RECORD_PAUSE, record, IntPtr.Zero);
                DSP_Gain gain = new DSP_Gain(recording, 0);
                gain.Gain_dBV = 6.0;
                manager.StartEncoding(page);
                lame.ChannelHandle = recording;
                lame.Start(encode, IntPtr.Zero, false);
                Bass.BASS_ChannelPlay(recording, false);
                Thread.Sleep(1000);
                double seconds = Bass.BASS_ChannelBytes2Seconds(recording, Bass.BASS_ChannelGetPosition(recording));
                uint recordedFrames = (uint)Math.Round(seconds * 1000 / 36);
                lame.Stop();
                manager.StopEncoding();
                gain.Dispose();
                Bass.BASS_ChannelStop(recording);
                Bass.BASS_StreamFree(recording);

                uint insertedFrames = manager.InsertRecordedPart(page, 0);

                long size = new FileInfo(Path.Combine(page, "sound.mp3")).Length;
                Assert.Equal(0, size % 144);
                Assert.Equal(insertedFrames, manager.TotalFrames);
                Assert.InRange(insertedFrames, recordedFrames, recordedFrames + 3);
            }
            finally
            {
                Directory.Delete(page, true);
            }
        }
    }
}
