using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Un4seen.Bass;

namespace ixtalio
{

	public class MP3Player : UserControl
	{
		private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup groupBackground;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnStop;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnPlayPause;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelResourceName;
        private System.Windows.Forms.ProgressBar pbMP3ProgressBar;
        private System.Windows.Forms.Timer timerProgressBarUpdate;

		#region Windows Form Designer generated code

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
            if (m_nPlayChannel != -1)
            {
                Bass.BASS_StreamFree(m_nPlayChannel);
                m_nPlayChannel = -1;
            }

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
            this.labelResourceName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnStop = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnPlayPause = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pbMP3ProgressBar = new System.Windows.Forms.ProgressBar();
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
            this.groupBackground.Panel.Controls.Add(this.pbMP3ProgressBar);
            this.groupBackground.Panel.Controls.Add(this.labelResourceName);
            this.groupBackground.Panel.Controls.Add(this.btnStop);
            this.groupBackground.Panel.Controls.Add(this.btnPlayPause);
            this.groupBackground.Panel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.groupBackground_Panel_MouseDown);
            this.groupBackground.Size = new System.Drawing.Size(160, 60);
            this.groupBackground.TabIndex = 0;
            // 
            // labelResourceName
            // 
            this.labelResourceName.AutoSize = false;
            this.labelResourceName.Location = new System.Drawing.Point(3, 32);
            this.labelResourceName.Name = "labelResourceName";
            this.labelResourceName.Size = new System.Drawing.Size(152, 25);
            this.labelResourceName.TabIndex = 12;
            this.labelResourceName.Values.Text = "sound of music 2 power point";
            this.labelResourceName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelResourceName_MouseDown);
            // 
            // btnStop
            // 
            this.btnStop.AutoSize = true;
            this.btnStop.Location = new System.Drawing.Point(36, 2);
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
            this.btnPlayPause.AutoSize = true;
            this.btnPlayPause.Location = new System.Drawing.Point(2, 2);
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
            // pbMP3ProgressBar
            // 
            this.pbMP3ProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbMP3ProgressBar.Location = new System.Drawing.Point(75, 11);
            this.pbMP3ProgressBar.Name = "pbMP3ProgressBar";
            this.pbMP3ProgressBar.Size = new System.Drawing.Size(74, 13);
            this.pbMP3ProgressBar.TabIndex = 14;
            this.pbMP3ProgressBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbMP3ProgressBar_MouseClick);
            // 
            // timerProgressBarUpdate
            // 
            this.timerProgressBarUpdate.Interval = 200;
            this.timerProgressBarUpdate.Tick += new System.EventHandler(this.timerProgressBarUpdate_Tick);
            // 
            // MP3Player
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBackground);
            this.Name = "MP3Player";
            this.Size = new System.Drawing.Size(160, 60);
            ((System.ComponentModel.ISupportInitialize)(this.groupBackground.Panel)).EndInit();
            this.groupBackground.Panel.ResumeLayout(false);
            this.groupBackground.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBackground)).EndInit();
            this.groupBackground.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
    
        public event eventMP3Play MP3Play;
        public event eventMP3Pause MP3Pause;
        public event eventMP3Stop MP3Stop;
        public event eventMP3Position MP3Position;
        public event eventMP3MouseDown MP3MouseDown;

        //引用變數
        private ControlModeType m_enumControlMode = ControlModeType.SelectionMode;

        private int m_nPlayChannel = -1;
        private string m_strMP3Path = "";
        private string m_strResourceName = "";
        private int m_nMP3Position = 0;
        private int m_nMP3Length = 0;

        public MP3Player()
        {
            InitializeComponent();
        }

        //公開屬性
        public ControlModeType ControlMode
        {
            set { m_enumControlMode = value; }
            get { return m_enumControlMode; }
        }

        public string MP3Path
        {
            set 
            {
                m_strMP3Path = value;

                if (m_strMP3Path != "")
                {
                    if (m_nPlayChannel != -1)
                    {
                        Bass.BASS_StreamFree(m_nPlayChannel);
                        m_nPlayChannel = -1;
                    }

                    m_nPlayChannel = Bass.BASS_StreamCreateFile(m_strMP3Path, 0, 0, BASSFlag.BASS_DEFAULT);
                    
                    GetMP3Length();

                    m_nMP3Position = 0;
                    SetProgressBar();

                    SetPlayPauseButton(MediaButtonState.PlayEnable);
                    SetStopButton(MediaButtonState.StopDisable);
                }

            }
            get { return m_strMP3Path; }
        }

        public string ResourceName
        {
            set 
            {
                m_strResourceName = value;
                labelResourceName.Text = m_strResourceName;
            }
            get { return m_strResourceName; }
        }

        private void SetPlayPauseButton(MediaButtonState p_enumBtnState)
        {
            if (p_enumBtnState == MediaButtonState.PlayEnable || p_enumBtnState == MediaButtonState.PlayDisable)
            {
                btnPlayPause.Values.ImageStates.ImageDisabled = global::ixtalio.Properties.Resources.playDisable;
                btnPlayPause.Values.ImageStates.ImageNormal = global::ixtalio.Properties.Resources.playUp;
                btnPlayPause.Values.ImageStates.ImagePressed = global::ixtalio.Properties.Resources.playDown;
                btnPlayPause.Values.ImageStates.ImageTracking = global::ixtalio.Properties.Resources.playOver;
                btnPlayPause.Tag = p_enumBtnState;

                if (p_enumBtnState == MediaButtonState.PlayEnable)
                {
                    btnPlayPause.Enabled = true;
                }
                else if (p_enumBtnState == MediaButtonState.PlayDisable)
                {
                    btnPlayPause.Enabled = false;
                }
            }
            else if (p_enumBtnState == MediaButtonState.PauseEnable || p_enumBtnState == MediaButtonState.PauseDisable)
            {
                btnPlayPause.Values.ImageStates.ImageDisabled = global::ixtalio.Properties.Resources.pauseDisable;
                btnPlayPause.Values.ImageStates.ImageNormal = global::ixtalio.Properties.Resources.pauseUp;
                btnPlayPause.Values.ImageStates.ImagePressed = global::ixtalio.Properties.Resources.pauseDown;
                btnPlayPause.Values.ImageStates.ImageTracking = global::ixtalio.Properties.Resources.pauseOver;
                btnPlayPause.Tag = p_enumBtnState;

                if (p_enumBtnState == MediaButtonState.PauseEnable)
                {
                    btnPlayPause.Enabled = true;
                }
                else if (p_enumBtnState == MediaButtonState.PauseDisable)
                {
                    btnPlayPause.Enabled = false;
                }
            }
        }

        private void SetStopButton(MediaButtonState p_enumBtnState)
        {
            btnStop.Tag = p_enumBtnState;

            if (p_enumBtnState == MediaButtonState.StopEnable)
            {
                btnStop.Enabled = true;
            }
            else if (p_enumBtnState == MediaButtonState.StopDisable)
            {
                btnStop.Enabled = false;
            }
        }
        #region 事件
        /// <summary>
        /// 主要動作按鈕事件
        /// </summary>
        private void btnPlayPause_Click(object sender, EventArgs e)
        {
            if (btnPlayPause.Tag == null)
            {
                return;
            }

            MediaButtonState enumBtnState = (MediaButtonState)btnPlayPause.Tag;

            if (enumBtnState == MediaButtonState.PlayEnable)
            {
                Play();
            }
            else if (enumBtnState == MediaButtonState.PauseEnable)
            {
                Pause();
            }
        }

        /// <summary>
        /// 按下播放
        /// </summary>
        public void Play()
        {
            Bass.BASS_ChannelPlay(m_nPlayChannel, false);
            
            GetMP3Position();

            if (MP3Play != null)
            {
                MP3Play(m_nMP3Position);
            }

            SetProgressBar();
            timerProgressBarUpdate.Enabled = true;

            SetPlayPauseButton(MediaButtonState.PauseEnable);
            SetStopButton(MediaButtonState.StopEnable);
        }

        /// <summary>
        /// 按下暫停
        /// </summary>
        public void Pause()
        {
            Bass.BASS_ChannelPause(m_nPlayChannel);

            if (MP3Pause != null)
            {
                MP3Pause();
            }

            timerProgressBarUpdate.Enabled = false;

            SetPlayPauseButton(MediaButtonState.PlayEnable);
            SetStopButton(MediaButtonState.StopEnable);
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            Bass.BASS_ChannelStop(m_nPlayChannel);
            Bass.BASS_ChannelSetPosition(m_nPlayChannel, 0);

            GetMP3Position();
            SetProgressBar();

            if (MP3Stop != null)
            {
                MP3Stop();
            }

            timerProgressBarUpdate.Enabled = false;

            SetPlayPauseButton(MediaButtonState.PlayEnable);
            SetStopButton(MediaButtonState.StopDisable);
        }
 
        /// <summary>
        /// 設定播放位置，由外部呼叫。例如：「播放位置」
        /// </summary>
        public void SetPosition(int p_nPosition)
        {
            long longPos = Bass.BASS_ChannelSeconds2Bytes(m_nPlayChannel, p_nPosition);
            Bass.BASS_ChannelSetPosition(m_nPlayChannel, longPos);

            GetMP3Position();
            SetProgressBar();
        }
        
        private void btnStop_Click(object sender, EventArgs e)
        {
            Stop();
        }

        /// <summary>
        /// 共用滑鼠按下事件
        /// </summary>
        /// <param name="p_enumMouseButtons">滑鼠按鍵</param>
        /// <param name="p_ptPoint">滑鼠位置</param>
        private void controlMouseDown(MouseButtons p_enumMouseButtons, Point p_ptPoint)
        {
            if (MP3MouseDown != null)
            {
                MP3MouseDown(p_enumMouseButtons, 0, 0);
            }
        }

        private void groupBackground_Panel_MouseDown(object sender, MouseEventArgs e)
        {
            controlMouseDown(e.Button, e.Location);
        }

        private void labelResourceName_MouseDown(object sender, MouseEventArgs e)
        {
            controlMouseDown(e.Button, e.Location);
        }

        /// <summary>
        /// 主動改變進度條位置
        /// </summary>
        private void pbMP3ProgressBar_MouseClick(object sender, MouseEventArgs e)
        {
            float fProgressWidth = pbMP3ProgressBar.Width;
            float fClickPosition = e.X;

            float fPositionPercent = fClickPosition / fProgressWidth;

            double dSecondPosition = Math.Round(m_nMP3Length * fPositionPercent);
            int nSecondPosition = (int)Math.Round(dSecondPosition);

            long longPos = Bass.BASS_ChannelSeconds2Bytes(m_nPlayChannel, dSecondPosition);
            Bass.BASS_ChannelSetPosition(m_nPlayChannel, longPos);

            GetMP3Position();
            SetProgressBar();

            //通知改變播放位置
            if (MP3Position != null)
            {
                MP3Position(nSecondPosition);
            }
        }

        /// <summary>
        /// 取得目前播放位置
        /// </summary>
        private void GetMP3Position()
        {
            long longPos = Bass.BASS_ChannelGetPosition(m_nPlayChannel);
            double dosecondsPos = Bass.BASS_ChannelBytes2Seconds(m_nPlayChannel, longPos);
            m_nMP3Position = (int)Math.Round(dosecondsPos);
        }

        /// <summary>
        /// 取得總長度
        /// </summary>
        private void GetMP3Length()
        {
            long longPos = Bass.BASS_ChannelGetLength(m_nPlayChannel);
            double dosecondsPos = Bass.BASS_ChannelBytes2Seconds(m_nPlayChannel, longPos);
            m_nMP3Length = (int)Math.Round(dosecondsPos);
        }

        /// <summary>
        /// 控制進度條長度
        /// </summary>
        private void SetProgressBar()
        {
            pbMP3ProgressBar.Maximum = m_nMP3Length;
            pbMP3ProgressBar.Value = m_nMP3Position;
        }

        private void timerProgressBarUpdate_Tick(object sender, EventArgs e)
        {
            GetMP3Position();
            SetProgressBar();

            //聲音播放結尾，停止
            if (m_nMP3Position >= m_nMP3Length)
            {
                Bass.BASS_ChannelStop(m_nPlayChannel);
                Bass.BASS_ChannelSetPosition(m_nPlayChannel, 0);
                timerProgressBarUpdate.Enabled = false;

                SetPlayPauseButton(MediaButtonState.PlayEnable);
                SetStopButton(MediaButtonState.StopDisable);
            }
        }
 
		#endregion
	}

}
