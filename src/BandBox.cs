/*
 * Draws a dashed selection band with eight handle boxes around a DrawParent target and lets the
 * user move or resize it by dragging. Setting BandTarget copies the target's bounds into
 * m_rtOuterTargetRect. CalculateAreaByOuterTarget then sizes this control to surround those bounds
 * with a margin, and ResetHandleBoxes places the handles in local coordinates; every later change
 * repeats those two calls in that order before repainting. A press, from OnMouseDown or
 * DirectReceiveFromDraw, records the action, the start point and a snapshot of the bounds, then
 * captures the mouse. Each left-button move and the final release run DoMouseAction, which
 * computes new bounds and reports them only through the events, since nothing here writes back to
 * the target object.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ixtalio
{
    public class BandBox : TransparentControl
    {
        /// <summary>
        /// Side length of the four corner handles; half of it (4) is also how far the dashed band
        /// sits inside the control's edge, so the band runs through the centres of the corner
        /// handles.
        /// </summary>
        protected const int BIGBOXSIZE = 8;
        /// <summary>
        /// Side length of the four edge-centre handles, which are centred on the dashed band lines.
        /// </summary>
        protected const int SMALLBOXSIZE = 6;
        protected const int HALFBIGBOXSIZE = BIGBOXSIZE / 2;
        protected const int HALFSMALLBOXSIZE = SMALLBOXSIZE / 2;
        /// <summary>
        /// Extra gap between the target and the band, added to HALFBIGBOXSIZE to give the 10-pixel
        /// margin used in CalculateAreaByOuterTarget.
        /// </summary>
        protected const int SPACESIZE = 6;
        /// <summary>
        /// Smallest width or height the Size* helpers allow while resizing; a drag past that point
        /// clamps the edge instead of letting the rectangle flip.
        /// </summary>
        public const int BANDMINSIZE = 20;

        // 이벤트 정의...
        public event eventBandBoundsChanging BandBoundsChanging;
        /// <summary>
        /// Raised on every mouse move during a drag, including plain moves, with the target's new
        /// bounds in the parent's coordinates.
        /// </summary>
        public delegate void eventBandBoundsChanging(float p_fX, float p_fY, float p_fWidth, float p_fHeight);

        public event eventBandBoundsChanged BandBoundsChanged;
        /// <summary>
        /// Raised once on mouse release after a resize drag; a move drag raises BandMove instead.
        /// </summary>
        public delegate void eventBandBoundsChanged(float p_fX, float p_fY, float p_fWidth, float p_fHeight);

        public event eventBandBoundsOut BandBoundsOut;
        /// <summary>
        /// Raised when a press lands inside this control but on no handle and outside the inner
        /// target, for example in the margin between band and target.
        /// </summary>
        public delegate void eventBandBoundsOut();

        public event eventBandMove BandMove;
        /// <summary>
        /// Raised with the new top-left corner when a move drag ends and after each MoveOffset
        /// call.
        /// </summary>
        public delegate void eventBandMove(float p_fX, float p_fY);

        // 멤버 변수들..
        protected bool m_boolResizable = true;
        /// <summary>
        /// Handle or move mode chosen at mouse-down; None means no drag is in progress, so mouse
        /// moves only update the cursor shape.
        /// </summary>
        protected MouseActionType m_enumMouseAction;
        /// <summary>
        /// Press point in this control's local coordinates; DoMouseAction measures its drag offset
        /// from here.
        /// </summary>
        protected Point m_ptMouseActionStartPosition;
        /// <summary>
        /// Target bounds in the parent's coordinates; the source from which every other rectangle
        /// below is recomputed.
        /// </summary>
        protected RectangleF m_rtOuterTargetRect = new RectangleF(0, 0, 1, 1);
        /// <summary>
        /// Target bounds in this control's local coordinates, always at (10,10); a press inside it
        /// starts a move.
        /// </summary>
        protected RectangleF m_rtInnerTargetRect = new RectangleF(0, 0, 1, 1);
        /// <summary>
        /// Target bounds grown by 10 on each side, still in parent coordinates; its position and
        /// size become the control's Bounds.
        /// </summary>
        protected RectangleF m_rtOuterAreaRect = new RectangleF(0, 0, 1, 1);
        protected RectangleF m_rtInnerAreaRect = new RectangleF(0, 0, 1, 1);
        /// <summary>
        /// The dashed band: the local area shrunk by 4 on each side. Example: a 100x60 area gives a
        /// band at (4,4) of 92x52.
        /// </summary>
        protected RectangleF m_rtInnerBandRect = new RectangleF(0, 0, 1, 1);
        protected RectangleF m_rtLeftTopBox = new RectangleF(0, 0, 1, 1);
        protected RectangleF m_rtRightTopBox = new RectangleF(0, 0, 1, 1);
        protected RectangleF m_rtLeftBottomBox = new RectangleF(0, 0, 1, 1);
        protected RectangleF m_rtRightBottomBox = new RectangleF(0, 0, 1, 1);
        protected RectangleF m_rtLeftCenterBox = new RectangleF(0, 0, 1, 1);
        protected RectangleF m_rtTopCenterBox = new RectangleF(0, 0, 1, 1);
        protected RectangleF m_rtRightCenterBox = new RectangleF(0, 0, 1, 1);
        protected RectangleF m_rtBottomCenterBox = new RectangleF(0, 0, 1, 1);

        /// <summary>
        /// Object whose bounds the band tracks; it can be null, in which case the band keeps its
        /// previous rectangles.
        /// </summary>
        protected DrawParent m_dpDrawTarget;

        /// <summary>
        /// Snapshot of the target bounds taken at mouse-down; SizeRight, SizeBottom and the
        /// aspect-ratio helpers work from it rather than from the bounds already changed mid-drag.
        /// </summary>
        protected RectangleF m_rtSaveOuterTargetRect;
        protected RectangleF m_rtSaveInnerTargetRect;

        // 펜들..
        protected Pen m_penHandleBoxBorder = new Pen(Color.DarkCyan, 1.0f);
        protected Pen m_penBandBoxBorder = new Pen(Color.Black, 1.0f);
        // 브러시들..
        protected SolidBrush m_brushHandleBoxFace = new SolidBrush(Color.LightCyan);

        // 생성자 및 소멸자..
        public BandBox()
        {
            // 서식 초기화..
            this.m_enumMouseAction = MouseActionType.None;

            // 밴드박스 테두리 도트 설정..
            // 벽박스 보더 대쉬 패턴 설정...
            m_penBandBoxBorder.DashPattern = new float[] { 4.0f, 4.0f };
        }

        /// <summary>
        /// The finalizer releases the GDI pens and brush created with the instance.
        /// </summary>
        ~BandBox()
        {
            m_penBandBoxBorder.Dispose();
            m_penHandleBoxBorder.Dispose();
            m_brushHandleBoxFace.Dispose();
        }

        // 속성들..
        public bool Resizable
        {
            get
            {
                return m_boolResizable;
            }
            set
            {
                m_boolResizable = value;
            }
        }

        /// <summary>
        /// Assigning a non-null target copies its Bounds, rebuilds the control bounds and handles,
        /// and repaints both the parent and the band.
        /// </summary>
        public DrawParent BandTarget
        {
            get
            {
                return m_dpDrawTarget;
            }
            set
            {
                m_dpDrawTarget = value;

                if (m_dpDrawTarget != null)
                {
                    m_rtOuterTargetRect = m_dpDrawTarget.Bounds;
                    CalculateAreaByOuterTarget();
                    ResetHandleBoxes();

                    if (this.Parent != null)
                    {
                        this.Parent.Invalidate();
                        this.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// 밴드 영역과 내부 영역을 계산한다
        /// </summary>
        private void CalculateAreaByOuterTarget()
        {
            // 밴드 영역 구하기..
            m_rtOuterAreaRect = m_rtOuterTargetRect;
            // 4 + 6 = 10. Example: a target at (100,50) of size 80x40 gives an outer area at
            // (90,40) of 100x60.
            int nSize = HALFBIGBOXSIZE + SPACESIZE;
            m_rtOuterAreaRect.Inflate(nSize, nSize);

            // The target sits 10 pixels into the control, so its local position does not change as
            // the target moves.
            m_rtInnerTargetRect.X = nSize;
            m_rtInnerTargetRect.Y = nSize;
            m_rtInnerTargetRect.Width = m_rtOuterTargetRect.Width;
            m_rtInnerTargetRect.Height = m_rtOuterTargetRect.Height;

            RectangleF rtInflateRect = m_rtOuterAreaRect;
            // The two extra pixels keep the right and bottom lines of the handle borders, drawn at
            // x + width and y + height, inside the control. With the example above the control
            // bounds become (90,40) of 102x62.
            rtInflateRect.Width += 2;
            rtInflateRect.Height += 2;
            this.Bounds = ViewUtil.NormalizeRectangle(rtInflateRect);

            // 내부 영역을 구하기..
            m_rtInnerAreaRect.X = 0;
            // The local area starts at the control's origin and shares the outer area's size; the
            // band and the handles are laid out inside it.
            m_rtInnerAreaRect.Y = 0;
            m_rtInnerAreaRect.Width = m_rtOuterAreaRect.Width;
            m_rtInnerAreaRect.Height = m_rtOuterAreaRect.Height;
            m_rtInnerBandRect = m_rtInnerAreaRect;
            m_rtInnerBandRect.Inflate(-HALFBIGBOXSIZE, -HALFBIGBOXSIZE);
        }

        /// <summary>
        /// Lays out the eight handle rectangles in local coordinates from m_rtOuterAreaRect and
        /// m_rtInnerBandRect, so it must run after CalculateAreaByOuterTarget.
        /// </summary>
        private void ResetHandleBoxes()
        {
            // 좌측 상단 꼬지점 영역.
            m_rtLeftTopBox.X = 0;
            m_rtLeftTopBox.Y = 0;
            m_rtLeftTopBox.Width = BIGBOXSIZE;
            m_rtLeftTopBox.Height = BIGBOXSIZE;

            // 우측 상단 꼬지점 영역..
            m_rtRightTopBox.X = m_rtOuterAreaRect.Width - BIGBOXSIZE;
            m_rtRightTopBox.Y = 0;
            m_rtRightTopBox.Width = BIGBOXSIZE;
            m_rtRightTopBox.Height = BIGBOXSIZE;

            // 좌측 하단 꼬지점 영역
            m_rtLeftBottomBox.X = 0;
            m_rtLeftBottomBox.Y = m_rtOuterAreaRect.Height - BIGBOXSIZE;
            m_rtLeftBottomBox.Width = BIGBOXSIZE;
            m_rtLeftBottomBox.Height = BIGBOXSIZE;

            // 우측 하단 꼬지점 영역
            m_rtRightBottomBox.X = m_rtOuterAreaRect.Width - BIGBOXSIZE;
            m_rtRightBottomBox.Y = m_rtOuterAreaRect.Height - BIGBOXSIZE;
            m_rtRightBottomBox.Width = BIGBOXSIZE;
            m_rtRightBottomBox.Height = BIGBOXSIZE;

            // 중심 위치.
            float fHalfHeight = m_rtOuterAreaRect.Height / 2f;
            float fHalfWidth = m_rtOuterAreaRect.Width / 2f;

            // 좌측 중앙 꼬지점 영역..
            m_rtLeftCenterBox.X = m_rtInnerBandRect.Left - HALFSMALLBOXSIZE;
            m_rtLeftCenterBox.Y = fHalfHeight - HALFSMALLBOXSIZE;
            m_rtLeftCenterBox.Width = SMALLBOXSIZE;
            m_rtLeftCenterBox.Height = SMALLBOXSIZE;

            // 상단 중앙 꼬지점 영역..
            m_rtTopCenterBox.X = fHalfWidth - HALFSMALLBOXSIZE;
            m_rtTopCenterBox.Y = m_rtInnerBandRect.Top - HALFSMALLBOXSIZE;
            m_rtTopCenterBox.Width = SMALLBOXSIZE;
            m_rtTopCenterBox.Height = SMALLBOXSIZE;

            // 우측 중앙 꼬지점 영역..
            m_rtRightCenterBox.X = m_rtInnerBandRect.Right - HALFSMALLBOXSIZE;
            m_rtRightCenterBox.Y = fHalfHeight - HALFSMALLBOXSIZE;
            m_rtRightCenterBox.Width = SMALLBOXSIZE;
            m_rtRightCenterBox.Height = SMALLBOXSIZE;

            // 하단 중앙 꼬지점 영역..
            m_rtBottomCenterBox.X = fHalfWidth - HALFSMALLBOXSIZE;
            m_rtBottomCenterBox.Y = m_rtInnerBandRect.Bottom - HALFSMALLBOXSIZE;
            m_rtBottomCenterBox.Width = SMALLBOXSIZE;
            m_rtBottomCenterBox.Height = SMALLBOXSIZE;
        }

        /// <summary>
        /// Paints the dashed band first, then fills all eight handles, then outlines them, so the
        /// handle faces hide the dashes under them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // 0. 밴드 박스 테두리 그리기..
            g.DrawRectangle(m_penBandBoxBorder, m_rtInnerBandRect.X, m_rtInnerBandRect.Y, m_rtInnerBandRect.Width, m_rtInnerBandRect.Height);

            // 1. 배경색 채우기...
            g.FillRectangle(m_brushHandleBoxFace, m_rtLeftCenterBox);
            g.FillRectangle(m_brushHandleBoxFace, m_rtTopCenterBox);
            g.FillRectangle(m_brushHandleBoxFace, m_rtRightCenterBox);
            g.FillRectangle(m_brushHandleBoxFace, m_rtBottomCenterBox);
            g.FillRectangle(m_brushHandleBoxFace, m_rtLeftTopBox);
            g.FillRectangle(m_brushHandleBoxFace, m_rtRightTopBox);
            g.FillRectangle(m_brushHandleBoxFace, m_rtRightBottomBox);
            g.FillRectangle(m_brushHandleBoxFace, m_rtLeftBottomBox);

            // 2. 테두리 표시..
            g.DrawRectangle(m_penHandleBoxBorder, m_rtLeftCenterBox.X, m_rtLeftCenterBox.Y, m_rtLeftCenterBox.Width, m_rtLeftCenterBox.Height);
            g.DrawRectangle(m_penHandleBoxBorder, m_rtTopCenterBox.X, m_rtTopCenterBox.Y, m_rtTopCenterBox.Width, m_rtTopCenterBox.Height);
            g.DrawRectangle(m_penHandleBoxBorder, m_rtRightCenterBox.X, m_rtRightCenterBox.Y, m_rtRightCenterBox.Width, m_rtRightCenterBox.Height);
            g.DrawRectangle(m_penHandleBoxBorder, m_rtBottomCenterBox.X, m_rtBottomCenterBox.Y, m_rtBottomCenterBox.Width, m_rtBottomCenterBox.Height);
            g.DrawRectangle(m_penHandleBoxBorder, m_rtLeftTopBox.X, m_rtLeftTopBox.Y, m_rtLeftTopBox.Width, m_rtLeftTopBox.Height);
            g.DrawRectangle(m_penHandleBoxBorder, m_rtRightTopBox.X, m_rtRightTopBox.Y, m_rtRightTopBox.Width, m_rtRightTopBox.Height);
            g.DrawRectangle(m_penHandleBoxBorder, m_rtRightBottomBox.X, m_rtRightBottomBox.Y, m_rtRightBottomBox.Width, m_rtRightBottomBox.Height);
            g.DrawRectangle(m_penHandleBoxBorder, m_rtLeftBottomBox.X, m_rtLeftBottomBox.Y, m_rtLeftBottomBox.Width, m_rtLeftBottomBox.Height);
        }

        /// <summary>
        /// 마우스 커서 값에 대한 밴드 핸들 종류를 리턴한다.
        /// </summary>
        /// <param name="p_ptCursor">마우스 커서 포지션</param>
        /// <returns>밴드 핸들 종류(방향) 정보</returns>
        private MouseActionType GetMouseActionTypeByCursorPostion(Point p_ptCursor)
        {
            // Corners are tested before edges and edges before the move area, so a point where
            // boxes overlap on a very small band resolves to the corner.
            if (this.m_rtLeftTopBox.Contains(p_ptCursor))
                return MouseActionType.SizeLeftTop;
            if (this.m_rtRightBottomBox.Contains(p_ptCursor))
                return MouseActionType.SizeRightBottom;
            if (this.m_rtRightTopBox.Contains(p_ptCursor))
                return MouseActionType.SizeRightTop;
            if (this.m_rtLeftBottomBox.Contains(p_ptCursor))
                return MouseActionType.SizeLeftBottom;
            if (this.m_rtLeftCenterBox.Contains(p_ptCursor))
                return MouseActionType.SizeLeft;
            if (this.m_rtRightCenterBox.Contains(p_ptCursor))
                return MouseActionType.SizeRight;
            if (this.m_rtTopCenterBox.Contains(p_ptCursor))
                return MouseActionType.SizeTop;
            if (this.m_rtBottomCenterBox.Contains(p_ptCursor))
                return MouseActionType.SizeBottom;
            // Only the inner target counts as the move area; the margin between it and the band
            // returns None.
            if (this.m_rtInnerTargetRect.Contains(p_ptCursor))
                return MouseActionType.Move;

            return MouseActionType.None;
        }

        /// <summary>
        /// 마우스 커서 값에 따른 포지션 커서를 설정한다.
        /// </summary>
        /// <param name="p_ptCursor">마우스 커서 포지션</param>
        private void SetPositionCursor(Point p_ptCursor)
        {
            // Maps the hit-tested handle to a matching resize arrow, a four-way arrow over the
            // target, or the default cursor elsewhere.
            MouseActionType eCorner = GetMouseActionTypeByCursorPostion(p_ptCursor);

            if (eCorner == MouseActionType.SizeLeftTop || eCorner == MouseActionType.SizeRightBottom)
                this.Cursor = Cursors.SizeNWSE;
            else if (eCorner == MouseActionType.SizeRightTop || eCorner == MouseActionType.SizeLeftBottom)
                this.Cursor = Cursors.SizeNESW;
            else if (eCorner == MouseActionType.SizeLeft || eCorner == MouseActionType.SizeRight)
                this.Cursor = Cursors.SizeWE;
            else if (eCorner == MouseActionType.SizeTop || eCorner == MouseActionType.SizeBottom)
                this.Cursor = Cursors.SizeNS;
            else if (eCorner == MouseActionType.Move)
                Cursor = Cursors.SizeAll;
            else
                Cursor = Cursors.Default;
        }

        /// <summary>
        /// Rect의 영역을 기존의 비율과 같댜로 만들어준다
        /// Rect의 우측 하단을 기준.
        /// (오히려 비율 계산이 부족해져서 벽체의 가로 세로 변경이력이
        ///  발생할 수 있음은 무시)
        /// </summary>
        /// <param name="p_rtNewOuterTargetRect"></param>
        /// <returns></returns>
        private RectangleF MakeSameRateRectRightBottom(RectangleF p_rtNewOuterTargetRect)
        {
            // Uses the width-to-height ratio saved at mouse-down and enlarges whichever side is
            // too short to match it, keeping the top-left corner fixed. Example: saved 200x100
            // gives a ratio of 2; a new 300x100 gives a height of 150, since 150*300 beats
            // 200*100, so the result is 300x150.
            RectangleF rtNewOuterTargetRect = p_rtNewOuterTargetRect;
            float fRateX = m_rtSaveOuterTargetRect.Width / m_rtSaveOuterTargetRect.Height;
            float fNewWidth = rtNewOuterTargetRect.Height * fRateX;
            float fNewHeight = rtNewOuterTargetRect.Width / fRateX;
            float fWidthAreaSize = fNewWidth * rtNewOuterTargetRect.Height;
            float fHeightAreaSize = fNewHeight * rtNewOuterTargetRect.Width;

            if (fWidthAreaSize > fHeightAreaSize)
            {
                rtNewOuterTargetRect.Width = fNewWidth;
            }
            else
            {
                rtNewOuterTargetRect.Height = fNewHeight;
            }

            return rtNewOuterTargetRect;
        }

        /// <summary>
        /// Rect의 영역을 기존의 비율과 같댜로 만들어준다
        /// Rect의 우측 상단을 기준.
        /// (오히려 비율 계산이 부족해져서 벽체의 가로 세로 변경이력이
        ///  발생할 수 있음은 무시)
        /// </summary>
        /// <param name="p_rtNewOuterTargetRect"></param>
        /// <returns></returns>
        private RectangleF MakeSameRateRectRightTop(RectangleF p_rtNewOuterTargetRect)
        {
            // Same ratio fit, but a grown height is pushed upward by the added amount so the
            // bottom edge stays where the drag left it. A grown width extends to the right.
            RectangleF rtNewOuterTargetRect = p_rtNewOuterTargetRect;
            float fRateX = m_rtSaveOuterTargetRect.Width / m_rtSaveOuterTargetRect.Height;
            float fNewWidth = rtNewOuterTargetRect.Height * fRateX;
            float fNewHeight = rtNewOuterTargetRect.Width / fRateX;
            float fWidthAreaSize = fNewWidth * rtNewOuterTargetRect.Height;
            float fHeightAreaSize = fNewHeight * rtNewOuterTargetRect.Width;

            if (fWidthAreaSize > fHeightAreaSize)
            {
                rtNewOuterTargetRect.Width = fNewWidth;
            }
            else
            {
                float fHeightOffset = (fNewHeight - rtNewOuterTargetRect.Height);
                rtNewOuterTargetRect.Offset(0, -(fHeightOffset));
                rtNewOuterTargetRect.Height = fNewHeight;
            }

            return rtNewOuterTargetRect;
        }

        /// <summary>
        /// Rect의 영역을 기존의 비율과 같댜로 만들어준다
        /// Rect의 좌측 상단을 기준.
        /// (오히려 비율 계산이 부족해져서 벽체의 가로 세로 변경이력이
        ///  발생할 수 있음은 무시)
        /// </summary>
        /// <param name="p_rtNewOuterTargetRect"></param>
        /// <returns></returns>
        private RectangleF MakeSameRateRectLeftTop(RectangleF p_rtNewOuterTargetRect)
        {
            // Same ratio fit; both a grown width and a grown height shift the rectangle left or up
            // by the added amount, so the right and bottom edges stay put.
            RectangleF rtNewOuterTargetRect = p_rtNewOuterTargetRect;
            float fRateX = m_rtSaveOuterTargetRect.Width / m_rtSaveOuterTargetRect.Height;
            float fNewWidth = rtNewOuterTargetRect.Height * fRateX;
            float fNewHeight = rtNewOuterTargetRect.Width / fRateX;
            float fWidthAreaSize = fNewWidth * rtNewOuterTargetRect.Height;
            float fHeightAreaSize = fNewHeight * rtNewOuterTargetRect.Width;

            if (fWidthAreaSize > fHeightAreaSize)
            {
                float fWidthOffset = (fNewWidth - rtNewOuterTargetRect.Width);
                rtNewOuterTargetRect.Offset(-(fWidthOffset), 0);
                rtNewOuterTargetRect.Width = fNewWidth;
            }
            else
            {
                float fHeightOffset = (fNewHeight - rtNewOuterTargetRect.Height);
                rtNewOuterTargetRect.Offset(0, -(fHeightOffset));
                rtNewOuterTargetRect.Height = fNewHeight;
            }

            return rtNewOuterTargetRect;
        }

        /// <summary>
        /// Rect의 영역을 기존의 비율과 같댜로 만들어준다
        /// Rect의 좌측 하단을 기준.
        /// (오히려 비율 계산이 부족해져서 벽체의 가로 세로 변경이력이
        ///  발생할 수 있음은 무시)
        /// </summary>
        /// <param name="p_rtNewOuterTargetRect"></param>
        /// <returns></returns>
        private RectangleF MakeSameRateRectLeftBottom(RectangleF p_rtNewOuterTargetRect)
        {
            // Same ratio fit; a grown width shifts left to keep the right edge fixed, while a
            // grown height extends downward from the fixed top.
            RectangleF rtNewOuterTargetRect = p_rtNewOuterTargetRect;
            float fRateX = m_rtSaveOuterTargetRect.Width / m_rtSaveOuterTargetRect.Height;
            float fNewWidth = rtNewOuterTargetRect.Height * fRateX;
            float fNewHeight = rtNewOuterTargetRect.Width / fRateX;
            float fWidthAreaSize = fNewWidth * rtNewOuterTargetRect.Height;
            float fHeightAreaSize = fNewHeight * rtNewOuterTargetRect.Width;

            if (fWidthAreaSize > fHeightAreaSize)
            {
                float fWidthOffset = (fNewWidth - rtNewOuterTargetRect.Width);
                rtNewOuterTargetRect.Offset(-(fWidthOffset), 0);
                rtNewOuterTargetRect.Width = fNewWidth;
            }
            else
            {
                rtNewOuterTargetRect.Height = fNewHeight;
            }

            return rtNewOuterTargetRect;
        }

        /// <summary>
        /// Adds the offset to the current rectangle rather than the saved one. The control's Bounds
        /// follow the left edge, so the cursor's local offset from the start point already excludes
        /// the part that has been applied. Example: width 100 and offset 90 fails 90 &lt; 80, so
        /// the rectangle clamps to 20 wide with its right edge unchanged.
        /// </summary>
        private RectangleF SizeLeft(RectangleF p_rtNewOuterTargetRect, SizeF p_szOffset)
        {
            RectangleF rtNewOuterTargetRect = p_rtNewOuterTargetRect;
            if (p_szOffset.Width < rtNewOuterTargetRect.Width - BANDMINSIZE)
            {
                rtNewOuterTargetRect.Offset(p_szOffset.Width, 0);
                rtNewOuterTargetRect.Width -= p_szOffset.Width;
            }
            else
            {
                rtNewOuterTargetRect.X = rtNewOuterTargetRect.Right - BANDMINSIZE;
                rtNewOuterTargetRect.Width = BANDMINSIZE;
            }

            return rtNewOuterTargetRect;
        }

        /// <summary>
        /// The right edge leaves the control origin in place, so the full offset since mouse-down
        /// applies to the saved width. Example: saved width 100 and offset -85 fails -85 &gt; -80,
        /// giving width 20.
        /// </summary>
        private RectangleF SizeRight(RectangleF p_rtNewOuterTargetRect, SizeF p_szOffset)
        {
            RectangleF rtNewOuterTargetRect = p_rtNewOuterTargetRect;
            if (p_szOffset.Width > ((m_rtSaveOuterTargetRect.Width - BANDMINSIZE) * -1))
            {
                rtNewOuterTargetRect.Width = m_rtSaveOuterTargetRect.Width + p_szOffset.Width;
            }
            else
            {
                rtNewOuterTargetRect.Width = BANDMINSIZE;
            }

            return rtNewOuterTargetRect;
        }

        /// <summary>
        /// Vertical counterpart of SizeLeft: it moves the top edge of the current rectangle and
        /// clamps to 20 high with the bottom edge fixed.
        /// </summary>
        private RectangleF SizeTop(RectangleF p_rtNewOuterTargetRect, SizeF p_szOffset)
        {
            RectangleF rtNewOuterTargetRect = p_rtNewOuterTargetRect;
            if (p_szOffset.Height < rtNewOuterTargetRect.Height - BANDMINSIZE)
            {
                rtNewOuterTargetRect.Offset(0, p_szOffset.Height);
                rtNewOuterTargetRect.Height -= p_szOffset.Height;
            }
            else
            {
                rtNewOuterTargetRect.Y = rtNewOuterTargetRect.Bottom - BANDMINSIZE;
                rtNewOuterTargetRect.Height = BANDMINSIZE;
            }

            return rtNewOuterTargetRect;
        }

        /// <summary>
        /// Vertical counterpart of SizeRight: saved height plus the offset since mouse-down, never
        /// below 20.
        /// </summary>
        private RectangleF SizeBottom(RectangleF p_rtNewOuterTargetRect, SizeF p_szOffset)
        {
            RectangleF rtNewOuterTargetRect = p_rtNewOuterTargetRect;
            if (p_szOffset.Height > ((m_rtSaveOuterTargetRect.Height - BANDMINSIZE) * -1))
            {
                rtNewOuterTargetRect.Height = m_rtSaveOuterTargetRect.Height + p_szOffset.Height;
            }
            else
            {
                rtNewOuterTargetRect.Height = BANDMINSIZE;
            }

            return rtNewOuterTargetRect;
        }

        /// <summary>
        /// 밴드 박스 영역을 x,y 만큼 이동시킨다
        /// </summary>
        /// <param name="p_nX">이동시킬 X의 상대 거리</param>
        /// <param name="p_nY">이동시킬 Y의 상대 거리</param>
        public void MoveOffset(float p_nX, float p_nY)
        {
            // Shifts the target bounds programmatically, then rebuilds the layout and invalidates
            // both the target's paint area and the band's new area in the parent.
            RectangleF rtOuterTargetRect = m_rtOuterTargetRect;
            rtOuterTargetRect.Offset(p_nX, p_nY);
            m_rtOuterTargetRect = rtOuterTargetRect;
            CalculateAreaByOuterTarget();
            ResetHandleBoxes();

            if (this.Parent != null)
            {
                this.Parent.Invalidate(ViewUtil.NormalizeRectangle(m_dpDrawTarget.PaintBounds));
                this.Parent.Invalidate(this.Bounds);
                this.Invalidate();
            }

            if (BandMove != null)
                BandMove(m_rtOuterTargetRect.X, m_rtOuterTargetRect.Y);
        }

        /// <summary>
        /// Mouse 액션을 처리한다
        /// </summary>
        /// <param name="p_boolCompleted">마우스 동작이 완료인지 여부(MouseUp이 발생했는지)</param>
        /// <param name="p_boolShiftKeyPressed">쉬프트 키가 눌러졌는지 여부</param>
        /// <param name="p_ptCursor">마우스 커서</param>
        private void DoMouseAction(bool p_boolCompleted, bool p_boolShiftKeyPressed, Point p_ptCursor)
        {
            // 스타팅 포인트에서 얼마나 떨어진 offset인가?
            SizeF szOffset = new SizeF();
            // Offset from the press point in local coordinates; for a move or a left or top drag
            // the control itself has moved, so this works as the step since the previous call.
            szOffset.Width = p_ptCursor.X - m_ptMouseActionStartPosition.X;
            szOffset.Height = p_ptCursor.Y - m_ptMouseActionStartPosition.Y;

            RectangleF rtNewOuterTargetRect = m_rtOuterTargetRect;

            // 읽기 전용 속성으로 리사이징이 가능하지 않으면 여기서 끝..
            if (!this.m_boolResizable && this.m_enumMouseAction != MouseActionType.Move)
                return;

            switch (m_enumMouseAction)
            {
                case MouseActionType.SizeLeft:
                    rtNewOuterTargetRect = SizeLeft(rtNewOuterTargetRect, szOffset);
                    break;
                case MouseActionType.SizeTop:
                    rtNewOuterTargetRect = SizeTop(rtNewOuterTargetRect, szOffset);
                    break;
                case MouseActionType.SizeRight:
                    rtNewOuterTargetRect = SizeRight(rtNewOuterTargetRect, szOffset);
                    break;
                case MouseActionType.SizeBottom:
                    rtNewOuterTargetRect = SizeBottom(rtNewOuterTargetRect, szOffset);
                    break;
                // A corner applies both edge rules with the same offset; with Shift held the
                // result is then forced to the saved aspect ratio, anchored at the opposite
                // corner.
                case MouseActionType.SizeLeftTop:
                    rtNewOuterTargetRect = SizeLeft(rtNewOuterTargetRect, szOffset);
                    rtNewOuterTargetRect = SizeTop(rtNewOuterTargetRect, szOffset);
                    if (p_boolShiftKeyPressed)
                        rtNewOuterTargetRect = MakeSameRateRectLeftTop(rtNewOuterTargetRect);
                    break;
                case MouseActionType.SizeRightTop:
                    rtNewOuterTargetRect = SizeRight(rtNewOuterTargetRect, szOffset);
                    rtNewOuterTargetRect = SizeTop(rtNewOuterTargetRect, szOffset);
                    if (p_boolShiftKeyPressed)
                        rtNewOuterTargetRect = MakeSameRateRectRightTop(rtNewOuterTargetRect);
                    break;
                case MouseActionType.SizeLeftBottom:
                    rtNewOuterTargetRect = SizeLeft(rtNewOuterTargetRect, szOffset);
                    rtNewOuterTargetRect = SizeBottom(rtNewOuterTargetRect, szOffset);
                    if (p_boolShiftKeyPressed)
                        rtNewOuterTargetRect = MakeSameRateRectLeftBottom(rtNewOuterTargetRect);
                    break;
                case MouseActionType.SizeRightBottom:
                    rtNewOuterTargetRect = SizeRight(rtNewOuterTargetRect, szOffset);
                    rtNewOuterTargetRect = SizeBottom(rtNewOuterTargetRect, szOffset);
                    if (p_boolShiftKeyPressed)
                        rtNewOuterTargetRect = MakeSameRateRectRightBottom(rtNewOuterTargetRect);
                    break;
                // No clamp applies to a move; the band may leave the parent's visible area.
                case MouseActionType.Move:
                    rtNewOuterTargetRect.Offset(szOffset.Width, szOffset.Height);
                    break;
            }// switch...

            // 밴드에 반영!!
            m_rtOuterTargetRect = rtNewOuterTargetRect;
            CalculateAreaByOuterTarget();
            ResetHandleBoxes();
            if (this.Parent != null)
            {
                this.Parent.Invalidate();
                this.Invalidate();
            }

            // 이벤트 날리기...
            if (p_boolCompleted == false)
            {
                if (BandBoundsChanging != null)
                    BandBoundsChanging(m_rtOuterTargetRect.X, m_rtOuterTargetRect.Y, m_rtOuterTargetRect.Width, m_rtOuterTargetRect.Height);
            }
            else
            {
                if (m_enumMouseAction == MouseActionType.Move)
                {
                    if (BandMove != null)
                        BandMove(m_rtOuterTargetRect.X, m_rtOuterTargetRect.Y);
                }
                else
                {
                    if (BandBoundsChanged != null)
                        BandBoundsChanged(m_rtOuterTargetRect.X, m_rtOuterTargetRect.Y, m_rtOuterTargetRect.Width, m_rtOuterTargetRect.Height);
                }
            }
        }

        /// <summary>
        /// 다이렉트로 밴드 메니져(AreaManager)에 의해 호출된다
        /// </summary>
        /// <param name="p_enumMouseActionType"></param>
        /// <param name="p_ptPoint"></param>
        public void DirectReceiveFromDraw(MouseActionType p_enumMouseActionType, Point p_ptPoint)
        {
            // The incoming point is taken as parent coordinates and made local by subtracting the
            // control's position.
            Point ptPoint = p_ptPoint;
            ptPoint.X = ptPoint.X - this.Bounds.X;
            ptPoint.Y = ptPoint.Y - this.Bounds.Y;

            switch (p_enumMouseActionType)
            {
                // For corner actions the start point becomes the centre of that corner box, and
                // the system cursor is moved there so the drag begins exactly on the handle.
                // Example: with a 100x60 area the right-bottom box (92,52) has its centre at
                // (96,56).
                case MouseActionType.SizeLeftTop:
                    ptPoint = ViewUtil.PointFToPoint(new PointF(m_rtLeftTopBox.Left + HALFBIGBOXSIZE, m_rtLeftTopBox.Top + HALFBIGBOXSIZE));
                    Cursor.Position = this.PointToScreen(ptPoint);
                    break;
                case MouseActionType.SizeRightTop:
                    ptPoint = ViewUtil.PointFToPoint(new PointF(m_rtRightTopBox.Right - HALFBIGBOXSIZE, m_rtRightTopBox.Top + HALFBIGBOXSIZE));
                    Cursor.Position = this.PointToScreen(ptPoint);
                    break;
                case MouseActionType.SizeLeftBottom:
                    ptPoint = ViewUtil.PointFToPoint(new PointF(m_rtLeftBottomBox.Left + HALFBIGBOXSIZE, m_rtLeftBottomBox.Bottom - HALFBIGBOXSIZE));
                    Cursor.Position = this.PointToScreen(ptPoint);
                    break;
                case MouseActionType.SizeRightBottom:
                    ptPoint = ViewUtil.PointFToPoint(new PointF(m_rtRightBottomBox.Right - HALFBIGBOXSIZE, m_rtRightBottomBox.Bottom - HALFBIGBOXSIZE));
                    Cursor.Position = this.PointToScreen(ptPoint);
                    break;
                case MouseActionType.LineStart:
                    break;
                case MouseActionType.LineEnd:
                    break;
                case MouseActionType.Move:
                    break;
            }

            // Records the same drag state as OnMouseDown and captures the mouse, so the following
            // moves and the release reach this control.
            this.m_enumMouseAction = p_enumMouseActionType;
            this.m_ptMouseActionStartPosition = ptPoint;
            this.m_rtSaveOuterTargetRect = this.m_rtOuterTargetRect;
            this.m_rtSaveInnerTargetRect = this.m_rtInnerTargetRect;
            this.Capture = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // A press that misses every handle and the target raises BandBoundsOut and starts no
            // drag, so the mouse is not captured.
            m_enumMouseAction = GetMouseActionTypeByCursorPostion(e.Location);
            if (m_enumMouseAction == MouseActionType.None)
            {
                if (this.BandBoundsOut != null)
                    this.BandBoundsOut();
                return;
            }

            m_ptMouseActionStartPosition = e.Location;
            // Snapshots the bounds before any change, because SizeRight, SizeBottom and the ratio
            // helpers measure from this saved rectangle.
            m_rtSaveOuterTargetRect = m_rtOuterTargetRect;
            m_rtSaveInnerTargetRect = m_rtInnerTargetRect;
            Capture = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Shift is read from the global keyboard state on each event, so pressing or releasing
            // it mid-drag switches aspect locking at once.
            bool boolShiftKeyPressed = false;
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                boolShiftKeyPressed = true;

            // Drags only with the left button while a mode is active; otherwise it updates the
            // cursor shape for the point under the mouse.
            if (m_enumMouseAction != MouseActionType.None && e.Button == MouseButtons.Left)
                DoMouseAction(false, boolShiftKeyPressed, e.Location);
            else
                SetPositionCursor(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            bool boolShiftKeyPressed = false;
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                boolShiftKeyPressed = true;

            // The release applies the final position and raises the completion event; the mode is
            // then cleared and capture released whatever the button was.
            if (m_enumMouseAction != MouseActionType.None && e.Button == MouseButtons.Left)
                DoMouseAction(true, boolShiftKeyPressed, e.Location);
            m_enumMouseAction = MouseActionType.None;

            Capture = false;
        }

    }
}
