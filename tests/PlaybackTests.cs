/*
 * Tests playback and editing of a recorded white-note page through MainForm's private handlers.
 * RecordedForm builds a page with one stroke of draw 1 at frames 10-12 over 100 silent 144-byte
 * frames. It initialises the Stop processor before handing its channel to the Play processor, and
 * RecordedFormWithMove adds a move of the same drawing at frame 80. Select writes the Stop
 * processor's private range fields directly, and Actions flattens the page's actions to a string
 * so that each edit can be checked by frame. The timing tests sleep and then read the play frame,
 * relying on 36 ms per frame.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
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
            // Only the four header bytes are set; the remaining 140 bytes stay zero.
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
            // Draw 1 gets a group-create action and packets: group create and stroke start at
            // frame 10, two points at 11 and the stroke end at 12, so the drawing appears once the
            // cursor or playback passes frame 12.
            page.CreateAction((byte)ActionType.StrokesGroupCreate, 10, 1);
            page.CreatePacket((byte)PacketType.StrokesGroupCreate, 10, 1);
            page.CreatePacket((byte)PacketType.StrokesStrokeStart, 10, 1);
            Point(page, 11, 100, 100);
            Point(page, 11, 200, 150);
            page.CreatePacket((byte)PacketType.StrokesStrokeEnd, 12, 1);
            // The 100 frames written between StartEncoding and StopEncoding give the page a
            // TotalFrames of 100, as TheWaveFormCursorShowsThePageAsAtThatFrame checks.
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
            // stop.Init has to run first, so that ChannelStop holds the Stop processor's channel
            // when it is passed here, before play.Init.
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

        private static PlayModeProcessor Play(MainForm f)
        {
            return MainFormDriver.Field<PlayModeProcessor>(f, "m_pmpPlayModeProcessor");
        }

        // The range as waveform Shift+clicks leave it.
        private static void Select(MainForm f, uint start, uint end)
        {
            // Sets the range fields directly instead of simulating the clicks; the cursor
            // (selection point) keeps its value.
            typeof(StopModeProcessor).GetField("m_u32SelectionStartMP3FrameNo", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Stop(f), start);
            typeof(StopModeProcessor).GetField("m_u32SelectionEndMP3FrameNo", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Stop(f), end);
        }

        // The page's actions as "type@frame".
        private static string Actions(PageItem page)
        {
            List<string> list = new List<string>();
            for (int i = 0; i < page.GetActionCount(); i++)
            {
                // The stored action type is cast to the enum so the string carries its name, for
                // example StrokesMove@80.
                list.Add((ActionType)page.GetAction(i).ActionType + "@" + page.GetAction(i).FrameNo);
            }
            return string.Join(" ", list);
        }

        // Draw 1 is also moved at frame 80, after the stroke.
        private static MainForm RecordedFormWithMove()
        {
            MainForm f = RecordedForm();
            f.CurrentPageItem.CreateAction((byte)ActionType.StrokesMove, 80, 1);
            f.CurrentPageItem.CreatePacket((byte)PacketType.StrokesMove, 80, 1);
            f.CurrentPageItem.InsertPlayedModifyPart();
            return f;
        }

        [Fact]
        public void PlayReplaysTheStrokeWithTheAudioClockAndStopLeavesTheCursorThere()
        {
            using (MainForm f = RecordedForm())
            {
                MainFormDriver.Click(f, "btnPlay_Click");
                Assert.Equal(WorkMode.Play, MainFormDriver.Field<WorkMode>(f, "m_enumWorkMode"));
                Assert.Equal(0, f.DrawManager.GetCount());
                // At 36 ms per frame, 720 ms is about 20 frames; the window of 18-30 allows for
                // start-up and timing slack, and any frame past 12 means the stroke has been
                // replayed.
                Thread.Sleep(720);
                // Calls the display timer's tick directly, so the current frame and the drawings
                // are updated before the asserts.
                MainFormDriver.Call(f, "timerUpdatePlayDisplayTimer_Tick", null, EventArgs.Empty);
                uint frame = MainFormDriver.Field<uint>(Play(f), "m_u32CurrentPlayMP3FrameNo");
                Assert.InRange(frame, 18u, 30u);
                Assert.Equal(1, f.DrawManager.GetCount());

                MainFormDriver.Click(f, "btnStop_Click");
                Assert.Equal(WorkMode.Stop, MainFormDriver.Field<WorkMode>(f, "m_enumWorkMode"));
                // Stop leaves the cursor at the frame that playback had reached.
                Assert.Equal(frame, Stop(f).SelectionPointMP3FrameNo);
            }
        }

        [Fact]
        public void NumpadPlusSpeedsPlaybackUp()
        {
            using (MainForm f = RecordedForm())
            {
                MainFormDriver.Click(f, "btnPlay_Click");
                Message m = new Message();
                for (int i = 0; i < 10; i++)
                {
                    // Ten presses of Numpad+; at normal speed 720 ms gives about 20 frames, so
                    // 36-50 frames needs playback at roughly twice that rate.
                    Play(f).ProcessKey(ref m, Keys.Add);
                }
                Thread.Sleep(720);
                Assert.InRange(Play(f).GetCurrentPlayMP3FrameNo(), 36u, 50u);
                MainFormDriver.Click(f, "btnStop_Click");
            }
        }

        [Fact]
        public void PlayVolumeIsSavedOnMouseUp()
        {
            using (MainForm f = RecordedForm())
            {
                // The track bar value is set directly; only the MouseUp handler is expected to
                // write it to PlayingVolume.
                MainFormDriver.Field<EConTech.Windows.MACUI.MACTrackBar>(f, "tbPlayVolume").Value = 37;
                MainFormDriver.Call(f, "tbPlayVolume_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal(37, MainFormDriver.Setting("PlayingVolume"));
            }
        }

        [Fact]
        public void DeletingAnEmptyRegionCutsTheAudioAndKeepsTheEarlierDrawingsLaterActions()
        {
            using (MainForm f = RecordedFormWithMove())
            {
                // Frames 40-50 hold no action, so deleting them cuts 10 frames (100 to 90). It
                // also shifts the move at 80 down to 70, leaves the group create at 10 in place
                // and puts the cursor at the range start.
                Select(f, 40, 50);
                MainFormDriver.Call(f, "DeleteSelectionPart");
                Assert.Equal(90u, f.CurrentPageItem.TotalFrames);
                // The time line scroll bar still reaches the page's last frame.
                Assert.Equal(90, f.TimeLineHScrollBar.Maximum - f.TimeLineHScrollBar.LargeChange + 1);
                Assert.Equal("StrokesGroupCreate@10 StrokesMove@70", Actions(f.CurrentPageItem));
                Assert.Equal(40u, Stop(f).SelectionPointMP3FrameNo);
            }
        }

        [Fact]
        public void DeletingActionsOnlyKeepsTheAudioAndWhatLiesOutsideTheRange()
        {
            using (MainForm f = RecordedFormWithMove())
            {
                Select(f, 40, 50);
                MainFormDriver.Call(f, "DeleteSelectionActionOnly");
                Assert.Equal("StrokesGroupCreate@10 StrokesMove@80", Actions(f.CurrentPageItem));
                // Frames 5-20 hold the group create at 10. The expected empty list shows that the
                // move at 80, which belongs to the same draw 1, goes with it, while TotalFrames
                // stays 100 because no audio is cut.
                Select(f, 5, 20);
                MainFormDriver.Call(f, "DeleteSelectionActionOnly");
                Assert.Equal(100u, f.CurrentPageItem.TotalFrames);
                Assert.Equal("", Actions(f.CurrentPageItem));
            }
        }

        [Fact]
        public void ShiftingSelectedActionsMovesThemAndTheRangeByOneFrame()
        {
            using (MainForm f = RecordedFormWithMove())
            {
                // The range 70-90 holds only the move at 80, which goes to 81; the range start
                // goes from 70 to 71 and the cursor follows it.
                Select(f, 70, 90);
                MainFormDriver.Click(f, "cmsSyncPlusSelectedAction_Click");
                Assert.Equal("StrokesGroupCreate@10 StrokesMove@81", Actions(f.CurrentPageItem));
                Assert.Equal(71u, Stop(f).SelectionStartMP3FrameNo);
                Assert.Equal(71u, Stop(f).SelectionPointMP3FrameNo);
                // A range from frame 0 moves back as its actions do, its start staying at 0.
                Select(f, 0, 20);
                // The group create at 10 goes back to 9, while the move at 81 lies outside 0-20
                // and stays.
                MainFormDriver.Click(f, "cmsSyncMinusSelectedAction_Click");
                Assert.Equal("StrokesGroupCreate@9 StrokesMove@81", Actions(f.CurrentPageItem));
                Assert.Equal(0u, Stop(f).SelectionStartMP3FrameNo);
                Assert.Equal(0u, Stop(f).SelectionPointMP3FrameNo);
            }
        }

        // A click on an action row selects its range; a click that leaves no row selected
        // (a Ctrl+click on the only selected one) keeps the range and the cursor.
        [Fact]
        public void ActionRowClickSelectsItsRangeAndOneLeavingNoRowSelectedKeepsIt()
        {
            using (MainForm f = RecordedForm())
            {
                DataGridView grid = f.ActionListDataGridView;
                MainFormDriver.Call(f, "AddActionRow", f.CurrentPageItem.GetAction(0));
                // Gives the grid a size so that the first cell has a display rectangle to click
                // in.
                grid.Size = new System.Drawing.Size(300, 200);
                System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(0, 0, false);
                // The click lands 2 pixels inside the first cell of row 0.
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0);
                grid.Rows[0].Selected = true;
                MainFormDriver.Call(f, "dgvActionList_MouseClick", grid, click);
                // The row's action is at frame 10, so the range start and the cursor both go to
                // 10.
                Assert.Equal(10u, Stop(f).SelectionStartMP3FrameNo);
                Assert.Equal(10u, Stop(f).SelectionPointMP3FrameNo);

                // With no row selected, the same click must leave the range and the cursor at 10.
                grid.ClearSelection();
                MainFormDriver.Call(f, "dgvActionList_MouseClick", grid, click);
                Assert.Equal(10u, Stop(f).SelectionStartMP3FrameNo);
                Assert.Equal(10u, Stop(f).SelectionPointMP3FrameNo);
            }
        }

        // The scenario editor releases the audio; cancelling it gives the page its audio back,
        // with the cursor where it was.
        [Fact]
        public void CancellingTheScenarioEditorKeepsThePagesAudio()
        {
            using (MainForm f = RecordedForm())
            {
                f.Updated = false;
                Stop(f).GotoByMP3FrameNo(30);
                // The Answer timer cancels the editor's modal dialog about 100 ms after it opens;
                // disposing the timer at the end of the using block stops it.
                using (MainFormDriver.Answer(form => DialogResult.Cancel))
                {
                    MainFormDriver.Click(f, "btnScenario_Click");
                }
                // A non-zero ChannelStop shows that the Stop processor holds audio again after the
                // editor released it.
                Assert.NotEqual(0, Stop(f).ChannelStop);
                Assert.Equal(30u, Stop(f).SelectionPointMP3FrameNo);
            }
        }

        [Fact]
        public void TheWaveFormCursorShowsThePageAsAtThatFrame()
        {
            using (MainForm f = RecordedForm())
            {
                Assert.Equal(100u, f.CurrentPageItem.TotalFrames);
                // Frame 5 comes before the stroke at frames 10-12, so nothing is drawn yet.
                Stop(f).GotoByMP3FrameNo(5);
                Assert.Equal(0, f.DrawManager.GetCount());
                Stop(f).GotoByMP3FrameNo(50);
                Assert.Equal(1, f.DrawManager.GetCount());
                // The two points (100,100) and (200,150) give bounds at 100,100 with a width of
                // 100 and a height of 50.
                Assert.Equal(new System.Drawing.RectangleF(100, 100, 100, 50), f.DrawManager.FindDrawByDrawNo(1).Bounds);
            }
        }
    }
}
