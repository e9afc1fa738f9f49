/*
 * Runs a modal countdown before recording. The constructor puts the first of three pictures in
 * place, and showing the window starts a one-second timer. Each tick either swaps in the next
 * picture or, after the last one, stops the timer and closes with OK, so a caller using ShowDialog
 * knows the countdown has finished.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ixtalio
{
    /// <summary>
    /// 녹음 시작 전 카운트다운 창. Shows countdown3, countdown2 and countdown1 for a second each, then
    /// closes with OK.
    /// </summary>
    public class CountDownForm : KryptonForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pictureCount;
        private Timer timerCount;

        private Image[] m_arrCountImages;
        private int m_nCountIndex;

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
            this.components = new System.ComponentModel.Container();
            this.pictureCount = new System.Windows.Forms.PictureBox();
            this.timerCount = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureCount)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureCount
            // 
            this.pictureCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureCount.Name = "pictureCount";
            this.pictureCount.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureCount.TabIndex = 0;
            this.pictureCount.TabStop = false;
            // 
            // timerCount
            // 
            this.timerCount.Interval = 1000;
            this.timerCount.Tick += new System.EventHandler(this.timerCount_Tick);
            // 
            // CountDownForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(200, 200);
            this.ControlBox = false;
            this.Controls.Add(this.pictureCount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CountDownForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "녹음 준비";
            this.Shown += new System.EventHandler(this.CountDownForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureCount)).EndInit();
            this.ResumeLayout(false);
        }

        public CountDownForm()
        {
            InitializeComponent();
            // The array order is the display order, and its length decides how many ticks pass
            // before the form closes.
            m_arrCountImages = new Image[] { Properties.Resources.countdown3, Properties.Resources.countdown2, Properties.Resources.countdown1 };
            m_nCountIndex = 0;
            pictureCount.Image = m_arrCountImages[m_nCountIndex];
        }

        private void CountDownForm_Shown(object sender, EventArgs e)
        {
            // Starting the timer here rather than in the constructor gives the first picture a
            // full second on screen.
            timerCount.Start();
        }

        // 1초마다 다음 그림으로 넘기고, 마지막 그림이 1초 지나면 OK로 닫는다.
        private void timerCount_Tick(object sender, EventArgs e)
        {
            m_nCountIndex++;
            if (m_nCountIndex < m_arrCountImages.Length)
            {
                pictureCount.Image = m_arrCountImages[m_nCountIndex];
            }
            else
            {
                timerCount.Stop();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
