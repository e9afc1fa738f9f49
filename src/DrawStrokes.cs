using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace ixtalio
{
    /// <summary>
    /// A group of pen strokes. Each stroke is a list of points in ink panel pixels; the group's
    /// bounds grow with the points, and assigning Bounds moves or scales every point.
    /// </summary>
    public class DrawStrokes : DrawParent
    {
        public override event eventDrawStrokesStrokeStart DrawStrokesStrokeStart;
        public override event eventDrawStrokesStrokePoint DrawStrokesStrokePoint;
        public override event eventDrawStrokesStrokeEnd DrawStrokesStrokeEnd;

        protected DrawProperty m_dpDrawProperty;
        protected ArrayList m_alStrokes;            // 완성된 획들 (List<PointF>)
        protected List<PointF> m_listCurrentStroke; // 그리는 중인 획
        protected bool m_boolHasPoint;

        /// <summary>
        /// p_alStrokes holds finished strokes to start from; null starts an empty group.
        /// </summary>
        public DrawStrokes(InkPanel p_ipInkPanel, uint p_u32DrawNo, ArrayList p_alStrokes, int p_nOpacity, int p_nColorIndex, LineThickness p_enumThickness)
        {
            m_enumDrawType = DrawType.DrawStrokes;
            m_ipInkPanel = p_ipInkPanel;
            m_u32DrawNo = p_u32DrawNo;

            m_dpDrawProperty = new DrawProperty();
            m_dpDrawProperty.PenOpacity = p_nOpacity;
            m_dpDrawProperty.PenColorIndex = p_nColorIndex;
            m_dpDrawProperty.PenThickness = p_enumThickness;

            m_alStrokes = new ArrayList();
            if (p_alStrokes != null)
            {
                foreach (List<PointF> listStroke in p_alStrokes)
                {
                    m_alStrokes.Add(listStroke);
                    foreach (PointF ptPoint in listStroke)
                    {
                        GrowBounds(ptPoint);
                    }
                }
            }
        }

        public override void Dispose()
        {
            if (m_dpDrawProperty != null)
            {
                m_dpDrawProperty.Dispose();
            }
            base.Dispose();
        }

        public int StrokeColorIndex
        {
            get { return m_dpDrawProperty.PenColorIndex; }
            set { m_dpDrawProperty.PenColorIndex = value; }
        }
        public LineThickness StrokeThickness
        {
            get { return m_dpDrawProperty.PenThickness; }
            set { m_dpDrawProperty.PenThickness = value; }
        }
        public int StrokeOpacity
        {
            get { return m_dpDrawProperty.PenOpacity; }
            set { m_dpDrawProperty.PenOpacity = value; }
        }

        /// <summary>
        /// 새로운 획을 시작한다. Points added until AddNewStroke belong to this stroke.
        /// </summary>
        public void PrepareStroke()
        {
            m_listCurrentStroke = new List<PointF>();

            if (DrawStrokesStrokeStart != null)
            {
                DrawStrokesStrokeStart(this);
            }
        }

        public void AddNewPoint(PointF p_ptPoint)
        {
            m_listCurrentStroke.Add(p_ptPoint);
            GrowBounds(p_ptPoint);

            if (DrawStrokesStrokePoint != null)
            {
                DrawStrokesStrokePoint(this, p_ptPoint.X, p_ptPoint.Y);
            }
        }

        /// <summary>
        /// Adds the point and draws the segment from the previous point at once, so a replayed
        /// stroke grows on screen without a full repaint.
        /// </summary>
        public void AddNewPoint(Graphics p_gGraphics, PointF p_ptPoint)
        {
            int nCount = m_listCurrentStroke.Count;
            PointF ptPrevPoint = (nCount > 0) ? m_listCurrentStroke[nCount - 1] : p_ptPoint;

            AddNewPoint(p_ptPoint);

            Pen penPen = m_dpDrawProperty.GetNewPenPen();
            p_gGraphics.DrawLine(penPen, ptPrevPoint, p_ptPoint);
            penPen.Dispose();
        }

        /// <summary>
        /// 그리던 획을 획 그룹에 추가한다.
        /// </summary>
        public void AddNewStroke()
        {
            m_alStrokes.Add(m_listCurrentStroke);
            m_listCurrentStroke = null;

            if (DrawStrokesStrokeEnd != null)
            {
                DrawStrokesStrokeEnd(this);
            }
        }

        /// <summary>
        /// The first point gives a zero sized box; later points widen it.
        /// </summary>
        private void GrowBounds(PointF p_ptPoint)
        {
            RectangleF rtPoint = new RectangleF(p_ptPoint.X, p_ptPoint.Y, 0, 0);
            if (m_boolHasPoint)
            {
                rtPoint = RectangleF.Union(m_rtBounds, rtPoint);
            }
            m_boolHasPoint = true;
            base.Bounds = rtPoint;
        }

        /// <summary>
        /// Setting the bounds maps every point from the old bounds to the new ones; a resize also
        /// stretches the pen width by the smaller scale. A side of zero length only moves.
        /// </summary>
        public override RectangleF Bounds
        {
            get { return m_rtBounds; }
            set
            {
                if (m_boolHasPoint)
                {
                    float fScaleX = (m_rtBounds.Width != 0) ? value.Width / m_rtBounds.Width : 1;
                    float fScaleY = (m_rtBounds.Height != 0) ? value.Height / m_rtBounds.Height : 1;

                    ArrayList alAllStrokes = new ArrayList(m_alStrokes);
                    if (m_listCurrentStroke != null)
                    {
                        alAllStrokes.Add(m_listCurrentStroke);
                    }
                    foreach (List<PointF> listStroke in alAllStrokes)
                    {
                        for (int i = 0; i < listStroke.Count; i++)
                        {
                            listStroke[i] = new PointF(value.X + (listStroke[i].X - m_rtBounds.X) * fScaleX,
                                                       value.Y + (listStroke[i].Y - m_rtBounds.Y) * fScaleY);
                        }
                    }

                    if (fScaleX != 1 || fScaleY != 1)
                    {
                        m_dpDrawProperty.SetPenWidth(m_dpDrawProperty.PenWidth * Math.Min(fScaleX, fScaleY));
                    }
                }
                base.Bounds = value;
            }
        }

        /// <summary>
        /// Each stroke is drawn as a Bezier run through its points, padded by GetBezierablePoints
        /// so that any point count can be drawn.
        /// </summary>
        public override void Draw(Graphics p_gGraphics)
        {
            Pen penPen = m_dpDrawProperty.GetNewPenPen();

            foreach (List<PointF> listStroke in m_alStrokes)
            {
                DrawStroke(p_gGraphics, penPen, listStroke);
            }
            if (m_listCurrentStroke != null)
            {
                DrawStroke(p_gGraphics, penPen, m_listCurrentStroke);
            }

            penPen.Dispose();
            penPen = null;
        }

        private void DrawStroke(Graphics p_gGraphics, Pen p_penPen, List<PointF> p_listStroke)
        {
            PointF[] arrayPoints = ViewUtil.GetBezierablePoints(p_listStroke.ToArray());
            if (arrayPoints != null)
            {
                p_gGraphics.DrawBeziers(p_penPen, arrayPoints);
            }
        }
    }
}
