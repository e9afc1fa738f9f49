/*
 * Base for drawable board elements: it holds an element's bounds, number, type, resource number
 * and selection state. Selecting an element creates a BandBox control on the owning InkPanel and
 * subscribes to its move and resize events. Those handlers write the band's rectangle back into
 * Bounds and raise the element's own DrawMove and DrawBoundsChanged events. Unselecting, or the
 * band reporting BandBoundsOut, disposes the band box again. Subclasses set the panel, type and
 * number in their constructors and override Draw, HitTest and Bounds as needed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ixtalio
{
    public delegate void eventDrawStrokesPen(DrawParent p_dpDrawParent);

    public abstract class DrawParent
    {
        #region _DrawEvent
        public virtual event eventDrawStrokesStrokeStart DrawStrokesStrokeStart;
        public virtual event eventDrawStrokesStrokePoint DrawStrokesStrokePoint;
        public virtual event eventDrawStrokesStrokeEnd DrawStrokesStrokeEnd;
        public virtual event eventDrawMove DrawMove;
        public virtual event eventDrawBoundsChanged DrawBoundsChanged;
        public virtual event eventDrawLinePointChanging DrawLinePointChanging;
        public virtual event eventDrawLinePointChanged DrawLinePointChanged;
        public virtual event eventDrawMediaPlay DrawMediaPlay;
        public virtual event eventDrawMediaPause DrawMediaPause;
        public virtual event eventDrawMediaStop DrawMediaStop;
        public virtual event eventDrawMediaPosition DrawMediaPosition;
        public virtual event eventDrawMouseDown DrawMouseDown;
        #endregion
        
        public virtual void Dispose()
        {
            // Detaching from the parent before disposing removes the band box from the panel's
            // controls.
            if (m_bbBandBox != null)
            {
                m_bbBandBox.Parent = null;
                m_bbBandBox.Dispose();
                m_bbBandBox = null;
            }
        }
        
        public virtual void Draw(Graphics p_gGraphics)
        {
            // The base draws nothing, and painting leaves the event subscribers attached.
        }

        public byte ResourceNo { get { return m_byteResourceNo; } set { m_byteResourceNo = value; } }

        /// <summary>
        /// Without a size, the element starts as a 20 by 20 square at the given point.
        /// </summary>
        public virtual void InitBounds(float p_fX, float p_fY)
        {
            Bounds = new RectangleF(p_fX, p_fY, 20, 20);
        }
        public virtual void InitBounds(float p_fX, float p_fY, float p_fWidth, float p_fHeight)
        {
            Bounds = new RectangleF(p_fX, p_fY, p_fWidth, p_fHeight);
        }

        /// <summary>
        /// Live updates during a resize change Bounds only; no event is raised until the resize
        /// ends.
        /// </summary>
        void onBandBoundsChanging(float p_nX, float p_nY, float p_nWidth, float p_nHeight)
        {
            Bounds = new RectangleF(p_nX, p_nY, p_nWidth, p_nHeight);
        }

        void onBandBoundsChanged(float p_nX, float p_nY, float p_nWidth, float p_nHeight)
        {
            // Subscribers are called before Bounds is assigned, so reading Bounds inside them
            // gives the previous rectangle.
            if (DrawBoundsChanged != null)
            {
                DrawBoundsChanged(this, p_nX, p_nY, p_nWidth, p_nHeight);
            }
            // The first finished resize ends the creation phase that DirectPassToBand started.
            if (m_boolCreating)
            {
                m_boolCreating = false;
            }
            Bounds = new RectangleF(p_nX, p_nY, p_nWidth, p_nHeight);
        }

        /// <summary>
        /// Unselecting here disposes the band box that raised this event.
        /// </summary>
        void onBandBoundsOut()
        {
            SetSelect(false);
        }

        void onBandMove(float p_fX, float p_fY)
        {
            // DrawMove is raised before the position is updated; width and height are then kept as
            // they were.
            if (DrawMove != null)
            {
                DrawMove(this, p_fX, p_fY);
            }
            Bounds = new RectangleF(p_fX, p_fY, Bounds.Width, Bounds.Height);
        }

        public virtual void DirectPassToBand(MouseActionType p_enumMouseActionType, Point p_ptPoint)
        {
            // Mouse input is forwarded only while selected, since the band box exists only then;
            // each forwarded action sets Creating until the next finished resize.
            if (m_bbBandBox != null)
            {
                m_bbBandBox.DirectReceiveFromDraw(p_enumMouseActionType, p_ptPoint);
                m_boolCreating = true;
            }
        }

        public virtual bool HitTest(PointF p_ptPoint)
        {
            // Tests the element rectangle, not the larger PaintBounds.
            return m_rtBounds.Contains(p_ptPoint);
        }

        public uint DrawNo { get { return m_u32DrawNo; } set { m_u32DrawNo = value; } }
        public DrawType DrawType { get { return m_enumDrawType; } }
        public bool Creating { get { return m_boolCreating; } }
        public bool Resizable { get { return m_boolResizable; } set { m_boolResizable = value; } }
        public bool Selected { get { return m_boolSelect; } }
        public virtual void SetSelect(bool p_boolSelect)
        {
            // Acting only on a change stops a second select from creating a second band box, and a
            // second unselect from touching a null one.
            if (m_boolSelect != p_boolSelect)
            {
                m_boolSelect = p_boolSelect;
                if (m_boolSelect)
                {
                    // The band is parented to the panel and brought to the front so it sits above
                    // other child controls. BandTarget tells it which element it edits. Resizable
                    // is copied only at creation, so changing Resizable later affects only the
                    // next band box.
                    m_bbBandBox = new BandBox();
                    m_bbBandBox.Parent = m_ipInkPanel;
                    m_bbBandBox.BringToFront();
                    m_bbBandBox.BandMove += new BandBox.eventBandMove(onBandMove);
                    m_bbBandBox.BandBoundsChanging += new BandBox.eventBandBoundsChanging(onBandBoundsChanging);
                    m_bbBandBox.BandBoundsChanged += new BandBox.eventBandBoundsChanged(onBandBoundsChanged);
                    m_bbBandBox.BandBoundsOut += new BandBox.eventBandBoundsOut(onBandBoundsOut);
                    m_bbBandBox.BandTarget = this;
                    m_bbBandBox.Resizable = m_boolResizable;
                }
                else
                {
                    if (m_bbBandBox != null)
                    {
                        m_bbBandBox.Parent = null;
                        m_bbBandBox.Dispose();
                        m_bbBandBox = null;
                    }
                }
            }
        }
        public virtual void EditContent()
        {
        }

        /// <summary>
        /// Offsets are passed to the band box only while selected; an unselected element does not
        /// move.
        /// </summary>
        public virtual void MoveOffset(float p_fX, float p_fY)
        {
            if (m_bbBandBox != null)
            {
                m_bbBandBox.MoveOffset(p_fX, p_fY);
            }
        }

        /// <summary>
        /// 게시안요소의 외경크기를 얻거나 지정한다.
        /// </summary>
        public virtual RectangleF Bounds
        {
            get { return m_rtBounds; }
            set
            {
                // PaintBounds follows Bounds grown by 20 on every side: Bounds (10, 10, 100, 50)
                // gives PaintBounds (-10, -10, 140, 90).
                m_rtBounds = value;
                m_rtPaintBounds = value;
                m_rtPaintBounds.Inflate(20,20);
            }
        }

        /// <summary>
        /// 게시안요소가 재생될때의 rect
        /// </summary>
        public virtual RectangleF PaintBounds
        {
            get { return m_rtPaintBounds; }
        }

        #region _variables
        /// <summary>
        /// Both rectangles start as 1 by 1 at the origin until InitBounds or Bounds is set.
        /// </summary>
        protected RectangleF m_rtBounds = new RectangleF(0, 0, 1, 1);
        protected RectangleF m_rtPaintBounds = new RectangleF(0, 0, 1, 1);

        protected bool m_boolSelect;
        protected bool m_boolResizable = true;
        protected bool m_boolEdit;
        protected bool m_boolCreating;

        protected BandBox m_bbBandBox;
        /// <summary>
        /// Set by subclasses; SetSelect parents the band box to it, so it must be set before the
        /// first selection.
        /// </summary>
        protected InkPanel m_ipInkPanel;
        protected DrawType m_enumDrawType;
        protected uint m_u32DrawNo;
        protected byte m_byteResourceNo;
        #endregion
    }
}
