using System.Drawing;
using System.IO;

namespace ixtalio
{
    /// <summary>
    /// An image resource placed on the ink panel, drawn stretched to its bounds with the opacity
    /// given at creation.
    /// </summary>
    public class DrawImage : DrawParent
    {
        private Bitmap m_bmpImage;

        public DrawImage(InkPanel p_ipInkPanel, uint p_u32DrawNo, string p_strImagePath, int p_nOpacity)
        {
            m_enumDrawType = DrawType.DrawImage;
            m_ipInkPanel = p_ipInkPanel;
            m_u32DrawNo = p_u32DrawNo;

            // The file is read through a FileStream so that the `\`-joined resource path is mapped
            // like any other file access; the opacity copy no longer needs the file.
            using (FileStream fsImage = new FileStream(p_strImagePath, FileMode.Open, FileAccess.Read))
            using (Image imgSource = Image.FromStream(fsImage))
            {
                m_bmpImage = ViewUtil.GetOpacityImage(imgSource, p_nOpacity);
            }
        }

        public override void Dispose()
        {
            if (m_bmpImage != null)
            {
                m_bmpImage.Dispose();
                m_bmpImage = null;
            }
            base.Dispose();
        }

        public override void Draw(Graphics p_gGraphics)
        {
            p_gGraphics.DrawImage(m_bmpImage, m_rtBounds);
        }
    }
}
