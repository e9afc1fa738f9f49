/*
 * Builds, paints and hit-tests one shape from a fixed set of vector shapes using GDI+. Assigning
 * Bounds is what creates geometry. The setter picks a Reset routine by the stored ShapeType; that
 * routine clears the shared GraphicsPath and adds figures placed at fixed fractions of the new
 * rectangle, and the setter then keeps both the rectangle and the path's extent. Draw switches on
 * the same type: most shapes go to DrawPath, which fills and strokes the stored path with a brush
 * and pen created on demand from the DrawProperty, while the beam and quadrant kinds have their
 * own painters. HitTest reads the same rectangle, path and style, so it reflects the last Bounds
 * assignment.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ixtalio
{
    /// <summary>
    /// One drawable shape. Its kind is fixed at construction, its style lives in a DrawProperty,
    /// and its outline is a GraphicsPath that the Bounds setter rebuilds. The other drawable state
    /// it uses, such as m_rtBounds, m_rtPaintBounds and the panel reference, is inherited from
    /// DrawParent.
    /// </summary>
    public class DrawShape : DrawParent
    {
        /// <summary>
        /// Chooses both the Reset routine in the Bounds setter and the painter in Draw. Within this
        /// class only the constructor assigns it, and the ShapeType property has no setter, so an
        /// instance keeps its kind.
        /// </summary>
        protected ShapeType m_enumShapeType;						//类型
        /// <summary>
        /// Single source of style for fill, border, opacity and colour indexes, and for the pen and
        /// brush factories. The public style properties forward straight to it, and DrawPath,
        /// HitTest and the quadrant drawings read it at paint or test time, so a style change needs
        /// no path rebuild.
        /// </summary>
        protected DrawProperty m_dpDrawProperty;					//轮廓属性
        /// <summary>
        /// Outline reused across resizes. The Reset routines that build geometry call Reset on it
        /// first. That call clears earlier figures and also returns FillMode to Alternate, so
        /// routines that want Winding must set it after Reset, not before.
        /// </summary>
        protected GraphicsPath m_gpGraphicsPath;					//路径

        #region 构造 析构

        /// <summary>
        /// Copies each style argument into a new DrawProperty and creates an empty path. No bounds
        /// are set here, so a path-based shape has no points to fill, stroke or hit until Bounds is
        /// assigned.
        /// </summary>
        public DrawShape(InkPanel p_ipInkPanel, uint p_u32DrawNo,
            ShapeType p_enumShapeType, bool p_boolFillFace, bool p_boolDrawBorder,
            int p_nShapeOpacity, int p_nFaceColorIndex, int p_nBorderColorIndex,
             LineThickness p_enumBorderThickness, LineType p_enumBorderType)
        {
            m_enumDrawType = DrawType.DrawShape;
            // The panel reference and number are only stored here; this class does not read either
            // of them again.
            m_ipInkPanel = p_ipInkPanel;
            m_u32DrawNo = p_u32DrawNo;
            m_enumShapeType = p_enumShapeType;
            // The DrawProperty must exist before the setters below write into it; it is owned by
            // this object and released in Dispose.
            m_dpDrawProperty = new DrawProperty();
            m_dpDrawProperty.ShapeFillFace = p_boolFillFace;
            m_dpDrawProperty.ShapeDrawBorder = p_boolDrawBorder;
            // The property comment gives 0 to 100 as the range of ShapeOpacity; the argument is
            // handed over unchanged here.
            m_dpDrawProperty.ShapeOpacity = p_nShapeOpacity;
            m_dpDrawProperty.ShapeFaceColorIndex = p_nFaceColorIndex;
            m_dpDrawProperty.ShapeBorderColorIndex = p_nBorderColorIndex;
            m_dpDrawProperty.ShapeBorderThickness = p_enumBorderThickness;
            m_dpDrawProperty.ShapeBorderType = p_enumBorderType;
            m_gpGraphicsPath = new GraphicsPath();
        }

        /// <summary>
        /// Disposes the style object first and then runs DrawParent's cleanup. The null test lets
        /// Dispose proceed when m_dpDrawProperty holds no object.
        /// </summary>
        public override void Dispose()
        {
            if (m_dpDrawProperty != null)
            {
                m_dpDrawProperty.Dispose();
            }
            base.Dispose();
        }
        #endregion

        #region 属性
        /// <summary>
        /// 判断是否加填充色
        /// </summary>
        public bool FillFace
        {
            // Read by DrawPath to decide whether to fill, and by HitTest to decide whether
            // interior points count as hits. A change takes effect on the next paint or test
            // without rebuilding the path.
            get { return m_dpDrawProperty.ShapeFillFace; }
            set { m_dpDrawProperty.ShapeFillFace = value; }
        }

        /// <summary>
        /// 判断是否加边框
        /// </summary>
        public bool DrawBorder
        {
            // Gates the stroke in DrawPath and the outline test in HitTest. The beam painters
            // stroke their path without consulting it.
            get { return m_dpDrawProperty.ShapeDrawBorder; }
            set { m_dpDrawProperty.ShapeDrawBorder = value; }
        }

        /// <summary>
        /// 得到轮槽形状类型
        /// </summary>
        public ShapeType ShapeType
        {
            // There is no setter here. The Bounds setter and Draw both branch on this value, so it
            // decides which geometry and which painter run.
            get { return m_enumShapeType; }
        }

        /// <summary>
        /// 填充色
        /// </summary>
        public Color FaceColor
        {
            // No setter on this class. The writable colour members here are FaceColorIndex and
            // BorderColorIndex, and both forward to DrawProperty.
            get { return m_dpDrawProperty.ShapeFaceColor; }
        }

        /// <summary>
        /// 边界色
        /// </summary>
        public Color BorderColor
        {
            get { return m_dpDrawProperty.ShapeBorderColor; }
        }

        /// <summary>
        /// 填充菜单选中位置
        /// </summary>
        public int FaceColorIndex
        {
            // Forwarded unchanged to DrawProperty, which also answers the read-only FaceColor.
            get { return m_dpDrawProperty.ShapeFaceColorIndex; }
            set { m_dpDrawProperty.ShapeFaceColorIndex = value; }
        }

        /// <summary>
        /// 边界菜单选中位置
        /// </summary>
        public int BorderColorIndex
        {
            // Forwarded unchanged to DrawProperty, which also answers the read-only BorderColor
            // used by the quadrant axis pens.
            get { return m_dpDrawProperty.ShapeBorderColorIndex; }
            set { m_dpDrawProperty.ShapeBorderColorIndex = value; }
        }

        /// <summary>
        /// 边界线条粗度
        /// </summary>
        public LineThickness BorderThickness
        {
            // Forwarded to DrawProperty. The quadrant drawings size their axis pen from
            // ShapeBorderWidth rather than from this enum value directly.
            get { return m_dpDrawProperty.ShapeBorderThickness; }
            set { m_dpDrawProperty.ShapeBorderThickness = value; }
        }

        /// <summary>
        /// 边界线条类型
        /// </summary>
        public LineType BorderType
        {
            get { return m_dpDrawProperty.ShapeBorderType; }
            set { m_dpDrawProperty.ShapeBorderType = value; }
        }

        /// <summary>
        /// 轮廓绘制色的Alpha值
        /// </summary>
        public int ShapeAlpha
        {
            get { return m_dpDrawProperty.ShapeAlpha; }
        }

        /// <summary>
        /// 轮廓的绘制透明度 取值范围【0-100】
        /// </summary>
        public int ShapeOpacity
        {
            // The documented range is 0 to 100; values pass through this class without clamping.
            get { return m_dpDrawProperty.ShapeOpacity; }
            set { m_dpDrawProperty.ShapeOpacity = value; }
        }

        /// <summary>
        /// 重写绘制边界属性 用以重新计算自由形状的各点坐标
        /// </summary>
        public override RectangleF Bounds
        {
            get
            {
                // Returns the rectangle last assigned, not the path extent. The setter keeps the
                // extent separately in m_rtPaintBounds.
                return m_rtBounds;
            }
            set
            {
                // Each case rebuilds m_gpGraphicsPath from value. A ShapeType with no case leaves
                // the previous path in place, while the rectangle below is still updated.
                switch (m_enumShapeType)
                {
                    #region 各类自由形状坐标设定
                    case ShapeType.Rectangle:
                        ResetRectangle(value);
                        break;

                    case ShapeType.RoundRectangle:
                        ResetRoundRectangle(value);
                        break;

                    case ShapeType.Ellipse:
                        ResetEllipse(value);
                        break;

                    case ShapeType.Diamond:
                        ResetDiamond(value);
                        break;

                    case ShapeType.RBRightAngledTriangle:
                        ResetRBRightAngledTriangle(value);
                        break;

                    case ShapeType.LBRightAngledTriangle:
                        ResetLBRightAngledTriangle(value);
                        break;

                    case ShapeType.RTRightAngledTriangle:
                        ResetRTRightAngledTriangle(value);
                        break;


                    case ShapeType.LTRightAngledTriangle:
                        ResetLTRightAngledTriangle(value);
                        break;


                    case ShapeType.TIsoscelesTriangle:
                        ResetTIsoscelesTriangle(value);
                        break;


                    case ShapeType.BIsoscelesTriangle:
                        ResetBIsoscelesTriangle(value);
                        break;

                    case ShapeType.LIsoscelesTriangle:
                        ResetLIsoscelesTriangle(value);
                        break;

                    case ShapeType.RIsoscelesTriangle:
                        ResetRIsoscelesTriangle(value);
                        break;

                    case ShapeType.LTPie:
                        ResetLTPie(value);
                        break;

                    case ShapeType.RTPie:
                        ResetRTPie(value);
                        break;

                    case ShapeType.LBPie:
                        ResetLBPie(value);
                        break;

                    case ShapeType.RBPie:
                        ResetRBPie(value);
                        break;

                    case ShapeType.RBBentShape:
                        ResetRBBentShape(value);
                        break;

                    case ShapeType.LBBentShape:
                        ResetLBBentShape(value);
                        break;

                    case ShapeType.RTBentShape:
                        ResetRTBentShape(value);
                        break;

                    case ShapeType.LTBentShape:
                        ResetLTBentShape(value);
                        break;

                    case ShapeType.Parallelogram:
                        ResetParallelogram(value);
                        break;

                    case ShapeType.Trapezoid:
                        ResetTrapezoid(value);
                        break;

                    case ShapeType.Hexagon:
                        ResetHexagon(value);
                        break;

                    case ShapeType.CrossShape:
                        ResetCrossShape(value);
                        break;

                    case ShapeType.LeftFlow:
                        ResetLeftFlow(value);
                        break;

                    case ShapeType.RightFlow:
                        ResetRightFlow(value);
                        break;

                    case ShapeType.TopFlow:
                        ResetTopFlow(value);
                        break;

                    case ShapeType.BottomFlow:
                        ResetBottomFlow(value);
                        break;

                    case ShapeType.LeftArrow:
                        ResetLeftArrow(value);
                        break;

                    case ShapeType.RightArrow:
                        ResetRightArrow(value);
                        break;

                    case ShapeType.TopArrow:
                        ResetTopArrow(value);
                        break;

                    case ShapeType.BottomArrow:
                        ResetBottomArrow(value);
                        break;

                    case ShapeType.Star:
                        ResetStar(value);
                        break;

                    case ShapeType.Doughnut:
                        ResetDoughnut(value);
                        break;

                    case ShapeType.LeftRightArrow:
                        ResetLeftRightArrow(value);
                        break;

                    case ShapeType.TopBottomArrow:
                        ResetTopBottomArrow(value);
                        break;

                    case ShapeType.HorzBeam:
                        ResetHorzBeam(value);
                        break;

                    case ShapeType.VertBeam:
                        ResetVertBeam(value);
                        break;

                    case ShapeType.Quadrant:
                        ResetQuadrant(value);
                        break;

                    case ShapeType.HalfQuadrant:
                        ResetHalfQuadrant(value);
                        break;

                    case ShapeType.Hexahedron:
                        ResetHexahedron(value);
                        break;

                    case ShapeType.TriangularPyramid:
                        ResetTriangularPyramid(value);
                        break;

                    case ShapeType.Cone:
                        ResetCone(value);
                        break;

                    case ShapeType.Cylinder:
                        ResetCylinder(value);
                        break;
                    #endregion
                }
                // Stored after the switch. The Reset routines work only from their argument,
                // whereas HitTest's first check and the two quadrant drawings read this field
                // directly.
                m_rtBounds = value;
                // The extent of the rebuilt path comes from GetBounds called without a pen, so
                // part of a thick border can lie outside it. It is kept apart from m_rtBounds,
                // which holds the requested box.
                m_rtPaintBounds = m_gpGraphicsPath.GetBounds();
            }
        }
        #endregion 属性

        #region 各类自由线条坐标设定

        /// <summary>
        /// 矩形线条
        /// </summary>
        private void ResetRectangle(RectangleF p_rtBounds)
        {
            // Reset first, so this single rectangle figure replaces any earlier figures and fill
            // mode.
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddRectangle(p_rtBounds);
        }

        /// <summary>
        /// 圆角矩形线条
        /// </summary>
        private void ResetRoundRectangle(RectangleF p_rtBounds)
        {
            float fRectX, fRectY, fRectWidth, fRectHeight, fEdgeWidthMargin, fEdgeHeightMargin;
            fRectX = p_rtBounds.Left;
            fRectY = p_rtBounds.Top;
            fRectWidth = p_rtBounds.Width;
            fRectHeight = p_rtBounds.Height;
            // The corner radius m is a fifteenth of the shorter side and is used on both axes, so
            // corners stay circular even in a long box. For example, 300×90 gives m = 6, and each
            // corner arc fills a 12×12 square.
            if (p_rtBounds.Width > p_rtBounds.Height)
            {
                fEdgeWidthMargin = p_rtBounds.Height / 15;
                fEdgeHeightMargin = p_rtBounds.Height / 15;
            }
            else
            {
                fEdgeWidthMargin = p_rtBounds.Width / 15;
                fEdgeHeightMargin = p_rtBounds.Width / 15;
            }
            m_gpGraphicsPath.Reset();

            // Lines and arcs are added to one figure. GraphicsPath joins each piece's end to the
            // next piece's start with a straight segment, so the outline is continuous.
            m_gpGraphicsPath.AddLine(fRectX + fEdgeWidthMargin, fRectY, fRectX + fRectWidth - fEdgeWidthMargin * 2, fRectY);

            // Top-right corner arc: it starts at 270 degrees, the top of its square, and sweeps 90
            // degrees clockwise in screen coordinates to the right side.
            m_gpGraphicsPath.AddArc(fRectX + fRectWidth - fEdgeWidthMargin * 2, fRectY, fEdgeWidthMargin * 2, fEdgeHeightMargin * 2, 270, 90);

            m_gpGraphicsPath.AddLine(fRectX + fRectWidth, fRectY + fEdgeHeightMargin, fRectX + fRectWidth, fRectY + fRectHeight - fEdgeHeightMargin * 2);

            // Bottom-right corner, sweeping from 0 to 90 degrees.
            m_gpGraphicsPath.AddArc(fRectX + fRectWidth - fEdgeWidthMargin * 2, fRectY + fRectHeight - fEdgeHeightMargin * 2, fEdgeWidthMargin * 2, fEdgeHeightMargin * 2, 0, 90);

            m_gpGraphicsPath.AddLine(fRectX + fRectWidth - fEdgeWidthMargin * 2, fRectY + fRectHeight, fRectX + fEdgeWidthMargin, fRectY + fRectHeight);

            // Bottom-left corner, sweeping from 90 to 180 degrees.
            m_gpGraphicsPath.AddArc(fRectX, fRectY + fRectHeight - fEdgeHeightMargin * 2, fEdgeWidthMargin * 2, fEdgeHeightMargin * 2, 90, 90);

            m_gpGraphicsPath.AddLine(fRectX, fRectY + fRectHeight - fEdgeHeightMargin * 2, fRectX, fRectY + fEdgeHeightMargin);

            // Top-left corner, sweeping from 180 to 270 degrees. It ends at (X+m, Y), which is
            // where the top line starts.
            m_gpGraphicsPath.AddArc(fRectX, fRectY, fEdgeWidthMargin * 2, fEdgeHeightMargin * 2, 180, 90);

            // Adds the final joining segment, so fill and stroke treat the outline as one closed
            // loop.
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 平行四边形线条
        /// </summary>
        private void ResetParallelogram(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[4];
            // The top edge is shifted right by a third of the width and the bottom edge ends a
            // third short of the right, giving a right-leaning slant. For width 90, the top runs
            // from Left+30 to Right and the bottom from Left to Right−30.
            aryPoints[0].X = p_rtBounds.Left + p_rtBounds.Width / 3;
            aryPoints[0].Y = p_rtBounds.Top;
            aryPoints[1].X = p_rtBounds.Right;
            aryPoints[1].Y = p_rtBounds.Top;
            aryPoints[2].X = p_rtBounds.Right - p_rtBounds.Width / 3;
            aryPoints[2].Y = p_rtBounds.Bottom;
            aryPoints[3].X = p_rtBounds.Left;
            aryPoints[3].Y = p_rtBounds.Bottom;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 梯形线条
        /// </summary>
        private void ResetTrapezoid(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[4];
            // The top edge is inset a quarter of the width on each side, while the bottom spans
            // the full width. For width 100, the top runs from Left+25 to Right−25.
            aryPoints[0].X = p_rtBounds.Left + p_rtBounds.Width / 4;
            aryPoints[0].Y = p_rtBounds.Top;
            aryPoints[1].X = p_rtBounds.Right - p_rtBounds.Width / 4;
            aryPoints[1].Y = p_rtBounds.Top;
            aryPoints[2].X = p_rtBounds.Right;
            aryPoints[2].Y = p_rtBounds.Bottom;
            aryPoints[3].X = p_rtBounds.Left;
            aryPoints[3].Y = p_rtBounds.Bottom;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 菱形线条
        /// </summary>
        private void ResetDiamond(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[4];
            // The vertices are the four edge midpoints in clockwise screen order: top, right,
            // bottom, left. Right − W/2 is the same X as Left + W/2.
            aryPoints[0].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[0].Y = p_rtBounds.Top;
            aryPoints[1].X = p_rtBounds.Right;
            aryPoints[1].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[2].X = p_rtBounds.Right - p_rtBounds.Width / 2;
            aryPoints[2].Y = p_rtBounds.Bottom;
            aryPoints[3].X = p_rtBounds.Left;
            aryPoints[3].Y = p_rtBounds.Bottom - p_rtBounds.Height / 2;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 六边形线条
        /// </summary>
        private void ResetHexagon(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[6];
            // The top and bottom edges are inset a quarter width on each side, and the side
            // vertices sit at mid-height. A 200×100 box gives a top edge from Left+50 to Right−50
            // and side points at Top+50.
            aryPoints[0].X = p_rtBounds.Left + p_rtBounds.Width / 4;
            aryPoints[0].Y = p_rtBounds.Top;
            aryPoints[1].X = p_rtBounds.Right - p_rtBounds.Width / 4;
            aryPoints[1].Y = p_rtBounds.Top;
            aryPoints[2].X = p_rtBounds.Right;
            aryPoints[2].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[3].X = p_rtBounds.Right - p_rtBounds.Width / 4;
            aryPoints[3].Y = p_rtBounds.Bottom;
            aryPoints[4].X = p_rtBounds.Left + p_rtBounds.Width / 4;
            aryPoints[4].Y = p_rtBounds.Bottom;
            aryPoints[5].X = p_rtBounds.Left;
            aryPoints[5].Y = p_rtBounds.Bottom - p_rtBounds.Height / 2;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 右下直角三角形线条
        /// </summary>
        private void ResetRBRightAngledTriangle(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[3];
            // The right angle sits at the bottom-right corner, and the hypotenuse runs from
            // bottom-left to top-right.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Bottom;
            aryPoints[1].X = p_rtBounds.Right;
            aryPoints[1].Y = p_rtBounds.Top;
            aryPoints[2].X = p_rtBounds.Right;
            aryPoints[2].Y = p_rtBounds.Bottom;
            // The side of the right-angle marker is 1/16 of the shorter side. A 160×80 box gives
            // fMarkSize = 5, so the marker is a 5×5 square tucked into the right-angle corner.
            float fMarkSize = p_rtBounds.Width < p_rtBounds.Height ? p_rtBounds.Width : p_rtBounds.Height;
            fMarkSize = fMarkSize / 16;
            m_gpGraphicsPath.Reset();
            // The triangle is closed as its own figure before the marker lines are added, so the
            // marker starts a new figure instead of extending the outline.
            m_gpGraphicsPath.AddPolygon(aryPoints);

            m_gpGraphicsPath.CloseFigure();

            // Marker legs: one segment from the inner corner of the square to the right edge, then
            // one from the inner corner down to the bottom. The segment GraphicsPath inserts
            // between them runs back along the first leg, so both legs share the inner corner.
            m_gpGraphicsPath.AddLine(p_rtBounds.Right - fMarkSize, p_rtBounds.Bottom - fMarkSize, p_rtBounds.Right, p_rtBounds.Bottom - fMarkSize);
            m_gpGraphicsPath.AddLine(p_rtBounds.Right - fMarkSize, p_rtBounds.Bottom - fMarkSize, p_rtBounds.Right - fMarkSize, p_rtBounds.Bottom);
            // Set after Reset, which leaves Alternate. With Winding, overlapping figures fill as
            // one region instead of alternating to empty.
            m_gpGraphicsPath.FillMode = FillMode.Winding;
        }

        /// <summary>
        /// 左下直角三角形线条
        /// </summary>
        private void ResetLBRightAngledTriangle(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[3];
            // The right angle is at the bottom-left corner, with the hypotenuse from top-left to
            // bottom-right. The marker square in that corner uses the same shorter-side-over-16
            // size.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top;
            aryPoints[1].X = p_rtBounds.Right;
            aryPoints[1].Y = p_rtBounds.Bottom;
            aryPoints[2].X = p_rtBounds.Left;
            aryPoints[2].Y = p_rtBounds.Bottom;
            float fMarkSize = p_rtBounds.Width < p_rtBounds.Height ? p_rtBounds.Width : p_rtBounds.Height;
            fMarkSize = fMarkSize / 16;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);

            m_gpGraphicsPath.CloseFigure();

            // Marker legs run from the left edge across to the inner corner, then down to the
            // bottom edge, forming one continuous bend.
            m_gpGraphicsPath.AddLine(p_rtBounds.Left, p_rtBounds.Bottom - fMarkSize, p_rtBounds.Left + fMarkSize, p_rtBounds.Bottom - fMarkSize);
            m_gpGraphicsPath.AddLine(p_rtBounds.Left + fMarkSize, p_rtBounds.Bottom - fMarkSize, p_rtBounds.Left + fMarkSize, p_rtBounds.Bottom);
            m_gpGraphicsPath.FillMode = FillMode.Winding;
        }

        /// <summary>
        /// 右上直角三角形线条
        /// </summary>
        private void ResetRTRightAngledTriangle(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[3];
            // The right angle is at the top-right corner, with the hypotenuse from top-left to
            // bottom-right.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top;
            aryPoints[1].X = p_rtBounds.Right;
            aryPoints[1].Y = p_rtBounds.Top;
            aryPoints[2].X = p_rtBounds.Right;
            aryPoints[2].Y = p_rtBounds.Bottom;
            float fMarkSize = p_rtBounds.Width < p_rtBounds.Height ? p_rtBounds.Width : p_rtBounds.Height;
            fMarkSize = fMarkSize / 16;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);

            m_gpGraphicsPath.CloseFigure();

            // Marker legs run from the top edge down to the inner corner, then across to the right
            // edge.
            m_gpGraphicsPath.AddLine(p_rtBounds.Right - fMarkSize, p_rtBounds.Top, p_rtBounds.Right - fMarkSize, p_rtBounds.Top + fMarkSize);
            m_gpGraphicsPath.AddLine(p_rtBounds.Right - fMarkSize, p_rtBounds.Top + fMarkSize, p_rtBounds.Right, p_rtBounds.Top + fMarkSize);
            m_gpGraphicsPath.FillMode = FillMode.Winding;
        }

        /// <summary>
        /// 左上直角三角形线条
        /// </summary>
        private void ResetLTRightAngledTriangle(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[3];
            // The right angle is at the top-left corner, with the hypotenuse from top-right to
            // bottom-left.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top;
            aryPoints[1].X = p_rtBounds.Right;
            aryPoints[1].Y = p_rtBounds.Top;
            aryPoints[2].X = p_rtBounds.Left;
            aryPoints[2].Y = p_rtBounds.Bottom;
            float fMarkSize = p_rtBounds.Width < p_rtBounds.Height ? p_rtBounds.Width : p_rtBounds.Height;
            fMarkSize = fMarkSize / 16;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);

            m_gpGraphicsPath.CloseFigure();

            // The first leg runs across from the left edge to the inner corner. The second runs
            // from the top edge down to that same corner, so the segment GraphicsPath inserts from
            // (Left+m, Top+m) to (Left+m, Top) lies along the second leg.
            m_gpGraphicsPath.AddLine(p_rtBounds.Left, p_rtBounds.Top + fMarkSize, p_rtBounds.Left + fMarkSize, p_rtBounds.Top + fMarkSize);
            m_gpGraphicsPath.AddLine(p_rtBounds.Left + fMarkSize, p_rtBounds.Top, p_rtBounds.Left + fMarkSize, p_rtBounds.Top + fMarkSize);
            m_gpGraphicsPath.FillMode = FillMode.Winding;
        }

        /// <summary>
        /// 上等腰三角形线条
        /// </summary>
        private void ResetTIsoscelesTriangle(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[3];
            // Apex at top centre, with the base along the bottom edge.
            aryPoints[0].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[0].Y = p_rtBounds.Top;
            aryPoints[1].X = p_rtBounds.Right;
            aryPoints[1].Y = p_rtBounds.Bottom;
            aryPoints[2].X = p_rtBounds.Left;
            aryPoints[2].Y = p_rtBounds.Bottom;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 下等腰三角形线条
        /// </summary>
        private void ResetBIsoscelesTriangle(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[3];
            // Apex at bottom centre, with the base along the top edge.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top;
            aryPoints[1].X = p_rtBounds.Right;
            aryPoints[1].Y = p_rtBounds.Top;
            aryPoints[2].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[2].Y = p_rtBounds.Bottom;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 左等腰三角形线条
        /// </summary>
        private void ResetLIsoscelesTriangle(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[3];
            // Apex at the middle of the left edge, with the base along the right edge.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[1].X = p_rtBounds.Right;
            aryPoints[1].Y = p_rtBounds.Top;
            aryPoints[2].X = p_rtBounds.Right;
            aryPoints[2].Y = p_rtBounds.Bottom;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 右等腰三角形线条
        /// </summary>
        private void ResetRIsoscelesTriangle(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[3];
            // Apex at the middle of the right edge, with the base along the left edge.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top;
            aryPoints[1].X = p_rtBounds.Right;
            aryPoints[1].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[2].X = p_rtBounds.Left;
            aryPoints[2].Y = p_rtBounds.Bottom;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 椭圆线条
        /// </summary>
        private void ResetEllipse(RectangleF p_rtBounds)
        {
            // Reset, then a single ellipse that fills the box exactly.
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddEllipse(p_rtBounds);
        }

        /// <summary>
        /// 空心圈线条
        /// </summary>
        private void ResetDoughnut(RectangleF p_rtBounds)
        {
            // Reset also sets FillMode to Alternate, which makes the inner ellipse added below a
            // hole when the path is filled or hit-tested.
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddEllipse(p_rtBounds);
            // Inflate with negative quarters shrinks each side by a quarter, leaving a centred
            // inner ellipse half the size. A 200×100 box at (0,0) becomes (50,25) sized 100×50.
            // p_rtBounds is a struct copy, so the caller's rectangle is unchanged.
            p_rtBounds.Inflate(-p_rtBounds.Width / 4, -p_rtBounds.Height / 4);
            m_gpGraphicsPath.AddEllipse(p_rtBounds);
        }

        /// <summary>
        /// 右上饼线条
        /// </summary>
        private void ResetRTPie(RectangleF p_rtBounds)
        {
            // The pie's ellipse is twice the box in each direction and is placed so its centre
            // lands on the box's bottom-left corner; the 270 to 360 degree sweep then covers
            // exactly the box. For a box at (10,10) sized 40×20, the ellipse rectangle is (−30,10)
            // sized 80×40, with centre (10,30).
            RectangleF rectangle = p_rtBounds;
            rectangle.X = p_rtBounds.Left - p_rtBounds.Width;
            rectangle.Y = p_rtBounds.Top;
            rectangle.Width = p_rtBounds.Width * 2;
            rectangle.Height = p_rtBounds.Height * 2;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPie(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, 270, 90);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 左上饼线条
        /// </summary>
        private void ResetLTPie(RectangleF p_rtBounds)
        {
            // The ellipse starts at the box's top-left and is twice its size, so its centre is the
            // box's bottom-right corner. Sweeping 180 to 270 degrees gives the upper-left quarter,
            // which fills the box.
            RectangleF rectangle = p_rtBounds;
            rectangle.X = p_rtBounds.Left;
            rectangle.Y = p_rtBounds.Top;
            rectangle.Width = p_rtBounds.Width * 2;
            rectangle.Height = p_rtBounds.Height * 2;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPie(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, 180, 90);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 右下饼线条
        /// </summary>
        private void ResetRBPie(RectangleF p_rtBounds)
        {
            // The ellipse is shifted up and left by the box size, centring it on the box's
            // top-left corner. The 0 to 90 degree sweep is the lower-right quarter.
            RectangleF rectangle = p_rtBounds;
            rectangle.X = p_rtBounds.Left - p_rtBounds.Width;
            rectangle.Y = p_rtBounds.Top - p_rtBounds.Height;
            rectangle.Width = p_rtBounds.Width * 2;
            rectangle.Height = p_rtBounds.Height * 2;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPie(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, 0, 90);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 左下饼线条
        /// </summary>
        private void ResetLBPie(RectangleF p_rtBounds)
        {
            // The ellipse is shifted up by the box height, centring it on the box's top-right
            // corner. The 90 to 180 degree sweep is the lower-left quarter.
            RectangleF rectangle = p_rtBounds;
            rectangle.X = p_rtBounds.Left;
            rectangle.Y = p_rtBounds.Top - p_rtBounds.Height;
            rectangle.Width = p_rtBounds.Width * 2;
            rectangle.Height = p_rtBounds.Height * 2;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPie(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, 90, 90);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 五角星线条
        /// </summary>
        private void ResetStar(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[10];
            // Outer tips go in the even slots and inner corners in the odd ones, so the polygon
            // alternates tip and notch. The tips are at the left and right edges a third of the
            // way down, at top centre, and on the bottom edge inset a tenth of the width from each
            // side.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top + p_rtBounds.Height / 3;
            aryPoints[2].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[2].Y = p_rtBounds.Top;
            aryPoints[4].X = p_rtBounds.Right;
            aryPoints[4].Y = p_rtBounds.Top + p_rtBounds.Height / 3;
            aryPoints[6].X = p_rtBounds.Right - p_rtBounds.Width / 10;
            aryPoints[6].Y = p_rtBounds.Bottom;
            aryPoints[8].X = p_rtBounds.Left + p_rtBounds.Width / 10;
            aryPoints[8].Y = p_rtBounds.Bottom;
            // Each inner corner is the point ViewUtil.lineIntersect returns for two star edges.
            // Slot 1, between the left and top tips, pairs the left-to-right tip line with the
            // line from the top tip to the bottom-left tip. All five tips must be filled in before
            // these calls, because the calls read them.
            aryPoints[1] = ViewUtil.lineIntersect(aryPoints[0], aryPoints[4], aryPoints[2], aryPoints[8]);
            aryPoints[3] = ViewUtil.lineIntersect(aryPoints[2], aryPoints[6], aryPoints[0], aryPoints[4]);
            aryPoints[5] = ViewUtil.lineIntersect(aryPoints[8], aryPoints[4], aryPoints[2], aryPoints[6]);
            aryPoints[7] = ViewUtil.lineIntersect(aryPoints[0], aryPoints[6], aryPoints[8], aryPoints[4]);
            aryPoints[9] = ViewUtil.lineIntersect(aryPoints[2], aryPoints[8], aryPoints[0], aryPoints[6]);
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 左下折直线条
        /// </summary>
        private void ResetLBBentShape(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[6];
            // An L-shaped outline with the top-right quarter cut away. For a 100×100 box at (0,0),
            // the points are (0,0), (50,0), (50,50), (100,50), (100,100), (0,100).
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top;
            aryPoints[1].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[1].Y = p_rtBounds.Top;
            aryPoints[2].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[2].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[3].X = p_rtBounds.Right;
            aryPoints[3].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[4].X = p_rtBounds.Right;
            aryPoints[4].Y = p_rtBounds.Bottom;
            aryPoints[5].X = p_rtBounds.Left;
            aryPoints[5].Y = p_rtBounds.Bottom;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 右下折直线条
        /// </summary>
        private void ResetRBBentShape(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[6];
            // The top-left quarter is cut away. The outline starts at mid-height on the left edge
            // and steps up at half the width.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[1].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[1].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[2].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[2].Y = p_rtBounds.Top;
            aryPoints[3].X = p_rtBounds.Right;
            aryPoints[3].Y = p_rtBounds.Top;
            aryPoints[4].X = p_rtBounds.Right;
            aryPoints[4].Y = p_rtBounds.Bottom;
            aryPoints[5].X = p_rtBounds.Left;
            aryPoints[5].Y = p_rtBounds.Bottom;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 左上折直线条
        /// </summary>
        private void ResetLTBentShape(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[6];
            // The bottom-right quarter is cut away, with the step at half width and half height.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top;
            aryPoints[1].X = p_rtBounds.Right;
            aryPoints[1].Y = p_rtBounds.Top;
            aryPoints[2].X = p_rtBounds.Right;
            aryPoints[2].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[3].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[3].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[4].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[4].Y = p_rtBounds.Bottom;
            aryPoints[5].X = p_rtBounds.Left;
            aryPoints[5].Y = p_rtBounds.Bottom;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 右上折直线条
        /// </summary>
        private void ResetRTBentShape(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[6];
            // The bottom-left quarter is cut away; the outline walks clockwise from the top-left
            // corner and returns along mid-height.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top;
            aryPoints[1].X = p_rtBounds.Right;
            aryPoints[1].Y = p_rtBounds.Top;
            aryPoints[2].X = p_rtBounds.Right;
            aryPoints[2].Y = p_rtBounds.Bottom;
            aryPoints[3].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[3].Y = p_rtBounds.Bottom;
            aryPoints[4].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[4].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[5].X = p_rtBounds.Left;
            aryPoints[5].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 交叉形线条
        /// </summary>
        private void ResetCrossShape(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[12];
            // Twelve vertices walk a plus sign clockwise, starting from the left end of its
            // horizontal arm. Both arms are a third of the box thick, so a 90×90 box at (0,0)
            // gives a vertical arm over x 30 to 60 and a horizontal arm over y 30 to 60.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top + p_rtBounds.Height / 3;
            aryPoints[1].X = p_rtBounds.Left + p_rtBounds.Width / 3;
            aryPoints[1].Y = p_rtBounds.Top + p_rtBounds.Height / 3;
            aryPoints[2].X = p_rtBounds.Left + p_rtBounds.Width / 3;
            aryPoints[2].Y = p_rtBounds.Top;
            aryPoints[3].X = p_rtBounds.Right - p_rtBounds.Width / 3;
            aryPoints[3].Y = p_rtBounds.Top;
            aryPoints[4].X = p_rtBounds.Right - p_rtBounds.Width / 3;
            aryPoints[4].Y = p_rtBounds.Top + p_rtBounds.Height / 3;
            aryPoints[5].X = p_rtBounds.Right;
            aryPoints[5].Y = p_rtBounds.Top + p_rtBounds.Height / 3;
            aryPoints[6].X = p_rtBounds.Right;
            aryPoints[6].Y = p_rtBounds.Bottom - p_rtBounds.Height / 3;
            aryPoints[7].X = p_rtBounds.Right - p_rtBounds.Width / 3;
            aryPoints[7].Y = p_rtBounds.Bottom - p_rtBounds.Height / 3;
            aryPoints[8].X = p_rtBounds.Right - p_rtBounds.Width / 3;
            aryPoints[8].Y = p_rtBounds.Bottom;
            aryPoints[9].X = p_rtBounds.Left + p_rtBounds.Width / 3;
            aryPoints[9].Y = p_rtBounds.Bottom;
            aryPoints[10].X = p_rtBounds.Left + p_rtBounds.Width / 3;
            aryPoints[10].Y = p_rtBounds.Bottom - p_rtBounds.Height / 3;
            aryPoints[11].X = p_rtBounds.Left;
            aryPoints[11].Y = p_rtBounds.Bottom - p_rtBounds.Height / 3;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 左流程图线条
        /// </summary>
        private void ResetLeftFlow(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            PointF[] aryRowPoints;
            aryPoints = new PointF[6];
            aryRowPoints = new PointF[6];
            // The first left-pointing chevron occupies the left half. Its tip is at the middle of
            // the left edge, its outer corners are at half width, and its notch is at a quarter
            // width on the midline.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[1].X = p_rtBounds.Left + p_rtBounds.Width / 4;
            aryPoints[1].Y = p_rtBounds.Top;
            aryPoints[2].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[2].Y = p_rtBounds.Top;
            aryPoints[3].X = p_rtBounds.Left + p_rtBounds.Width / 4;
            aryPoints[3].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[4].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[4].Y = p_rtBounds.Bottom;
            aryPoints[5].X = p_rtBounds.Left + p_rtBounds.Width / 4;
            aryPoints[5].Y = p_rtBounds.Bottom;

            // The second chevron is the first shifted right by half the width, so it ends at the
            // right edge.
            aryRowPoints[0].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryRowPoints[0].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryRowPoints[1].X = p_rtBounds.Right - p_rtBounds.Width / 4;
            aryRowPoints[1].Y = p_rtBounds.Top;
            aryRowPoints[2].X = p_rtBounds.Right;
            aryRowPoints[2].Y = p_rtBounds.Top;
            aryRowPoints[3].X = p_rtBounds.Right - p_rtBounds.Width / 4;
            aryRowPoints[3].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryRowPoints[4].X = p_rtBounds.Right;
            aryRowPoints[4].Y = p_rtBounds.Bottom;
            aryRowPoints[5].X = p_rtBounds.Right - p_rtBounds.Width / 4;
            aryRowPoints[5].Y = p_rtBounds.Bottom;
            m_gpGraphicsPath.Reset();
            // Two polygon figures in one path. Because they occupy separate halves of the box,
            // each chevron fills on its own under the Alternate mode that Reset sets.
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.AddPolygon(aryRowPoints);
            m_gpGraphicsPath.CloseAllFigures();
        }

        /// <summary>
        /// 右流程图线条
        /// </summary>
        private void ResetRightFlow(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            PointF[] aryRowPoints;
            aryPoints = new PointF[6];
            aryRowPoints = new PointF[6];
            // A right-pointing chevron in the left half. Its tail corners are at Left and
            // Left+W/4, its tip is at half width on the midline, and its notch is at a quarter
            // width.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top;
            aryPoints[1].X = p_rtBounds.Left + p_rtBounds.Width / 4;
            aryPoints[1].Y = p_rtBounds.Top;
            aryPoints[2].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[2].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[3].X = p_rtBounds.Left + p_rtBounds.Width / 4;
            aryPoints[3].Y = p_rtBounds.Bottom;
            aryPoints[4].X = p_rtBounds.Left;
            aryPoints[4].Y = p_rtBounds.Bottom;
            aryPoints[5].X = p_rtBounds.Left + p_rtBounds.Width / 4;
            aryPoints[5].Y = p_rtBounds.Top + p_rtBounds.Height / 2;

            // The same chevron shifted right by half the width, so its tip reaches the right edge.
            aryRowPoints[0].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryRowPoints[0].Y = p_rtBounds.Top;
            aryRowPoints[1].X = p_rtBounds.Right - p_rtBounds.Width / 4;
            aryRowPoints[1].Y = p_rtBounds.Top;
            aryRowPoints[2].X = p_rtBounds.Right;
            aryRowPoints[2].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryRowPoints[3].X = p_rtBounds.Right - p_rtBounds.Width / 4;
            aryRowPoints[3].Y = p_rtBounds.Bottom;
            aryRowPoints[4].X = p_rtBounds.Right - p_rtBounds.Width / 2;
            aryRowPoints[4].Y = p_rtBounds.Bottom;
            aryRowPoints[5].X = p_rtBounds.Right - p_rtBounds.Width / 4;
            aryRowPoints[5].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.AddPolygon(aryRowPoints);
            m_gpGraphicsPath.CloseAllFigures();
        }

        /// <summary>
        /// 上流程图线条
        /// </summary>
        private void ResetTopFlow(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            PointF[] aryRowPoints;
            aryPoints = new PointF[6];
            aryRowPoints = new PointF[6];
            // Upward chevrons stacked in the top and bottom halves. The first spans Top to
            // Top+H/2, with its tip at top centre and its notch at centre Top+H/4.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top + p_rtBounds.Height / 4;
            aryPoints[1].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[1].Y = p_rtBounds.Top;
            aryPoints[2].X = p_rtBounds.Right;
            aryPoints[2].Y = p_rtBounds.Top + p_rtBounds.Height / 4;
            aryPoints[3].X = p_rtBounds.Right;
            aryPoints[3].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[4].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[4].Y = p_rtBounds.Top + p_rtBounds.Height / 4;
            aryPoints[5].X = p_rtBounds.Left;
            aryPoints[5].Y = p_rtBounds.Top + p_rtBounds.Height / 2;

            // The second repeats the first shifted down by half the height, ending at the bottom
            // edge.
            aryRowPoints[0].X = p_rtBounds.Left;
            aryRowPoints[0].Y = p_rtBounds.Bottom - p_rtBounds.Height / 4;
            aryRowPoints[1].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryRowPoints[1].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryRowPoints[2].X = p_rtBounds.Right;
            aryRowPoints[2].Y = p_rtBounds.Bottom - p_rtBounds.Height / 4;
            aryRowPoints[3].X = p_rtBounds.Right;
            aryRowPoints[3].Y = p_rtBounds.Bottom;
            aryRowPoints[4].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryRowPoints[4].Y = p_rtBounds.Bottom - p_rtBounds.Height / 4;
            aryRowPoints[5].X = p_rtBounds.Left;
            aryRowPoints[5].Y = p_rtBounds.Bottom;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.AddPolygon(aryRowPoints);
            m_gpGraphicsPath.CloseAllFigures();
        }

        /// <summary>
        /// 下流程图线条
        /// </summary>
        private void ResetBottomFlow(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            PointF[] aryRowPoints;
            aryPoints = new PointF[6];
            aryRowPoints = new PointF[6];
            // Downward chevrons. The first spans the top half, with its tip at centre Top+H/2 and
            // its notch at centre Top+H/4.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top;
            aryPoints[1].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[1].Y = p_rtBounds.Top + p_rtBounds.Height / 4;
            aryPoints[2].X = p_rtBounds.Right;
            aryPoints[2].Y = p_rtBounds.Top;
            aryPoints[3].X = p_rtBounds.Right;
            aryPoints[3].Y = p_rtBounds.Top + p_rtBounds.Height / 4;
            aryPoints[4].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[4].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[5].X = p_rtBounds.Left;
            aryPoints[5].Y = p_rtBounds.Top + p_rtBounds.Height / 4;

            // The same chevron moved down by half the height, with its tip at bottom centre.
            aryRowPoints[0].X = p_rtBounds.Left;
            aryRowPoints[0].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryRowPoints[1].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryRowPoints[1].Y = p_rtBounds.Bottom - p_rtBounds.Height / 4;
            aryRowPoints[2].X = p_rtBounds.Right;
            aryRowPoints[2].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryRowPoints[3].X = p_rtBounds.Right;
            aryRowPoints[3].Y = p_rtBounds.Bottom - p_rtBounds.Height / 4;
            aryRowPoints[4].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryRowPoints[4].Y = p_rtBounds.Bottom;
            aryRowPoints[5].X = p_rtBounds.Left;
            aryRowPoints[5].Y = p_rtBounds.Bottom - p_rtBounds.Height / 4;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.AddPolygon(aryRowPoints);
            m_gpGraphicsPath.CloseAllFigures();
        }

        /// <summary>
        /// 左箭头线条
        /// </summary>
        private void ResetLeftArrow(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[7];
            // The head fills the left half, with its tip at mid-height on the left edge. The shaft
            // spans the right half and the middle half of the height, Top+H/4 to Bottom−H/4. For a
            // 100×80 box at (0,0): tip at (0,40), shaft over y 20 to 60.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[1].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[1].Y = p_rtBounds.Top;
            aryPoints[2].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[2].Y = p_rtBounds.Top + p_rtBounds.Height / 4;
            aryPoints[3].X = p_rtBounds.Right;
            aryPoints[3].Y = p_rtBounds.Top + p_rtBounds.Height / 4;
            aryPoints[4].X = p_rtBounds.Right;
            aryPoints[4].Y = p_rtBounds.Bottom - p_rtBounds.Height / 4;
            aryPoints[5].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[5].Y = p_rtBounds.Bottom - p_rtBounds.Height / 4;
            aryPoints[6].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[6].Y = p_rtBounds.Bottom;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 右箭头线条
        /// </summary>
        private void ResetRightArrow(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[7];
            // Mirror of the left arrow: the shaft is on the left half, and the head is on the
            // right half with its tip at mid-height on the right edge.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top + p_rtBounds.Height / 4;
            aryPoints[1].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[1].Y = p_rtBounds.Top + p_rtBounds.Height / 4;
            aryPoints[2].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[2].Y = p_rtBounds.Top;
            aryPoints[3].X = p_rtBounds.Right;
            aryPoints[3].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[4].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[4].Y = p_rtBounds.Bottom;
            aryPoints[5].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[5].Y = p_rtBounds.Bottom - p_rtBounds.Height / 4;
            aryPoints[6].X = p_rtBounds.Left;
            aryPoints[6].Y = p_rtBounds.Bottom - p_rtBounds.Height / 4;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 上箭头线条
        /// </summary>
        private void ResetTopArrow(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[7];
            // The head is in the top half with its tip at top centre. The shaft is in the lower
            // half, inset a quarter width on each side, so it is half the box wide.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[1].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[1].Y = p_rtBounds.Top;
            aryPoints[2].X = p_rtBounds.Right;
            aryPoints[2].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[3].X = p_rtBounds.Right - p_rtBounds.Width / 4;
            aryPoints[3].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[4].X = p_rtBounds.Right - p_rtBounds.Width / 4;
            aryPoints[4].Y = p_rtBounds.Bottom;
            aryPoints[5].X = p_rtBounds.Left + p_rtBounds.Width / 4;
            aryPoints[5].Y = p_rtBounds.Bottom;
            aryPoints[6].X = p_rtBounds.Left + p_rtBounds.Width / 4;
            aryPoints[6].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 下箭头线条
        /// </summary>
        private void ResetBottomArrow(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[7];
            // The shaft is in the top half and is half the box wide. The head is in the bottom
            // half with its tip at bottom centre.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[1].X = p_rtBounds.Left + p_rtBounds.Width / 4;
            aryPoints[1].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[2].X = p_rtBounds.Left + p_rtBounds.Width / 4;
            aryPoints[2].Y = p_rtBounds.Top;
            aryPoints[3].X = p_rtBounds.Right - p_rtBounds.Width / 4;
            aryPoints[3].Y = p_rtBounds.Top;
            aryPoints[4].X = p_rtBounds.Right - p_rtBounds.Width / 4;
            aryPoints[4].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[5].X = p_rtBounds.Right;
            aryPoints[5].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[6].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[6].Y = p_rtBounds.Bottom;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();

        }

        /// <summary>
        /// 左右箭头线条
        /// </summary>
        private void ResetLeftRightArrow(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[10];
            // Two heads, each a third of the width, are joined by a shaft over the middle third
            // that is half the height thick. The ten vertices walk clockwise from the left tip.
            // For a 90×40 box at (0,0), the heads end at x 30 and 60 and the shaft spans y 10 to
            // 30.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[1].X = p_rtBounds.Left + p_rtBounds.Width / 3;
            aryPoints[1].Y = p_rtBounds.Top;
            aryPoints[2].X = p_rtBounds.Left + p_rtBounds.Width / 3;
            aryPoints[2].Y = p_rtBounds.Top + p_rtBounds.Height / 4;
            aryPoints[3].X = p_rtBounds.Right - p_rtBounds.Width / 3;
            aryPoints[3].Y = p_rtBounds.Top + p_rtBounds.Height / 4;
            aryPoints[4].X = p_rtBounds.Right - p_rtBounds.Width / 3;
            aryPoints[4].Y = p_rtBounds.Top;
            aryPoints[5].X = p_rtBounds.Right;
            aryPoints[5].Y = p_rtBounds.Top + p_rtBounds.Height / 2;
            aryPoints[6].X = p_rtBounds.Right - p_rtBounds.Width / 3;
            aryPoints[6].Y = p_rtBounds.Bottom;
            aryPoints[7].X = p_rtBounds.Right - p_rtBounds.Width / 3;
            aryPoints[7].Y = p_rtBounds.Bottom - p_rtBounds.Height / 4;
            aryPoints[8].X = p_rtBounds.Left + p_rtBounds.Width / 3;
            aryPoints[8].Y = p_rtBounds.Bottom - p_rtBounds.Height / 4;
            aryPoints[9].X = p_rtBounds.Left + p_rtBounds.Width / 3;
            aryPoints[9].Y = p_rtBounds.Bottom;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 上下箭头线条
        /// </summary>
        private void ResetTopBottomArrow(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[10];
            // Vertical version: the heads are each a third of the height, with tips at top and
            // bottom centre. The shaft is half the width, Left+W/4 to Right−W/4, over the middle
            // third.
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top + p_rtBounds.Height / 3;
            aryPoints[1].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[1].Y = p_rtBounds.Top;
            aryPoints[2].X = p_rtBounds.Right;
            aryPoints[2].Y = p_rtBounds.Top + p_rtBounds.Height / 3;
            aryPoints[3].X = p_rtBounds.Right - p_rtBounds.Width / 4;
            aryPoints[3].Y = p_rtBounds.Top + p_rtBounds.Height / 3;
            aryPoints[4].X = p_rtBounds.Right - p_rtBounds.Width / 4;
            aryPoints[4].Y = p_rtBounds.Bottom - p_rtBounds.Height / 3;
            aryPoints[5].X = p_rtBounds.Right;
            aryPoints[5].Y = p_rtBounds.Bottom - p_rtBounds.Height / 3;
            aryPoints[6].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            aryPoints[6].Y = p_rtBounds.Bottom;
            aryPoints[7].X = p_rtBounds.Left;
            aryPoints[7].Y = p_rtBounds.Bottom - p_rtBounds.Height / 3;
            aryPoints[8].X = p_rtBounds.Left + p_rtBounds.Width / 4;
            aryPoints[8].Y = p_rtBounds.Bottom - p_rtBounds.Height / 3;
            aryPoints[9].X = p_rtBounds.Left + p_rtBounds.Width / 4;
            aryPoints[9].Y = p_rtBounds.Top + p_rtBounds.Height / 3;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
        }

        /// <summary>
        /// 四分之一圆界线
        /// </summary>
        private void ResetQuadrant(RectangleF p_rtBounds)
        {

        }

        /// <summary>
        /// 二分之一圆界线
        /// </summary>
        private void ResetHalfQuadrant(RectangleF p_rtBounds)
        {

        }

        /// <summary>
        /// 横梁
        /// </summary>
        private void ResetHorzBeam(RectangleF p_rtBounds)
        {
            // Three open figures, each begun by StartFigure so the lines are not chained into one
            // polyline. Two are end ticks at the left and right edges over the middle half of the
            // height; the third is a bar at mid-height.
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.StartFigure();
            m_gpGraphicsPath.AddLine(p_rtBounds.Left, p_rtBounds.Top + p_rtBounds.Height / 4, p_rtBounds.Left, p_rtBounds.Bottom - p_rtBounds.Height / 4);
            m_gpGraphicsPath.StartFigure();
            m_gpGraphicsPath.AddLine(p_rtBounds.Right, p_rtBounds.Top + p_rtBounds.Height / 4, p_rtBounds.Right, p_rtBounds.Bottom - p_rtBounds.Height / 4);
            m_gpGraphicsPath.StartFigure();
            // Top + H/2 and Bottom − H/2 are the same Y, so the bar is horizontal.
            m_gpGraphicsPath.AddLine(p_rtBounds.Left, p_rtBounds.Top + p_rtBounds.Height / 2, p_rtBounds.Right, p_rtBounds.Bottom - p_rtBounds.Height / 2);
        }

        /// <summary>
        /// 竖梁
        /// </summary>
        private void ResetVertBeam(RectangleF p_rtBounds)
        {
            // The same layout turned: end ticks along the top and bottom edges over the middle
            // half of the width, and a vertical bar at mid-width.
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.StartFigure();
            m_gpGraphicsPath.AddLine(p_rtBounds.Left + p_rtBounds.Width / 4, p_rtBounds.Top, p_rtBounds.Right - p_rtBounds.Width / 4, p_rtBounds.Top);
            m_gpGraphicsPath.StartFigure();
            m_gpGraphicsPath.AddLine(p_rtBounds.Left + p_rtBounds.Width / 4, p_rtBounds.Bottom, p_rtBounds.Right - p_rtBounds.Width / 4, p_rtBounds.Bottom);
            m_gpGraphicsPath.StartFigure();
            m_gpGraphicsPath.AddLine(p_rtBounds.Left + p_rtBounds.Width / 2, p_rtBounds.Top, p_rtBounds.Left + p_rtBounds.Width / 2, p_rtBounds.Bottom);
        }

        /// <summary>
        /// 圆柱体线条
        /// </summary>
        private void ResetCylinder(RectangleF p_rtBounds)
        {
            m_gpGraphicsPath.Reset();
            // The cap height c is a quarter of the shorter side. An 80×200 box gives c = 20, a top
            // ellipse of 80×20, and side lines from 10 below the top to 10 above the bottom.
            float fCapHeight = p_rtBounds.Width < p_rtBounds.Height ? p_rtBounds.Width / 4 : p_rtBounds.Height / 4;
            // The right side, the lower half of the bottom ellipse (0 to 180 degrees, from its
            // right end round to its left), and the left side form one figure, joined by
            // GraphicsPath.
            m_gpGraphicsPath.AddLine(p_rtBounds.Right, p_rtBounds.Top + fCapHeight / 2,
                p_rtBounds.Right, p_rtBounds.Bottom - fCapHeight / 2);
            m_gpGraphicsPath.AddArc(p_rtBounds.Left, p_rtBounds.Bottom - fCapHeight,
                p_rtBounds.Width, fCapHeight, 0, 180);
            m_gpGraphicsPath.AddLine(p_rtBounds.Left, p_rtBounds.Bottom - fCapHeight / 2,
                p_rtBounds.Left, p_rtBounds.Top + fCapHeight / 2);
            // The whole top ellipse is a separate figure. Its lower half lies inside the body, and
            // under Winding that overlap fills rather than alternating to empty.
            m_gpGraphicsPath.AddEllipse(p_rtBounds.Left, p_rtBounds.Top, p_rtBounds.Width, fCapHeight);
            m_gpGraphicsPath.FillMode = FillMode.Winding;
        }

        /// <summary>
        /// 六面体线条
        /// </summary>
        private void ResetHexahedron(RectangleF p_rtBounds)
        {
            PointF[] aryPoints;
            aryPoints = new PointF[6];
            // The silhouette of a box seen at an angle: the top-left and bottom-right corners are
            // cut by a quarter of each side. For a 100×100 box at (0,0): (0,25), (25,0), (100,0),
            // (100,75), (75,100), (0,100).
            aryPoints[0].X = p_rtBounds.Left;
            aryPoints[0].Y = p_rtBounds.Top + p_rtBounds.Height / 4;
            aryPoints[1].X = p_rtBounds.Left + p_rtBounds.Width / 4;
            aryPoints[1].Y = p_rtBounds.Top;
            aryPoints[2].X = p_rtBounds.Right;
            aryPoints[2].Y = p_rtBounds.Top;
            aryPoints[3].X = p_rtBounds.Right;
            aryPoints[3].Y = p_rtBounds.Bottom - p_rtBounds.Height / 4;
            aryPoints[4].X = p_rtBounds.Right - p_rtBounds.Width / 4;
            aryPoints[4].Y = p_rtBounds.Bottom;
            aryPoints[5].X = p_rtBounds.Left;
            aryPoints[5].Y = p_rtBounds.Bottom;

            PointF pBack;
            pBack = new PointF();
            // pBack is where the three inner edges meet, at (Right−W/4, Top+H/4), which is (75,25)
            // in that example.
            pBack.X = p_rtBounds.Right - p_rtBounds.Width / 4;
            pBack.Y = p_rtBounds.Top + p_rtBounds.Height / 4;

            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(aryPoints);
            m_gpGraphicsPath.CloseFigure();
            // Each inner edge gets its own StartFigure, so the lines from pBack to the left,
            // bottom and top-right vertices are not chained to the polygon or to each other.
            m_gpGraphicsPath.StartFigure();
            m_gpGraphicsPath.AddLine(aryPoints[0], pBack);
            m_gpGraphicsPath.StartFigure();
            m_gpGraphicsPath.AddLine(pBack, aryPoints[4]);
            m_gpGraphicsPath.StartFigure();
            m_gpGraphicsPath.AddLine(pBack, aryPoints[2]);
            m_gpGraphicsPath.FillMode = FillMode.Winding;
        }

        /// <summary>
        /// 圆锥线条
        /// </summary>
        private void ResetCone(RectangleF p_rtBounds)			//圆锥
        {
            m_gpGraphicsPath.Reset();
            // The cap height uses the same rule as the cylinder: a quarter of the shorter side.
            float fCapHeight = p_rtBounds.Width < p_rtBounds.Height ? p_rtBounds.Width / 4 : p_rtBounds.Height / 4;
            // The base ellipse spans the full width along the bottom edge. AddEllipse adds it as a
            // closed figure, so the side lines that follow start a new figure.
            m_gpGraphicsPath.AddEllipse(p_rtBounds.Left, p_rtBounds.Bottom - fCapHeight, p_rtBounds.Width, fCapHeight);
            // The sides run from a point c/20 above the base ellipse's mid-height, up to the apex
            // at top centre, and down to the matching point on the right. For a 100×100 box at
            // (0,0), c = 25 and both side ends are at y = 100 − 12.5 − 1.25 = 86.25.
            m_gpGraphicsPath.AddLine(p_rtBounds.Left, p_rtBounds.Bottom - fCapHeight / 2 - fCapHeight / 20,
                p_rtBounds.Left + p_rtBounds.Width / 2, p_rtBounds.Top);
            m_gpGraphicsPath.AddLine(p_rtBounds.Left + p_rtBounds.Width / 2, p_rtBounds.Top,
                p_rtBounds.Right, p_rtBounds.Bottom - fCapHeight / 2 - fCapHeight / 20);
            m_gpGraphicsPath.FillMode = FillMode.Winding;
        }

        /// <summary>
        /// 三棱锥线条
        /// </summary>
        private void ResetTriangularPyramid(RectangleF p_rtBounds)
        {
            PointF[] pPoints;
            pPoints = new PointF[4];
            // The left and right base corners are three quarters of the way down, the apex is at
            // top centre, and the front corner is at bottom centre. The polygon is the kite these
            // four points form.
            pPoints[0].X = p_rtBounds.Left;
            pPoints[0].Y = p_rtBounds.Bottom - p_rtBounds.Height / 4;
            pPoints[1].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            pPoints[1].Y = p_rtBounds.Top;
            pPoints[2].X = p_rtBounds.Right;
            pPoints[2].Y = p_rtBounds.Bottom - p_rtBounds.Height / 4;
            pPoints[3].X = p_rtBounds.Left + p_rtBounds.Width / 2;
            pPoints[3].Y = p_rtBounds.Bottom;
            m_gpGraphicsPath.Reset();
            m_gpGraphicsPath.AddPolygon(pPoints);
            m_gpGraphicsPath.CloseFigure();
            // The back base edge (left to right corner) and the front edge (apex to bottom corner)
            // are separate figures, each closed after its single line. The pyramid keeps the
            // Alternate fill mode that Reset leaves.
            m_gpGraphicsPath.AddLine(pPoints[0], pPoints[2]);
            m_gpGraphicsPath.CloseFigure();
            m_gpGraphicsPath.AddLine(pPoints[1], pPoints[3]);
            m_gpGraphicsPath.CloseFigure();
        }
        #endregion 

        #region 绘制

        /// <summary>
        /// 绘制自由形状
        /// </summary>
        public override void Draw(Graphics p_gGraphics)
        {
            // Returns without drawing when the path reference is null.
            if (m_gpGraphicsPath == null) { return; }
            // Same dispatch as the Bounds setter. Most cases go to a routine that calls DrawPath;
            // HorzBeam and VertBeam stroke the path with no fill; Quadrant and HalfQuadrant draw
            // axes and ticks from m_rtBounds. A value with no case draws nothing.
            switch (m_enumShapeType)
            {
                #region 各自由形状绘制
                case ShapeType.Rectangle:
                    DrawRectangle(p_gGraphics);
                    break;

                case ShapeType.RoundRectangle:
                    DrawRoundRectangle(p_gGraphics);
                    break;

                case ShapeType.Ellipse:
                    DrawEllipse(p_gGraphics);
                    break;

                case ShapeType.Diamond:
                    DrawDiamond(p_gGraphics);
                    break;

                case ShapeType.RBRightAngledTriangle:
                    DrawRBRightAngledTriangle(p_gGraphics);
                    break;

                case ShapeType.LBRightAngledTriangle:
                    DrawLBRightAngledTriangle(p_gGraphics);
                    break;

                case ShapeType.RTRightAngledTriangle:
                    DrawRTRightAngledTriangle(p_gGraphics);
                    break;

                case ShapeType.LTRightAngledTriangle:
                    DrawLTRightAngledTriangle(p_gGraphics);
                    break;

                case ShapeType.TIsoscelesTriangle:
                    DrawTIsoscelesTriangle(p_gGraphics);
                    break;

                case ShapeType.BIsoscelesTriangle:
                    DrawBIsoscelesTriangle(p_gGraphics);
                    break;

                case ShapeType.LIsoscelesTriangle:
                    DrawLIsoscelesTriangle(p_gGraphics);
                    break;

                case ShapeType.RIsoscelesTriangle:
                    DrawRIsoscelesTriangle(p_gGraphics);
                    break;

                case ShapeType.LTPie:
                    DrawLTPie(p_gGraphics);
                    break;

                case ShapeType.RTPie:
                    DrawRTPie(p_gGraphics);
                    break;

                case ShapeType.LBPie:
                    DrawLBPie(p_gGraphics);
                    break;

                case ShapeType.RBPie:
                    DrawRBPie(p_gGraphics);
                    break;

                case ShapeType.RBBentShape:
                    DrawRBBentShape(p_gGraphics);
                    break;

                case ShapeType.LBBentShape:
                    DrawLBBentShape(p_gGraphics);
                    break;

                case ShapeType.RTBentShape:
                    DrawRTBentShape(p_gGraphics);
                    break;

                case ShapeType.LTBentShape:
                    DrawLTBentShape(p_gGraphics);
                    break;

                case ShapeType.Parallelogram:
                    DrawParallelogram(p_gGraphics);
                    break;

                case ShapeType.Trapezoid:
                    DrawTrapezoid(p_gGraphics);
                    break;

                case ShapeType.Hexagon:
                    DrawHexagon(p_gGraphics);
                    break;

                case ShapeType.CrossShape:
                    DrawCrossShape(p_gGraphics);
                    break;
                case ShapeType.LeftFlow:
                    DrawLeftFlow(p_gGraphics);
                    break;
                case ShapeType.RightFlow:
                    DrawRightFlow(p_gGraphics);
                    break;
                case ShapeType.TopFlow:
                    DrawTopFlow(p_gGraphics);
                    break;
                case ShapeType.BottomFlow:
                    DrawBottomFlow(p_gGraphics);
                    break;
                case ShapeType.LeftArrow:
                    DrawLeftArrow(p_gGraphics);
                    break;
                case ShapeType.RightArrow:
                    DrawRightArrow(p_gGraphics);
                    break;
                case ShapeType.TopArrow:
                    DrawTopArrow(p_gGraphics);
                    break;
                case ShapeType.BottomArrow:
                    DrawBottomArrow(p_gGraphics);
                    break;
                case ShapeType.Star:
                    DrawStar(p_gGraphics);
                    break;
                case ShapeType.Doughnut:
                    DrawDoughnut(p_gGraphics);
                    break;
                case ShapeType.LeftRightArrow:
                    DrawLeftRightArrow(p_gGraphics);
                    break;
                case ShapeType.TopBottomArrow:
                    DrawTopBottomArrow(p_gGraphics);
                    break;
                case ShapeType.HorzBeam:
                    DrawHorzBeam(p_gGraphics);
                    break;
                case ShapeType.VertBeam:
                    DrawVertBeam(p_gGraphics);
                    break;
                case ShapeType.Quadrant:
                    DrawQuadrant(p_gGraphics);
                    break;
                case ShapeType.HalfQuadrant:
                    DrawHalfQuadrant(p_gGraphics);
                    break;
                case ShapeType.Hexahedron:
                    DrawHexahedron(p_gGraphics);
                    break;
                case ShapeType.TriangularPyramid:
                    DrawTriangularPyramid(p_gGraphics);
                    break;
                case ShapeType.Cone:
                    DrawCone(p_gGraphics);
                    break;
                case ShapeType.Cylinder:
                    DrawCylinder(p_gGraphics);
                    break;
                #endregion
            }
        }
        #endregion 绘制


        #region 命中测试


        /// <summary>
        /// 判断是否选中当前的自由形状
        /// </summary>
        public override bool HitTest(PointF p_ptPoint)
        {
            // A point inside the rectangle last assigned to Bounds counts as a hit straight away.
            // The fill and outline tests below are reached only for points outside that rectangle.
            if (m_rtBounds.Contains(p_ptPoint)) { return true; }
            // The interior test applies only when the shape is filled. IsVisible follows the
            // path's fill mode, so a point in the doughnut's hole does not pass this test.
            if (m_dpDrawProperty.ShapeFillFace && m_gpGraphicsPath.IsVisible(p_ptPoint))
            {
                return true;
            }
            // The outline test runs only when a border is drawn. A shape that is neither filled
            // nor bordered can therefore be hit only through its bounding rectangle.
            if (m_dpDrawProperty.ShapeDrawBorder)
            {
                // A fresh pen from the same factory DrawPath uses makes IsOutlineVisible test the
                // band the border covers on screen. The pen is disposed straight after the test.
                Pen pen = m_dpDrawProperty.GetNewShapePen();
                bool boolVisible = m_gpGraphicsPath.IsOutlineVisible(p_ptPoint, pen);
                pen.Dispose();
                pen = null;
                if (boolVisible) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Shared painter for path-based shapes: fill first, then stroke, so the border lies on top
        /// of the fill. The brush and pen are created on each call from DrawProperty and disposed
        /// at once, so style changes show on the next paint.
        /// </summary>
        private void DrawPath(Graphics p_gGraphics)
        {
            if (m_dpDrawProperty.ShapeFillFace)
            {
                SolidBrush pBrush = m_dpDrawProperty.GetNewShapeBrush();
                // FillPath follows the path's FillMode. This is how the doughnut keeps its hole
                // and how the routines that set Winding fill overlapping figures as one region.
                p_gGraphics.FillPath(pBrush, m_gpGraphicsPath);
                pBrush.Dispose();
                pBrush = null;
            }
            if (m_dpDrawProperty.ShapeDrawBorder)
            {
                Pen pen = m_dpDrawProperty.GetNewShapePen();
                // DrawPath strokes open figures too, which is how the right-angle markers, solid
                // edges and beam lines appear.
                p_gGraphics.DrawPath(pen, m_gpGraphicsPath);
                pen.Dispose();
                pen = null;
            }
        }
        #endregion 命中测试

        #region 各自由形状的绘制
        /// <summary>
        /// 绘制矩形
        /// </summary>
        private void DrawRectangle(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制圆角矩形
        /// </summary>
        private void DrawRoundRectangle(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制平行四边形
        /// </summary>
        private void DrawParallelogram(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制梯形
        /// </summary>
        private void DrawTrapezoid(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制菱形
        /// </summary>
        private void DrawDiamond(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制五边形
        /// </summary>
        private void DrawPentagon(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制六边形
        /// </summary>
        private void DrawHexagon(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制右下角直角三角形
        /// </summary>
        private void DrawRBRightAngledTriangle(Graphics p_gGraphics)
        {
            // The right-angle marker legs are open figures in the same path, so they are stroked
            // with the triangle's pen; they enclose no area to fill.
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制左下角直角三角形
        /// </summary>
        private void DrawLBRightAngledTriangle(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制右上角直角三角形
        /// </summary>
        private void DrawRTRightAngledTriangle(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制左上角直角三角形
        /// </summary>
        private void DrawLTRightAngledTriangle(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制上等腰三角形
        /// </summary>
        private void DrawTIsoscelesTriangle(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制下等腰三角形
        /// </summary>
        private void DrawBIsoscelesTriangle(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制左等腰三角形
        /// </summary>
        private void DrawLIsoscelesTriangle(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制右等腰三角形
        /// </summary>
        private void DrawRIsoscelesTriangle(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制椭圆
        /// </summary>
        private void DrawEllipse(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制左上饼
        /// </summary>
        private void DrawLTPie(Graphics p_gGraphics)
        {
            // Paints only the quarter of the double-size ellipse kept by ResetLTPie, including the
            // two radial edges that AddPie adds.
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制左下饼
        /// </summary>
        private void DrawLBPie(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制右上饼
        /// </summary>
        private void DrawRTPie(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制右下饼
        /// </summary>
        private void DrawRBPie(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制五角星
        /// </summary>
        private void DrawStar(Graphics p_gGraphics)
        {
            // The fill covers the ten-point star outline; the inner corners from
            // ViewUtil.lineIntersect are plain vertices here.
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制空心圈
        /// </summary>
        private void DrawDoughnut(Graphics p_gGraphics)
        {
            // Under the Alternate fill mode left by ResetDoughnut, the ring between the ellipses
            // is filled and the centre stays clear. Both ellipses are stroked.
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制右下折直线
        /// </summary>
        private void DrawRBBentShape(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制右上折直线
        /// </summary>
        private void DrawRTBentShape(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制左下折直线
        /// </summary>
        private void DrawLBBentShape(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制左上折直线
        /// </summary>
        private void DrawLTBentShape(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制交叉形
        /// </summary>
        private void DrawCrossShape(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制自由形
        /// </summary>
        private void DrawFreeShape(Graphics p_gGraphics)
        {
            if (m_gpGraphicsPath.PointCount > 0)
            {
                DrawPath(p_gGraphics);
            }
        }

        /// <summary>
        /// 绘制左流程图
        /// </summary>
        private void DrawLeftFlow(Graphics p_gGraphics)
        {
            // Both chevrons are filled and stroked as separate figures by this one call.
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制右流程图
        /// </summary>
        private void DrawRightFlow(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制上流程图
        /// </summary>
        private void DrawTopFlow(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制下流程图
        /// </summary>
        private void DrawBottomFlow(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制左箭头
        /// </summary>
        private void DrawLeftArrow(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制右箭头
        /// </summary>
        private void DrawRightArrow(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制上箭头
        /// </summary>
        private void DrawTopArrow(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制下箭头
        /// </summary>
        private void DrawBottomArrow(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制左右箭头
        /// </summary>
        private void DrawLeftRightArrow(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制上下箭头
        /// </summary>
        private void DrawTopBottomArrow(Graphics p_gGraphics)
        {
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制笔迹
        /// </summary>
        private void DrawFreeDraw(Graphics p_gGraphics)
        {
            if (m_dpDrawProperty.ShapeDrawBorder && m_gpGraphicsPath.PointCount > 0)
            {
                Pen pPen = m_dpDrawProperty.GetNewShapePen();
                p_gGraphics.DrawPath(pPen, m_gpGraphicsPath);
                pPen.Dispose();
                pPen = null;
            }
        }

        /// <summary>
        /// 绘制四分之一圆界线
        /// </summary>
        private void DrawQuadrant(Graphics p_gGraphics)
        {
            // The origin is the box centre and the tick spacing is a twelfth of each side, so five
            // ticks fit on each half-axis before the edge at six spacings. For 240×120, the
            // spacings are 20 and 10, and the tick length is the larger spacing halved, 10, drawn
            // 5 to each side of the axis.
            float fOriginX = m_rtBounds.Left + m_rtBounds.Width / 2;
            float fOriginY = m_rtBounds.Top + m_rtBounds.Height / 2;
            float fTickSpacingX = m_rtBounds.Width / 12;
            float fTickSpacingY = m_rtBounds.Height / 12;
            float fTickLength = fTickSpacingX > fTickSpacingY ? fTickSpacingX / 2 : fTickSpacingY / 2;
            float fHalfTickLength = fTickLength / 2;
            float fBeginX, fBeginY, fEndX, fEndY;
            int i;
            // The axis pen takes the border colour and width straight from DrawProperty. Arrow
            // caps on both ends show the axes running both ways.
            Pen pAxisPen = new Pen(m_dpDrawProperty.ShapeBorderColor, m_dpDrawProperty.ShapeBorderWidth);          //步长轴线界线笔
            pAxisPen.StartCap = LineCap.Custom;
            pAxisPen.EndCap = LineCap.Custom;
            // AdjustableArrowCap(5, 5, false) is an unfilled arrowhead 5 pen widths wide and 5
            // high.
            pAxisPen.CustomStartCap = new AdjustableArrowCap(5, 5, false);
            pAxisPen.CustomEndCap = new AdjustableArrowCap(5, 5, false);
            p_gGraphics.DrawLine(pAxisPen, m_rtBounds.Left, fOriginY, m_rtBounds.Right, fOriginY);      //绘制横轴
            p_gGraphics.DrawLine(pAxisPen, fOriginX, m_rtBounds.Top, fOriginX, m_rtBounds.Bottom);        //绘制纵轴
            // The caps read back from the pen are disposed once both axes are drawn, and the pen's
            // ends are then set to NoAnchor.
            pAxisPen.CustomStartCap.Dispose();
            pAxisPen.CustomEndCap.Dispose();
            pAxisPen.StartCap = LineCap.NoAnchor;					//没有起点箭头                                             
            pAxisPen.EndCap = LineCap.NoAnchor;						//没有终点箭头

            // Ticks use the shape pen from GetNewShapePen, not the axis pen.
            Pen pLinePen = m_dpDrawProperty.GetNewShapePen(); //自由形线条笔记
            // Ticks on the horizontal axis left of the origin, at origin − i·fTickSpacingX for i =
            // 1 to 5. With spacing 20, they sit 20 to 100 left of centre.
            for (i = 1; i <= 5; i++)
            {
                fBeginX = fOriginX - i * fTickSpacingX;
                fBeginY = fOriginY - fHalfTickLength;
                fEndX = fBeginX;
                fEndY = fOriginY + fHalfTickLength;
                p_gGraphics.DrawLine(pLinePen, fBeginX, fBeginY, fEndX, fEndY);			//在横轴上画步长轴线 自左向右
            }
            // Matching ticks to the right of the origin, at origin + i·fTickSpacingX.
            for (i = 1; i <= 5; i++)
            {
                fBeginX = fOriginX + i * fTickSpacingX;
                fBeginY = fOriginY - fHalfTickLength;
                fEndX = fBeginX;
                fEndY = fOriginY + fHalfTickLength;
                p_gGraphics.DrawLine(pLinePen, fBeginX, fBeginY, fEndX, fEndY);			//在横轴上画步长轴线 自左向右
            }
            // Ticks on the vertical axis above the origin, at i·fTickSpacingY for i = 1 to 5.
            for (i = 1; i <= 5; i++)
            {
                fBeginX = fOriginX - fHalfTickLength;
                fBeginY = fOriginY - i * fTickSpacingY;
                fEndX = fOriginX + fHalfTickLength;
                fEndY = fBeginY;
                p_gGraphics.DrawLine(pLinePen, fBeginX, fBeginY, fEndX, fEndY);			//在纵轴上画步长轴线 自上而下
            }
            // Matching ticks below the origin.
            for (i = 1; i <= 5; i++)
            {
                fBeginX = fOriginX - fHalfTickLength;
                fBeginY = fOriginY + i * fTickSpacingY;
                fEndX = fOriginX + fHalfTickLength;
                fEndY = fBeginY;
                p_gGraphics.DrawLine(pLinePen, fBeginX, fBeginY, fEndX, fEndY);			//在纵轴上画步长轴线 自上而下
            }
            // Both pens created in this method are disposed before it returns.
            pLinePen.Dispose();
            pLinePen = null;
            pAxisPen.Dispose();
        }

        /// <summary>
        /// 绘制二分之一圆界线
        /// </summary>
        private void DrawHalfQuadrant(Graphics p_gGraphics)
        {
            // The origin sits one spacing in from the left and bottom edges, leaving room for ten
            // ticks on each axis. For 240×120, the origin is (Left+20, Bottom−10), and the last
            // ticks are at Left+220 and Bottom−110.
            float fOriginX = m_rtBounds.Left + m_rtBounds.Width / 12;
            float fOriginY = m_rtBounds.Bottom - m_rtBounds.Height / 12;
            float fTickSpacingX = m_rtBounds.Width / 12;
            float fTickSpacingY = m_rtBounds.Height / 12;
            float fTickLength = fTickSpacingX > fTickSpacingY ? fTickSpacingX / 2 : fTickSpacingY / 2;
            float fHalfTickLength = fTickLength / 2;
            float fBeginX, fBeginY, fEndX, fEndY;
            int i;
            Pen pAxisPen = new Pen(m_dpDrawProperty.ShapeBorderColor, m_dpDrawProperty.ShapeBorderWidth);          //步长轴线界线笔
            pAxisPen.StartCap = LineCap.NoAnchor;					//没有起点箭头                                             
            // Only the end cap is an arrow. The vertical axis is drawn from bottom to top, so both
            // arrows point away from the origin, to the right and upward.
            pAxisPen.EndCap = LineCap.Custom;
            pAxisPen.CustomEndCap = new AdjustableArrowCap(5, 5, false);
            p_gGraphics.DrawLine(pAxisPen, m_rtBounds.Left, fOriginY, m_rtBounds.Right, fOriginY);      //绘制横轴
            p_gGraphics.DrawLine(pAxisPen, fOriginX, m_rtBounds.Bottom, fOriginX, m_rtBounds.Top);        //绘制纵轴
            pAxisPen.CustomEndCap.Dispose();
            pAxisPen.StartCap = LineCap.NoAnchor;					//没有起点箭头                                             
            pAxisPen.EndCap = LineCap.NoAnchor;						//没有终点箭头
            Pen pLinePen = m_dpDrawProperty.GetNewShapePen();		//自由形线条笔记
            // Ten ticks to the right of the origin along the horizontal axis, one spacing apart.
            for (i = 1; i <= 10; i++)
            {
                fBeginX = fOriginX + i * fTickSpacingX;
                fBeginY = fOriginY - fHalfTickLength;
                fEndX = fBeginX;
                fEndY = fOriginY + fHalfTickLength;
                p_gGraphics.DrawLine(pLinePen, fBeginX, fBeginY, fEndX, fEndY);			//在横轴上画步长轴线
            }
            // Ten ticks above the origin along the vertical axis, one spacing apart.
            for (i = 1; i <= 10; i++)
            {
                fBeginX = fOriginX - fHalfTickLength;
                fBeginY = fOriginY - i * fTickSpacingY;
                fEndX = fOriginX + fHalfTickLength;
                fEndY = fBeginY;
                p_gGraphics.DrawLine(pLinePen, fBeginX, fBeginY, fEndX, fEndY);			//在纵轴上画步长轴线
            }
            pLinePen.Dispose();
            pLinePen = null;
            pAxisPen.Dispose();
        }

        /// <summary>
        /// 绘制横梁
        /// </summary>
        private void DrawHorzBeam(Graphics p_gGraphics)
        {
            // Stroke only. Neither FillFace nor DrawBorder is consulted, so the beam's three lines
            // are drawn whatever those flags say.
            Pen pLinePen = m_dpDrawProperty.GetNewShapePen();		//自由形线条笔记
            p_gGraphics.DrawPath(pLinePen, m_gpGraphicsPath);
            pLinePen.Dispose();
            pLinePen = null;
        }

        /// <summary>
        /// 绘制竖梁
        /// </summary>
        private void DrawVertBeam(Graphics p_gGraphics)
        {
            // The same stroke-only drawing for the vertical beam, with a fresh pen disposed after
            // use.
            Pen pLinePen = m_dpDrawProperty.GetNewShapePen();		//自由形线条笔记
            p_gGraphics.DrawPath(pLinePen, m_gpGraphicsPath);
            pLinePen.Dispose();
            pLinePen = null;
        }
        #endregion 各自由形状的绘制

        #region 立体图绘制

        /// <summary>
        /// 绘制圆柱体
        /// </summary>
        private void DrawCylinder(Graphics p_gGraphics)
        {
            // The fill uses the Winding mode set by ResetCylinder. The stroke draws the full top
            // ellipse, including its rear half, over the body.
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制六面体
        /// </summary>
        private void DrawHexahedron(Graphics p_gGraphics)
        {
            // The fill covers the silhouette; the three inner edges are open lines and show only
            // as stroke.
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制圆锥
        /// </summary>
        private void DrawCone(Graphics p_gGraphics)
        {
            // The base ellipse and side lines fill together under Winding, and the stroke shows
            // the whole base ellipse.
            DrawPath(p_gGraphics);
        }

        /// <summary>
        /// 绘制三棱锥
        /// </summary>
        private void DrawTriangularPyramid(Graphics p_gGraphics)
        {
            // The fill covers the kite; the back and front edges appear as stroked lines across
            // it.
            DrawPath(p_gGraphics);
        }

        #endregion
    }
}
