/*
 * Base control that lets whatever lies behind it show through: it skips painting its own
 * background and requests a transparent extended window style, with a separate path under Mono.
 */
using System.Windows.Forms;

namespace ixtalio
{
    public class TransparentControl : Control
    {
        public TransparentControl()
        {
            SetStyle(ControlStyles.Opaque, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // X11 under Mono has no transparent child windows: there the control paints its
            // transparent background from the parent instead.
            if (System.Type.GetType("Mono.Runtime") != null)
            {
                SetStyle(ControlStyles.Opaque, false);
                BackColor = System.Drawing.Color.Transparent;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // 0x20 is WS_EX_TRANSPARENT, so windows underneath are painted first and show
                // through this one.
                cp.ExStyle = cp.ExStyle | 0x20;
                return cp;
            }
        }

        protected override void OnBackColorChanged(System.EventArgs e)
        {
            if (Parent != null)
            {
                // Repainting the parent's area beneath the control, children included, refreshes
                // what shows through after a colour change.
                Parent.Invalidate(Bounds, true);
            }
            base.OnBackColorChanged(e);
        }

        protected override void OnParentBackColorChanged(System.EventArgs e)
        {
            Invalidate();
            base.OnParentBackColorChanged(e);
        }
    }
}
