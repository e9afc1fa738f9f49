/*
 * Wraps a FlashControl with play/pause and stop buttons and a clickable progress bar, and reports
 * each user action through events rather than driving playback itself. Setting MovieURL loads the
 * movie, reads its length in seconds from the file header and resets the buttons. While playing,
 * m_dtPlayStart holds the wall-clock time of position zero, so a 200 ms timer derives the current
 * second from elapsed time. Pausing stops the timer, and stopping or reaching the end resets the
 * position to 0. Mouse presses on the movie or the background are reported again in the parent's
 * coordinates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ixtalio
{
	/// <summary>
	/// FLV 동영상 플레이어. The movie is shown through a FlashControl; play/pause, stop and the
	/// progress bar work like MP3Player, the position (whole seconds) running on the player's clock.
	/// </summary>
	public class FLVPlayer : UserControl
	{
		private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup groupBackground;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnStop;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnPlayPause;
        private FlashControl fcMovie;
        private System.Windows.Forms.ProgressBar pbFLVProgressBar;
        private System.Windows.Forms.Timer timerProgressBarUpdate;

		#region Windows Form Designer generated code

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			// Disposing components also disposes the progress timer, because it was created inside
			// that container.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.groupBackground = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.fcMovie = new FlashControl();
            this.btnStop = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnPlayPause = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pbFLVProgressBar = new System.Windows.Forms.ProgressBar();
            this.timerProgressBarUpdate = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBackground.Panel)).BeginInit();
            this.groupBackground.Panel.SuspendLayout();
            this.groupBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBackground
            // 
            this.groupBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBackground.Location = new System.Drawing.Point(0, 0);
            this.groupBackground.Name = "groupBackground";
            // 
            // groupBackground.Panel
            // 
            this.groupBackground.Panel.Controls.Add(this.pbFLVProgressBar);
            this.groupBackground.Panel.Controls.Add(this.fcMovie);
            this.groupBackground.Panel.Controls.Add(this.btnStop);
            this.groupBackground.Panel.Controls.Add(this.btnPlayPause);
            this.groupBackground.Panel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.groupBackground_Panel_MouseDown);
            this.groupBackground.Size = new System.Drawing.Size(200, 200);
            this.groupBackground.TabIndex = 0;
            // 
            // fcMovie
            // 
            this.fcMovie.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fcMovie.Location = new System.Drawing.Point(2, 2);
            this.fcMovie.Name = "fcMovie";
            this.fcMovie.Size = new System.Drawing.Size(192, 155);
            this.fcMovie.TabIndex = 15;
            this.fcMovie.nowMouseDown += new System.Windows.Forms.MouseEventHandler(this.fcMovie_nowMouseDown);
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStop.AutoSize = true;
            this.btnStop.Location = new System.Drawing.Point(36, 160);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(34, 35);
            this.btnStop.StateCommon.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnStop.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnStop.StateCommon.Border.DrawBorders = (((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.btnStop.TabIndex = 11;
            this.btnStop.Values.ImageStates.ImageCheckedNormal = null;
            this.btnStop.Values.ImageStates.ImageCheckedPressed = null;
            this.btnStop.Values.ImageStates.ImageCheckedTracking = null;
            this.btnStop.Values.ImageStates.ImageDisabled = global::ixtalio.Properties.Resources.stopDisable;
            this.btnStop.Values.ImageStates.ImageNormal = global::ixtalio.Properties.Resources.stopUp;
            this.btnStop.Values.ImageStates.ImagePressed = global::ixtalio.Properties.Resources.stopDown;
            this.btnStop.Values.ImageStates.ImageTracking = global::ixtalio.Properties.Resources.stopOver;
            this.btnStop.Values.Text = "";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPlayPause
            // 
            this.btnPlayPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPlayPause.AutoSize = true;
            this.btnPlayPause.Location = new System.Drawing.Point(2, 160);
            this.btnPlayPause.Name = "btnPlayPause";
            this.btnPlayPause.Size = new System.Drawing.Size(34, 35);
            this.btnPlayPause.StateCommon.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnPlayPause.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnPlayPause.StateCommon.Border.DrawBorders = (((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.btnPlayPause.TabIndex = 8;
            this.btnPlayPause.Values.ImageStates.ImageCheckedNormal = null;
            this.btnPlayPause.Values.ImageStates.ImageCheckedPressed = null;
            this.btnPlayPause.Values.ImageStates.ImageCheckedTracking = null;
            this.btnPlayPause.Values.ImageStates.ImageDisabled = global::ixtalio.Properties.Resources.playDisable;
            this.btnPlayPause.Values.ImageStates.ImageNormal = global::ixtalio.Properties.Resources.playUp;
            this.btnPlayPause.Values.ImageStates.ImagePressed = global::ixtalio.Properties.Resources.playDown;
            this.btnPlayPause.Values.ImageStates.ImageTracking = global::ixtalio.Properties.Resources.playOver;
            this.btnPlayPause.Values.Text = "";
            this.btnPlayPause.Click += new System.EventHandler(this.btnPlayPause_Click);
            // 
            // pbFLVProgressBar
            // 
            this.pbFLVProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbFLVProgressBar.Location = new System.Drawing.Point(75, 171);
            this.pbFLVProgressBar.Name = "pbFLVProgressBar";
            this.pbFLVProgressBar.Size = new System.Drawing.Size(114, 13);
            this.pbFLVProgressBar.TabIndex = 14;
            this.pbFLVProgressBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbFLVProgressBar_MouseClick);
            // 
            // timerProgressBarUpdate
            // 
            this.timerProgressBarUpdate.Interval = 200;
            this.timerProgressBarUpdate.Tick += new System.EventHandler(this.timerProgressBarUpdate_Tick);
            // 
            // FLVPlayer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBackground);
            this.Name = "FLVPlayer";
            this.Size = new System.Drawing.Size(200, 200);
            ((System.ComponentModel.ISupportInitialize)(this.groupBackground.Panel)).EndInit();
            this.groupBackground.Panel.ResumeLayout(false);
            this.groupBackground.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBackground)).EndInit();
            this.groupBackground.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// FLVPlay and FLVPosition carry the position in whole seconds; FLVMouseDown carries the
        /// button and a point in the parent's coordinates.
        /// </summary>
        public event eventFLVPlay FLVPlay;
        public event eventFLVPause FLVPause;
        public event eventFLVStop FLVStop;
        public event eventFLVPosition FLVPosition;
        public event eventFLVMouseDown FLVMouseDown;

        //引用變數
        private string m_strMovieURL = "";
        /// <summary>
        /// Current position and total length, both in whole seconds; the progress bar uses them
        /// directly as Value and Maximum.
        /// </summary>
        private int m_nFLVPosition = 0;
        private int m_nFLVLength = 0;
        private DateTime m_dtPlayStart;     // 재생 위치 0초에 해당하는 시각

        public FLVPlayer()
        {
            InitializeComponent();
        }

        //公開屬性
        public string MovieURL
        {
            set
            {
                m_strMovieURL = value;

                // An empty string is stored but leaves the movie, the length and the buttons as
                // they were.
                if (m_strMovieURL != "")
                {
                    fcMovie.Movie = m_strMovieURL;

                    // The value is opened as a local file by GetFLVLength, so it has to be a
                    // readable path.
                    GetFLVLength();

                    m_nFLVPosition = 0;
                    SetProgressBar();

                    // A freshly loaded movie can be played but not stopped, since it is already at
                    // 0.
                    SetPlayPauseButton(MediaButtonState.PlayEnable);
                    SetStopButton(MediaButtonState.StopDisable);
                }
            }
            get { return m_strMovieURL; }
        }

        private void SetPlayPauseButton(MediaButtonState p_enumBtnState)
        {
            if (p_enumBtnState == MediaButtonState.PlayEnable || p_enumBtnState == MediaButtonState.PlayDisable)
            {
                btnPlayPause.Values.ImageStates.ImageDisabled = global::ixtalio.Properties.Resources.playDisable;
                btnPlayPause.Values.ImageStates.ImageNormal = global::ixtalio.Properties.Resources.playUp;
                btnPlayPause.Values.ImageStates.ImagePressed = global::ixtalio.Properties.Resources.playDown;
                btnPlayPause.Values.ImageStates.ImageTracking = global::ixtalio.Properties.Resources.playOver;
                // The Tag keeps the state so btnPlayPause_Click knows whether a press means play
                // or pause; the Disable states keep the same images but disable the button.
                btnPlayPause.Tag = p_enumBtnState;
                btnPlayPause.Enabled = (p_enumBtnState == MediaButtonState.PlayEnable);
            }
            else if (p_enumBtnState == MediaButtonState.PauseEnable || p_enumBtnState == MediaButtonState.PauseDisable)
            {
                btnPlayPause.Values.ImageStates.ImageDisabled = global::ixtalio.Properties.Resources.pauseDisable;
                btnPlayPause.Values.ImageStates.ImageNormal = global::ixtalio.Properties.Resources.pauseUp;
                btnPlayPause.Values.ImageStates.ImagePressed = global::ixtalio.Properties.Resources.pauseDown;
                btnPlayPause.Values.ImageStates.ImageTracking = global::ixtalio.Properties.Resources.pauseOver;
                btnPlayPause.Tag = p_enumBtnState;
                btnPlayPause.Enabled = (p_enumBtnState == MediaButtonState.PauseEnable);
            }
        }

        private void SetStopButton(MediaButtonState p_enumBtnState)
        {
            btnStop.Tag = p_enumBtnState;
            btnStop.Enabled = (p_enumBtnState == MediaButtonState.StopEnable);
        }

        #region 事件
        private void btnPlayPause_Click(object sender, EventArgs e)
        {
            // PlayDisable and PauseDisable fall through with no action; in the code shown, Tag is
            // only written by SetPlayPauseButton.
            MediaButtonState enumBtnState = (MediaButtonState)btnPlayPause.Tag;

            if (enumBtnState == MediaButtonState.PlayEnable)
            {
                PlayMovie();
            }
            else if (enumBtnState == MediaButtonState.PauseEnable)
            {
                PauseMovie();
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            StopMovie();
        }

        /// <summary>
        /// 재생. Playing resumes from the current position.
        /// </summary>
        public void PlayMovie()
        {
            // Backdating the start by the current position lets the timer continue from it:
            // resumed at 12 s, a tick 3 s later reads 15.
            m_dtPlayStart = DateTime.Now.AddSeconds(-m_nFLVPosition);

            if (FLVPlay != null)
            {
                FLVPlay(m_nFLVPosition);
            }

            SetProgressBar();
            timerProgressBarUpdate.Enabled = true;

            SetPlayPauseButton(MediaButtonState.PauseEnable);
            SetStopButton(MediaButtonState.StopEnable);
        }

        /// <summary>
        /// 일시 정지
        /// </summary>
        public void PauseMovie()
        {

            if (FLVPause != null)
            {
                FLVPause();
            }

            // The position keeps the last tick's value, which PlayMovie resumes from.
            timerProgressBarUpdate.Enabled = false;

            SetPlayPauseButton(MediaButtonState.PlayEnable);
            SetStopButton(MediaButtonState.StopEnable);
        }

        /// <summary>
        /// 정지. The movie goes back to its start.
        /// </summary>
        public void StopMovie()
        {
            // The bar is reset before FLVStop is raised.
            m_nFLVPosition = 0;
            SetProgressBar();

            if (FLVStop != null)
            {
                FLVStop();
            }

            timerProgressBarUpdate.Enabled = false;

            SetPlayPauseButton(MediaButtonState.PlayEnable);
            SetStopButton(MediaButtonState.StopDisable);
        }

        /// <summary>
        /// 재생 위치 지정 (초), 외부에서 호출.
        /// </summary>
        public void SetPosition(int p_nPosition)
        {
            m_nFLVPosition = p_nPosition;
            // Moving the clock start along with the position makes a running timer count on from
            // the new position instead of snapping back.
            m_dtPlayStart = DateTime.Now.AddSeconds(-m_nFLVPosition);
            SetProgressBar();
        }

        /// <summary>
        /// 마우스 다운은 슬라이드(부모) 좌표로 알린다.
        /// </summary>
        private void controlMouseDown(Control p_ctlSource, MouseButtons p_enumMouseButtons, Point p_ptPoint)
        {
            if (FLVMouseDown != null)
            {
                // The point is converted only when someone listens, and its target is the control
                // that holds the player.
                Point ptSlide = ViewUtil.ConvertControlPoint(p_ctlSource, p_ptPoint, this.Parent);
                FLVMouseDown(p_enumMouseButtons, ptSlide.X, ptSlide.Y);
            }
        }

        private void groupBackground_Panel_MouseDown(object sender, MouseEventArgs e)
        {
            controlMouseDown((Control)sender, e.Button, e.Location);
        }

        private void fcMovie_nowMouseDown(object sender, MouseEventArgs e)
        {
            controlMouseDown(fcMovie, e.Button, e.Location);
        }

        /// <summary>
        /// 진행 막대를 눌러 재생 위치를 바꾼다.
        /// </summary>
        private void pbFLVProgressBar_MouseClick(object sender, MouseEventArgs e)
        {
            // Fraction of the bar's width that was clicked: on a 114-pixel bar, a click at x=57
            // gives 0.5, so a 120 s movie jumps to 60 s.
            float fPositionPercent = (float)e.X / pbFLVProgressBar.Width;

            SetPosition((int)Math.Round(m_nFLVLength * fPositionPercent));

            if (FLVPosition != null)
            {
                // Listeners hear the new position only after the player has already moved to it.
                FLVPosition(m_nFLVPosition);
            }
        }

        /// <summary>
        /// 총 길이(초): the duration entry of the FLV's onMetaData, an AMF0 number (marker 0,
        /// then 8 bytes big-endian) after the name "duration". 0 when the file has none.
        /// </summary>
        private void GetFLVLength()
        {
            m_nFLVLength = 0;

            byte[] arrayHead = new byte[4096];
            int nRead = 0;
            using (FileStream fsMovie = new FileStream(m_strMovieURL, FileMode.Open, FileAccess.Read))
            {
                // Only the first 4096 bytes are searched, so metadata further into the file gives
                // a length of 0.
                nRead = fsMovie.Read(arrayHead, 0, arrayHead.Length);
            }

            // ASCII decoding maps each byte to one character, so the string index is also the byte
            // offset.
            int nIndex = Encoding.ASCII.GetString(arrayHead, 0, nRead).IndexOf("duration");
            // The 8 name bytes, the marker at +8 and the number at +9 to +16 must all lie within
            // what was read, which is why nIndex + 17 is the bound.
            if (nIndex >= 0 && nIndex + 17 <= nRead && arrayHead[nIndex + 8] == 0)
            {
                byte[] arrayNumber = new byte[8];
                Array.Copy(arrayHead, nIndex + 9, arrayNumber, 0, 8);
                // The number is stored big-endian, and reversing it suits BitConverter on a
                // little-endian machine; a duration of 93.6 becomes 94.
                Array.Reverse(arrayNumber);
                m_nFLVLength = (int)Math.Round(BitConverter.ToDouble(arrayNumber, 0));
            }
        }

        private void SetProgressBar()
        {
            pbFLVProgressBar.Maximum = m_nFLVLength;
            // Clamping keeps Value within Maximum when the clock runs past the length read from
            // the file.
            pbFLVProgressBar.Value = Math.Min(m_nFLVPosition, m_nFLVLength);
        }

        private void timerProgressBarUpdate_Tick(object sender, EventArgs e)
        {
            // Elapsed wall-clock time since position zero, rounded to whole seconds.
            m_nFLVPosition = (int)Math.Round((DateTime.Now - m_dtPlayStart).TotalSeconds);
            SetProgressBar();

            //동영상 끝, 정지
            if (m_nFLVPosition >= m_nFLVLength)
            {
                // At the end the player is set as if stopped (position 0, timer off, play enabled,
                // stop disabled) without raising FLVStop; a length of 0 ends playback on the first
                // tick.
                m_nFLVPosition = 0;
                SetProgressBar();
                timerProgressBarUpdate.Enabled = false;

                SetPlayPauseButton(MediaButtonState.PlayEnable);
                SetStopButton(MediaButtonState.StopDisable);
            }
        }
		#endregion
	}
}
