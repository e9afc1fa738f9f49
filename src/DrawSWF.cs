using System;
using System.Drawing;
using System.Windows.Forms;

namespace ixtalio
{
    /// <summary>
    /// An SWF resource shown through a FlashControl on the ink panel. Clicks on the movie are
    /// reported with DrawMouseDown in the movie's own coordinates, and MouseDown plays one back.
    /// </summary>
    public class DrawSWF : DrawParent
    {
        public override event eventDrawMouseDown DrawMouseDown;

        private FlashControl m_fcFlashControl;

        public DrawSWF(InkPanel p_ipInkPanel, uint p_u32DrawNo, string p_strSWFPath)
        {
            m_enumDrawType = DrawType.DrawSWF;
            m_ipInkPanel = p_ipInkPanel;
            m_u32DrawNo = p_u32DrawNo;

            // Like the media players, the movie is a child control of the panel and paints
            // itself.
            m_fcFlashControl = new FlashControl();
            m_fcFlashControl.Parent = m_ipInkPanel;
            m_fcFlashControl.BringToFront();

            m_fcFlashControl.Movie = p_strSWFPath;
            m_fcFlashControl.nowMouseDown += new MouseEventHandler(onFlashMouseDown);
        }

        public override void Draw(Graphics p_gGraphics)
        {
            if (m_fcFlashControl != null)
            {
                m_fcFlashControl.Refresh();
            }
        }

        public override void Dispose()
        {
            m_fcFlashControl.Dispose();
            m_fcFlashControl = null;

            base.Dispose();
        }

        public override RectangleF Bounds
        {
            get { return m_rtBounds; }
            set
            {
                m_rtBounds = value;
                if (m_fcFlashControl != null)
                {
                    m_fcFlashControl.Bounds = ViewUtil.NormalizeRectangle(m_rtBounds);
                }
            }
        }

        /// <summary>
        /// 기록된 클릭을 재생한다. The point is in the movie's coordinates, as DrawMouseDown gave
        /// it. The press goes through the control's own mouse-down path rather than
        /// ViewUtil.EventMouseClick, whose user32 calls do not exist under Mono.
        /// </summary>
        public void MouseDown(float p_fX, float p_fY)
        {
            m_fcFlashControl.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, (int)p_fX, (int)p_fY, 0));
        }

        private void onFlashMouseDown(object sender, MouseEventArgs e)
        {
            if (DrawMouseDown != null)
            {
                DrawMouseDown(this, e.Button, e.X, e.Y);
            }
        }
    }
}
