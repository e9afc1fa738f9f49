/*
 * Shows a modal message dialog with up to three buttons. The static helpers pick a button set, and
 * ShowBox then hides and centres the buttons for that set, fills in the text and runs ShowDialog.
 * The dialog closes with OK, No or Cancel, either from a button click or from a key handled in
 * KeyDown, and Shown moves focus to the default button for the set.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ixtalio
{
    public class InteractiveBox : KryptonForm
    {
        private System.ComponentModel.IContainer components;
        private KryptonGroupBox groupboxMessage;
        private KryptonButton buttonOk;
        private KryptonButton buttonNo;
        private KryptonButton buttonCancel;
        private KryptonWrapLabel labelMessage;

        private string m_strMessage;
        private MessageBoxButtons m_enumMessageBoxButton;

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
            this.groupboxMessage = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.labelMessage = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.buttonOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonNo = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupboxMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupboxMessage.Panel)).BeginInit();
            this.groupboxMessage.Panel.SuspendLayout();
            this.groupboxMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupboxMessage
            // 
            this.groupboxMessage.CaptionOverlap = 0;
            this.groupboxMessage.Location = new System.Drawing.Point(12, 12);
            this.groupboxMessage.Name = "groupboxMessage";
            // 
            // groupboxMessage.Panel
            // 
            this.groupboxMessage.Panel.Controls.Add(this.labelMessage);
            this.groupboxMessage.Size = new System.Drawing.Size(276, 133);
            this.groupboxMessage.TabIndex = 4;
            this.groupboxMessage.Values.Heading = "메세지";
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = false;
            this.labelMessage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelMessage.ForeColor = System.Drawing.Color.White;
            this.labelMessage.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.labelMessage.Location = new System.Drawing.Point(3, 0);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(266, 109);
            this.labelMessage.Text = "텍스트";
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(12, 151);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(88, 30);
            this.buttonOk.TabIndex = 5;
            this.buttonOk.Values.Text = "확인(OK)";
            // 
            // buttonNo
            // 
            this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.buttonNo.Location = new System.Drawing.Point(106, 151);
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Size = new System.Drawing.Size(88, 30);
            this.buttonNo.TabIndex = 6;
            this.buttonNo.Values.Text = "아니오(NO)";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(200, 151);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 30);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Values.Text = "취소(CANCEL)";
            // 
            // InteractiveBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(301, 194);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonNo);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupboxMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InteractiveBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "안내";
            this.Shown += new System.EventHandler(InteractiveBox_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(InteractiveBox_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.groupboxMessage.Panel)).EndInit();
            this.groupboxMessage.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupboxMessage)).EndInit();
            this.groupboxMessage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows a single OK button.
        /// </summary>
        public static DialogResult Message(string p_strMessage)
        {
            InteractiveBox iaBox = new InteractiveBox(p_strMessage, MessageBoxButtons.OK);
            return iaBox.ShowBox();
        }

        /// <summary>
        /// Returns OK or Cancel.
        /// </summary>
        public static DialogResult Question(string p_strMessage)
        {
            InteractiveBox iaBox = new InteractiveBox(p_strMessage, MessageBoxButtons.OKCancel);
            return iaBox.ShowBox();
        }

        /// <summary>
        /// The three-button case answers OK, No or Cancel, not Yes, because the first button's
        /// DialogResult is OK; callers should test for DialogResult.OK.
        /// </summary>
        public static DialogResult Choice(string p_strMessage)
        {
            InteractiveBox iaBox = new InteractiveBox(p_strMessage, MessageBoxButtons.YesNoCancel);
            return iaBox.ShowBox();
        }

        /// <summary>
        /// KeyPreview lets the form's KeyDown handler see keys before the focused button does,
        /// which the letter shortcuts rely on.
        /// </summary>
        public InteractiveBox(string p_strMessage, MessageBoxButtons p_enumMessageBoxButton)
        {
            InitializeComponent();
            m_strMessage = p_strMessage;
            m_enumMessageBoxButton = p_enumMessageBoxButton;
            this.KeyPreview = true;
        }

        public InteractiveBox()
        {
            InitializeComponent();
            m_strMessage = "";
            m_enumMessageBoxButton = MessageBoxButtons.OK;
            this.KeyPreview = true;
        }

        /// <summary>
        /// Positions use integer halves of the form width. Example with a width of 320 and 88-wide
        /// buttons: OK alone sits at 116; OK and Cancel sit at 72 and 164; with three buttons, No
        /// sits at 116, OK at 24 and Cancel at 208. Other button sets keep the designer layout with
        /// all three buttons visible.
        /// </summary>
        public DialogResult ShowBox()
        {
            switch (m_enumMessageBoxButton)
            {
                case MessageBoxButtons.OK:
                    buttonOk.Visible = true;
                    buttonNo.Visible = false;
                    buttonCancel.Visible = false;

                    buttonOk.Left = (this.Width / 2) - (buttonOk.Width / 2);
                    break;
                case MessageBoxButtons.OKCancel:
                    buttonOk.Visible = true;
                    buttonNo.Visible = false;
                    buttonCancel.Visible = true;

                    buttonOk.Left = (this.Width / 2) - (buttonOk.Width);
                    buttonCancel.Left = buttonOk.Left + buttonOk.Width + 4;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    buttonOk.Visible = true;
                    buttonNo.Visible = true;
                    buttonCancel.Visible = true;

                    buttonNo.Left = (this.Width / 2) - (buttonNo.Width / 2);
                    buttonOk.Left = buttonNo.Left - buttonOk.Width - 4;
                    buttonCancel.Left = buttonNo.Left + buttonNo.Width + 4;
                    break;
            }

            labelMessage.Text = m_strMessage;

            return this.ShowDialog();
        }

        /// <summary>
        /// Y or O answers OK, N answers No, and Escape or C answers Cancel, each only while the
        /// matching button is visible, so a shortcut cannot return a result the dialog does not
        /// offer.
        /// </summary>
        private void InteractiveBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Y || e.KeyCode == Keys.O)
            {
                if (buttonOk.Visible)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else if (e.KeyCode == Keys.N)
            {
                if (buttonNo.Visible)
                {
                    this.DialogResult = DialogResult.No;
                    this.Close();
                }
            }
            else if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.C)
            {
                if (buttonCancel.Visible)
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
            }
        }
        /// <summary>
        /// OK receives focus in the single-button set, and Cancel in both sets that show it.
        /// AbortRetryIgnore and any other set leave focus where it was.
        /// </summary>
        private void InteractiveBox_Shown(object sender, EventArgs e)
        {
            switch (m_enumMessageBoxButton)
            {
                case MessageBoxButtons.OK:
                    buttonOk.Focus();
                    break;
                case MessageBoxButtons.OKCancel:
                    buttonCancel.Focus();
                    break;
                case MessageBoxButtons.YesNoCancel:
                    buttonCancel.Focus();
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    break;
            }
        }
    }
}
