using System;
using System.Drawing;

namespace ixtalio
{
    /// <summary>
    /// The colours the colour buttons offer, in the order they are offered. Every colour index of
    /// the program (drawing properties, fonts, settings) is an index into ColorArray.
    /// </summary>
    public class ColorTable
    {
        public static Color[] ColorArray = new Color[] {
            Color.FromArgb(255, 255, 255), Color.FromArgb(0, 0, 0), Color.FromArgb(238, 236, 225), Color.FromArgb(31, 73, 125),
            Color.FromArgb(79, 129, 189), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89), Color.FromArgb(128, 100, 162),
            Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70), Color.FromArgb(192, 0, 0), Color.FromArgb(255, 0, 0),
            Color.FromArgb(255, 192, 0), Color.FromArgb(255, 255, 0), Color.FromArgb(146, 208, 80), Color.FromArgb(0, 176, 80),
            Color.FromArgb(0, 176, 240), Color.FromArgb(0, 112, 192), Color.FromArgb(0, 32, 96), Color.FromArgb(112, 48, 160)
        };
    }
}
