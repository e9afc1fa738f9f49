using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace ixtalio
{
    /// <summary>
    /// The cursors of the drawing tools on an ink panel. Each cursor is made once from its picture
    /// and kept until RemoveAllInkCursor frees them all when the program closes.
    /// </summary>
    public class CursorUtil
    {
        private static Dictionary<string, Cursor> m_dicCursors = new Dictionary<string, Cursor>();

        /// <summary>
        /// A dot of the pen's colour and width, centred on the point where the ink goes.
        /// </summary>
        public static Cursor GetPenToolCursor(Color p_clrPenColor, float p_fPenWidth)
        {
            string strKey = "Pen" + p_clrPenColor.ToArgb() + "_" + p_fPenWidth;
            Cursor crCursor;
            if (m_dicCursors.TryGetValue(strKey, out crCursor))
            {
                return crCursor;
            }

            int nSize = (p_fPenWidth > 28) ? 64 : 32;
            float fDiameter = Math.Max(2f, Math.Min(p_fPenWidth, nSize - 2));
            using (Bitmap bmpPen = new Bitmap(nSize, nSize, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bmpPen))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    RectangleF rtDot = new RectangleF((nSize - fDiameter) / 2, (nSize - fDiameter) / 2, fDiameter, fDiameter);
                    using (SolidBrush brPen = new SolidBrush(Color.FromArgb(255, p_clrPenColor)))
                    {
                        g.FillEllipse(brPen, rtDot);
                    }
                    g.DrawEllipse(Pens.DimGray, rtDot);
                }
                crCursor = CreateCursor(bmpPen, nSize / 2, nSize / 2);
            }
            m_dicCursors[strKey] = crCursor;
            return crCursor;
        }

        public static Cursor GetJumpPointToolCursor()
        {
            return GetImageCursor("JumpPoint", Properties.Resources.JumpPointToolCursor);
        }

        public static Cursor GetPointerStickToolCursor()
        {
            return GetImageCursor("PointerStick", Properties.Resources.PointerStickToolCursor);
        }

        public static Cursor GetPopBlinker1ToolCursor()
        {
            return GetImageCursor("PopBlinker1", Properties.Resources.PopBlinker1ToolCursor);
        }

        public static Cursor GetPopBlinker2ToolCursor()
        {
            return GetImageCursor("PopBlinker2", Properties.Resources.PopBlinker2ToolCursor);
        }

        public static Cursor GetPopBlinker3ToolCursor()
        {
            return GetImageCursor("PopBlinker3", Properties.Resources.PopBlinker3ToolCursor);
        }

        public static Cursor GetShapeToolCursor()
        {
            return GetImageCursor("Shape", Properties.Resources.ShapeToolCursor);
        }

        public static Cursor GetLineToolCursor()
        {
            return GetImageCursor("Line", Properties.Resources.LineToolCursor);
        }

        /// <summary>
        /// The selector has no picture of its own; it is the ordinary arrow, which is not freed.
        /// </summary>
        public static Cursor GetSelectorToolCursor()
        {
            return Cursors.Default;
        }

        /// <summary>
        /// Frees every cursor made here.
        /// </summary>
        public static void RemoveAllInkCursor()
        {
            foreach (Cursor crCursor in m_dicCursors.Values)
            {
                crCursor.Dispose();
            }
            m_dicCursors.Clear();
        }

        private static Cursor GetImageCursor(string p_strKey, Bitmap p_bmpPicture)
        {
            Cursor crCursor;
            if (!m_dicCursors.TryGetValue(p_strKey, out crCursor))
            {
                crCursor = CreateCursor(p_bmpPicture, p_bmpPicture.Width / 2, p_bmpPicture.Height / 2);
                m_dicCursors[p_strKey] = crCursor;
            }
            return crCursor;
        }

        /// <summary>
        /// Writes the picture as a 32-bit .cur file in memory and loads it, which works both on
        /// Windows and under Mono. Pixels with alpha under 128 are left out by the AND mask.
        /// </summary>
        private static Cursor CreateCursor(Bitmap p_bmpPicture, int p_nHotSpotX, int p_nHotSpotY)
        {
            int nWidth = p_bmpPicture.Width;
            int nHeight = p_bmpPicture.Height;
            int nMaskStride = ((nWidth + 31) / 32) * 4;
            int nImageSize = 40 + nWidth * nHeight * 4 + nMaskStride * nHeight;

            MemoryStream msCursor = new MemoryStream();
            BinaryWriter bwCursor = new BinaryWriter(msCursor);
            // Header: reserved, type 2 (cursor), one image; then the directory entry.
            bwCursor.Write((short)0);
            bwCursor.Write((short)2);
            bwCursor.Write((short)1);
            bwCursor.Write((byte)nWidth);
            bwCursor.Write((byte)nHeight);
            bwCursor.Write((byte)0);
            bwCursor.Write((byte)0);
            bwCursor.Write((short)p_nHotSpotX);
            bwCursor.Write((short)p_nHotSpotY);
            bwCursor.Write(nImageSize);
            bwCursor.Write(22);
            // BITMAPINFOHEADER; the height counts the colour rows and the mask rows.
            bwCursor.Write(40);
            bwCursor.Write(nWidth);
            bwCursor.Write(nHeight * 2);
            bwCursor.Write((short)1);
            bwCursor.Write((short)32);
            bwCursor.Write(0);
            bwCursor.Write(nImageSize - 40);
            bwCursor.Write(0);
            bwCursor.Write(0);
            bwCursor.Write(0);
            bwCursor.Write(0);
            // Rows go bottom up.
            for (int y = nHeight - 1; y >= 0; y--)
            {
                for (int x = 0; x < nWidth; x++)
                {
                    bwCursor.Write(p_bmpPicture.GetPixel(x, y).ToArgb());
                }
            }
            for (int y = nHeight - 1; y >= 0; y--)
            {
                byte[] arrMaskRow = new byte[nMaskStride];
                for (int x = 0; x < nWidth; x++)
                {
                    if (p_bmpPicture.GetPixel(x, y).A < 128)
                    {
                        arrMaskRow[x / 8] |= (byte)(0x80 >> (x % 8));
                    }
                }
                bwCursor.Write(arrMaskRow);
            }
            msCursor.Position = 0;
            return new Cursor(msCursor);
        }
    }
}
