/*
 * Places an MP3Player control on the ink panel and handles it as a drawing object. The constructor
 * creates the player, parents it to the panel in front of other controls, loads the file and
 * label, and subscribes to the player's events; each handler re-raises the matching Draw event
 * with this object as sender. Bounds keep the object rectangle and the player's control bounds in
 * step, and the play, pause, stop and seek methods pass straight through to the player.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ixtalio
{
    public class DrawMP3 : DrawParent
    {
        public override event eventDrawMediaPlay DrawMediaPlay;
        public override event eventDrawMediaPause DrawMediaPause;
        public override event eventDrawMediaStop DrawMediaStop;
        public override event eventDrawMediaPosition DrawMediaPosition;
        public override event eventDrawMouseDown DrawMouseDown;

        private MP3Player m_ctlMP3Player = null;

        public DrawMP3(InkPanel p_ipInkPanel,uint p_u32DrawNo, string p_strResourceName, string p_strMP3Path)
        {
            m_enumDrawType = DrawType.DrawMP3;
            m_ipInkPanel = p_ipInkPanel;
            m_u32DrawNo = p_u32DrawNo;
            // The object is marked not resizable; its size is set by InitBounds.
            m_boolResizable = false;

            m_ctlMP3Player = new MP3Player();
            m_ctlMP3Player.Parent = m_ipInkPanel;
            m_ctlMP3Player.BringToFront();


            // Setting MP3Path makes the player open the file as a stream, read its length, reset
            // the progress bar and enable Play; an empty path leaves the player unloaded.
            m_ctlMP3Player.MP3Path = p_strMP3Path;
            m_ctlMP3Player.ResourceName = p_strResourceName;
            m_ctlMP3Player.MP3Play += new eventMP3Play(onMP3Play);
            m_ctlMP3Player.MP3Pause += new eventMP3Pause(onMP3Pause);
            m_ctlMP3Player.MP3Stop += new eventMP3Stop(onMP3Stop);
            m_ctlMP3Player.MP3Position += new eventMP3Position(onMP3Position);
            m_ctlMP3Player.MP3MouseDown += new eventMP3MouseDown(onMP3MouseDown);
        }

        /// <summary>
        /// The player paints itself as a child control, so drawing only asks it to refresh.
        /// </summary>
        public override void Draw(Graphics p_gGraphics)
        {
            if (m_ctlMP3Player != null)
            {
                m_ctlMP3Player.Refresh();
            }
        }

        public override void InitBounds(float p_fX, float p_fY)
        {
            // 160 by 60 matches the player's own layout size; the Bounds setter passes the
            // rectangle on to the player.
            Bounds = new RectangleF(p_fX, p_fY, 160, 60);
        }

        public override bool HitTest(PointF p_ptPoint)
        {
            return m_rtBounds.Contains(p_ptPoint);
        }

        /// <summary>
        /// The player is disposed and nulled before the base, so later Bounds sets and Draw calls
        /// pass over it.
        /// </summary>
        public override void Dispose()
        {
            m_ctlMP3Player.Dispose();
            m_ctlMP3Player = null;

            base.Dispose();
        }

        public override RectangleF Bounds
        {
            get{ return m_rtBounds; }
            set 
            {
                m_rtBounds = value;
                if (m_ctlMP3Player != null)
                {
                    // The float rectangle goes through ViewUtil.NormalizeRectangle before it
                    // becomes the player's control bounds.
                    m_ctlMP3Player.Bounds = ViewUtil.NormalizeRectangle(m_rtBounds);
                }
            }
        }

        //====================== MP3相關功能 ========================
        public void MP3Play()
        {
            m_ctlMP3Player.Play();
        }

        public void MP3Pause()
        {
            m_ctlMP3Player.Pause();
        }

        public void MP3Stop()
        {
            m_ctlMP3Player.Stop();
        }

        public void MP3SetPosition(int p_nPosition)
        {
            // The position is in seconds; the player converts it to a byte offset in the stream
            // before seeking.
            m_ctlMP3Player.SetPosition(p_nPosition);
        }


        //====================== MP3事件 ========================
        private void onMP3Play(int p_nPosition)
        {
            // The position is the playback time in whole seconds, rounded, read just after
            // playback starts.
            if (DrawMediaPlay != null)
            {
                DrawMediaPlay(this, p_nPosition);
            }
        }

        private void onMP3Pause()
        {
            if (DrawMediaPause != null)
            {
                DrawMediaPause(this);
            }
        }

        private void onMP3Stop()
        {
            if (DrawMediaStop != null)
            {
                DrawMediaStop(this);
            }
        }

        /// <summary>
        /// Raised when the user clicks the player's progress bar; the value is the new position in
        /// rounded seconds.
        /// </summary>
        private void onMP3Position(int p_nPosition)
        {
            if (DrawMediaPosition != null)
            {
                DrawMediaPosition(this, p_nPosition);
            }
        }

        private void onMP3MouseDown(MouseButtons p_enumMouseButtons, float p_fX, float p_fY)
        {
            if (DrawMouseDown != null)
            {
                DrawMouseDown(this, p_enumMouseButtons, p_fX, p_fY);
            }
        }
    }


}
