/*
 * Dialog for entering a lecture title and type. The caller fills both boxes through the
 * properties, shows the dialog modally, and reads the boxes back on OK. The OK handler allows that
 * only when neither box is blank.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ixtalio
{
    /// <summary>
    /// 강의정보(제목, 유형) 입력 창. The caller sets LectureTitle and LectureType, shows the dialog and
    /// reads both back when it ends with OK.
    /// </summary>
    public class LectureInfo : KryptonForm
    {
        private System.ComponentModel.IContainer components;
        private KryptonLabel labelLectureTitle;
        private KryptonLabel labelLectureType;
        private TextBox textLectureTitle;
        private TextBox textLectureType;
        private KryptonButton buttonOk;
        private KryptonButton buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelLectureTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelLectureType = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textLectureTitle = new System.Windows.Forms.TextBox();
            this.textLectureType = new System.Windows.Forms.TextBox();
            this.buttonOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // labelLectureTitle
            // 
            this.labelLectureTitle.Location = new System.Drawing.Point(12, 15);
            this.labelLectureTitle.Name = "labelLectureTitle";
            this.labelLectureTitle.Size = new System.Drawing.Size(70, 20);
            this.labelLectureTitle.TabIndex = 0;
            this.labelLectureTitle.Values.Text = "강의 제목";
            // 
            // textLectureTitle
            // 
            this.textLectureTitle.Location = new System.Drawing.Point(88, 12);
            this.textLectureTitle.Name = "textLectureTitle";
            this.textLectureTitle.Size = new System.Drawing.Size(250, 21);
            this.textLectureTitle.TabIndex = 1;
            // 
            // labelLectureType
            // 
            this.labelLectureType.Location = new System.Drawing.Point(12, 45);
            this.labelLectureType.Name = "labelLectureType";
            this.labelLectureType.Size = new System.Drawing.Size(70, 20);
            this.labelLectureType.TabIndex = 2;
            this.labelLectureType.Values.Text = "강의 유형";
            // 
            // textLectureType
            // 
            this.textLectureType.Location = new System.Drawing.Point(88, 42);
            this.textLectureType.Name = "textLectureType";
            this.textLectureType.Size = new System.Drawing.Size(250, 21);
            this.textLectureType.TabIndex = 3;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(84, 78);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(88, 30);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Values.Text = "확인(OK)";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(178, 78);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 30);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Values.Text = "취소(CANCEL)";
            // 
            // LectureInfo
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(350, 120);
            this.Controls.Add(this.labelLectureTitle);
            this.Controls.Add(this.textLectureTitle);
            this.Controls.Add(this.labelLectureType);
            this.Controls.Add(this.textLectureType);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LectureInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "강의정보";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public LectureInfo()
        {
            InitializeComponent();
        }

        // A lecture is not saved without a title and a type: OK closes the dialog only when both
        // hold text, and otherwise says what is missing and stays open.
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Trim makes a box holding only spaces count as blank, but LectureTitle and
            // LectureType return the text untrimmed.
            if (textLectureTitle.Text.Trim().Length == 0)
            {
                InteractiveBox.Message("강의 제목을 입력하세요.");
            }
            else if (textLectureType.Text.Trim().Length == 0)
            {
                InteractiveBox.Message("강의 유형을 입력하세요.");
            }
            else
            {
                // buttonOk has no DialogResult of its own, so only this assignment closes the
                // dialog with OK. Enter also reaches this handler through AcceptButton, while
                // Escape and Cancel close with Cancel and skip the checks.
                DialogResult = DialogResult.OK;
            }
        }

        //강의 제목
        public string LectureTitle
        {
            get
            {
                return textLectureTitle.Text;
            }
            set
            {
                textLectureTitle.Text = value;
            }
        }

        //강의 유형
        public string LectureType
        {
            get
            {
                return textLectureType.Text;
            }
            set
            {
                textLectureType.Text = value;
            }
        }
    }
}
