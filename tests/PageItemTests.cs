/*
 * Drives a PageItem as the recording and editing code does. Items are created as packets with
 * matching actions, 144-byte frames are recorded through the encoder calls and inserted at a
 * frame, and the page is then saved and loaded, replayed through its packet cursor, or cut and
 * shifted over frame ranges. Packets and Actions render each list as text, and Frames trims that
 * text to type and frame, so one expected list can check both. Each recording fills its frames
 * with one byte value, so the audio file shows where it landed.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Xunit;

namespace ixtalio.Tests
{
    // A page as the record/stop processors drive it: audio is recorded through the encoder
    // calls and inserted, the packets and actions made while recording join with it.
    public class PageItemTests
    {
        private static PageItem NewPage(string baseDir)
        {
            return new PageItem(baseDir, "{page}");
        }

        private static string NewBaseDir()
        {
            // A random folder name keeps each test's pages apart; it is not created here.
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        }

        // Records `frames` whole 144-byte frames filled with `fill` and inserts them at insertFrame.
        private static uint Record(PageItem page, uint insertFrame, int frames, byte fill)
        {
            page.StartEncoding();
            byte[] buffer = new byte[144];
            for (int i = 0; i < frames; i++)
            {
                // Every byte of each frame is set to the fill value.
                for (int j = 0; j < buffer.Length; j++) buffer[j] = fill;
                page.WriteEncodedBuffer(buffer, buffer.Length);
            }
            page.StopEncoding();
            // The return value is the number of frames inserted, which the tests compare with the
            // number recorded.
            return page.InsertRecordedPart(insertFrame);
        }

        private static void Add(PageItem page, PacketType packetType, ActionType actionType, uint frame, uint drawNo, byte byteParam = 0)
        {
            PacketItem packet = page.CreatePacket((byte)packetType, frame, drawNo);
            // ByteParam carries the resource number for ImageUse; FloatParam1 is set to frame plus
            // 0.5, which gives each packet a distinct value that the save test sees survive.
            packet.ByteParam = byteParam;
            packet.FloatParam1 = frame + 0.5f;
            page.CreateAction((byte)actionType, frame, drawNo);
        }

        // 100 frames of audio; strokes (draw 1) at 10 and moved at 50, an image of resource 1
        // (draw 2) at 30 and moved at 70, a view port change at 80.
        private static PageItem RecordedPage(string baseDir)
        {
            PageItem page = NewPage(baseDir);
            ResourceItem resource = page.CreateResource();
            resource.ResourceName = "a.png";
            resource.ResourceType = ResourceType.PngImage;
            resource.Deployed = true;
            resource.Used = true;
            resource.OrderNo = 2;
            resource.Bounds = new RectangleF(1.5f, 2, 30, 40);

            Add(page, PacketType.StrokesGroupCreate, ActionType.StrokesGroupCreate, 10, 1);
            Add(page, PacketType.ImageUse, ActionType.ImageUse, 30, 2, resource.ResourceNo);
            Add(page, PacketType.StrokesMove, ActionType.StrokesMove, 50, 1);
            Add(page, PacketType.ImageMove, ActionType.ImageMove, 70, 2);
            Add(page, PacketType.PageViewPortChange, ActionType.PageViewPortChange, 80, 0);
            // Items added before this first recording join it at insert frame 0, so their frames
            // stay at 10 to 80.
            Assert.Equal(100u, Record(page, 0, 100, 1));
            return page;
        }

        private static List<string> Packets(PageItem page)
        {
            List<string> list = new List<string>();
            page.PreparePacketIndex();
            PacketItem p;
            // Using uint.MaxValue as the frame limit drains every remaining packet.
            while ((p = page.GetNextPacket(uint.MaxValue)) != null)
            {
                list.Add((PacketType)p.PacketType + "@" + p.FrameNo + "/" + p.DrawNo + "/" + p.ByteParam + "/" + p.FloatParam1);
            }
            return list;
        }

        private static List<string> Actions(PageItem page)
        {
            List<string> list = new List<string>();
            for (int i = 0; i < page.GetActionCount(); i++)
            {
                ActionItem a = page.GetAction(i);
                list.Add((ActionType)a.ActionType + "@" + a.FrameNo + "-" + a.EndFrameNo + "/" + a.DrawNo);
            }
            return list;
        }

        private static List<string> Frames(List<string> items)
        {
            // Cuts at the first '/' or '-', so a packet rendered as "StrokesMove@50/1/0/50.5" and
            // the matching action with its frame range both become "StrokesMove@50".
            return items.ConvertAll(s => s.Substring(0, s.IndexOfAny(new[] { '/', '-' })));
        }

        [Fact]
        public void SavedPageLoadsBackWithItsActionsPacketsResourcesAndAudioLength()
        {
            string baseDir = NewBaseDir();
            PageItem page = RecordedPage(baseDir);
            page.SavePage();

            // A second PageItem with the same base folder and id reads what SavePage wrote.
            PageItem loaded = NewPage(baseDir);
            loaded.LoadPage();

            Assert.Equal(Actions(page), Actions(loaded));
            Assert.Equal(Packets(page), Packets(loaded));
            // Five packets, one for each Add in RecordedPage.
            Assert.Equal(5, Packets(loaded).Count);
            Assert.Equal(100u, loaded.TotalFrames);
            ResourceItem r = loaded.GetResourceItem(0);
            Assert.Equal(1, loaded.GetResourceCount());
            Assert.Equal(new object[] { "a.png", ResourceType.PngImage, true, true, (byte)2, new RectangleF(1.5f, 2, 30, 40) },
                         new object[] { r.ResourceName, r.ResourceType, r.Deployed, r.Used, r.OrderNo, r.Bounds });
            Assert.Equal(page.GetResourceItem(0).GetResourceFilePath(), r.GetResourceFilePath());
            // The resource file is named by its number inside a resource folder, with a backslash
            // separator.
            Assert.EndsWith("resource\\" + r.ResourceNo + ".png", r.GetResourceFilePath());
        }

        [Fact]
        public void PlaybackCursorHandsOutEachFramesPacketsThenNull()
        {
            PageItem page = RecordedPage(NewBaseDir());
            page.PreparePacketIndex();
            // The cursor hands out the next packet only when its frame is at or before the given
            // frame. Nothing comes by frame 9, the packet at 10 comes by frame 10, and then
            // nothing more by 10, since the next packet is at 30.
            Assert.Null(page.GetNextPacket(9));
            Assert.Equal(10u, page.GetNextPacket(10).FrameNo);
            Assert.Null(page.GetNextPacket(10));
            page.SetPlayStartPacketIndex(50);
            // Starting at frame 50 skips the packet at 50; the first packet handed out by frame 75
            // is the one at 70.
            Assert.Equal(70u, page.GetNextPacket(75).FrameNo);
        }

        [Fact]
        public void DeletingASelectedRangeCutsAudioDropsTheDrawingsStartedThereAndMovesLaterOnesBack()
        {
            PageItem page = RecordedPage(NewBaseDir());
            page.DeleteSelectionPart(20, 40);

            // Cutting frames 20 to 40 removes 20 of the 100 frames. ImageUse at 30 starts inside
            // the range, so it goes, along with draw 2's ImageMove at 70. StrokesMove at 50 and
            // the view port change at 80 move back 20, to 30 and 60.
            Assert.Equal(80u, page.TotalFrames);
            Assert.Equal(80 * 144, new FileInfo(page.GetMP3FilePath()).Length);
            Assert.Equal(new[] { "StrokesGroupCreate@10", "StrokesMove@30", "PageViewPortChange@60" }, Frames(Packets(page)));
            Assert.Equal(new[] { "StrokesGroupCreate@10", "StrokesMove@30", "PageViewPortChange@60" }, Frames(Actions(page)));
            // With its only ImageUse gone, the resource is no longer marked as used.
            Assert.False(page.GetResourceItem(0).Used);
        }

        [Fact]
        public void DeletingActionsOnlyKeepsAudioAndTiming()
        {
            PageItem page = RecordedPage(NewBaseDir());
            page.DeleteSelectionActionOnly(20, 40);

            Assert.Equal(100u, page.TotalFrames);
            // The same range is removed, but nothing shifts and the audio keeps all 100 frames.
            Assert.Equal(new[] { "StrokesGroupCreate@10", "StrokesMove@50", "PageViewPortChange@80" }, Frames(Packets(page)));
            Assert.Equal(new[] { "StrokesGroupCreate@10", "StrokesMove@50", "PageViewPortChange@80" }, Frames(Actions(page)));
            Assert.False(page.GetResourceItem(0).Used);
        }

        [Fact]
        public void SyncingMovesOnlyTheSelectedActionsAndPacketsByOneFrame()
        {
            PageItem page = RecordedPage(NewBaseDir());
            page.SyncSelectionActionOnly(1, 45, 55);
            // A shift of +1 over 45–55 takes StrokesMove from 50 to 51, and -1 over 75–85 takes
            // the view port change from 80 to 79; ImageMove at 70 lies in neither range.
            page.SyncSelectionActionOnly(-1, 75, 85);

            List<string> expected = new List<string> { "StrokesGroupCreate@10", "ImageUse@30", "StrokesMove@51", "ImageMove@70", "PageViewPortChange@79" };
            Assert.Equal(expected, Frames(Packets(page)));
            Assert.Equal(expected, Frames(Actions(page)));
        }

        [Fact]
        public void ARecordingInsertedAtAFrameGrowsTheAudioThereAndShiftsLaterItems()
        {
            PageItem page = RecordedPage(NewBaseDir());
            Add(page, PacketType.JumpPoint, ActionType.JumpPoint, 5, 0);
            // The JumpPoint added at 5 after the first recording joins this one and is offset by
            // insert frame 40, to 45. Items at 40 or later move 20 on (50→70, 70→90, 80→100),
            // while those at 10 and 30 stay.
            Assert.Equal(20u, Record(page, 40, 20, 2));
            Assert.Equal(120u, page.TotalFrames);
            Assert.Equal(new[] { "StrokesGroupCreate@10", "ImageUse@30", "JumpPoint@45", "StrokesMove@70", "ImageMove@90", "PageViewPortChange@100" },
                         Frames(Packets(page)));

            Assert.Equal(3u, Record(page, 0, 3, 3));
            byte[] audio = File.ReadAllBytes(page.GetMP3FilePath());
            Assert.Equal(123 * 144, audio.Length);
            // After 3 frames of value 3 go in at frame 0, the old frame 0 starts at byte 3×144.
            // The value-2 recording covers frames 43 to 62, and the old audio resumes at frame 63;
            // the bytes on either side of each border show this.
            Assert.Equal(new byte[] { 3, 1, 1, 2, 2, 1 },
                         new[] { audio[0], audio[3 * 144], audio[43 * 144 - 1], audio[43 * 144], audio[63 * 144 - 1], audio[63 * 144] });
        }
    }
}
