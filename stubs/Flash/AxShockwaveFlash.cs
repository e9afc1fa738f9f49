// Stand-in for the Flash player ActiveX control (AxShockwaveFlashObjects.AxShockwaveFlash), which is a
// renderer: a plain Control that src/FlashControl.cs derives from. Mouse messages reach its WndProc as
// WinForms delivers them; it plays nothing and draws a blank placeholder with the movie's file name.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Control
    {
        private string m_strMovie = string.Empty;

        public AxShockwaveFlash()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        /// <summary>Path or URL of the movie; the placeholder shows its file name.</summary>
        public string Movie
        {
            get { return m_strMovie; }
            set
            {
                m_strMovie = value ?? string.Empty;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            string strName = Path.GetFileName(m_strMovie.Replace('\\', '/'));
            TextRenderer.DrawText(e.Graphics, strName, Font, ClientRectangle, SystemColors.ControlDarkDark,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
