/*
 * Fills the whole control with a light-blue tint at partial alpha and outlines it with a dashed
 * black border, over a see-through base control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ixtalio
{
    public class SelectingBox : TransparentControl
    {
        public SelectingBox()
        {
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Width - 1 and Height - 1 keep the right and bottom edges of the outline inside the
            // control.
            Rectangle rectOuter = new Rectangle(0, 0, Width - 1, Height - 1);
            // 85 of 255 is roughly one-third opacity.
            int nAlpha = 85;
            Pen pen = new Pen(Color.Black);
            Brush brush = new SolidBrush(Color.FromArgb(nAlpha, Color.LightBlue));
            pen.DashPattern = new float[] { 4, 4 };
            g.FillRectangle(brush, rectOuter);
            g.DrawRectangle(pen, rectOuter);
            pen.Dispose();
            brush.Dispose();
        }
    }


}
