/*
 * Provides a small draggable round handle that marks one end point of a band line on a drawing
 * object. Setting OuterPoint moves the control so an 11-pixel square, in its parent's coordinates,
 * is centered on that point, and the handle ellipse is drawn in the top-left of the client area. A
 * drag starts with OnMouseDown or DirectReceiveFromDraw, which both record the start position and
 * the current outer point and capture the mouse. Each left-button move raises
 * BandLinePointChanging, and the release raises BandLinePointChanged and only then moves the
 * control to the new point.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ixtalio
{
    public class BandPoint : TransparentControl 
    {
        /// <summary>
        /// Side of the handle box in pixels; Bounds reach half of it on each side of the outer
        /// point.
        /// </summary>
        protected const int BIGBOXSIZE = 10;
        protected const int HALFBIGBOXSIZE = BIGBOXSIZE / 2;

        // Declare a delegate to return the OuterPoint of BandPoint.
        public delegate void eventBandLinePointChanging(int p_nPointNumber, float p_fX, float p_fY);
        public delegate void eventBandLinePointChanged(int p_nPointNumber, float p_fX, float p_fY);

        /// <summary>
        /// Both events pass the point number and the new outer point; the drag paths pass values
        /// already rounded to whole pixels, while MoveOffset passes them unrounded.
        /// </summary>
        public event eventBandLinePointChanging BandLinePointChanging;
        public event eventBandLinePointChanged BandLinePointChanged;


        protected DrawParent m_dpBandTarget;

        protected int m_nPointNumber;
        protected PointF m_ptBasePoint = new PointF();
        /// <summary>
        /// Outer end point in the parent's coordinates; Bounds are derived from it whenever it is
        /// set through OuterPoint.
        /// </summary>
        protected PointF m_ptOuterPoint = new PointF();
        protected RectangleF m_rtHandleBox = new RectangleF();
        protected Pen m_penHandleBoxBorder = new Pen(Color.DarkCyan, 1);
        protected SolidBrush m_brushHandleBoxFace = new SolidBrush(Color.LightCyan);

        // Information about a mouse-edit operation in progress.
        protected Point m_ptMouseActionStartPosition;
        /// <summary>
        /// Outer point at the start of a drag; each move adds the total cursor offset to this saved
        /// value rather than to the current point, so offsets don't pile up.
        /// </summary>
        protected PointF m_ptSaveOuterPoint;


        public BandPoint()
        {
            Cursor = Cursors.Hand;
        }

        ~BandPoint()
        {

        }

        public int PointNumber
        {
            set { m_nPointNumber = value; }
            get { return m_nPointNumber; }
        }

        public PointF BasePoint 
        { 
            set { m_ptBasePoint = value; }
            get { return m_ptBasePoint; }
        }

        public DrawParent BandTarget 
        { 
            set { m_dpBandTarget = value; }
            get { return m_dpBandTarget; }
        }

        /// <summary>
        /// Shifts the point through the OuterPoint setter so Bounds follow at once, then reports
        /// the result; outer (100, 50) moved by (3, -2) reports (103, 48).
        /// </summary>
        public void MoveOffset(float p_fX, float p_fY)
        {
            PointF pfOuter = m_ptOuterPoint;
            pfOuter.X += p_fX;
            pfOuter.Y += p_fY;

            OuterPoint = pfOuter;

            if (BandLinePointChanged != null)
            {
                BandLinePointChanged(m_nPointNumber, m_ptOuterPoint.X, m_ptOuterPoint.Y);
            }
        }

        /// <summary>
        /// Point Of band line connect to other drawobject
        /// </summary>
        public PointF OuterPoint
        {
            get { return m_ptOuterPoint; }
            set
            {
                m_ptOuterPoint = value;
                CalculateAreaByOuterTarget();
                ResetHandleBoxes();
            }
        }

        #region - Local Read Function -

        /// <summary>
        /// Called by OuterPoint to calculate Bounds in the BandPoint owner's coordinate system.
        /// </summary>
        private void CalculateAreaByOuterTarget()
        {
            // An outer point of (100, 50) gives corners (95, 45) and (105, 55), so Bounds become
            // 95, 45 with width and height 11, the extra pixel taking in both corners.
            PointF ptLeftTop = m_ptOuterPoint;
            PointF ptRightBottom = m_ptOuterPoint;

            ptLeftTop.X -= HALFBIGBOXSIZE;
            ptLeftTop.Y -= HALFBIGBOXSIZE;
            ptRightBottom.X += HALFBIGBOXSIZE;
            ptRightBottom.Y += HALFBIGBOXSIZE;

            Bounds = new Rectangle (
                ValueUtil.RoundToInt(ptLeftTop.X),
                ValueUtil.RoundToInt(ptLeftTop.Y),
                ValueUtil.RoundToInt(ptRightBottom.X - ptLeftTop.X + 1),
                ValueUtil.RoundToInt(ptRightBottom.Y - ptLeftTop.Y + 1));
        }

        /// <summary>
        /// The handle box is in client coordinates and always starts at 0, 0, so the ellipse fills
        /// the top-left 10 by 10 of the 11-pixel control.
        /// </summary>
        private void ResetHandleBoxes()
        {
            m_rtHandleBox.X = 0;
            m_rtHandleBox.Y = 0;
            m_rtHandleBox.Width = BIGBOXSIZE;
            m_rtHandleBox.Height = BIGBOXSIZE;
        }
        #endregion

        #region - Local Paint Function -
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics gLine = e.Graphics;
            gLine.SmoothingMode = SmoothingMode.AntiAlias ;
            gLine.FillEllipse(m_brushHandleBoxFace, m_rtHandleBox);
            gLine.DrawEllipse(m_penHandleBoxBorder, m_rtHandleBox);
        }
        #endregion

        #region - Local Mouse Function -

        void DoMouseAction(bool p_boolCompleted, bool p_boolShiftKeyPressed, Point p_ptCursor)
        {

            // Calculate the offset from where the mouse button was clicked.
            SizeF size;
            size = new SizeF();
            // Bounds do not change during the drag, so the start position and each cursor position
            // are in one client frame.
            size.Width = p_ptCursor.X - m_ptMouseActionStartPosition.X;
            size.Height = p_ptCursor.Y - m_ptMouseActionStartPosition.Y;

            // Assigned to the field rather than through OuterPoint, so the control stays put while
            // dragging; moving it would shift the client frame under the cursor and skew the next
            // offset. Start (3, 2), cursor (13, 7) and saved point (100, 50) give (110, 55).
            m_ptOuterPoint = m_ptSaveOuterPoint + size;

            if (!p_boolCompleted)
            {
                if (BandLinePointChanging != null)
                {
                    BandLinePointChanging(
                        m_nPointNumber,
                        ValueUtil.RoundToInt(m_ptOuterPoint.X),
                        ValueUtil.RoundToInt(m_ptOuterPoint.Y)
                        );
                }
            }
            else
            {
                if (BandLinePointChanged != null)
                {
                    BandLinePointChanged(
                        m_nPointNumber,
                        ValueUtil.RoundToInt(m_ptOuterPoint.X),
                        ValueUtil.RoundToInt(m_ptOuterPoint.Y)
                        );
                }
            }
        }

        /// <summary>
        /// Starts a drag from a point in the parent's coordinates; subtracting the Bounds origin
        /// turns it into the client position later mouse moves report. (98, 47) with Bounds at (95,
        /// 45) becomes (3, 2).
        /// </summary>
        public void DirectReceiveFromDraw(Point p_ptPoint)
        {
            Point ptPoint = p_ptPoint;

            ptPoint.X = ptPoint.X - Bounds.X;
            ptPoint.Y = ptPoint.Y - Bounds.Y;

            m_ptMouseActionStartPosition = ptPoint;
            m_ptSaveOuterPoint = m_ptOuterPoint;

            // Capture keeps routing the moves and the release to
            // this control.
            Capture = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            m_ptMouseActionStartPosition = e.Location;
            m_ptSaveOuterPoint = m_ptOuterPoint;

            Capture = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            bool boolShiftKeyDown = false;
            if ((Form.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                boolShiftKeyDown = true;
            }

            // Only left-button moves drag the point; moves with no button held are ignored.
            if (e.Button == MouseButtons.Left)
            {
                DoMouseAction(false, boolShiftKeyDown, e.Location);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            bool boolShiftKeyDown = false;
            if ((Form.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                boolShiftKeyDown = true;
            }

            if (e.Button == MouseButtons.Left)
            {
                DoMouseAction(true, boolShiftKeyDown, e.Location);
                // The control is moved to the final point only after BandLinePointChanged has been
                // raised.
                CalculateAreaByOuterTarget();
                ResetHandleBoxes();
                Visible = true;
            }

            // Capture is released for any button, ending the drag begun by OnMouseDown or
            // DirectReceiveFromDraw.
            Capture = false;
        }
        #endregion
    }
}
