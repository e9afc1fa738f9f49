namespace ixtalio
{
    partial class MainForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip ssMainStatus;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup hgLectureAudioModifyTool;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnLectureAudioModifyToolMinimize;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup hgActionModifyTool;
        private System.Windows.Forms.PictureBox pbSpectrum;
        private System.Windows.Forms.PictureBox pbMicIcon;
        private System.Windows.Forms.PictureBox pbSpeakerIcon;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnStop;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnPlay;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnRecord;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnNextLecture;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnPrevLecture;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnScenario;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private System.Windows.Forms.TabControl tcLecturePages;
        private System.Windows.Forms.ImageList imglist16x16;
        private System.Windows.Forms.ImageList imglist32x32;
        private System.Windows.Forms.Panel panelWaveForm;
        private System.Windows.Forms.Panel panelTimeLine;
        private System.Windows.Forms.PictureBox pbWaveForm;
        private EConTech.Windows.MACUI.MACTrackBar tbRecordVolume;
        private EConTech.Windows.MACUI.MACTrackBar tbPlayVolume;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dgvResourcePool;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dgvActionList;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn gvcOrderNo;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn kryptonDataGridViewTextBoxColumn1;
        private System.Windows.Forms.HScrollBar hsbTimeLine;
        private System.Windows.Forms.Timer timerUpdatePlayDisplayTimer;
        private System.Windows.Forms.DataGridViewImageColumn IconColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn ActionColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn TimeColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnLeftTime;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnBeginPageTime;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnRightTime;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnEndPageTime;
        private System.Windows.Forms.ContextMenuStrip cmsActionListPopupMenu;
        private System.Windows.Forms.ToolStripMenuItem cmsSelectAll;
        private System.Windows.Forms.ToolStripMenuItem cmsCancelSelection;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem cmsDeleteSelectedArea;
        private System.Windows.Forms.ToolStripMenuItem cmsDeleteSelectedActionOnly;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem cmsSyncMinusSelectedAction;
        private System.Windows.Forms.ToolStripMenuItem cmsSyncPlusSelectedAction;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnActionPopupMenu;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup btnActionModifyToolMinimize;
        private System.Windows.Forms.MenuStrip msMainMenu;
        private System.Windows.Forms.ToolStripMenuItem miLectureFile;
        private System.Windows.Forms.ToolStripMenuItem miNewEmptyLecture;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem miOpenLecture;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem miLoadPrevLecture;
        private System.Windows.Forms.ToolStripMenuItem miLoadNextLecture;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem miSaveLecture;
        private System.Windows.Forms.ToolStripMenuItem miSaveAsLecture;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem miClose;
        private System.Windows.Forms.ToolStripMenuItem miModify;
        private System.Windows.Forms.ToolStripMenuItem miScenario;
        private System.Windows.Forms.ToolStripMenuItem miDrawingPalette;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem miAddLectureImagePage;
        private System.Windows.Forms.ToolStripMenuItem miAddWhiteNotePage;
        private System.Windows.Forms.ToolStripMenuItem miAddBlackBoardPage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem miSelectCurrentPageAllArea;
        private System.Windows.Forms.ToolStripMenuItem miCancelSelection;
        private System.Windows.Forms.ToolStripMenuItem miModifyLectureImage;
        private System.Windows.Forms.ToolStripMenuItem miDeleteCurrentPage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem miDefaultPageSize;
        private System.Windows.Forms.ToolStripMenuItem miPageSize800x800;
        private System.Windows.Forms.ToolStripMenuItem miPageSize800x400;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem miLoadOuterMP3;
        private System.Windows.Forms.ToolStripMenuItem miView;
        private System.Windows.Forms.ToolStripMenuItem miShowModifyTool;
        private System.Windows.Forms.ToolStripMenuItem miShowAudioSpectrum;
        private System.Windows.Forms.ToolStripMenuItem miShowRecordWaveForm;
        private System.Windows.Forms.ToolStripMenuItem miShowPlayWaveForm;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem miModifyLectureInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panelToolPreview;
        private System.Windows.Forms.Panel panelQuickTool4;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnQuickTool4;
        private System.Windows.Forms.Panel panelQuickTool3;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnQuickTool3;
        private System.Windows.Forms.Panel panelQuickTool1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnQuickTool1;
        private System.Windows.Forms.Panel panelQuickTool2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnQuickTool2;
        private System.Windows.Forms.ToolStripMenuItem miHotKey;
        private System.Windows.Forms.ToolStripMenuItem miStopModeHotKey;
        private System.Windows.Forms.ToolStripMenuItem miShortCut1;
        private System.Windows.Forms.ToolStripMenuItem miShortCut2;
        private System.Windows.Forms.ToolStripMenuItem miShortCut3;
        private System.Windows.Forms.ToolStripMenuItem miShortCut5;
        private System.Windows.Forms.ToolStripMenuItem miShortCut6;
        private System.Windows.Forms.ToolStripMenuItem miShortCut4;
        private System.Windows.Forms.ToolStripMenuItem miShortCut7;
        private System.Windows.Forms.ToolStripMenuItem miShortCut8;
        private System.Windows.Forms.ToolStripMenuItem miShortCut9;
        private System.Windows.Forms.ToolStripMenuItem miShortCut10;
        private System.Windows.Forms.ToolStripMenuItem miRecordModeHotKey;
        private System.Windows.Forms.ToolStripMenuItem miShortCut11;
        private System.Windows.Forms.ToolStripMenuItem miShortCut12;
        private System.Windows.Forms.ToolStripMenuItem miShortCut13;
        private System.Windows.Forms.ToolStripMenuItem miShortCut14;
        private System.Windows.Forms.ToolStripMenuItem miShortCut15;
        private System.Windows.Forms.ToolStripMenuItem miShortCut16;
        private System.Windows.Forms.ToolStripMenuItem miShortCut17;
        private System.Windows.Forms.ToolStripMenuItem miPlayModeHotKey;
        private System.Windows.Forms.ToolStripMenuItem miShortCut18;
        private System.Windows.Forms.ToolStripMenuItem miShortCut19;
        private System.Windows.Forms.ToolStripMenuItem miShortCut20;
        private System.Windows.Forms.ToolStripMenuItem miShortCut21;
        private System.Windows.Forms.ToolStripMenuItem miShortCut22;
        private System.Windows.Forms.PictureBox pbPointerStick;
        private System.Windows.Forms.ToolStripMenuItem miPlayForReRecordingAction;
        private System.Windows.Forms.ToolStripMenuItem miShortCut17_1;
        private System.Windows.Forms.ToolStripMenuItem miShortCut10_1;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 이 메서드의 내용을 
        /// 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ssMainStatus = new System.Windows.Forms.StatusStrip();
            this.hgLectureAudioModifyTool = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.btnLectureAudioModifyToolMinimize = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.tbPlayVolume = new EConTech.Windows.MACUI.MACTrackBar();
            this.tbRecordVolume = new EConTech.Windows.MACUI.MACTrackBar();
            this.panelTimeLine = new System.Windows.Forms.Panel();
            this.hsbTimeLine = new System.Windows.Forms.HScrollBar();
            this.panelWaveForm = new System.Windows.Forms.Panel();
            this.btnRightTime = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnEndPageTime = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnLeftTime = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnBeginPageTime = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pbWaveForm = new System.Windows.Forms.PictureBox();
            this.pbSpeakerIcon = new System.Windows.Forms.PictureBox();
            this.pbMicIcon = new System.Windows.Forms.PictureBox();
            this.pbSpectrum = new System.Windows.Forms.PictureBox();
            this.btnStop = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnPlay = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnRecord = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnNextLecture = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnPrevLecture = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnScenario = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.hgActionModifyTool = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.btnActionPopupMenu = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.btnActionModifyToolMinimize = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.pbPointerStick = new System.Windows.Forms.PictureBox();
            this.dgvResourcePool = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.gvcOrderNo = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.kryptonDataGridViewTextBoxColumn1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.dgvActionList = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.IconColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.ActionColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.TimeColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.panelToolPreview = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panelQuickTool4 = new System.Windows.Forms.Panel();
            this.btnQuickTool4 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.panelQuickTool3 = new System.Windows.Forms.Panel();
            this.btnQuickTool3 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.panelQuickTool1 = new System.Windows.Forms.Panel();
            this.btnQuickTool1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.panelQuickTool2 = new System.Windows.Forms.Panel();
            this.btnQuickTool2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.tcLecturePages = new System.Windows.Forms.TabControl();
            this.imglist16x16 = new System.Windows.Forms.ImageList(this.components);
            this.imglist32x32 = new System.Windows.Forms.ImageList(this.components);
            this.timerUpdatePlayDisplayTimer = new System.Windows.Forms.Timer(this.components);
            this.cmsActionListPopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsCancelSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsDeleteSelectedArea = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsDeleteSelectedActionOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsSyncMinusSelectedAction = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSyncPlusSelectedAction = new System.Windows.Forms.ToolStripMenuItem();
            this.msMainMenu = new System.Windows.Forms.MenuStrip();
            this.miLectureFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miNewEmptyLecture = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.miOpenLecture = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.miLoadPrevLecture = new System.Windows.Forms.ToolStripMenuItem();
            this.miLoadNextLecture = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.miSaveLecture = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveAsLecture = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.miClose = new System.Windows.Forms.ToolStripMenuItem();
            this.miModify = new System.Windows.Forms.ToolStripMenuItem();
            this.miScenario = new System.Windows.Forms.ToolStripMenuItem();
            this.miDrawingPalette = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.miAddLectureImagePage = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddWhiteNotePage = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddBlackBoardPage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.miSelectCurrentPageAllArea = new System.Windows.Forms.ToolStripMenuItem();
            this.miCancelSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteCurrentPage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.miModifyLectureImage = new System.Windows.Forms.ToolStripMenuItem();
            this.miModifyLectureInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.miDefaultPageSize = new System.Windows.Forms.ToolStripMenuItem();
            this.miPageSize800x800 = new System.Windows.Forms.ToolStripMenuItem();
            this.miPageSize800x400 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miLoadOuterMP3 = new System.Windows.Forms.ToolStripMenuItem();
            this.miPlayForReRecordingAction = new System.Windows.Forms.ToolStripMenuItem();
            this.miView = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowModifyTool = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowAudioSpectrum = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowRecordWaveForm = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowPlayWaveForm = new System.Windows.Forms.ToolStripMenuItem();
            this.miHotKey = new System.Windows.Forms.ToolStripMenuItem();
            this.miStopModeHotKey = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut1 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut2 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut3 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut4 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut5 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut6 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut7 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut8 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut9 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut10 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut10_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.miRecordModeHotKey = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut11 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut12 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut13 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut14 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut15 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut16 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut17 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut17_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.miPlayModeHotKey = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut18 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut19 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut20 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut21 = new System.Windows.Forms.ToolStripMenuItem();
            this.miShortCut22 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.hgLectureAudioModifyTool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hgLectureAudioModifyTool.Panel)).BeginInit();
            this.hgLectureAudioModifyTool.Panel.SuspendLayout();
            this.hgLectureAudioModifyTool.SuspendLayout();
            this.panelTimeLine.SuspendLayout();
            this.panelWaveForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaveForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSpeakerIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMicIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSpectrum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hgActionModifyTool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hgActionModifyTool.Panel)).BeginInit();
            this.hgActionModifyTool.Panel.SuspendLayout();
            this.hgActionModifyTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPointerStick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResourcePool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvActionList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelToolPreview)).BeginInit();
            this.panelToolPreview.SuspendLayout();
            this.panelQuickTool4.SuspendLayout();
            this.panelQuickTool3.SuspendLayout();
            this.panelQuickTool1.SuspendLayout();
            this.panelQuickTool2.SuspendLayout();
            this.cmsActionListPopupMenu.SuspendLayout();
            this.msMainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ssMainStatus
            // 
            this.ssMainStatus.Location = new System.Drawing.Point(0, 540);
            this.ssMainStatus.Name = "ssMainStatus";
            this.ssMainStatus.Size = new System.Drawing.Size(811, 22);
            this.ssMainStatus.TabIndex = 2;
            this.ssMainStatus.Text = "statusStrip1";
            // 
            // hgLectureAudioModifyTool
            // 
            this.hgLectureAudioModifyTool.AutoSize = true;
            // 
            // 
            // 
            this.hgLectureAudioModifyTool.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.btnLectureAudioModifyToolMinimize});
            this.hgLectureAudioModifyTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.hgLectureAudioModifyTool.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.hgLectureAudioModifyTool.HeaderVisibleSecondary = false;
            this.hgLectureAudioModifyTool.Location = new System.Drawing.Point(0, 24);
            this.hgLectureAudioModifyTool.Name = "hgLectureAudioModifyTool";
            // 
            // hgLectureAudioModifyTool.Panel
            // 
            this.hgLectureAudioModifyTool.Panel.Controls.Add(this.tbPlayVolume);
            this.hgLectureAudioModifyTool.Panel.Controls.Add(this.tbRecordVolume);
            this.hgLectureAudioModifyTool.Panel.Controls.Add(this.panelTimeLine);
            this.hgLectureAudioModifyTool.Panel.Controls.Add(this.panelWaveForm);
            this.hgLectureAudioModifyTool.Panel.Controls.Add(this.pbSpeakerIcon);
            this.hgLectureAudioModifyTool.Panel.Controls.Add(this.pbMicIcon);
            this.hgLectureAudioModifyTool.Panel.Controls.Add(this.pbSpectrum);
            this.hgLectureAudioModifyTool.Panel.Controls.Add(this.btnStop);
            this.hgLectureAudioModifyTool.Panel.Controls.Add(this.btnPlay);
            this.hgLectureAudioModifyTool.Panel.Controls.Add(this.btnRecord);
            this.hgLectureAudioModifyTool.Panel.Controls.Add(this.btnNextLecture);
            this.hgLectureAudioModifyTool.Panel.Controls.Add(this.btnPrevLecture);
            this.hgLectureAudioModifyTool.Panel.Controls.Add(this.btnScenario);
            this.hgLectureAudioModifyTool.Size = new System.Drawing.Size(811, 178);
            this.hgLectureAudioModifyTool.TabIndex = 3;
            this.hgLectureAudioModifyTool.ValuesPrimary.Heading = "강의 & 음성편집 도구";
            this.hgLectureAudioModifyTool.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("hgLectureAudioModifyTool.ValuesPrimary.Image")));
            this.hgLectureAudioModifyTool.ValuesSecondary.Heading = "";
            this.hgLectureAudioModifyTool.CollapsedChanged += new System.EventHandler(this.hgLectureAudioModifyTool_CollapsedChanged);
            this.hgLectureAudioModifyTool.SizeChanged += new System.EventHandler(this.hgLectureAudioModifyTool_SizeChanged);
            // 
            // btnLectureAudioModifyToolMinimize
            // 
            this.btnLectureAudioModifyToolMinimize.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowUp;
            this.btnLectureAudioModifyToolMinimize.UniqueName = "71248D3F2E01441971248D3F2E014419";
            // 
            // tbPlayVolume
            // 
            this.tbPlayVolume.BackColor = System.Drawing.Color.Transparent;
            this.tbPlayVolume.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tbPlayVolume.BorderStyle = EConTech.Windows.MACUI.MACBorderStyle.FixedSingle3D;
            this.tbPlayVolume.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPlayVolume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.tbPlayVolume.IndentHeight = 6;
            this.tbPlayVolume.Location = new System.Drawing.Point(537, 34);
            this.tbPlayVolume.Maximum = 100;
            this.tbPlayVolume.Minimum = 0;
            this.tbPlayVolume.Name = "tbPlayVolume";
            this.tbPlayVolume.Size = new System.Drawing.Size(103, 29);
            this.tbPlayVolume.SmallChange = 2;
            this.tbPlayVolume.TabIndex = 19;
            this.tbPlayVolume.TabStop = false;
            this.tbPlayVolume.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.tbPlayVolume.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.tbPlayVolume.TickFrequency = 10;
            this.tbPlayVolume.TickHeight = 4;
            this.tbPlayVolume.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbPlayVolume.TrackerColor = System.Drawing.Color.DimGray;
            this.tbPlayVolume.TrackerSize = new System.Drawing.Size(8, 12);
            this.tbPlayVolume.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.tbPlayVolume.TrackLineHeight = 3;
            this.tbPlayVolume.Value = 0;
            this.tbPlayVolume.ValueChanged += new EConTech.Windows.MACUI.ValueChangedHandler(this.tbPlayVolume_ValueChanged);
            this.tbPlayVolume.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbPlayVolume_MouseUp);
            // 
            // tbRecordVolume
            // 
            this.tbRecordVolume.BackColor = System.Drawing.Color.Transparent;
            this.tbRecordVolume.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tbRecordVolume.BorderStyle = EConTech.Windows.MACUI.MACBorderStyle.FixedSingle3D;
            this.tbRecordVolume.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRecordVolume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.tbRecordVolume.IndentHeight = 6;
            this.tbRecordVolume.LargeChange = 1;
            this.tbRecordVolume.Location = new System.Drawing.Point(537, 4);
            this.tbRecordVolume.Maximum = 400;
            this.tbRecordVolume.Minimum = -100;
            this.tbRecordVolume.Name = "tbRecordVolume";
            this.tbRecordVolume.Size = new System.Drawing.Size(103, 29);
            this.tbRecordVolume.TabIndex = 18;
            this.tbRecordVolume.TabStop = false;
            this.tbRecordVolume.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.tbRecordVolume.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.tbRecordVolume.TickFrequency = 50;
            this.tbRecordVolume.TickHeight = 4;
            this.tbRecordVolume.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbRecordVolume.TrackerColor = System.Drawing.Color.DimGray;
            this.tbRecordVolume.TrackerSize = new System.Drawing.Size(8, 12);
            this.tbRecordVolume.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.tbRecordVolume.TrackLineHeight = 3;
            this.tbRecordVolume.Value = 0;
            this.tbRecordVolume.ValueChanged += new EConTech.Windows.MACUI.ValueChangedHandler(this.tbRecordVolume_ValueChanged);
            this.tbRecordVolume.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbRecordVolume_MouseUp);
            // 
            // panelTimeLine
            // 
            this.panelTimeLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTimeLine.Controls.Add(this.hsbTimeLine);
            this.panelTimeLine.Location = new System.Drawing.Point(3, 66);
            this.panelTimeLine.Name = "panelTimeLine";
            this.panelTimeLine.Size = new System.Drawing.Size(803, 20);
            this.panelTimeLine.TabIndex = 17;
            // 
            // hsbTimeLine
            // 
            this.hsbTimeLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsbTimeLine.LargeChange = 1;
            this.hsbTimeLine.Location = new System.Drawing.Point(0, 0);
            this.hsbTimeLine.Maximum = 0;
            this.hsbTimeLine.Name = "hsbTimeLine";
            this.hsbTimeLine.Size = new System.Drawing.Size(801, 18);
            this.hsbTimeLine.SmallChange = 0;
            this.hsbTimeLine.TabIndex = 4;
            this.hsbTimeLine.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsbTimeLine_Scroll);
            // 
            // panelWaveForm
            // 
            this.panelWaveForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelWaveForm.Controls.Add(this.btnRightTime);
            this.panelWaveForm.Controls.Add(this.btnEndPageTime);
            this.panelWaveForm.Controls.Add(this.btnLeftTime);
            this.panelWaveForm.Controls.Add(this.btnBeginPageTime);
            this.panelWaveForm.Controls.Add(this.pbWaveForm);
            this.panelWaveForm.Location = new System.Drawing.Point(3, 89);
            this.panelWaveForm.Name = "panelWaveForm";
            this.panelWaveForm.Padding = new System.Windows.Forms.Padding(18, 0, 18, 0);
            this.panelWaveForm.Size = new System.Drawing.Size(803, 64);
            this.panelWaveForm.TabIndex = 16;
            // 
            // btnRightTime
            // 
            this.btnRightTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRightTime.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.NavigatorMini;
            this.btnRightTime.Location = new System.Drawing.Point(783, 34);
            this.btnRightTime.Name = "btnRightTime";
            this.btnRightTime.Size = new System.Drawing.Size(18, 28);
            this.btnRightTime.TabIndex = 6;
            this.btnRightTime.TabStop = false;
            this.btnRightTime.Values.Text = ">";
            this.btnRightTime.Click += new System.EventHandler(this.btnRightTime_Click);
            // 
            // btnEndPageTime
            // 
            this.btnEndPageTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEndPageTime.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.NavigatorMini;
            this.btnEndPageTime.Location = new System.Drawing.Point(783, 0);
            this.btnEndPageTime.Name = "btnEndPageTime";
            this.btnEndPageTime.Size = new System.Drawing.Size(18, 28);
            this.btnEndPageTime.TabIndex = 4;
            this.btnEndPageTime.TabStop = false;
            this.btnEndPageTime.Values.Text = ">|";
            this.btnEndPageTime.Click += new System.EventHandler(this.btnEndPageTime_Click);
            // 
            // btnLeftTime
            // 
            this.btnLeftTime.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.NavigatorMini;
            this.btnLeftTime.Location = new System.Drawing.Point(0, 34);
            this.btnLeftTime.Name = "btnLeftTime";
            this.btnLeftTime.Size = new System.Drawing.Size(18, 28);
            this.btnLeftTime.TabIndex = 3;
            this.btnLeftTime.TabStop = false;
            this.btnLeftTime.Values.Text = "<";
            this.btnLeftTime.Click += new System.EventHandler(this.btnLeftTime_Click);
            // 
            // btnBeginPageTime
            // 
            this.btnBeginPageTime.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.NavigatorMini;
            this.btnBeginPageTime.Location = new System.Drawing.Point(0, 0);
            this.btnBeginPageTime.Name = "btnBeginPageTime";
            this.btnBeginPageTime.Size = new System.Drawing.Size(18, 28);
            this.btnBeginPageTime.TabIndex = 1;
            this.btnBeginPageTime.TabStop = false;
            this.btnBeginPageTime.Values.Text = "|<";
            this.btnBeginPageTime.Click += new System.EventHandler(this.btnBeginPageTime_Click);
            // 
            // pbWaveForm
            // 
            this.pbWaveForm.BackColor = System.Drawing.Color.Black;
            this.pbWaveForm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbWaveForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbWaveForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbWaveForm.Location = new System.Drawing.Point(18, 0);
            this.pbWaveForm.Name = "pbWaveForm";
            this.pbWaveForm.Size = new System.Drawing.Size(765, 62);
            this.pbWaveForm.TabIndex = 0;
            this.pbWaveForm.TabStop = false;
            this.pbWaveForm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbWaveForm_MouseDown);
            this.pbWaveForm.SizeChanged += new System.EventHandler(this.pbWaveForm_SizeChanged);
            // 
            // pbSpeakerIcon
            // 
            this.pbSpeakerIcon.Image = global::ixtalio.Properties.Resources.마이크;
            this.pbSpeakerIcon.Location = new System.Drawing.Point(507, 4);
            this.pbSpeakerIcon.Name = "pbSpeakerIcon";
            this.pbSpeakerIcon.Size = new System.Drawing.Size(29, 29);
            this.pbSpeakerIcon.TabIndex = 8;
            this.pbSpeakerIcon.TabStop = false;
            this.pbSpeakerIcon.Click += new System.EventHandler(this.pbSpeakerIcon_Click);
            // 
            // pbMicIcon
            // 
            this.pbMicIcon.Image = global::ixtalio.Properties.Resources.스피커;
            this.pbMicIcon.Location = new System.Drawing.Point(507, 34);
            this.pbMicIcon.Name = "pbMicIcon";
            this.pbMicIcon.Size = new System.Drawing.Size(29, 29);
            this.pbMicIcon.TabIndex = 9;
            this.pbMicIcon.TabStop = false;
            this.pbMicIcon.Click += new System.EventHandler(this.pbMicIcon_Click);
            // 
            // pbSpectrum
            // 
            this.pbSpectrum.BackColor = System.Drawing.Color.Black;
            this.pbSpectrum.Location = new System.Drawing.Point(646, 3);
            this.pbSpectrum.Name = "pbSpectrum";
            this.pbSpectrum.Size = new System.Drawing.Size(160, 60);
            this.pbSpectrum.TabIndex = 10;
            this.pbSpectrum.TabStop = false;
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(422, 3);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(70, 60);
            this.btnStop.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnStop.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnStop.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnStop.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnStop.TabIndex = 5;
            this.btnStop.TabStop = false;
            this.btnStop.Values.ExtraText = "정지";
            this.btnStop.Values.Image = global::ixtalio.Properties.Resources.정지;
            this.btnStop.Values.Text = "";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.Location = new System.Drawing.Point(346, 3);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(70, 60);
            this.btnPlay.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnPlay.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnPlay.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnPlay.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnPlay.TabIndex = 4;
            this.btnPlay.TabStop = false;
            this.btnPlay.Values.ExtraText = "재생";
            this.btnPlay.Values.Image = global::ixtalio.Properties.Resources.재생;
            this.btnPlay.Values.Text = "";
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnRecord
            // 
            this.btnRecord.Location = new System.Drawing.Point(270, 3);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(70, 60);
            this.btnRecord.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnRecord.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnRecord.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnRecord.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnRecord.TabIndex = 3;
            this.btnRecord.TabStop = false;
            this.btnRecord.Values.ExtraText = "녹음";
            this.btnRecord.Values.Image = global::ixtalio.Properties.Resources.녹음;
            this.btnRecord.Values.Text = "";
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // btnNextLecture
            // 
            this.btnNextLecture.Enabled = false;
            this.btnNextLecture.Location = new System.Drawing.Point(173, 3);
            this.btnNextLecture.Name = "btnNextLecture";
            this.btnNextLecture.Size = new System.Drawing.Size(70, 60);
            this.btnNextLecture.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnNextLecture.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnNextLecture.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnNextLecture.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnNextLecture.TabIndex = 2;
            this.btnNextLecture.TabStop = false;
            this.btnNextLecture.Values.ExtraText = "----";
            this.btnNextLecture.Values.Image = global::ixtalio.Properties.Resources.다음강의;
            this.btnNextLecture.Values.Text = "";
            this.btnNextLecture.Click += new System.EventHandler(this.btnNextLecture_Click);
            // 
            // btnPrevLecture
            // 
            this.btnPrevLecture.Enabled = false;
            this.btnPrevLecture.Location = new System.Drawing.Point(97, 3);
            this.btnPrevLecture.Name = "btnPrevLecture";
            this.btnPrevLecture.Size = new System.Drawing.Size(70, 60);
            this.btnPrevLecture.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnPrevLecture.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnPrevLecture.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnPrevLecture.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnPrevLecture.TabIndex = 1;
            this.btnPrevLecture.TabStop = false;
            this.btnPrevLecture.Values.ExtraText = "----";
            this.btnPrevLecture.Values.Image = global::ixtalio.Properties.Resources.이전강의;
            this.btnPrevLecture.Values.Text = "";
            // 
            // btnScenario
            // 
            this.btnScenario.Location = new System.Drawing.Point(3, 3);
            this.btnScenario.Name = "btnScenario";
            this.btnScenario.Size = new System.Drawing.Size(70, 60);
            this.btnScenario.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnScenario.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnScenario.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnScenario.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnScenario.TabIndex = 0;
            this.btnScenario.TabStop = false;
            this.btnScenario.Values.ExtraText = "시나리오";
            this.btnScenario.Values.Image = global::ixtalio.Properties.Resources.시나리오;
            this.btnScenario.Values.Text = "";
            this.btnScenario.Click += new System.EventHandler(this.btnScenario_Click);
            // 
            // hgActionModifyTool
            // 
            this.hgActionModifyTool.AutoSize = true;
            // 
            // 
            // 
            this.hgActionModifyTool.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.btnActionPopupMenu,
            this.btnActionModifyToolMinimize});
            this.hgActionModifyTool.Dock = System.Windows.Forms.DockStyle.Left;
            this.hgActionModifyTool.HeaderPositionPrimary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.hgActionModifyTool.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Right;
            this.hgActionModifyTool.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.hgActionModifyTool.HeaderVisibleSecondary = false;
            this.hgActionModifyTool.Location = new System.Drawing.Point(0, 202);
            this.hgActionModifyTool.Name = "hgActionModifyTool";
            // 
            // hgActionModifyTool.Panel
            // 
            this.hgActionModifyTool.Panel.Controls.Add(this.pbPointerStick);
            this.hgActionModifyTool.Panel.Controls.Add(this.dgvResourcePool);
            this.hgActionModifyTool.Panel.Controls.Add(this.dgvActionList);
            this.hgActionModifyTool.Panel.Controls.Add(this.panelToolPreview);
            this.hgActionModifyTool.Panel.MinimumSize = new System.Drawing.Size(268, 0);
            this.hgActionModifyTool.Size = new System.Drawing.Size(298, 338);
            this.hgActionModifyTool.TabIndex = 4;
            this.hgActionModifyTool.ValuesPrimary.Heading = "액션편집 도구";
            this.hgActionModifyTool.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("hgActionModifyTool.ValuesPrimary.Image")));
            this.hgActionModifyTool.CollapsedChanged += new System.EventHandler(this.hgActionModifyTool_CollapsedChanged);
            this.hgActionModifyTool.SizeChanged += new System.EventHandler(this.hgActionModifyTool_SizeChanged);
            // 
            // btnActionPopupMenu
            // 
            this.btnActionPopupMenu.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Far;
            this.btnActionPopupMenu.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Form;
            this.btnActionPopupMenu.Text = "액션메뉴";
            this.btnActionPopupMenu.UniqueName = "67AEDAF0354E42E695A597DEFE825D47";
            this.btnActionPopupMenu.Click += new System.EventHandler(this.btnActionPopupMenu_Click);
            // 
            // btnActionModifyToolMinimize
            // 
            this.btnActionModifyToolMinimize.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowLeft;
            this.btnActionModifyToolMinimize.UniqueName = "57629D29BEEF432A1E99CA9F3F9DC9B0";
            // 
            // pbPointerStick
            // 
            this.pbPointerStick.BackColor = System.Drawing.Color.Transparent;
            this.pbPointerStick.BackgroundImage = global::ixtalio.Properties.Resources.PointerStickToolCursor;
            this.pbPointerStick.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbPointerStick.Location = new System.Drawing.Point(128, 130);
            this.pbPointerStick.Name = "pbPointerStick";
            this.pbPointerStick.Size = new System.Drawing.Size(32, 32);
            this.pbPointerStick.TabIndex = 4;
            this.pbPointerStick.TabStop = false;
            this.pbPointerStick.Visible = false;
            // 
            // dgvResourcePool
            // 
            this.dgvResourcePool.AllowUserToAddRows = false;
            this.dgvResourcePool.AllowUserToDeleteRows = false;
            this.dgvResourcePool.AllowUserToResizeRows = false;
            this.dgvResourcePool.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn1,
            this.dataGridViewImageColumn2,
            this.gvcOrderNo,
            this.kryptonDataGridViewTextBoxColumn1});
            this.dgvResourcePool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvResourcePool.Location = new System.Drawing.Point(0, 225);
            this.dgvResourcePool.MultiSelect = false;
            this.dgvResourcePool.Name = "dgvResourcePool";
            this.dgvResourcePool.ReadOnly = true;
            this.dgvResourcePool.RowHeadersVisible = false;
            this.dgvResourcePool.RowTemplate.Height = 23;
            this.dgvResourcePool.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvResourcePool.Size = new System.Drawing.Size(268, 111);
            this.dgvResourcePool.TabIndex = 2;
            this.dgvResourcePool.TabStop = false;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.Frozen = true;
            this.dataGridViewImageColumn1.HeaderText = "T.";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn1.Width = 22;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.Frozen = true;
            this.dataGridViewImageColumn2.HeaderText = "사용";
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn2.Width = 36;
            // 
            // gvcOrderNo
            // 
            this.gvcOrderNo.Frozen = true;
            this.gvcOrderNo.HeaderText = "순번";
            this.gvcOrderNo.Name = "gvcOrderNo";
            this.gvcOrderNo.ReadOnly = true;
            this.gvcOrderNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gvcOrderNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gvcOrderNo.Width = 36;
            // 
            // kryptonDataGridViewTextBoxColumn1
            // 
            this.kryptonDataGridViewTextBoxColumn1.Frozen = true;
            this.kryptonDataGridViewTextBoxColumn1.HeaderText = "리소스명";
            this.kryptonDataGridViewTextBoxColumn1.Name = "kryptonDataGridViewTextBoxColumn1";
            this.kryptonDataGridViewTextBoxColumn1.ReadOnly = true;
            this.kryptonDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.kryptonDataGridViewTextBoxColumn1.Width = 156;
            // 
            // dgvActionList
            // 
            this.dgvActionList.AllowUserToAddRows = false;
            this.dgvActionList.AllowUserToDeleteRows = false;
            this.dgvActionList.AllowUserToResizeRows = false;
            this.dgvActionList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IconColumn,
            this.ActionColumn,
            this.TimeColumn});
            this.dgvActionList.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvActionList.Location = new System.Drawing.Point(0, 57);
            this.dgvActionList.Name = "dgvActionList";
            this.dgvActionList.ReadOnly = true;
            this.dgvActionList.RowHeadersVisible = false;
            this.dgvActionList.RowTemplate.Height = 23;
            this.dgvActionList.RowTemplate.ReadOnly = true;
            this.dgvActionList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvActionList.Size = new System.Drawing.Size(268, 168);
            this.dgvActionList.TabIndex = 0;
            this.dgvActionList.TabStop = false;
            this.dgvActionList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvActionList_MouseClick);
            // 
            // IconColumn
            // 
            this.IconColumn.HeaderText = "T.";
            this.IconColumn.Name = "IconColumn";
            this.IconColumn.ReadOnly = true;
            this.IconColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IconColumn.Width = 22;
            // 
            // ActionColumn
            // 
            this.ActionColumn.HeaderText = "액션명";
            this.ActionColumn.Name = "ActionColumn";
            this.ActionColumn.ReadOnly = true;
            this.ActionColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ActionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ActionColumn.Width = 184;
            // 
            // TimeColumn
            // 
            this.TimeColumn.HeaderText = "시간";
            this.TimeColumn.Name = "TimeColumn";
            this.TimeColumn.ReadOnly = true;
            this.TimeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TimeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TimeColumn.Width = 44;
            // 
            // panelToolPreview
            // 
            this.panelToolPreview.Controls.Add(this.panelQuickTool4);
            this.panelToolPreview.Controls.Add(this.panelQuickTool3);
            this.panelToolPreview.Controls.Add(this.panelQuickTool1);
            this.panelToolPreview.Controls.Add(this.panelQuickTool2);
            this.panelToolPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelToolPreview.Location = new System.Drawing.Point(0, 0);
            this.panelToolPreview.Name = "panelToolPreview";
            this.panelToolPreview.Size = new System.Drawing.Size(268, 57);
            this.panelToolPreview.TabIndex = 3;
            // 
            // panelQuickTool4
            // 
            this.panelQuickTool4.BackColor = System.Drawing.Color.AntiqueWhite;
            this.panelQuickTool4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelQuickTool4.Controls.Add(this.btnQuickTool4);
            this.panelQuickTool4.Location = new System.Drawing.Point(189, 6);
            this.panelQuickTool4.Name = "panelQuickTool4";
            this.panelQuickTool4.Size = new System.Drawing.Size(44, 44);
            this.panelQuickTool4.TabIndex = 210;
            this.panelQuickTool4.Paint += new System.Windows.Forms.PaintEventHandler(this.panelQuickTool4_Paint);
            // 
            // btnQuickTool4
            // 
            this.btnQuickTool4.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnQuickTool4.Location = new System.Drawing.Point(0, 0);
            this.btnQuickTool4.Margin = new System.Windows.Forms.Padding(0);
            this.btnQuickTool4.Name = "btnQuickTool4";
            this.btnQuickTool4.Size = new System.Drawing.Size(26, 26);
            this.btnQuickTool4.TabIndex = 156;
            this.btnQuickTool4.TabStop = false;
            this.btnQuickTool4.Values.Text = "";
            // 
            // panelQuickTool3
            // 
            this.panelQuickTool3.BackColor = System.Drawing.Color.AntiqueWhite;
            this.panelQuickTool3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelQuickTool3.Controls.Add(this.btnQuickTool3);
            this.panelQuickTool3.Location = new System.Drawing.Point(133, 6);
            this.panelQuickTool3.Name = "panelQuickTool3";
            this.panelQuickTool3.Size = new System.Drawing.Size(44, 44);
            this.panelQuickTool3.TabIndex = 209;
            this.panelQuickTool3.Paint += new System.Windows.Forms.PaintEventHandler(this.panelQuickTool3_Paint);
            // 
            // btnQuickTool3
            // 
            this.btnQuickTool3.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnQuickTool3.Location = new System.Drawing.Point(0, 0);
            this.btnQuickTool3.Margin = new System.Windows.Forms.Padding(0);
            this.btnQuickTool3.Name = "btnQuickTool3";
            this.btnQuickTool3.Size = new System.Drawing.Size(26, 26);
            this.btnQuickTool3.TabIndex = 156;
            this.btnQuickTool3.TabStop = false;
            this.btnQuickTool3.Values.Text = "";
            // 
            // panelQuickTool1
            // 
            this.panelQuickTool1.BackColor = System.Drawing.Color.AntiqueWhite;
            this.panelQuickTool1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelQuickTool1.Controls.Add(this.btnQuickTool1);
            this.panelQuickTool1.Location = new System.Drawing.Point(21, 6);
            this.panelQuickTool1.Name = "panelQuickTool1";
            this.panelQuickTool1.Size = new System.Drawing.Size(44, 44);
            this.panelQuickTool1.TabIndex = 207;
            this.panelQuickTool1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelQuickTool1_Paint);
            // 
            // btnQuickTool1
            // 
            this.btnQuickTool1.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnQuickTool1.Location = new System.Drawing.Point(0, 0);
            this.btnQuickTool1.Margin = new System.Windows.Forms.Padding(0);
            this.btnQuickTool1.Name = "btnQuickTool1";
            this.btnQuickTool1.Size = new System.Drawing.Size(26, 26);
            this.btnQuickTool1.TabIndex = 156;
            this.btnQuickTool1.TabStop = false;
            this.btnQuickTool1.Values.Text = "";
            // 
            // panelQuickTool2
            // 
            this.panelQuickTool2.BackColor = System.Drawing.Color.AntiqueWhite;
            this.panelQuickTool2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelQuickTool2.Controls.Add(this.btnQuickTool2);
            this.panelQuickTool2.Location = new System.Drawing.Point(77, 6);
            this.panelQuickTool2.Name = "panelQuickTool2";
            this.panelQuickTool2.Size = new System.Drawing.Size(44, 44);
            this.panelQuickTool2.TabIndex = 208;
            this.panelQuickTool2.Paint += new System.Windows.Forms.PaintEventHandler(this.panelQuickTool2_Paint);
            // 
            // btnQuickTool2
            // 
            this.btnQuickTool2.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnQuickTool2.Location = new System.Drawing.Point(0, 0);
            this.btnQuickTool2.Margin = new System.Windows.Forms.Padding(0);
            this.btnQuickTool2.Name = "btnQuickTool2";
            this.btnQuickTool2.Size = new System.Drawing.Size(26, 26);
            this.btnQuickTool2.TabIndex = 156;
            this.btnQuickTool2.TabStop = false;
            this.btnQuickTool2.Values.Text = "";
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2010Black;
            // 
            // tcLecturePages
            // 
            this.tcLecturePages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcLecturePages.ImageList = this.imglist16x16;
            this.tcLecturePages.Location = new System.Drawing.Point(298, 202);
            this.tcLecturePages.Name = "tcLecturePages";
            this.tcLecturePages.SelectedIndex = 0;
            this.tcLecturePages.Size = new System.Drawing.Size(513, 338);
            this.tcLecturePages.TabIndex = 5;
            this.tcLecturePages.TabStop = false;
            this.tcLecturePages.SelectedIndexChanged += new System.EventHandler(this.tcLecturePages_SelectedIndexChanged);
            // 
            // imglist16x16
            // 
            this.imglist16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglist16x16.ImageStream")));
            this.imglist16x16.TransparentColor = System.Drawing.Color.Transparent;
            this.imglist16x16.Images.SetKeyName(0, "app.ico");
            // 
            // imglist32x32
            // 
            this.imglist32x32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglist32x32.ImageStream")));
            this.imglist32x32.TransparentColor = System.Drawing.Color.Transparent;
            this.imglist32x32.Images.SetKeyName(0, "app.ico");
            // 
            // timerUpdatePlayDisplayTimer
            // 
            this.timerUpdatePlayDisplayTimer.Interval = 36;
            this.timerUpdatePlayDisplayTimer.Tick += new System.EventHandler(this.timerUpdatePlayDisplayTimer_Tick);
            // 
            // cmsActionListPopupMenu
            // 
            this.cmsActionListPopupMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsActionListPopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsSelectAll,
            this.cmsCancelSelection,
            this.toolStripSeparator6,
            this.cmsDeleteSelectedArea,
            this.cmsDeleteSelectedActionOnly,
            this.toolStripSeparator11,
            this.cmsSyncMinusSelectedAction,
            this.cmsSyncPlusSelectedAction});
            this.cmsActionListPopupMenu.Name = "cmsActionListPopupMenu";
            this.cmsActionListPopupMenu.Size = new System.Drawing.Size(329, 148);
            this.cmsActionListPopupMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cmsActionListPopupMenu_Opening);
            // 
            // cmsSelectAll
            // 
            this.cmsSelectAll.Name = "cmsSelectAll";
            this.cmsSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.cmsSelectAll.Size = new System.Drawing.Size(328, 22);
            this.cmsSelectAll.Text = "모두 선택";
            this.cmsSelectAll.Click += new System.EventHandler(this.cmsSelectAll_Click);
            // 
            // cmsCancelSelection
            // 
            this.cmsCancelSelection.Name = "cmsCancelSelection";
            this.cmsCancelSelection.ShortcutKeyDisplayString = "ESC";
            this.cmsCancelSelection.Size = new System.Drawing.Size(328, 22);
            this.cmsCancelSelection.Text = "선택 취소";
            this.cmsCancelSelection.Click += new System.EventHandler(this.cmsCancelSelection_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(325, 6);
            // 
            // cmsDeleteSelectedArea
            // 
            this.cmsDeleteSelectedArea.Name = "cmsDeleteSelectedArea";
            this.cmsDeleteSelectedArea.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.cmsDeleteSelectedArea.Size = new System.Drawing.Size(328, 22);
            this.cmsDeleteSelectedArea.Text = "선택된 영역 지우기";
            this.cmsDeleteSelectedArea.Click += new System.EventHandler(this.cmsDeleteSelectedArea_Click);
            // 
            // cmsDeleteSelectedActionOnly
            // 
            this.cmsDeleteSelectedActionOnly.Name = "cmsDeleteSelectedActionOnly";
            this.cmsDeleteSelectedActionOnly.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.cmsDeleteSelectedActionOnly.Size = new System.Drawing.Size(328, 22);
            this.cmsDeleteSelectedActionOnly.Text = "선택된 액션만 지우기(음원보존)";
            this.cmsDeleteSelectedActionOnly.Click += new System.EventHandler(this.cmsDeleteSelectedActionOnly_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(325, 6);
            // 
            // cmsSyncMinusSelectedAction
            // 
            this.cmsSyncMinusSelectedAction.Name = "cmsSyncMinusSelectedAction";
            this.cmsSyncMinusSelectedAction.ShortcutKeyDisplayString = "Ctrl+\'-\'";
            this.cmsSyncMinusSelectedAction.Size = new System.Drawing.Size(328, 22);
            this.cmsSyncMinusSelectedAction.Text = "선택된 액션 싱크 (－1 프레임, -36ms)";
            this.cmsSyncMinusSelectedAction.Click += new System.EventHandler(this.cmsSyncMinusSelectedAction_Click);
            // 
            // cmsSyncPlusSelectedAction
            // 
            this.cmsSyncPlusSelectedAction.Name = "cmsSyncPlusSelectedAction";
            this.cmsSyncPlusSelectedAction.ShortcutKeyDisplayString = "Ctrl + \'+\'";
            this.cmsSyncPlusSelectedAction.Size = new System.Drawing.Size(328, 22);
            this.cmsSyncPlusSelectedAction.Text = "선택된 액션 싱크 (＋1 프레임, +36ms)";
            this.cmsSyncPlusSelectedAction.Click += new System.EventHandler(this.cmsSyncPlusSelectedAction_Click);
            // 
            // msMainMenu
            // 
            this.msMainMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.msMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miLectureFile,
            this.miModify,
            this.miView,
            this.miHotKey});
            this.msMainMenu.Location = new System.Drawing.Point(0, 0);
            this.msMainMenu.Name = "msMainMenu";
            this.msMainMenu.Size = new System.Drawing.Size(811, 24);
            this.msMainMenu.TabIndex = 6;
            // 
            // miLectureFile
            // 
            this.miLectureFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNewEmptyLecture,
            this.toolStripSeparator8,
            this.miOpenLecture,
            this.toolStripSeparator7,
            this.miLoadPrevLecture,
            this.miLoadNextLecture,
            this.toolStripSeparator2,
            this.miSaveLecture,
            this.miSaveAsLecture,
            this.toolStripSeparator3,
            this.miClose});
            this.miLectureFile.Name = "miLectureFile";
            this.miLectureFile.Size = new System.Drawing.Size(67, 20);
            this.miLectureFile.Text = "강의파일";
            // 
            // miNewEmptyLecture
            // 
            this.miNewEmptyLecture.Name = "miNewEmptyLecture";
            this.miNewEmptyLecture.Size = new System.Drawing.Size(197, 22);
            this.miNewEmptyLecture.Text = "새강의";
            this.miNewEmptyLecture.Click += new System.EventHandler(this.miNewEmptyLecture_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(194, 6);
            // 
            // miOpenLecture
            // 
            this.miOpenLecture.Name = "miOpenLecture";
            this.miOpenLecture.Size = new System.Drawing.Size(197, 22);
            this.miOpenLecture.Text = "강의파일 열기";
            this.miOpenLecture.Click += new System.EventHandler(this.miOpenLecture_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(194, 6);
            // 
            // miLoadPrevLecture
            // 
            this.miLoadPrevLecture.Enabled = false;
            this.miLoadPrevLecture.Name = "miLoadPrevLecture";
            this.miLoadPrevLecture.Size = new System.Drawing.Size(197, 22);
            this.miLoadPrevLecture.Text = "이전강의 불러오기";
            // 
            // miLoadNextLecture
            // 
            this.miLoadNextLecture.Enabled = false;
            this.miLoadNextLecture.Name = "miLoadNextLecture";
            this.miLoadNextLecture.Size = new System.Drawing.Size(197, 22);
            this.miLoadNextLecture.Text = "다음강의 불러오기";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(194, 6);
            // 
            // miSaveLecture
            // 
            this.miSaveLecture.Name = "miSaveLecture";
            this.miSaveLecture.Size = new System.Drawing.Size(197, 22);
            this.miSaveLecture.Text = "강의저장";
            this.miSaveLecture.Click += new System.EventHandler(this.miSaveLecture_Click);
            // 
            // miSaveAsLecture
            // 
            this.miSaveAsLecture.Name = "miSaveAsLecture";
            this.miSaveAsLecture.Size = new System.Drawing.Size(197, 22);
            this.miSaveAsLecture.Text = "다른이름으로 강의저장";
            this.miSaveAsLecture.Click += new System.EventHandler(this.miSaveAsLecture_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(194, 6);
            // 
            // miClose
            // 
            this.miClose.Name = "miClose";
            this.miClose.Size = new System.Drawing.Size(197, 22);
            this.miClose.Text = "종료";
            this.miClose.Click += new System.EventHandler(this.miClose_Click);
            // 
            // miModify
            // 
            this.miModify.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miScenario,
            this.miDrawingPalette,
            this.toolStripSeparator9,
            this.miAddLectureImagePage,
            this.miAddWhiteNotePage,
            this.miAddBlackBoardPage,
            this.toolStripSeparator12,
            this.miSelectCurrentPageAllArea,
            this.miCancelSelection,
            this.miDeleteCurrentPage,
            this.toolStripSeparator4,
            this.miModifyLectureImage,
            this.miModifyLectureInfo,
            this.toolStripSeparator10,
            this.miDefaultPageSize,
            this.toolStripSeparator1,
            this.miLoadOuterMP3,
            this.miPlayForReRecordingAction});
            this.miModify.Name = "miModify";
            this.miModify.Size = new System.Drawing.Size(43, 20);
            this.miModify.Text = "편집";
            this.miModify.DropDownOpening += new System.EventHandler(this.miModify_DropDownOpening);
            // 
            // miScenario
            // 
            this.miScenario.Name = "miScenario";
            this.miScenario.Size = new System.Drawing.Size(211, 22);
            this.miScenario.Text = "시나리오 관리";
            this.miScenario.Click += new System.EventHandler(this.miScenario_Click);
            // 
            // miDrawingPalette
            // 
            this.miDrawingPalette.Name = "miDrawingPalette";
            this.miDrawingPalette.Size = new System.Drawing.Size(211, 22);
            this.miDrawingPalette.Text = "드로잉 팔레트";
            this.miDrawingPalette.Click += new System.EventHandler(this.miDrawingPalette_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(208, 6);
            // 
            // miAddLectureImagePage
            // 
            this.miAddLectureImagePage.Name = "miAddLectureImagePage";
            this.miAddLectureImagePage.Size = new System.Drawing.Size(211, 22);
            this.miAddLectureImagePage.Text = "교안으로 페이지 추가";
            this.miAddLectureImagePage.Click += new System.EventHandler(this.miAddLectureImagePage_Click);
            // 
            // miAddWhiteNotePage
            // 
            this.miAddWhiteNotePage.Name = "miAddWhiteNotePage";
            this.miAddWhiteNotePage.Size = new System.Drawing.Size(211, 22);
            this.miAddWhiteNotePage.Text = "빈노트로 페이지 추가";
            this.miAddWhiteNotePage.Click += new System.EventHandler(this.miAddWhiteNotePage_Click);
            // 
            // miAddBlackBoardPage
            // 
            this.miAddBlackBoardPage.Name = "miAddBlackBoardPage";
            this.miAddBlackBoardPage.Size = new System.Drawing.Size(211, 22);
            this.miAddBlackBoardPage.Text = "빈칠판으로 페이지 추가";
            this.miAddBlackBoardPage.Click += new System.EventHandler(this.miAddBlackBoardPage_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(208, 6);
            // 
            // miSelectCurrentPageAllArea
            // 
            this.miSelectCurrentPageAllArea.Name = "miSelectCurrentPageAllArea";
            this.miSelectCurrentPageAllArea.Size = new System.Drawing.Size(211, 22);
            this.miSelectCurrentPageAllArea.Text = "현재 페이지 전체 선택";
            this.miSelectCurrentPageAllArea.Click += new System.EventHandler(this.miSelectCurrentPageAllArea_Click);
            // 
            // miCancelSelection
            // 
            this.miCancelSelection.Name = "miCancelSelection";
            this.miCancelSelection.Size = new System.Drawing.Size(211, 22);
            this.miCancelSelection.Text = "선택 취소";
            this.miCancelSelection.Click += new System.EventHandler(this.miCancelSelection_Click);
            // 
            // miDeleteCurrentPage
            // 
            this.miDeleteCurrentPage.Name = "miDeleteCurrentPage";
            this.miDeleteCurrentPage.Size = new System.Drawing.Size(211, 22);
            this.miDeleteCurrentPage.Text = "현재 페이지 삭제";
            this.miDeleteCurrentPage.Click += new System.EventHandler(this.miDeleteCurrentPage_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(208, 6);
            // 
            // miModifyLectureImage
            // 
            this.miModifyLectureImage.Name = "miModifyLectureImage";
            this.miModifyLectureImage.Size = new System.Drawing.Size(211, 22);
            this.miModifyLectureImage.Text = "교안이미지 수정";
            this.miModifyLectureImage.Click += new System.EventHandler(this.miModifyLectureImage_Click);
            // 
            // miModifyLectureInfo
            // 
            this.miModifyLectureInfo.Name = "miModifyLectureInfo";
            this.miModifyLectureInfo.Size = new System.Drawing.Size(211, 22);
            this.miModifyLectureInfo.Text = "강의정보 변경";
            this.miModifyLectureInfo.Click += new System.EventHandler(this.miModifyLectureInfo_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(208, 6);
            // 
            // miDefaultPageSize
            // 
            this.miDefaultPageSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miPageSize800x800,
            this.miPageSize800x400});
            this.miDefaultPageSize.Name = "miDefaultPageSize";
            this.miDefaultPageSize.Size = new System.Drawing.Size(211, 22);
            this.miDefaultPageSize.Text = "기본 페이지 크기";
            this.miDefaultPageSize.DropDownOpening += new System.EventHandler(this.miDefaultPageSize_DropDownOpening);
            // 
            // miPageSize800x800
            // 
            this.miPageSize800x800.Checked = true;
            this.miPageSize800x800.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miPageSize800x800.Name = "miPageSize800x800";
            this.miPageSize800x800.Size = new System.Drawing.Size(121, 22);
            this.miPageSize800x800.Text = "800 x 800";
            this.miPageSize800x800.Click += new System.EventHandler(this.miPageSize800x800_Click);
            // 
            // miPageSize800x400
            // 
            this.miPageSize800x400.Name = "miPageSize800x400";
            this.miPageSize800x400.Size = new System.Drawing.Size(121, 22);
            this.miPageSize800x400.Text = "800 x 400";
            this.miPageSize800x400.Click += new System.EventHandler(this.miPageSize800x400_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(208, 6);
            // 
            // miLoadOuterMP3
            // 
            this.miLoadOuterMP3.Name = "miLoadOuterMP3";
            this.miLoadOuterMP3.Size = new System.Drawing.Size(211, 22);
            this.miLoadOuterMP3.Text = "외부 MP3 로드";
            this.miLoadOuterMP3.Click += new System.EventHandler(this.miLoadOuterMP3_Click);
            // 
            // miPlayForReRecordingAction
            // 
            this.miPlayForReRecordingAction.Name = "miPlayForReRecordingAction";
            this.miPlayForReRecordingAction.Size = new System.Drawing.Size(211, 22);
            this.miPlayForReRecordingAction.Text = "Action 재녹화용 재생시작";
            this.miPlayForReRecordingAction.Click += new System.EventHandler(this.miPlayForReRecordingAction_Click);
            // 
            // miView
            // 
            this.miView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miShowModifyTool,
            this.miShowAudioSpectrum,
            this.miShowRecordWaveForm,
            this.miShowPlayWaveForm});
            this.miView.Name = "miView";
            this.miView.Size = new System.Drawing.Size(43, 20);
            this.miView.Text = "보기";
            // 
            // miShowModifyTool
            // 
            this.miShowModifyTool.Checked = true;
            this.miShowModifyTool.CheckOnClick = true;
            this.miShowModifyTool.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miShowModifyTool.Name = "miShowModifyTool";
            this.miShowModifyTool.Size = new System.Drawing.Size(200, 22);
            this.miShowModifyTool.Text = "편집도구 보이기";
            // 
            // miShowAudioSpectrum
            // 
            this.miShowAudioSpectrum.Checked = true;
            this.miShowAudioSpectrum.CheckOnClick = true;
            this.miShowAudioSpectrum.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miShowAudioSpectrum.Name = "miShowAudioSpectrum";
            this.miShowAudioSpectrum.Size = new System.Drawing.Size(200, 22);
            this.miShowAudioSpectrum.Text = "오디오 스펙트럼 보이기";
            // 
            // miShowRecordWaveForm
            // 
            this.miShowRecordWaveForm.Checked = true;
            this.miShowRecordWaveForm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miShowRecordWaveForm.Name = "miShowRecordWaveForm";
            this.miShowRecordWaveForm.Size = new System.Drawing.Size(200, 22);
            this.miShowRecordWaveForm.Text = "녹음파형 보이기";
            // 
            // miShowPlayWaveForm
            // 
            this.miShowPlayWaveForm.Checked = true;
            this.miShowPlayWaveForm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miShowPlayWaveForm.Name = "miShowPlayWaveForm";
            this.miShowPlayWaveForm.Size = new System.Drawing.Size(200, 22);
            this.miShowPlayWaveForm.Text = "재생파형 보이기";
            // 
            // miHotKey
            // 
            this.miHotKey.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miStopModeHotKey,
            this.miRecordModeHotKey,
            this.miPlayModeHotKey});
            this.miHotKey.Name = "miHotKey";
            this.miHotKey.Size = new System.Drawing.Size(82, 20);
            this.miHotKey.Text = "단축키 안내";
            // 
            // miStopModeHotKey
            // 
            this.miStopModeHotKey.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miShortCut1,
            this.miShortCut2,
            this.miShortCut3,
            this.miShortCut4,
            this.miShortCut5,
            this.miShortCut6,
            this.miShortCut7,
            this.miShortCut8,
            this.miShortCut9,
            this.miShortCut10,
            this.miShortCut10_1});
            this.miStopModeHotKey.Name = "miStopModeHotKey";
            this.miStopModeHotKey.Size = new System.Drawing.Size(161, 22);
            this.miStopModeHotKey.Text = "정지모드 단축키";
            // 
            // miShortCut1
            // 
            this.miShortCut1.Name = "miShortCut1";
            this.miShortCut1.Size = new System.Drawing.Size(293, 22);
            this.miShortCut1.Text = "[ Tab ] 도구패널 보이기/감추기";
            // 
            // miShortCut2
            // 
            this.miShortCut2.Name = "miShortCut2";
            this.miShortCut2.Size = new System.Drawing.Size(293, 22);
            this.miShortCut2.Text = "[ Ctrl + A ] 타임라인 전체선택";
            // 
            // miShortCut3
            // 
            this.miShortCut3.Name = "miShortCut3";
            this.miShortCut3.Size = new System.Drawing.Size(293, 22);
            this.miShortCut3.Text = "[ Esc ] 선택 취소";
            // 
            // miShortCut4
            // 
            this.miShortCut4.Name = "miShortCut4";
            this.miShortCut4.Size = new System.Drawing.Size(293, 22);
            this.miShortCut4.Text = "[ Delete ] 선택영역 삭제";
            // 
            // miShortCut5
            // 
            this.miShortCut5.Name = "miShortCut5";
            this.miShortCut5.Size = new System.Drawing.Size(293, 22);
            this.miShortCut5.Text = "[ 음원파형 Click ] 선택시작점 지정";
            // 
            // miShortCut6
            // 
            this.miShortCut6.Name = "miShortCut6";
            this.miShortCut6.Size = new System.Drawing.Size(293, 22);
            this.miShortCut6.Text = "[ 음원파형 Shift + Click ] 선택종료점 지정";
            // 
            // miShortCut7
            // 
            this.miShortCut7.Name = "miShortCut7";
            this.miShortCut7.Size = new System.Drawing.Size(293, 22);
            this.miShortCut7.Text = "[ Ctrl + - ] 1 프레임 이전으로 이동";
            // 
            // miShortCut8
            // 
            this.miShortCut8.Name = "miShortCut8";
            this.miShortCut8.Size = new System.Drawing.Size(293, 22);
            this.miShortCut8.Text = "[ Ctrl + +] 1 프레임 다음으로 이동";
            // 
            // miShortCut9
            // 
            this.miShortCut9.Name = "miShortCut9";
            this.miShortCut9.Size = new System.Drawing.Size(293, 22);
            this.miShortCut9.Text = "[ Alt ] 도구상자 보이기";
            // 
            // miShortCut10
            // 
            this.miShortCut10.Name = "miShortCut10";
            this.miShortCut10.Size = new System.Drawing.Size(293, 22);
            this.miShortCut10.Text = "[ Enter ] 재생시작";
            // 
            // miShortCut10_1
            // 
            this.miShortCut10_1.Name = "miShortCut10_1";
            this.miShortCut10_1.Size = new System.Drawing.Size(293, 22);
            this.miShortCut10_1.Text = "[ Ctrl + Enter ] 녹화시작";
            // 
            // miRecordModeHotKey
            // 
            this.miRecordModeHotKey.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miShortCut11,
            this.miShortCut12,
            this.miShortCut13,
            this.miShortCut14,
            this.miShortCut15,
            this.miShortCut16,
            this.miShortCut17,
            this.miShortCut17_1});
            this.miRecordModeHotKey.Name = "miRecordModeHotKey";
            this.miRecordModeHotKey.Size = new System.Drawing.Size(161, 22);
            this.miRecordModeHotKey.Text = "녹화모드 단축키";
            // 
            // miShortCut11
            // 
            this.miShortCut11.Name = "miShortCut11";
            this.miShortCut11.Size = new System.Drawing.Size(267, 22);
            this.miShortCut11.Text = "[ Tab ] 도구패널 보이기/감추기";
            // 
            // miShortCut12
            // 
            this.miShortCut12.Name = "miShortCut12";
            this.miShortCut12.Size = new System.Drawing.Size(267, 22);
            this.miShortCut12.Text = "[ Ctrl ] 객체선택 커서";
            // 
            // miShortCut13
            // 
            this.miShortCut13.Name = "miShortCut13";
            this.miShortCut13.Size = new System.Drawing.Size(267, 22);
            this.miShortCut13.Text = "[ Alt ] 도구상자 보이기";
            // 
            // miShortCut14
            // 
            this.miShortCut14.Name = "miShortCut14";
            this.miShortCut14.Size = new System.Drawing.Size(267, 22);
            this.miShortCut14.Text = "[ Shift + 펜드로잉 ] 수평 직선 그리기";
            // 
            // miShortCut15
            // 
            this.miShortCut15.Name = "miShortCut15";
            this.miShortCut15.Size = new System.Drawing.Size(267, 22);
            this.miShortCut15.Text = "[ Insert ] 리소스 불러오기";
            // 
            // miShortCut16
            // 
            this.miShortCut16.Name = "miShortCut16";
            this.miShortCut16.Size = new System.Drawing.Size(267, 22);
            this.miShortCut16.Text = "[ Space ] 지시봉 보이기/감추기";
            // 
            // miShortCut17
            // 
            this.miShortCut17.Name = "miShortCut17";
            this.miShortCut17.Size = new System.Drawing.Size(267, 22);
            this.miShortCut17.Text = "[ 1/2/3/4 ] QuickTool 1/2/3/4 전환";
            // 
            // miShortCut17_1
            // 
            this.miShortCut17_1.Name = "miShortCut17_1";
            this.miShortCut17_1.Size = new System.Drawing.Size(267, 22);
            this.miShortCut17_1.Text = "[ Enter ] 녹화중지";
            // 
            // miPlayModeHotKey
            // 
            this.miPlayModeHotKey.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miShortCut18,
            this.miShortCut19,
            this.miShortCut20,
            this.miShortCut21,
            this.miShortCut22});
            this.miPlayModeHotKey.Name = "miPlayModeHotKey";
            this.miPlayModeHotKey.Size = new System.Drawing.Size(161, 22);
            this.miPlayModeHotKey.Text = "재생모드 단축키";
            // 
            // miShortCut18
            // 
            this.miShortCut18.Name = "miShortCut18";
            this.miShortCut18.Size = new System.Drawing.Size(239, 22);
            this.miShortCut18.Text = "[ Tab ] 도구패널 보이기/감추기";
            // 
            // miShortCut19
            // 
            this.miShortCut19.Name = "miShortCut19";
            this.miShortCut19.Size = new System.Drawing.Size(239, 22);
            this.miShortCut19.Text = "[ + ] 재생속도 증가";
            // 
            // miShortCut20
            // 
            this.miShortCut20.Name = "miShortCut20";
            this.miShortCut20.Size = new System.Drawing.Size(239, 22);
            this.miShortCut20.Text = "[ - ] 재생속도 감소";
            // 
            // miShortCut21
            // 
            this.miShortCut21.Name = "miShortCut21";
            this.miShortCut21.Size = new System.Drawing.Size(239, 22);
            this.miShortCut21.Text = "[ * ] 재생속도 원래대로";
            // 
            // miShortCut22
            // 
            this.miShortCut22.Name = "miShortCut22";
            this.miShortCut22.Size = new System.Drawing.Size(239, 22);
            this.miShortCut22.Text = "[ Enter ] 재생정지";
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(811, 562);
            this.Controls.Add(this.tcLecturePages);
            this.Controls.Add(this.hgActionModifyTool);
            this.Controls.Add(this.hgLectureAudioModifyTool);
            this.Controls.Add(this.ssMainStatus);
            this.Controls.Add(this.msMainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.msMainMenu;
            this.MinimumSize = new System.Drawing.Size(827, 600);
            this.Name = "MainForm";
            this.Text = "강의제작 v0.9.3";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.hgLectureAudioModifyTool.Panel)).EndInit();
            this.hgLectureAudioModifyTool.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hgLectureAudioModifyTool)).EndInit();
            this.hgLectureAudioModifyTool.ResumeLayout(false);
            this.panelTimeLine.ResumeLayout(false);
            this.panelWaveForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbWaveForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSpeakerIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMicIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSpectrum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hgActionModifyTool.Panel)).EndInit();
            this.hgActionModifyTool.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hgActionModifyTool)).EndInit();
            this.hgActionModifyTool.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPointerStick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResourcePool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvActionList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelToolPreview)).EndInit();
            this.panelToolPreview.ResumeLayout(false);
            this.panelQuickTool4.ResumeLayout(false);
            this.panelQuickTool3.ResumeLayout(false);
            this.panelQuickTool1.ResumeLayout(false);
            this.panelQuickTool2.ResumeLayout(false);
            this.cmsActionListPopupMenu.ResumeLayout(false);
            this.msMainMenu.ResumeLayout(false);
            this.msMainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
