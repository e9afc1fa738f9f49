/*
 * Builds a page-sized preview of the page image with the drawings layer over it, and lets the user
 * replace the page image with a picture file. The constructor stores both bitmaps and the page and
 * calls UpdatePreview. The open-image handler replaces m_bmpLectureImage and calls UpdatePreview
 * again. The form owns the preview bitmap. The caller reads the page image through LectureImage
 * once the dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ixtalio
{
    /// <summary>
    /// 교안이미지 수정 창. Shows the page image with the page's drawings (already at 30 opacity) over
    /// it, lets the user load another image file as the page image, and hands back the page image
    /// in LectureImage on OK.
    /// </summary>
    public class LectureImageEditForm : KryptonForm
    {
        private System.ComponentModel.IContainer components;
        private Panel panelPreview;
        private PictureBox picturePreview;
        private KryptonButton buttonOpenImage;
        private KryptonButton buttonOk;
        private KryptonButton buttonCancel;

        /// <summary>
        /// This may be the caller's bitmap or one built here, and Dispose leaves it alone so the
        /// caller can still use it.
        /// </summary>
        private Bitmap m_bmpLectureImage = null;
        private Bitmap m_bmpTopDrawImage = null;
        private Bitmap m_bmpPreviewImage = null;
        private PageItem m_piPageItem = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && m_bmpPreviewImage != null)
            {
                m_bmpPreviewImage.Dispose();
                m_bmpPreviewImage = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelPreview = new System.Windows.Forms.Panel();
            this.picturePreview = new System.Windows.Forms.PictureBox();
            this.buttonOpenImage = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panelPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturePreview)).BeginInit();
            this.SuspendLayout();
            // 
            // panelPreview
            // 
            this.panelPreview.AutoScroll = true;
            this.panelPreview.BackColor = System.Drawing.Color.Gray;
            this.panelPreview.Controls.Add(this.picturePreview);
            this.panelPreview.Location = new System.Drawing.Point(12, 12);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new System.Drawing.Size(824, 600);
            this.panelPreview.TabIndex = 0;
            // 
            // picturePreview
            // 
            this.picturePreview.Location = new System.Drawing.Point(0, 0);
            this.picturePreview.Name = "picturePreview";
            this.picturePreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picturePreview.TabIndex = 0;
            this.picturePreview.TabStop = false;
            // 
            // buttonOpenImage
            // 
            this.buttonOpenImage.Location = new System.Drawing.Point(12, 622);
            this.buttonOpenImage.Name = "buttonOpenImage";
            this.buttonOpenImage.Size = new System.Drawing.Size(140, 30);
            this.buttonOpenImage.TabIndex = 1;
            this.buttonOpenImage.Values.Text = "이미지 파일 열기...";
            this.buttonOpenImage.Click += new System.EventHandler(this.buttonOpenImage_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(654, 622);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(88, 30);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Values.Text = "확인(OK)";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(748, 622);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 30);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Values.Text = "취소(CANCEL)";
            // 
            // LectureImageEditForm
            // 
            this.CancelButton = this.buttonCancel;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(848, 664);
            this.Controls.Add(this.panelPreview);
            this.Controls.Add(this.buttonOpenImage);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LectureImageEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "교안이미지 수정";
            this.panelPreview.ResumeLayout(false);
            this.panelPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturePreview)).EndInit();
            this.ResumeLayout(false);
        }

        /// <param name="p_bmpBackground">현재 교안이미지 (페이지 크기)</param>
        /// <param name="p_bmpTopDrawImage">페이지의 그리기 내용 (30% 불투명도)</param>
        /// <param name="p_piPageItem">수정할 페이지</param>
        public LectureImageEditForm(Bitmap p_bmpBackground, Bitmap p_bmpTopDrawImage, PageItem p_piPageItem)
        {
            InitializeComponent();
            m_bmpLectureImage = p_bmpBackground;
            m_bmpTopDrawImage = p_bmpTopDrawImage;
            m_piPageItem = p_piPageItem;

            // This has to follow InitializeComponent and the field assignments, because it writes
            // picturePreview.Image and reads m_piPageItem.PageSize.
            UpdatePreview();
        }

        public Bitmap LectureImage
        {
            get
            {
                return m_bmpLectureImage;
            }
            set
            {
                m_bmpLectureImage = value;
            }
        }

        // 교안이미지 위에 그리기 내용을 겹쳐서 미리보기를 만든다.
        private void UpdatePreview()
        {
            Size pageSize = m_piPageItem.PageSize;
            Bitmap previewImage = new Bitmap(pageSize.Width, pageSize.Height);
            Graphics g = Graphics.FromImage(previewImage);
            g.Clear(Color.White);
            // Explicit width and height draw the image at its pixel size from the top-left, and
            // anything beyond the page size is clipped.
            g.DrawImage(m_bmpLectureImage, 0, 0, m_bmpLectureImage.Width, m_bmpLectureImage.Height);
            if (m_bmpTopDrawImage != null)
            {
                g.DrawImage(m_bmpTopDrawImage, 0, 0, m_bmpTopDrawImage.Width, m_bmpTopDrawImage.Height);
            }
            g.Dispose();

            // The new bitmap is shown before the old one is disposed, so the PictureBox never
            // holds a disposed image. AutoSize inside the scrolling panel lets a page larger than
            // 824x600 scroll.
            picturePreview.Image = previewImage;
            if (m_bmpPreviewImage != null)
            {
                m_bmpPreviewImage.Dispose();
            }
            m_bmpPreviewImage = previewImage;
        }

        // 이미지 파일을 골라 페이지 크기의 흰 바탕에 원래 크기로 그린다 (PageItem.LoadLectureImage와 같이
        // 늘리지 않고 잘리거나 여백이 남는다).
        private void buttonOpenImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "교안이미지 선택";
            openFileDialog.Filter = "이미지 파일(*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif|모든 파일(*.*)|*.*";
            if (openFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                openFileDialog.Dispose();
                return;
            }
            string strImagePath = openFileDialog.FileName;
            openFileDialog.Dispose();

            Size pageSize = m_piPageItem.PageSize;
            Bitmap newLectureImage = new Bitmap(pageSize.Width, pageSize.Height);
            Graphics g = Graphics.FromImage(newLectureImage);
            g.Clear(Color.White);
            // With an 800x600 page, a 1024x768 file keeps only its top-left 800x600 pixels, and a
            // 640x480 file leaves white bands 160 pixels wide on the right and 120 high at the
            // bottom. Disposing imgFile afterwards releases the file, since newLectureImage holds
            // the copy.
            Image imgFile = Image.FromFile(strImagePath);
            g.DrawImage(imgFile, 0, 0, imgFile.Width, imgFile.Height);
            imgFile.Dispose();
            g.Dispose();

            m_bmpLectureImage = newLectureImage;
            UpdatePreview();
        }
    }
}
