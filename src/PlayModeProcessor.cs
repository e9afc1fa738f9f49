/*
 * Plays a lecture page's audio through a tempo-adjustable BASS stream and, as the audio position
 * advances, replays the page's logged packets onto the ink panel: drawings, media commands,
 * viewport changes and a pointer stick. While RecordingPlay is set, stylus, mouse, key and draw
 * events are turned into new packets stamped with the current frame number, and most of them are
 * also mirrored as rows in the action list grid. LecturePlay picks a start frame, rebuilds the
 * canvas, seeks, starts audio and enables the timer. Each tick goes to TimerTick, which feeds due
 * packets to PacketPlay and repaints the waveform strip and spectrum. Seeking clears every draw
 * and replays all packets from frame zero without animation, and LecturePlayStop stops audio,
 * saves the page and rebuilds the action grid from the page's actions.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;


using Microsoft.Win32;
using ComponentFactory.Krypton.Toolkit;
using Un4seen.Bass;
using Un4seen.Bass.Misc;
using Un4seen.Bass.AddOn.Fx;
using EConTech.Windows.MACUI;

namespace ixtalio
{
    /// <summary>
    /// Holds no controls of its own: every UI element and the current page come from the main form
    /// on each access, so the processor follows whatever tab, ink panel or page the form shows at
    /// the moment of a call.
    /// </summary>
    public class PlayModeProcessor
    {
        /// <summary>
        /// Set once by the constructor; every forwarding property below reads through it, so it
        /// must be non-null before any other member runs.
        /// </summary>
        private MainForm m_mfMainForm;

        /// <summary>
        /// Created by WaveFormRenderStart, which Init calls; ClickWaveForm, DrawPlayModeWaveForm
        /// and WaveFormRenderStop dereference it, so Init has to run before any of them.
        /// </summary>
        private WaveForm m_wfWaveFormDrawer;
        /// <summary>
        /// Created in the constructor, so DrawSpectrum's null check only guards against later
        /// changes; LecturePlayStop clears its peaks so the next spectrum starts from nothing.
        /// </summary>
        private Visuals m_vsSpectrumDrawer;

        /// <summary>
        /// Last playback frame known to this class. LecturePlay, TimerTick and GotoMP3FrameNo write
        /// it; the goto buttons step from it and LecturePlayStop returns it to the caller.
        /// </summary>
        private uint m_u32CurrentPlayMP3FrameNo;

        /// <summary>
        /// Outer selection bounds in frames, copied in by LecturePlay; uint.MaxValue in either one
        /// means that end is unset, as CheckupOuterSelection reads them.
        /// </summary>
        private uint m_u32OuterSelectionStartMP3FrameNo;
        private uint m_u32OuterSelectionEndMP3FrameNo;

        /// <summary>
        /// Source channel handle supplied through OuterChannelStop; ReadyAudio wraps it in the
        /// tempo stream and never plays it directly.
        /// </summary>
        private int m_channelOuterStop;
        /// <summary>
        /// Tempo stream handle that is actually played, seeked and measured; zero means no stream
        /// exists, which ReadyAudio and FreeAudio both rely on.
        /// </summary>
        private int m_channelPlay;
        /// <summary>
        /// Tempo change in percent, stepped by 10 in ProcessKey between -50 and 300; the caption
        /// shows it as (value + 100) / 100, so 30 appears as x1.3 and -50 as x0.5.
        /// </summary>
        private int m_nPlusSpeedPercent = 0;

        /// <summary>
        /// Grid-plus-waveform background for the page window last drawn; DrawPlayModeWaveForm
        /// rebuilds it only when the window or its drawn width changes and clones it for each
        /// display.
        /// </summary>
        private Bitmap m_bmpWaveFormDrawCache;
        /// <summary>
        /// Window start and end in waveform frames and the drawn pixel width of the last call;
        /// ClickWaveForm maps clicks through them, and FreeAudio sets them to uint.MaxValue and 0
        /// so the next draw sees a change.
        /// </summary>
        private uint m_u32DisplayStartWFFrameNo;
        private uint m_u32DisplayEndWFFrameNo;
        private int m_nDisplayWaveFormWidth;

        /// <summary>
        /// Group number of the last stylus stroke; a pen-down with any other number starts a new
        /// DrawStrokes. ProcessKey sets it to int.MaxValue, so after any key the next pen-down also
        /// starts a new group.
        /// </summary>
        private int m_nPrevStrokesGroupNo = -1;
        /// <summary>
        /// Strokes draw that pen move and pen up append to; it stays set after a group ends until a
        /// new group replaces it.
        /// </summary>
        private DrawStrokes m_dsCurrentDrawStrokes = null;
        /// <summary>
        /// Action row item of the current strokes group, returned by CreateActionAndAddRow;
        /// stroke-end events move its end frame forward.
        /// </summary>
        private ActionItem m_aiCurrentActionItem = null;

        /// <summary>
        /// Only reads the saved volume into the track bar; no BASS stream exists yet, so Init or
        /// ReadyAudio must follow before playback.
        /// </summary>
        public PlayModeProcessor(MainForm p_mfMainForm)
        {
            m_mfMainForm = p_mfMainForm;
            m_vsSpectrumDrawer = new Visuals();

            PlayVolumeTrackBar.Value = Properties.Settings.Default.PlayingVolume;
        }

        /// <summary>
        /// Releases the cache bitmap and the tempo stream before stopping and freeing BASS itself;
        /// after BASS_Free no BASS call made by this instance can succeed, so this must be the last
        /// call on it.
        /// </summary>
        public void Dispose()
        {
            if (m_bmpWaveFormDrawCache != null)
            {
                m_bmpWaveFormDrawCache.Dispose();
                m_bmpWaveFormDrawCache = null;
            }

            FreeAudio();
            Bass.BASS_Stop();
            Bass.BASS_Free();
        }

        /// <summary>
        /// FreeAudio first resets the handle to zero, which is the only state in which ReadyAudio
        /// builds a new stream, so a changed source channel takes effect; the waveform renderer is
        /// started after that because it syncs to the new handle.
        /// </summary>
        public void Init()
        {
            FreeAudio();
            ReadyAudio();

            WaveFormRenderStart();
        }

        /// <summary>
        /// These read-only properties forward to the main form on every read, so they always
        /// reflect the form's current page, panel and tab rather than a snapshot taken earlier.
        /// </summary>
        public Timer UpdatePlayTimer
        {
            get
            {
                return m_mfMainForm.UpdatePlayTimer;
            }
        }

        public PictureBox SpectrumPictureBox
        {
            get
            {
                return m_mfMainForm.SpectrumPictureBox;
            }
        }

        public MACTrackBar PlayVolumeTrackBar
        {
            get
            {
                return m_mfMainForm.PlayVolumeTrackBar;
            }
        }

        public ToolBox ToolBox
        {
            get
            {
                return m_mfMainForm.ToolBox;
            }
        }

        public HScrollBar TimeLineHScrollBar
        {
            get
            {
                return m_mfMainForm.TimeLineHScrollBar;
            }
        }

        public KryptonHeaderGroup ActionModifyToolHeaderGroup
        {
            get
            {
                return m_mfMainForm.ActionModifyToolHeaderGroup;
            }
        }

        public PictureBox PointerStickPictureBox
        {
            get
            {
                return m_mfMainForm.PointerStickPictureBox;
            }
        }

        public PictureBox WaveFormPictureBox
        {
            get
            {
                return m_mfMainForm.WaveFormPictureBox;
            }
        }

        public DataGridView ResourceListDataGridView
        {
            get
            {
                return m_mfMainForm.ResourceListDataGridView;
            }
        }

        public DataGridView ActionListDataGridView
        {
            get
            {
                return m_mfMainForm.ActionListDataGridView;
            }
        }

        /// <summary>
        /// Page that owns the packets and actions; all recording and replay goes through it, so it
        /// must be set while play mode is active.
        /// </summary>
        public PageItem CurrentPageItem
        {
            get
            {
                return m_mfMainForm.CurrentPageItem;
            }
        }

        public InkPanel CurrentInkPanel
        {
            get
            {
                return m_mfMainForm.CurrentInkPanel;
            }
        }

        public ScrollTabPage CurrentScrollTabPage
        {
            get
            {
                return m_mfMainForm.CurrentScrollTabPage;
            }
        }

        public DrawManager DrawManager
        {
            get
            {
                return m_mfMainForm.DrawManager;
            }
        }

        /// <summary>
        /// Flag that separates recording play from plain viewing; the input handlers below return
        /// early when it is false, so viewing never adds packets from stylus or mouse input.
        /// </summary>
        public bool RecordingPlay
        {
            get
            {
                return m_mfMainForm.RecordingPlay;
            }
        }

        /// <summary>
        /// Write-only; the new handle is used only when ReadyAudio next creates a stream, that is
        /// after FreeAudio or Init has cleared m_channelPlay.
        /// </summary>
        public int OuterChannelStop
        {
            set
            {
                m_channelOuterStop = value;
            }
        }

        /// <summary>
        /// Builds the mono tempo stream over the source channel only when none exists, and applies
        /// the stored tempo percent so a speed chosen earlier survives the stream being rebuilt.
        /// </summary>
        public void ReadyAudio()
        {
            if (m_channelPlay == 0)
            {
                m_channelPlay = BassFx.BASS_FX_TempoCreate(m_channelOuterStop,
                    BASSFlag.BASS_SAMPLE_MONO);
                Bass.BASS_ChannelSetAttribute(m_channelPlay,
                    BASSAttribute.BASS_ATTRIB_TEMPO, (float)m_nPlusSpeedPercent);
            }
        }

        /// <summary>
        /// Stops and frees the tempo stream if there is one and zeros the handle; it also
        /// invalidates the remembered waveform window, so the next DrawPlayModeWaveForm rebuilds
        /// its cache and, until then, ClickWaveForm's zero width sends every non-negative click to
        /// the page end.
        /// </summary>
        public void FreeAudio()
        {
            if (m_channelPlay != 0)
            {
                Bass.BASS_ChannelStop(m_channelPlay);
                Bass.BASS_StreamFree(m_channelPlay);
                m_channelPlay = 0;
            }

            m_u32DisplayStartWFFrameNo = uint.MaxValue;
            m_u32DisplayEndWFFrameNo = uint.MaxValue;
            m_nDisplayWaveFormWidth = 0;
        }

        /// <summary>
        /// Makes sure a stream exists, then plays with restart false, so playback resumes from
        /// whatever position SetMP3PositionByMP3FrameNo set; volume is applied after the play call.
        /// </summary>
        public void MP3Play()
        {
            ReadyAudio();

            Bass.BASS_ChannelPlay(m_channelPlay, false);
            SetPlayVolume();
        }

        /// <summary>
        /// Stops only the tempo stream; its position, the timer and the draws are left to the
        /// caller.
        /// </summary>
        public void MP3PlayStop()
        {
            Bass.BASS_ChannelStop(m_channelPlay);
        }

        /// <summary>
        /// Converts a frame number to milliseconds with ValueUtil, then to seconds, then to a byte
        /// offset on the tempo stream, and seeks there; the stream must already exist.
        /// </summary>
        public void SetMP3PositionByMP3FrameNo(uint p_u32MP3FrameNo)
        {
            double fPos = ((float)(ValueUtil.ConvertMP3FramesToMilliseconds(p_u32MP3FrameNo)) / 1000.0f);
            long lPos = Bass.BASS_ChannelSeconds2Bytes(m_channelPlay, fPos);
            Bass.BASS_ChannelSetPosition(m_channelPlay, lPos);
        }


        /// <summary>
        /// Draw numbers tie packets to draws: every packet carries one and replay finds targets
        /// with FindDrawByDrawNo, so each new draw must take a fresh number from here.
        /// </summary>
        public uint GetNextDrawNo()
        {
            return DrawManager.GetNextDrawNo();
        }

        /// <summary>
        /// Stylus pen-down while recording: starts a new strokes group when the group number
        /// changed, then begins a stroke in the current group with its first point. Outside
        /// recording, or when the panel is not in ink mode, nothing is created or logged.
        /// </summary>
        public void InkPanelStylusPenDownInPlayMode(int p_nStrokesGroupNo, PointF p_ptPoint)
        {
            if (!RecordingPlay)
            {
                return;
            }

            if (CurrentInkPanel.InkMode == false)
            {
                return;
            }

            // Example: pen-down with group 7 after group 6 creates a new DrawStrokes; a second
            // pen-down with group 7 adds another stroke to the same draw.
            if (p_nStrokesGroupNo != m_nPrevStrokesGroupNo)
            {
                uint nDrawNo = GetNextDrawNo();

                DrawStrokes dsDrawStrokes = null;

                // The new strokes take their opacity, color and thickness from the toolbox pen
                // settings at the moment of pen-down; later pen changes do not alter this group.
                dsDrawStrokes = new DrawStrokes(
                                    CurrentInkPanel,
                                    nDrawNo,
                                    null,
                                    ToolBox.DrawProperty.PenOpacity,
                                    ToolBox.DrawProperty.PenColorIndex,
                                    ToolBox.DrawProperty.PenThickness);

                // These handlers turn the draw's bounds, move and stroke events into packets;
                // stroke start, point and end are how individual points reach the page's packet
                // log.
                dsDrawStrokes.DrawBoundsChanged += new eventDrawBoundsChanged(onDrawBoundsChangedInPlayMode);
                dsDrawStrokes.DrawMove += new eventDrawMove(onDrawMoveInPlayMode);
                dsDrawStrokes.DrawStrokesStrokeStart += new eventDrawStrokesStrokeStart(onDrawStrokesStrokeStartInPlayMode);
                dsDrawStrokes.DrawStrokesStrokePoint += new eventDrawStrokesStrokePoint(onDrawStrokesStrokePointInPlayMode);
                dsDrawStrokes.DrawStrokesStrokeEnd += new eventDrawStrokesStrokeEnd(onDrawStrokesStrokeEndInPlayMode);
                // Strokes belong to no resource, and the bounds start empty before any point is
                // added.
                dsDrawStrokes.ResourceNo = 0;
                dsDrawStrokes.Bounds = RectangleF.Empty;

                // The draw is registered before the group-create packet is written, so it is on
                // the panel when that handler reads its draw number and stroke properties.
                DrawManager.AddDraw(dsDrawStrokes);
                onDrawStrokesGroupCreatedInPlayMode(dsDrawStrokes);

                // Remembered only after the group exists, so the next pen-down with the same
                // number reuses it.
                m_nPrevStrokesGroupNo = p_nStrokesGroupNo;
                m_dsCurrentDrawStrokes = dsDrawStrokes;
            }

            // Every pen-down begins a stroke here, whether or not it started a new group.
            m_dsCurrentDrawStrokes.PrepareStroke();
            m_dsCurrentDrawStrokes.AddNewPoint(p_ptPoint);
        }

        /// <summary>
        /// Appends the stylus position to the current strokes draw while recording; if no draw
        /// exists yet the move is dropped.
        /// </summary>
        public void InkPanelStylusPenMoveInPlayMode(int p_nStrokesGroupNo, PointF p_ptPoint)
        {
            if (!RecordingPlay)
            {
                return;
            }

            if (m_dsCurrentDrawStrokes != null)
            {
                m_dsCurrentDrawStrokes.AddNewPoint(p_ptPoint);
            }
        }

        /// <summary>
        /// Adds the lift-off point and closes the stroke with AddNewStroke; the group stays current
        /// for the next pen-down with the same group number.
        /// </summary>
        public void InkPanelStylusPenUpInPlayMode(int p_nStrokesGroupNo, PointF p_ptPoint)
        {
            if (!RecordingPlay)
            {
                return;
            }

            if (m_dsCurrentDrawStrokes != null)
            {
                m_dsCurrentDrawStrokes.AddNewPoint(p_ptPoint);
                m_dsCurrentDrawStrokes.AddNewStroke();
            }
        }

        /// <summary>
        /// Mouse-down on the ink panel while recording. Everything is deselected first; a left
        /// click with the selector only selects the draw under the cursor. The other tools create
        /// draws: pop blinkers are placed and logged at once, while shapes and lines enter drag
        /// sizing and are logged later by their change handlers.
        /// </summary>
        public void InkPanelMouseDownInPlayMode(MouseEventArgs e)
        {
            if (!RecordingPlay)
            {
                return;
            }

            DrawManager.UnselectAllDraw();

            DrawParent dpNewDraw = null;

            // Only a left click selects. A right click with the selector falls through to the
            // switch, where the selector has no case, so nothing happens.
            if (e.Button == MouseButtons.Left)
            {
                if (ToolBox.ToolType == ToolType.SelectorTool)
                {
                    DrawManager.SelectDraw(e.Location);
                    return;
                }
            }

            uint nDrawNo = 0;

            bool boolNeedChangeUI = false;

            switch (ToolBox.ToolType)
            {
                // The three pop-blinker tools differ only in the PopBlinkerType; each blinker is a
                // fixed-size marker placed at the click point.
                case ToolType.PopBlinker1Tool:
                    nDrawNo = GetNextDrawNo();
                    dpNewDraw = new DrawPopBlinker(CurrentInkPanel, nDrawNo, PopBlinkerType.FireWork);
                    dpNewDraw.DrawMove += new eventDrawMove(onDrawMoveInPlayMode);
                    // Pop blinkers cannot be resized, so their later changes are logged only as
                    // moves through the DrawMove handler.
                    dpNewDraw.Resizable = false;
                    dpNewDraw.ResourceNo = 0;

                    dpNewDraw.InitBounds(e.X, e.Y);
                    DrawManager.AddDraw(dpNewDraw);
                    // Logged straight away with the click position, because a blinker needs no
                    // drag to finish it.
                    onDrawPopBlinkerShowInPlayMode((DrawPopBlinker)dpNewDraw, e.X, e.Y);

                    CurrentInkPanel.Invalidate();
                    // Going back to the default pen makes each blinker tool a one-shot;
                    // boolNeedChangeUI then updates the panel's ink mode and cursor for the pen.
                    ToolBox.SetDefaultPen();
                    boolNeedChangeUI = true;
                    break;

                case ToolType.PopBlinker2Tool:
                    nDrawNo = GetNextDrawNo();
                    dpNewDraw = new DrawPopBlinker(CurrentInkPanel, nDrawNo, PopBlinkerType.Important);
                    dpNewDraw.DrawMove += new eventDrawMove(onDrawMoveInPlayMode);
                    dpNewDraw.Resizable = false;
                    dpNewDraw.ResourceNo = 0;

                    dpNewDraw.InitBounds(e.X, e.Y);
                    DrawManager.AddDraw(dpNewDraw);
                    onDrawPopBlinkerShowInPlayMode((DrawPopBlinker)dpNewDraw, e.X, e.Y);

                    CurrentInkPanel.Invalidate();
                    ToolBox.SetDefaultPen();
                    boolNeedChangeUI = true;
                    break;

                case ToolType.PopBlinker3Tool:
                    nDrawNo = GetNextDrawNo();
                    dpNewDraw = new DrawPopBlinker(CurrentInkPanel, nDrawNo, PopBlinkerType.PopEyes);
                    dpNewDraw.DrawMove += new eventDrawMove(onDrawMoveInPlayMode);
                    dpNewDraw.Resizable = false;
                    dpNewDraw.ResourceNo = 0;

                    dpNewDraw.InitBounds(e.X, e.Y);
                    DrawManager.AddDraw(dpNewDraw);
                    onDrawPopBlinkerShowInPlayMode((DrawPopBlinker)dpNewDraw, e.X, e.Y);

                    CurrentInkPanel.Invalidate();
                    ToolBox.SetDefaultPen();
                    boolNeedChangeUI = true;
                    break;

                // A shape is created selected and passed to its bottom-right resize band at the
                // click point, so the drag that follows sizes it. Its ShapeDraw packet is written
                // later, when a bounds change arrives with Creating still true.
                case ToolType.ShapeTool:
                    nDrawNo = GetNextDrawNo();
                    dpNewDraw = new DrawShape(
                                        CurrentInkPanel,
                                        nDrawNo,
                                        ToolBox.ShapeType,
                                        ToolBox.DrawProperty.ShapeFillFace,
                                        ToolBox.DrawProperty.ShapeDrawBorder,
                                        ToolBox.DrawProperty.ShapeOpacity,
                                        ToolBox.DrawProperty.ShapeFaceColorIndex,
                                        ToolBox.DrawProperty.ShapeBorderColorIndex,
                                        ToolBox.DrawProperty.ShapeBorderThickness,
                                        ToolBox.DrawProperty.ShapeBorderType);
                    // Move and bounds changes both need handlers: the first bounds change with
                    // Creating set logs the shape, and later ones log moves and resizes.
                    dpNewDraw.DrawMove += new eventDrawMove(onDrawMoveInPlayMode);
                    dpNewDraw.DrawBoundsChanged += new eventDrawBoundsChanged(onDrawBoundsChangedInPlayMode);
                    dpNewDraw.ResourceNo = 0;

                    dpNewDraw.InitBounds(e.X, e.Y);
                    dpNewDraw.SetSelect(true);
                    dpNewDraw.DirectPassToBand(MouseActionType.SizeRightBottom, e.Location);

                    DrawManager.AddDraw(dpNewDraw);
                    break;

                // A line starts at the click and its end point follows the drag through the
                // LineEnd band; onDrawLinePointChangedInPlayMode logs it once the drag settles.
                case ToolType.LineTool:
                    nDrawNo = GetNextDrawNo();
                    dpNewDraw = new DrawLine(
                                        CurrentInkPanel,
                                        nDrawNo,
                                        ToolBox.DrawProperty.LineArrow,
                                        ToolBox.DrawProperty.LineType,
                                        ToolBox.DrawProperty.LineOpacity,
                                        ToolBox.DrawProperty.LineColorIndex,
                                        ToolBox.DrawProperty.LineThickness);

                    // Changing only repaints during the drag; changed is where the packets are
                    // written.
                    dpNewDraw.DrawLinePointChanging += new eventDrawLinePointChanging(onDrawLinePointChangingInPlayMode);
                    dpNewDraw.DrawLinePointChanged += new eventDrawLinePointChanged(onDrawLinePointChangedInPlayMode);
                    dpNewDraw.ResourceNo = 0;

                    dpNewDraw.InitBounds(e.X, e.Y);
                    dpNewDraw.SetSelect(true);
                    dpNewDraw.DirectPassToBand(MouseActionType.LineEnd, e.Location);

                    DrawManager.AddDraw(dpNewDraw);
                    break;

                // Pen input comes through the stylus handlers, and the jump-point tool does
                // nothing on mouse-down here.
                case ToolType.PenTool:
                case ToolType.JumpPointTool:
                    break;
            }

            // Only the pop-blinker branches need this, because they switch the tool back to the
            // pen.
            if (boolNeedChangeUI)
            {
                ChangeToolPropertyUIStateInPlayMode();
            }
        }

        /// <summary>
        /// While recording with the pointer stick tool and no button held, every mouse move writes
        /// a PointerStickPoint packet with the panel position. No action row is created, so the
        /// grid is not filled with one row per mouse move.
        /// </summary>
        public void InkPanelMouseMoveInPlayMode(MouseEventArgs e)
        {
            if (!RecordingPlay)
            {
                return;
            }

            if (e.Button == MouseButtons.None)
            {
                if (ToolBox.ToolType == ToolType.PointerStickTool)
                {
                    byte bytePacketType = (byte)PacketType.PointerStickPoint;
                    uint u32FrameNo = GetCurrentPlayMP3FrameNo();
                    // The stick is not a draw, so its packets carry draw number 0.
                    uint u32DrawNo = 0;

                    PacketItem piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);
                    piPacketItem.FloatParam1 = e.X;
                    piPacketItem.FloatParam2 = e.Y;
                }
            }
        }

        /// <summary>
        /// Repaints the line's normalized paint area on each drag step; no packet is written until
        /// the point change completes.
        /// </summary>
        public void onDrawLinePointChangingInPlayMode(DrawParent p_dpDraw, float p_fX1, float p_fY1, float p_fX2, float p_fY2)
        {
            CurrentInkPanel.Invalidate(ViewUtil.NormalizeRectangle(p_dpDraw.PaintBounds), true);
        }

        /// <summary>
        /// Logs a completed line change. While Creating is set it writes LineDraw with both end
        /// points and an action row, followed by LineDrawProperty with the style. Any later change
        /// writes LinePointMove with the new end points.
        /// </summary>
        public void onDrawLinePointChangedInPlayMode(DrawParent p_dpDraw, float p_fX1, float p_fY1, float p_fX2, float p_fY2)
        {
            CurrentInkPanel.Invalidate(ViewUtil.NormalizeRectangle(p_dpDraw.PaintBounds), true);

            byte bytePacketType = 0;
            uint u32FrameNo = 0;
            uint u32DrawNo = 0;
            PacketItem piPacketItem;

            if (p_dpDraw.Creating)   // 생성
            {
                // Creation ends the line tool's use: back to the pen, panel UI updated to match,
                // and the new line deselected.
                ToolBox.SetDefaultPen();
                ChangeToolPropertyUIStateInPlayMode();
                p_dpDraw.SetSelect(false);

                bytePacketType = (byte)PacketType.LineDraw;
                u32FrameNo = GetCurrentPlayMP3FrameNo();
                u32DrawNo = p_dpDraw.DrawNo;

                // FloatParam1 and FloatParam2 hold the start point and FloatParam3 and FloatParam4
                // the end point, the order PacketPlay's LineDraw case reads them in.
                piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);
                piPacketItem.FloatParam1 = p_fX1;
                piPacketItem.FloatParam2 = p_fY1;
                piPacketItem.FloatParam3 = p_fX2;
                piPacketItem.FloatParam4 = p_fY2;

                CreateActionAndAddRow(piPacketItem);

                DrawLine dlDrawLine = (DrawLine)p_dpDraw;

                // The property packet shares the frame and draw number of LineDraw, so replay can
                // find the line that packet created; it gets no action row of its own.
                bytePacketType = (byte)PacketType.LineDrawProperty;
                piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);
                piPacketItem.FloatParam1 = dlDrawLine.LineColorIndex;
                // Thickness and type go through byte before being stored as floats, and PacketPlay
                // casts them back through byte; the arrow style uses the byte slot.
                piPacketItem.FloatParam2 = (byte)dlDrawLine.LineThickness;
                piPacketItem.FloatParam3 = dlDrawLine.LineOpacity;
                piPacketItem.FloatParam4 = (byte)dlDrawLine.LineType;
                piPacketItem.ByteParam = (byte)dlDrawLine.LineArrow;
            }
            else                   // 이동 또는 수정
            {
                bytePacketType = (byte)PacketType.LinePointMove;
                u32FrameNo = GetCurrentPlayMP3FrameNo();
                u32DrawNo = p_dpDraw.DrawNo;

                piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);
                piPacketItem.FloatParam1 = p_fX1;
                piPacketItem.FloatParam2 = p_fY1;
                piPacketItem.FloatParam3 = p_fX2;
                piPacketItem.FloatParam4 = p_fY2;

                CreateActionAndAddRow(piPacketItem);
            }
        }

        /// <summary>
        /// Logs a blinker's placement with its position in FloatParam1 and FloatParam2 and its type
        /// in ByteParam, the fields PacketPlay's PopBlinkerShow case uses to rebuild it.
        /// </summary>
        public void onDrawPopBlinkerShowInPlayMode(DrawPopBlinker p_dpDrawPopBlinker, float p_fX, float p_fY)
        {
            byte bytePacketType = (byte)PacketType.PopBlinkerShow;
            uint u32FrameNo = GetCurrentPlayMP3FrameNo();
            uint u32DrawNo = p_dpDrawPopBlinker.DrawNo;

            PacketItem piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);
            piPacketItem.FloatParam1 = p_fX;
            piPacketItem.FloatParam2 = p_fY;
            piPacketItem.ByteParam = (byte)p_dpDrawPopBlinker.PopBlinkerType;

            CreateActionAndAddRow(piPacketItem);
        }

        /// <summary>
        /// Logs a bounds change. When a shape is first created this writes ShapeDraw and
        /// ShapeDrawProperty; later moves and resizes of strokes, shapes, FLV, SWF and images write
        /// the matching bounds-change packet with the draw's resource number.
        /// </summary>
        public void onDrawBoundsChangedInPlayMode(DrawParent p_dpDraw, float p_fX, float p_fY, float p_fWidth, float p_fHeight)
        {
            byte bytePacketType = 0;
            uint u32FrameNo = 0;
            uint u32DrawNo = 0;
            PacketItem piPacketItem;

            if (p_dpDraw.Creating)   // 생성
            {
                ToolBox.SetDefaultPen();
                ChangeToolPropertyUIStateInPlayMode();
                p_dpDraw.SetSelect(false);

                // Only shapes are logged on creation here; lines use the line-point handlers and
                // pop blinkers are logged on mouse-down.
                if (p_dpDraw.DrawType == DrawType.DrawShape)
                {
                    bytePacketType = (byte)PacketType.ShapeDraw;
                    u32FrameNo = GetCurrentPlayMP3FrameNo();
                    u32DrawNo = p_dpDraw.DrawNo;

                    piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);
                    piPacketItem.FloatParam1 = p_fX;
                    piPacketItem.FloatParam2 = p_fY;
                    piPacketItem.FloatParam3 = p_fWidth;
                    piPacketItem.FloatParam4 = p_fHeight;
                    // The shape kind goes in ByteParam so PacketPlay can create the right
                    // DrawShape before the property packet styles it.
                    piPacketItem.ByteParam = (byte)((DrawShape)p_dpDraw).ShapeType;

                    CreateActionAndAddRow(piPacketItem);

                    DrawShape dsDrawShape = (DrawShape)p_dpDraw;

                    bytePacketType = (byte)PacketType.ShapeDrawProperty;
                    piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);
                    // Merge2Bytes packs two byte-sized values into one float; PacketPlay reads the
                    // first argument back with SplitHighByte and the second with SplitLowByte.
                    // Example: fill on and border off store high byte 1 and low byte 0.
                    piPacketItem.FloatParam1 = ValueUtil.Merge2Bytes((byte)(dsDrawShape.FillFace ? 1 : 0),
                                                                     (byte)(dsDrawShape.DrawBorder ? 1 : 0));
                    piPacketItem.FloatParam2 = ValueUtil.Merge2Bytes((byte)dsDrawShape.FaceColorIndex,
                                                                     (byte)dsDrawShape.BorderColorIndex);
                    piPacketItem.FloatParam3 = ValueUtil.Merge2Bytes((byte)dsDrawShape.BorderThickness,
                                                                     (byte)dsDrawShape.BorderType);
                    // Opacity uses the byte slot, and PacketPlay reads it back as an int from
                    // ByteParam.
                    piPacketItem.ByteParam = (byte)dsDrawShape.ShapeOpacity;
                    // Returning here keeps creation from also writing a bounds-change packet.
                    return;
                }
            }
            else  // 이동 또는 리사이즈 또는 수정
            {
                switch (p_dpDraw.DrawType)
                {
                    case DrawType.DrawStrokes:
                        bytePacketType = (byte)PacketType.StrokesBoundsChange;
                        break;

                    case DrawType.DrawShape:
                        bytePacketType = (byte)PacketType.ShapeBoundsChange;
                        break;

                    case DrawType.DrawFLV:
                        bytePacketType = (byte)PacketType.FLVBoundsChange;
                        break;

                    case DrawType.DrawSWF:
                        bytePacketType = (byte)PacketType.SWFBoundsChange;
                        break;

                    case DrawType.DrawImage:
                        bytePacketType = (byte)PacketType.ImageBoundsChange;
                        break;
                }
                // The packet takes the frame at which the change finished, so replay applies the
                // change at that point in the audio.
                u32FrameNo = GetCurrentPlayMP3FrameNo();
                u32DrawNo = p_dpDraw.DrawNo;

                piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);
                piPacketItem.FloatParam1 = p_fX;
                piPacketItem.FloatParam2 = p_fY;
                piPacketItem.FloatParam3 = p_fWidth;
                piPacketItem.FloatParam4 = p_fHeight;
                // The resource number is carried along so a replayed change stays tied to the same
                // file-backed item.
                piPacketItem.ByteParam = p_dpDraw.ResourceNo;

                CreateActionAndAddRow(piPacketItem);
            }
        }

        /// <summary>
        /// Logs a move for any draw type that has a move packet. Only the new top-left position is
        /// stored, and replay keeps the draw's current width and height.
        /// </summary>
        public void onDrawMoveInPlayMode(DrawParent p_dpDraw, float p_fX, float p_fY)
        {
            byte bytePacketType = 0;
            uint u32FrameNo = 0;
            uint u32DrawNo = 0;

            switch (p_dpDraw.DrawType)
            {
                case DrawType.DrawStrokes:
                    bytePacketType = (byte)PacketType.StrokesMove;
                    break;

                case DrawType.DrawShape:
                    bytePacketType = (byte)PacketType.ShapeMove;
                    break;

                case DrawType.DrawFLV:
                    bytePacketType = (byte)PacketType.FLVMove;
                    break;

                case DrawType.DrawSWF:
                    bytePacketType = (byte)PacketType.SWFMove;
                    break;

                case DrawType.DrawImage:
                    bytePacketType = (byte)PacketType.ImageMove;
                    break;

                case DrawType.DrawMP3:
                    bytePacketType = (byte)PacketType.MP3Move;
                    break;

                case DrawType.DrawRichXML:
                    bytePacketType = (byte)PacketType.XMLTextMove;
                    break;

                case DrawType.DrawPopBlinker:
                    bytePacketType = (byte)PacketType.PopBlinkerMove;
                    break;
            }
            u32FrameNo = GetCurrentPlayMP3FrameNo();
            u32DrawNo = p_dpDraw.DrawNo;

            PacketItem piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);
            piPacketItem.FloatParam1 = p_fX;
            piPacketItem.FloatParam2 = p_fY;

            CreateActionAndAddRow(piPacketItem);
        }

        /// <summary>
        /// Marks the start of one stroke inside a group. Like stroke points, it is written without
        /// an action row; the group-create row stands for the whole group in the grid.
        /// </summary>
        public void onDrawStrokesStrokeStartInPlayMode(DrawParent p_dpDraw)
        {
            byte bytePacketType = (byte)PacketType.StrokesStrokeStart;
            uint u32FrameNo = GetCurrentPlayMP3FrameNo();
            uint u32DrawNo = p_dpDraw.DrawNo;

            CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);
        }

        /// <summary>
        /// One stylus point; these points are what PacketPlay replays one by one to redraw a stroke
        /// as it was drawn.
        /// </summary>
        public void onDrawStrokesStrokePointInPlayMode(DrawParent p_dpDraw, float p_fX, float p_fY)
        {
            byte bytePacketType = (byte)PacketType.StrokesStrokePoint;
            uint u32FrameNo = GetCurrentPlayMP3FrameNo();
            uint u32DrawNo = p_dpDraw.DrawNo;

            PacketItem piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);
            piPacketItem.FloatParam1 = p_fX;
            piPacketItem.FloatParam2 = p_fY;
        }

        /// <summary>
        /// Besides logging the end, this moves the current group's action end frame to this frame,
        /// so the grid row spans the group from its creation to its latest finished stroke.
        /// </summary>
        public void onDrawStrokesStrokeEndInPlayMode(DrawParent p_dpDraw)
        {
            byte bytePacketType = (byte)PacketType.StrokesStrokeEnd;
            uint u32FrameNo = GetCurrentPlayMP3FrameNo();
            uint u32DrawNo = p_dpDraw.DrawNo;

            CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);

            UpdateCurrentActionEndMP3Frame(u32FrameNo);
            CurrentInkPanel.Invalidate();
        }

        /// <summary>
        /// Writes StrokesGroupCreate with an action row and keeps that row's item so stroke ends
        /// can extend its end frame; a StrokesDrawProperty packet at the same frame then records
        /// color, thickness and opacity.
        /// </summary>
        public void onDrawStrokesGroupCreatedInPlayMode(DrawParent p_dpDraw)
        {
            byte bytePacketType = (byte)PacketType.StrokesGroupCreate;
            uint u32FrameNo = GetCurrentPlayMP3FrameNo();
            uint u32DrawNo = p_dpDraw.DrawNo;

            PacketItem piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);
            m_aiCurrentActionItem = CreateActionAndAddRow(piPacketItem);

            DrawStrokes dsDrawStrokes = (DrawStrokes)p_dpDraw;

            bytePacketType = (byte)PacketType.StrokesDrawProperty;
            piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);
            piPacketItem.FloatParam1 = dsDrawStrokes.StrokeColorIndex;
            // Thickness goes through byte to a float, matching the byte cast PacketPlay's
            // StrokesDrawProperty case applies when reading it back.
            piPacketItem.FloatParam2 = (byte)dsDrawStrokes.StrokeThickness;
            piPacketItem.FloatParam3 = dsDrawStrokes.StrokeOpacity;
        }

        /// <summary>
        /// Logs an FLV or MP3 play command with its start position. The int position is stored in a
        /// float, which holds whole numbers exactly up to 16,777,216, so larger positions lose
        /// precision.
        /// </summary>
        public void onDrawMediaPlayInPlayMode(DrawParent p_dpDraw, int p_nPosition)
        {
            byte bytePacketType = 0;
            uint u32FrameNo = 0;
            uint u32DrawNo = 0;

            switch (p_dpDraw.DrawType)
            {
                case DrawType.DrawFLV:
                    bytePacketType = (byte)PacketType.FLVMediaPlay;
                    break;

                case DrawType.DrawMP3:
                    bytePacketType = (byte)PacketType.MP3MediaPlay;
                    break;
            }
            u32FrameNo = GetCurrentPlayMP3FrameNo();
            u32DrawNo = p_dpDraw.DrawNo;

            PacketItem piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);
            piPacketItem.FloatParam1 = p_nPosition;

            CreateActionAndAddRow(piPacketItem);
        }

        /// <summary>
        /// Logs a pause of an FLV or MP3 draw; there are no parameters, and replay pauses the draw
        /// found by its number.
        /// </summary>
        public void onDrawMediaPauseInPlayMode(DrawParent p_dpDraw)
        {
            byte bytePacketType = 0;
            uint u32FrameNo = 0;
            uint u32DrawNo = 0;

            switch (p_dpDraw.DrawType)
            {
                case DrawType.DrawFLV:
                    bytePacketType = (byte)PacketType.FLVMediaPause;
                    break;

                case DrawType.DrawMP3:
                    bytePacketType = (byte)PacketType.MP3MediaPause;
                    break;
            }
            u32FrameNo = GetCurrentPlayMP3FrameNo();
            u32DrawNo = p_dpDraw.DrawNo;

            PacketItem piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);

            CreateActionAndAddRow(piPacketItem);
        }

        /// <summary>
        /// Logs a stop of an FLV or MP3 draw in the same way as pause.
        /// </summary>
        public void onDrawMediaStopInPlayMode(DrawParent p_dpDraw)
        {
            byte bytePacketType = 0;
            uint u32FrameNo = 0;
            uint u32DrawNo = 0;

            switch (p_dpDraw.DrawType)
            {
                case DrawType.DrawFLV:
                    bytePacketType = (byte)PacketType.FLVMediaStop;
                    break;

                case DrawType.DrawMP3:
                    bytePacketType = (byte)PacketType.MP3MediaStop;
                    break;
            }
            u32FrameNo = GetCurrentPlayMP3FrameNo();
            u32DrawNo = p_dpDraw.DrawNo;

            PacketItem piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);

            CreateActionAndAddRow(piPacketItem);
        }

        /// <summary>
        /// Logs a seek of an FLV or MP3 draw; the position is stored as a float, as for play.
        /// </summary>
        public void onDrawMediaPositionInPlayMode(DrawParent p_dpDraw, int p_nPosition)
        {
            byte bytePacketType = 0;
            uint u32FrameNo = 0;
            uint u32DrawNo = 0;

            switch (p_dpDraw.DrawType)
            {
                case DrawType.DrawFLV:
                    bytePacketType = (byte)PacketType.FLVMediaPosition;
                    break;

                case DrawType.DrawMP3:
                    bytePacketType = (byte)PacketType.MP3MediaPosition;
                    break;
            }
            u32FrameNo = GetCurrentPlayMP3FrameNo();
            u32DrawNo = p_dpDraw.DrawNo;

            PacketItem piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);
            piPacketItem.FloatParam1 = p_nPosition;

            CreateActionAndAddRow(piPacketItem);
        }

        /// <summary>
        /// Mouse-down on an existing draw. A left click with the selector makes it the only
        /// selected draw; a left click on an SWF with any other tool logs the click position so
        /// replay can forward it to the movie. Other cases do nothing.
        /// </summary>
        public void onDrawMouseDownInPlayMode(DrawParent p_dpDraw, MouseButtons p_enumMouseButtons, float p_fX, float p_fY)
        {
            if (p_enumMouseButtons == MouseButtons.Left)
            {
                if (ToolBox.ToolType == ToolType.SelectorTool)
                {
                    DrawManager.UnselectAllDraw();

                    p_dpDraw.SetSelect(true);
                    return;
                }

                if (p_dpDraw.DrawType == DrawType.DrawSWF)
                {
                    byte bytePacketType = (byte)PacketType.SWFMouseDown;
                    uint u32FrameNo = GetCurrentPlayMP3FrameNo();
                    uint u32DrawNo = p_dpDraw.DrawNo;

                    PacketItem piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);
                    piPacketItem.FloatParam1 = p_fX;
                    piPacketItem.FloatParam2 = p_fY;

                    CreateActionAndAddRow(piPacketItem);
                    return;
                }
            }

        }

        /// <summary>
        /// Does nothing when no strokes group has been created yet in this session.
        /// </summary>
        public void UpdateCurrentActionEndMP3Frame(uint p_u32EndFrameNo)
        {
            if (m_aiCurrentActionItem != null)
            {
                m_aiCurrentActionItem.EndFrameNo = p_u32EndFrameNo;
            }

        }

        /// <summary>
        /// Builds a new waveform renderer over the page's audio file: mono, no envelope, black
        /// background. Rendering runs in the background, and syncing to the tempo stream makes the
        /// byte positions it reports refer to m_channelPlay, which ClickWaveForm converts with that
        /// channel.
        /// </summary>
        public void WaveFormRenderStart()
        {
            m_wfWaveFormDrawer = new WaveForm(CurrentPageItem.GetMP3FilePath());
            m_wfWaveFormDrawer.FrameResolution = 0.002;               // frame for 2 miliseconds
            m_wfWaveFormDrawer.ColorBackground = Color.Black;
            // The waveform colour is later made opaque over the grid, while DrawPlayModeWaveForm
            // turns black into transparent so the grid shows through the empty parts.
            m_wfWaveFormDrawer.ColorLeft = Color.FromArgb(228, 75, 243, 167);
            m_wfWaveFormDrawer.DrawWaveForm = WaveForm.WAVEFORMDRAWTYPE.Mono;
            m_wfWaveFormDrawer.DrawEnvelope = false;
            m_wfWaveFormDrawer.RenderStart(true, BASSFlag.BASS_SAMPLE_MONO);
            m_wfWaveFormDrawer.SyncPlayback(m_channelPlay);
        }

        /// <summary>
        /// Stops the background rendering started by WaveFormRenderStart; the renderer must exist.
        /// </summary>
        public void WaveFormRenderStop()
        {
            m_wfWaveFormDrawer.RenderStop();
        }

        /// <summary>
        /// Starts playback. The start frame is adjusted for the outer selection or the page end,
        /// the canvas and waveform are rebuilt for that frame, and audio is seeked and started. The
        /// packet cursor is then placed there, the tool matching the mode is chosen, and the timer
        /// is enabled last.
        /// </summary>
        public void LecturePlay(uint p_u32PlayStartPointMp3FrameNo,
                                uint p_u32OuterSelectionStartMP3FrameNo,
                                uint p_u32OuterSelectionEndMP3FrameNo)
        {
            m_u32OuterSelectionStartMP3FrameNo = p_u32OuterSelectionStartMP3FrameNo;
            m_u32OuterSelectionEndMP3FrameNo = p_u32OuterSelectionEndMP3FrameNo;
            m_u32CurrentPlayMP3FrameNo = p_u32PlayStartPointMp3FrameNo;

            SelectionType seOuterSelectionType = CheckupOuterSelection();

            // With a completed selection, playback stays inside it: a start inside [start, end) is
            // kept unless it sits on the last frame, otherwise playback jumps to the selection
            // start. Example: selection 100 to 200 keeps 150, turns 199 into 100, and turns 250 or
            // 50 into 100.
            if (seOuterSelectionType == SelectionType.SelectionCompleted)
            {
                if (p_u32PlayStartPointMp3FrameNo >= p_u32OuterSelectionStartMP3FrameNo
                    && p_u32PlayStartPointMp3FrameNo < p_u32OuterSelectionEndMP3FrameNo)
                {
                    if (p_u32PlayStartPointMp3FrameNo >= p_u32OuterSelectionEndMP3FrameNo - 1)
                    {
                        m_u32CurrentPlayMP3FrameNo = p_u32OuterSelectionStartMP3FrameNo;
                    }
                }
                else
                {
                    m_u32CurrentPlayMP3FrameNo = p_u32OuterSelectionStartMP3FrameNo;
                }
            }
            else
            {
                // Without a completed selection, a start at or past the last frame wraps to 0.
                // Example: TotalFrames 1000 turns a start of 999 into frame 0.
                if (p_u32PlayStartPointMp3FrameNo >= CurrentPageItem.TotalFrames - 1)
                {
                    m_u32CurrentPlayMP3FrameNo = 0;
                }
            }

            // The waveform and canvas are rebuilt before audio starts, so the first audible frame
            // already shows everything logged up to it.
            DrawPlayModeWaveForm(m_u32CurrentPlayMP3FrameNo);
            RedrawUntilMP3FrameNo(m_u32CurrentPlayMP3FrameNo);

            SetMP3PositionByMP3FrameNo(m_u32CurrentPlayMP3FrameNo);
            MP3Play();

            // RedrawUntilMP3FrameNo has just walked the packet cursor through the replayed frames,
            // so it is positioned again at the start frame for TimerTick to continue from.
            CurrentPageItem.SetPlayStartPacketIndex(m_u32CurrentPlayMP3FrameNo);

            // Recording begins with the pen so the lecturer can draw at once; plain viewing uses
            // the selector, which only selects draws.
            if (RecordingPlay)
            {
                ToolBox.SetDefaultPen();
            }
            else
            {
                ToolBox.SetSelectorTool();
            }
            ChangeToolPropertyUIStateInPlayMode();

            // Enabled last, so no tick can run before the stream is playing and the packet cursor
            // is placed.
            UpdatePlayTimer.Enabled = true;
        }

        /// <summary>
        /// Stops playback: the timer first, so no tick runs during teardown, then audio and
        /// waveform rendering. The spectrum is cleared and redrawn blank, the page is saved, and
        /// the action grid is rebuilt from the page's full action list; the frame playback stopped
        /// at is returned.
        /// </summary>
        public uint LecturePlayStop()
        {
            UpdatePlayTimer.Enabled = false;

            MP3PlayStop();
            WaveFormRenderStop();

            m_vsSpectrumDrawer.ClearPeaks();
            // The stream is stopped now, so DrawSpectrum disposes the old image and leaves the box
            // empty.
            DrawSpectrum();

            // The page is saved before the grid is rebuilt, and the rows are rebuilt from
            // CurrentPageItem's action list.
            CurrentPageItem.InsertPlayedModifyPart();
            CurrentPageItem.SavePage();

            ActionListDataGridView.Rows.Clear();

            int i;
            ActionItem aiActionItem;
            // Each action is added in the page's order, replacing the rows added one by one during
            // recording.
            for (i = 0; i < CurrentPageItem.GetActionCount(); i++)
            {
                aiActionItem = CurrentPageItem.GetAction(i);
                AddActionRow(aiActionItem);
            }

            ActionListDataGridView.ClearSelection();

            return m_u32CurrentPlayMP3FrameNo;
        }

        /// <summary>
        /// Reads the stream's byte position, converts it to seconds, then to milliseconds divided
        /// by 36 and rounded. Example: 1.8 s gives 1800 / 36 = 50, and 1.82 s gives 50.56, which
        /// rounds to 51. Math.Round sends exact halves to the even neighbour.
        /// </summary>
        public uint GetCurrentPlayMP3FrameNo()
        {
            long lPos = Bass.BASS_ChannelGetPosition(m_channelPlay);
            double fPos = Bass.BASS_ChannelBytes2Seconds(m_channelPlay, lPos);
            return (uint)(Math.Round(fPos * 1000 / 36.0));
        }

        /// <summary>
        /// One timer step. The frame is re-read from the audio; every packet the page returns for
        /// that frame is played with invalidation, so changes appear animated; then the waveform
        /// strip and spectrum are repainted and the frame is returned to the caller.
        /// </summary>
        public uint TimerTick()
        {
            PacketItem piNextPacket;

            m_u32CurrentPlayMP3FrameNo = GetCurrentPlayMP3FrameNo();

            piNextPacket = CurrentPageItem.GetNextPacket(m_u32CurrentPlayMP3FrameNo);

            // The loop ends when GetNextPacket returns null, so every packet due by this frame is
            // played within one tick, however many there are.
            while (piNextPacket != null)
            {
                PacketPlay(piNextPacket, true);
                piNextPacket = CurrentPageItem.GetNextPacket(m_u32CurrentPlayMP3FrameNo);
            }

            DrawPlayModeWaveForm(m_u32CurrentPlayMP3FrameNo);

            DrawSpectrum();

            return m_u32CurrentPlayMP3FrameNo;
        }

        /// <summary>
        /// Rebuilds the canvas as it stood at a given frame. Every draw is deleted, the packet
        /// cursor is reset, and every packet from frame 0 through the target is replayed without
        /// invalidation; viewport and pointer stick state are gathered on the way and applied once
        /// at the end.
        /// </summary>
        public void RedrawUntilMP3FrameNo(uint p_u32MP3FrameNo)
        {
            // The panel is refreshed right after deletion so the old draws disappear before the
            // replay adds new ones.
            DrawManager.DeleteAllDraw();
            CurrentInkPanel.Refresh();

            CurrentPageItem.PreparePacketIndex();
            uint u32MP3FrameNo = 0;

            PacketItem piPacketData = null;

            // These hold the latest viewport and pointer stick state seen during replay, because
            // PacketPlay leaves both alone when not invalidating.
            int nVPos = 0, nHPos = 0;
            bool boolStickVisible = false;
            Point ptPoint = new Point();

            // A do-while, so frame 0 is always replayed; a target of 3 replays frames 0, 1, 2 and
            // 3 in that order.
            do
            {
                piPacketData = CurrentPageItem.GetNextPacket(u32MP3FrameNo);

                if (piPacketData != null)
                {
                    while (piPacketData != null)
                    {
                        PacketPlay(piPacketData, false);

                        if (piPacketData != null)
                        {
                            switch ((PacketType)piPacketData.PacketType)
                            {
                                // Later viewport packets overwrite earlier ones, so only the last
                                // scroll position before the target is kept; FloatParam1 is
                                // vertical and FloatParam2 horizontal, as
                                // onTabPageScrollInPlayMode writes them.
                                case PacketType.PageViewPortChange:
                                    nVPos = (int)piPacketData.FloatParam1;
                                    nHPos = (int)piPacketData.FloatParam2;
                                    break;

                                // Start and end toggle visibility and each point updates the
                                // position, so after the loop these say whether the stick was
                                // showing at the target frame and where.
                                case PacketType.PointerStickStart:
                                    boolStickVisible = true;
                                    break;

                                case PacketType.PointerStickPoint:
                                    ptPoint.X = (int)piPacketData.FloatParam1;
                                    ptPoint.Y = (int)piPacketData.FloatParam2;
                                    break;

                                case PacketType.PointerStickEnd:
                                    boolStickVisible = false;
                                    break;
                            }
                        }

                        piPacketData = CurrentPageItem.GetNextPacket(u32MP3FrameNo);
                    }
                }

                u32MP3FrameNo++;
            } while (u32MP3FrameNo <= p_u32MP3FrameNo);

            // The scroll is set after all packets run, because the replayed packets' own
            // ScrollTabPageToCenterPoint calls moved it along the way.
            CurrentScrollTabPage.VerticalScroll.Value = nVPos;
            CurrentScrollTabPage.HorizontalScroll.Value = nHPos;
            CurrentScrollTabPage.Refresh();

            // If a stick session was open at the target frame, the stick is shown at its last
            // point, scrolled into view and placed above the panel's other children.
            if (boolStickVisible)
            {
                ScrollTabPageToCenterPoint(ptPoint);

                PointerStickPictureBox.Parent = CurrentInkPanel;
                PointerStickPictureBox.BringToFront();
                PointerStickPictureBox.Left = ptPoint.X;
                PointerStickPictureBox.Top = ptPoint.Y;
                PointerStickPictureBox.Visible = true;
            }
            else
            {
                PointerStickPictureBox.Visible = false;
            }
        }

        /// <summary>
        /// Maps the track bar value to the stream's volume by dividing by 100, so 75 becomes 0.75;
        /// it does nothing when no stream exists.
        /// </summary>
        public void SetPlayVolume()
        {
            if (m_channelPlay != 0)
            {
                float fRatio = (float)PlayVolumeTrackBar.Value / 100;
                Bass.BASS_ChannelSetAttribute(m_channelPlay, BASSAttribute.BASS_ATTRIB_VOL, fRatio);
            }
        }

        /// <summary>
        /// Replaces the spectrum picture. The previous image is disposed first so its bitmap is
        /// released; a new line-peak image is drawn only while the stream is active, so a stopped
        /// or paused stream leaves the box blank.
        /// </summary>
        public void DrawSpectrum()
        {
            if (m_vsSpectrumDrawer == null)
            {
                return;
            }

            if (SpectrumPictureBox.BackgroundImage != null)
            {
                SpectrumPictureBox.BackgroundImage.Dispose();
                SpectrumPictureBox.BackgroundImage = null;
            }

            BASSActive baActive = Bass.BASS_ChannelIsActive(m_channelPlay);
            // BASS reports a stopped channel as 0; any other state, such as playing or paused,
            // draws the spectrum.
            if (baActive != 0)
            {
                SpectrumPictureBox.BackgroundImage = m_vsSpectrumDrawer.CreateSpectrumLinePeak(m_channelPlay,
                                                                                SpectrumPictureBox.Width,
                                                                                SpectrumPictureBox.Height,
                                                                                Color.Wheat, Color.Gold, Color.DarkOrange, Color.Black, //WAVE COLOUR
                                                                                2, 1, 1, 10, true, false, false); //SPECTRUM LINEPEAK SETTINGS...
            }
        }

        /// <summary>
        /// Seeks to the frame under a waveform click. A click at or beyond the drawn width goes to
        /// the page end; otherwise the renderer maps the x position within the displayed window to
        /// a byte offset, which becomes seconds and then a frame number rounded as in
        /// GetCurrentPlayMP3FrameNo.
        /// </summary>
        public void ClickWaveForm(int p_nClickedX)
        {
            uint u32ClickedMP3FrameNo = 0;

            // Example: on the last page the waveform may cover 300 of 800 pixels; a click at x 500
            // lands on TotalFrames.
            if (p_nClickedX >= m_nDisplayWaveFormWidth)
            {
                u32ClickedMP3FrameNo = CurrentPageItem.TotalFrames;
            }
            else
            {
                long lPos = m_wfWaveFormDrawer.GetBytePositionFromX(p_nClickedX,
                                                                    m_nDisplayWaveFormWidth,
                                                                    (int)m_u32DisplayStartWFFrameNo,
                                                                    (int)m_u32DisplayEndWFFrameNo);
                

                double fPos = Bass.BASS_ChannelBytes2Seconds(m_channelPlay, lPos);
                
                u32ClickedMP3FrameNo = (uint)(Math.Round(fPos * 1000 / 36.0));

                
            }

            GotoMP3FrameNo(u32ClickedMP3FrameNo);
        }

        /// <summary>
        /// The greater-than-zero guard keeps the unsigned subtraction from wrapping to
        /// uint.MaxValue at frame 0.
        /// </summary>
        public void ClickGotoLeftButton()
        {
            if (m_u32CurrentPlayMP3FrameNo > 0)
            {
                GotoMP3FrameNo(m_u32CurrentPlayMP3FrameNo - 1);
            }
        }

        /// <summary>
        /// Steps forward one frame, stopping at TotalFrames, which itself can be reached.
        /// </summary>
        public void ClickGotoRightButton()
        {
            if (m_u32CurrentPlayMP3FrameNo < CurrentPageItem.TotalFrames)
            {
                GotoMP3FrameNo(m_u32CurrentPlayMP3FrameNo + 1);
            }
        }

        /// <summary>
        /// Jumps to frame 0 and skips the full replay when playback is already there.
        /// </summary>
        public void ClickGotoPageBeginButton()
        {
            if (m_u32CurrentPlayMP3FrameNo > 0)
            {
                GotoMP3FrameNo(0);
            }
        }

        /// <summary>
        /// Jumps to TotalFrames unless already at or beyond it.
        /// </summary>
        public void ClickGotoPageEndButton()
        {
            if (m_u32CurrentPlayMP3FrameNo < CurrentPageItem.TotalFrames)
            {
                GotoMP3FrameNo(CurrentPageItem.TotalFrames);
            }
        }

        /// <summary>
        /// Seeks without changing play state: the waveform, canvas and audio position are all moved
        /// to the frame, but audio is neither started nor stopped and the timer is left as it was.
        /// </summary>
        public void GotoMP3FrameNo(uint p_u32MP3FrameNo)
        {
            m_u32CurrentPlayMP3FrameNo = p_u32MP3FrameNo;

            DrawPlayModeWaveForm(m_u32CurrentPlayMP3FrameNo);
            RedrawUntilMP3FrameNo(m_u32CurrentPlayMP3FrameNo);
            SetMP3PositionByMP3FrameNo(m_u32CurrentPlayMP3FrameNo);

        }

        /// <summary>
        /// Reports the selection state from the stored bounds. Example: start 120 with end
        /// uint.MaxValue, or start and end both 120, give SelectionStarted; start 120 with end 300
        /// gives SelectionCompleted; a start of uint.MaxValue gives None whatever the end is.
        /// </summary>
        public SelectionType CheckupOuterSelection()
        {
            if (m_u32OuterSelectionStartMP3FrameNo == uint.MaxValue)
            {
                return SelectionType.None;
            }
            else if (m_u32OuterSelectionEndMP3FrameNo == uint.MaxValue)
            {
                return SelectionType.SelectionStarted;
            }
            else if (m_u32OuterSelectionStartMP3FrameNo == m_u32OuterSelectionEndMP3FrameNo)
            {
                return SelectionType.SelectionStarted;
            }
            else
            {
                return SelectionType.SelectionCompleted;
            }
        }

        /// <summary>
        /// Values above the scroll bar's Maximum are clamped to it.
        /// </summary>
        public void SetTimeLineScrollBarValue(uint p_MP3FrameNo)
        {
            if (TimeLineHScrollBar.Maximum < p_MP3FrameNo)
            {
                TimeLineHScrollBar.Value = TimeLineHScrollBar.Maximum;
            }
            else
            {
                TimeLineHScrollBar.Value = (int)p_MP3FrameNo;
            }
        }

        /// <summary>
        /// Draws the waveform strip for a frame. The strip shows one fixed page of waveform frames,
        /// aligned to page boundaries, with a cached grid and waveform background. On a clone of
        /// that background go the outer selection overlay, a red position line and an outlined
        /// caption with time, frames and speed.
        /// </summary>
        public void DrawPlayModeWaveForm(uint p_DrawMP3FrameNo)
        {
            // With no page or no audio frames, both bitmaps are dropped and the window is zeroed,
            // so ClickWaveForm later sends every click to the end.
            if ((CurrentPageItem == null) || (CurrentPageItem.TotalFrames == 0))
            {
                if (m_bmpWaveFormDrawCache != null)
                {
                    m_bmpWaveFormDrawCache.Dispose();
                    m_bmpWaveFormDrawCache = null;
                }

                if (WaveFormPictureBox.BackgroundImage != null)
                {
                    WaveFormPictureBox.BackgroundImage.Dispose();
                    WaveFormPictureBox.BackgroundImage = null;
                }

                m_u32DisplayStartWFFrameNo = 0;
                m_u32DisplayEndWFFrameNo = 0;
                m_nDisplayWaveFormWidth = 0;

                return;
            }

            uint u32TotalMP3Frames = CurrentPageItem.TotalFrames;

            // The timeline scroll bar is moved first, for every draw, even when the cached bitmap
            // is reused.
            SetTimeLineScrollBarValue(p_DrawMP3FrameNo);

            uint u32DisplayPageWaveFormFrames = ValueUtil.ConvertDisplayWidthToWaveFormFrames(WaveFormPictureBox.Width);

            uint u32DisplayCenterWaveFormFrameNo = ValueUtil.ConvertMP3FramesToWaveFormFrames(p_DrawMP3FrameNo);
            // Integer division snaps the window to whole pages, so the strip flips page by page
            // instead of scrolling. Example: a page of 400 waveform frames at frame 1030 shows 800
            // to 1200.
            uint u32DisplayStartWaveFormFrameNo = (u32DisplayCenterWaveFormFrameNo / u32DisplayPageWaveFormFrames) * u32DisplayPageWaveFormFrames;
            uint u32DisplayEndWaveFormFrameNo = u32DisplayStartWaveFormFrameNo + u32DisplayPageWaveFormFrames;

            uint u32EndWaveFormFrameNo = ValueUtil.ConvertMP3FramesToWaveFormFrames(u32TotalMP3Frames);
            
            int nShowWidth;

            // On the last page the window is cut at the audio's end and the drawn width shrinks.
            // Example: audio ending at waveform frame 1100 turns 800 to 1200 into 800 to 1100, and
            // the width covers only 300 frames.
            if (u32DisplayEndWaveFormFrameNo > u32EndWaveFormFrameNo)
            {
                u32DisplayEndWaveFormFrameNo = u32EndWaveFormFrameNo;
            }

            nShowWidth = ValueUtil.ConvertWaveFormFramesToDisplayWidth(u32DisplayEndWaveFormFrameNo - u32DisplayStartWaveFormFrameNo);

            Graphics g = null;

            // Repeated ticks within the same page reuse the cache, so the grid and waveform are
            // only rebuilt when the window or its width changes.
            if (m_u32DisplayStartWFFrameNo != u32DisplayStartWaveFormFrameNo
                 || m_u32DisplayEndWFFrameNo != u32DisplayEndWaveFormFrameNo
                 || m_nDisplayWaveFormWidth != nShowWidth)
            {
                if (m_bmpWaveFormDrawCache != null)
                {
                    m_bmpWaveFormDrawCache.Dispose();
                    m_bmpWaveFormDrawCache = null;
                }

                // The cache is always as large as the picture box, while the waveform inside it
                // covers only nShowWidth pixels.
                Bitmap bmpNewCache = new Bitmap(WaveFormPictureBox.Width, WaveFormPictureBox.Height);
                g = Graphics.FromImage(bmpNewCache);

                g.Clear(Color.Black);

                Pen penLine = new Pen(Color.FromArgb(255, 24, 88, 56));
                penLine.Width = 1;

                // Grid lines sit at fixed pixel positions: horizontal ones at y 6, 20, 40 and 54,
                // vertical ones every 50 pixels from x 50.
                g.DrawLine(penLine, 0, 20, WaveFormPictureBox.Width, 20);
                g.DrawLine(penLine, 0, 40, WaveFormPictureBox.Width, 40);

                g.DrawLine(penLine, 0, 6, WaveFormPictureBox.Width, 6);
                g.DrawLine(penLine, 0, 54, WaveFormPictureBox.Width, 54);

                int x = 0;
                // x grows before each line, so the first vertical line is at 50 and the last may
                // fall past the edge and be clipped. Example: width 120 draws lines at 50, 100 and
                // 150.
                while (x < WaveFormPictureBox.Width)
                {
                    x += 50;
                    g.DrawLine(penLine, x, 0, x, 60);
                }
                penLine.Dispose();

                // The renderer draws the window's waveform; black is made transparent so only the
                // trace covers the grid, and the temporary bitmap is disposed once copied into the
                // cache.
                Bitmap bmpWaveFormPicture = m_wfWaveFormDrawer.CreateBitmap(nShowWidth, WaveFormPictureBox.Height,
                                                                (int)u32DisplayStartWaveFormFrameNo,
                                                                (int)u32DisplayEndWaveFormFrameNo, true);

                if (bmpWaveFormPicture != null)
                {
                    bmpWaveFormPicture.MakeTransparent(Color.Black);
                    g.DrawImage(bmpWaveFormPicture, 0, 0);
                    bmpWaveFormPicture.Dispose();
                }

                g.Dispose();
                g = null;

                // The cache now owns the new bitmap; it is disposed on the next rebuild, in
                // Dispose, or when the page has no frames.
                m_bmpWaveFormDrawCache = bmpNewCache;
            }

            Bitmap bmpDisplay = m_bmpWaveFormDrawCache;

            if (WaveFormPictureBox.BackgroundImage != null)
            {
                WaveFormPictureBox.BackgroundImage.Dispose();
                WaveFormPictureBox.BackgroundImage = null;
            }
            // The picture box gets a clone, so disposing its image on the next call never touches
            // the cache, and the overlays below are drawn only on the clone.
            WaveFormPictureBox.BackgroundImage = (Bitmap)bmpDisplay.Clone();

            g = Graphics.FromImage(WaveFormPictureBox.BackgroundImage);

            SelectionType eSelectionType = CheckupOuterSelection();

            // The selection is drawn only when at least its start is set; a started selection gets
            // just a start line, while a completed one also gets a translucent yellow fill and an
            // end line.
            if (eSelectionType != SelectionType.None)
            {
                uint u32SelectStartWaveFormFrameNo = uint.MaxValue;
                uint u32SelectEndWaveFormFrameNo = uint.MaxValue;


                if (eSelectionType == SelectionType.SelectionCompleted)
                {
                    u32SelectStartWaveFormFrameNo = ValueUtil.ConvertMP3FramesToWaveFormFrames(m_u32OuterSelectionStartMP3FrameNo);
                    u32SelectEndWaveFormFrameNo = ValueUtil.ConvertMP3FramesToWaveFormFrames(m_u32OuterSelectionEndMP3FrameNo);
                }
                else
                {
                    u32SelectStartWaveFormFrameNo = ValueUtil.ConvertMP3FramesToWaveFormFrames(m_u32OuterSelectionStartMP3FrameNo);
                }

                // The selection is drawn when its start or end lies in the window, or when it
                // spans the whole window. For a started-only selection the end stays
                // uint.MaxValue, so this test can pass while no line or fill is drawn.
                if ((u32SelectStartWaveFormFrameNo >= u32DisplayStartWaveFormFrameNo && u32SelectStartWaveFormFrameNo <= u32DisplayEndWaveFormFrameNo)
                    || (u32SelectEndWaveFormFrameNo >= u32DisplayStartWaveFormFrameNo && u32SelectEndWaveFormFrameNo <= u32DisplayEndWaveFormFrameNo)
                    || (u32SelectStartWaveFormFrameNo < u32DisplayStartWaveFormFrameNo && u32SelectEndWaveFormFrameNo > u32DisplayEndWaveFormFrameNo))
                {
                    int nSelectStart = 0;
                    int nSelectEnd = 0;

                    bool boolDrawSelectStartLine = false, boolDrawSelectEndLine = false;

                    // A start before the window clips the fill to the left edge and draws no start
                    // line.
                    if (u32SelectStartWaveFormFrameNo >= u32DisplayStartWaveFormFrameNo && u32SelectStartWaveFormFrameNo <= u32DisplayEndWaveFormFrameNo)
                    {
                        nSelectStart = ValueUtil.ConvertWaveFormFramesToDisplayWidth(u32SelectStartWaveFormFrameNo - u32DisplayStartWaveFormFrameNo);
                        boolDrawSelectStartLine = true;
                    }
                    else
                    {
                        nSelectStart = 0;
                    }

                    if (eSelectionType == SelectionType.SelectionCompleted)
                    {
                        // An end past the window clips the fill to the drawn waveform width and
                        // draws no end line.
                        if (u32SelectEndWaveFormFrameNo >= u32DisplayStartWaveFormFrameNo && u32SelectEndWaveFormFrameNo <= u32DisplayEndWaveFormFrameNo)
                        {
                            nSelectEnd = ValueUtil.ConvertWaveFormFramesToDisplayWidth(u32SelectEndWaveFormFrameNo - u32DisplayStartWaveFormFrameNo);
                            boolDrawSelectEndLine = true;
                        }
                        else
                        {
                            nSelectEnd = nShowWidth;
                        }

                        // Alpha 128 draws the fill at half opacity, so the waveform stays visible
                        // beneath it.
                        Brush brush = new SolidBrush(Color.FromArgb(128, Color.Yellow));
                        g.FillRectangle(brush, nSelectStart, 0, nSelectEnd - nSelectStart, WaveFormPictureBox.Height);
                        brush.Dispose();
                    }

                    Pen penOuterSelectionLine = new Pen(Color.Yellow);
                    if (boolDrawSelectStartLine)
                    {
                        g.DrawLine(penOuterSelectionLine, nSelectStart, 0, nSelectStart, WaveFormPictureBox.Height);
                    }

                    if (boolDrawSelectEndLine)
                    {
                        g.DrawLine(penOuterSelectionLine, nSelectEnd, 0, nSelectEnd, WaveFormPictureBox.Height);
                    }
                    penOuterSelectionLine.Dispose();
                }
            }

            Pen penCurrentPositionLine;

            uint u32CurrentWaveFormFrameNo = ValueUtil.ConvertMP3FramesToWaveFormFrames(p_DrawMP3FrameNo);

            // The red line is drawn only inside the window; seeking to TotalFrames puts it on the
            // right edge of the drawn waveform.
            if (u32CurrentWaveFormFrameNo >= u32DisplayStartWaveFormFrameNo && u32CurrentWaveFormFrameNo <= u32DisplayEndWaveFormFrameNo)
            {
                int nCurrPos = ValueUtil.ConvertWaveFormFramesToDisplayWidth(u32CurrentWaveFormFrameNo - u32DisplayStartWaveFormFrameNo);

                penCurrentPositionLine = new Pen(Color.Red);
                g.DrawLine(penCurrentPositionLine, nCurrPos, 0, nCurrPos, WaveFormPictureBox.Height);
                penCurrentPositionLine.Dispose();
            }


            // The speed shown is (percent + 100) / 100 with one decimal, so -50 shows x0.5 and 300
            // shows x4.0.
            string strCaption = "TIME:"
                              + ViewUtil.GetMinuteSecondFromMP3Frames(p_DrawMP3FrameNo)
                              + "/"
                              + ViewUtil.GetMinuteSecondFromMP3Frames(u32TotalMP3Frames)
                              + "  FRAMES:"
                              + p_DrawMP3FrameNo
                              + "/"
                              + u32TotalMP3Frames
                              + " "
                              + string.Format("SPEED:x{0:0.0}", ((float)m_nPlusSpeedPercent + 100) / 100);

            SolidBrush brushCaptionTextBrush = new SolidBrush(Color.White);
            Pen penCaptionOutlinePen = new Pen(Color.BlueViolet);

            penCaptionOutlinePen.LineJoin = LineJoin.Round;

            // The caption is turned into a path at (20, 40), 12 units, bold. A copy widened with a
            // 5-pixel pen is filled in translucent blue-violet as a halo, then the original,
            // widened with a 1.2-pixel pen, is filled white on top.
            GraphicsPath gpCaptionPath = new GraphicsPath();
            GraphicsPath gpCaptionOutlinePath = null;

            g.SmoothingMode = SmoothingMode.AntiAlias;
            
            gpCaptionPath.AddString(strCaption,
                                       new FontFamily("굴림체"),
                                       (int)FontStyle.Bold,
                                       12.0f,
                                       new Point(20, 40),
                                       StringFormat.GenericTypographic);

            // The clone is taken before the 1.2-pixel widening changes the original path; the
            // thick pen width is set before widening the clone.
            gpCaptionOutlinePath = (GraphicsPath)gpCaptionPath.Clone();
            penCaptionOutlinePen.Width = 5;          // 굵게 표시!
            gpCaptionOutlinePath.Widen(penCaptionOutlinePen);

            penCaptionOutlinePen.Width = 1.2f;
            gpCaptionPath.Widen(penCaptionOutlinePen);

            brushCaptionTextBrush.Color = Color.FromArgb(224, Color.BlueViolet);
            g.FillPath(brushCaptionTextBrush, gpCaptionOutlinePath);
            brushCaptionTextBrush.Color = Color.White;
            g.FillPath(brushCaptionTextBrush, gpCaptionPath);

            gpCaptionPath.Dispose();
            gpCaptionOutlinePath.Dispose();
            penCaptionOutlinePen.Dispose();
            brushCaptionTextBrush.Dispose();

            g.Dispose();

            // Stored last, so the next call can compare against this window and ClickWaveForm can
            // map clicks through it.
            m_u32DisplayStartWFFrameNo = u32DisplayStartWaveFormFrameNo;
            m_u32DisplayEndWFFrameNo = u32DisplayEndWaveFormFrameNo;
            m_nDisplayWaveFormWidth = nShowWidth;
        }

        /// <summary>
        /// Linear search of the grid for the first row whose action has the given frame and draw
        /// number; null when none matches. Property and point packets create no rows, so they share
        /// their creation row's key.
        /// </summary>
        public DataGridViewRow FindActionRow(uint p_u32FrameNo, uint p_u32DrawNo)
        {
            ActionItem aiActionItem = null;

            foreach (DataGridViewRow dgrowItem in ActionListDataGridView.Rows)
            {
                aiActionItem = (ActionItem)dgrowItem.Tag;
                if (aiActionItem.FrameNo == p_u32FrameNo
                    && aiActionItem.DrawNo == p_u32DrawNo)
                {
                    return dgrowItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Restores every row's first cell to its action-type icon, removing any position marker.
        /// The inequality compares references, so a cell is only reassigned when it holds a
        /// different object.
        /// </summary>
        public void ClearMarkingActionRow()
        {
            Icon icoOldIcon = null;
            ActionItem aiActionItem = null;
            DataGridViewCell dgcoCell = null;

            foreach (DataGridViewRow dgrowItem in ActionListDataGridView.Rows)
            {
                aiActionItem = (ActionItem)dgrowItem.Tag;
                dgcoCell = dgrowItem.Cells[0];
                icoOldIcon = ViewUtil.GetActionTypeIcon((ActionType)aiActionItem.ActionType);

                if (dgcoCell.Value != icoOldIcon)
                {
                    dgcoCell.Value = icoOldIcon;
                }
            }
        }

        /// <summary>
        /// Puts the marker icon from the project resources in the row's first cell, and scrolls the
        /// grid so the row comes first when it is not currently displayed.
        /// </summary>
        public void SetMarkingActionRow(DataGridViewRow p_dgvRow)
        {
            ActionItem aiActionItem = null;
            DataGridViewCell dgcoCell = null;

            aiActionItem = (ActionItem)p_dgvRow.Tag;
            dgcoCell = p_dgvRow.Cells[0];

            dgcoCell.Value = Properties.Resources.스피커;

            if (!p_dgvRow.Displayed)
            {
                ActionListDataGridView.FirstDisplayedScrollingRowIndex = p_dgvRow.Index;
            }
        }

        /// <summary>
        /// Moves the single position marker to the row of a replayed packet; when no row matches,
        /// the existing marker stays where it was.
        /// </summary>
        public void SelectActionRow(uint p_u32FrameNo, uint p_u32DrawNo)
        {
            DataGridViewRow dgrowRow = null;

            dgrowRow = FindActionRow(p_u32FrameNo, p_u32DrawNo);

            if (dgrowRow != null)
            {
                ClearMarkingActionRow();
                SetMarkingActionRow(dgrowRow);
            }
        }

        /// <summary>
        /// Scrolls the tab page so a panel point is centred, but only when the point lies outside
        /// the visible area. Example: an 800 by 600 client area at scroll (0, 0) and point (1500,
        /// 200) becomes scroll (1100, 0), because 200 - 300 is clamped to 0.
        /// </summary>
        public void ScrollTabPageToCenterPoint(Point p_ptPoint)
        {
            int nXScroll = CurrentScrollTabPage.HorizontalScroll.Value;
            int nYScroll = CurrentScrollTabPage.VerticalScroll.Value;

            // The visible area is expressed in scrolled panel coordinates, so the containment test
            // uses the same coordinates as the packet positions.
            Rectangle rcScrollRect = new Rectangle(nXScroll, nYScroll,
                                                   CurrentScrollTabPage.ClientSize.Width,
                                                   CurrentScrollTabPage.ClientSize.Height);

            if (rcScrollRect.Contains(p_ptPoint))
            {
                return;
            }

            int nHalfW = CurrentScrollTabPage.ClientSize.Width / 2;
            int nHalfH = CurrentScrollTabPage.ClientSize.Height / 2;

            nXScroll = p_ptPoint.X - nHalfW;

            if (nXScroll < 0)
            {
                nXScroll = 0;
            }

            nYScroll = p_ptPoint.Y - nHalfH;

            if (nYScroll < 0)
            {
                nYScroll = 0;
            }

            CurrentScrollTabPage.HorizontalScroll.Value = nXScroll;
            CurrentScrollTabPage.VerticalScroll.Value = nYScroll;
            CurrentScrollTabPage.Refresh();
        }

        /// <summary>
        /// Applies one packet to the canvas. p_boolInvalidate is true for live ticks and false for
        /// batch replay in RedrawUntilMP3FrameNo. Creating, moving, resizing, styling and removing
        /// draws happens in both modes; media commands, SWF clicks and pointer stick display happen
        /// only live, so a seek does not start media. Most cases also scroll the packet's position
        /// into view.
        /// </summary>
        public void PacketPlay(PacketItem p_piPacketItem, bool p_boolInvalidate)
        {
            DrawParent dpDest = null;
            PacketType enumPacketType = (PacketType)p_piPacketItem.PacketType;

            uint u32FrameNo = p_piPacketItem.FrameNo;
            uint u32DrawNo = p_piPacketItem.DrawNo;
            byte byteResourceNo = 0;
            ResourceItem riResourceItem = null;

            ShapeType stpShapeType = ShapeType.None;

            Point ptIntegerPoint = new Point();

            switch (enumPacketType)
            {
                // A new group starts with placeholder style, which the StrokesDrawProperty packet
                // at the same frame then overwrites.
                case PacketType.StrokesGroupCreate:
                    dpDest = new DrawStrokes(CurrentInkPanel, u32DrawNo, null, 0, 0, LineThickness.Thin);
                    dpDest.ResourceNo = 0;
                    dpDest.Bounds = RectangleF.Empty;

                    DrawManager.AddDraw(dpDest);
                    return;

                // If the group's draw is missing, one is created here, so strokes still replay
                // when no group-create packet preceded them.
                case PacketType.StrokesStrokeStart:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    if (dpDest == null)
                    {
                        dpDest = new DrawStrokes(CurrentInkPanel, u32DrawNo, null, 0, 0, LineThickness.Thin);
                        dpDest.ResourceNo = 0;
                        dpDest.Bounds = RectangleF.Empty;

                        DrawManager.AddDraw(dpDest);
                    }

                    ((DrawStrokes)dpDest).PrepareStroke();
                    return;

                // Live replay draws each point straight onto the panel with anti-aliasing so a
                // stroke appears as it was drawn; batch replay only adds the point and leaves
                // painting to the panel's later refresh.
                case PacketType.StrokesStrokePoint:
                    {
                        dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);

                        if (p_boolInvalidate)
                        {
                            Graphics g = CurrentInkPanel.CreateGraphics();
                            g.SmoothingMode = SmoothingMode.AntiAlias;
                            g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                            ptIntegerPoint.X = ValueUtil.RoundToInt(p_piPacketItem.FloatParam1);
                            ptIntegerPoint.Y = ValueUtil.RoundToInt(p_piPacketItem.FloatParam2);

                            ScrollTabPageToCenterPoint(ptIntegerPoint);

                            ((DrawStrokes)dpDest).AddNewPoint(g, new PointF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2));
                            g.Dispose();
                        }
                        else
                        {
                            ptIntegerPoint.X = ValueUtil.RoundToInt(p_piPacketItem.FloatParam1);
                            ptIntegerPoint.Y = ValueUtil.RoundToInt(p_piPacketItem.FloatParam2);

                            ScrollTabPageToCenterPoint(ptIntegerPoint);

                            ((DrawStrokes)dpDest).AddNewPoint(new PointF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2));
                        }
                    }
                    return;

                // Closes the stroke in its draw; a live replay then repaints the panel so the
                // finished stroke is drawn in full.
                case PacketType.StrokesStrokeEnd:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    ((DrawStrokes)dpDest).AddNewStroke();
                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                    }
                    break;

                // Reads the style back as written by onDrawStrokesGroupCreatedInPlayMode: color
                // index, thickness through byte, and opacity.
                case PacketType.StrokesDrawProperty:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    ((DrawStrokes)dpDest).StrokeColorIndex = (int)p_piPacketItem.FloatParam1;
                    ((DrawStrokes)dpDest).StrokeThickness = (LineThickness)((byte)p_piPacketItem.FloatParam2);
                    ((DrawStrokes)dpDest).StrokeOpacity = (int)p_piPacketItem.FloatParam3;
                    if (p_boolInvalidate)
                    {
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                // Moves keep the draw's current size and replace only its top-left corner.
                case PacketType.StrokesMove:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    ((DrawStrokes)dpDest).Bounds = new RectangleF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2, dpDest.Bounds.Width, dpDest.Bounds.Height);

                    ptIntegerPoint.X = ValueUtil.RoundToInt(p_piPacketItem.FloatParam1);
                    ptIntegerPoint.Y = ValueUtil.RoundToInt(p_piPacketItem.FloatParam2);

                    ScrollTabPageToCenterPoint(ptIntegerPoint);

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.StrokesBoundsChange:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    ((DrawStrokes)dpDest).Bounds = new RectangleF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2, p_piPacketItem.FloatParam3, p_piPacketItem.FloatParam4);

                    ptIntegerPoint.X = ValueUtil.RoundToInt(p_piPacketItem.FloatParam1);
                    ptIntegerPoint.Y = ValueUtil.RoundToInt(p_piPacketItem.FloatParam2);

                    ScrollTabPageToCenterPoint(ptIntegerPoint);

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                // Removal deletes the draw by number; its action row is marked even when not
                // invalidating.
                case PacketType.StrokesRemove:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);

                    DrawManager.DeleteDraw(dpDest);

                    SelectActionRow(u32FrameNo, u32DrawNo);

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                // The line is built with placeholder style and the logged end points;
                // LineDrawProperty at the same frame then sets its real style.
                case PacketType.LineDraw:
                    dpDest = new DrawLine(CurrentInkPanel, u32DrawNo, LineArrow.Normal, LineType.Solid, 0, 0, LineThickness.Thin);
                    dpDest.ResourceNo = 0;

                    dpDest.Bounds = RectangleF.Empty;
                    ((DrawLine)dpDest).StartPoint = new PointF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2);
                    ((DrawLine)dpDest).EndPoint = new PointF(p_piPacketItem.FloatParam3, p_piPacketItem.FloatParam4);

                    DrawManager.AddDraw(dpDest);
                    break;

                // Decodes the slots written by onDrawLinePointChangedInPlayMode, then scrolls to
                // the line's start point, since this packet carries no position of its own.
                case PacketType.LineDrawProperty:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    ((DrawLine)dpDest).LineColorIndex = (int)p_piPacketItem.FloatParam1;
                    ((DrawLine)dpDest).LineThickness = (LineThickness)(byte)p_piPacketItem.FloatParam2;
                    ((DrawLine)dpDest).LineOpacity = (int)p_piPacketItem.FloatParam3;
                    ((DrawLine)dpDest).LineType = (LineType)(byte)p_piPacketItem.FloatParam4;
                    ((DrawLine)dpDest).LineArrow = (LineArrow)p_piPacketItem.ByteParam;

                    ptIntegerPoint.X = ValueUtil.RoundToInt(((DrawLine)dpDest).StartPoint.X);
                    ptIntegerPoint.Y = ValueUtil.RoundToInt(((DrawLine)dpDest).StartPoint.Y);

                    ScrollTabPageToCenterPoint(ptIntegerPoint);

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                // Both end points are replaced, matching the four floats LinePointMove carries.
                case PacketType.LinePointMove:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    ((DrawLine)dpDest).StartPoint = new PointF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2);
                    ((DrawLine)dpDest).EndPoint = new PointF(p_piPacketItem.FloatParam3, p_piPacketItem.FloatParam4);

                    ptIntegerPoint.X = ValueUtil.RoundToInt(((DrawLine)dpDest).StartPoint.X);
                    ptIntegerPoint.Y = ValueUtil.RoundToInt(((DrawLine)dpDest).StartPoint.Y);

                    ScrollTabPageToCenterPoint(ptIntegerPoint);

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.LineRemove:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);

                    DrawManager.DeleteDraw(dpDest);

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                // The shape kind comes from ByteParam and the bounds from the four floats; the
                // style stays at placeholders until ShapeDrawProperty is applied.
                case PacketType.ShapeDraw:
                    stpShapeType = (ShapeType)p_piPacketItem.ByteParam;
                    dpDest = new DrawShape(CurrentInkPanel, u32DrawNo, stpShapeType, false, false, 0, 0, 0, LineThickness.Thin, LineType.Solid);
                    dpDest.ResourceNo = 0;
                    dpDest.Bounds = new RectangleF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2, p_piPacketItem.FloatParam3, p_piPacketItem.FloatParam4);

                    ptIntegerPoint.X = ValueUtil.RoundToInt(p_piPacketItem.FloatParam1);
                    ptIntegerPoint.Y = ValueUtil.RoundToInt(p_piPacketItem.FloatParam2);

                    ScrollTabPageToCenterPoint(ptIntegerPoint);

                    DrawManager.AddDraw(dpDest);
                    break;

                // Unpacks the pairs packed with Merge2Bytes: high byte first value, low byte
                // second. Example: a high byte of 1 turns fill on and a low byte of 0 leaves the
                // border off.
                case PacketType.ShapeDrawProperty:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    ((DrawShape)dpDest).FillFace = ((ValueUtil.SplitHighByte(p_piPacketItem.FloatParam1) == 1) ? true : false);
                    ((DrawShape)dpDest).DrawBorder = ((ValueUtil.SplitLowByte(p_piPacketItem.FloatParam1) == 1) ? true : false);
                    ((DrawShape)dpDest).FaceColorIndex = ValueUtil.SplitHighByte(p_piPacketItem.FloatParam2);
                    ((DrawShape)dpDest).BorderColorIndex = ValueUtil.SplitLowByte(p_piPacketItem.FloatParam2);
                    ((DrawShape)dpDest).BorderThickness = (LineThickness)(ValueUtil.SplitHighByte(p_piPacketItem.FloatParam3));
                    ((DrawShape)dpDest).BorderType = (LineType)(ValueUtil.SplitLowByte(p_piPacketItem.FloatParam3));
                    ((DrawShape)dpDest).ShapeOpacity = (int)p_piPacketItem.ByteParam;

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.ShapeMove:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    dpDest.Bounds = new RectangleF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2, dpDest.Bounds.Width, dpDest.Bounds.Height);

                    ptIntegerPoint.X = ValueUtil.RoundToInt(p_piPacketItem.FloatParam1);
                    ptIntegerPoint.Y = ValueUtil.RoundToInt(p_piPacketItem.FloatParam2);

                    ScrollTabPageToCenterPoint(ptIntegerPoint);

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.ShapeBoundsChange:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    dpDest.Bounds = new RectangleF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2, p_piPacketItem.FloatParam3, p_piPacketItem.FloatParam4);

                    ptIntegerPoint.X = ValueUtil.RoundToInt(p_piPacketItem.FloatParam1);
                    ptIntegerPoint.Y = ValueUtil.RoundToInt(p_piPacketItem.FloatParam2);

                    ScrollTabPageToCenterPoint(ptIntegerPoint);

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.ShapeRemove:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);

                    DrawManager.DeleteDraw(dpDest);

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                // Resource-backed draws are rebuilt from the page's resource with the number in
                // ByteParam, so that resource must still exist on the page when this packet is
                // replayed.
                case PacketType.FLVUse:
                    byteResourceNo = p_piPacketItem.ByteParam;
                    riResourceItem = CurrentPageItem.FindResourceItem(byteResourceNo);

                    dpDest = new DrawFLV(CurrentInkPanel, u32DrawNo, riResourceItem.GetResourceFilePath());
                    dpDest.Bounds = new RectangleF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2, p_piPacketItem.FloatParam3, p_piPacketItem.FloatParam4);
                    dpDest.ResourceNo = byteResourceNo;

                    DrawManager.AddDraw(dpDest);

                    ptIntegerPoint.X = ValueUtil.RoundToInt(p_piPacketItem.FloatParam1);
                    ptIntegerPoint.Y = ValueUtil.RoundToInt(p_piPacketItem.FloatParam2);

                    ScrollTabPageToCenterPoint(ptIntegerPoint);

                    if (p_boolInvalidate)
                    {
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                // Live only: the FLV is seeked to the logged position before playing, so it
                // resumes where it was when the command was recorded.
                case PacketType.FLVMediaPlay:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    if (p_boolInvalidate)
                    {
                        ((DrawFLV)dpDest).FLVSetPosition((int)p_piPacketItem.FloatParam1);
                        ((DrawFLV)dpDest).FLVPlay();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.FLVMediaPause:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    if (p_boolInvalidate)
                    {
                        ((DrawFLV)dpDest).FLVPause();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.FLVMediaStop:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    if (p_boolInvalidate)
                    {
                        ((DrawFLV)dpDest).FLVStop();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.FLVMediaPosition:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    if (p_boolInvalidate)
                    {
                        ((DrawFLV)dpDest).FLVSetPosition((int)p_piPacketItem.FloatParam1);
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                // FLV moves update bounds without repainting the ink panel; only the action row is
                // marked when live.
                case PacketType.FLVMove:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    dpDest.Bounds = new RectangleF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2, dpDest.Bounds.Width, dpDest.Bounds.Height);
                    if (p_boolInvalidate)
                    {
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.FLVBoundsChange:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    dpDest.Bounds = new RectangleF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2, p_piPacketItem.FloatParam3, p_piPacketItem.FloatParam4);
                    if (p_boolInvalidate)
                    {
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.FLVRemove:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);

                    DrawManager.DeleteDraw(dpDest);
                    if (p_boolInvalidate)
                    {
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                // SWF draws are rebuilt like FLV, from the resource file at the logged bounds.
                case PacketType.SWFUse:
                    byteResourceNo = p_piPacketItem.ByteParam;
                    riResourceItem = CurrentPageItem.FindResourceItem(byteResourceNo);

                    dpDest = new DrawSWF(CurrentInkPanel, u32DrawNo, riResourceItem.GetResourceFilePath());
                    dpDest.Bounds = new RectangleF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2, p_piPacketItem.FloatParam3, p_piPacketItem.FloatParam4);
                    dpDest.ResourceNo = byteResourceNo;

                    DrawManager.AddDraw(dpDest);

                    ptIntegerPoint.X = ValueUtil.RoundToInt(p_piPacketItem.FloatParam1);
                    ptIntegerPoint.Y = ValueUtil.RoundToInt(p_piPacketItem.FloatParam2);

                    ScrollTabPageToCenterPoint(ptIntegerPoint);

                    if (p_boolInvalidate)
                    {
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                // Replays a logged click by passing its coordinates to the movie; batch replay
                // skips it.
                case PacketType.SWFMouseDown:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    if (p_boolInvalidate)
                    {
                        ((DrawSWF)dpDest).MouseDown(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2);
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.SWFMove:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    dpDest.Bounds = new RectangleF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2, dpDest.Bounds.Width, dpDest.Bounds.Height);
                    if (p_boolInvalidate)
                    {
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.SWFBoundsChange:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    dpDest.Bounds = new RectangleF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2, p_piPacketItem.FloatParam3, p_piPacketItem.FloatParam4);
                    if (p_boolInvalidate)
                    {
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.SWFRemove:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);

                    DrawManager.DeleteDraw(dpDest);
                    if (p_boolInvalidate)
                    {
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                // Built with the same constructor arguments as UseNextResourceItemInPlayMode uses
                // when the image is first placed.
                case PacketType.ImageUse:
                    byteResourceNo = p_piPacketItem.ByteParam;
                    riResourceItem = CurrentPageItem.FindResourceItem(byteResourceNo);

                    dpDest = new DrawImage(CurrentInkPanel, u32DrawNo, riResourceItem.GetResourceFilePath(), 90);
                    dpDest.Bounds = new RectangleF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2, p_piPacketItem.FloatParam3, p_piPacketItem.FloatParam4);
                    dpDest.ResourceNo = byteResourceNo;

                    DrawManager.AddDraw(dpDest);

                    ptIntegerPoint.X = ValueUtil.RoundToInt(p_piPacketItem.FloatParam1);
                    ptIntegerPoint.Y = ValueUtil.RoundToInt(p_piPacketItem.FloatParam2);

                    ScrollTabPageToCenterPoint(ptIntegerPoint);

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.ImageMove:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    dpDest.Bounds = new RectangleF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2, dpDest.Bounds.Width, dpDest.Bounds.Height);

                    ptIntegerPoint.X = ValueUtil.RoundToInt(p_piPacketItem.FloatParam1);
                    ptIntegerPoint.Y = ValueUtil.RoundToInt(p_piPacketItem.FloatParam2);

                    ScrollTabPageToCenterPoint(ptIntegerPoint);

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.ImageBoundsChange:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    dpDest.Bounds = new RectangleF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2, p_piPacketItem.FloatParam3, p_piPacketItem.FloatParam4);

                    ptIntegerPoint.X = ValueUtil.RoundToInt(p_piPacketItem.FloatParam1);
                    ptIntegerPoint.Y = ValueUtil.RoundToInt(p_piPacketItem.FloatParam2);

                    ScrollTabPageToCenterPoint(ptIntegerPoint);

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.ImageRemove:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);

                    DrawManager.DeleteDraw(dpDest);

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                // MP3 draws also take the resource's display name, matching how
                // UseNextResourceItemInPlayMode creates them.
                case PacketType.MP3Use:
                    byteResourceNo = p_piPacketItem.ByteParam;
                    riResourceItem = CurrentPageItem.FindResourceItem(byteResourceNo);

                    dpDest = new DrawMP3(CurrentInkPanel, u32DrawNo, riResourceItem.ResourceName, riResourceItem.GetResourceFilePath());
                    dpDest.Bounds = new RectangleF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2, p_piPacketItem.FloatParam3, p_piPacketItem.FloatParam4);
                    dpDest.ResourceNo = byteResourceNo;

                    DrawManager.AddDraw(dpDest);

                    ptIntegerPoint.X = ValueUtil.RoundToInt(p_piPacketItem.FloatParam1);
                    ptIntegerPoint.Y = ValueUtil.RoundToInt(p_piPacketItem.FloatParam2);

                    ScrollTabPageToCenterPoint(ptIntegerPoint);

                    if (p_boolInvalidate)
                    {
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                // Seek then play, as for FLV; skipped in batch replay so seeking does not start
                // the clip.
                case PacketType.MP3MediaPlay:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    if (p_boolInvalidate)
                    {
                        ((DrawMP3)dpDest).MP3SetPosition((int)p_piPacketItem.FloatParam1);
                        ((DrawMP3)dpDest).MP3Play();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.MP3MediaPause:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    if (p_boolInvalidate)
                    {
                        ((DrawMP3)dpDest).MP3Pause();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.MP3MediaStop:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    if (p_boolInvalidate)
                    {
                        ((DrawMP3)dpDest).MP3Stop();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.MP3MediaPosition:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    if (p_boolInvalidate)
                    {
                        ((DrawMP3)dpDest).MP3SetPosition((int)p_piPacketItem.FloatParam1);
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.MP3Move:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    dpDest.Bounds = new RectangleF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2, dpDest.Bounds.Width, dpDest.Bounds.Height);
                    if (p_boolInvalidate)
                    {
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.MP3Remove:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);

                    DrawManager.DeleteDraw(dpDest);
                    if (p_boolInvalidate)
                    {
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }

                    break;

                // Rich XML text is rebuilt from its resource file at the logged bounds.
                case PacketType.XMLTextUse:
                    byteResourceNo = p_piPacketItem.ByteParam;
                    riResourceItem = CurrentPageItem.FindResourceItem(byteResourceNo);

                    dpDest = new DrawRichXML(CurrentInkPanel, u32DrawNo, riResourceItem.GetResourceFilePath());
                    dpDest.Bounds = new RectangleF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2, p_piPacketItem.FloatParam3, p_piPacketItem.FloatParam4);
                    dpDest.ResourceNo = byteResourceNo;

                    DrawManager.AddDraw(dpDest);

                    ptIntegerPoint.X = ValueUtil.RoundToInt(p_piPacketItem.FloatParam1);
                    ptIntegerPoint.Y = ValueUtil.RoundToInt(p_piPacketItem.FloatParam2);

                    ScrollTabPageToCenterPoint(ptIntegerPoint);

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.XMLTextMove:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    dpDest.Bounds = new RectangleF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2, dpDest.Bounds.Width, dpDest.Bounds.Height);

                    ptIntegerPoint.X = ValueUtil.RoundToInt(p_piPacketItem.FloatParam1);
                    ptIntegerPoint.Y = ValueUtil.RoundToInt(p_piPacketItem.FloatParam2);

                    ScrollTabPageToCenterPoint(ptIntegerPoint);

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.XMLTextRemove:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);

                    DrawManager.DeleteDraw(dpDest);

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                // Blinkers carry no resource; InitBounds places the marker at the logged point, as
                // on mouse-down.
                case PacketType.PopBlinkerShow:
                    dpDest = new DrawPopBlinker(CurrentInkPanel, u32DrawNo, (PopBlinkerType)p_piPacketItem.ByteParam);
                    dpDest.InitBounds(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2);
                    dpDest.ResourceNo = 0;

                    DrawManager.AddDraw(dpDest);

                    ptIntegerPoint.X = ValueUtil.RoundToInt(p_piPacketItem.FloatParam1);
                    ptIntegerPoint.Y = ValueUtil.RoundToInt(p_piPacketItem.FloatParam2);

                    ScrollTabPageToCenterPoint(ptIntegerPoint);

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.PopBlinkerMove:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    dpDest.Bounds = new RectangleF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2, dpDest.Bounds.Width, dpDest.Bounds.Height);

                    ptIntegerPoint.X = ValueUtil.RoundToInt(p_piPacketItem.FloatParam1);
                    ptIntegerPoint.Y = ValueUtil.RoundToInt(p_piPacketItem.FloatParam2);

                    ScrollTabPageToCenterPoint(ptIntegerPoint);

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                case PacketType.PopBlinkerRemove:
                    dpDest = DrawManager.FindDrawByDrawNo(u32DrawNo);

                    DrawManager.DeleteDraw(dpDest);

                    if (p_boolInvalidate)
                    {
                        CurrentInkPanel.Invalidate();
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                // The scroll itself is not applied here; batch replay applies the last one in
                // RedrawUntilMP3FrameNo, and live replay only marks the row.
                case PacketType.PageViewPortChange:
                    if (p_boolInvalidate)
                    {
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                // The stick is shown but parked off-screen at -5000 until the first point packet
                // moves it.
                case PacketType.PointerStickStart:
                    if (p_boolInvalidate)
                    {
                        PointerStickPictureBox.Parent = CurrentInkPanel;
                        PointerStickPictureBox.BringToFront();

                        PointerStickPictureBox.Visible = true;
                        PointerStickPictureBox.Left = -5000;
                        PointerStickPictureBox.Top = -5000;

                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                // Point packets move the stick and keep it in view; they have no action row, so no
                // row is marked.
                case PacketType.PointerStickPoint:
                    if (p_boolInvalidate)
                    {
                        ptIntegerPoint.X = ValueUtil.RoundToInt(p_piPacketItem.FloatParam1);
                        ptIntegerPoint.Y = ValueUtil.RoundToInt(p_piPacketItem.FloatParam2);

                        ScrollTabPageToCenterPoint(ptIntegerPoint);

                        PointerStickPictureBox.Left = ptIntegerPoint.X;
                        PointerStickPictureBox.Top = ptIntegerPoint.Y;
                    }
                    break;

                case PacketType.PointerStickEnd:
                    if (p_boolInvalidate)
                    {
                        PointerStickPictureBox.Visible = false;
                        SelectActionRow(u32FrameNo, u32DrawNo);
                    }
                    break;

                // Reserved types and jump points change nothing on the canvas.
                case PacketType.StrokesReserved1:
                case PacketType.StrokesReserved2:
                case PacketType.StrokesReserved3:
                case PacketType.LineReserved1:
                case PacketType.LineReserved2:
                case PacketType.LineReserved3:
                case PacketType.ShapeReserved1:
                case PacketType.ShapeReserved2:
                case PacketType.ShapeReserved3:
                case PacketType.FLVReserved1:
                case PacketType.FLVReserved2:
                case PacketType.FLVReserved3:
                case PacketType.SWFReserved1:
                case PacketType.SWFReserved2:
                case PacketType.SWFReserved3:
                case PacketType.ImageReserved1:
                case PacketType.ImageReserved2:
                case PacketType.ImageReserved3:
                case PacketType.MP3Reserved1:
                case PacketType.MP3Reserved2:
                case PacketType.MP3Reserved3:
                case PacketType.XMLTextReserved1:
                case PacketType.XMLTextReserved2:
                case PacketType.XMLTextReserved3:
                case PacketType.PopBlinkerReserved1:
                case PacketType.PopBlinkerReserved2:
                case PacketType.PopBlinkerReserved3:
                case PacketType.JumpPoint:
                    break;
            }
        }

        /// <summary>
        /// Closes an open pointer stick session in the log when the current tool is the stick, so
        /// that replay hides the stick afterwards.
        /// </summary>
        public void CheckupPointerStickEnd()
        {
            if (ToolBox.ToolType == ToolType.PointerStickTool)
            {
                AddPointerStickEnd();
            }
        }

        /// <summary>
        /// Writes a PointerStickEnd packet with an action row at the current audio frame, with draw
        /// number 0.
        /// </summary>
        private void AddPointerStickEnd()
        {
            byte bytePacketType = 0;
            uint u32FrameNo = 0;
            uint u32DrawNo = 0;

            PacketItem piPacketItem = null;

            bytePacketType = (byte)PacketType.PointerStickEnd;
            u32FrameNo = GetCurrentPlayMP3FrameNo();
            u32DrawNo = 0;

            piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);

            CreateActionAndAddRow(piPacketItem);
        }

        /// <summary>
        /// Writes a PointerStickStart packet with an action row at the current audio frame; replay
        /// shows the stick from here until the matching end.
        /// </summary>
        private void AddPointerStickStart()
        {
            byte bytePacketType = 0;
            uint u32FrameNo = 0;
            uint u32DrawNo = 0;

            PacketItem piPacketItem = null;

            bytePacketType = (byte)PacketType.PointerStickStart;
            u32FrameNo = GetCurrentPlayMP3FrameNo();
            u32DrawNo = 0;

            piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);

            CreateActionAndAddRow(piPacketItem);
        }

        /// <summary>
        /// Handles a key in play mode and returns what the caller should do next. Most keys act
        /// only while recording and return None otherwise. Enter asks for playback to stop, Tab
        /// asks for the tab view, the Alt combination reports a quick-tool settings change, and the
        /// keypad keys change speed in either mode.
        /// </summary>
        public WorkModeCrossJob ProcessKey(ref Message p_msgMessage, Keys p_kdKeyData)
        {
            WorkModeCrossJob wmcjRet = WorkModeCrossJob.None;

            DrawParent dpSelectedDraw = null;

            // Any key resets the remembered group number, so the next pen-down starts a new
            // strokes group.
            m_nPrevStrokesGroupNo = int.MaxValue;
            
            switch (p_kdKeyData)
            {
                // Left moves the selected draw 10 units left; with nothing selected it scrolls
                // left by one small step, not below 0, and logs the new viewport.
                case Keys.Left:
                    if (RecordingPlay)
                    {
                        dpSelectedDraw = DrawManager.GetSelectedDraw();
                        if (dpSelectedDraw != null)
                        {
                            dpSelectedDraw.MoveOffset(-10.0f, 0.0f);
                        }
                        else
                        {
                            int nCurrentScrollValue = CurrentScrollTabPage.HorizontalScroll.Value;
                            int nMaximumScrollValue = CurrentScrollTabPage.HorizontalScroll.Maximum;
                            int nSmallChange = CurrentScrollTabPage.HorizontalScroll.SmallChange;

                            if (nCurrentScrollValue - nSmallChange < 0)
                            {
                                CurrentScrollTabPage.HorizontalScroll.Value = 0;
                            }
                            else
                            {
                                CurrentScrollTabPage.HorizontalScroll.Value = nCurrentScrollValue - nSmallChange;
                            }

                            onTabPageScrollInPlayMode();
                        }
                    }
                    else
                    {
                        return WorkModeCrossJob.None;
                    }

                    break;

                // Right scrolls by one small step, but not past the scroll Maximum.
                case Keys.Right:
                    if (RecordingPlay)
                    {
                        dpSelectedDraw = DrawManager.GetSelectedDraw();
                        if (dpSelectedDraw != null)
                        {
                            dpSelectedDraw.MoveOffset(10.0f, 0.0f);
                        }
                        else
                        {
                            int nCurrentScrollValue = CurrentScrollTabPage.HorizontalScroll.Value;
                            int nMaximumScrollValue = CurrentScrollTabPage.HorizontalScroll.Maximum;
                            int nSmallChange = CurrentScrollTabPage.HorizontalScroll.SmallChange;

                            if (nCurrentScrollValue + nSmallChange > nMaximumScrollValue)
                            {
                                CurrentScrollTabPage.HorizontalScroll.Value = nMaximumScrollValue;
                            }
                            else
                            {
                                CurrentScrollTabPage.HorizontalScroll.Value = nCurrentScrollValue + nSmallChange;
                            }
                            onTabPageScrollInPlayMode();
                        }
                    }
                    else
                    {
                        return WorkModeCrossJob.None;
                    }
                    break;

                // Up and Down act like Left and Right on the vertical axis: the selected draw
                // moves 10 units, or the page scrolls one small step within 0 and Maximum and the
                // viewport is logged.
                case Keys.Up:
                    if (RecordingPlay)
                    {
                        dpSelectedDraw = DrawManager.GetSelectedDraw();
                        if (dpSelectedDraw != null)
                        {
                            dpSelectedDraw.MoveOffset(0.0f, -10.0f);
                        }
                        else
                        {
                            int nCurrentScrollValue = CurrentScrollTabPage.VerticalScroll.Value;
                            int nMaximumScrollValue = CurrentScrollTabPage.VerticalScroll.Maximum;
                            int nSmallChange = CurrentScrollTabPage.VerticalScroll.SmallChange;

                            if (nCurrentScrollValue - nSmallChange < 0)
                            {
                                CurrentScrollTabPage.VerticalScroll.Value = 0;
                            }
                            else
                            {
                                CurrentScrollTabPage.VerticalScroll.Value = nCurrentScrollValue - nSmallChange;
                            }
                            onTabPageScrollInPlayMode();
                        }
                    }
                    else
                    {
                        return WorkModeCrossJob.None;
                    }
                    break;

                case Keys.Down:
                    if (RecordingPlay)
                    {
                        dpSelectedDraw = DrawManager.GetSelectedDraw();
                        if (dpSelectedDraw != null)
                        {
                            dpSelectedDraw.MoveOffset(0.0f, 10.0f);
                        }
                        else
                        {
                            int nCurrentScrollValue = CurrentScrollTabPage.VerticalScroll.Value;
                            int nMaximumScrollValue = CurrentScrollTabPage.VerticalScroll.Maximum;
                            int nSmallChange = CurrentScrollTabPage.VerticalScroll.SmallChange;

                            if (nCurrentScrollValue + nSmallChange > nMaximumScrollValue)
                            {
                                CurrentScrollTabPage.VerticalScroll.Value = nMaximumScrollValue;
                            }
                            else
                            {
                                CurrentScrollTabPage.VerticalScroll.Value = nCurrentScrollValue + nSmallChange;
                            }
                            onTabPageScrollInPlayMode();
                        }
                    }
                    else
                    {
                        return WorkModeCrossJob.None;
                    }
                    break;

                // An open stick session is closed in the log before stopping, so replay hides the
                // stick. Deselection and the stop request happen whether or not recording.
                case Keys.Enter: // play
                    if (RecordingPlay)
                    {
                        if (ToolBox.ToolType == ToolType.PointerStickTool)
                        {
                            AddPointerStickEnd();
                        }
                    }

                    DrawManager.UnselectAllDraw();

                    wmcjRet = WorkModeCrossJob.LecturePlayStop;
                    break;

                // Ctrl toggles between the selector and the pen. Leaving the stick closes its
                // session first; the tool in use is saved before switching, but coming back from
                // the selector sets the default pen.
                case Keys.Control | Keys.ControlKey:// pointer tool
                    if (RecordingPlay)
                    {
                        DrawManager.UnselectAllDraw();

                        if (ToolBox.ToolType != ToolType.SelectorTool)
                        {
                            if (ToolBox.ToolType == ToolType.PointerStickTool)
                            {
                                AddPointerStickEnd();
                            }

                            ToolBox.SavePrevTool();
                            ToolBox.SetSelectorTool();
                        }
                        else
                        {
                            ToolBox.SetDefaultPen();
                        }

                        ChangeToolPropertyUIStateInPlayMode();
                    }
                    else
                    {
                        return WorkModeCrossJob.None;
                    }
                    break;

                // An Alt key press reports Keys.Menu combined with Keys.Alt. It opens the tool
                // dialog.
                case Keys.Menu | Keys.Alt:
                    if (RecordingPlay)
                    {
                        ToolType ttOld = ToolBox.ToolType;

                        ToolBox.SavePrevTool();

                        ToolBox.ShowDialog(m_mfMainForm);
                        ChangeToolPropertyUIStateInPlayMode();

                        // If the dialog moved away from the pointer stick, its session is closed
                        // in the log, so that replay hides the stick; if it moved to the stick, a
                        // session is opened, so that replay shows it.
                        if (ttOld == ToolType.PointerStickTool && ToolBox.ToolType != ToolType.PointerStickTool)
                        {
                            AddPointerStickEnd();
                        }
                        else if (ttOld != ToolType.PointerStickTool && ToolBox.ToolType == ToolType.PointerStickTool)
                        {
                            AddPointerStickStart();
                        }

                        wmcjRet = WorkModeCrossJob.SettingQuickToolUI;
                    }
                    else
                    {
                        return WorkModeCrossJob.None;
                    }

                    break;

                // A quick tool key logs a stick end when it leaves the stick and a stick start
                // when it moves to it. Example: stick to a pen quick tool writes PointerStickEnd;
                // stick to stick writes nothing.
                case Keys.D1:// quick tool1
                    if (RecordingPlay)
                    {
                        DrawManager.UnselectAllDraw();

                        if (ToolBox.ToolType == ToolType.PointerStickTool)
                        {
                            if (ToolBox.Quick1ToolType != ToolType.PointerStickTool)
                            {
                                AddPointerStickEnd();
                            }
                        }
                        else
                        {
                            if (ToolBox.Quick1ToolType == ToolType.PointerStickTool)
                            {
                                AddPointerStickStart();
                            }
                        }

                        ToolBox.SavePrevTool();
                        ToolBox.SetQuickTool1();
                        ChangeToolPropertyUIStateInPlayMode();
                    }
                    else
                    {
                        return WorkModeCrossJob.None;
                    }

                    break;

                case Keys.D2:// quick tool2
                    if (RecordingPlay)
                    {
                        DrawManager.UnselectAllDraw();

                        if (ToolBox.ToolType == ToolType.PointerStickTool)
                        {
                            if (ToolBox.Quick2ToolType != ToolType.PointerStickTool)
                            {
                                AddPointerStickEnd();
                            }
                        }
                        else
                        {
                            if (ToolBox.Quick2ToolType == ToolType.PointerStickTool)
                            {
                                AddPointerStickStart();
                            }
                        }

                        ToolBox.SavePrevTool();
                        ToolBox.SetQuickTool2();
                        ChangeToolPropertyUIStateInPlayMode();
                    }
                    else
                    {
                        return WorkModeCrossJob.None;
                    }

                    break;

                case Keys.D3:// quick tool3
                    if (RecordingPlay)
                    {
                        DrawManager.UnselectAllDraw();

                        if (ToolBox.ToolType == ToolType.PointerStickTool)
                        {
                            if (ToolBox.Quick3ToolType != ToolType.PointerStickTool)
                            {
                                AddPointerStickEnd();
                            }
                        }
                        else
                        {
                            if (ToolBox.Quick3ToolType == ToolType.PointerStickTool)
                            {
                                AddPointerStickStart();
                            }
                        }

                        ToolBox.SavePrevTool();
                        ToolBox.SetQuickTool3();
                        ChangeToolPropertyUIStateInPlayMode();
                    }
                    else
                    {
                        return WorkModeCrossJob.None;
                    }

                    break;

                case Keys.D4:// quick tool4
                    if (RecordingPlay)
                    {
                        DrawManager.UnselectAllDraw();

                        if (ToolBox.ToolType == ToolType.PointerStickTool)
                        {
                            if (ToolBox.Quick4ToolType != ToolType.PointerStickTool)
                            {
                                AddPointerStickEnd();
                            }
                        }
                        else
                        {
                            if (ToolBox.Quick4ToolType == ToolType.PointerStickTool)
                            {
                                AddPointerStickStart();
                            }
                        }

                        ToolBox.SavePrevTool();
                        ToolBox.SetQuickTool4();
                        ChangeToolPropertyUIStateInPlayMode();
                    }
                    else
                    {
                        return WorkModeCrossJob.None;
                    }

                    break;

                // Insert places the page's next unused resource on the panel and logs it.
                case Keys.Insert:// resource allocate
                    if (RecordingPlay)
                    {
                        DrawManager.UnselectAllDraw();
                        UseNextResourceItemInPlayMode();
                    }
                    else
                    {
                        return WorkModeCrossJob.None;
                    }

                    break;

                // Delete logs and removes the selected draw, if any.
                case Keys.Delete:
                    if (RecordingPlay)
                    {
                        DeleteSelectedDrawInPlayMode();
                    }
                    else
                    {
                        return WorkModeCrossJob.None;
                    }

                    break;

                // Space toggles the pointer stick: entering logs a start and saves the old tool;
                // leaving logs an end and returns to the default pen.
                case Keys.Space:// pointer stick tool
                    if (RecordingPlay)
                    {
                        DrawManager.UnselectAllDraw();

                        if (ToolBox.ToolType != ToolType.PointerStickTool)
                        {
                            AddPointerStickStart();

                            ToolBox.SavePrevTool();
                            ToolBox.SetPointerStickTool();

                            ChangeToolPropertyUIStateInPlayMode();
                        }
                        else
                        {
                            AddPointerStickEnd();

                            ToolBox.SetDefaultPen();
                            ChangeToolPropertyUIStateInPlayMode();
                        }
                    }
                    else
                    {
                        return WorkModeCrossJob.None;
                    }

                    break;

                case Keys.Tab:// tab view
                    wmcjRet = WorkModeCrossJob.TabView;
                    break;

                // Speed rises by 10 percent while below 300, so from 0 it stops at 300, and is
                // applied to the running stream at once; ReadyAudio applies it again when the
                // stream is rebuilt.
                case Keys.Add:
                    if (m_nPlusSpeedPercent < 300)
                    {
                        m_nPlusSpeedPercent = m_nPlusSpeedPercent + 10;
                        Un4seen.Bass.Bass.BASS_ChannelSetAttribute(m_channelPlay, BASSAttribute.BASS_ATTRIB_TEMPO, (float)m_nPlusSpeedPercent);
                    }
                    break;

                // Speed falls by 10 percent while above -50, so -40 steps to -50 and stops there.
                case Keys.Subtract:
                    if (m_nPlusSpeedPercent > -50)
                    {
                        m_nPlusSpeedPercent = m_nPlusSpeedPercent - 10;
                        Un4seen.Bass.Bass.BASS_ChannelSetAttribute(m_channelPlay, BASSAttribute.BASS_ATTRIB_TEMPO, (float)m_nPlusSpeedPercent);
                    }
                    break;

                // Resets the tempo to normal speed.
                case Keys.Multiply:
                    m_nPlusSpeedPercent = 0;
                    Un4seen.Bass.Bass.BASS_ChannelSetAttribute(m_channelPlay, BASSAttribute.BASS_ATTRIB_TEMPO, (float)m_nPlusSpeedPercent);
                    break;
            }

            return wmcjRet;
        }

        /// <summary>
        /// Sets the ink panel's ink mode and cursor for the current tool. Only the pen turns ink
        /// mode on and passes its color, thickness and transparency to the panel; the other listed
        /// tools turn it off, and a tool with no case leaves the panel unchanged.
        /// </summary>
        public void ChangeToolPropertyUIStateInPlayMode()
        {
            switch (ToolBox.ToolType)
            {
                case ToolType.PenTool:
                    CurrentInkPanel.PenColorIndex = ToolBox.DrawProperty.PenColorIndex;
                    // The panel takes transparency, the inverse of the toolbox alpha: alpha 200
                    // gives 55 and alpha 255 gives 0.
                    CurrentInkPanel.PenTransparency = (byte)(255 - ToolBox.DrawProperty.PenAlpha);
                    CurrentInkPanel.PenThickness = ToolBox.DrawProperty.PenThickness;
                    CurrentInkPanel.InkMode = true;

                    CurrentInkPanel.Cursor = CursorUtil.GetPenToolCursor(ToolBox.DrawProperty.PenColor,
                                                                         ToolBox.DrawProperty.PenWidth);
                    break;

                case ToolType.JumpPointTool:
                    CurrentInkPanel.InkMode = false;
                    CurrentInkPanel.Cursor = CursorUtil.GetJumpPointToolCursor();
                    break;

                case ToolType.PointerStickTool:
                    CurrentInkPanel.InkMode = false;
                    CurrentInkPanel.Cursor = CursorUtil.GetPointerStickToolCursor();
                    break;

                case ToolType.PopBlinker1Tool:
                    CurrentInkPanel.InkMode = false;
                    CurrentInkPanel.Cursor = CursorUtil.GetPopBlinker1ToolCursor();
                    break;

                case ToolType.PopBlinker2Tool:
                    CurrentInkPanel.InkMode = false;
                    CurrentInkPanel.Cursor = CursorUtil.GetPopBlinker2ToolCursor();
                    break;

                case ToolType.PopBlinker3Tool:
                    CurrentInkPanel.InkMode = false;
                    CurrentInkPanel.Cursor = CursorUtil.GetPopBlinker3ToolCursor();
                    break;

                case ToolType.ShapeTool:
                    CurrentInkPanel.InkMode = false;
                    CurrentInkPanel.Cursor = CursorUtil.GetShapeToolCursor();
                    break;

                case ToolType.LineTool:
                    CurrentInkPanel.InkMode = false;
                    CurrentInkPanel.Cursor = CursorUtil.GetLineToolCursor();
                    break;

                case ToolType.SelectorTool:
                    CurrentInkPanel.InkMode = false;
                    CurrentInkPanel.Cursor = CursorUtil.GetSelectorToolCursor();
                    break;
            }
        }

        /// <summary>
        /// Places the page's next unused resource. A draw of the matching kind is created at the
        /// resource's stored bounds with the handlers that kind can raise, registered, marked used
        /// in the resource grid, and logged as a Use packet with the resource number and bounds.
        /// Nothing happens when no resource is returned.
        /// </summary>
        public void UseNextResourceItemInPlayMode()
        {
            ResourceItem riResourceItem = CurrentPageItem.GetNextUseResourceItem();

            if (riResourceItem != null)
            {
                string strResourceFilePath = riResourceItem.GetResourceFilePath();

                DrawParent dpNewDraw = null;
                uint u32DrawNo = 0;

                switch (riResourceItem.ResourceType)
                {
                    // SWF draws log moves, bounds changes and clicks; the click handler is what
                    // records SWFMouseDown.
                    case ResourceType.SwfFlash:
                        u32DrawNo = GetNextDrawNo();
                        dpNewDraw = new DrawSWF(CurrentInkPanel, u32DrawNo, strResourceFilePath);
                        dpNewDraw.DrawMove += new eventDrawMove(onDrawMoveInPlayMode);
                        dpNewDraw.DrawBoundsChanged += new eventDrawBoundsChanged(onDrawBoundsChangedInPlayMode);
                        dpNewDraw.DrawMouseDown += new eventDrawMouseDown(onDrawMouseDownInPlayMode);
                        dpNewDraw.ResourceNo = riResourceItem.ResourceNo;
                        dpNewDraw.Bounds = riResourceItem.Bounds;
                        break;

                    // FLV draws also log play, pause, stop and seek, which PacketPlay replays only
                    // live.
                    case ResourceType.FlvFlash:
                        u32DrawNo = GetNextDrawNo();
                        dpNewDraw = new DrawFLV(CurrentInkPanel, u32DrawNo, strResourceFilePath);
                        dpNewDraw.DrawMove += new eventDrawMove(onDrawMoveInPlayMode);
                        dpNewDraw.DrawBoundsChanged += new eventDrawBoundsChanged(onDrawBoundsChangedInPlayMode);
                        dpNewDraw.DrawMouseDown += new eventDrawMouseDown(onDrawMouseDownInPlayMode);
                        dpNewDraw.DrawMediaPlay += new eventDrawMediaPlay(onDrawMediaPlayInPlayMode);
                        dpNewDraw.DrawMediaPause += new eventDrawMediaPause(onDrawMediaPauseInPlayMode);
                        dpNewDraw.DrawMediaStop += new eventDrawMediaStop(onDrawMediaStopInPlayMode);
                        dpNewDraw.DrawMediaPosition += new eventDrawMediaPosition(onDrawMediaPositionInPlayMode);
                        dpNewDraw.ResourceNo = riResourceItem.ResourceNo;
                        dpNewDraw.Bounds = riResourceItem.Bounds;
                        break;

                    // Images log moves and bounds changes but not clicks or media events.
                    case ResourceType.GifImage:
                    case ResourceType.JpgImage:
                    case ResourceType.PngImage:
                        u32DrawNo = GetNextDrawNo();
                        dpNewDraw = new DrawImage(CurrentInkPanel, u32DrawNo, strResourceFilePath, 90);
                        dpNewDraw.DrawMove += new eventDrawMove(onDrawMoveInPlayMode);
                        dpNewDraw.DrawBoundsChanged += new eventDrawBoundsChanged(onDrawBoundsChangedInPlayMode);
                        dpNewDraw.ResourceNo = riResourceItem.ResourceNo;
                        dpNewDraw.Bounds = riResourceItem.Bounds;
                        CurrentInkPanel.Invalidate();
                        break;

                    // MP3 draws log moves, clicks and media events but have no bounds-change
                    // handler, so their resizes are not logged.
                    case ResourceType.MP3:
                        u32DrawNo = GetNextDrawNo();
                        dpNewDraw = new DrawMP3(CurrentInkPanel, u32DrawNo, riResourceItem.ResourceName, strResourceFilePath);
                        dpNewDraw.DrawMove += new eventDrawMove(onDrawMoveInPlayMode);
                        dpNewDraw.DrawMouseDown += new eventDrawMouseDown(onDrawMouseDownInPlayMode);
                        dpNewDraw.DrawMediaPlay += new eventDrawMediaPlay(onDrawMediaPlayInPlayMode);
                        dpNewDraw.DrawMediaPause += new eventDrawMediaPause(onDrawMediaPauseInPlayMode);
                        dpNewDraw.DrawMediaStop += new eventDrawMediaStop(onDrawMediaStopInPlayMode);
                        dpNewDraw.DrawMediaPosition += new eventDrawMediaPosition(onDrawMediaPositionInPlayMode);
                        dpNewDraw.ResourceNo = riResourceItem.ResourceNo;
                        dpNewDraw.Bounds = riResourceItem.Bounds;
                        break;

                    // Rich XML text logs only moves.
                    case ResourceType.RichXML:
                        u32DrawNo = GetNextDrawNo();
                        dpNewDraw = new DrawRichXML(CurrentInkPanel, u32DrawNo, strResourceFilePath);
                        dpNewDraw.DrawMove += new eventDrawMove(onDrawMoveInPlayMode);
                        dpNewDraw.ResourceNo = riResourceItem.ResourceNo;
                        dpNewDraw.Bounds = riResourceItem.Bounds;
                        CurrentInkPanel.Invalidate();
                        break;
                }

                DrawManager.AddDraw(dpNewDraw);

                // Marked used before the grid icon is refreshed, so the icon shows the new state.
                riResourceItem.Used = true;

                DataGridViewRow dgrowFindRow = FindResourceRow(riResourceItem);
                DataGridViewCell dgcoCell = null;
                if (dgrowFindRow != null)
                {
                    dgcoCell = dgrowFindRow.Cells[1];
                    dgcoCell.Value = ViewUtil.GetOXIcon(riResourceItem.Used);
                }

                // The packet type follows the created draw's type, and the packet carries the
                // draw's own number and bounds, so replay rebuilds it in the same place with the
                // same number.
                byte bytePacketType = 0;
                uint u32FrameNo = 0;
                u32DrawNo = 0;
                
                switch (dpNewDraw.DrawType)
                {
                    case DrawType.DrawSWF:
                        bytePacketType = (byte)PacketType.SWFUse;
                        break;

                    case DrawType.DrawFLV:
                        bytePacketType = (byte)PacketType.FLVUse;
                        break;

                    case DrawType.DrawImage:
                        bytePacketType = (byte)PacketType.ImageUse;
                        break;

                    case DrawType.DrawMP3:
                        bytePacketType = (byte)PacketType.MP3Use;
                        break;

                    case DrawType.DrawRichXML:
                        bytePacketType = (byte)PacketType.XMLTextUse;
                        break;
                }

                u32FrameNo = GetCurrentPlayMP3FrameNo();
                u32DrawNo = dpNewDraw.DrawNo;

                PacketItem piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);
                piPacketItem.ByteParam = dpNewDraw.ResourceNo;
                piPacketItem.FloatParam1 = dpNewDraw.Bounds.X;
                piPacketItem.FloatParam2 = dpNewDraw.Bounds.Y;
                piPacketItem.FloatParam3 = dpNewDraw.Bounds.Width;
                piPacketItem.FloatParam4 = dpNewDraw.Bounds.Height;

                CreateActionAndAddRow(piPacketItem);
            }
        }

        /// <summary>
        /// Deletes the selected draw and logs the removal; without a selection it returns at once.
        /// The remove packet is written at the current frame with an action row, resource-backed
        /// draws carry their resource number, their resource is marked unused again, and the draw
        /// is then deleted.
        /// </summary>
        public void DeleteSelectedDrawInPlayMode()
        {
            DrawParent dpSelectedDraw = DrawManager.GetSelectedDraw();
            if (dpSelectedDraw == null)
            {
                return;
            }

            byte bytePacketType = 0;
            uint u32FrameNo = 0;
            uint u32DrawNo = 0;

            PacketItem piPacketItem;

            switch (dpSelectedDraw.DrawType)
            {
                case DrawType.DrawStrokes:
                    bytePacketType = (byte)PacketType.StrokesRemove;
                    break;

                case DrawType.DrawLine:
                    bytePacketType = (byte)PacketType.LineRemove;
                    break;

                case DrawType.DrawShape:
                    bytePacketType = (byte)PacketType.ShapeRemove;
                    break;

                case DrawType.DrawFLV:
                    bytePacketType = (byte)PacketType.FLVRemove;
                    break;

                case DrawType.DrawSWF:
                    bytePacketType = (byte)PacketType.SWFRemove;
                    break;

                case DrawType.DrawImage:
                    bytePacketType = (byte)PacketType.ImageRemove;
                    break;

                case DrawType.DrawMP3:
                    bytePacketType = (byte)PacketType.MP3Remove;
                    break;

                case DrawType.DrawRichXML:
                    bytePacketType = (byte)PacketType.XMLTextRemove;
                    break;

                case DrawType.DrawPopBlinker:
                    bytePacketType = (byte)PacketType.PopBlinkerRemove;
                    break;
            }

            u32FrameNo = GetCurrentPlayMP3FrameNo();
            u32DrawNo = dpSelectedDraw.DrawNo;

            piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);

            // Only file-backed draws store a resource number in the packet; strokes, lines, shapes
            // and blinkers leave the byte slot unset.
            switch (dpSelectedDraw.DrawType)
            {
                case DrawType.DrawFLV:
                case DrawType.DrawImage:
                case DrawType.DrawMP3:
                case DrawType.DrawRichXML:
                case DrawType.DrawSWF:
                    piPacketItem.ByteParam = dpSelectedDraw.ResourceNo;
                    break;
            }

            CreateActionAndAddRow(piPacketItem);

            UnUseMarkingResourceRow(dpSelectedDraw.ResourceNo);
            
            DrawManager.DeleteDraw(dpSelectedDraw);
        }

        /// <summary>
        /// Finds the resource grid row whose Tag is this exact resource object; null when there is
        /// none.
        /// </summary>
        private DataGridViewRow FindResourceRow(ResourceItem p_riResourceItem)
        {
            foreach (DataGridViewRow dgrowItem in ResourceListDataGridView.Rows)
            {
                if (dgrowItem.Tag == p_riResourceItem)
                {
                    return dgrowItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Marks the resource with this number unused and refreshes the used icon in its grid row;
        /// does nothing when the page has no such resource.
        /// </summary>
        public void UnUseMarkingResourceRow(byte p_byteResourceNo)
        {
            ResourceItem riResourceItem = CurrentPageItem.FindResourceItem(p_byteResourceNo);

            if (riResourceItem != null)
            {
                riResourceItem.Used = false;

                DataGridViewRow dgrowFindRow = FindResourceRow(riResourceItem);
                DataGridViewCell dgcoCell = null;

                if (dgrowFindRow != null)
                {
                    dgcoCell = dgrowFindRow.Cells[1];
                    dgcoCell.Value = ViewUtil.GetOXIcon(riResourceItem.Used);
                }
            }
        }

        /// <summary>
        /// Logs the tab page's scroll position while recording, vertical in FloatParam1 and
        /// horizontal in FloatParam2, the order RedrawUntilMP3FrameNo restores them in.
        /// </summary>
        public void onTabPageScrollInPlayMode()
        {
            if (!RecordingPlay)
            {
                return;
            }

            byte bytePacketType = (byte)PacketType.PageViewPortChange;
            uint u32FrameNo = GetCurrentPlayMP3FrameNo();
            uint u32DrawNo = 0;

            PacketItem piPacketItem = CurrentPageItem.CreatePacket(bytePacketType, u32FrameNo, u32DrawNo);
            piPacketItem.FloatParam1 = CurrentScrollTabPage.VerticalScroll.Value;
            piPacketItem.FloatParam2 = CurrentScrollTabPage.HorizontalScroll.Value;

            CreateActionAndAddRow(piPacketItem);
        }

        /// <summary>
        /// Creates the page action that mirrors a packet, with the same frame and draw number, and
        /// adds its grid row. Each packet type listed maps to the action type of the same name; any
        /// other type, such as stroke points, becomes ActionType.None. The returned item lets
        /// callers track a row, as the strokes group does.
        /// </summary>
        public ActionItem CreateActionAndAddRow(PacketItem p_piPacketItem)
        {
            ActionType atActionType = ActionType.None;
            PacketType enumPacketType = (PacketType)p_piPacketItem.PacketType;

            uint u32FrameNo = p_piPacketItem.FrameNo;
            uint u32DrawNo = p_piPacketItem.DrawNo;

            switch (enumPacketType)
            {
                case PacketType.StrokesGroupCreate:
                    atActionType = ActionType.StrokesGroupCreate;
                    break;

                case PacketType.StrokesDrawProperty:
                    atActionType = ActionType.StrokesDrawProperty;
                    break;

                case PacketType.StrokesMove:
                    atActionType = ActionType.StrokesMove;
                    break;

                case PacketType.StrokesBoundsChange:
                    atActionType = ActionType.StrokesBoundsChange;
                    break;

                case PacketType.StrokesRemove:
                    atActionType = ActionType.StrokesRemove;
                    break;

                case PacketType.StrokesReserved1:
                    atActionType = ActionType.StrokesReserved1;
                    break;

                case PacketType.StrokesReserved2:
                    atActionType = ActionType.StrokesReserved2;
                    break;

                case PacketType.StrokesReserved3:
                    atActionType = ActionType.StrokesReserved3;
                    break;

                case PacketType.LineDraw:
                    atActionType = ActionType.LineDraw;
                    break;

                case PacketType.LineDrawProperty:
                    atActionType = ActionType.LineDrawProperty;
                    break;

                case PacketType.LinePointMove:
                    atActionType = ActionType.LinePointMove;
                    break;

                case PacketType.LineRemove:
                    atActionType = ActionType.LineRemove;
                    break;

                case PacketType.LineReserved1:
                    atActionType = ActionType.LineReserved1;
                    break;

                case PacketType.LineReserved2:
                    atActionType = ActionType.LineReserved2;
                    break;

                case PacketType.LineReserved3:
                    atActionType = ActionType.LineReserved3;
                    break;

                case PacketType.ShapeDraw:
                    atActionType = ActionType.ShapeDraw;
                    break;

                case PacketType.ShapeDrawProperty:
                    atActionType = ActionType.ShapeDrawProperty;
                    break;

                case PacketType.ShapeMove:
                    atActionType = ActionType.ShapeMove;
                    break;

                case PacketType.ShapeBoundsChange:
                    atActionType = ActionType.ShapeBoundsChange;
                    break;

                case PacketType.ShapeRemove:
                    atActionType = ActionType.ShapeRemove;
                    break;

                case PacketType.ShapeReserved1:
                    atActionType = ActionType.ShapeReserved1;
                    break;

                case PacketType.ShapeReserved2:
                    atActionType = ActionType.ShapeReserved2;
                    break;

                case PacketType.ShapeReserved3:
                    atActionType = ActionType.ShapeReserved3;
                    break;

                case PacketType.FLVUse:
                    atActionType = ActionType.FLVUse;
                    break;

                case PacketType.FLVMediaPlay:
                    atActionType = ActionType.FLVMediaPlay;
                    break;

                case PacketType.FLVMediaPause:
                    atActionType = ActionType.FLVMediaPause;
                    break;

                case PacketType.FLVMediaStop:
                    atActionType = ActionType.FLVMediaStop;
                    break;

                case PacketType.FLVMediaPosition:
                    atActionType = ActionType.FLVMediaPosition;
                    break;

                case PacketType.FLVMove:
                    atActionType = ActionType.FLVMove;
                    break;

                case PacketType.FLVBoundsChange:
                    atActionType = ActionType.FLVBoundsChange;
                    break;

                case PacketType.FLVRemove:
                    atActionType = ActionType.FLVRemove;
                    break;

                case PacketType.FLVReserved1:
                    atActionType = ActionType.FLVReserved1;
                    break;

                case PacketType.FLVReserved2:
                    atActionType = ActionType.FLVReserved2;
                    break;

                case PacketType.FLVReserved3:
                    atActionType = ActionType.FLVReserved3;
                    break;

                case PacketType.SWFUse:
                    atActionType = ActionType.SWFUse;
                    break;

                case PacketType.SWFMouseDown:
                    atActionType = ActionType.SWFMouseDown;
                    break;

                case PacketType.SWFMove:
                    atActionType = ActionType.SWFMove;
                    break;

                case PacketType.SWFBoundsChange:
                    atActionType = ActionType.SWFBoundsChange;
                    break;

                case PacketType.SWFRemove:
                    atActionType = ActionType.SWFRemove;
                    break;

                case PacketType.SWFReserved1:
                    atActionType = ActionType.SWFReserved1;
                    break;

                case PacketType.SWFReserved2:
                    atActionType = ActionType.SWFReserved2;
                    break;

                case PacketType.SWFReserved3:
                    atActionType = ActionType.SWFReserved3;
                    break;

                case PacketType.ImageUse:
                    atActionType = ActionType.ImageUse;
                    break;

                case PacketType.ImageMove:
                    atActionType = ActionType.ImageMove;
                    break;

                case PacketType.ImageBoundsChange:
                    atActionType = ActionType.ImageBoundsChange;
                    break;

                case PacketType.ImageRemove:
                    atActionType = ActionType.ImageRemove;
                    break;

                case PacketType.ImageReserved1:
                    atActionType = ActionType.ImageReserved1;
                    break;

                case PacketType.ImageReserved2:
                    atActionType = ActionType.ImageReserved2;
                    break;

                case PacketType.ImageReserved3:
                    atActionType = ActionType.ImageReserved3;
                    break;

                case PacketType.MP3Use:
                    atActionType = ActionType.MP3Use;
                    break;

                case PacketType.MP3MediaPlay:
                    atActionType = ActionType.MP3MediaPlay;
                    break;

                case PacketType.MP3MediaPause:
                    atActionType = ActionType.MP3MediaPause;
                    break;

                case PacketType.MP3MediaStop:
                    atActionType = ActionType.MP3MediaStop;
                    break;

                case PacketType.MP3MediaPosition:
                    atActionType = ActionType.MP3MediaPosition;
                    break;

                case PacketType.MP3Move:
                    atActionType = ActionType.MP3Move;
                    break;

                case PacketType.MP3Remove:
                    atActionType = ActionType.MP3Remove;
                    break;

                case PacketType.MP3Reserved1:
                    atActionType = ActionType.MP3Reserved1;
                    break;

                case PacketType.MP3Reserved2:
                    atActionType = ActionType.MP3Reserved2;
                    break;

                case PacketType.MP3Reserved3:
                    atActionType = ActionType.MP3Reserved3;
                    break;

                case PacketType.XMLTextUse:
                    atActionType = ActionType.XMLTextUse;
                    break;

                case PacketType.XMLTextMove:
                    atActionType = ActionType.XMLTextMove;
                    break;

                case PacketType.XMLTextRemove:
                    atActionType = ActionType.XMLTextRemove;
                    break;

                case PacketType.XMLTextReserved1:
                    atActionType = ActionType.XMLTextReserved1;
                    break;

                case PacketType.XMLTextReserved2:
                    atActionType = ActionType.XMLTextReserved2;
                    break;

                case PacketType.XMLTextReserved3:
                    atActionType = ActionType.XMLTextReserved3;
                    break;

                case PacketType.PopBlinkerShow:
                    atActionType = ActionType.PopBlinkerShow;
                    break;

                case PacketType.PopBlinkerMove:
                    atActionType = ActionType.PopBlinkerMove;
                    break;

                case PacketType.PopBlinkerRemove:
                    atActionType = ActionType.PopBlinkerRemove;
                    break;

                case PacketType.PopBlinkerReserved1:
                    atActionType = ActionType.PopBlinkerReserved1;
                    break;

                case PacketType.PopBlinkerReserved2:
                    atActionType = ActionType.PopBlinkerReserved2;
                    break;

                case PacketType.PopBlinkerReserved3:
                    atActionType = ActionType.PopBlinkerReserved3;
                    break;

                case PacketType.PageViewPortChange:
                    atActionType = ActionType.PageViewPortChange;
                    break;

                case PacketType.PointerStickStart:
                    atActionType = ActionType.PointerStickStart;
                    break;

                case PacketType.PointerStickEnd:
                    atActionType = ActionType.PointerStickEnd;
                    break;

                case PacketType.JumpPoint:
                    atActionType = ActionType.JumpPoint;
                    break;
            }

            // The action gets the packet's frame and draw number, which FindActionRow later
            // matches when replay marks rows.
            ActionItem aiActionItem = CurrentPageItem.CreateAction((byte)atActionType, u32FrameNo, u32DrawNo);

            AddActionRow(aiActionItem);

            return aiActionItem;
        }

        /// <summary>
        /// Appends a grid row for an action: its Tag holds the action for later lookups, and the
        /// three cells show the type icon, the type name and the frame converted to minutes and
        /// seconds.
        /// </summary>
        public DataGridViewRow AddActionRow(ActionItem p_aiActionItem)
        {
            int nNewRow = ActionListDataGridView.Rows.Add();

            DataGridViewRow newRow = ActionListDataGridView.Rows[nNewRow];
            DataGridViewCell dgrcCell = null;

            newRow.Tag = p_aiActionItem;

            dgrcCell = newRow.Cells[0];
            dgrcCell.Value = ViewUtil.GetActionTypeIcon((ActionType)p_aiActionItem.ActionType);

            dgrcCell = newRow.Cells[1];
            dgrcCell.Value = ViewUtil.GetActionName((ActionType)p_aiActionItem.ActionType);

            dgrcCell = newRow.Cells[2];
            dgrcCell.Value = ViewUtil.GetMinuteSecondFromMP3Frames(p_aiActionItem.FrameNo);

            return newRow;
        }
    }
}
