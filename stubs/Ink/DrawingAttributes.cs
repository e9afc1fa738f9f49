// Stand-in for Microsoft.Ink.DrawingAttributes: how live ink is drawn. Width is in HIMETRIC,
// Transparency is 255 minus the alpha.
using System.Drawing;

namespace Microsoft.Ink
{
    /// <summary>
    /// Only these five properties exist; Microsoft.Ink's class also has Height, PenTip, FitToCurve
    /// and more.
    /// </summary>
    public class DrawingAttributes
    {
        Color m_color = Color.Black;
        float m_width = 53;
        byte m_transparency;
        bool m_antiAliased = true;
        bool m_ignorePressure;

        public Color Color
        {
            get { return m_color; }
            set { m_color = value; }
        }

        public float Width
        {
            get { return m_width; }
            set { m_width = value; }
        }

        public byte Transparency
        {
            get { return m_transparency; }
            set { m_transparency = value; }
        }

        public bool AntiAliased
        {
            get { return m_antiAliased; }
            set { m_antiAliased = value; }
        }

        public bool IgnorePressure
        {
            get { return m_ignorePressure; }
            set { m_ignorePressure = value; }
        }
    }
}
