/*
 * Runs the main window of a lecture authoring tool: each lecture page is a tab holding an ink
 * panel, and the stop, play and record processors handle input and audio according to
 * m_enumWorkMode. ActivePage sets the current page, ink panel and tab together, fills the action
 * and resource grids and re-initialises the processors for that page. Whenever page audio changes,
 * the same order is used: every processor frees its audio, the change is applied, then the stop
 * processor is initialised, its ChannelStop is handed to the play processor, the play processor is
 * initialised, and the cursor is moved. A lecture is edited in a master work folder, and
 * SaveLecture packs that folder into an .otl file with a .png and a .dat file beside it.
 * m_boolUpdated holds whether there are unsaved changes; it drives the window title and the save
 * prompts before closing, opening, clearing or editing the scenario.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;


using ComponentFactory.Krypton.Toolkit;

using Un4seen.Bass;
using Un4seen.Bass.AddOn.Mix;
using Un4seen.Bass.AddOn.EncOgg;

using ICSharpCode.SharpZipLib.Zip;

namespace ixtalio
{
    public partial class MainForm : KryptonForm
    {
        #region 필요한 컴포넌트 객체들

        /// <summary>
        /// The tool box's four quick slots (tool type, shape type and draw property) feed the
        /// quick-tool buttons and their preview panels. The drawing palette menu shows it as a
        /// modal dialog.
        /// </summary>
        private ToolBox             m_tbToolBox;                    // 도구상자

        #endregion

        #region 유저 컨트롤 처리 매니저들

        /// <summary>
        /// Holds the lecture's PageItem list. LoadLecture fills it from lectureinfo.xml and
        /// SaveLecture writes it back. Tabs are created in page index order, so tab i shows page i.
        /// </summary>
        private PageManager         m_pmPageManager;                // 강의페이지 관리자

        /// <summary>
        /// LastDrawNo is saved in lectureinfo.xml under lecture/lastdrawno and reset to 0 when a
        /// lecture is cleared. ActivePage empties the draw list each time a page is activated.
        /// Every ink panel's Paint draws this manager's contents.
        /// </summary>
        private DrawManager         m_dmDrawManager;                // 객체그리기 관리자

        /// <summary>
        /// Holds the selection point, start and end frames that play, record and delete operations
        /// read. After each of its Init calls, its ChannelStop is copied into the play processor.
        /// </summary>
        private StopModeProcessor   m_smpStopModeProcessor;         // 정지모드시 유저 컨트롤 처리기

        /// <summary>
        /// Handles input while playing. Its OuterChannelStop must be reassigned from the stop
        /// processor before each of its Init calls.
        /// </summary>
        private PlayModeProcessor   m_pmpPlayModeProcessor;         // 재생모드시 유저 컨트롤 처리기

        /// <summary>
        /// Handles input while recording. It also loads external MP3 files into the current page.
        /// </summary>
        private RecordModeProcessor m_rmpRecordModeProcessor;       // 녹화모드시 유저 컨트롤 처리기

        #endregion

        #region 맴버 변수
        /// <summary>
        /// Only StartPlaying, StartRecording, StopPlaying, StopRecording, ClearLecture and the Load
        /// handler assign this field, and every input handler switches on it.
        /// SetUIByCurrentWorkMode must be called after each change so the menus and buttons match
        /// the mode.
        /// </summary>
        private WorkMode m_enumWorkMode = WorkMode.Stop;

        /// <summary>
        /// Write it through the Updated property so the title is refreshed. SaveLecture sets it to
        /// false only when a save runs to the end, so callers test it after SaveLecture to learn
        /// whether the save happened.
        /// </summary>
        private bool            m_boolUpdated = false;

        /// <summary>
        /// These three are set together by ActivePage and cleared together by ClearLecture and by
        /// deleting the last page. CheckupCurrentPageActivated requires all three to be non-null.
        /// </summary>
        private ScrollTabPage   m_scpCurrentScrollTabPage = null;           // 현재 활성화중인 강의페이지 TabPage UI 객체
        private PageItem        m_piCurrentPageItem = null;                 // 현재 활성화중인 강의페이지 강의페이지 객체
        private InkPanel        m_ipCurrentInkPanel = null;                 // 현재 활성화중인 강의페이지 InkPanel UI 객체

        /// <summary>
        /// Set only from the second command-line argument. The .otl, .png and .dat files are all
        /// written into this folder, and it stays empty when that argument is absent.
        /// </summary>
        private string          m_strLectureDir = "";
        /// <summary>
        /// Empty means the lecture has never been saved or opened. SaveLecture then makes a new
        /// numbered name, and SetWindowText shows the default untitled name.
        /// </summary>
        private string          m_strLectureFilePath = "";	//강의파일 전체경로명(.otl)

        /// <summary>
        /// Title and type come from the first two lines of the .dat file. When either is empty,
        /// SaveLecture asks for both through the LectureInfo dialog before saving.
        /// </summary>
        private string          m_strLectureTitle = "";	    //강의 파일 타이틀
	    private string          m_strLectureType = "";	    //강의 파일 타입
        /// <summary>
        /// True only while playback was started from the re-recording menu item. The play button
        /// and the stop-mode LecturePlay job set it back to false. btnStop_Click reads it to decide
        /// whether the play processor checks the pointer stick's end.
        /// </summary>
        private bool            m_boolRecordingPlay = false;
        
        #endregion

        #region 외부 정보 프로퍼티

        /// <summary>
        /// The properties in this region return the form's own controls and current-page fields.
        /// Anything changed through them changes this form directly.
        /// </summary>
        public System.Windows.Forms.Timer UpdatePlayTimer
        {
            get { return timerUpdatePlayDisplayTimer; }
        }

        public System.Windows.Forms.HScrollBar TimeLineHScrollBar
        {
            get { return hsbTimeLine; }
        }

        /// <summary>
        /// The time line scroll bar's value is an MP3 frame number from 0 to the page total, and one
        /// large step equals the frames that fit across the wave form's width in pixels. A scroll
        /// bar's value reaches Maximum - LargeChange + 1 at most, so Maximum lies that step past
        /// the total.
        /// </summary>
        public void SetTimeLineRange(uint p_u32TotalFrames)
        {
            // Worked example: if the wave form width converts to 200 frames and the page has 5000
            // frames, Maximum becomes 5199 and LargeChange 200. The highest value a user can reach
            // is 5199 - 200 + 1 = 5000, the last frame.
            int largeChange = (int)(ValueUtil.ConvertDisplayWidthToMP3Frames(pbWaveForm.Width));
            hsbTimeLine.Maximum = (int)p_u32TotalFrames + largeChange - 1;
            hsbTimeLine.LargeChange = largeChange;
        }

        public KryptonHeaderGroup ActionModifyToolHeaderGroup
        {
            get { return hgActionModifyTool; }
        }

        public ScrollTabPage CurrentScrollTabPage
        {
            get { return m_scpCurrentScrollTabPage; }
        }

        public PageItem CurrentPageItem
        {
            get { return m_piCurrentPageItem; }
        }

        public InkPanel CurrentInkPanel
        {
            get { return m_ipCurrentInkPanel; }
        }

        public DrawManager DrawManager
        {
            get { return m_dmDrawManager; }
        }

        public ToolBox ToolBox
        {
            get { return m_tbToolBox; }
        }

        public System.Windows.Forms.DataGridView ActionListDataGridView
        {
            get { return this.dgvActionList; }
        }

        public System.Windows.Forms.DataGridView ResourceListDataGridView
        {
            get { return this.dgvResourcePool; }
        }
        
        public System.Windows.Forms.PictureBox PointerStickPictureBox
        {
            get { return this.pbPointerStick; }
        }

        public System.Windows.Forms.PictureBox WaveFormPictureBox
        {
            get { return this.pbWaveForm; }
        }

        public System.Windows.Forms.PictureBox SpectrumPictureBox
        {
            get { return this.pbSpectrum; }
        }

        public EConTech.Windows.MACUI.MACTrackBar RecordVolumeTrackBar
        {
            get { return this.tbRecordVolume; }
        }

        public EConTech.Windows.MACUI.MACTrackBar PlayVolumeTrackBar
        {
            get { return this.tbPlayVolume; }
        }

        /// <summary>
        /// The setter calls SetWindowText on every assignment, even when the value does not change,
        /// so the title always matches the flag.
        /// </summary>
        public bool Updated
        {
            set
            {
                m_boolUpdated = value;
                SetWindowText();
            }
            get
            {
                return m_boolUpdated;
            }
        }

        public bool RecordingPlay
        {
            get { return m_boolRecordingPlay; }
        }
        #endregion

        /// <summary>
        /// InitializeComponent runs first so that every designer control exists. The page manager,
        /// draw manager and tool box are created before the three processors, which receive this
        /// form; their properties are therefore non-null while the processor constructors run.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            
            m_pmPageManager = new PageManager(PagePlaceType.IxtalioMasterPage);
            
            m_dmDrawManager = new DrawManager();

            m_tbToolBox = new ToolBox();

            // BASS registration is done once here, before any processor is created.
            BassNet.Registration("registrant@mail.example", "BASS_REGISTRATION_KEY");

            m_smpStopModeProcessor = new StopModeProcessor(this);

            m_pmpPlayModeProcessor = new PlayModeProcessor(this);

            m_rmpRecordModeProcessor = new RecordModeProcessor(this);
        }

        /// <summary>
        /// The DPI is read from a Graphics object created for this form and stored in the static
        /// ScreenDpi. CreateLecturePageUI copies it into each new InkPanel, so this must run before
        /// any page UI is built; the Load handler calls it before NewLecture and LoadLecture.
        /// </summary>
        private void SetScreenDpi()
        {
            Graphics graphics = CreateGraphics();
           
            ScreenDpi.DpiX = graphics.DpiX;
            ScreenDpi.DpiY = graphics.DpiY;

            graphics.Dispose();
            graphics = null;
        }
        
        // Form 초기화 시작 메서드
        private void MainForm_Load(object sender, EventArgs e)
        {
            //QuickTool UI 객체 초기설정
            SetQuickButtonImage(btnQuickTool1, m_tbToolBox.Quick1ToolType, m_tbToolBox.Quick1ShapeType);
            // All four quick buttons get their icons from the tool box's current slots before any
            // page exists. The key handlers repeat this whenever a processor returns
            // SettingQuickToolUI.
            SetQuickButtonImage(btnQuickTool2, m_tbToolBox.Quick2ToolType, m_tbToolBox.Quick2ShapeType);
            SetQuickButtonImage(btnQuickTool3, m_tbToolBox.Quick3ToolType, m_tbToolBox.Quick3ShapeType);
            SetQuickButtonImage(btnQuickTool4, m_tbToolBox.Quick4ToolType, m_tbToolBox.Quick4ShapeType);

            //강의 작업폴더 생성 체크
            FileUtil.CheckAndCreateDirectoryMulti(FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkMasterDir));
            // Both work folders are created if they are missing. NewLecture clears the master
            // folder and EditScenario copies between the two, so both must exist before either
            // runs.
            FileUtil.CheckAndCreateDirectoryMulti(FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkTempDir));
            
            //모니터 DPI 설정
            SetScreenDpi();

            // Restores the check mark of the page size saved in settings. New pages are created
            // with this index.
            SetDefaultPageSize(Properties.Settings.Default.LastPageSizeType);
            
            //강의 초기화
            NewLecture();

            // The form always starts in Stop mode with an empty lecture; an opened lecture
            // replaces it below.
            m_enumWorkMode = WorkMode.Stop;
            SetUIByCurrentWorkMode();

            // Index 0 is the program path. Index 1 must equal a fixed tag, compared exactly and
            // case-sensitively. Index 2 is the lecture folder, and index 3 is a lecture file name
            // inside that folder. With no arguments, a wrong tag or only the tag, the form shows a
            // message and closes. With a folder but no file name, an empty lecture is kept for
            // that folder.
            string[] cmdArgs = Environment.GetCommandLineArgs();

            //인자가 있으면
            if (cmdArgs.Length > 1)
            {
                string appSecTag = cmdArgs[1];
                if (!appSecTag.Equals("o2trusted"))
                {
                    InteractiveBox.Message("신뢰되지 않은 접근입니다. 종료합니다.");
                    // Closing from Load raises FormClosing. NewLecture has just set m_boolUpdated
                    // to false, so CheckFormClose answers No without asking, and the processors
                    // are disposed.
                    this.Close();
                    return;
                }

                //강의 디렉토리가 있으면
                if (cmdArgs.Length > 2)
                {
                    m_strLectureDir = cmdArgs[2];
                    if (!Directory.Exists(m_strLectureDir))
                    {
                        InteractiveBox.Message(m_strLectureDir + " 디렉토리는 존재하지 않습니다. 종료합니다.");
                        this.Close();
                        return;
                    }

                    // 강의 파일이 있으면
                    if (cmdArgs.Length > 3)
                    {
                        // The file name is joined to the folder with a backslash; for example,
                        // folder D and name x.otl give D\x.otl.
                        string lectureFilePath = m_strLectureDir + @"\" + cmdArgs[3];
                        if (FileUtil.FileExist(lectureFilePath))
                        {
                            this.Cursor = Cursors.WaitCursor;

                            m_strLectureFilePath = lectureFilePath;

                            // LoadLecture reads the master work folder, so the package is
                            // extracted before it runs.
                            FileUtil.ExtractLectureFile(m_strLectureFilePath);

                            LoadLecture();

                            // Pages are only activated when the lecture has any. ActivePage is
                            // called directly instead of relying on SelectedIndexChanged to
                            // activate the first tab.
                            if (m_pmPageManager.GetPageCount() > 0)
                            {
                                tcLecturePages.SelectedIndex = 0;
                                ActivePage((ScrollTabPage)tcLecturePages.SelectedTab);
                            }
                            // Loading does not count as a change. The title shows the file name
                            // without the modified marker.
                            Updated = false;
                            this.Cursor = Cursors.Default;
                            
                        }
                        else
                        {
                            // 강의 파일이 지정되었으나 존재하지 않으면 오류 메시지보여주고 종료.
                            if (!FileUtil.FileExist(lectureFilePath))
                            {
                                InteractiveBox.Message(lectureFilePath + " 파일은 존재하지 않습니다. 종료합니다.");
                                this.Close();
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // 강의 폴더가 없으면 오류 메시지보여주고 종료.
                    InteractiveBox.Message("인증되지 않은 접근입니다. 종료합니다.");
                    this.Close();
                    return;
                }
            }
            else
            {
                // 인자가 없으면 오류메시지 띄우고 종료.
                InteractiveBox.Message("인증되지 않은 접근입니다.. 종료합니다.");
                this.Close();
                return;
            }
        }

        #region UI 이벤트 핸들러

        /// <summary>
        /// Both panels follow the header group's width less 9 pixels; for example, a width of 1000
        /// gives panels 991 wide.
        /// </summary>
        private void hgLectureAudioModifyTool_SizeChanged(object sender, EventArgs e)
        {
            int panelWidth = hgLectureAudioModifyTool.Width - 9;
            panelTimeLine.Width = panelWidth;

            panelWaveForm.Width = panelWidth;
        }
        
        private void hgActionModifyTool_SizeChanged(object sender, EventArgs e)
        {
            // The action list takes 70 percent of the height less 2, truncated: a height of 338
            // gives 336 * 0.7 = 235.2, so 235. The resource grid is docked Fill and takes what
            // remains.
            int mainPanelHeight = hgActionModifyTool.Height - 2;
            dgvActionList.Height = (int)(mainPanelHeight * 0.7);
        }

        private void hgLectureAudioModifyTool_CollapsedChanged(object sender, EventArgs e)
        {
            // The two tool header groups mirror each other's Collapsed state, so collapsing either
            // one collapses both.
            hgActionModifyTool.Collapsed = hgLectureAudioModifyTool.Collapsed;
        }

        private void hgActionModifyTool_CollapsedChanged(object sender, EventArgs e)
        {
            hgLectureAudioModifyTool.Collapsed = hgActionModifyTool.Collapsed;
        }

        /// <summary>
        /// A modified lecture must be saved before the scenario dialog runs. An OK answer saves
        /// first, Cancel stops, and any other answer continues without saving. The temp folder
        /// holds a copy of the master while the dialog is open, and the dialog's result decides
        /// whether that copy replaces the master.
        /// </summary>
        private void EditScenario()
        {
            DialogResult result = DialogResult.None;
            if (m_boolUpdated)
            {
                result = InteractiveBox.Question("강의 시나리오를 편집하려면 변경된 내용을 저장해야 합니다. 저장할까요 ?");
                if (result == DialogResult.OK)
                {
                    SaveLecture(false);
                    // A save that was dropped leaves the lecture modified, and the edit does not
                    // start.
                    if (m_boolUpdated)
                    {
                        return;
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
            }

            // All three processors release their audio before the work folders are cleared and
            // copied. Every path below that rebuilds audio starts from this released state.
            m_pmpPlayModeProcessor.FreeAudio();

            m_smpStopModeProcessor.FreeAudio();

            m_rmpRecordModeProcessor.FreeAudio();

            FileUtil.ClearDirectory(FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkTempDir));

            // The temp folder is emptied first, so it holds an exact copy of the master and
            // nothing left over from earlier use.
            FileUtil.CopyDirectory(FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkMasterDir), FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkTempDir));
            
            Scenario scenarioForm = new Scenario();

            result = scenarioForm.ShowDialog();

            // Re-applies the page size check marks from the saved setting once the dialog has
            // closed.
            SetDefaultPageSize(Properties.Settings.Default.LastPageSizeType);
            
            if (result == DialogResult.OK)
            {
                // On OK the master folder is emptied and refilled from the temp copy, then
                // reloaded. Updated is set to true because the content changed without being
                // saved, and the first tab is activated directly.
                FileUtil.ClearDirectory(FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkMasterDir));

                FileUtil.CopyDirectory(FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkTempDir), FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkMasterDir));

                LoadLecture();
                Updated = true;

                if (tcLecturePages.TabPages.Count > 0)
                {
                    ActivePage((ScrollTabPage)tcLecturePages.TabPages[0]);
                }
            }
            else
            {
                FileUtil.ClearDirectory(FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkTempDir));

                // The master is unchanged, so the audio released above is rebuilt for the current
                // page in the usual order, and the cursor stays where it was.
                if (m_piCurrentPageItem != null)
                {
                    uint selectionPointMP3FrameNo = m_smpStopModeProcessor.SelectionPointMP3FrameNo;
                    m_smpStopModeProcessor.Init();
                    m_pmpPlayModeProcessor.OuterChannelStop = m_smpStopModeProcessor.ChannelStop;
                    m_pmpPlayModeProcessor.Init();
                    Thread.Sleep(500);
                    m_smpStopModeProcessor.GotoByMP3FrameNo(selectionPointMP3FrameNo);
                }
            }
        }

        private void btnScenario_Click(object sender, EventArgs e)
        {
            EditScenario();
        }

        /// <summary>
        /// Stylus events do nothing in Stop mode. In Play and Record mode they go to the matching
        /// processor with the strokes group number and the point.
        /// </summary>
        private void onInkPanelStylusPenDown(int p_nStrokesGroupNo, PointF p_ptPoint)
        {
            switch (m_enumWorkMode)
            {
                case WorkMode.Stop:
                    break;
                case WorkMode.Play:
                    m_pmpPlayModeProcessor.InkPanelStylusPenDownInPlayMode(p_nStrokesGroupNo, p_ptPoint);
                    break;
                case WorkMode.Record:
                    m_rmpRecordModeProcessor.InkPanelStylusPenDownInRecordMode(p_nStrokesGroupNo, p_ptPoint);
                    break;
            }
        }
        
        /// <summary>
        /// Routed like the pen-down event: Stop mode ignores it.
        /// </summary>
        private void onInkPanelStylusPenMove(int p_nStrokesGroupNo, PointF p_ptPoint)
        {
            switch (m_enumWorkMode)
            {
                case WorkMode.Stop:
                    break;
                case WorkMode.Play:
                    m_pmpPlayModeProcessor.InkPanelStylusPenMoveInPlayMode(p_nStrokesGroupNo, p_ptPoint);
                    break;
                case WorkMode.Record:
                    m_rmpRecordModeProcessor.InkPanelStylusPenMoveInRecordMode(p_nStrokesGroupNo, p_ptPoint);
                    break;
            }
        }

        /// <summary>
        /// Routed like the pen-down event. Pen-up in Stop mode is ignored.
        /// </summary>
        private void onInkPanelStylusPenUp(int p_nStrokesGroupNo, PointF p_ptPoint)
        {
            switch (m_enumWorkMode)
            {
                case WorkMode.Stop:
                    break;
                case WorkMode.Play:
                    m_pmpPlayModeProcessor.InkPanelStylusPenUpInPlayMode(p_nStrokesGroupNo, p_ptPoint);
                    break;
                case WorkMode.Record:
                    m_rmpRecordModeProcessor.InkPanelStylusPenUpInRecordMode(p_nStrokesGroupNo, p_ptPoint);
                    break;
            }
        }

        /// <summary>
        /// Mouse-down is the only ink panel event the stop processor receives. Every mode gets it.
        /// </summary>
        private void onInkPanelMouseDown(object sender, MouseEventArgs e)
        {
            switch (m_enumWorkMode)
            {
                case WorkMode.Stop:
                    m_smpStopModeProcessor.InkPanelMouseDownInStopMode(e);
                    break;
                case WorkMode.Play:
                    m_pmpPlayModeProcessor.InkPanelMouseDownInPlayMode(e);
                    break;
                case WorkMode.Record:
                    m_rmpRecordModeProcessor.InkPanelMouseDownInRecordMode(e);
                    break;
            }
        }

        /// <summary>
        /// Mouse movement over the ink panel is ignored in Stop mode.
        /// </summary>
        private void onInkPanelMouseMove(object sender, MouseEventArgs e)
        {
            switch (m_enumWorkMode)
            {
                case WorkMode.Stop:
                    break;
                case WorkMode.Play:
                    m_pmpPlayModeProcessor.InkPanelMouseMoveInPlayMode(e);
                    break;
                case WorkMode.Record:
                    m_rmpRecordModeProcessor.InkPanelMouseMoveInRecordMode(e);
                    break;
            }
        }

        /// <summary>
        /// Every ink panel paints the draw manager's contents, which ActivePage resets for the
        /// active page.
        /// </summary>
        private void onInkPanelPaint(object sender, PaintEventArgs e)
        {
            m_dmDrawManager.DrawAllDraw(e.Graphics);
        }

        #endregion

        #region 강의 파일 관리 메서드

        /// <summary>
        /// Builds the controls for one page: an InkPanel inside a FramePanel inside a
        /// ScrollTabPage. The tab keeps references to both panels and the PageItem, and the new tab
        /// is appended last. The form's ink, stylus, paint and scroll handlers are attached here,
        /// so every page routes its input through the work-mode switches.
        /// </summary>
        private void CreateLecturePageUI(PageItem p_piPageItem)
        {
            ScrollTabPage lectureTabPage = null;
            FramePanel framePanel = null;
            InkPanel inkPanel = null;

            // The tab number is counted before the tab is added; with three tabs present, the new
            // one is numbered 4.
            int tabNo = tcLecturePages.TabPages.Count + 1;

            inkPanel = new InkPanel();
            framePanel = new FramePanel();

            lectureTabPage = new ScrollTabPage();

            //잉크패널을 Frame 패널에 올림
            framePanel.Controls.Add(inkPanel);
            //ScrollTabPage 컨트롤러에 잉크패널을 올림
            lectureTabPage.Controls.Add(framePanel);
                        
            //잉크 패널 객체 포인터 저장
            lectureTabPage.InkPanel = inkPanel;
            //프레임 패널 객체 포인터 저장
            lectureTabPage.FramePanel = framePanel;

            //강의 페이지 객체 포인터 저장
            lectureTabPage.PageItem = p_piPageItem;

            // Scrolling a page tab is passed on in Record and Play mode only.
            lectureTabPage.Scroll += new ScrollEventHandler(onScrollTabPageScroll);

            //잉크 패널의 속성 설정
            //강의 페이지 아이템 객체 보관
            inkPanel.PageItem = p_piPageItem;
            //강의자료 교재로 화면 배경으로 띄운다
            inkPanel.BackgroundImage = p_piPageItem.LectureImage;
            // The lecture image is drawn unscaled from the top-left corner.
            inkPanel.BackgroundImageLayout = ImageLayout.None;
            //초기 펜 인덱스 설정
            inkPanel.PenColorIndex = 14;
            // New panels start with pen colour index 14, a thin line and ink mode off. Drag and
            // drop is disabled.
            inkPanel.PenThickness = LineThickness.Thin;
            inkPanel.InkMode = false;
            inkPanel.AllowDrop = false;

            //이벤트 핸들러 등록
            
            inkPanel.MouseDown += new MouseEventHandler(onInkPanelMouseDown);
            inkPanel.MouseMove += new MouseEventHandler(onInkPanelMouseMove);
            inkPanel.Paint += new PaintEventHandler(onInkPanelPaint);

            inkPanel.StylusPenDown += new eventStylusPenDown(this.onInkPanelStylusPenDown);
            inkPanel.StylusPenMove += new eventStylusPenMove(this.onInkPanelStylusPenMove);
            inkPanel.StylusPenUp += new eventStylusPenUp(this.onInkPanelStylusPenUp);

            //잉크페널 Dpi 설정
            inkPanel.DpiX = ScreenDpi.DpiX;
            // Takes the DPI that SetScreenDpi stored during Load.
            inkPanel.DpiY = ScreenDpi.DpiY;

            //잉크패널 프레임 설정
            framePanel.SetPageFrameType(p_piPageItem.LectureImageType);
            // The frame's style and size come from the page item's image type and page size.
            framePanel.SetLecturePageSize(p_piPageItem.PageSize);

            //세로 가로 스크롤
            lectureTabPage.AutoScroll = true;
            //탭 타이틀 설정
            lectureTabPage.Text = tabNo + " 페이지";
            //페이지 탭컨트롤에 추가
            tcLecturePages.TabPages.Add(lectureTabPage);
        }

        /// <summary>
        /// Stop mode ignores tab page scrolling.
        /// </summary>
        private void onScrollTabPageScroll(object sender, ScrollEventArgs e)
        {
            if (m_enumWorkMode == WorkMode.Record)
            {
                m_rmpRecordModeProcessor.onTabPageScrollInRecordMode();
            }
            else if (m_enumWorkMode == WorkMode.Play)
            {
                m_pmpPlayModeProcessor.onTabPageScrollInPlayMode();
            }
        }
        
        //강의 불러오기 메서드
        private void LoadLecture()
        {
            // Rebuilds the page tabs from the master work folder. Without lectureinfo.xml no pages
            // are loaded and no tabs are created. It activates no page; callers do that
            // afterwards.
            tcLecturePages.TabPages.Clear();

            m_dmDrawManager.LastDrawNo = 0;

            string WorkDir = FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkMasterDir);

            string lectureInfoXmlPath = WorkDir + @"\lectureinfo.xml";

            XmlUtil xmlUtil = null;
            if (FileUtil.FileExist(lectureInfoXmlPath))
            {
                xmlUtil = XmlUtil.GetInstance(lectureInfoXmlPath);
                // Restores the draw counter that SaveLecture wrote, then loads the page list from
                // the same XML.
                m_dmDrawManager.LastDrawNo = Convert.ToUInt32(xmlUtil["lecture", "lastdrawno"]);
                m_pmPageManager.LoadPageList(xmlUtil);
            }
            
            PageItem lecturePage = null;
            for (int i = 0; i < m_pmPageManager.GetPageCount(); i++)
            {
                lecturePage = m_pmPageManager.GetPageItem(i);

                CreateLecturePageUI(lecturePage);
            }

            // The .dat file sits in the lecture folder with the .otl file's base name; for
            // example, 0000000042.otl pairs with 0000000042.dat.
            string lectureFileBaseName = FileUtil.GetOnlyFileNameWithoutExt(m_strLectureFilePath);
            string lectureExtraPath = m_strLectureDir + @"\" + lectureFileBaseName + ".dat";

            if (FileUtil.FileExist(lectureExtraPath))
            {
                using (StreamReader sr = new StreamReader(lectureExtraPath))
                {
                    // The first line is the title and the second the type. The third line, the
                    // play time written by SaveLecture, is not read here.
                    m_strLectureTitle = sr.ReadLine();
                    m_strLectureType = sr.ReadLine();
                    sr.Close();
                }
            }
        }

        //강의 저장 메서드
        private void SaveLecture(bool p_boolNewName)
        {

            // Every early return leaves m_boolUpdated unchanged, which is how callers detect a
            // save that did not happen. Cancelling the LectureInfo dialog stops the save before
            // any file is touched.
            if (m_strLectureTitle.Length == 0 || m_strLectureType.Length == 0)
            {
                LectureInfo lectureInfo = new LectureInfo();
                lectureInfo.LectureTitle = m_strLectureTitle;
                lectureInfo.LectureType = m_strLectureType;
                DialogResult lectureInfoResult = lectureInfo.ShowDialog();
                if (lectureInfoResult == DialogResult.OK)
                {
                    m_strLectureTitle = lectureInfo.LectureTitle;
                    m_strLectureType = lectureInfo.LectureType;
                }
                else
                {
                    return;
                }
            }

            //새강의 파일 이름 생성
            string lectureFileBaseName = "";
            // A new name is made when the lecture has no file yet or when Save As was chosen;
            // otherwise the existing base name is reused for the .png and .dat files.
            if (m_strLectureFilePath == "" || p_boolNewName)
            {
                uint lectureNumber = FileUtil.GetNextNewOTLNumber(m_strLectureDir);

                // The number is padded to nine digits behind a leading zero: 42 gives 0000000042,
                // and the file becomes 0000000042.otl in the lecture folder.
                lectureFileBaseName = @"0" + string.Format("{0:D9}", lectureNumber);
                
                string newOtlFilePath = m_strLectureDir + @"\" + lectureFileBaseName + ".otl";
                m_strLectureFilePath = newOtlFilePath;
            }
            else
            {
                lectureFileBaseName = FileUtil.GetOnlyFileNameWithoutExt(m_strLectureFilePath);
            }


            this.Cursor = Cursors.WaitCursor;

            string WorkDir = FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkMasterDir);

            string lectureInfoXmlPath = WorkDir + @"\lectureinfo.xml";

            XmlUtil xmlUtil = XmlUtil.GetInstance(lectureInfoXmlPath);
            // The draw counter is stored as text beside the page list, and the XML is written out
            // before any page is saved.
            xmlUtil["lecture", "lastdrawno"] = m_dmDrawManager.LastDrawNo.ToString();
            m_pmPageManager.SavePageList(xmlUtil);
            xmlUtil.SaveToFile();

            PageItem lecturePage = null;
            uint lectureTotalFrames = 0;
            // Sums every page's frames for the play time and saves each page into the work folder
            // before the package is built.
            for (int i = 0; i < m_pmPageManager.GetPageCount(); i++)
            {
                lecturePage = m_pmPageManager.GetPageItem(i);
                lectureTotalFrames += lecturePage.TotalFrames;
                lecturePage.SavePage();
            }

            // Integer division truncates: a lecture converting to 12999 ms is recorded as 12
            // seconds.
            uint lecturePlayTimeSeconds = (ValueUtil.ConvertMP3FramesToMilliseconds(lectureTotalFrames) / 1000);

            // The package is built from the work folder only after the XML and every page have
            // been saved.
            // A package that could not be written ends the save here, and the lecture stays
            // modified.
            if (FileUtil.CreateLectureFile(m_strLectureFilePath) == false)
            {
                this.Cursor = Cursors.Default;
                return;
            }

            // A .png copy of the first page's background is written beside the .otl file. With no
            // pages, no .png is written.
            string firstPageBgImagePath = "";
            if (m_pmPageManager.GetPageCount() > 0)
            {
                lecturePage = m_pmPageManager.GetPageItem(0);
                string firstPageBgImageSource = lecturePage.GetLectureImagePath();
                firstPageBgImagePath = m_strLectureDir + @"\" + lectureFileBaseName + ".png";

                // On Windows the directory separator is already a backslash, so these Replace
                // calls change nothing there.
                Bitmap firstPageBgImage = new Bitmap(firstPageBgImageSource.Replace('\\', Path.DirectorySeparatorChar));
                firstPageBgImage.Save(firstPageBgImagePath.Replace('\\', Path.DirectorySeparatorChar), System.Drawing.Imaging.ImageFormat.Png);
                firstPageBgImage.Dispose();
                firstPageBgImage = null;
            }

            // The .dat file holds three lines: title, type and play time in seconds. It is
            // overwritten on every save.
            string lectureExtraPath = m_strLectureDir + @"\" + lectureFileBaseName + ".dat";

            StreamWriter lectureDataWriter = new StreamWriter(lectureExtraPath);

            try
            {
                lectureDataWriter.WriteLine(m_strLectureTitle);
                lectureDataWriter.WriteLine(m_strLectureType);
                lectureDataWriter.WriteLine(lecturePlayTimeSeconds.ToString());
                lectureDataWriter.Flush();
            }
            finally
            {
                if (lectureDataWriter != null)
                {
                    lectureDataWriter.Dispose();
                }
            }

            // Clearing the flag removes the modified marker from the title and lets later close
            // and open checks pass without asking.
            Updated = false;

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A modified lecture asks whether to save: OK means save, No means discard, and any other
        /// answer becomes Cancel. An unmodified lecture returns No, so callers close or continue
        /// without asking.
        /// </summary>
        private DialogResult CheckFormClose()
        {
            if (m_boolUpdated)
            {
                DialogResult result = InteractiveBox.Choice("내용이 수정되었습니다. 저장할까요 ?");
                if (result == DialogResult.OK)
                {
                    return DialogResult.OK;
                }
                else if (result == DialogResult.No)
                {
                    return DialogResult.No;
                }
                else
                {
                    return DialogResult.Cancel;
                }
            }

            return DialogResult.No;
        }
        
        /// <summary>
        /// Cancel keeps the form open. For OK the lecture is saved, and the form stays open if the
        /// save did not happen. After that, all three processors are disposed, the lecture is
        /// cleared and the tool box and ink cursors are released.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult checkResult = CheckFormClose();
            if (checkResult == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            else if (checkResult == DialogResult.OK)
            {
                SaveLecture(false);
                // A save that was dropped leaves the lecture modified, and the form stays open.
                if (m_boolUpdated)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // An exception during cleanup is shown in a message box. e.Cancel is not set, so the
            // form still closes.
            try
            {
                m_rmpRecordModeProcessor.Dispose();
                m_pmpPlayModeProcessor.Dispose();
                m_smpStopModeProcessor.Dispose();
                ClearLecture();
                m_tbToolBox.Clear();
                CursorUtil.RemoveAllInkCursor();
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message + "\r\n\r\n" + excp.StackTrace);
            }
        }
        #endregion

        #region 키입력 처리

        /// <summary>
        /// Keys are sent to the handler for the current work mode. Keys that handler claims are
        /// consumed, and all others reach the base class and the focused control.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message p_msgMessage, System.Windows.Forms.Keys p_kdKeyData) 
        {
            bool boolResult = false;
            
            switch (m_enumWorkMode)
            {
                case WorkMode.Play:
                    boolResult = PlayModeKeyProcess(ref p_msgMessage, p_kdKeyData);
                    break;
                case WorkMode.Record:
                    boolResult = RecordModeKeyProcess(ref p_msgMessage, p_kdKeyData);
                    break;
                case WorkMode.Stop:
                    boolResult = StopModeKeyProcess(ref p_msgMessage, p_kdKeyData);
                    break;
            }
            
            if (boolResult)
            {
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref p_msgMessage, p_kdKeyData);  // 위의 경우들이 모두 아니면 베이스 클래스로 넘김
            }
        }

        /// <summary>
        /// Each listed key is consumed even when no page is active, after
        /// CheckupCurrentPageActivated has shown its message. The job the play processor returns
        /// decides what this form does next.
        /// </summary>
        private bool PlayModeKeyProcess(ref System.Windows.Forms.Message p_msgMessage, System.Windows.Forms.Keys p_kdKeyData)
        {
            WorkModeCrossJob wmcjJobResult = WorkModeCrossJob.None;

            switch (p_kdKeyData)
            {
                case Keys.Tab:
                case Keys.Enter:
                case Keys.Space:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.Insert:
                case Keys.Delete:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.Multiply:
                case Keys.Add:
                case Keys.Subtract:
                // Control | ControlKey is the key data for the Ctrl key pressed on its own, and
                // Alt | Menu is the Alt key on its own.
                case Keys.Control | Keys.ControlKey:
                case Keys.Alt | Keys.Menu:
                    {
                        if (CheckupCurrentPageActivated())
                        {
                            wmcjJobResult = m_pmpPlayModeProcessor.ProcessKey(ref p_msgMessage, p_kdKeyData);
                            switch (wmcjJobResult)
                            {
                                // The wait cursor stays on while StopPlaying runs.
                                case WorkModeCrossJob.LecturePlayStop:
                                    {
                                        this.Cursor = Cursors.WaitCursor;
                                        StopPlaying();
                                        this.Cursor = Cursors.Default;
                                    }
                                    break;
                                case WorkModeCrossJob.TabView:
                                    // Toggling the action tool also toggles the audio tool through
                                    // the mirrored CollapsedChanged handlers.
                                    hgActionModifyTool.Collapsed = !(hgActionModifyTool.Collapsed);
                                    break;
                                case WorkModeCrossJob.SettingQuickToolUI:
                                    // Re-reads the icons for all four slots and repaints their
                                    // preview panels, since the processor may have changed any
                                    // slot.
                                    SetQuickButtonImage(btnQuickTool1, m_tbToolBox.Quick1ToolType, m_tbToolBox.Quick1ShapeType);
                                    SetQuickButtonImage(btnQuickTool2, m_tbToolBox.Quick2ToolType, m_tbToolBox.Quick2ShapeType);
                                    SetQuickButtonImage(btnQuickTool3, m_tbToolBox.Quick3ToolType, m_tbToolBox.Quick3ShapeType);
                                    SetQuickButtonImage(btnQuickTool4, m_tbToolBox.Quick4ToolType, m_tbToolBox.Quick4ShapeType);

                                    panelQuickTool1.Refresh();
                                    panelQuickTool2.Refresh();
                                    panelQuickTool3.Refresh();
                                    panelQuickTool4.Refresh();
                                    break;
                            }
                        }
                        // Returning true here keeps listed keys away from the base class, even
                        // when no page was active.
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Handles keys in Stop mode. The stop processor turns a key into a job, and this form
        /// carries out jobs that cross modes, such as starting play or recording or deleting with a
        /// confirmation.
        /// </summary>
        private bool StopModeKeyProcess(ref System.Windows.Forms.Message p_msgMessage, System.Windows.Forms.Keys p_kdKeyData)
        {
            WorkModeCrossJob wmcjJobResult = WorkModeCrossJob.None;
            
            DialogResult result = DialogResult.None;
            switch (p_kdKeyData)
            {
                case Keys.Tab:
                case Keys.Enter:
                case Keys.Escape:
                case Keys.Space:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.Delete:
                case Keys.Control | Keys.A:
                case Keys.Control | Keys.Enter:
                case Keys.Control | Keys.Delete:
                case Keys.Control | Keys.Add:
                case Keys.Control | Keys.Subtract:
                case Keys.Alt | Keys.Menu:
                    {
                        if (CheckupCurrentPageActivated())
                        {
                            wmcjJobResult = m_smpStopModeProcessor.ProcessKey(ref p_msgMessage, p_kdKeyData);
                            switch (wmcjJobResult)
                            {
                                // Ordinary playback clears the re-recording flag before starting.
                                case WorkModeCrossJob.LecturePlay:
                                    {
                                        m_boolRecordingPlay = false;
                                        StartPlaying();
                                    }
                                    break;
                                case WorkModeCrossJob.LectureRecord:
                                    {
                                        StartRecording();
                                    }
                                    break;
                                    
                                case WorkModeCrossJob.TabView:    
                                    hgActionModifyTool.Collapsed = !(hgActionModifyTool.Collapsed);
                                    break;
                                // The selected range is deleted only after the user confirms.
                                // DeleteSelectionPart then rebuilds the audio.
                                case WorkModeCrossJob.FreeAudioAndDeleteSelectionPart:
                                    {
                                        result = InteractiveBox.Question("선택한 영역을 삭제합니다. 진행할까요 ?");
                                        if (result == DialogResult.OK)
                                        {
                                            DeleteSelectionPart();
                                        }
                                    }
                                    break;
                                // Only the actions in the selection are deleted, after a
                                // confirmation.
                                case WorkModeCrossJob.DeleteSelectionActionOnly:
                                    {
                                        result = InteractiveBox.Question("음원은 보존한채 선택한 액션만 삭제합니다. 진행할까요 ?");
                                        if (result == DialogResult.OK)
                                        {
                                            DeleteSelectionActionOnly();
                                        }
                                    }
                                    break;
                                case WorkModeCrossJob.SettingQuickToolUI:
                                    SetQuickButtonImage(btnQuickTool1, m_tbToolBox.Quick1ToolType, m_tbToolBox.Quick1ShapeType);
                                    SetQuickButtonImage(btnQuickTool2, m_tbToolBox.Quick2ToolType, m_tbToolBox.Quick2ShapeType);
                                    SetQuickButtonImage(btnQuickTool3, m_tbToolBox.Quick3ToolType, m_tbToolBox.Quick3ShapeType);
                                    SetQuickButtonImage(btnQuickTool4, m_tbToolBox.Quick4ToolType, m_tbToolBox.Quick4ShapeType);

                                    panelQuickTool1.Refresh();
                                    panelQuickTool2.Refresh();
                                    panelQuickTool3.Refresh();
                                    panelQuickTool4.Refresh();
                                    break;
                            }
                        }
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Handles keys in Record mode, with the same list of keys as Play mode. Only the
        /// LectureRecordStop, TabView and SettingQuickToolUI jobs lead to work here.
        /// </summary>
        private bool RecordModeKeyProcess(ref System.Windows.Forms.Message p_msgMessage, System.Windows.Forms.Keys p_kdKeyData)
        {
            WorkModeCrossJob wmcjJobResult = WorkModeCrossJob.None;

            switch (p_kdKeyData)
            {
                case Keys.Tab:
                case Keys.Enter:
                case Keys.Space:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.Insert:
                case Keys.Delete:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.Multiply:
                case Keys.Add:
                case Keys.Subtract:
                case Keys.Control | Keys.ControlKey:
                case Keys.Alt | Keys.Menu:
                    {
                        if (CheckupCurrentPageActivated())
                        {
                            wmcjJobResult = m_rmpRecordModeProcessor.ProcessKey(ref p_msgMessage, p_kdKeyData);
                            switch (wmcjJobResult)
                            {
                                // The wait cursor stays on while StopRecording rebuilds the audio.
                                case WorkModeCrossJob.LectureRecordStop:
                                    {
                                        this.Cursor = Cursors.WaitCursor;
                                        StopRecording();
                                        this.Cursor = Cursors.Default;
                                    }
                                    break;
                                case WorkModeCrossJob.TabView:
                                    hgActionModifyTool.Collapsed = !(hgActionModifyTool.Collapsed);
                                    break;
                                case WorkModeCrossJob.SettingQuickToolUI:
                                    SetQuickButtonImage(btnQuickTool1, m_tbToolBox.Quick1ToolType, m_tbToolBox.Quick1ShapeType);
                                    SetQuickButtonImage(btnQuickTool2, m_tbToolBox.Quick2ToolType, m_tbToolBox.Quick2ShapeType);
                                    SetQuickButtonImage(btnQuickTool3, m_tbToolBox.Quick3ToolType, m_tbToolBox.Quick3ShapeType);
                                    SetQuickButtonImage(btnQuickTool4, m_tbToolBox.Quick4ToolType, m_tbToolBox.Quick4ShapeType);

                                    panelQuickTool1.Refresh();
                                    panelQuickTool2.Refresh();
                                    panelQuickTool3.Refresh();
                                    panelQuickTool4.Refresh();
                                    break;
                            }
                        }
                        return true;
                    }
            }
            return false;
        }



        /// <summary>
        /// The selection is cut while all three processors have released their audio. The audio is
        /// then rebuilt in the usual order, and the cursor moves to the frame the stop processor
        /// returns as the selection start.
        /// </summary>
        private void DeleteSelectionPart()
        {
            m_pmpPlayModeProcessor.FreeAudio();

            m_smpStopModeProcessor.FreeAudio();

            m_rmpRecordModeProcessor.FreeAudio();

            uint selectStartMP3FrameNo = m_smpStopModeProcessor.DeleteSelectionPart();

            m_smpStopModeProcessor.Init();

            m_pmpPlayModeProcessor.OuterChannelStop = m_smpStopModeProcessor.ChannelStop;

            m_pmpPlayModeProcessor.Init();

            Thread.Sleep(500);

            m_smpStopModeProcessor.GotoByMP3FrameNo(selectStartMP3FrameNo);
        }

        /// <summary>
        /// Unlike DeleteSelectionPart, no processor frees its audio first. The same rebuild
        /// follows, and the cursor moves to the returned selection start.
        /// </summary>
        private void DeleteSelectionActionOnly()
        {
            uint selectStartMP3FrameNo = m_smpStopModeProcessor.DeleteSelectionActionOnly();

            m_smpStopModeProcessor.Init();

            m_pmpPlayModeProcessor.OuterChannelStop = m_smpStopModeProcessor.ChannelStop;

            m_pmpPlayModeProcessor.Init();

            Thread.Sleep(500);

            m_smpStopModeProcessor.GotoByMP3FrameNo(selectStartMP3FrameNo);
        }


        /// <summary>
        /// The offset is -1 or +1 frame; the menu labels give one frame as 36 ms. No audio rebuild
        /// follows, only a move to the returned frame.
        /// </summary>
        private void SyncSelectionActionOnly(int offset)
        {
            uint selectStartMP3FrameNo = m_smpStopModeProcessor.SyncSelectionActionOnly(offset);
            m_smpStopModeProcessor.GotoByMP3FrameNo(selectStartMP3FrameNo);
        }

        #endregion

        #region 페이지 관리

        /// <summary>
        /// SelectedTab is null when the last tab goes away. Play or recording is stopped before
        /// another page is activated, so the processors never run on the new page mid-operation.
        /// </summary>
        private void tcLecturePages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tcLecturePages.SelectedTab == null)
                return;

            if (m_enumWorkMode == WorkMode.Play)
            {
                this.Cursor = Cursors.WaitCursor;
                StopPlaying();
                this.Cursor = Cursors.Default;
            }
            else if (m_enumWorkMode == WorkMode.Record)
            {
                this.Cursor = Cursors.WaitCursor;
                StopRecording();
                this.Cursor = Cursors.Default;
            }

            ActivePage((ScrollTabPage)tcLecturePages.SelectedTab);
        }

        /// <summary>
        /// Row cells follow the designer's columns: icon, name with frame range, start time. Tag
        /// keeps the ActionItem with its row.
        /// </summary>
        private DataGridViewRow AddActionRow(ActionItem p_aiActionItem)
        {
            int rowNo = dgvActionList.Rows.Add();
            DataGridViewRow rowItem = dgvActionList.Rows[rowNo];
            DataGridViewCell cell = null;

            rowItem.Tag = p_aiActionItem;

            cell = rowItem.Cells[0];
            cell.Value = ViewUtil.GetActionTypeIcon((ActionType)p_aiActionItem.ActionType);
            cell = rowItem.Cells[1];
            // For example, an action from frame 120 to 300 shows as its name followed by
            // (120-300).
            cell.Value = ViewUtil.GetActionName((ActionType)p_aiActionItem.ActionType) + "(" + p_aiActionItem.FrameNo.ToString() + "-" + p_aiActionItem.EndFrameNo.ToString() + ")";
            cell = rowItem.Cells[2];
            cell.Value = ViewUtil.GetMinuteSecondFromMP3Frames(p_aiActionItem.FrameNo);

            return rowItem;
        }

        /// <summary>
        /// Resource rows fill the four designer columns in order: type icon, used mark, order
        /// number and name. Tag keeps the ResourceItem.
        /// </summary>
        private DataGridViewRow AddResourceRow(ResourceItem p_riResourceItem)
        {
            int rowNo = dgvResourcePool.Rows.Add();
            DataGridViewRow rowItem = dgvResourcePool.Rows[rowNo];
            DataGridViewCell cell = null;

            rowItem.Tag = p_riResourceItem;

            cell = rowItem.Cells[0];
            cell.Value = ViewUtil.GetResouceTypeIcon(p_riResourceItem.ResourceType);
            cell = rowItem.Cells[1];
            cell.Value = ViewUtil.GetOXIcon(p_riResourceItem.Used);
            cell = rowItem.Cells[2];
            cell.Value = p_riResourceItem.OrderNo;
            cell = rowItem.Cells[3];
            cell.Value = p_riResourceItem.ResourceName;
            
            return rowItem;
        }

        /// <summary>
        /// Makes a tab the current page: empties the draws and both grids, stores the tab, page and
        /// ink panel, lists the page's actions and deployed resources, and sizes the timeline to
        /// the page's frames. All three processors are then initialised, and the cursor moves to
        /// frame 0.
        /// </summary>
        private void ActivePage(ScrollTabPage p_stActiveTabPage)
        {
            m_dmDrawManager.DeleteAllDraw();
            dgvActionList.Rows.Clear();
            dgvResourcePool.Rows.Clear();
            
            p_stActiveTabPage.Select();
            m_piCurrentPageItem = p_stActiveTabPage.PageItem;
            m_ipCurrentInkPanel = p_stActiveTabPage.InkPanel;
            m_scpCurrentScrollTabPage = p_stActiveTabPage;
            
            PageItem activePageItem = p_stActiveTabPage.PageItem;

            ActionItem actionItem = null;
            ResourceItem resourceItem = null;
            
            for (int i = 0; i < activePageItem.GetActionCount(); i++)
            {
                actionItem = activePageItem.GetAction(i);
                AddActionRow(actionItem);
            }
            // Adding rows can leave the first row selected, so the selection is cleared before the
            // resource rows are added.
            dgvActionList.ClearSelection();
            for (int i = 0; i < activePageItem.GetResourceCount(); i++)
            {
                resourceItem = activePageItem.GetResourceItem(i);
                // Only resources marked Deployed are listed.
                if (resourceItem.Deployed)
                {
                    AddResourceRow(resourceItem);
                }
            }

            activePageItem.GetTotalFrames();

            // The range is set before Value is reset to 0. SmallChange becomes 1 here, after
            // ClearLecture left it at 0.
            SetTimeLineRange(activePageItem.TotalFrames);
            hsbTimeLine.Value = 0;

            hsbTimeLine.SmallChange = 1;
            
            m_smpStopModeProcessor.Init();

            m_pmpPlayModeProcessor.OuterChannelStop = m_smpStopModeProcessor.ChannelStop;
            m_pmpPlayModeProcessor.Init();

            // ActivePage is the only place in this form that initialises the record processor.
            m_rmpRecordModeProcessor.Init();

            // The UI thread is blocked for half a second before the cursor moves to frame 0.
            Thread.Sleep(500);
            m_smpStopModeProcessor.GotoByMP3FrameNo(0);
            // The pointer stick picture moves onto the current ink panel and starts hidden.
            pbPointerStick.Parent = m_ipCurrentInkPanel;
            pbPointerStick.Visible = false;
        }
        #endregion

        //작업모드에 따른 UI 설정
        private void SetUIByCurrentWorkMode()
        {
            // Stop mode enables everything except Stop. Record mode disables the menus, the
            // timeline and every button but Stop. Play mode matches Record, except that the
            // timeline and the re-recording menu item stay enabled.
            if (m_enumWorkMode == WorkMode.Stop)
            {
                miLectureFile.Enabled = true;
                miModify.Enabled = true;
                miView.Enabled = true;
                miPlayForReRecordingAction.Enabled = true;
                hsbTimeLine.Enabled = true;
                btnScenario.Enabled = true;
                btnPrevLecture.Enabled = true;
                btnNextLecture.Enabled = true;
                btnRecord.Enabled = true;
                btnPlay.Enabled = true;
                btnStop.Enabled = false;
                dgvActionList.Enabled = true;
                dgvResourcePool.Enabled = true;
                btnActionPopupMenu.Enabled = ButtonEnabled.Container;
            }
            else if (m_enumWorkMode == WorkMode.Record)
            {
                miLectureFile.Enabled = false;
                miModify.Enabled = false;
                miView.Enabled = false;
                miPlayForReRecordingAction.Enabled = false;
                hsbTimeLine.Enabled = false;
                btnScenario.Enabled = false;
                btnPrevLecture.Enabled = false;
                btnNextLecture.Enabled = false;
                btnRecord.Enabled = false;
                btnPlay.Enabled = false;
                btnStop.Enabled = true;
                dgvActionList.Enabled = true;
                dgvResourcePool.Enabled = true;
                btnActionPopupMenu.Enabled = ButtonEnabled.Container;
            }
            else if (m_enumWorkMode == WorkMode.Play)
            {
                miLectureFile.Enabled = false;
                miModify.Enabled = false;
                miView.Enabled = false;
                miPlayForReRecordingAction.Enabled = true;
                hsbTimeLine.Enabled = true;
                btnScenario.Enabled = false;
                btnPrevLecture.Enabled = false;
                btnNextLecture.Enabled = false;
                btnRecord.Enabled = false;
                btnPlay.Enabled = false;
                btnStop.Enabled = true;
                dgvActionList.Enabled = true;
                dgvResourcePool.Enabled = true;
                btnActionPopupMenu.Enabled = ButtonEnabled.Container;
            }
        }


        /// <summary>
        /// The timeline range depends on the wave form's width, so it is recomputed on every
        /// resize. Recording restarts its wave form rendering, and Stop mode redraws at the current
        /// scroll position.
        /// </summary>
        private void pbWaveForm_SizeChanged(object sender, EventArgs e)
        {
            if (m_piCurrentPageItem == null)
                return;
            
            SetTimeLineRange(m_piCurrentPageItem.TotalFrames);

            switch (m_enumWorkMode)
            {
                case WorkMode.Record:
                    m_rmpRecordModeProcessor.WaveFormRenderStart();
                    break;

                case WorkMode.Stop:
                    m_smpStopModeProcessor.GotoByMP3FrameNo((uint)hsbTimeLine.Value);
                    break;
            }
        }

        /// <summary>
        /// 강의 페이지탭 선택 체크 체크 동작.
        /// </summary>
        private bool CheckupCurrentPageActivated()
        {
            // Returns false and shows a message when any of the three current-page fields is null.
            // Key handlers call it on each listed key, so the message can appear on key presses
            // with no page open.
            if (m_piCurrentPageItem == null || m_ipCurrentInkPanel == null || m_scpCurrentScrollTabPage == null)
            {
                InteractiveBox.Message("활성화된 페이지가 없습니다.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks before inserting into existing audio, and only Cancel stops. For a page of 1000
        /// frames: point 0 inserts at the start, point 400 in the middle, and point 1000 or more
        /// appends. A page with no frames asks nothing.
        /// </summary>
        private void StartRecording()
        {
            if (!CheckupCurrentPageActivated())
            {
                return;
            }

            DialogResult result = DialogResult.None;
            uint selectionPointMP3FrameNo = m_smpStopModeProcessor.SelectionPointMP3FrameNo;

            if (selectionPointMP3FrameNo == 0 && m_piCurrentPageItem.TotalFrames > 0)
            {
                result = InteractiveBox.Question("페이지 제일앞에 끼워넣기 녹음합니다. 진행할까요 ?");
                if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            else if (selectionPointMP3FrameNo > 0 && m_piCurrentPageItem.TotalFrames > 0 && selectionPointMP3FrameNo < m_piCurrentPageItem.TotalFrames)
            {
                result = InteractiveBox.Question("페이지 중간에 끼워넣기 녹음합니다. 진행할까요 ?");
                if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            else if (selectionPointMP3FrameNo >= m_piCurrentPageItem.TotalFrames && m_piCurrentPageItem.TotalFrames > 0)
            {
                result = InteractiveBox.Question("페이지 끝에 추가로 녹음합니다. 진행할까요 ?");
                if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            
            // Recording starts only when the countdown dialog returns OK. Any other result leaves
            // the form in Stop mode.
            CountDownForm countDownForm = new CountDownForm();
            result = countDownForm.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Play and stop audio are freed before recording. The record processor's own audio
                // is left to its StartRecording.
                m_pmpPlayModeProcessor.FreeAudio();

                m_smpStopModeProcessor.FreeAudio();

                m_rmpRecordModeProcessor.StartRecording();
                m_enumWorkMode = WorkMode.Record;
                SetUIByCurrentWorkMode();
            }
        }

        /// <summary>
        /// Stops with a message when the page has no frames.
        /// </summary>
        private void StartPlaying()
        {
            if (!CheckupCurrentPageActivated())
            {
                return;
            }

            if (m_piCurrentPageItem.TotalFrames == 0)
            {
                InteractiveBox.Message("재생할 음원이 없습니다.");
                return;
            }

            uint selectionPointMP3FrameNo = m_smpStopModeProcessor.SelectionPointMP3FrameNo;
            uint selectionStartMP3FrameNo = m_smpStopModeProcessor.SelectionStartMP3FrameNo;
            uint selectionEndMP3FrameNo   = m_smpStopModeProcessor.SelectionEndMP3FrameNo;

            // The play processor receives the stop processor's point, start and end frames. The
            // timer tick compares the end frame, where uint.MaxValue means no end.
            m_pmpPlayModeProcessor.LecturePlay(selectionPointMP3FrameNo, selectionStartMP3FrameNo, selectionEndMP3FrameNo);
            
            m_enumWorkMode = WorkMode.Play;
            SetUIByCurrentWorkMode();
        }

        private void StopRecording()
        {
            // The selection point is read before recording stops and given to the record
            // processor. The cursor then returns to it after the audio rebuild.
            uint selectionPointMP3FrameNo = m_smpStopModeProcessor.SelectionPointMP3FrameNo;
            
            m_rmpRecordModeProcessor.StopRecording(selectionPointMP3FrameNo);

            m_smpStopModeProcessor.Init();

            m_pmpPlayModeProcessor.OuterChannelStop = m_smpStopModeProcessor.ChannelStop;

            m_pmpPlayModeProcessor.Init();

            Thread.Sleep(500);
            m_smpStopModeProcessor.GotoByMP3FrameNo(selectionPointMP3FrameNo);

            // The selector tool is chosen and the record tool UI updated before the mode returns
            // to Stop.
            m_tbToolBox.SetSelectorTool();
            m_rmpRecordModeProcessor.ChangeToolPropertyUIStateInRecordMode();

            m_enumWorkMode = WorkMode.Stop;
            SetUIByCurrentWorkMode();
        }

        /// <summary>
        /// No audio rebuild is needed after playing. The frame where playback stopped becomes the
        /// stop processor's point.
        /// </summary>
        private void StopPlaying()
        {
            uint selectionPointFrameNo = m_pmpPlayModeProcessor.LecturePlayStop();

            m_pmpPlayModeProcessor.ClearMarkingActionRow();
            m_smpStopModeProcessor.SetPlayStopPoint(selectionPointFrameNo);

            m_tbToolBox.SetSelectorTool();
            
            m_pmpPlayModeProcessor.ChangeToolPropertyUIStateInPlayMode();

            m_enumWorkMode = WorkMode.Stop;
            SetUIByCurrentWorkMode();
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            StartRecording();
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            m_boolRecordingPlay = false;
            StartPlaying();
        }

        /// <summary>
        /// In Record mode the pointer stick's end is checked and all draws are unselected before
        /// stopping. In Play mode the pointer stick is checked only for a re-recording play. Stop
        /// mode does nothing.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            switch(m_enumWorkMode)
            {
                case WorkMode.Record:
                    m_rmpRecordModeProcessor.CheckupPointerStickEnd();
                    m_dmDrawManager.UnselectAllDraw();
                    this.Cursor = Cursors.WaitCursor;
                    StopRecording();
                    this.Cursor = Cursors.Default;
                    break;
                case WorkMode.Play:
                    if (RecordingPlay)
                    {
                        m_pmpPlayModeProcessor.CheckupPointerStickEnd();
                    }
                    m_dmDrawManager.UnselectAllDraw();
                    this.Cursor = Cursors.WaitCursor;
                    StopPlaying();
                    this.Cursor = Cursors.Default;
                    break;
            }
        }


        /// <summary>
        /// InitializeComponent assigns Value before the constructor creates the processors, so an
        /// event raised then finds them null. The null checks skip that case.
        /// </summary>
        private void tbPlayVolume_ValueChanged(object sender, decimal value)
        {
            if (m_pmpPlayModeProcessor != null)
            {
                m_pmpPlayModeProcessor.SetPlayVolume();
            }
        }

        private void tbRecordVolume_ValueChanged(object sender, decimal value)
        {
            if (m_rmpRecordModeProcessor != null)
            {
                m_rmpRecordModeProcessor.SetRecordVolume();
            }
        }

        /// <summary>
        /// Only Stop mode follows the scroll bar. In Record mode SetUIByCurrentWorkMode has
        /// disabled it.
        /// </summary>
        private void hsbTimeLine_Scroll(object sender, ScrollEventArgs e)
        {
            if (!CheckupCurrentPageActivated())
            {
                return;
            }

            switch(m_enumWorkMode)
            {
                case WorkMode.Stop:
                    {
                        m_smpStopModeProcessor.TimeLineScroll((uint)hsbTimeLine.Value);
                    }
                break;
            }
        }

        /// <summary>
        /// The click's x pixel is passed to the processor for Play or Stop mode. Record mode
        /// ignores it.
        /// </summary>
        private void pbWaveForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (!CheckupCurrentPageActivated())
            {
                return;
            }

            switch(m_enumWorkMode)
            {
                case WorkMode.Play:
                    m_pmpPlayModeProcessor.ClickWaveForm(e.X);
                    break;
                case WorkMode.Stop:
                    m_smpStopModeProcessor.ClickWaveForm(e.X);
                    break;
            }
        }

        private void btnNextLecture_Click(object sender, EventArgs e)
        {
        }


        #region 단축메뉴 관련
        private void miOpenLecture_Click(object sender, EventArgs e)
        {
            DialogResult result = DialogResult.None;
            // Save or discard clears the current lecture before the dialog opens. Cancel, or a
            // save that was dropped, leaves everything unchanged.
            if (m_boolUpdated)
            {
                result = InteractiveBox.Choice("내용이 수정되었습니다. 저장할까요 ?");
                if (result == DialogResult.OK)
                {
                    SaveLecture(false);
                    if (m_boolUpdated)
                    {
                        return;
                    }
                    NewLecture();
                }

                else if (result == DialogResult.No)
                {
                    NewLecture();
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
            }


            // Only .otl files can be chosen, one at a time. RestoreDirectory puts the working
            // directory back after the dialog closes.
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Title = "강의파일 열기";
            theDialog.DefaultExt = ".otl";
            theDialog.Filter = "강의파일|*.otl";
            theDialog.RestoreDirectory = true;
            theDialog.Multiselect = false;
            theDialog.FileName = "";

            result = theDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                // An unmodified lecture was not cleared above; its page folders would stay in the
                // work folder and be packed into the next save of the opened lecture.
                NewLecture();
                // The chosen path replaces the lecture path before extraction, so the next save
                // writes back to that file.
                m_strLectureFilePath = theDialog.FileName;
                FileUtil.ExtractLectureFile(m_strLectureFilePath);

                LoadLecture();

                // Like the command-line load, the first tab is selected and activated directly,
                // and only when pages exist.
                if (m_pmPageManager.GetPageCount() > 0)
                {
                    tcLecturePages.SelectedIndex = 0;
                    ActivePage((ScrollTabPage)tcLecturePages.SelectedTab);
                }
                Updated = false;
                this.Cursor = Cursors.Default;
            }
        }

        private void miSaveLecture_Click(object sender, EventArgs e)
        {
            SaveLecture(false);
        }

        #endregion

        /// <summary>
        /// The four time navigation buttons act only in Play and Stop mode, and each first needs an
        /// active page.
        /// </summary>
        private void btnBeginPageTime_Click(object sender, EventArgs e)
        {
            if (!CheckupCurrentPageActivated())
            {
                return;
            }

            switch (m_enumWorkMode)
            {
                case WorkMode.Play:
                    m_pmpPlayModeProcessor.ClickGotoPageBeginButton();
                    break;
                case WorkMode.Stop:
                    m_smpStopModeProcessor.ClickGotoPageBeginButton();
                    break;
            }
        }

        private void btnLeftTime_Click(object sender, EventArgs e)
        {
             if (!CheckupCurrentPageActivated())
            {
                return;
            }

            switch (m_enumWorkMode)
            {
                case WorkMode.Play:
                    m_pmpPlayModeProcessor.ClickGotoLeftButton();
                    break;
                case WorkMode.Stop:
                    m_smpStopModeProcessor.ClickGotoLeftButton();
                    break;
            }
        }

        private void btnEndPageTime_Click(object sender, EventArgs e)
        {
            if (!CheckupCurrentPageActivated())
            {
                return;
            }

            switch (m_enumWorkMode)
            {
                case WorkMode.Play:
                    m_pmpPlayModeProcessor.ClickGotoPageEndButton();
                    break;
                case WorkMode.Stop:
                    m_smpStopModeProcessor.ClickGotoPageEndButton();
                    break;
            }
        }

        private void btnRightTime_Click(object sender, EventArgs e)
        {
            if (!CheckupCurrentPageActivated())
            {
                return;
            }

            switch (m_enumWorkMode)
            {
                case WorkMode.Play:
                    m_pmpPlayModeProcessor.ClickGotoRightButton();
                    break;
                case WorkMode.Stop:
                    m_smpStopModeProcessor.ClickGotoRightButton();
                    break;
            }
        }

        #region Create and Free Lecture

        /// <summary>
        /// Like opening a file: a modified lecture is saved or discarded first. Cancel or a dropped
        /// save keeps everything, and an unmodified lecture is cleared without asking.
        /// </summary>
        private void miNewEmptyLecture_Click(object sender, EventArgs e)
        {
            if (m_boolUpdated)
            {
                DialogResult result = InteractiveBox.Choice("내용이 수정되었습니다. 저장할까요 ?");
                if (result == DialogResult.OK)
                {
                    SaveLecture(false);
                    if (m_boolUpdated)
                    {
                        return;
                    }
                    NewLecture();
                }
                else if (result == DialogResult.No)
                {
                    NewLecture();
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            else
            { 
                NewLecture();
            }
        }

        /// <summary>
        /// Frees all audio, removes every tab and grid row, resets the timeline to its designer
        /// values, drops the current page and draws, deletes every page, empties the master work
        /// folder, and forces Stop mode. It always returns true.
        /// </summary>
        private bool ClearLecture()
        {
            m_pmpPlayModeProcessor.FreeAudio();
            m_smpStopModeProcessor.FreeAudio();
            m_rmpRecordModeProcessor.FreeAudio();

            // The handler is detached while the tabs are removed, so SelectedIndexChanged cannot
            // activate pages that are being removed, and is attached again at once.
            tcLecturePages.SelectedIndexChanged -= tcLecturePages_SelectedIndexChanged;
            tcLecturePages.TabPages.Clear();
            tcLecturePages.SelectedIndexChanged += tcLecturePages_SelectedIndexChanged;
            
            dgvActionList.Rows.Clear();
            dgvResourcePool.Rows.Clear();
            
            
            // Maximum 0, LargeChange 1 and SmallChange 0 match the designer's starting values for
            // the scroll bar.
            hsbTimeLine.Maximum = 0;
            hsbTimeLine.Value = 0;
            hsbTimeLine.LargeChange = 1;
            hsbTimeLine.SmallChange = 0;
            
            m_enumWorkMode = WorkMode.Stop;
            m_ipCurrentInkPanel = null;
            m_piCurrentPageItem= null;
            m_scpCurrentScrollTabPage = null;
            
            m_dmDrawManager.DeleteAllDraw();
            m_dmDrawManager.LastDrawNo= 0;
            
            m_pmPageManager.DeleteAllLecturePage(true);
            

            // Emptying the master folder removes the previous lecture's files before any new
            // content is extracted or created there.
            FileUtil.ClearDirectory(FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkMasterDir));

            // The stop processor moves to frame 0 with no page active.
            m_smpStopModeProcessor.GotoByMP3FrameNo(0);


            return true;
        }


        /// <summary>
        /// Clears the lecture and forgets its file path, title and type, so the next save asks for
        /// lecture info and makes a new numbered file. Updated false puts the untitled name in the
        /// title.
        /// </summary>
        private bool NewLecture()
        {
            ClearLecture();

            m_strLectureFilePath = "";
            m_strLectureTitle = "";
            m_strLectureType = "";

            Updated = false;

            return true;
        }

        /// <summary>
        /// Each chosen image becomes one page created with the saved page size index, in the order
        /// the dialog returns the file names. Cancelling the dialog changes nothing.
        /// </summary>
        private void miAddLectureImagePage_Click(object sender, EventArgs e)
        {
            int lastPageSizeIndex = Properties.Settings.Default.LastPageSizeType;
            
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Multiselect = true;
            theDialog.Filter = "Image Files|*.jpg;*.jpeg;*.gif;*.png";

            DialogResult result = theDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string[] lectureImageFileNames = theDialog.FileNames;
                
                string lectureImageFileName = "";
                PageItem pageItem = null;
                for (int i = 0; i < lectureImageFileNames.Length; i++)
                {
                    lectureImageFileName = lectureImageFileNames[i];
                    pageItem = m_pmPageManager.CreateLecturePage(lastPageSizeIndex, LectureImageType.LectureImage, lectureImageFileName);

                    CreateLecturePageUI(pageItem);
                }

                Updated = true;
                if (tcLecturePages.TabPages.Count > 0)
                {
                    // The last tab is selected so that its SelectedIndexChanged activates it. When
                    // it is already selected, no event comes, so ActivePage is called directly.
                    int nowIndex = tcLecturePages.SelectedIndex;
                    int newIndex = tcLecturePages.TabCount - 1;
                    if (nowIndex != newIndex)
                    {
                        tcLecturePages.SelectedIndex = newIndex;
                    }
                    else
                    {
                        ActivePage((ScrollTabPage)tcLecturePages.TabPages[nowIndex]);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one blank white-note page and activates it the same way as the image pages.
        /// </summary>
        private void miAddWhiteNotePage_Click(object sender, EventArgs e)
        {
            int lastPageSizeIndex = Properties.Settings.Default.LastPageSizeType;

            PageItem pageItem = m_pmPageManager.CreateLecturePage(lastPageSizeIndex, LectureImageType.WhiteNote, "");
            CreateLecturePageUI(pageItem);
            
            Updated = true;
            if (tcLecturePages.TabPages.Count > 0)
            {
                int nowIndex = tcLecturePages.SelectedIndex;
                int newIndex = tcLecturePages.TabCount - 1;
                if (nowIndex != newIndex)
                {
                    tcLecturePages.SelectedIndex = newIndex;
                }
                else
                {
                    ActivePage((ScrollTabPage)tcLecturePages.TabPages[nowIndex]);
                }
            }
        }

        /// <summary>
        /// Adds one blank blackboard page and activates it the same way.
        /// </summary>
        private void miAddBlackBoardPage_Click(object sender, EventArgs e)
        {
            int lastPageSizeIndex = Properties.Settings.Default.LastPageSizeType;
            PageItem pageItem = m_pmPageManager.CreateLecturePage(lastPageSizeIndex, LectureImageType.BlackBoard, "");

            CreateLecturePageUI(pageItem);

            Updated = true;
            if (tcLecturePages.TabPages.Count > 0)
            {
                int nowIndex = tcLecturePages.SelectedIndex;
                int newIndex = tcLecturePages.TabCount - 1;
                if (nowIndex != newIndex)
                {
                    tcLecturePages.SelectedIndex = newIndex;
                }
                else
                {
                    ActivePage((ScrollTabPage)tcLecturePages.TabPages[nowIndex]);
                }
            }
        }
        
        /// <summary>
        /// Deletes the selected page after a confirmation and renumbers the remaining tabs. It then
        /// activates the last tab or, when none remain, resets the lecture state.
        /// </summary>
        private void miDeleteCurrentPage_Click(object sender, EventArgs e)
        {
            if (!CheckupCurrentPageActivated())
            {
                return;
            }
            
            DialogResult result = InteractiveBox.Question("현재 페이지를 삭제합니다. 삭제하면 되돌릴 수 없습니다. 삭제할까요 ?");

            if (result == DialogResult.OK)
            {
                ScrollTabPage selectTabPage = (ScrollTabPage)tcLecturePages.SelectedTab;
                PageItem selectPageItem = selectTabPage.PageItem;
                
                // Audio is released before the page leaves the page manager and its tab is removed
                // and disposed.
                m_pmpPlayModeProcessor.FreeAudio();
                m_smpStopModeProcessor.FreeAudio();
                m_rmpRecordModeProcessor.FreeAudio();

                m_pmPageManager.DeleteLecturePage(selectPageItem);

                tcLecturePages.TabPages.Remove(selectTabPage);
                selectTabPage.Dispose();

                ScrollTabPage lectureTabPage = null;
                // Tab titles are renumbered from 1; deleting page 2 of 4 leaves pages titled 1, 2
                // and 3.
                byte pageCount = (byte)tcLecturePages.TabPages.Count;
                for (byte i = 0; i < pageCount; i++)
                {
                    lectureTabPage = (ScrollTabPage)tcLecturePages.TabPages[i];
                    lectureTabPage.Text = (i + 1) + " 페이지";
                }

                m_dmDrawManager.DeleteAllDraw();
                dgvActionList.Rows.Clear();

                dgvResourcePool.Rows.Clear();

                Updated = true;

                if (tcLecturePages.TabPages.Count > 0)
                {
                    // Selecting the last tab activates it through SelectedIndexChanged. Where the
                    // removal has already selected it, no event comes, and it is activated here
                    // again after the clearing above.
                    int nowIndex = tcLecturePages.SelectedIndex;
                    int newIndex = tcLecturePages.TabCount - 1;
                    if (nowIndex != newIndex)
                    {
                        tcLecturePages.SelectedIndex = newIndex;
                    }
                    else
                    {
                        ActivePage((ScrollTabPage)tcLecturePages.TabPages[nowIndex]);
                    }
                }
                else
                {
                    // 파일정보 삭제.
                    string xmlFilePath = FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkMasterDir) + @"\lectureinfo.xml";
                    // With no pages left, lectureinfo.xml is removed, so LoadLecture would find no
                    // page list in the master folder.
                    FileUtil.FileDelete(xmlFilePath);
                    
                    m_dmDrawManager.LastDrawNo = 0;

                    m_ipCurrentInkPanel = null;
                    m_piCurrentPageItem = null;
                    m_scpCurrentScrollTabPage = null;
                    
                    m_smpStopModeProcessor.GotoByMP3FrameNo(0);
                    
                }
            }
        }

        


        #endregion

        #region QuickTool UI Action

        /// <summary>
        /// Paints a tool's preview inside a 44-pixel quick-tool panel. Pens are made from the
        /// slot's draw property and disposed after each paint. Tools not listed, such as None, draw
        /// nothing.
        /// </summary>
        private void DrawQuickToolPreview(Graphics p_gGraphics, ToolType p_enumToolType, ShapeType p_enumShapeType, DrawProperty p_dpDrawProperty)
        {
            p_gGraphics.SmoothingMode = SmoothingMode.AntiAlias;
            switch (p_enumToolType)
            {
                case ToolType.PenTool:
                    {
                        p_gGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                        Pen drawPen = p_dpDrawProperty.GetNewPenPen();
                        // The preview stroke runs from (4, 36) up to (36, 16), a diagonal across
                        // the panel.
                        p_gGraphics.DrawLine(drawPen, 4, 36, 36, 16);
                        drawPen.Dispose();
                        drawPen = null;
                    }
                    break;
                case ToolType.PointerStickTool:
                    {
                        p_gGraphics.DrawImage(Properties.Resources.PointerStickToolCursor, 8, 4);
                    }
                    break;
                case ToolType.PopBlinker1Tool:
                    {
                        p_gGraphics.DrawImage(Properties.Resources.PopBlinker1ToolCursor, 0, 8);
                    }
                    break;
                case ToolType.PopBlinker2Tool:
                    {
                        p_gGraphics.DrawImage(Properties.Resources.PopBlinker2ToolCursor, 4, 20);
                    }
                    break;
                case ToolType.PopBlinker3Tool:
                    {
                        p_gGraphics.DrawImage(Properties.Resources.PopBlinker3ToolCursor, 4, 20);
                    }
                    break;
                case ToolType.ShapeTool:
                    {
                        DrawShape shape = new DrawShape(null, 0, p_enumShapeType, p_dpDrawProperty.ShapeFillFace, p_dpDrawProperty.ShapeDrawBorder, p_dpDrawProperty.ShapeOpacity, p_dpDrawProperty.ShapeFaceColorIndex, p_dpDrawProperty.ShapeBorderColorIndex, p_dpDrawProperty.ShapeBorderThickness, p_dpDrawProperty.ShapeBorderType);
                        // A temporary shape with bounds 6,16 to 36,36 is drawn with the slot's
                        // fill, border, opacity and colours, then disposed.
                        shape.Bounds = new RectangleF(6, 16, 30, 20);

                        p_gGraphics.SmoothingMode = SmoothingMode.AntiAlias;

                        p_gGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        p_gGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

                        shape.Draw(p_gGraphics);
                        shape.Dispose();
                        shape = null;
                    }
                    break;
                case ToolType.LineTool:
                    {
                        p_gGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                        Pen linePen = p_dpDrawProperty.GetNewLinePen();
                        p_gGraphics.DrawLine(linePen, 4, 36, 36, 16);
                        linePen.Dispose();
                        linePen = null;
                    }
                    break;
            }
        }

        /// <summary>
        /// A slot with None draws nothing. The same holds for all four slots.
        /// </summary>
        private void panelQuickTool1_Paint(object sender, PaintEventArgs e)
        {
            if (m_tbToolBox.Quick1ToolType != ToolType.None)
            {
                DrawQuickToolPreview(e.Graphics, m_tbToolBox.Quick1ToolType, m_tbToolBox.Quick1ShapeType, m_tbToolBox.Quick1DrawProperty);
            }
        }

        private void panelQuickTool2_Paint(object sender, PaintEventArgs e)
        {
            if (m_tbToolBox.Quick2ToolType != ToolType.None)
            {
                DrawQuickToolPreview(e.Graphics, m_tbToolBox.Quick2ToolType, m_tbToolBox.Quick2ShapeType, m_tbToolBox.Quick2DrawProperty);
            }
        }

        private void panelQuickTool3_Paint(object sender, PaintEventArgs e)
        {
            if (m_tbToolBox.Quick3ToolType != ToolType.None)
            {
                DrawQuickToolPreview(e.Graphics, m_tbToolBox.Quick3ToolType, m_tbToolBox.Quick3ShapeType, m_tbToolBox.Quick3DrawProperty);
            }
        }

        private void panelQuickTool4_Paint(object sender, PaintEventArgs e)
        {
            if (m_tbToolBox.Quick4ToolType != ToolType.None)
            {
                DrawQuickToolPreview(e.Graphics, m_tbToolBox.Quick4ToolType, m_tbToolBox.Quick4ShapeType, m_tbToolBox.Quick4DrawProperty);
            }
        }

        /// <summary>
        /// Sets a quick button's icon from its tool, choosing by shape type for ShapeTool. Neither
        /// switch has a default, so an unlisted tool or shape keeps the button's previous image.
        /// </summary>
        private void SetQuickButtonImage(KryptonCheckButton p_btnQuickButton, ToolType p_enumToolType, ShapeType p_enumShapeType)
        {
            switch (p_enumToolType)
            {
                case ToolType.PenTool:
                    {
                        p_btnQuickButton.Values.Image = Properties.Resources.img_pen;
                    }
                    break;
                case ToolType.PointerStickTool:
                    {
                        p_btnQuickButton.Values.Image = Properties.Resources.PointerStickIcon;
                    }
                    break;
                case ToolType.PopBlinker1Tool:
                    {
                        p_btnQuickButton.Values.Image = Properties.Resources.PopBlinker1Icon;
                    }
                    break;
                case ToolType.PopBlinker2Tool:
                    {
                        p_btnQuickButton.Values.Image = Properties.Resources.PopBlinker2Icon;
                    }
                    break;
                case ToolType.PopBlinker3Tool:
                    {
                        p_btnQuickButton.Values.Image = Properties.Resources.PopBlinker3Icon;
                    }
                    break;
                case ToolType.ShapeTool:
                    {
                        switch (p_enumShapeType)
                        {
                            case ShapeType.Rectangle:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_01;
                                break;
                            case ShapeType.RoundRectangle:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_02;
                                break;
                            case ShapeType.Ellipse:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_12;
                                break;
                            case ShapeType.Diamond:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_05;
                                break;
                            case ShapeType.RBRightAngledTriangle:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_09;
                                break;
                            case ShapeType.LBRightAngledTriangle:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_08;
                                break;
                            case ShapeType.RTRightAngledTriangle:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_10;
                                break;
                            case ShapeType.LTRightAngledTriangle:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_11;
                                break;
                            case ShapeType.TIsoscelesTriangle:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_35;
                                break;
                            case ShapeType.BIsoscelesTriangle:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_38;
                                break;
                            case ShapeType.LIsoscelesTriangle:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_36;
                                break;
                            case ShapeType.RIsoscelesTriangle:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_37;
                                break;
                            case ShapeType.LTPie:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_13;
                                break;
                            case ShapeType.RTPie:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_14;
                                break;
                            case ShapeType.LBPie:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_18;
                                break;
                            case ShapeType.RBPie:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_19;
                                break;
                            case ShapeType.RBBentShape:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_39;
                                break;
                            case ShapeType.LBBentShape:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_40;
                                break;
                            case ShapeType.RTBentShape:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_41;
                                break;
                            case ShapeType.LTBentShape:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_42;
                                break;
                            case ShapeType.Parallelogram:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_03;
                                break;
                            case ShapeType.Trapezoid:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_04;
                                break;
                            case ShapeType.Hexagon:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_07;
                                break;
                            case ShapeType.CrossShape:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_06;
                                break;
                            case ShapeType.LeftFlow:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_23;
                                break;
                            case ShapeType.RightFlow:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_22;
                                break;
                            case ShapeType.TopFlow:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_24;
                                break;
                            case ShapeType.BottomFlow:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_25;
                                break;
                            case ShapeType.LeftArrow:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_17;
                                break;
                            case ShapeType.RightArrow:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_16;
                                break;
                            case ShapeType.TopArrow:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_20;
                                break;
                            case ShapeType.BottomArrow:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_21;
                                break;
                            case ShapeType.Star:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_15;
                                break;
                            case ShapeType.Doughnut:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_44;
                                break;
                            case ShapeType.LeftRightArrow:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_26;
                                break;
                            case ShapeType.TopBottomArrow:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_27;
                                break;
                            case ShapeType.HorzBeam:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_28;
                                break;
                            case ShapeType.VertBeam:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_29;
                                break;
                            case ShapeType.Quadrant:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_33;
                                break;
                            case ShapeType.HalfQuadrant:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_34;
                                break;
                            case ShapeType.Hexahedron:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_43;
                                break;
                            case ShapeType.TriangularPyramid:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_32;
                                break;
                            case ShapeType.Cone:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_31;
                                break;
                            case ShapeType.Cylinder:
                                p_btnQuickButton.Values.Image = Properties.Resources.img_30;
                                break;
                        }
                    }
                    break;
                case ToolType.LineTool:
                    {
                        p_btnQuickButton.Values.Image = Properties.Resources.img_45;
                    }
                    break;
            }
        }

        /// <summary>
        /// The volume is saved to settings only when the mouse is released, not on every value
        /// change.
        /// </summary>
        private void tbPlayVolume_MouseUp(object sender, MouseEventArgs e)
        {
            Properties.Settings.Default.PlayingVolume = tbPlayVolume.Value;
            Properties.Settings.Default.Save();
        }

        private void tbRecordVolume_MouseUp(object sender, MouseEventArgs e)
        {
            Properties.Settings.Default.RecordingVolume = tbRecordVolume.Value;
            Properties.Settings.Default.Save();
        }

        #endregion

        #region
        /// <summary>
        /// Works only in Stop mode with an active page. The chosen MP3 is loaded through the record
        /// processor while all audio is released, then the audio is rebuilt, the cursor goes to
        /// frame 0 and the lecture is marked modified.
        /// </summary>
        private void miLoadOuterMP3_Click(object sender, EventArgs e)
        {
            if (m_enumWorkMode == WorkMode.Stop)
            {
                if (!CheckupCurrentPageActivated())
                {
                    return;
                }

                OpenFileDialog theDialog = new OpenFileDialog();
                theDialog.Title = "MP3 파일 열기";
                theDialog.DefaultExt = ".mp3";
                theDialog.Filter = "MP3 파일|*.mp3";
                theDialog.RestoreDirectory = true;
                theDialog.Multiselect = false;
                theDialog.FileName = "";
                DialogResult result = theDialog.ShowDialog();

                if (result == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;

                    string mp3FilePath = theDialog.FileName;
                    m_pmpPlayModeProcessor.FreeAudio();
                    m_smpStopModeProcessor.FreeAudio();
                    m_rmpRecordModeProcessor.FreeAudio();

                    m_rmpRecordModeProcessor.LoadOuterMP3(mp3FilePath);

                    m_smpStopModeProcessor.Init();

                    m_pmpPlayModeProcessor.OuterChannelStop = m_smpStopModeProcessor.ChannelStop;
                    m_pmpPlayModeProcessor.Init();

                    Thread.Sleep(500);
                    m_smpStopModeProcessor.GotoByMP3FrameNo(0);

                    Updated = true;
                    this.Cursor = Cursors.Default;
                    InteractiveBox.Message("외부 MP3 로드 완료.");
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs every 36 ms, the designer's interval. Playback stops once the play frame reaches
        /// the selection end or, with no end, the page's total frames.
        /// </summary>
        private void timerUpdatePlayDisplayTimer_Tick(object sender, EventArgs e)
        {
            uint currentPlayMP3FrameNo=m_pmpPlayModeProcessor.TimerTick();
            
            uint endMP3FrameNo = m_smpStopModeProcessor.SelectionEndMP3FrameNo;
            bool exceed = false;
            // uint.MaxValue means no end was selected. For example, with no end and 900 frames,
            // frame 905 stops playback; with end 500, frame 512 stops it.
            if (endMP3FrameNo == uint.MaxValue)
            {
                if (currentPlayMP3FrameNo >= CurrentPageItem.TotalFrames)
                {
                    exceed = true;
                }
            }
            else if (currentPlayMP3FrameNo >= endMP3FrameNo)
            {
                exceed = true;
            }
            if (exceed)
            {
                this.Cursor = Cursors.WaitCursor;
                StopPlaying();
                this.Cursor = Cursors.Default;
            }
        }

        private void miSaveAsLecture_Click(object sender, EventArgs e)
        {
            SaveLecture(true);
        }

        /// <summary>
        /// The title is the optional modified marker followed by the file name, or the untitled
        /// name when no path is set; for example, a modified 0000000042.otl shows the marker before
        /// that name.
        /// </summary>
        private void SetWindowText()
        {
                        
            string fileName = "이름없음.otl";
            string updated = "";
            if (m_strLectureFilePath != "")
            {
                fileName = FileUtil.GetOnlyFileName(m_strLectureFilePath);
            }
            if (m_boolUpdated)
                updated = @"[수정됨] ";

            this.Text = updated + fileName;
        }

        /// <summary>
        /// Clicks on the action list reach the stop processor only in Stop mode, with the click's
        /// coordinates.
        /// </summary>
        private void dgvActionList_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_enumWorkMode == WorkMode.Stop)
            {
                m_smpStopModeProcessor.ClickActionList(e.X, e.Y);
            }
        }

        private void miClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region 기본 페이지 크기


        /// <summary>
        /// Moves the check mark to the chosen item and saves its position in the drop-down as the
        /// page size index: 800 x 800 is 0 and 800 x 400 is 1. The foreach casts each entry to a
        /// menu item, which holds because the drop-down has only those two items.
        /// </summary>
        private void SetDefaultPageSize(ToolStripMenuItem p_selectedMenuItem)
        {
            ToolStripMenuItem defaultPageSizeMenu = miDefaultPageSize;
            foreach (ToolStripMenuItem menuItem in defaultPageSizeMenu.DropDownItems)
            {
                menuItem.Checked = false;
            }
            p_selectedMenuItem.Checked = true;

            Properties.Settings.Default.LastPageSizeType = defaultPageSizeMenu.DropDownItems.IndexOf(p_selectedMenuItem);
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// Sets the check marks only and saves nothing. An index outside the drop-down makes the
        /// indexer throw.
        /// </summary>
        private void SetDefaultPageSize(int p_nLastPageSizeIndex)
        {
            ToolStripMenuItem defaultPageSizeMenu = miDefaultPageSize;
            foreach (ToolStripMenuItem menuItem in defaultPageSizeMenu.DropDownItems)
            {
                menuItem.Checked = false;
            }
            {
                ToolStripMenuItem menuItem = (ToolStripMenuItem)defaultPageSizeMenu.DropDownItems[p_nLastPageSizeIndex];
                menuItem.Checked = true;
            }
        }
        private void miPageSize800x800_Click(object sender, EventArgs e)
        {
            SetDefaultPageSize(miPageSize800x800);
        }

        private void miPageSize800x400_Click(object sender, EventArgs e)
        {
            SetDefaultPageSize(miPageSize800x400);
        }

        /// <summary>
        /// Re-syncs the check marks with the saved setting each time the submenu opens.
        /// </summary>
        private void miDefaultPageSize_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripMenuItem defaultPageSizeMenu = miDefaultPageSize;
            foreach (ToolStripMenuItem menuItem in defaultPageSizeMenu.DropDownItems)
            {
                menuItem.Checked = false;
            }
            int LastPageSizeType = Properties.Settings.Default.LastPageSizeType;
            {
                ToolStripMenuItem menuItem = (ToolStripMenuItem)defaultPageSizeMenu.DropDownItems[LastPageSizeType];
                menuItem.Checked = true;
            }
        }
        #endregion

        private void miScenario_Click(object sender, EventArgs e)
        {
            EditScenario();
        }

        /// <summary>
        /// The previous tool is remembered before the palette opens. In Record mode the record tool
        /// UI is refreshed afterwards, and Play mode does nothing because the Modify menu is
        /// disabled there.
        /// </summary>
        private void miDrawingPalette_Click(object sender, EventArgs e)
        {
            if (m_enumWorkMode == WorkMode.Stop)
            {
                this.ToolBox.SavePrevTool();
                ToolBox.ShowDialog(this);
            }
            else if (m_enumWorkMode == WorkMode.Record)
            {
                this.ToolBox.SavePrevTool();
                ToolBox.ShowDialog(this);
                m_rmpRecordModeProcessor.ChangeToolPropertyUIStateInRecordMode();
            }
        }

        private void miCancelSelection_Click(object sender, EventArgs e)
        {
            if (m_enumWorkMode == WorkMode.Stop)
            {
                m_smpStopModeProcessor.CancelSelection();
            }
        }

        /// <summary>
        /// The editor receives a clone of the background and a faint image of the page's draws. On
        /// OK the edited image replaces the page's background and the lecture is marked modified.
        /// </summary>
        private void miModifyLectureImage_Click(object sender, EventArgs e)
        {
            if (!CheckupCurrentPageActivated())
            {
                return;
            }
            Bitmap bgImage = (Bitmap)m_piCurrentPageItem.LectureImage.Clone();
            // The top-left pixel's colour fills the draw image, so the overlay shares the
            // background's corner colour.
            Color backgroundColor = bgImage.GetPixel(0, 0);

            /*내 Ink Draw 내용을 비트맵으로 생성해서 미리보기에 보여주자*/
            
            Bitmap drawImage = null;
            Bitmap topDrawImage = null;

            drawImage = new Bitmap(m_piCurrentPageItem.PageSize.Width, m_piCurrentPageItem.PageSize.Height);
            Graphics g = Graphics.FromImage(drawImage);
            g.Clear(backgroundColor);

            m_dmDrawManager.DrawAllDraw(g);

            g.Dispose();

            // The draws are rendered at page size and passed through GetOpacityImage with 30. The
            // full-opacity bitmap is then disposed.
            topDrawImage = ViewUtil.GetOpacityImage(drawImage, 30);
            drawImage.Dispose();

            LectureImageEditForm lectureImageEditForm =new LectureImageEditForm(bgImage, topDrawImage, m_piCurrentPageItem);
            DialogResult result=lectureImageEditForm.ShowDialog();
            if (result == DialogResult.OK)
            {
                FileUtil.ClearDirectory(FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkTempDir));

                // The panel's background is cleared before the page item's image is swapped, then
                // set to the new image.
                this.m_ipCurrentInkPanel.BackgroundImage = null;
                m_piCurrentPageItem.LectureImage = lectureImageEditForm.LectureImage;
                this.m_ipCurrentInkPanel.BackgroundImage = lectureImageEditForm.LectureImage;

                // The form's property is set to null so that it no longer refers to the image the
                // page now uses.
                lectureImageEditForm.LectureImage = null;

                this.Updated = true;
            }
            else
            {
                 bgImage.Dispose();
            }
        }

        /// <summary>
        /// Stop mode only. Select-all needs audio on the page, and the other items need a completed
        /// selection.
        /// </summary>
        private void cmsActionListPopupMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_enumWorkMode == WorkMode.Stop)
            {
                if (m_piCurrentPageItem.TotalFrames > 0)
                {
                    cmsSelectAll.Enabled = true;
                }
                else
                {
                    cmsSelectAll.Enabled = false;
                }

                if (m_smpStopModeProcessor.CheckupSelection() == SelectionType.SelectionCompleted)
                {
                    cmsCancelSelection.Enabled = true;
                    cmsDeleteSelectedArea.Enabled = true;
                    cmsDeleteSelectedActionOnly.Enabled = true;
                    cmsSyncMinusSelectedAction.Enabled = true;
                    cmsSyncPlusSelectedAction.Enabled = true;
                }
                else
                {
                    cmsCancelSelection.Enabled = false;
                    cmsDeleteSelectedArea.Enabled = false;
                    cmsDeleteSelectedActionOnly.Enabled = false;
                    cmsSyncMinusSelectedAction.Enabled = false;
                    cmsSyncPlusSelectedAction.Enabled = false;
                }
            }
        }

        private void cmsSelectAll_Click(object sender, EventArgs e)
        {
            m_smpStopModeProcessor.SelectAll();
        }

        /// <summary>
        /// The popup menu is shown only here, at the mouse position, after the page check and only
        /// in Stop mode. This is why the Opening handler can read the current page without a null
        /// check.
        /// </summary>
        private void btnActionPopupMenu_Click(object sender, EventArgs e)
        {
            if (!CheckupCurrentPageActivated())
            {
                return;
            }

            if (m_enumWorkMode == WorkMode.Stop)
            {
                cmsActionListPopupMenu.Show(System.Windows.Forms.Cursor.Position);
            }
        }

        private void cmsCancelSelection_Click(object sender, EventArgs e)
        {
            m_smpStopModeProcessor.CancelSelection();
        }

        /// <summary>
        /// Each of these menu actions checks again for a completed selection before it acts.
        /// </summary>
        private void cmsDeleteSelectedArea_Click(object sender, EventArgs e)
        {
            if (m_smpStopModeProcessor.CheckupSelection() == SelectionType.SelectionCompleted)
            {
                DialogResult result = InteractiveBox.Question("선택한 영역을 삭제합니다. 진행할까요 ?");
                if (result == DialogResult.OK)
                {
                    DeleteSelectionPart();
                }
            }
        }

        private void cmsDeleteSelectedActionOnly_Click(object sender, EventArgs e)
        {
            if (m_smpStopModeProcessor.CheckupSelection() == SelectionType.SelectionCompleted)
            {
                DialogResult result = InteractiveBox.Question("음원은 보존한채 선택한 액션만 삭제합니다. 진행할까요 ?");
                if (result == DialogResult.OK)
                {
                    DeleteSelectionActionOnly();
                }
            }
        }

        private void cmsSyncMinusSelectedAction_Click(object sender, EventArgs e)
        {
            if (m_smpStopModeProcessor.CheckupSelection() == SelectionType.SelectionCompleted)
            {
                SyncSelectionActionOnly(-1);
            }
        }

        private void cmsSyncPlusSelectedAction_Click(object sender, EventArgs e)
        {
            if (m_smpStopModeProcessor.CheckupSelection() == SelectionType.SelectionCompleted)
            {
                SyncSelectionActionOnly(1);
            }
        }
        
        /// <summary>
        /// In Stop mode, page-dependent items are enabled only when a page is active. Lecture image
        /// editing needs a page built from a lecture image.
        /// </summary>
        private void miModify_DropDownOpening(object sender, EventArgs e)
        {
            if (m_enumWorkMode == WorkMode.Stop)
            {
                if (m_piCurrentPageItem == null || m_ipCurrentInkPanel == null || m_scpCurrentScrollTabPage == null)
                {
                    miSelectCurrentPageAllArea.Enabled = false;
                    miCancelSelection.Enabled = false;
                    miModifyLectureImage.Enabled = false;
                    miDeleteCurrentPage.Enabled = false;
                    miLoadOuterMP3.Enabled = false;
                    return;
                }
                else
                {
                    miSelectCurrentPageAllArea.Enabled = true;
                    miCancelSelection.Enabled = true;
                    if (m_piCurrentPageItem.LectureImageType != LectureImageType.LectureImage)
                    {
                        miModifyLectureImage.Enabled = false;
                    }
                    else
                    {
                        miModifyLectureImage.Enabled = true;
                    }
                    miDeleteCurrentPage.Enabled = true;
                    miLoadOuterMP3.Enabled = true;
                }
            }
        }

        private void miSelectCurrentPageAllArea_Click(object sender, EventArgs e)
        {
            if (m_enumWorkMode == WorkMode.Stop)
            {
                m_smpStopModeProcessor.SelectAll();
            }
        }

        /// <summary>
        /// The lecture info can be changed at any time the menu is reachable. OK marks the lecture
        /// modified.
        /// </summary>
        private void miModifyLectureInfo_Click(object sender, EventArgs e)
        {
            LectureInfo lectureInfo = new LectureInfo();
            lectureInfo.LectureTitle = m_strLectureTitle;
            lectureInfo.LectureType = m_strLectureType;
            DialogResult lectureInfoResult = lectureInfo.ShowDialog();
            if (lectureInfoResult == DialogResult.OK)
            {
                m_strLectureTitle = lectureInfo.LectureTitle;
                m_strLectureType = lectureInfo.LectureType;
                
                Updated = true;
            }
        }

        /// <summary>
        /// Resets the record volume to 0, which raises ValueChanged. The saved setting is not
        /// updated, since only the track bar's MouseUp saves it.
        /// </summary>
        private void pbSpeakerIcon_Click(object sender, EventArgs e)
        {
            tbRecordVolume.Value = 0;
        }

        private void pbMicIcon_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both flags are set before StartPlaying. They stay set even when StartPlaying returns at
        /// its page or audio check.
        /// </summary>
        private void miPlayForReRecordingAction_Click(object sender, EventArgs e)
        {
            m_boolRecordingPlay = true;
            Updated = true;

            StartPlaying();
        }
    }
}
