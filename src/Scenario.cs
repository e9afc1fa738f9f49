/*
 * Keeps one page of the work temp folder on a preview and lets the user add, place, edit, delete
 * and reorder that page's resources. Choosing a page in the list runs ShowPage, which first writes
 * the preview objects' bounds back into the page being left, then rebuilds the drawing objects and
 * the pool grid for the new page. A resource's ResourceNo is the only link between a grid row's
 * Tag, its drawing object in m_dmDrawManager and its file, so clicks on either side select the
 * other. Adding copies a resource file into the resource folder at once, and deleting removes it
 * at once, not at OK. OK takes the bounds of the page on the preview and saves every page.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ixtalio
{
    /// <summary>
    /// 시나리오 관리: the resource pools of the pages in the work temp folder. Resources are added
    /// from a file or as a text box, placed on a page preview, deleted and reordered; OK saves the
    /// pages to the temp folder, which MainForm then copies back to the master.
    /// </summary>
    public class Scenario : KryptonForm
    {
        /// <summary>
        /// Stays null, because InitializeComponent never creates it, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private KryptonGroupBox groupboxPages;
        private KryptonGroupBox groupboxResourcePool;
        private ListBox lbPages;
        private KryptonDataGridView dgvResourcePool;
        private DataGridViewImageColumn gvcResourceType;
        private KryptonDataGridViewTextBoxColumn gvcOrderNo;
        private KryptonDataGridViewTextBoxColumn gvcResourceName;
        private KryptonButton btnAddFile;
        private KryptonButton btnAddText;
        private KryptonButton btnEditText;
        private KryptonButton btnDelete;
        private KryptonButton btnOrderUp;
        private KryptonButton btnOrderDown;
        private KryptonButton btnOK;
        private KryptonButton btnCancel;
        private Panel panelPreview;

        /// <summary>
        /// The list box index i shows the page GetPageItem(i) returns.
        /// </summary>
        private PageManager m_pmPageManager;
        private DrawManager m_dmDrawManager;
        /// <summary>
        /// Null until the first page is shown; the add handlers return early while it is null.
        /// </summary>
        private PageItem m_piCurrentPageItem = null;
        private FramePanel m_fpFramePanel;
        private InkPanel m_ipInkPanel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events: page list and grid selection, the button clicks,
        /// Load and FormClosed. The Cancel button's DialogResult and CancelButton let Esc close the
        /// form without saving.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupboxPages = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.lbPages = new System.Windows.Forms.ListBox();
            this.groupboxResourcePool = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.dgvResourcePool = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.gvcResourceType = new System.Windows.Forms.DataGridViewImageColumn();
            this.gvcOrderNo = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.gvcResourceName = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.btnAddFile = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnAddText = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnEditText = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnDelete = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnOrderUp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnOrderDown = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panelPreview = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.groupboxPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupboxPages.Panel)).BeginInit();
            this.groupboxPages.Panel.SuspendLayout();
            this.groupboxPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupboxResourcePool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupboxResourcePool.Panel)).BeginInit();
            this.groupboxResourcePool.Panel.SuspendLayout();
            this.groupboxResourcePool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResourcePool)).BeginInit();
            this.SuspendLayout();
            // 
            // groupboxPages
            // 
            this.groupboxPages.CaptionOverlap = 0;
            this.groupboxPages.Location = new System.Drawing.Point(12, 12);
            this.groupboxPages.Name = "groupboxPages";
            // 
            // groupboxPages.Panel
            // 
            this.groupboxPages.Panel.Controls.Add(this.lbPages);
            this.groupboxPages.Size = new System.Drawing.Size(250, 160);
            this.groupboxPages.TabIndex = 0;
            this.groupboxPages.Values.Heading = "페이지";
            // 
            // lbPages
            // 
            this.lbPages.IntegralHeight = false;
            this.lbPages.Location = new System.Drawing.Point(3, 0);
            this.lbPages.Name = "lbPages";
            this.lbPages.Size = new System.Drawing.Size(238, 132);
            this.lbPages.TabIndex = 0;
            this.lbPages.SelectedIndexChanged += new System.EventHandler(this.lbPages_SelectedIndexChanged);
            // 
            // groupboxResourcePool
            // 
            this.groupboxResourcePool.CaptionOverlap = 0;
            this.groupboxResourcePool.Location = new System.Drawing.Point(12, 178);
            this.groupboxResourcePool.Name = "groupboxResourcePool";
            // 
            // groupboxResourcePool.Panel
            // 
            this.groupboxResourcePool.Panel.Controls.Add(this.dgvResourcePool);
            this.groupboxResourcePool.Size = new System.Drawing.Size(250, 300);
            this.groupboxResourcePool.TabIndex = 1;
            this.groupboxResourcePool.Values.Heading = "자원 풀";
            // 
            // dgvResourcePool
            // 
            this.dgvResourcePool.AllowUserToAddRows = false;
            this.dgvResourcePool.AllowUserToDeleteRows = false;
            this.dgvResourcePool.AllowUserToResizeRows = false;
            this.dgvResourcePool.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gvcResourceType,
            this.gvcOrderNo,
            this.gvcResourceName});
            this.dgvResourcePool.Location = new System.Drawing.Point(3, 0);
            this.dgvResourcePool.MultiSelect = false;
            this.dgvResourcePool.Name = "dgvResourcePool";
            this.dgvResourcePool.ReadOnly = true;
            this.dgvResourcePool.RowHeadersVisible = false;
            this.dgvResourcePool.RowTemplate.Height = 23;
            this.dgvResourcePool.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvResourcePool.Size = new System.Drawing.Size(238, 272);
            this.dgvResourcePool.TabIndex = 0;
            this.dgvResourcePool.SelectionChanged += new System.EventHandler(this.dgvResourcePool_SelectionChanged);
            // 
            // gvcResourceType
            // 
            this.gvcResourceType.HeaderText = "T.";
            this.gvcResourceType.Name = "gvcResourceType";
            this.gvcResourceType.ReadOnly = true;
            this.gvcResourceType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gvcResourceType.Width = 22;
            // 
            // gvcOrderNo
            // 
            this.gvcOrderNo.HeaderText = "순번";
            this.gvcOrderNo.Name = "gvcOrderNo";
            this.gvcOrderNo.ReadOnly = true;
            this.gvcOrderNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gvcOrderNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gvcOrderNo.Width = 36;
            // 
            // gvcResourceName
            // 
            this.gvcResourceName.HeaderText = "리소스명";
            this.gvcResourceName.Name = "gvcResourceName";
            this.gvcResourceName.ReadOnly = true;
            this.gvcResourceName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gvcResourceName.Width = 160;
            // 
            // btnAddFile
            // 
            this.btnAddFile.Location = new System.Drawing.Point(12, 484);
            this.btnAddFile.Name = "btnAddFile";
            this.btnAddFile.Size = new System.Drawing.Size(122, 30);
            this.btnAddFile.TabIndex = 2;
            this.btnAddFile.Values.Text = "파일 추가";
            this.btnAddFile.Click += new System.EventHandler(this.btnAddFile_Click);
            // 
            // btnAddText
            // 
            this.btnAddText.Location = new System.Drawing.Point(140, 484);
            this.btnAddText.Name = "btnAddText";
            this.btnAddText.Size = new System.Drawing.Size(122, 30);
            this.btnAddText.TabIndex = 3;
            this.btnAddText.Values.Text = "글상자 추가";
            this.btnAddText.Click += new System.EventHandler(this.btnAddText_Click);
            // 
            // btnEditText
            // 
            this.btnEditText.Location = new System.Drawing.Point(12, 520);
            this.btnEditText.Name = "btnEditText";
            this.btnEditText.Size = new System.Drawing.Size(122, 30);
            this.btnEditText.TabIndex = 4;
            this.btnEditText.Values.Text = "글상자 편집";
            this.btnEditText.Click += new System.EventHandler(this.btnEditText_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(140, 520);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(122, 30);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Values.Text = "삭제";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnOrderUp
            // 
            this.btnOrderUp.Location = new System.Drawing.Point(12, 556);
            this.btnOrderUp.Name = "btnOrderUp";
            this.btnOrderUp.Size = new System.Drawing.Size(122, 30);
            this.btnOrderUp.TabIndex = 6;
            this.btnOrderUp.Values.Text = "순서 위로";
            this.btnOrderUp.Click += new System.EventHandler(this.btnOrderUp_Click);
            // 
            // btnOrderDown
            // 
            this.btnOrderDown.Location = new System.Drawing.Point(140, 556);
            this.btnOrderDown.Name = "btnOrderDown";
            this.btnOrderDown.Size = new System.Drawing.Size(122, 30);
            this.btnOrderDown.TabIndex = 7;
            this.btnOrderDown.Values.Text = "순서 아래로";
            this.btnOrderDown.Click += new System.EventHandler(this.btnOrderDown_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 622);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(122, 30);
            this.btnOK.TabIndex = 8;
            this.btnOK.Values.Text = "확인(OK)";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(140, 622);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(122, 30);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Values.Text = "취소(CANCEL)";
            // 
            // panelPreview
            // 
            this.panelPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPreview.AutoScroll = true;
            this.panelPreview.Location = new System.Drawing.Point(274, 12);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new System.Drawing.Size(834, 640);
            this.panelPreview.TabIndex = 10;
            // 
            // Scenario
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1120, 664);
            this.Controls.Add(this.panelPreview);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnOrderDown);
            this.Controls.Add(this.btnOrderUp);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEditText);
            this.Controls.Add(this.btnAddText);
            this.Controls.Add(this.btnAddFile);
            this.Controls.Add(this.groupboxResourcePool);
            this.Controls.Add(this.groupboxPages);
            this.MinimizeBox = false;
            this.Name = "Scenario";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "시나리오 관리";
            this.Load += new System.EventHandler(this.Scenario_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Scenario_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResourcePool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupboxResourcePool.Panel)).EndInit();
            this.groupboxResourcePool.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupboxResourcePool)).EndInit();
            this.groupboxResourcePool.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupboxPages.Panel)).EndInit();
            this.groupboxPages.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupboxPages)).EndInit();
            this.groupboxPages.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public Scenario()
        {
            InitializeComponent();

            m_pmPageManager = new PageManager(PagePlaceType.IxtalioTempPage);
            m_dmDrawManager = new DrawManager();

            // The preview is built like a page tab of the main window: an InkPanel inside a
            // FramePanel, showing the page image as its background.
            m_ipInkPanel = new InkPanel();
            m_fpFramePanel = new FramePanel();
            m_fpFramePanel.Controls.Add(m_ipInkPanel);
            panelPreview.Controls.Add(m_fpFramePanel);

            m_ipInkPanel.BackgroundImageLayout = ImageLayout.None;
            m_ipInkPanel.InkMode = false;
            m_ipInkPanel.AllowDrop = false;
            // The panel takes the screen DPI, and its MouseDown and Paint go to the selection and
            // drawing of m_dmDrawManager's objects.
            m_ipInkPanel.DpiX = ScreenDpi.DpiX;
            m_ipInkPanel.DpiY = ScreenDpi.DpiY;
            m_ipInkPanel.MouseDown += new MouseEventHandler(onInkPanelMouseDown);
            m_ipInkPanel.Paint += new PaintEventHandler(onInkPanelPaint);
            // ShowPage makes the frame visible, so without any page the preview stays empty.
            m_fpFramePanel.Visible = false;
        }

        private void Scenario_Load(object sender, EventArgs e)
        {
            // MainForm has copied the master folder to the temp folder; the pages are loaded from
            // that copy, as LoadLecture loads the master.
            string lectureInfoXmlPath = FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkTempDir) + @"\lectureinfo.xml";
            // Without the file the page manager stays empty, the list gets no items and no page is
            // ever shown.
            if (FileUtil.FileExist(lectureInfoXmlPath))
            {
                XmlUtil xmlUtil = XmlUtil.GetInstance(lectureInfoXmlPath);
                m_pmPageManager.LoadPageList(xmlUtil);
            }

            for (int i = 0; i < m_pmPageManager.GetPageCount(); i++)
            {
                lbPages.Items.Add((i + 1) + " 페이지");
            }

            if (lbPages.Items.Count > 0)
            {
                // Setting SelectedIndex raises SelectedIndexChanged, which shows the first page.
                lbPages.SelectedIndex = 0;
            }
        }

        private void Scenario_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The drawing objects are removed on every close, after OK or Cancel.
            m_dmDrawManager.DeleteAllDraw();
        }

        /// <summary>
        /// Shows a page: its image on the preview, its placed resources as drawing objects and its
        /// pool in the grid. The positions on the page left are kept in its resources first.
        /// </summary>
        private void ShowPage(PageItem p_piPageItem)
        {
            // Must run before DeleteAllDraw and before the current page is replaced, because it
            // reads the objects of the page still shown; on the first call there is no current
            // page and it returns at once.
            TakeDrawBounds();
            m_dmDrawManager.DeleteAllDraw();

            m_piCurrentPageItem = p_piPageItem;

            m_ipInkPanel.PageItem = p_piPageItem;
            m_ipInkPanel.BackgroundImage = p_piPageItem.LectureImage;
            m_fpFramePanel.SetPageFrameType(p_piPageItem.LectureImageType);
            m_fpFramePanel.SetLecturePageSize(p_piPageItem.PageSize);
            m_fpFramePanel.Visible = true;

            ResourceItem resourceItem = null;
            for (int i = 0; i < p_piPageItem.GetResourceCount(); i++)
            {
                resourceItem = p_piPageItem.GetResourceItem(i);
                // Only placed resources get an object; the others appear only in the grid.
                if (resourceItem.Deployed)
                {
                    DrawParent drawParent = CreateResourceDraw(resourceItem);
                    // The stored Bounds replace whatever the new object started with, so each
                    // object reappears where it was left.
                    drawParent.Bounds = resourceItem.Bounds;
                    m_dmDrawManager.AddDraw(drawParent);
                }
            }

            // After a page change no row is selected.
            FillResourcePool(null);
            m_ipInkPanel.Invalidate();
        }

        /// <summary>
        /// The drawing object for a resource, as recording creates it when the resource is
        /// inserted.
        /// </summary>
        private DrawParent CreateResourceDraw(ResourceItem p_riResourceItem)
        {
            DrawParent drawParent = null;
            // The draw number comes from the manager, while the ResourceNo set below is what
            // FindDrawByResourceNo matches on.
            uint u32DrawNo = m_dmDrawManager.GetNextDrawNo();
            string strResourceFilePath = p_riResourceItem.GetResourceFilePath();

            switch (p_riResourceItem.ResourceType)
            {
                case ResourceType.SwfFlash:
                    drawParent = new DrawSWF(m_ipInkPanel, u32DrawNo, strResourceFilePath);
                    break;
                case ResourceType.FlvFlash:
                    drawParent = new DrawFLV(m_ipInkPanel, u32DrawNo, strResourceFilePath);
                    break;
                case ResourceType.GifImage:
                case ResourceType.JpgImage:
                case ResourceType.PngImage:
                    drawParent = new DrawImage(m_ipInkPanel, u32DrawNo, strResourceFilePath, 90);
                    break;
                case ResourceType.MP3:
                    drawParent = new DrawMP3(m_ipInkPanel, u32DrawNo, p_riResourceItem.ResourceName, strResourceFilePath);
                    break;
                case ResourceType.RichXML:
                    drawParent = new DrawRichXML(m_ipInkPanel, u32DrawNo, strResourceFilePath);
                    break;
            }

            // The resource's type must be one of the cases above for drawParent to be set;
            // btnAddFile_Click turns away None before a resource is created.
            drawParent.ResourceNo = p_riResourceItem.ResourceNo;

            return drawParent;
        }

        /// <summary>
        /// The place and size the user gave each object on the preview become its resource's
        /// Bounds, and the resource counts as deployed.
        /// </summary>
        private void TakeDrawBounds()
        {
            if (m_piCurrentPageItem == null)
            {
                return;
            }

            ResourceItem resourceItem = null;
            for (int i = 0; i < m_piCurrentPageItem.GetResourceCount(); i++)
            {
                resourceItem = m_piCurrentPageItem.GetResourceItem(i);
                // An object found by ResourceNo gives its current place and size to the resource,
                // e.g. an image dragged to (100, 50) and sized 200 by 150 stores that rectangle.
                DrawParent drawParent = m_dmDrawManager.FindDrawByResourceNo(resourceItem.ResourceNo);
                if (drawParent != null)
                {
                    resourceItem.Bounds = drawParent.Bounds;
                    // A resource without an object keeps its earlier Bounds and Deployed; this
                    // never sets Deployed to false.
                    resourceItem.Deployed = true;
                }
            }
        }

        /// <summary>
        /// Rows in pool order: type icon, order number and name; the row Tag holds the
        /// ResourceItem.
        /// </summary>
        private void FillResourcePool(ResourceItem p_riSelectItem)
        {
            // The grid is rebuilt from scratch on each call, so the caller passes the item whose
            // row is selected again afterward.
            dgvResourcePool.Rows.Clear();

            ResourceItem resourceItem = null;
            for (int i = 0; i < m_piCurrentPageItem.GetResourceCount(); i++)
            {
                resourceItem = m_piCurrentPageItem.GetResourceItem(i);

                int rowNo = dgvResourcePool.Rows.Add();
                DataGridViewRow rowItem = dgvResourcePool.Rows[rowNo];
                rowItem.Tag = resourceItem;
                // The icon goes in as a bitmap, which the image column draws under Mono too.
                rowItem.Cells[0].Value = ViewUtil.GetResouceTypeIcon(resourceItem.ResourceType).ToBitmap();
                rowItem.Cells[1].Value = resourceItem.OrderNo;
                rowItem.Cells[2].Value = resourceItem.ResourceName;
            }

            // Rows are matched by reference; a null argument leaves no row selected. Selecting a
            // row raises SelectionChanged, which selects its object on the preview.
            dgvResourcePool.ClearSelection();
            foreach (DataGridViewRow row in dgvResourcePool.Rows)
            {
                if (row.Tag == p_riSelectItem)
                {
                    row.Selected = true;
                }
            }
        }

        private ResourceItem GetSelectedResource()
        {
            // MultiSelect is off and whole rows are selected, so at most one row counts; its Tag
            // is the ResourceItem FillResourcePool put there.
            if (dgvResourcePool.SelectedRows.Count == 0)
            {
                return null;
            }
            return (ResourceItem)dgvResourcePool.SelectedRows[0].Tag;
        }

        /// <summary>
        /// Order numbers follow the pool order from 1, so the next resource inserted while
        /// recording is always the first one not yet used.
        /// </summary>
        private void RenumberResources()
        {
            for (int i = 0; i < m_piCurrentPageItem.GetResourceCount(); i++)
            {
                // Each resource gets its pool index plus one; e.g. with four resources where the
                // second is deleted, the rest become 1, 2 and 3.
                m_piCurrentPageItem.GetResourceItem(i).OrderNo = (byte)(i + 1);
            }
        }

        /// <summary>
        /// A new resource of the given type goes to the end of the pool, not used yet.
        /// </summary>
        private ResourceItem CreatePoolResource(ResourceType p_enumResourceType, string p_strResourceName)
        {
            // The page supplies the ResourceNo, from which the resource file path is formed.
            ResourceItem resourceItem = m_piCurrentPageItem.CreateResource();
            resourceItem.ResourceType = p_enumResourceType;
            resourceItem.ResourceName = p_strResourceName;
            resourceItem.Used = false;
            // Numbers every resource again by pool position, so the new one gets the number of its
            // place.
            RenumberResources();

            return resourceItem;
        }

        /// <summary>
        /// The resource is put on the preview at the top left, where the user moves and sizes it.
        /// </summary>
        private DrawParent PlaceResource(ResourceItem p_riResourceItem)
        {
            DrawParent drawParent = CreateResourceDraw(p_riResourceItem);

            switch (p_riResourceItem.ResourceType)
            {
                case ResourceType.GifImage:
                case ResourceType.JpgImage:
                case ResourceType.PngImage:
                    // An image starts at its own size.
                    using (FileStream fsImage = new FileStream(p_riResourceItem.GetResourceFilePath(), FileMode.Open, FileAccess.Read))
                    using (Image imgSource = Image.FromStream(fsImage))
                    {
                        // E.g. a 640 by 480 PNG is placed at (20, 20) at 640 by 480.
                        drawParent.InitBounds(20, 20, imgSource.Width, imgSource.Height);
                    }
                    break;
                case ResourceType.SwfFlash:
                case ResourceType.FlvFlash:
                    // Flash gets a fixed 320 by 240 box.
                    drawParent.InitBounds(20, 20, 320, 240);
                    break;
                default:
                    // MP3 and text boxes use the two-argument InitBounds, which leaves the size to
                    // the object.
                    drawParent.InitBounds(20, 20);
                    break;
            }

            // The resource counts as placed at once, even if the user never moves it;
            // TakeDrawBounds later stores any change.
            p_riResourceItem.Bounds = drawParent.Bounds;
            p_riResourceItem.Deployed = true;
            m_dmDrawManager.AddDraw(drawParent);

            FillResourcePool(p_riResourceItem);
            m_ipInkPanel.Invalidate();

            return drawParent;
        }

        private void RemoveResource(ResourceItem p_riResourceItem)
        {
            // The object is found by ResourceNo before the resource is gone, since that number is
            // the only link.
            DrawParent drawParent = m_dmDrawManager.FindDrawByResourceNo(p_riResourceItem.ResourceNo);
            if (drawParent != null)
            {
                m_dmDrawManager.DeleteDraw(drawParent);
            }

            m_piCurrentPageItem.DeleteResource(p_riResourceItem);
            // The file goes with the resource, since its number may be given to the next one.
            if (FileUtil.FileExist(p_riResourceItem.GetResourceFilePath()))
            {
                // The path is still formed after the resource leaves the page, since the item
                // keeps its number, type and base path.
                FileUtil.FileDelete(p_riResourceItem.GetResourceFilePath());
            }
            // The remaining resources close the gap in the order numbers.
            RenumberResources();

            FillResourcePool(null);
            m_ipInkPanel.Invalidate();
        }

        #region UI 이벤트 핸들러

        private void lbPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is -1 when the selection is cleared.
            if (lbPages.SelectedIndex < 0)
            {
                return;
            }
            ShowPage(m_pmPageManager.GetPageItem(lbPages.SelectedIndex));
        }

        private void onInkPanelPaint(object sender, PaintEventArgs e)
        {
            // Draws every object of the current page over the page image.
            m_dmDrawManager.DrawAllDraw(e.Graphics);
        }

        /// <summary>
        /// A click on the preview selects the object under it, which then shows its band box, and
        /// the same resource in the pool.
        /// </summary>
        private void onInkPanelMouseDown(object sender, MouseEventArgs e)
        {
            // Everything is unselected first, so a click on empty space leaves nothing selected
            // here or in the grid.
            m_dmDrawManager.UnselectAllDraw();
            DrawParent drawParent = m_dmDrawManager.SelectDraw(e.Location);

            dgvResourcePool.ClearSelection();
            if (drawParent != null)
            {
                foreach (DataGridViewRow row in dgvResourcePool.Rows)
                {
                    // The row selected here raises SelectionChanged, whose handler then leaves the
                    // already selected object alone.
                    if (((ResourceItem)row.Tag).ResourceNo == drawParent.ResourceNo)
                    {
                        row.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Choosing a resource in the pool selects its object on the preview, also for the media
        /// objects, whose own controls take the clicks on the preview.
        /// </summary>
        private void dgvResourcePool_SelectionChanged(object sender, EventArgs e)
        {
            ResourceItem resourceItem = GetSelectedResource();
            if (resourceItem == null)
            {
                return;
            }

            DrawParent drawParent = m_dmDrawManager.FindDrawByResourceNo(resourceItem.ResourceNo);
            // The check keeps a selection that came from a preview click from being cleared and
            // set again.
            if (drawParent != null && drawParent.Selected == false)
            {
                m_dmDrawManager.UnselectAllDraw();
                drawParent.SetSelect(true);
            }
        }

        private void btnAddFile_Click(object sender, EventArgs e)
        {
            if (m_piCurrentPageItem == null)
            {
                return;
            }

            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "자원 파일(*.jpg;*.jpeg;*.gif;*.png;*.swf;*.flv;*.mp3)|*.jpg;*.jpeg;*.gif;*.png;*.swf;*.flv;*.mp3";
            if (theDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string strFilePath = theDialog.FileName;
            ResourceType resourceType = FileUtil.GetResourceTypeFromFileExt(strFilePath);
            // Unknown extensions give None; text boxes are made by btnAddText_Click, not from a
            // file.
            if (resourceType == ResourceType.None || resourceType == ResourceType.RichXML)
            {
                InteractiveBox.Message("추가할 수 없는 파일 형식입니다.");
                return;
            }

            // The resource exists before the copy, since the target path needs its ResourceNo and
            // type; its name is the file name.
            ResourceItem resourceItem = CreatePoolResource(resourceType, FileUtil.GetOnlyFileName(strFilePath));

            // The file lands in the resource folder now, not at OK.
            FileUtil.FileCopy(strFilePath, resourceItem.GetResourceFilePath());

            m_dmDrawManager.UnselectAllDraw();
            PlaceResource(resourceItem).SetSelect(true);
        }

        /// <summary>
        /// A new text box is typed in the text editor; when the editor is cancelled no text file
        /// was written and the text box is dropped again.
        /// </summary>
        private void btnAddText_Click(object sender, EventArgs e)
        {
            if (m_piCurrentPageItem == null)
            {
                return;
            }

            // The resource is created first so that the editor has a ResourceNo and a file path to
            // write to.
            ResourceItem resourceItem = CreatePoolResource(ResourceType.RichXML, "글상자");

            m_dmDrawManager.UnselectAllDraw();
            DrawParent drawParent = PlaceResource(resourceItem);
            drawParent.EditContent();

            // The file's presence is the sign the text was saved; without it RemoveResource takes
            // the object and the pool entry away again.
            if (FileUtil.FileExist(resourceItem.GetResourceFilePath()) == false)
            {
                RemoveResource(resourceItem);
                return;
            }
            m_ipInkPanel.Invalidate();
        }

        private void btnEditText_Click(object sender, EventArgs e)
        {
            ResourceItem resourceItem = GetSelectedResource();
            // Only text boxes can be edited; other types return.
            if (resourceItem == null || resourceItem.ResourceType != ResourceType.RichXML)
            {
                return;
            }

            DrawParent drawParent = m_dmDrawManager.FindDrawByResourceNo(resourceItem.ResourceNo);
            // A text box that has no object on the preview cannot be edited here.
            if (drawParent != null)
            {
                m_dmDrawManager.UnselectAllDraw();
                drawParent.EditContent();
                m_ipInkPanel.Invalidate();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            ResourceItem resourceItem = GetSelectedResource();
            if (resourceItem == null)
            {
                return;
            }

            // Deletes only when the question is answered with OK.
            if (InteractiveBox.Question("선택한 자원을 삭제할까요 ?") == DialogResult.OK)
            {
                RemoveResource(resourceItem);
            }
        }

        /// <summary>
        /// Swaps the order number with the neighbour above or below and sorts the pool by order
        /// number again.
        /// </summary>
        private void MoveResourceOrder(int p_nOffset)
        {
            ResourceItem resourceItem = GetSelectedResource();
            if (resourceItem == null)
            {
                return;
            }

            // Row index equals pool index, because FillResourcePool adds rows in pool order and
            // the columns are not sortable.
            int index = dgvResourcePool.SelectedRows[0].Index;
            int neighbourIndex = index + p_nOffset;
            // Moving the top row up or the bottom row down does nothing.
            if (neighbourIndex < 0 || neighbourIndex >= m_piCurrentPageItem.GetResourceCount())
            {
                return;
            }

            ResourceItem neighbourItem = m_piCurrentPageItem.GetResourceItem(neighbourIndex);
            byte byteOrderNo = resourceItem.OrderNo;
            resourceItem.OrderNo = neighbourItem.OrderNo;
            // E.g. row 2 with OrderNo 3 moved up swaps with row 1 (OrderNo 2): it gets 2, the
            // neighbour 3, and the sort places it at index 1.
            neighbourItem.OrderNo = byteOrderNo;

            m_piCurrentPageItem.ReOrderResource();

            // The moved item stays selected, so repeated clicks keep moving it.
            FillResourcePool(resourceItem);
        }

        private void btnOrderUp_Click(object sender, EventArgs e)
        {
            MoveResourceOrder(-1);
        }

        private void btnOrderDown_Click(object sender, EventArgs e)
        {
            MoveResourceOrder(1);
        }

        /// <summary>
        /// Every page is saved to the temp folder with the bounds from the preview.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the page on the preview needs this here; other pages had their bounds taken
            // when ShowPage left them.
            TakeDrawBounds();

            for (int i = 0; i < m_pmPageManager.GetPageCount(); i++)
            {
                // Every page is saved, changed or not.
                m_pmPageManager.GetPageItem(i).SavePage();
            }

            // Setting DialogResult before Close lets the caller tell OK from Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion
    }
}
