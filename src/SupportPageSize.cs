using System;
using System.Drawing;

namespace ixtalio
{
    /// <summary>
    /// The page sizes a lecture page can have; the index is the page size type of the settings
    /// and of the page-size menu.
    /// </summary>
    public class SupportPageSize
    {
        public static Size[] SizeArray = new Size[] { new Size(800, 800), new Size(800, 400) };
    }
}
