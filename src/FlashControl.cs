/*
 * Hosts the Flash ActiveX control and re-raises its mouse messages as its own nowMouseDown,
 * nowMouseUp and nowMouseMove events, with coordinates taken from the message's lParam. Move and
 * left-button messages go to the Flash control first. Right-button messages are handled here alone
 * and never reach it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ixtalio
{
    public class FlashControl : AxShockwaveFlashObjects.AxShockwaveFlash
    {
        public event MouseEventHandler nowMouseDown;
        public event MouseEventHandler nowMouseUp;
        public event MouseEventHandler nowMouseMove;

        /// <summary>
        /// This public method hides the inherited Control.OnMouseDown, so calls here raise
        /// nowMouseDown rather than the standard MouseDown event. The same holds for OnMouseUp and
        /// OnMouseMove below.
        /// </summary>
        public void OnMouseDown(MouseEventArgs e)
        {
            if (nowMouseDown != null)
            {
                this.nowMouseDown(this, e);
            }
        }
        public void OnMouseUp(MouseEventArgs e)
        {
            if (nowMouseUp != null)
            {
                this.nowMouseUp(this, e);
            }
        }
        public void OnMouseMove(MouseEventArgs e)
        {
            if (nowMouseMove != null)
            {
                this.nowMouseMove(this, e);
            }
        }

        protected override void WndProc(ref Message m)
        {
            // The unchecked cast keeps the low 32 bits of lParam, where Win32 mouse messages pack
            // the coordinates, even on 64-bit.
            Point p = ViewUtil.LParamToPoint(unchecked((int)m.LParam.ToInt64()));
            MouseEventArgs e = null;
            
            switch (m.Msg)
            {
                case ViewUtil.WM_MOUSEMOVE:
                    base.WndProc(ref m);
                    
                     e = new MouseEventArgs(MouseButtons.None, 1, p.X, p.Y, 0);
                    OnMouseMove(e);
                    return;
                case ViewUtil.WM_LBUTTONDOWN:
                    base.WndProc(ref m);

                    e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
                    OnMouseDown(e);
                    
                    return;
                case ViewUtil.WM_LBUTTONUP:
                    base.WndProc(ref m);

                    e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
                    OnMouseUp(e);
                    return;
                case ViewUtil.WM_LBUTTONDBLCLK:
                    base.WndProc(ref m);

                    e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
                    // Double clicks go through the standard Control.OnMouseDoubleClick, which
                    // raises MouseDoubleClick rather than a custom event.
                    this.OnMouseDoubleClick(e);
                    break;
                case ViewUtil.WM_RBUTTONDOWN:
                    // There is no base.WndProc call, so the Flash control never receives
                    // right-button down or up messages.
                    e = new MouseEventArgs(MouseButtons.Right, 1, p.X, p.Y, 0);
                    OnMouseDown(e);
                    return;
                case ViewUtil.WM_RBUTTONUP:
                    e = new MouseEventArgs(MouseButtons.Right, 1, p.X, p.Y, 0);
                    OnMouseUp(e);
                    return;
                default:
                    base.WndProc(ref m);
                    return;
            }
        }
     
    }
}
