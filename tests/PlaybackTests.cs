using System;
using System.Windows.Forms;
using Xunit;

namespace ixtalio.Tests
{
    public class PlaybackTests
    {
        // One silent MPEG-2 layer III frame as the recorder writes them: 16 kHz mono 32 kbps,
        // 144 bytes, 36 ms; zero side info decodes as silence.
        private static readonly byte[] s_silentFrame = MakeFrame();

        private static byte[] MakeFrame()
        {
            byte[] frame = new byte[144];
            frame[0] = 0xFF; frame[1] = 0xF3; frame[2] = 0x48; frame[3] = 0xC0;
            return frame;
        }

        // A white-note page recorded as Record mode leaves it: one pen stroke (draw 1) drawn at
        // frames 10-12, then 100 frames of audio, and the processors set up as StopRecording does.
        private static MainForm RecordedForm()
        {
            MainForm f = MainFormDriver.Open();
            MainFormDriver.Click(f, "miAddWhiteNotePage_Click");
            PageItem page = f.CurrentPageItem;
            page.CreateAction((byte)ActionType.StrokesGroupCreate, 10, 1);
            page.CreatePacket((byte)PacketType.StrokesGroupCreate, 10, 1);
            page.CreatePacket((byte)PacketType.StrokesStrokeStart, 10, 1);
            Point(page, 11, 100, 100);
            Point(page, 11, 200, 150);
            page.CreatePacket((byte)PacketType.StrokesStrokeEnd, 12, 1);
            page.StartEncoding();
            for (int i = 0; i < 100; i++)
            {
                page.WriteEncodedBuffer(s_silentFrame, s_silentFrame.Length);
            }
            page.StopEncoding();
            page.InsertRecordedPart(0);
            StopModeProcessor stop = Stop(f);
            stop.Init();
            PlayModeProcessor play = MainFormDriver.Field<PlayModeProcessor>(f, "m_pmpPlayModeProcessor");
            play.OuterChannelStop = stop.ChannelStop;
            play.Init();
            return f;
        }

        private static void Point(PageItem page, uint frame, float x, float y)
        {
            PacketItem packet = page.CreatePacket((byte)PacketType.StrokesStrokePoint, frame, 1);
            packet.FloatParam1 = x;
            packet.FloatParam2 = y;
        }

        private static StopModeProcessor Stop(MainForm f)
        {
            return MainFormDriver.Field<StopModeProcessor>(f, "m_smpStopModeProcessor");
        }

        [Fact]
        public void TheWaveFormCursorShowsThePageAsAtThatFrame()
        {
            using (MainForm f = RecordedForm())
            {
                Assert.Equal(100u, f.CurrentPageItem.TotalFrames);
                Stop(f).GotoByMP3FrameNo(5);
                Assert.Equal(0, f.DrawManager.GetCount());
                Stop(f).GotoByMP3FrameNo(50);
                Assert.Equal(1, f.DrawManager.GetCount());
                Assert.Equal(new System.Drawing.RectangleF(100, 100, 100, 50), f.DrawManager.FindDrawByDrawNo(1).Bounds);
            }
        }
    }
}
