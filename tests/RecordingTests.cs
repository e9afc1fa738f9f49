/*
 * Drives MainForm through MainFormDriver and reflection on its private members. Each test opens a
 * form, adds a white-note page and starts recording, then feeds stylus, mouse or key input
 * straight into the private handlers. Results are read from the page's draws, from the action-list
 * grid where each recorded action shows as a row, and, once recording stops, from the page's saved
 * actions. Replay checks jump the StopModeProcessor to the page's last frame.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ixtalio.Tests
{
    // Recording as MainForm joins it, past the question and CountDownForm StartRecording shows:
    // the record processor starts, MainForm's handlers route the strokes and keys, StopRecording ends it.
    public class RecordingTests
    {
        /// <summary>
        /// The page must exist before StartRecording. Record mode is written into the private field
        /// before SetUIByCurrentWorkMode runs, so the UI update reads the new mode.
        /// </summary>
        private static MainForm StartRecordingOnNewPage()
        {
            MainForm f = MainFormDriver.Open();
            MainFormDriver.Click(f, "miAddWhiteNotePage_Click");
            MainFormDriver.Field<RecordModeProcessor>(f, "m_rmpRecordModeProcessor").StartRecording();
            typeof(MainForm).GetField("m_enumWorkMode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, WorkMode.Record);
            MainFormDriver.Call(f, "SetUIByCurrentWorkMode");
            return f;
        }

        /// <summary>
        /// ProcessCmdKey is not public, so it is invoked by reflection with a default Message; the
        /// keys argument carries all the input.
        /// </summary>
        private static void Key(MainForm f, Keys keys)
        {
            typeof(MainForm).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(f, new object[] { new Message(), keys });
        }

        private static DataGridViewRowCollection Rows(MainForm f)
        {
            return MainFormDriver.Field<DataGridView>(f, "dgvActionList").Rows;
        }

        [Fact]
        public void RecordedPenStrokeIsSavedAsWholeFramesAndReplaysInStopMode()
        {
            using (MainForm f = StartRecordingOnNewPage())
            {
                // The clock spans both sleeps and the stroke, and the division into 36 ms frames
                // truncates, so 520 ms gives 14 frames.
                Stopwatch clock = Stopwatch.StartNew();
                Thread.Sleep(200);
                MainFormDriver.Call(f, "onInkPanelStylusPenDown", 1, new PointF(100, 100));
                MainFormDriver.Call(f, "onInkPanelStylusPenMove", 1, new PointF(140, 120));
                MainFormDriver.Call(f, "onInkPanelStylusPenUp", 1, new PointF(180, 130));
                Thread.Sleep(300);
                uint elapsedFrames = (uint)(clock.ElapsedMilliseconds / 36);
                // Enter ends the recording here, so no StopRecording call follows.
                Key(f, Keys.Enter);

                // The (silent) microphone's recording lasts as long as the clock ran, in whole
                // 144-byte frames, plus the encoder's delay.
                PageItem page = f.CurrentPageItem;
                // From 14 frames the window accepts 11 to 20. The sleeps keep elapsedFrames above
                // 3, so the unsigned subtraction cannot wrap.
                Assert.InRange(page.TotalFrames, elapsedFrames - 3, elapsedFrames + 6);
                // At 144 bytes a frame, 14 frames must make a 2016-byte file.
                Assert.Equal(page.TotalFrames * 144, new FileInfo(page.GetMP3FilePath()).Length);
                Assert.Equal("펜그리기", Rows(f)[0].Cells[1].Value);

                // Jumping to the last frame replays every action, and the stroke's bounds are the
                // box around its three points: x from 100 to 180 and y from 100 to 130.
                MainFormDriver.Field<StopModeProcessor>(f, "m_smpStopModeProcessor").GotoByMP3FrameNo(page.TotalFrames);
                Assert.Equal(new RectangleF(100, 100, 80, 30), f.DrawManager.FindDrawByDrawNo(1).Bounds);
            }
        }

        [Fact]
        public void BareCtrlTogglesSelectorAndPenWhileRecording()
        {
            using (MainForm f = StartRecordingOnNewPage())
            {
                // ControlKey with the Control modifier is what a lone Ctrl press reports; the
                // first press goes to the selector and the second is expected to return to the
                // pen.
                Key(f, Keys.ControlKey | Keys.Control);
                Assert.Equal(ToolType.SelectorTool, f.ToolBox.ToolType);
                Key(f, Keys.ControlKey | Keys.Control);
                Assert.Equal(ToolType.PenTool, f.ToolBox.ToolType);
                MainFormDriver.Call(f, "StopRecording");
            }
        }

        [Fact]
        public void SpaceStartsAndEndsThePointerStick()
        {
            using (MainForm f = StartRecordingOnNewPage())
            {
                // The first Space picks the stick and the second ends it, giving a start action
                // and an end action.
                Key(f, Keys.Space);
                Assert.Equal(ToolType.PointerStickTool, f.ToolBox.ToolType);
                Key(f, Keys.Space);
                // Picking the stick in the ToolBox (Alt) starts it too.
                f.ToolBox.Shown += (s, e) => { f.ToolBox.SetPointerStickTool(); f.ToolBox.Close(); };
                // RButton (0x02) combined with ShiftKey (0x10) is 0x12, the Menu key code, so with
                // the Alt modifier this is a bare Alt press.
                Key(f, Keys.RButton | Keys.ShiftKey | Keys.Alt);
                Key(f, Keys.Space);
                // There are four rows: a start and an end from the two Spaces, a start from the
                // ToolBox pick, and an end from the last Space.
                Assert.Equal(4, Rows(f).Count);
                MainFormDriver.Call(f, "StopRecording");
                // Stepping by two checks pairs 0–1 and 2–3, each a start followed by an end.
                for (int i = 0; i < 4; i += 2)
                {
                    Assert.Equal((byte)ActionType.PointerStickStart, f.CurrentPageItem.GetAction(i).ActionType);
                    Assert.Equal((byte)ActionType.PointerStickEnd, f.CurrentPageItem.GetAction(i + 1).ActionType);
                }
            }
        }

        [Fact]
        public void InsertPlacesTheNextPoolImageAndMarksItUsed()
        {
            using (MainForm f = StartRecordingOnNewPage())
            {
                ResourceItem resource = f.CurrentPageItem.CreateResource();
                resource.ResourceType = ResourceType.PngImage;
                resource.Bounds = new RectangleF(10, 20, 30, 40);
                // The resource's folder must exist before its PNG is saved, and the path is used
                // with '/' separators.
                Directory.CreateDirectory(Path.GetDirectoryName(resource.GetResourceFilePath().Replace('\\', '/')));
                using (Bitmap b = new Bitmap(30, 40)) b.Save(resource.GetResourceFilePath().Replace('\\', '/'), ImageFormat.Png);

                // Insert takes the next unused pool resource, here the only one, places it as a
                // DrawImage and marks it Used.
                Key(f, Keys.Insert);
                Assert.True(resource.Used);
                Assert.IsType<DrawImage>(f.DrawManager.FindDrawByResourceNo(resource.ResourceNo));
                Assert.Equal(1, Rows(f).Count);
                MainFormDriver.Call(f, "StopRecording");
                Assert.Equal((byte)ActionType.ImageUse, f.CurrentPageItem.GetAction(0).ActionType);

                // The Stop mode replay places it again from its packet, at the resource's bounds.
                MainFormDriver.Field<StopModeProcessor>(f, "m_smpStopModeProcessor").GotoByMP3FrameNo(f.CurrentPageItem.TotalFrames);
                DrawParent replayed = f.DrawManager.FindDrawByResourceNo(resource.ResourceNo);
                Assert.IsType<DrawImage>(replayed);
                // The replayed image must sit at the resource's bounds, (10,20,30,40).
                Assert.Equal(resource.Bounds, replayed.Bounds);
            }
        }

        [Fact]
        public void ArrowWithNothingSelectedScrollsAndRecordsTheViewport()
        {
            using (MainForm f = StartRecordingOnNewPage())
            {
                // With no draw selected, Down scrolls the page, and the scroll is recorded as the
                // first action.
                Key(f, Keys.Down);
                MainFormDriver.Call(f, "StopRecording");
                Assert.Equal((byte)ActionType.PageViewPortChange, f.CurrentPageItem.GetAction(0).ActionType);
            }
        }

        [Fact]
        public void PopBlinkerClickShowsItAndGoesBackToThePen()
        {
            using (MainForm f = StartRecordingOnNewPage())
            {
                f.ToolBox.SetPopBlinker1Tool();
                // One click at (50,60) places the blinker as draw 1 and switches the tool back to
                // the pen.
                MainFormDriver.Call(f, "onInkPanelMouseDown", f.CurrentInkPanel, new MouseEventArgs(MouseButtons.Left, 1, 50, 60, 0));
                Assert.IsType<DrawPopBlinker>(f.DrawManager.FindDrawByDrawNo(1));
                Assert.Equal(ToolType.PenTool, f.ToolBox.ToolType);
                MainFormDriver.Call(f, "StopRecording");
                Assert.Equal((byte)ActionType.PopBlinkerShow, f.CurrentPageItem.GetAction(0).ActionType);
            }
        }

        [Fact]
        public void ShapeDragDrawsItWithARow()
        {
            using (MainForm f = StartRecordingOnNewPage())
            {
                // The tool is set through the private field, so no ToolBox button handler runs.
                typeof(ToolBox).GetField("m_enumToolType", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f.ToolBox, ToolType.ShapeTool);
                MainFormDriver.Call(f, "onInkPanelMouseDown", f.CurrentInkPanel, new MouseEventArgs(MouseButtons.Left, 1, 50, 60, 0));
                DrawParent shape = f.DrawManager.FindDrawByDrawNo(1);
                BandBox band = MainFormDriver.Field<BandBox>(shape, "m_bbBandBox");
                // The drag ends by calling OnMouseUp with a point 100 to the right of and 50 below
                // the band's recorded start.
                Point start = MainFormDriver.Field<Point>(band, "m_ptMouseActionStartPosition");
                MainFormDriver.Call(band, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, start.X + 100, start.Y + 50, 0));

                // Starting at (50,60), the expected size of 120×70 is 20 more in each direction
                // than the 100×50 drag.
                Assert.Equal(new RectangleF(50, 60, 120, 70), shape.Bounds);
                Assert.Equal("도형 그리기", Rows(f)[0].Cells[1].Value);
                MainFormDriver.Call(f, "StopRecording");
            }
        }

        [Fact]
        public void LineDragDrawsItWithARow()
        {
            using (MainForm f = StartRecordingOnNewPage())
            {
                typeof(ToolBox).GetField("m_enumToolType", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f.ToolBox, ToolType.LineTool);
                MainFormDriver.Call(f, "onInkPanelMouseDown", f.CurrentInkPanel, new MouseEventArgs(MouseButtons.Left, 1, 50, 60, 0));
                BandPoint end = MainFormDriver.Field<BandPoint>(f.DrawManager.FindDrawByDrawNo(1), "m_bpBandPointLineEnd");
                Point start = MainFormDriver.Field<Point>(end, "m_ptMouseActionStartPosition");
                MainFormDriver.Call(end, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, start.X + 100, start.Y + 50, 0));

                Assert.Equal("직선 그리기", Rows(f)[0].Cells[1].Value);
                MainFormDriver.Call(f, "StopRecording");
                Assert.Equal((byte)ActionType.LineDraw, f.CurrentPageItem.GetAction(0).ActionType);
            }
        }

        [Fact]
        public void RecordVolumeTrackBarSetsTheGainInTenthsOfADecibel()
        {
            using (MainForm f = StartRecordingOnNewPage())
            {
                // Track bar units are tenths of a decibel, so 60 must give a gain of 6.0 dB,
                // compared to three decimal places.
                f.RecordVolumeTrackBar.Value = 60;
                RecordModeProcessor record = MainFormDriver.Field<RecordModeProcessor>(f, "m_rmpRecordModeProcessor");
                Assert.Equal(6.0, MainFormDriver.Field<Un4seen.Bass.Misc.DSP_Gain>(record, "m_dspgainRecordGain").Gain_dBV, 3);
                MainFormDriver.Call(f, "StopRecording");
            }
        }
    }
}
