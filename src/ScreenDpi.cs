using System;

namespace ixtalio
{
    /// <summary>
    /// The screen's resolution, measured once by MainForm; ink space (HIMETRIC) and pixels are
    /// converted with it.
    /// </summary>
    public class ScreenDpi
    {
        public static float DpiX = 96f;
        public static float DpiY = 96f;
    }
}
