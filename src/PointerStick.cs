/*
 * Shows the pointer-stick cursor image as a control sized to that image, painted at its top-left
 * corner.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ixtalio
{
    /// <summary>
    /// PointerStickクラス
    /// ポインタースティックの画像を表示するコントロール
    /// </summary>
    public class PointerStick : TransparentControl
    {
        private Image               m_imgPointerStick;

        public PointerStick()
        {
            this.m_imgPointerStick = ixtalio.Properties.Resources.PointerStickToolCursor;

            // The control takes the image's pixel size, so the whole picture fits with no scaling
            // or cropping.
            this.Width = this.m_imgPointerStick.Width;
            this.Height = this.m_imgPointerStick.Height;
        }

        ~PointerStick()
        {
            this.m_imgPointerStick = null;
        }

        /// <summary>
        /// コントロールの描画を行う。
        /// ポインタースティックの画像を左上に描画する。
        /// </summary>
        ///
        /// <param name="e">描画する矩形情報を含んだ引数</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if(this.m_imgPointerStick != null)
            {
                // Drawing at (0, 0) at the image's own size fills the control exactly, because the
                // constructor sized the control to the image.
                g.DrawImage(this.m_imgPointerStick, 0, 0);
            }
        }
    }
}
