/*
 * Keeps an ordered list of DrawParent elements and runs bulk operations over it: painting,
 * selecting, lookup, hit-testing and disposal. List order is paint order, so AddDraw puts an
 * element on top and SelectDraw searches from the top down. Draw numbers come from one counter
 * that GetNextDrawNo advances. AddDraw neither assigns nor checks these numbers, so callers pair
 * the two calls themselves.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;

namespace ixtalio
{
    public class DrawManager
    {
        public DrawManager()
        {
            m_arrayDrawList = new ArrayList();
        }
        /// <summary>
        /// Empties the list without disposing the elements; only Dispose or DeleteAllDraw disposes
        /// them.
        /// </summary>
        ~DrawManager()
        {
            if (m_arrayDrawList != null)
            {
                m_arrayDrawList.Clear();
                m_arrayDrawList = null;
            }
        }

        public uint LastDrawNo { get { return m_u32LastDrawNo; } set { m_u32LastDrawNo = value; } }

        /// <summary>
        /// Pre-increments, so with LastDrawNo at 0 the first call returns 1, and setting LastDrawNo
        /// to 41 makes the next call return 42.
        /// </summary>
        public uint GetNextDrawNo()
        {
            m_u32LastDrawNo++;
            return m_u32LastDrawNo;
        }

        public void Dispose()
        {
            DeleteAllDraw();
        }

        /// <summary>
        /// Each element is disposed before the list is cleared, which also removes any band box it
        /// still shows.
        /// </summary>
        public void DeleteAllDraw()
        {
            foreach (DrawParent dpDraw in m_arrayDrawList)
            {
                dpDraw.Dispose();
            }
            m_arrayDrawList.Clear();
        }

        /// <summary>
        /// The element is disposed even when it is not in the list; ArrayList.Remove then does
        /// nothing.
        /// </summary>
        public void DeleteDraw(DrawParent p_dpDraw)
        {
            p_dpDraw.Dispose();
            m_arrayDrawList.Remove(p_dpDraw);
        }

        public void DrawAllDraw(Graphics p_gGraphics)
        {
            // Quality modes are set once on the Graphics and apply to every element drawn below,
            // in list order, so later elements paint over earlier ones.
            p_gGraphics.SmoothingMode = SmoothingMode.AntiAlias;
            p_gGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            p_gGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            foreach (DrawParent dpDraw in m_arrayDrawList)
            {   
                dpDraw.Draw(p_gGraphics);
            }
        }
        public void UnselectAllDraw()
        {
            // Only elements whose state differs are toggled, so no band box is touched for those
            // already unselected.
            foreach (DrawParent dpDraw in m_arrayDrawList)
            {
                if (dpDraw.Selected)
                {
                    dpDraw.SetSelect(false);
                }
            }
        }

        /// <summary>
        /// Every element gets its own band box; afterwards GetSelectedDraw returns only the first
        /// of them.
        /// </summary>
        public void SelectAllDraw()
        {
            foreach (DrawParent dpDraw in m_arrayDrawList)
            {
                if (dpDraw.Selected == false)
                {
                    dpDraw.SetSelect(true);
                }
            }
        }
        /// <summary>
        /// Returns the first match in list order, or null; AddDraw does not reject duplicate
        /// numbers.
        /// </summary>
        public DrawParent FindDrawByDrawNo(uint p_u32DrawNo)
        {
            foreach (DrawParent dpDraw in m_arrayDrawList)
            {
                if (dpDraw.DrawNo == p_u32DrawNo)
                {
                    return dpDraw;
                }
            }
            return null;
        }

        public DrawParent FindDrawByResourceNo(byte p_byteResourceNo)
        {
            foreach (DrawParent dpDraw in m_arrayDrawList)
            {
                if (dpDraw.ResourceNo == p_byteResourceNo)
                {
                    return dpDraw;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first selected element in list order, or null when none is selected.
        /// </summary>
        public DrawParent GetSelectedDraw()
        {
            foreach (DrawParent dpDraw in m_arrayDrawList)
            {
                if (dpDraw.Selected)
                {
                    return dpDraw;
                }
            }
            return null;
        }

        /// <summary>
        /// Elements later in the list win when several overlap, since they are painted over
        /// earlier ones.
        /// </summary>
        public DrawParent SelectDraw(Point p_ptPoint)
        {
            // Other selections are left as they are, so the hit element is selected in addition to
            // them.
            for (int i = m_arrayDrawList.Count - 1; i >= 0; i--)
            {
                DrawParent dpDraw = (DrawParent)m_arrayDrawList[i];
                if (dpDraw.HitTest(p_ptPoint))
                {
                    dpDraw.SetSelect(true);
                    return dpDraw;
                }
            }
            return null;
        }

        /// <summary>
        /// Appends without checking for null or duplicates; the new element paints over all earlier
        /// ones.
        /// </summary>
        public void AddDraw(DrawParent p_dpDraw)
        {
            m_arrayDrawList.Add(p_dpDraw);
        }

        public int GetCount()
        {
            return m_arrayDrawList.Count;
        }

        ArrayList m_arrayDrawList;

        private uint m_u32LastDrawNo;
    }
}
