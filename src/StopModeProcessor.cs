/*
 * Runs the editor's stop mode, when the lecture audio is not playing. It holds a BASS decode
 * stream on the page's MP3, a selection counted in MP3 frames (anchor, end and cursor point) and a
 * cached waveform bitmap, and it can rebuild the ink panel's drawings for any frame. Keys,
 * waveform clicks, goto buttons and action-list clicks change the selection fields, then
 * GotoByMP3FrameNo redraws the waveform, replays the page's packets up to that frame and seeks the
 * stream there. A uint.MaxValue in the selection start or end marks it as unset, which
 * CheckupSelection turns into one of three states. Edits go to the current page item, which is
 * saved, and the grids are then rebuilt from it.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ixtalio.Properties;
using Un4seen.Bass;
using Un4seen.Bass.Misc;

namespace ixtalio
{
    /// <summary>
    /// The BASS device is tied to this object: the constructor initialises the default output
    /// device, and Dispose stops and frees it, so nothing may use BASS through this object after
    /// Dispose.
    /// </summary>
    public class StopModeProcessor
    {
        /// <summary>
        /// Every UI property below reads through this form reference on each access, so the page,
        /// tab and grids a method sees are whatever the form holds at that moment.
        /// </summary>
        MainForm m_mfMainForm;
        /// <summary>
        /// Waveform renderer built by WaveFormRenderStart and null until then;
        /// DrawStopModeWaveForm, ClickWaveForm and WaveFormRenderStop use it, so Init, which calls
        /// WaveFormRenderStart, has to run before any of them.
        /// </summary>
        WaveForm m_wfWaveFormDrawer = null;
        Visuals m_vsSpectrumDrawer = null;

        /// <summary>
        /// Cursor frame in MP3 frame units: the target of GotoByMP3FrameNo, drawn as the red line,
        /// and the frame CancelSelection collapses the selection to. Init sets it to 0.
        /// </summary>
        uint m_u32SelectionPointMP3FrameNo = 0;
        /// <summary>
        /// Selection anchor in MP3 frames; uint.MaxValue means no selection, which CheckupSelection
        /// reports as None whatever the end holds.
        /// </summary>
        uint m_u32SelectionStartMP3FrameNo = 0;
        /// <summary>
        /// Selection end in MP3 frames; uint.MaxValue while only the anchor is set
        /// (SelectionStarted). Start &lt;= end is not enforced in one place, so each writer orders
        /// the two itself, as the Shift branches do by swapping.
        /// </summary>
        uint m_u32SelectionEndMP3FrameNo = 0;
        /// <summary>
        /// BASS handle of the decode stream on the page's MP3; 0 means no stream is open, which is
        /// the value ReadyAudio and FreeAudio test before acting.
        /// </summary>
        int m_channelStop = 0;

        /// <summary>
        /// Black background, grid and waveform for the window last drawn, kept so that moving the
        /// cursor inside one window only repaints the overlays; the picture box gets a clone on
        /// each draw, so this bitmap is owned and disposed here alone.
        /// </summary>
        Bitmap m_bmpWaveFormDrawCache = null;
        /// <summary>
        /// Waveform-frame window and pixel width the cache was built for. DrawStopModeWaveForm
        /// compares against them to decide on a rebuild, and ClickWaveForm passes them to the
        /// renderer to map a click back to audio; uint.MaxValue and 0 force the next draw to
        /// rebuild.
        /// </summary>
        uint m_u32DisplayStartWFFrameNo = 0;
        uint m_u32DisplayEndWFFrameNo = 0;
        int m_nDisplayWaveFormWidth = 0;

        public StopModeProcessor(MainForm p_mfMainForm)
        {
            m_mfMainForm = p_mfMainForm;

            m_vsSpectrumDrawer = new Visuals();

            // Device -1 picks the default output device at 44100 Hz with the form's window handle.
            // On failure the user is told, the form is hidden and closed and the application is
            // asked to exit; no exception is thrown, so the constructor still returns.
            if (false == Bass.BASS_Init(-1, 44100, BASSInit.BASS_DEVICE_DEFAULT, m_mfMainForm.Handle))
            {
                MessageBox.Show("음원 재생 장치를 활성화 할 수 없습니다. 종료합니다.");

                m_mfMainForm.Visible = false;
                m_mfMainForm.Close();
                Application.Exit();
            }
        }
        /// <summary>
        /// Releases in reverse of setup: the cached bitmap, then the decode stream through
        /// FreeAudio, and only then BASS_Stop and BASS_Free, so the stream handle is freed while
        /// the device that owns it still exists.
        /// </summary>
        public void Dispose()
        {
            if (null != m_bmpWaveFormDrawCache)
            {
                m_bmpWaveFormDrawCache.Dispose();
                m_bmpWaveFormDrawCache = null;
            }
            FreeAudio();
            Bass.BASS_Stop();
            Bass.BASS_Free();
        }

        /// <summary>
        /// Prepares stop mode for the current page, in an order that matters: FreeAudio drops a
        /// stream left from a previous page, ReadyAudio opens one on the current page's MP3, and
        /// WaveFormRenderStart comes after so SyncPlayback gets the new handle rather than 0. The
        /// selection is then cleared (start and end at uint.MaxValue give None), the cursor returns
        /// to frame 0 and the window fields are set so the next draw rebuilds the cache. Nothing is
        /// drawn here.
        /// </summary>
        public void Init()
        {
            FreeAudio();

            ReadyAudio();

            WaveFormRenderStart();

            m_u32SelectionStartMP3FrameNo = uint.MaxValue;
            m_u32SelectionEndMP3FrameNo = uint.MaxValue;
            m_u32SelectionPointMP3FrameNo = 0;
            m_u32DisplayStartWFFrameNo = uint.MaxValue;
            m_u32DisplayEndWFFrameNo = uint.MaxValue;
            m_nDisplayWaveFormWidth = 0;

            // The grid selection is cleared to match the cleared time selection.
            ActionListDataGridView.ClearSelection();
        }

        /// <summary>
        /// These properties forward to the main form on every access rather than keeping a copy, so
        /// after a page or tab switch they already give the new page item, ink panel, draw manager
        /// and grids.
        /// </summary>
        public HScrollBar TimeLineHScrollBar
        {
            get
            {
                return m_mfMainForm.TimeLineHScrollBar;
            }
        }
        public ToolBox ToolBox
        {
            get
            {
                return m_mfMainForm.ToolBox;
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
            get {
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
        /// Read-only view of the decode stream handle; 0 while no stream is open.
        /// </summary>
        public int ChannelStop
        {
            get
            {
                return m_channelStop;
            }
        }
        public uint SelectionStartMP3FrameNo
        {
            get
            {
                return m_u32SelectionStartMP3FrameNo;
            }
        }
        public uint SelectionEndMP3FrameNo
        {
            get
            {
                return m_u32SelectionEndMP3FrameNo;
            }
        }
        public uint SelectionPointMP3FrameNo
        {
            get
            {
                return m_u32SelectionPointMP3FrameNo;
            }
        }

        /// <summary>
        /// Opens the page's MP3 only when no stream is open, so repeated calls keep the existing
        /// handle instead of creating a second one. BASS_STREAM_DECODE makes a decode-only channel
        /// that is not sent to the output device; here it serves byte and second conversions,
        /// seeking and waveform sync. If BASS cannot open the file it returns 0, the field stays 0
        /// and the next call tries again.
        /// </summary>
        public void ReadyAudio()
        {
            if (0 == m_channelStop)
            {
                string strMusicFileName = CurrentPageItem.GetMP3FilePath();
                m_channelStop = Bass.BASS_StreamCreateFile(strMusicFileName, 0, 0, BASSFlag.BASS_STREAM_DECODE);
            }
        }
        /// <summary>
        /// Stops and frees the stream and zeroes the handle only when one is open. The window
        /// fields are reset in either case, so the next DrawStopModeWaveForm rebuilds its cached
        /// bitmap instead of reusing one drawn for earlier audio.
        /// </summary>
        public void FreeAudio()
        {
            if (0 != m_channelStop)
            {
                Bass.BASS_ChannelStop(m_channelStop);
                Bass.BASS_StreamFree(m_channelStop);
                m_channelStop = 0;
            }

            m_u32DisplayStartWFFrameNo = uint.MaxValue;
            m_u32DisplayEndWFFrameNo = uint.MaxValue;
            m_nDisplayWaveFormWidth = 0;
        }
        /// <summary>
        /// Moves the decode stream to a frame: ValueUtil turns the frame number into milliseconds,
        /// that becomes seconds, and BASS turns the seconds into a byte offset for this stream's
        /// format before setting the position. With no stream open it does nothing.
        /// </summary>
        public void SetMP3PositionByMP3FrameNo(uint p_u32MP3FrameNo)
        {
            if (0 == m_channelStop)
            {
                return;
            }

            float fTime = (float)ValueUtil.ConvertMP3FramesToMilliseconds(p_u32MP3FrameNo) / 1000.0f;
            long lBytePosition = Bass.BASS_ChannelSeconds2Bytes(m_channelStop, fTime);
            Bass.BASS_ChannelSetPosition(m_channelStop, lBytePosition);
        }

        /// <summary>
        /// Undoes SetMarkingActionRow for the whole grid by putting each row's action-type icon
        /// back in column 0. The test compares two object references, so the write is skipped only
        /// when GetActionTypeIcon returns the very instance already in the cell. Each row's Tag
        /// must be an ActionItem, as AddActionRow sets it.
        /// </summary>
        public void ClearMarkingActionRow()
        {
            Icon icoIcon = null;
            ActionItem actionItem = null;
            DataGridViewCell dcDataCell = null;
            foreach (DataGridViewRow row in ActionListDataGridView.Rows)
            {
                actionItem = (ActionItem)row.Tag;
                dcDataCell = row.Cells[0];

                icoIcon = ViewUtil.GetActionTypeIcon((ActionType)actionItem.ActionType);

                if (dcDataCell.Value != icoIcon)
                {
                    dcDataCell.Value = icoIcon;
                }
            }
        }
        /// <summary>
        /// Marks one row by putting the marker resource icon in column 0, selects it and, if it is
        /// off screen, scrolls the grid so it becomes the first displayed row. Other rows keep
        /// their selection and markers, so callers clear both first, as InkPanelMouseDownInStopMode
        /// does.
        /// </summary>
        public void SetMarkingActionRow(DataGridViewRow p_dgvRow)
        {
            DataGridViewCell dcDataCell = null;
            ActionItem actionItem = null;
            actionItem = (ActionItem)p_dgvRow.Tag;
            dcDataCell = p_dgvRow.Cells[0];
            dcDataCell.Value = Resources.스피커;
            p_dgvRow.Selected = true;
            if (false == p_dgvRow.Displayed)
            {
                ActionListDataGridView.FirstDisplayedScrollingRowIndex = p_dgvRow.Index;
            }
        }
        /// <summary>
        /// Sets the time selection to exactly the action's span, FrameNo to EndFrameNo, with the
        /// cursor at its start, and redraws the waveform. Unlike GotoByMP3FrameNo it neither
        /// replays packets nor seeks the stream. When both frames are equal the selection still
        /// counts as completed, since CheckupSelection only looks for uint.MaxValue.
        /// </summary>
        public void SelectOneActionRow(DataGridViewRow p_dgvRow)
        {
            ActionItem actionItem = null;
            actionItem = (ActionItem)p_dgvRow.Tag;
            uint u32ActionStartFrameNo = actionItem.FrameNo;
            uint u32ActionEndFrameNo = actionItem.EndFrameNo;
            m_u32SelectionStartMP3FrameNo = u32ActionStartFrameNo;
            m_u32SelectionEndMP3FrameNo = u32ActionEndFrameNo;
            m_u32SelectionPointMP3FrameNo = u32ActionStartFrameNo;
            DrawStopModeWaveForm(m_u32SelectionPointMP3FrameNo);
        }

        /// <summary>
        /// Handles a click on the ink panel: all draws are deselected and the one under the click,
        /// if any, is selected. With no draw hit, the grid selection and markers are cleared and
        /// the time selection stays. With a hit, the newest action row for that draw number is
        /// selected, marked and loaded as the time selection, and the hit test runs again so the
        /// draw under the click is selected when the method returns. A draw with no action row
        /// stays selected and the grid is untouched.
        /// </summary>
        public void InkPanelMouseDownInStopMode(MouseEventArgs e)
        {
            DrawManager.UnselectAllDraw();

            DrawParent drawParent = DrawManager.SelectDraw(e.Location);
            if (null == drawParent)
            {
                ActionListDataGridView.ClearSelection();
                ClearMarkingActionRow();
                return;
            }

            // Searching from the bottom means the latest action recorded for this draw number is
            // the one chosen.
            DataGridViewRow dgvRow = FindReverseActionRow(drawParent.DrawNo);
            if (null != dgvRow)
            {
                ActionListDataGridView.ClearSelection();
                ClearMarkingActionRow();
                SelectOneActionRow(dgvRow);
                SetMarkingActionRow(dgvRow);

                drawParent = DrawManager.SelectDraw(e.Location);
            }
        }

        /// <summary>
        /// Turns a key into local work or a job for the caller, returned as a WorkModeCrossJob;
        /// None means the key was handled here or ignored, including keys that match no case. Arrow
        /// keys move a selected draw by 10 pixels or, with no draw selected, scroll the current tab
        /// page by its SmallChange, held between 0 and Maximum.
        /// </summary>
        public WorkModeCrossJob ProcessKey(ref Message p_msgMessage, Keys p_kdKeyData)
        {
            WorkModeCrossJob result = WorkModeCrossJob.None;
            DrawParent drawSelected = null;

            uint u32ActionStartFrameNo = 0;

            switch (p_kdKeyData)
            {
                case Keys.Left:
                    drawSelected = DrawManager.GetSelectedDraw();
                    if (null != drawSelected)
                    {
                        drawSelected.MoveOffset(-10, 0);
                    }
                    else
                    {
                        int n32HorizontalScrollValue = CurrentScrollTabPage.HorizontalScroll.Value;
                        int n32HorizontalScrollMaximum = CurrentScrollTabPage.HorizontalScroll.Maximum;
                        int n32HorizontalScrollSmallChange = CurrentScrollTabPage.HorizontalScroll.SmallChange;
                        // Clamp at the near edge: with Value 5 and SmallChange 10, 5 - 10 is below
                        // 0, so Value becomes 0 instead of a negative number the scroll properties
                        // reject.
                        if (n32HorizontalScrollValue - n32HorizontalScrollSmallChange < 0)
                        {
                            CurrentScrollTabPage.HorizontalScroll.Value = 0;
                        }
                        else
                        {
                            CurrentScrollTabPage.HorizontalScroll.Value = n32HorizontalScrollValue - n32HorizontalScrollSmallChange;
                        }
                    }
                    break;
                case Keys.Right:
                    drawSelected = DrawManager.GetSelectedDraw();
                    if (null != drawSelected)
                    {
                        drawSelected.MoveOffset(10, 0);
                    }
                    else
                    {
                        int n32HorizontalScrollValue = CurrentScrollTabPage.HorizontalScroll.Value;
                        int n32HorizontalScrollMaximum = CurrentScrollTabPage.HorizontalScroll.Maximum;
                        int n32HorizontalScrollSmallChange = CurrentScrollTabPage.HorizontalScroll.SmallChange;
                        // Clamp at the far edge: with Value 95, SmallChange 10 and Maximum 100,
                        // the sum 105 exceeds 100, so Value becomes 100.
                        if (n32HorizontalScrollValue + n32HorizontalScrollSmallChange > n32HorizontalScrollMaximum)
                        {
                            CurrentScrollTabPage.HorizontalScroll.Value = n32HorizontalScrollMaximum;
                        }
                        else
                        {
                            CurrentScrollTabPage.HorizontalScroll.Value = n32HorizontalScrollValue + n32HorizontalScrollSmallChange;
                        }
                    }
                    break;
                case Keys.Up:
                    drawSelected = DrawManager.GetSelectedDraw();
                    if (null != drawSelected)
                    {
                        drawSelected.MoveOffset(0, -10);
                    }
                    else
                    {
                        int n32VerticalScrollValue = CurrentScrollTabPage.VerticalScroll.Value;
                        int n32VerticalScrollMaximum = CurrentScrollTabPage.VerticalScroll.Maximum;
                        int n32VerticalScrollSmallChange = CurrentScrollTabPage.VerticalScroll.SmallChange;
                        if (n32VerticalScrollValue - n32VerticalScrollSmallChange < 0)
                        {
                            CurrentScrollTabPage.VerticalScroll.Value = 0;
                        }
                        else
                        {
                            CurrentScrollTabPage.VerticalScroll.Value = n32VerticalScrollValue - n32VerticalScrollSmallChange;
                        }
                    }
                    break;
                case Keys.Down:
                    drawSelected = DrawManager.GetSelectedDraw();
                    if (null != drawSelected)
                    {
                        drawSelected.MoveOffset(0, 10);
                    }
                    else
                    {
                        int n32VerticalScrollValue = CurrentScrollTabPage.VerticalScroll.Value;
                        int n32VerticalScrollMaximum = CurrentScrollTabPage.VerticalScroll.Maximum;
                        int n32VerticalScrollSmallChange = CurrentScrollTabPage.VerticalScroll.SmallChange;
                        if (n32VerticalScrollValue + n32VerticalScrollSmallChange > n32VerticalScrollMaximum)
                        {
                            CurrentScrollTabPage.VerticalScroll.Value = n32VerticalScrollMaximum;
                        }
                        else
                        {
                            CurrentScrollTabPage.VerticalScroll.Value = n32VerticalScrollValue + n32VerticalScrollSmallChange;
                        }
                    }
                    break;
                // Draws are deselected before the caller switches to playing (Return) or recording
                // (Ctrl+Return), so no selection handles carry over.
                case Keys.Return:
                    DrawManager.UnselectAllDraw();
                    result = WorkModeCrossJob.LecturePlay;
                    break;
                case Keys.Control | Keys.Return:
                    DrawManager.UnselectAllDraw();
                    result = WorkModeCrossJob.LectureRecord;
                    break;
                case Keys.Space:
                    DrawManager.UnselectAllDraw();
                    break;
                case Keys.Tab:
                    result = WorkModeCrossJob.TabView;
                    break;
                // Pressing Alt alone arrives as the Menu key with the Alt modifier. The current
                // tool is saved before the tool box opens as a modal dialog, and the job is
                // returned only after ShowDialog has returned.
                case Keys.Menu | Keys.Alt:
                    ToolBox.SavePrevTool();
                    ToolBox.ShowDialog(m_mfMainForm);
                    result = WorkModeCrossJob.SettingQuickToolUI;
                    break;
                // Ctrl+Delete asks the caller to remove the actions inside a completed selection
                // while keeping the audio; with no selection or only an anchor the result is None.
                case Keys.Control | Keys.Delete:
                    if (CheckupSelection() == SelectionType.SelectionCompleted)
                    {
                        result = WorkModeCrossJob.DeleteSelectionActionOnly;
                    }
                    break;
                // Plain Delete yields FreeAudioAndDeleteSelectionPart only for a completed
                // selection; in every other case the result is None, whether or not a draw is
                // selected.
                case Keys.Delete:
                    drawSelected = DrawManager.GetSelectedDraw();
                    if(null != drawSelected)
                    {
                        result = WorkModeCrossJob.None;
                    }
                    if (CheckupSelection() == SelectionType.SelectionCompleted)
                    {
                        result = WorkModeCrossJob.FreeAudioAndDeleteSelectionPart;
                    }
                    break;
                // Escape cancels one level at a time; see CancelSelection.
                case Keys.Escape:
                    CancelSelection();
                    break;
                case Keys.Control | Keys.A:
                    SelectAll();
                    break;
                // Ctrl with the numeric keypad plus or minus shifts the actions in a completed
                // selection one frame later or earlier, then moves the cursor to the shifted start
                // so the canvas is replayed there.
                case Keys.Add | Keys.Control:
                    if (CheckupSelection() == SelectionType.SelectionCompleted)
                    {
                        u32ActionStartFrameNo = SyncSelectionActionOnly(1);
                        GotoByMP3FrameNo(u32ActionStartFrameNo);
                    }
                    break;
                case Keys.Subtract | Keys.Control:
                    if (CheckupSelection() == SelectionType.SelectionCompleted)
                    {
                        u32ActionStartFrameNo = SyncSelectionActionOnly(-1);
                        GotoByMP3FrameNo(u32ActionStartFrameNo);
                    }
                    break;
            }

            return result;
        }
        /// <summary>
        /// If a draw is selected, only it, the grid selection and the markers are cleared, and the
        /// time selection stays. Otherwise the time selection collapses to an anchor at the cursor:
        /// start takes the cursor frame and end becomes uint.MaxValue, which CheckupSelection
        /// reports as SelectionStarted, and the waveform is redrawn.
        /// </summary>
        public void CancelSelection()
        {
            DrawParent drawSelected = DrawManager.GetSelectedDraw();
            if (null != drawSelected)
            {
                drawSelected.SetSelect(false);
                ActionListDataGridView.ClearSelection();
                ClearMarkingActionRow();
            }
            else
            {
                ActionListDataGridView.ClearSelection();

                m_u32SelectionStartMP3FrameNo = m_u32SelectionPointMP3FrameNo;
                m_u32SelectionEndMP3FrameNo = uint.MaxValue;

                DrawStopModeWaveForm(m_u32SelectionPointMP3FrameNo);
            }
        }
        /// <summary>
        /// Selects the whole page: every grid row and frames 0 to TotalFrames. The cursor does not
        /// move, so the waveform is redrawn at its current window.
        /// </summary>
        public void SelectAll()
        {
            DrawManager.UnselectAllDraw();

            ActionListDataGridView.SelectAll();

            m_u32SelectionStartMP3FrameNo = 0;
            m_u32SelectionEndMP3FrameNo = CurrentPageItem.TotalFrames;

            DrawStopModeWaveForm(m_u32SelectionPointMP3FrameNo);
        }
        /// <summary>
        /// Sets where playback stopped. A completed selection is kept; otherwise the anchor moves
        /// to the frame while the end keeps its value, so with end at uint.MaxValue the state
        /// becomes SelectionStarted. The cursor then moves there through GotoByMP3FrameNo.
        /// </summary>
        public void SetPlayStopPoint(uint p_u32FrameNo)
        {
            SelectionType selectionResult = CheckupSelection();
            if (selectionResult != SelectionType.SelectionCompleted)
            {
                m_u32SelectionStartMP3FrameNo = p_u32FrameNo;
            }

            GotoByMP3FrameNo(p_u32FrameNo);
        }

        /// <summary>
        /// Returns the last row whose ActionItem has this draw number, or null when no row has it
        /// or the grid is empty.
        /// </summary>
        public DataGridViewRow FindReverseActionRow(uint p_u32DrawNo)
        {
            ActionItem actionItem = null;
            DataGridViewRow dgvRow = null;
            for (int r = ActionListDataGridView.Rows.Count-1; r >= 0; r--)
            {
                dgvRow = ActionListDataGridView.Rows[r];
                actionItem = (ActionItem)dgvRow.Tag;
                if (actionItem.DrawNo == p_u32DrawNo)
                {
                    return dgvRow;
                }
            }
            return null;
        }
        /// <summary>
        /// Appends one row whose Tag keeps the ActionItem, which the other grid methods cast back.
        /// Column 0 gets the action-type icon, 1 the action name and 2 the start frame as minutes
        /// and seconds, so the grid needs at least these three columns. The row is returned so
        /// callers can select or mark it.
        /// </summary>
        public DataGridViewRow AddActionRow(ActionItem p_aiActionItem)
        {
            int rowNo = 0;

            rowNo = ActionListDataGridView.Rows.Add();

            DataGridViewRow dgvRow = ActionListDataGridView.Rows[rowNo];
            DataGridViewCell dcDataCell = null;
            dgvRow.Tag = p_aiActionItem;
            dcDataCell = dgvRow.Cells[0];
            dcDataCell.Value = ViewUtil.GetActionTypeIcon((ActionType)p_aiActionItem.ActionType);
            dcDataCell = dgvRow.Cells[1];
            dcDataCell.Value = ViewUtil.GetActionName((ActionType)p_aiActionItem.ActionType);
            dcDataCell = dgvRow.Cells[2];
            dcDataCell.Value = ViewUtil.GetMinuteSecondFromMP3Frames(p_aiActionItem.FrameNo);

            return dgvRow;
        }
        /// <summary>
        /// Appends one resource row with the ResourceItem in Tag: column 0 the type icon, 1 an icon
        /// chosen by the Used flag, 2 the order number and 3 the name.
        /// </summary>
        public DataGridViewRow AddResourceRow(ResourceItem p_riResourceItem)
        {
            int rowNo = 0;

            rowNo = ResourceListDataGridView.Rows.Add();

            DataGridViewRow dgvRow = ResourceListDataGridView.Rows[rowNo];
            DataGridViewCell dcDataCell = null;
            dgvRow.Tag = p_riResourceItem;

            dcDataCell = dgvRow.Cells[0];
            dcDataCell.Value = ViewUtil.GetResouceTypeIcon(p_riResourceItem.ResourceType);
            dcDataCell = dgvRow.Cells[1];
            dcDataCell.Value = ViewUtil.GetOXIcon(p_riResourceItem.Used);
            dcDataCell = dgvRow.Cells[2];
            dcDataCell.Value = p_riResourceItem.OrderNo;
            dcDataCell = dgvRow.Cells[3];
            dcDataCell.Value = p_riResourceItem.ResourceName;

            return dgvRow;
        }

        /// <summary>
        /// Cuts the selected frames out of the page: the page item deletes the range and saves, the
        /// timeline range is set to the new TotalFrames, and both grids are rebuilt from the page
        /// so they match it after the cut. The selection fields are left as they are, and the
        /// stream is neither freed nor reopened here. Returns the selection start so the caller can
        /// move the cursor there; ProcessKey offers this job only for a completed selection.
        /// </summary>
        public uint DeleteSelectionPart()
        {
            CurrentPageItem.DeleteSelectionPart(
                m_u32SelectionStartMP3FrameNo,
                m_u32SelectionEndMP3FrameNo);

            CurrentPageItem.SavePage();

            m_mfMainForm.SetTimeLineRange(CurrentPageItem.TotalFrames);

            ActionListDataGridView.Rows.Clear();

            ActionItem actionItem;
            for(int i=0; i<CurrentPageItem.GetActionCount(); i++)
            {
                actionItem = CurrentPageItem.GetAction(i);
                AddActionRow(actionItem);
            }
            ActionListDataGridView.ClearSelection();

            ResourceListDataGridView.Rows.Clear();

            for (int i = 0; i < CurrentPageItem.GetResourceCount(); i++)
            {
                ResourceItem riResource = CurrentPageItem.GetResourceItem(i);
                AddResourceRow(riResource);
            }

            m_mfMainForm.Updated = true;

            return m_u32SelectionStartMP3FrameNo;
        }

        /// <summary>
        /// Removes the actions in the selected range while keeping the audio, then runs the same
        /// save, timeline and grid rebuild steps as DeleteSelectionPart and returns the selection
        /// start.
        /// </summary>
        public uint DeleteSelectionActionOnly()
        {
            CurrentPageItem.DeleteSelectionActionOnly(
                m_u32SelectionStartMP3FrameNo,
                m_u32SelectionEndMP3FrameNo);

            CurrentPageItem.SavePage();

            m_mfMainForm.SetTimeLineRange(CurrentPageItem.TotalFrames);

            ActionListDataGridView.Rows.Clear();

            ActionItem actionItem;
            for (int i = 0; i < CurrentPageItem.GetActionCount(); i++)
            {
                actionItem = CurrentPageItem.GetAction(i);
                AddActionRow(actionItem);
            }
            ActionListDataGridView.ClearSelection();

            ResourceListDataGridView.Rows.Clear();

            for (int i = 0; i < CurrentPageItem.GetResourceCount(); i++)
            {
                ResourceItem riResource = CurrentPageItem.GetResourceItem(i);
                AddResourceRow(riResource);
            }

            m_mfMainForm.Updated = true;

            return m_u32SelectionStartMP3FrameNo;
        }

        /// <summary>
        /// Brings a canvas point into view only when it lies outside the visible rectangle built
        /// from the scroll offsets and client size; a visible point leaves the scroll position
        /// alone. Otherwise the point is centred and each offset is held at 0 or above: for an 800
        /// by 600 client and the point (1500, 200), X becomes 1500 - 400 = 1100 and Y becomes 200 -
        /// 300 = -100, raised to 0.
        /// </summary>
        public void ScrollTabPageToCenterPoint(Point p_ptPoint)
        {
            int n32DisplayX = CurrentScrollTabPage.HorizontalScroll.Value;
            int n32DisplayY = CurrentScrollTabPage.VerticalScroll.Value;
            Rectangle rtDisplay = new Rectangle(n32DisplayX, n32DisplayY, CurrentScrollTabPage.ClientSize.Width, CurrentScrollTabPage.ClientSize.Height);

            if (rtDisplay.Contains(p_ptPoint))
            {
                return;
            }

            int n32DisplayHalfWidth = CurrentScrollTabPage.ClientSize.Width / 2;
            int n32DisplayHalfHeight = CurrentScrollTabPage.ClientSize.Height / 2;

            n32DisplayX = p_ptPoint.X - n32DisplayHalfWidth;
            if (n32DisplayX < 0)
            {
                n32DisplayX = 0;
            }

            n32DisplayY = p_ptPoint.Y - n32DisplayHalfHeight;
            if (n32DisplayY < 0)
            {
                n32DisplayY = 0;
            }

            CurrentScrollTabPage.HorizontalScroll.Value = n32DisplayX;
            CurrentScrollTabPage.VerticalScroll.Value = n32DisplayY;
            CurrentScrollTabPage.Refresh();
        }
        /// <summary>
        /// Shifts the actions inside the selection by offset frames through the page item, saves,
        /// updates the timeline range and rebuilds the action grid; the resource grid is not
        /// rebuilt. The selection then moves by the same offset and the new start is returned for
        /// the caller to go to.
        /// </summary>
        public uint SyncSelectionActionOnly(int offset)
        {
            CurrentPageItem.SyncSelectionActionOnly(offset,
                m_u32SelectionStartMP3FrameNo,
                m_u32SelectionEndMP3FrameNo);

            CurrentPageItem.SavePage();

            m_mfMainForm.SetTimeLineRange(CurrentPageItem.TotalFrames);

            ActionListDataGridView.Rows.Clear();
            ActionItem actionItem;
            for (int i = 0; i < CurrentPageItem.GetActionCount(); i++)
            {
                actionItem = CurrentPageItem.GetAction(i);
                AddActionRow(actionItem);
            }
            ActionListDataGridView.ClearSelection();

            m_mfMainForm.Updated = true;

            // The frame numbers are widened to long so that a negative offset is added as a signed
            // value. The result is kept at 0 or above, as the actions at frame 0 stay, and narrowed
            // back to uint. For example, a start of 100 with an offset of -1 gives 99. The selection
            // follows the actions that the page item has just shifted.
            m_u32SelectionStartMP3FrameNo = (uint)Math.Max(0L, (long)m_u32SelectionStartMP3FrameNo + offset);
            m_u32SelectionEndMP3FrameNo = (uint)Math.Max(0L, (long)m_u32SelectionEndMP3FrameNo + offset);
            return m_u32SelectionStartMP3FrameNo;
        }

        /// <summary>
        /// Builds a new renderer over the page's MP3 on each call. A FrameResolution of 0.002
        /// seconds gives 500 waveform frames per second of audio, the unit of the window fields.
        /// The mono waveform is drawn in ColorLeft on black without an envelope, RenderStart with
        /// true renders on a background thread, and SyncPlayback links the renderer to the decode
        /// stream, which is why ReadyAudio must come first.
        /// </summary>
        public void WaveFormRenderStart()
        {
            m_wfWaveFormDrawer = new WaveForm(CurrentPageItem.GetMP3FilePath());
            m_wfWaveFormDrawer.FrameResolution = 0.002;
            m_wfWaveFormDrawer.ColorBackground = Color.Black;
            m_wfWaveFormDrawer.ColorLeft = Color.FromArgb(228, 75, 243, 167);
            m_wfWaveFormDrawer.DrawWaveForm = WaveForm.WAVEFORMDRAWTYPE.Mono;
            m_wfWaveFormDrawer.DrawEnvelope = false;

            m_wfWaveFormDrawer.RenderStart(true, BASSFlag.BASS_SAMPLE_MONO);

            m_wfWaveFormDrawer.SyncPlayback(m_channelStop);
        }
        /// <summary>
        /// Stops the background rendering begun by WaveFormRenderStart.
        /// </summary>
        public void WaveFormRenderStop()
        {
            m_wfWaveFormDrawer.RenderStop();
        }

        /// <summary>
        /// Follows the timeline scroll bar: draws are deselected and the waveform window for the
        /// scrolled frame is shown, while the cursor, the canvas and the stream position stay as
        /// they were.
        /// </summary>
        public void TimeLineScroll(uint p_u32ScrolledMP3FrameNo)
        {
            DrawManager.UnselectAllDraw();
            DrawStopModeWaveForm(p_u32ScrolledMP3FrameNo);
        }
        /// <summary>
        /// Central cursor move. The point is set first because the waveform draw uses it for the
        /// red line; the canvas is then replayed up to the frame and the stream is seeked there, so
        /// waveform, drawings and audio position agree.
        /// </summary>
        public void GotoByMP3FrameNo(uint p_u32MP3FrameNo)
        {
            m_u32SelectionPointMP3FrameNo = p_u32MP3FrameNo;
            DrawStopModeWaveForm(m_u32SelectionPointMP3FrameNo);
            RedrawUntilMP3FrameNo(m_u32SelectionPointMP3FrameNo);
            SetMP3PositionByMP3FrameNo(m_u32SelectionPointMP3FrameNo);
        }

        /// <summary>
        /// Steps the cursor one frame back; at frame 0 it returns, which also keeps the uint
        /// subtraction from wrapping to uint.MaxValue. With Shift held the step extends the
        /// selection; without it, unless a completed selection exists, the anchor follows the
        /// cursor as a new SelectionStarted.
        /// </summary>
        public void ClickGotoLeftButton()
        {
            if(m_u32SelectionPointMP3FrameNo == 0)
            {
                return;
            }

            uint u32GotoPoint = m_u32SelectionPointMP3FrameNo - 1;

            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                // Example with Shift: anchor and cursor both at 10 give a goto point of 9; the
                // anchor is later, so the range becomes 9 to 10. With no selection the goto point
                // simply becomes the anchor.
                SelectionType selection = CheckupSelection();

                if (selection == SelectionType.None)
                {
                    m_u32SelectionStartMP3FrameNo = u32GotoPoint;
                    m_u32SelectionEndMP3FrameNo = uint.MaxValue;
                }
                else if (selection == SelectionType.SelectionStarted)
                {
                    if (m_u32SelectionStartMP3FrameNo < u32GotoPoint)
                    {
                        m_u32SelectionEndMP3FrameNo = u32GotoPoint;
                    }
                    else if (m_u32SelectionStartMP3FrameNo == u32GotoPoint)
                    {
                        // In the anchor-only state, landing exactly on the anchor returns before
                        // the cursor moves.
                        return;
                    }
                    else if (m_u32SelectionStartMP3FrameNo > u32GotoPoint)
                    {
                        m_u32SelectionEndMP3FrameNo = m_u32SelectionStartMP3FrameNo;
                        m_u32SelectionStartMP3FrameNo = u32GotoPoint;
                    }
                }
                else if (selection == SelectionType.SelectionCompleted)
                {
                    // With a completed selection the goto point replaces the end when it lies
                    // after the start; when it lies before, the old start becomes the end and the
                    // old end is dropped, so a range 20 to 50 with a goto point of 15 becomes 15
                    // to 20.
                    if (m_u32SelectionStartMP3FrameNo < u32GotoPoint)
                    {
                        m_u32SelectionEndMP3FrameNo = u32GotoPoint;
                    }
                    else if (m_u32SelectionStartMP3FrameNo == u32GotoPoint)
                    {
                        m_u32SelectionEndMP3FrameNo = m_u32SelectionStartMP3FrameNo;
                    }
                    else if (m_u32SelectionStartMP3FrameNo > u32GotoPoint)
                    {
                        m_u32SelectionEndMP3FrameNo = m_u32SelectionStartMP3FrameNo;
                        m_u32SelectionStartMP3FrameNo = u32GotoPoint;
                    }
                }

                GotoByMP3FrameNo(u32GotoPoint);
            }
            else
            {
                SelectionType selection = CheckupSelection();
                if (selection != SelectionType.SelectionCompleted)
                {
                    m_u32SelectionStartMP3FrameNo = u32GotoPoint;
                    m_u32SelectionEndMP3FrameNo = uint.MaxValue;
                }

                GotoByMP3FrameNo(u32GotoPoint);
            }
        }
        /// <summary>
        /// Mirror of ClickGotoLeftButton one frame forward, stopping at TotalFrames. The Shift
        /// rules are the same, so with a completed range 20 to 50 and the cursor at 50, the goto
        /// point 51 makes the range 20 to 51.
        /// </summary>
        public void ClickGotoRightButton()
        {
            if (m_u32SelectionPointMP3FrameNo == CurrentPageItem.TotalFrames)
            {
                return;
            }

            uint u32GotoPoint = m_u32SelectionPointMP3FrameNo + 1;

            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                SelectionType selection = CheckupSelection();

                if (selection == SelectionType.None)
                {
                    m_u32SelectionStartMP3FrameNo = u32GotoPoint;
                    m_u32SelectionEndMP3FrameNo = uint.MaxValue;
                }
                else if (selection == SelectionType.SelectionStarted)
                {
                    if (m_u32SelectionStartMP3FrameNo < u32GotoPoint)
                    {
                        m_u32SelectionEndMP3FrameNo = u32GotoPoint;
                    }
                    else if (m_u32SelectionStartMP3FrameNo == u32GotoPoint)
                    {
                        return;
                    }
                    else if (m_u32SelectionStartMP3FrameNo > u32GotoPoint)
                    {
                        m_u32SelectionEndMP3FrameNo = m_u32SelectionStartMP3FrameNo;
                        m_u32SelectionStartMP3FrameNo = u32GotoPoint;
                    }
                }
                else if (selection == SelectionType.SelectionCompleted)
                {
                    if (m_u32SelectionStartMP3FrameNo < u32GotoPoint)
                    {
                        m_u32SelectionEndMP3FrameNo = u32GotoPoint;
                    }
                    else if (m_u32SelectionStartMP3FrameNo == u32GotoPoint)
                    {
                        m_u32SelectionEndMP3FrameNo = m_u32SelectionStartMP3FrameNo;
                    }
                    else if (m_u32SelectionStartMP3FrameNo > u32GotoPoint)
                    {
                        m_u32SelectionEndMP3FrameNo = m_u32SelectionStartMP3FrameNo;
                        m_u32SelectionStartMP3FrameNo = u32GotoPoint;
                    }
                }

                GotoByMP3FrameNo(u32GotoPoint);
            }
            else
            {
                SelectionType selection = CheckupSelection();
                if (selection != SelectionType.SelectionCompleted)
                {
                    m_u32SelectionStartMP3FrameNo = u32GotoPoint;
                    m_u32SelectionEndMP3FrameNo = uint.MaxValue;
                }

                GotoByMP3FrameNo(u32GotoPoint);
            }
        }
        /// <summary>
        /// Jumps to frame 0. With Shift: no selection makes 0 the anchor, an anchor above 0 becomes
        /// the range 0 to anchor, and a completed range keeps only its start as the new end, so 40
        /// to 90 becomes 0 to 40. Without Shift it acts only when the cursor is past 0, and it
        /// moves the anchor unless a completed selection exists.
        /// </summary>
        public void ClickGotoPageBeginButton()
        {
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                SelectionType selection = CheckupSelection();

                if (selection == SelectionType.None)
                {
                    m_u32SelectionStartMP3FrameNo = 0;
                    m_u32SelectionEndMP3FrameNo = uint.MaxValue;
                }
                else if (selection == SelectionType.SelectionStarted)
                {
                    if (m_u32SelectionStartMP3FrameNo == 0)
                    {
                        return;
                    }
                    else if (m_u32SelectionStartMP3FrameNo > 0)
                    {
                        m_u32SelectionEndMP3FrameNo = m_u32SelectionStartMP3FrameNo;
                        m_u32SelectionStartMP3FrameNo = 0;
                    }
                }
                else if (selection == SelectionType.SelectionCompleted)
                {
                    m_u32SelectionEndMP3FrameNo = m_u32SelectionStartMP3FrameNo;
                    m_u32SelectionStartMP3FrameNo = 0;
                }

                GotoByMP3FrameNo(0);
            }
            else
            {
                if (m_u32SelectionPointMP3FrameNo > 0)
                {
                    SelectionType selection = CheckupSelection();
                    if (selection != SelectionType.SelectionCompleted)
                    {
                        m_u32SelectionStartMP3FrameNo = 0;
                        m_u32SelectionEndMP3FrameNo = uint.MaxValue;
                    }

                    GotoByMP3FrameNo(0);
                }
            }
        }
        /// <summary>
        /// Jumps to TotalFrames. With Shift: no selection makes the page end the anchor, and an
        /// earlier anchor or a completed range is stretched to end at TotalFrames, keeping its
        /// start. Without Shift it acts only when the cursor is before the end.
        /// </summary>
        public void ClickGotoPageEndButton()
        {
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                SelectionType selection = CheckupSelection();

                if (selection == SelectionType.None)
                {
                    m_u32SelectionStartMP3FrameNo = CurrentPageItem.TotalFrames;
                    m_u32SelectionEndMP3FrameNo = uint.MaxValue;
                }
                else if (selection == SelectionType.SelectionStarted)
                {
                    if (m_u32SelectionStartMP3FrameNo == CurrentPageItem.TotalFrames)
                    {
                        return;
                    }
                    else if (m_u32SelectionStartMP3FrameNo < CurrentPageItem.TotalFrames)
                    {
                        m_u32SelectionEndMP3FrameNo = CurrentPageItem.TotalFrames;
                    }
                }
                else if (selection == SelectionType.SelectionCompleted)
                {
                    m_u32SelectionEndMP3FrameNo = CurrentPageItem.TotalFrames;
                }

                GotoByMP3FrameNo(CurrentPageItem.TotalFrames);
            }
            else
            {
                if (m_u32SelectionPointMP3FrameNo < CurrentPageItem.TotalFrames)
                {
                    SelectionType selection = CheckupSelection();
                    if (selection != SelectionType.SelectionCompleted)
                    {
                        m_u32SelectionStartMP3FrameNo = CurrentPageItem.TotalFrames;
                        m_u32SelectionEndMP3FrameNo = uint.MaxValue;
                    }

                    GotoByMP3FrameNo(CurrentPageItem.TotalFrames);
                }
            }
        }

        /// <summary>
        /// Turns the grid's row selection into a time selection after a click at grid coordinates;
        /// a click outside any row (RowIndex below 0) is ignored. The lowest and highest selected
        /// row indexes are found and every row between them is selected, so the rows form one block
        /// spanning the first row's FrameNo to the last row's EndFrameNo. Example: rows 2 and 5
        /// selected and row 5 clicked: rows 3 and 4 join, the range is row 2's FrameNo to row 5's
        /// EndFrameNo, and the cursor goes to that end.
        /// </summary>
        public void ClickActionList(int p_nClickedX, int p_nClickedY)
        {
            ActionItem actionItem = null;
            DataGridView.HitTestInfo hitInfo = ActionListDataGridView.HitTest(p_nClickedX, p_nClickedY);
            if (hitInfo.RowIndex < 0)
            {
                return;
            }

            DataGridViewRow dgvRow = ActionListDataGridView.Rows[hitInfo.RowIndex];

            int startSelectRowNo = int.MaxValue;
            int endSelectRowNo = int.MinValue;
            foreach (DataGridViewRow dgvSRow in ActionListDataGridView.SelectedRows)
            {
                if (dgvSRow.Index < startSelectRowNo)
                {
                    startSelectRowNo = dgvSRow.Index;
                }
                if (dgvSRow.Index > endSelectRowNo)
                {
                    endSelectRowNo = dgvSRow.Index;
                }
            }
            // With no selected rows the bounds keep their initial extremes, and the click leaves the
            // selection and the timeline as they are.
            if (startSelectRowNo == int.MaxValue || endSelectRowNo == int.MinValue)
            {
                return;
            }

            uint selectionStartFrameNo = uint.MaxValue;
            uint selectionEndFrameNo = uint.MaxValue;

            DataGridViewRow dgvRowSelected = null;
            for (int i = startSelectRowNo; i <= endSelectRowNo; i++)
            {
                dgvRowSelected = ActionListDataGridView.Rows[i];
                dgvRowSelected.Selected = true;

                if (i == startSelectRowNo)
                {
                    actionItem = (ActionItem)dgvRowSelected.Tag;
                    selectionStartFrameNo = actionItem.FrameNo;
                }
                if (i == endSelectRowNo)
                {
                    actionItem = (ActionItem)dgvRowSelected.Tag;
                    selectionEndFrameNo = actionItem.EndFrameNo;
                }
            }

            // A click strictly inside the block only fills in the rows; the time selection and the
            // cursor stay as they were.
            if (dgvRow.Index > startSelectRowNo && dgvRow.Index < endSelectRowNo)
            {
                return;
            }

            // Equal start and end frames are stored as an anchor only, SelectionStarted, rather
            // than as a zero-length range.
            if (selectionStartFrameNo == selectionEndFrameNo)
            {
                m_u32SelectionStartMP3FrameNo = selectionStartFrameNo;
                m_u32SelectionEndMP3FrameNo = uint.MaxValue;
            }
            else
            {
                m_u32SelectionStartMP3FrameNo = selectionStartFrameNo;
                m_u32SelectionEndMP3FrameNo = selectionEndFrameNo;
            }

            // The cursor goes to the range start, or to its end when the clicked row's action ends
            // where the range ends, as when the bottom row of the block is clicked.
            actionItem = (ActionItem)dgvRow.Tag;
            uint goFrameNo = m_u32SelectionStartMP3FrameNo;
            if (actionItem.EndFrameNo == m_u32SelectionEndMP3FrameNo)
            {
                goFrameNo = m_u32SelectionEndMP3FrameNo;
            }
            DrawManager.UnselectAllDraw();
            GotoByMP3FrameNo(goFrameNo);
        }
        /// <summary>
        /// Maps a click on the waveform box to an MP3 frame, then applies the same Shift and anchor
        /// rules as the goto buttons.
        /// </summary>
        public void ClickWaveForm(int p_nClickedX)
        {
            // Frame numbers come from seconds as seconds * 1000 / 36, rounded: a click that maps
            // to 1.8 seconds gives 1800 / 36 = 50, and 1.81 seconds gives 50.28, rounded to 50.
            uint u32DrawOffsetMP3FrameNo = 0;
            // The drawn waveform can be narrower than the box, as on the last window where the end
            // is cut at the page end; clicks at or right of the drawn width go to TotalFrames
            // instead of being mapped.
            if (p_nClickedX >= m_nDisplayWaveFormWidth)
            {
                u32DrawOffsetMP3FrameNo = CurrentPageItem.TotalFrames;
            }
            else
            {
                // x 의 px 위치를 wf 바이트 값으로 환산합니다.
                long lBytePosition = m_wfWaveFormDrawer.GetBytePositionFromX(
                    p_nClickedX,
                    m_nDisplayWaveFormWidth,
                    (int)m_u32DisplayStartWFFrameNo,
                    (int)m_u32DisplayEndWFFrameNo);

                // Bytes 로 구해진 시간을 다시 초로 환산합니다.
                double dSeconds = Bass.BASS_ChannelBytes2Seconds(m_channelStop, lBytePosition);

                // 초로 구해진 재생시간을 테이터프레임 번호를 계산합니다.
                u32DrawOffsetMP3FrameNo = (uint)Math.Round(dSeconds * 1000.0 / 36.0);
            }
            // With Shift the click extends the selection: no selection makes the click the anchor,
            // an anchor pairs with the click into a range in frame order, and a completed range
            // keeps its start or swaps so the earlier frame starts it; a range 100 to 300 and a
            // click at 80 becomes 80 to 100.
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                SelectionType selection = CheckupSelection();

                if (selection == SelectionType.None)
                {
                    m_u32SelectionStartMP3FrameNo = u32DrawOffsetMP3FrameNo;
                    m_u32SelectionEndMP3FrameNo = uint.MaxValue;
                }
                else if (selection == SelectionType.SelectionStarted)
                {
                    if (m_u32SelectionStartMP3FrameNo > u32DrawOffsetMP3FrameNo)
                    {
                        m_u32SelectionEndMP3FrameNo = m_u32SelectionStartMP3FrameNo;
                        m_u32SelectionStartMP3FrameNo = u32DrawOffsetMP3FrameNo;
                    }
                    else if (m_u32SelectionStartMP3FrameNo == u32DrawOffsetMP3FrameNo)
                    {
                        // In the anchor-only state a click on the anchor itself changes nothing
                        // and skips the redraw.
                        return;
                    }
                    else
                    {
                        m_u32SelectionEndMP3FrameNo = u32DrawOffsetMP3FrameNo;
                    }
                }
                else if (selection == SelectionType.SelectionCompleted)
                {
                    if (m_u32SelectionStartMP3FrameNo > u32DrawOffsetMP3FrameNo)
                    {
                        m_u32SelectionEndMP3FrameNo = m_u32SelectionStartMP3FrameNo;
                        m_u32SelectionStartMP3FrameNo = u32DrawOffsetMP3FrameNo;
                    }
                    else if (m_u32SelectionStartMP3FrameNo == u32DrawOffsetMP3FrameNo)
                    {
                        m_u32SelectionEndMP3FrameNo = m_u32SelectionStartMP3FrameNo;
                    }
                    else
                    {
                        m_u32SelectionEndMP3FrameNo = u32DrawOffsetMP3FrameNo;
                    }
                }

                GotoByMP3FrameNo(u32DrawOffsetMP3FrameNo);
            }
            else
            {
                // Without Shift, a click on the frame the cursor already holds does nothing, so
                // the canvas is not replayed again.
                if (m_u32SelectionPointMP3FrameNo != u32DrawOffsetMP3FrameNo)
                {
                    SelectionType selection = CheckupSelection();
                    if (selection != SelectionType.SelectionCompleted)
                    {
                        m_u32SelectionStartMP3FrameNo = u32DrawOffsetMP3FrameNo;
                        m_u32SelectionEndMP3FrameNo = uint.MaxValue;
                    }

                    GotoByMP3FrameNo(u32DrawOffsetMP3FrameNo);
                }
            }
        }

        /// <summary>
        /// Rebuilds the canvas as it stood at a frame by replaying the page's packets from frame 0.
        /// Every draw is removed first, then for each frame from 0 to the target inclusive the page
        /// item is asked for packets of that frame until it returns null, and each packet goes
        /// through PacketPlay. The work grows with the target frame, since each call starts again
        /// from 0. Viewport and pointer stick packets are tracked here, as PacketPlay ignores them.
        /// Without a current ink panel or page nothing happens.
        /// </summary>
        public void RedrawUntilMP3FrameNo(uint p_u32MP3FrameNo)
        {
            if (null == CurrentInkPanel)
            {
                return;
            }
            if (null == CurrentPageItem)
            {
                return;
            }

            DrawManager.DeleteAllDraw();
            CurrentInkPanel.Refresh();

            CurrentPageItem.PreparePacketIndex();

            uint u32SearchMP3FrameNo = 0;
            PacketItem piPacket = null;

            bool bDrawCenterPoint = false;
            Point ptDrawPoint = new Point();

            int n32ViewPortScrollV = 0;
            int n32ViewPortScrollH = 0;

            // The do-while handles frame 0 even when the target is 0.
            do
            {
                // The same frame number is passed on each call, so the page item must hand out
                // each packet of that frame once and then null; PreparePacketIndex is called once
                // before the scan.
                piPacket = CurrentPageItem.GetNextPacket(u32SearchMP3FrameNo);

                while (null != piPacket)
                {
                    PacketPlay(piPacket);

                    if (null != piPacket)
                    {
                        switch (piPacket.PacketType)
                        {
                            // Only the last viewport change at or before the target counts;
                            // FloatParam1 is the vertical and FloatParam2 the horizontal scroll
                            // value, cast to int.
                            case (int)PacketType.PageViewPortChange:
                                n32ViewPortScrollV = (int)piPacket.FloatParam1;
                                n32ViewPortScrollH = (int)piPacket.FloatParam2;
                                break;
                            // A stick start with no end before the target leaves bDrawCenterPoint
                            // true, so the pointer picture is shown at the last recorded point; an
                            // end hides it.
                            case (int)PacketType.PointerStickStart:
                                bDrawCenterPoint = true;
                                break;
                            case (int)PacketType.PointerStickPoint:
                                ptDrawPoint.X = (int)piPacket.FloatParam1;
                                ptDrawPoint.Y = (int)piPacket.FloatParam2;
                                break;
                            case (int)PacketType.PointerStickEnd:
                                bDrawCenterPoint = false;
                                break;
                        }
                    }

                    piPacket = CurrentPageItem.GetNextPacket(u32SearchMP3FrameNo);
                }

                ++u32SearchMP3FrameNo;
            } while (u32SearchMP3FrameNo <= p_u32MP3FrameNo);

            // The last viewport is applied once after the replay instead of at each packet.
            CurrentScrollTabPage.VerticalScroll.Value = n32ViewPortScrollV;
            CurrentScrollTabPage.HorizontalScroll.Value = n32ViewPortScrollH;
            CurrentScrollTabPage.Refresh();

            //해당 위치로 이동
            if (true == bDrawCenterPoint)
            {
                // The view is centred on the point if it lies outside, then the pointer picture is
                // parented to the ink panel so its Left and Top use the same panel coordinates as
                // the packet's point.
                ScrollTabPageToCenterPoint(ptDrawPoint);
                PointerStickPictureBox.Parent = CurrentInkPanel;
                PointerStickPictureBox.BringToFront();
                PointerStickPictureBox.Left = ptDrawPoint.X;
                PointerStickPictureBox.Top = ptDrawPoint.Y;
                PointerStickPictureBox.Visible = true;
            }
            else
            {
                PointerStickPictureBox.Visible = false;
            }
        }

        /// <summary>
        /// Applies one recorded packet to the DrawManager. Create packets (GroupCreate, LineDraw,
        /// ShapeDraw, the Use types and PopBlinkerShow) build a new draw under the packet's draw
        /// number; the others look the draw up by that number, so they expect an earlier create for
        /// it. For bounds, FloatParam1 to FloatParam4 are x, y, width and height: Move packets
        /// replace only x and y and keep the size, BoundsChange packets replace all four, and
        /// Remove packets delete the draw.
        /// </summary>
        public void PacketPlay(PacketItem p_piPacketItem)
        {
            DrawParent drawTarget = null;

            PacketType pktPacketType = (PacketType)p_piPacketItem.PacketType;
            uint u32FrameNo = p_piPacketItem.FrameNo;
            uint u32DrawNo = p_piPacketItem.DrawNo;

            byte n8ResourceNo = 0;
            ResourceItem resResourceItem = null;

            ShapeType shpShapeType = ShapeType.None;

            switch (pktPacketType)
            {
                //드로잉:스트로크
                case PacketType.StrokesGroupCreate:
                    // A group starts empty with resource 0 and empty bounds; its strokes come from
                    // later StrokeStart, StrokePoint and StrokeEnd packets.
                    drawTarget = new DrawStrokes(CurrentInkPanel, u32DrawNo, null, 0, 0, LineThickness.Thin);
                    drawTarget.ResourceNo = 0;
                    drawTarget.Bounds = RectangleF.Empty;
                    DrawManager.AddDraw(drawTarget);
                    break;
                case PacketType.StrokesStrokeStart:
                    // A stroke whose group was never created gets one here, so StrokeStart does
                    // not depend on a GroupCreate packet. PrepareStroke opens the stroke that
                    // following point packets extend, and StrokeEnd closes it with AddNewStroke.
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    if (null == drawTarget)
                    {
                        drawTarget = new DrawStrokes(CurrentInkPanel, u32DrawNo, null, 0, 0, LineThickness.Thin);
                        drawTarget.ResourceNo = 0;
                        drawTarget.Bounds = RectangleF.Empty;
                        DrawManager.AddDraw(drawTarget);
                    }
                    ((DrawStrokes)drawTarget).PrepareStroke();
                    break;
                case PacketType.StrokesStrokePoint:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    ((DrawStrokes)drawTarget).AddNewPoint(new PointF(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2));
                    break;
                case PacketType.StrokesStrokeEnd:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    ((DrawStrokes)drawTarget).AddNewStroke();
                    break;
                case PacketType.StrokesDrawProperty:
                    // FloatParam1 is the colour index, FloatParam2 the thickness (cast through
                    // byte to LineThickness) and FloatParam3 the opacity.
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    ((DrawStrokes)drawTarget).StrokeColorIndex = (int)p_piPacketItem.FloatParam1;
                    ((DrawStrokes)drawTarget).StrokeThickness = (LineThickness)(byte)p_piPacketItem.FloatParam2;
                    ((DrawStrokes)drawTarget).StrokeOpacity = (int)p_piPacketItem.FloatParam3;
                    break;
                case PacketType.StrokesMove:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    ((DrawStrokes)drawTarget).Bounds = new RectangleF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2,
                        drawTarget.Bounds.Width,
                        drawTarget.Bounds.Height);
                    break;
                case PacketType.StrokesBoundsChange:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    ((DrawStrokes)drawTarget).Bounds = new RectangleF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2,
                        p_piPacketItem.FloatParam3,
                        p_piPacketItem.FloatParam4);
                    break;
                case PacketType.StrokesRemove:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    DrawManager.DeleteDraw(drawTarget);
                    break;

                //드로잉:선
                case PacketType.LineDraw:
                    // The line is created with default style and its two end points from the four
                    // float parameters; colour, thickness, type and arrow come from a later
                    // LineDrawProperty packet.
                    drawTarget = new DrawLine(CurrentInkPanel, u32DrawNo, 
                                              LineArrow.Normal, LineType.Solid,
                                              0, 0, LineThickness.Thin);
                    drawTarget.ResourceNo = 0;
                    drawTarget.Bounds = RectangleF.Empty;
                    ((DrawLine)drawTarget).StartPoint = new PointF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2);
                    ((DrawLine)drawTarget).EndPoint = new PointF(
                        p_piPacketItem.FloatParam3,
                        p_piPacketItem.FloatParam4);
                    DrawManager.AddDraw(drawTarget);
                    break;
                case PacketType.LineDrawProperty:
                    // Same layout as the stroke property packet, plus the line type in FloatParam4
                    // and the arrow style in ByteParam.
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    ((DrawLine)drawTarget).LineColorIndex = (int)p_piPacketItem.FloatParam1;
                    ((DrawLine)drawTarget).LineThickness = (LineThickness)(byte)p_piPacketItem.FloatParam2;
                    ((DrawLine)drawTarget).LineOpacity = (int)p_piPacketItem.FloatParam3;
                    ((DrawLine)drawTarget).LineType = (LineType)(byte)p_piPacketItem.FloatParam4;
                    ((DrawLine)drawTarget).LineArrow = (LineArrow)p_piPacketItem.ByteParam;
                    break;
                case PacketType.LinePointMove:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    ((DrawLine)drawTarget).StartPoint = new PointF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2);
                    ((DrawLine)drawTarget).EndPoint = new PointF(
                        p_piPacketItem.FloatParam3,
                        p_piPacketItem.FloatParam4);
                    break;
                case PacketType.LineRemove:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    DrawManager.DeleteDraw(drawTarget);
                    break;

                //드로잉:도형
                case PacketType.ShapeDraw:
                    // The shape kind travels in ByteParam and the bounds in the four float
                    // parameters.
                    shpShapeType = (ShapeType)p_piPacketItem.ByteParam;
                    drawTarget = new DrawShape(CurrentInkPanel, u32DrawNo, shpShapeType,
                                               false, false, 0, 0, 0, LineThickness.Thin, LineType.Solid);
                    drawTarget.ResourceNo = 0;
                    drawTarget.Bounds = new RectangleF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2,
                        p_piPacketItem.FloatParam3,
                        p_piPacketItem.FloatParam4);
                    DrawManager.AddDraw(drawTarget);
                    break;
                case PacketType.ShapeDrawProperty:
                    // Each float carries two small values read with SplitHighByte and
                    // SplitLowByte: FloatParam1 the fill and border flags (1 means on),
                    // FloatParam2 the face and border colour indexes, FloatParam3 the border
                    // thickness and line type; the opacity is ByteParam.
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    ((DrawShape)drawTarget).FillFace = (ValueUtil.SplitHighByte(p_piPacketItem.FloatParam1) == 1);
                    ((DrawShape)drawTarget).DrawBorder = (ValueUtil.SplitLowByte(p_piPacketItem.FloatParam1) == 1);
                    ((DrawShape)drawTarget).FaceColorIndex = ValueUtil.SplitHighByte(p_piPacketItem.FloatParam2);
                    ((DrawShape)drawTarget).BorderColorIndex = ValueUtil.SplitLowByte(p_piPacketItem.FloatParam2);
                    ((DrawShape)drawTarget).BorderThickness = (LineThickness)ValueUtil.SplitHighByte(p_piPacketItem.FloatParam3);
                    ((DrawShape)drawTarget).BorderType = (LineType)ValueUtil.SplitLowByte(p_piPacketItem.FloatParam3);
                    ((DrawShape)drawTarget).ShapeOpacity = p_piPacketItem.ByteParam;
                    break;
                case PacketType.ShapeMove:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    drawTarget.Bounds = new RectangleF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2,
                        drawTarget.Bounds.Width,
                        drawTarget.Bounds.Height);
                    break;
                case PacketType.ShapeBoundsChange:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    drawTarget.Bounds = new RectangleF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2,
                        p_piPacketItem.FloatParam3,
                        p_piPacketItem.FloatParam4);
                    break;
                case PacketType.ShapeRemove:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    DrawManager.DeleteDraw(drawTarget);
                    break;

                //리소스 사용 : 동영상 Flash
                case PacketType.FLVUse:
                    // ByteParam names the page resource whose file backs the draw, and its file
                    // path is read at once, so the resource must exist in the page. SWF, image,
                    // MP3 and XML text draws below follow the same pattern.
                    n8ResourceNo = p_piPacketItem.ByteParam;
                    resResourceItem = CurrentPageItem.FindResourceItem(n8ResourceNo);
                    drawTarget = new DrawFLV(CurrentInkPanel, u32DrawNo, resResourceItem.GetResourceFilePath());
                    drawTarget.Bounds = new RectangleF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2,
                        p_piPacketItem.FloatParam3,
                        p_piPacketItem.FloatParam4);
                    drawTarget.ResourceNo = n8ResourceNo;
                    DrawManager.AddDraw(drawTarget);
                    break;
                case PacketType.FLVMediaPlay:
                    // Media play, pause, stop and position packets only look the draw up and
                    // change nothing, so a replayed FLV draw stays in the state it was created in.
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    break;
                case PacketType.FLVMediaPause:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    break;
                case PacketType.FLVMediaStop:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    break;
                case PacketType.FLVMediaPosition:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    break;
                case PacketType.FLVMove:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    drawTarget.Bounds = new RectangleF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2,
                        drawTarget.Bounds.Width,
                        drawTarget.Bounds.Height);
                    break;
                case PacketType.FLVBoundsChange:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    drawTarget.Bounds = new RectangleF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2,
                        p_piPacketItem.FloatParam3,
                        p_piPacketItem.FloatParam4);
                    break;
                case PacketType.FLVRemove:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    DrawManager.DeleteDraw(drawTarget);
                    break;

                //리소스 사용 : 그래픽 Swf
                case PacketType.SWFUse:
                    n8ResourceNo = p_piPacketItem.ByteParam;
                    resResourceItem = CurrentPageItem.FindResourceItem(n8ResourceNo);
                    drawTarget = new DrawSWF(CurrentInkPanel, u32DrawNo, resResourceItem.GetResourceFilePath());
                    drawTarget.Bounds = new RectangleF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2,
                        p_piPacketItem.FloatParam3,
                        p_piPacketItem.FloatParam4);
                    drawTarget.ResourceNo = n8ResourceNo;
                    DrawManager.AddDraw(drawTarget);
                    break;
                case PacketType.SWFMouseDown:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    break;
                case PacketType.SWFMove:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    drawTarget.Bounds = new RectangleF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2,
                        drawTarget.Bounds.Width,
                        drawTarget.Bounds.Height);
                    break;
                case PacketType.SWFBoundsChange:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    drawTarget.Bounds = new RectangleF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2,
                        p_piPacketItem.FloatParam3,
                        p_piPacketItem.FloatParam4);
                    break;
                case PacketType.SWFRemove:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    DrawManager.DeleteDraw(drawTarget);
                    break;

                //리소스 사용 : 그래픽 Image
                case PacketType.ImageUse:
                    n8ResourceNo = p_piPacketItem.ByteParam;
                    resResourceItem = CurrentPageItem.FindResourceItem(n8ResourceNo);
                    drawTarget = new DrawImage(CurrentInkPanel, u32DrawNo, resResourceItem.GetResourceFilePath(), 90);
                    drawTarget.Bounds = new RectangleF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2,
                        p_piPacketItem.FloatParam3,
                        p_piPacketItem.FloatParam4);
                    drawTarget.ResourceNo = n8ResourceNo;
                    DrawManager.AddDraw(drawTarget);
                    break;
                case PacketType.ImageMove:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    drawTarget.Bounds = new RectangleF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2,
                        drawTarget.Bounds.Width,
                        drawTarget.Bounds.Height);
                    break;
                case PacketType.ImageBoundsChange:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    drawTarget.Bounds = new RectangleF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2,
                        p_piPacketItem.FloatParam3,
                        p_piPacketItem.FloatParam4);
                    break;
                case PacketType.ImageRemove:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    DrawManager.DeleteDraw(drawTarget);
                    break;

                //리소스 사용 : 음원 MP3
                case PacketType.MP3Use:
                    n8ResourceNo = p_piPacketItem.ByteParam;
                    resResourceItem = CurrentPageItem.FindResourceItem(n8ResourceNo);
                    // The MP3 draw also receives the resource name, unlike the other resource
                    // draws.
                    drawTarget = new DrawMP3(CurrentInkPanel, u32DrawNo, resResourceItem.ResourceName, resResourceItem.GetResourceFilePath());
                    drawTarget.Bounds = new RectangleF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2,
                        p_piPacketItem.FloatParam3,
                        p_piPacketItem.FloatParam4);
                    drawTarget.ResourceNo = n8ResourceNo;
                    DrawManager.AddDraw(drawTarget);
                    break;
                case PacketType.MP3MediaPlay:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    break;
                case PacketType.MP3MediaPause:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    break;
                case PacketType.MP3MediaStop:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    break;
                case PacketType.MP3MediaPosition:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    break;
                case PacketType.MP3Move:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    drawTarget.Bounds = new RectangleF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2,
                        drawTarget.Bounds.Width,
                        drawTarget.Bounds.Height);
                    break;
                case PacketType.MP3Remove:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    DrawManager.DeleteDraw(drawTarget);
                    break;

                //리소스 사용 : XML 텍스트
                case PacketType.XMLTextUse:
                    n8ResourceNo = p_piPacketItem.ByteParam;
                    resResourceItem = CurrentPageItem.FindResourceItem(n8ResourceNo);
                    drawTarget = new DrawRichXML(CurrentInkPanel, u32DrawNo, resResourceItem.GetResourceFilePath());
                    drawTarget.Bounds = new RectangleF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2,
                        p_piPacketItem.FloatParam3,
                        p_piPacketItem.FloatParam4);
                    drawTarget.ResourceNo = n8ResourceNo;
                    DrawManager.AddDraw(drawTarget);
                    break;
                case PacketType.XMLTextMove:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    drawTarget.Bounds = new RectangleF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2,
                        drawTarget.Bounds.Width,
                        drawTarget.Bounds.Height);
                    break;
                case PacketType.XMLTextRemove:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    DrawManager.DeleteDraw(drawTarget);
                    break;

                //리소스 사용 : 팝블링커
                case PacketType.PopBlinkerShow:
                    // The blinker kind is ByteParam, and InitBounds gets only x and y, so the size
                    // is left to DrawPopBlinker. No resource file is used, hence resource 0.
                    drawTarget = new DrawPopBlinker(CurrentInkPanel, u32DrawNo, (PopBlinkerType)p_piPacketItem.ByteParam);
                    ((DrawPopBlinker)drawTarget).InitBounds(p_piPacketItem.FloatParam1, p_piPacketItem.FloatParam2);
                    drawTarget.ResourceNo = 0;
                    DrawManager.AddDraw(drawTarget);
                    break;
                case PacketType.PopBlinkerMove:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    drawTarget.Bounds = new RectangleF(
                        p_piPacketItem.FloatParam1,
                        p_piPacketItem.FloatParam2,
                        drawTarget.Bounds.Width,
                        drawTarget.Bounds.Height);
                    break;
                case PacketType.PopBlinkerRemove:
                    drawTarget = DrawManager.FindDrawByDrawNo(u32DrawNo);
                    DrawManager.DeleteDraw(drawTarget);
                    break;
                // Types not listed, including the viewport and pointer stick packets handled in
                // RedrawUntilMP3FrameNo, are ignored here.
                default:
                    break;
            }
        }

        /// <summary>
        /// Derives the state from the two sentinels alone: start at uint.MaxValue is None whatever
        /// the end holds, a set start with end at uint.MaxValue is SelectionStarted, and both set
        /// is SelectionCompleted. Order and range are not checked, so start 50 with end 50 counts
        /// as completed.
        /// </summary>
        public SelectionType CheckupSelection()
        {
            SelectionType selectionResult = SelectionType.None;

            if (m_u32SelectionStartMP3FrameNo == uint.MaxValue)
            {
                selectionResult = SelectionType.None;
            }
            else if (m_u32SelectionEndMP3FrameNo == uint.MaxValue)
            {
                selectionResult = SelectionType.SelectionStarted;
            }
            else
            {
                selectionResult = SelectionType.SelectionCompleted;
            }

            return selectionResult;
        }
        /// <summary>
        /// Moves the timeline scroll bar to the frame, held at its Maximum: with Maximum 1000 and
        /// frame 1200 the value becomes 1000. The comparison widens the int Maximum and the uint
        /// frame to long, so no sign mix-up occurs there.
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
        /// Paints the stop-mode waveform panel for the window holding a frame: a cached base image
        /// of grid and waveform, then the selection, cursor and time caption on a fresh copy each
        /// call. The frame also sets the timeline scroll bar. For a missing or empty page the cache
        /// and picture are released, the window fields are zeroed and nothing is drawn.
        /// </summary>
        public void DrawStopModeWaveForm(uint p_DrawMP3FrameNo)
        {
            if (null == CurrentPageItem || CurrentPageItem.TotalFrames == 0)
            {
                if (null != m_bmpWaveFormDrawCache)
                {
                    m_bmpWaveFormDrawCache.Dispose();
                    m_bmpWaveFormDrawCache = null;
                }
                if(null != WaveFormPictureBox.BackgroundImage)
                {
                    WaveFormPictureBox.BackgroundImage.Dispose();
                    WaveFormPictureBox.BackgroundImage = null;
                }
                m_u32DisplayStartWFFrameNo = 0;
                m_u32DisplayEndWFFrameNo = 0;
                m_nDisplayWaveFormWidth = 0;
                return;
            }

            uint u32TotalFrameNo = CurrentPageItem.TotalFrames;

            SetTimeLineScrollBarValue(p_DrawMP3FrameNo);

            // The view pages rather than scrolls: the window length in waveform frames comes from
            // the box width, and the start is the drawn frame rounded down to a whole window.
            // Example: a 400-frame window and drawn frame 1030 give start 800 and end 1200; if the
            // page holds only 1100 waveform frames the end is cut to 1100 and the drawn length
            // covers 300 frames, narrower than the box.
            uint u32DisplayFramesPerWindow = ValueUtil.ConvertDisplayWidthToWaveFormFrames(WaveFormPictureBox.Width);

            uint u32DrawingWFFrameNo = ValueUtil.ConvertMP3FramesToWaveFormFrames(p_DrawMP3FrameNo);
            uint u32StartWaveFormFrameNo = (u32DrawingWFFrameNo / u32DisplayFramesPerWindow) * u32DisplayFramesPerWindow;
            uint u32EndWaveFormFrameNo = u32StartWaveFormFrameNo + u32DisplayFramesPerWindow;

            // 레인더 끝
            uint u32TotalWaveFormFrames = ValueUtil.ConvertMP3FramesToWaveFormFrames(u32TotalFrameNo);

            // 끝 프레임 번호 제한
            if (u32EndWaveFormFrameNo > u32TotalWaveFormFrames)
            {
                u32EndWaveFormFrameNo = u32TotalWaveFormFrames;
            }
            
            // 파형표시길이
            int nDisplayLengthOnPB = ValueUtil.ConvertWaveFormFramesToDisplayWidth(u32EndWaveFormFrameNo - u32StartWaveFormFrameNo);

            // update획을 그림
            Bitmap bmpDrawBuffer = null;
            Graphics graphicsDraw = null;

            // The base image is rebuilt only when the window or drawn length differs from the
            // cached one, so cursor moves inside one window reuse it.
            if (m_u32DisplayStartWFFrameNo != u32StartWaveFormFrameNo ||
                m_u32DisplayEndWFFrameNo != u32EndWaveFormFrameNo ||
                m_nDisplayWaveFormWidth != nDisplayLengthOnPB)
            {
                if (null != m_bmpWaveFormDrawCache)
                {
                    m_bmpWaveFormDrawCache.Dispose();
                    m_bmpWaveFormDrawCache = null;
                }

                bmpDrawBuffer = new Bitmap(WaveFormPictureBox.Width, WaveFormPictureBox.Height);
                graphicsDraw = Graphics.FromImage(bmpDrawBuffer);

                graphicsDraw.Clear(Color.Black);

                Pen grdPen = new Pen(Color.FromArgb(255, 0x18, 0x58, 0x38));
                grdPen.Width = 1;
                // Guide lines run across at y 6, 20, 40 and 54, and down every 50 pixels; x grows
                // before each line is drawn, so the first vertical line is at 50 and none at 0.
                graphicsDraw.DrawLine(grdPen, 0, 20, WaveFormPictureBox.Width, 20);
                graphicsDraw.DrawLine(grdPen, 0, 40, WaveFormPictureBox.Width, 40);
                graphicsDraw.DrawLine(grdPen, 0, 6, WaveFormPictureBox.Width, 6);
                graphicsDraw.DrawLine(grdPen, 0, 54, WaveFormPictureBox.Width, 54);
                for (int x = 0; x < WaveFormPictureBox.Width; )
                {
                    x += 50;
                    graphicsDraw.DrawLine(grdPen, x, 0, x, 60);
                }
                grdPen.Dispose();

                // The renderer draws the window's waveform frames into a bitmap as wide as the
                // drawn length. Its black background is made transparent so the grid shows
                // through, and the temporary bitmap is disposed once copied in. If it returns
                // null, the cached image holds the grid alone.
                Bitmap bitmapBuffer = m_wfWaveFormDrawer.CreateBitmap(
                nDisplayLengthOnPB, WaveFormPictureBox.Height,
                (int)u32StartWaveFormFrameNo,
                (int)u32EndWaveFormFrameNo,
                true);

                if (bitmapBuffer != null)
                {
                    bitmapBuffer.MakeTransparent(Color.Black);
                    graphicsDraw.DrawImage(bitmapBuffer, 0, 0, bitmapBuffer.Width, bitmapBuffer.Height);
                    bitmapBuffer.Dispose();
                }

                graphicsDraw.Dispose();
                graphicsDraw = null;

                m_bmpWaveFormDrawCache = bmpDrawBuffer;
            }

            // The previous picture is disposed before a new clone of the cache is assigned;
            // overlays are painted on the clone so the cache stays free of them.
            if (null != WaveFormPictureBox.BackgroundImage)
            {
                WaveFormPictureBox.BackgroundImage.Dispose();
                WaveFormPictureBox.BackgroundImage = null;
            }

            WaveFormPictureBox.BackgroundImage = (Bitmap)m_bmpWaveFormDrawCache.Clone();
            graphicsDraw = Graphics.FromImage(WaveFormPictureBox.BackgroundImage);

            // Selection overlay: the frames are converted to waveform frames and compared with the
            // window, and a completed range is drawn when its start or end falls in the window or
            // it spans the window. Edges outside are clipped to x 0 or to the drawn length. The
            // range is filled in half-transparent yellow and solid yellow lines mark only edges
            // inside the window; an anchor alone gets just its line.
            SelectionType seltype = CheckupSelection();
            if (seltype != SelectionType.None)
            {
                uint startFrameNo = uint.MaxValue;
                uint endFrameNo = uint.MaxValue;

                if (seltype == SelectionType.SelectionCompleted)
                {
                    startFrameNo = ValueUtil.ConvertMP3FramesToWaveFormFrames(m_u32SelectionStartMP3FrameNo);
                    endFrameNo = ValueUtil.ConvertMP3FramesToWaveFormFrames(m_u32SelectionEndMP3FrameNo);
                }
                else
                {
                    startFrameNo = ValueUtil.ConvertMP3FramesToWaveFormFrames(m_u32SelectionStartMP3FrameNo);
                }

                if ((startFrameNo >= u32StartWaveFormFrameNo && startFrameNo <= u32EndWaveFormFrameNo)
                    ||
                    (endFrameNo >= u32StartWaveFormFrameNo && endFrameNo <= u32EndWaveFormFrameNo)
                    ||
                    (startFrameNo < u32StartWaveFormFrameNo && endFrameNo > u32EndWaveFormFrameNo))
                {
                    int startx = 0;
                    int endx = 0;
                    bool startExistFlag = false;
                    bool endExistFlag = false;

                    if (startFrameNo >= u32StartWaveFormFrameNo && startFrameNo <= u32EndWaveFormFrameNo)
                    {
                        startx = ValueUtil.ConvertWaveFormFramesToDisplayWidth(startFrameNo - u32StartWaveFormFrameNo);
                        startExistFlag = true;
                    }
                    else
                    {
                        startx = 0;
                    }

                    if (seltype == SelectionType.SelectionCompleted)
                    {
                        if (endFrameNo >= u32StartWaveFormFrameNo && endFrameNo <= u32EndWaveFormFrameNo)
                        {
                            endx = ValueUtil.ConvertWaveFormFramesToDisplayWidth(endFrameNo - u32StartWaveFormFrameNo);
                            endExistFlag = true;
                        }
                        else
                        {
                            endx = nDisplayLengthOnPB;
                        }

                        SolidBrush brushSelection = new SolidBrush(Color.FromArgb(128, Color.Yellow));
                        graphicsDraw.FillRectangle(brushSelection, startx, 0, endx-startx, WaveFormPictureBox.Height);
                        brushSelection.Dispose();
                    }

                    Pen pnSelection = new Pen(Color.Yellow);
                    if (startExistFlag)
                    {
                        graphicsDraw.DrawLine(pnSelection, startx, 0, startx, WaveFormPictureBox.Height);
                    }
                    if (endExistFlag)
                    {
                        graphicsDraw.DrawLine(pnSelection, endx, 0, endx, WaveFormPictureBox.Height);
                    }
                    pnSelection.Dispose();
                }
            }

            // The cursor is drawn as a red line when its frame lies inside the window.
            uint pointFrameNo = ValueUtil.ConvertMP3FramesToWaveFormFrames(m_u32SelectionPointMP3FrameNo);
            if (pointFrameNo >= u32StartWaveFormFrameNo && pointFrameNo <= u32EndWaveFormFrameNo)
            {
                int pointx = ValueUtil.ConvertWaveFormFramesToDisplayWidth(pointFrameNo - u32StartWaveFormFrameNo);

                Pen pnSelection = new Pen(Color.Red);
                graphicsDraw.DrawLine(pnSelection, pointx, 0, pointx, WaveFormPictureBox.Height);
                pnSelection.Dispose();
            }

            //특정 페이지의 재생장치 상태 출력
            string strTimeText =
                    "TIME:" + ViewUtil.GetMinuteSecondFromMP3Frames(p_DrawMP3FrameNo) + "/" + ViewUtil.GetMinuteSecondFromMP3Frames(u32TotalFrameNo) + 
                    "  FRAMES:" + p_DrawMP3FrameNo + "/" + u32TotalFrameNo;
            // The caption shows current and total time and frame numbers, drawn as paths at (20,
            // 40): the glyph path is widened with a 5-pixel pen and filled in BlueViolet at alpha
            // 224 as a halo, then widened with a 1.2-pixel pen and filled in white, which gives
            // white glyph outlines.
            SolidBrush brushTimeTextColor = new SolidBrush(Color.White);
            Pen pnTextOutline = new Pen(Color.BlueViolet);
            pnTextOutline.LineJoin = LineJoin.Round;
            GraphicsPath textPath = new GraphicsPath();
            GraphicsPath glowPath = null;
            graphicsDraw.SmoothingMode = SmoothingMode.AntiAlias;
            textPath.AddString(strTimeText, new FontFamily("굴림체"), (int)FontStyle.Bold, 12, new Point(20, 40), StringFormat.GenericTypographic);
            glowPath = (GraphicsPath)textPath.Clone();
            pnTextOutline.Width = 5;
            glowPath.Widen(pnTextOutline);
            pnTextOutline.Width = 1.2f;
            textPath.Widen(pnTextOutline);
            brushTimeTextColor.Color = Color.FromArgb(244 - 20, Color.BlueViolet);
            graphicsDraw.FillPath(brushTimeTextColor, glowPath);
            brushTimeTextColor.Color = Color.White;
            graphicsDraw.FillPath(brushTimeTextColor, textPath);
            textPath.Dispose();
            glowPath.Dispose();
            pnTextOutline.Dispose();
            brushTimeTextColor.Dispose();

            graphicsDraw.Dispose();

            // The window is stored after drawing, so the next call's cache check and
            // ClickWaveForm's x mapping use the window now on screen.
            m_u32DisplayStartWFFrameNo = u32StartWaveFormFrameNo;
            m_u32DisplayEndWFFrameNo = u32EndWaveFormFrameNo;
            m_nDisplayWaveFormWidth = nDisplayLengthOnPB;
        }
    }
}
