/*
 * Represents one straight line on an ink panel. Each time the start or end point is assigned, the
 * two points are rebuilt into a single-segment GraphicsPath. That path supplies the tight bounds,
 * a paint area padded by 20 on every side, the stroke for Draw and the area for HitTest. Selecting
 * the line creates two BandPoint handles on the panel, numbered 1 for the start and 2 for the end.
 * Their drag callbacks raise this shape's changing and changed events, when subscribed, with the
 * whole proposed line, then move the matching endpoint. Deselecting or disposing detaches and
 * disposes both handles.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ixtalio
{
    public class DrawLine : DrawParent
    {
        public override event eventDrawLinePointChanging DrawLinePointChanging;
        public override event eventDrawLinePointChanged DrawLinePointChanged;

        /// <summary>
        /// Line style settings; Draw and HitTest build their pen from it on every call, so a style
        /// change shows up on the next paint or hit test.
        /// </summary>
        protected DrawProperty m_dpDrawProperty;
        /// <summary>
        /// Holds only the segment from m_ptStartPoint to m_ptEndPoint, rebuilt by SetGraphicsPath
        /// whenever either point setter runs.
        /// </summary>
        protected GraphicsPath m_gpGraphicsPath;
        protected PointF m_ptStartPoint;
        protected PointF m_ptEndPoint;

        /// <summary>
        /// Drag handles, non-null only while the line is selected; number 1 moves the start point
        /// and its partner, number 2, moves the end.
        /// </summary>
        protected BandPoint m_bpBandPointLineStart;
        protected BandPoint m_bpBandPointLineEnd;

        /// <summary>
        /// Both points start at (0,0) and the path is empty, so Bounds is not derived from the line
        /// until InitBounds or a point setter runs.
        /// </summary>
        public DrawLine(InkPanel p_ipInkPanel, uint p_u32DrawNo, LineArrow p_enumLineArrow, LineType p_enumLineType, int p_nOpacity, int p_nLineColorIndex, LineThickness p_enumLineThickness)
        {
            m_enumDrawType = DrawType.DrawLine;
            m_ipInkPanel = p_ipInkPanel;
            m_u32DrawNo = p_u32DrawNo;

            m_dpDrawProperty = new DrawProperty();
            m_dpDrawProperty.LineArrow = p_enumLineArrow;
            m_dpDrawProperty.LineType = p_enumLineType;
            m_dpDrawProperty.LineThickness = p_enumLineThickness;
            m_dpDrawProperty.LineOpacity = p_nOpacity;
            m_dpDrawProperty.LineColorIndex = p_nLineColorIndex;

            m_ptStartPoint = new PointF();
            m_ptEndPoint = new PointF();

            m_gpGraphicsPath = new GraphicsPath();
        }

        /// <summary>
        /// Clears each handle's Parent before disposing it and nulls the field, so later SetSelect
        /// or MoveOffset calls find no handle.
        /// </summary>
        public override void Dispose()
        {
            if (m_dpDrawProperty != null)
            {
                m_dpDrawProperty.Dispose();
            }
            if (m_bpBandPointLineStart != null)
            {
                m_bpBandPointLineStart.Parent = null;
                m_bpBandPointLineStart.Dispose();
                m_bpBandPointLineStart = null;
            }
            if (m_bpBandPointLineEnd != null)
            {
                m_bpBandPointLineEnd.Parent = null;
                m_bpBandPointLineEnd.Dispose();
                m_bpBandPointLineEnd = null;
            }

            base.Dispose();
        }

        /// <summary>
        /// Sets both points to the same spot, giving a zero-length line there that later EndPoint
        /// assignments stretch from that anchor.
        /// </summary>
        public override void InitBounds(float p_fX, float p_fY)
        {
            StartPoint = new PointF(p_fX, p_fY);
            EndPoint = new PointF(p_fX, p_fY);
        }

        public Color LineColor
        {
            get { return m_dpDrawProperty.LineColor; }
        }
        public int LineColorIndex
        {
            get { return m_dpDrawProperty.LineColorIndex; }
            set { m_dpDrawProperty.LineColorIndex = value; }
        }
        public LineThickness LineThickness
        {
            get { return m_dpDrawProperty.LineThickness; }
            set { m_dpDrawProperty.LineThickness = value; }
        }
        public LineType LineType
        {
            get { return m_dpDrawProperty.LineType; }
            set { m_dpDrawProperty.LineType = value; }
        }
        public LineArrow LineArrow
        {
            get { return m_dpDrawProperty.LineArrow; }
            set { m_dpDrawProperty.LineArrow = value; }
        }
        public int LineAlpha
        {
            get { return m_dpDrawProperty.LineAlpha; }
        }
        public int LineOpacity
        {
            get { return m_dpDrawProperty.LineOpacity; }
            set { m_dpDrawProperty.LineOpacity = value; }
        }

        /// <summary>
        /// Reset comes first so the path holds exactly one segment; without it each call would
        /// append another line, and bounds and hit testing would also cover old positions.
        /// </summary>
        private void SetGraphicsPath()
        {
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddLine(m_ptStartPoint, m_ptEndPoint);
        }

        public PointF StartPoint
        {
            get { return m_ptStartPoint; }
            set
            {
                // Order matters: store the point, rebuild the path, then read bounds from the new
                // path. Example with start (10,10) and end (50,30): Bounds is (10,10,40,20), and
                // the paint bounds, inflated by 20 on each side, are (-10,-10,80,60).
                m_ptStartPoint = value;

                SetGraphicsPath();

                m_rtBounds = m_gpGraphicsPath.GetBounds();

                m_rtPaintBounds = m_gpGraphicsPath.GetBounds();
                m_rtPaintBounds.Inflate(20.0f, 20.0f);
            }
        }

        public PointF EndPoint
        {
            get { return m_ptEndPoint; }
            set
            {
                // Same steps as StartPoint, so Bounds and the paint area stay in step whichever
                // endpoint changes.
                m_ptEndPoint = value;

                SetGraphicsPath();

                m_rtBounds = m_gpGraphicsPath.GetBounds();

                m_rtPaintBounds = m_gpGraphicsPath.GetBounds();
                m_rtPaintBounds.Inflate(20.0f, 20.0f);
            }
        }

        /// <summary>
        /// Acts only when the selection state actually changes, so a repeated SetSelect(true) does
        /// not stack a second pair of handles.
        /// </summary>
        public override void SetSelect(bool p_boolSelected)
        {
            if (m_boolSelect != p_boolSelected)
            {
                m_boolSelect = p_boolSelected;

                if (m_boolSelect)
                {
                    // Each handle gets the opposite endpoint as BasePoint and its own endpoint as
                    // OuterPoint. PointNumber is what both handlers switch on to know which
                    // endpoint moved.
                    m_bpBandPointLineStart = new BandPoint();
                    m_bpBandPointLineStart.Parent = m_ipInkPanel;
                    m_bpBandPointLineStart.BringToFront();
                    m_bpBandPointLineStart.BandLinePointChanging += onBandLinePointChanging;
                    m_bpBandPointLineStart.BandLinePointChanged += onBandLinePointChanged;
                    m_bpBandPointLineStart.BandTarget = this;
                    m_bpBandPointLineStart.BasePoint = m_ptEndPoint;
                    m_bpBandPointLineStart.OuterPoint = m_ptStartPoint;
                    m_bpBandPointLineStart.PointNumber = 1;
                    m_bpBandPointLineEnd = new BandPoint();
                    m_bpBandPointLineEnd.Parent = m_ipInkPanel;
                    m_bpBandPointLineEnd.BringToFront();
                    m_bpBandPointLineEnd.BandLinePointChanging += onBandLinePointChanging;
                    m_bpBandPointLineEnd.BandLinePointChanged += onBandLinePointChanged;
                    m_bpBandPointLineEnd.BandTarget = this;
                    m_bpBandPointLineEnd.BasePoint = m_ptStartPoint;
                    m_bpBandPointLineEnd.OuterPoint = m_ptEndPoint;
                    m_bpBandPointLineEnd.PointNumber = 2;
                }
                else
                {
                    // Same teardown as Dispose: detach, dispose and null each handle.
                    if (m_bpBandPointLineStart != null)
                    {
                        m_bpBandPointLineStart.Parent = null;
                        m_bpBandPointLineStart.Dispose();
                        m_bpBandPointLineStart = null;
                    }
                    if (m_bpBandPointLineEnd != null)
                    {
                        m_bpBandPointLineEnd.Parent = null;
                        m_bpBandPointLineEnd.Dispose();
                        m_bpBandPointLineEnd = null;
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the offset to both handles only; the line's own points are not changed here,
        /// and nothing happens while the line is unselected.
        /// </summary>
        public override void MoveOffset(float p_fX, float p_fY)
        {
            if (m_bpBandPointLineStart != null && m_bpBandPointLineEnd != null)
            {
                m_bpBandPointLineStart.MoveOffset(p_fX, p_fY);
                m_bpBandPointLineEnd.MoveOffset(p_fX, p_fY);
            }
        }

        /// <summary>
        /// Ignores the action type and feeds the point to the end handle; m_boolCreating stays set
        /// until onBandLinePointChanged clears it. Does nothing unless the line is selected.
        /// </summary>
        public override void DirectPassToBand(MouseActionType p_enumMouseActionType, Point p_ptPoint)
        {
            if (m_bpBandPointLineEnd != null)
            {
                m_bpBandPointLineEnd.DirectReceiveFromDraw(p_ptPoint);
                m_boolCreating = true;
            }
        }

        /// <summary>
        /// Reports the full proposed line as x1,y1,x2,y2 before the field changes, substituting the
        /// dragged point and taking the other from the current field. Example: start (0,0), end
        /// (10,10), handle 2 dragged to (20,5) reports (0,0,20,5), then EndPoint becomes (20,5).
        /// </summary>
        private void onBandLinePointChanging(int p_nPointNumber, float p_fX, float p_fY)
        {
            if (DrawLinePointChanging != null)
            {
                if (p_nPointNumber == 1)
                {
                    DrawLinePointChanging(this, p_fX, p_fY, m_ptEndPoint.X, m_ptEndPoint.Y);
                }
                else if (p_nPointNumber == 2)
                {
                    DrawLinePointChanging(this, m_ptStartPoint.X, m_ptStartPoint.Y, p_fX, p_fY);
                }
            }

            // Any point number other than 1 or 2 leaves the line unchanged.
            if (p_nPointNumber == 1)
                StartPoint = new PointF(p_fX, p_fY);
            else if (p_nPointNumber == 2)
                EndPoint = new PointF(p_fX, p_fY);
        }

        /// <summary>
        /// Same reporting and update as the changing handler, and it also ends the creation phase
        /// started by DirectPassToBand.
        /// </summary>
        private void onBandLinePointChanged(int p_nPointNumber, float p_fX, float p_fY)
        {
            if (DrawLinePointChanged != null)
            {
                if (p_nPointNumber == 1)
                {
                    DrawLinePointChanged(this, p_fX, p_fY, m_ptEndPoint.X, m_ptEndPoint.Y);
                }
                else if (p_nPointNumber == 2)
                {
                    DrawLinePointChanged(this, m_ptStartPoint.X, m_ptStartPoint.Y, p_fX, p_fY);
                }
            }

            if (m_boolCreating)
            {
                m_boolCreating = false;
            }

            if (p_nPointNumber == 1)
                StartPoint = new PointF(p_fX, p_fY);
            else if (p_nPointNumber == 2)
                EndPoint = new PointF(p_fX, p_fY);
        }

        /// <summary>
        /// Deselecting removes and disposes both handles.
        /// </summary>
        private void onBandBoundsOut()
        {
            SetSelect(false);
        }

        public override RectangleF Bounds
        {
            get
            {
                return m_rtBounds;
            }
        }

        /// <summary>
        /// Builds a pen from the current style for each paint and disposes it afterwards.
        /// </summary>
        public override void Draw(Graphics p_gGraphics)
        {
            Pen penLinePen = m_dpDrawProperty.GetNewLinePen();
            p_gGraphics.DrawPath(penLinePen, m_gpGraphicsPath);
            penLinePen.Dispose();
            penLinePen = null;
        }

        /// <summary>
        /// Tests against the stroked outline using the same pen as Draw, so the clickable area
        /// matches the drawn stroke width rather than the zero-width segment.
        /// </summary>
        public override bool HitTest(PointF p_ptPoint)
        {
            Pen penLinePen = m_dpDrawProperty.GetNewLinePen();
            bool boolResult = m_gpGraphicsPath.IsOutlineVisible(p_ptPoint, penLinePen);
            penLinePen.Dispose();
            penLinePen = null;

            if (boolResult)
                return true;

            return false;
        }
    }
}
