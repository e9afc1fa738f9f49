using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ixtalio
{
    /// <summary>
	/// DrawProperty class.
	/// </summary>
	public class DrawProperty
	{
		// Pen
		/// <summary>Whether pen thickness is stretched (Origin 0 - 20).</summary>
		private bool		m_boolPenStretched = false;

		/// <summary>Pen width (Origin 0 - 20).</summary>
		private float		m_fStretchedPenWidth;

		/// <summary>Pen thickness.</summary>
		private LineThickness	m_enumPenThickness = LineThickness.Thin;

		/// <summary>Pen color.</summary>
		private int		m_nPenColorIndex = 6;

		/// <summary>Pen opacity (Origin 0 - 100).</summary>
		private int		m_nPenOpacity = 100;

		// Shape
		/// <summary>Border Type.</summary>
		private LineType		m_enumShapeBorderType = LineType.Solid;

		/// <summary>Border thickness.</summary>
		private LineThickness	m_enumShapeBorderThickness = LineThickness.Thin;

		/// <summary>Border color.</summary>
		private int		m_nShapeBorderColorIndex = 6;

		/// <summary>Shape opacity.</summary>
		private int		m_nShapeOpacity = 100;

		/// <summary>Face color.</summary>
		private int		m_nShapeFaceColorIndex = 3;

		/// <summary>Fill face or not.</summary>
		private bool		m_boolShapeFillFace = true;

		/// <summary>Draw border or not.</summary>
		private bool		m_boolShapeDrawBorder = true;

		// Line
		/// <summary>Line Type.</summary>
		private LineType		m_enumLineType = LineType.Solid;

		/// <summary>Line arrow (Do nothing/Start Cap/End Cap/Start + End Cap).</summary>
		private LineArrow		m_enumLineArrow = LineArrow.Normal;

		/// <summary>Line thickness.</summary>
		private LineThickness	m_enumLineThickness = LineThickness.Thin;

		/// <summary>Line color.</summary>
		private int		m_nLineColorIndex = 6;

		/// <summary>Line opacity.</summary>
		private int		m_nLineOpacity = 100;

		/// <summary>Constructor</summary>
		public DrawProperty()
		{
		}

		/// <summary>Dispose.</summary>
		public void Dispose()
		{
		}

		/// <summary>Make a pen.</summary>
		/// <returns>Make pen.</returns>
		public Pen GetNewPenPen()
		{
			// Pen strokes always get round caps and joins, which keeps freehand strokes smooth
			// where the segments meet.
			Pen penPen = new Pen(this.PenColor, this.PenWidth);

			// Setting the pen default.
			penPen.StartCap = LineCap.Round;
			// The caller owns the returned Pen and must dispose it.
			penPen.EndCap = LineCap.Round;
			penPen.LineJoin = LineJoin.Round;

			return penPen;
		}

		/// <summary>Make a line.</summary>
		/// <returns>Make pen.</returns>
		public Pen GetNewLinePen()
		{
			Pen penPen = new Pen(this.LineColor, this.LineWidth);

			// Set up the line type.
			if (this.m_enumLineType == LineType.Dash)
			{
				// Any line type other than Dash is left solid.
				penPen.DashStyle = DashStyle.Dash;
			}

			// Set up the line arrow.
			switch (this.m_enumLineArrow)
			{
			case LineArrow.StartCap:
				penPen.StartCap = LineCap.Custom;
				// The arrow is 5 by 5 in units of the pen width and is not filled, so the
				// arrowhead grows with thicker lines.
				penPen.CustomStartCap = new AdjustableArrowCap(5, 5, false);
				break;
			case LineArrow.EndCap:
				penPen.EndCap = LineCap.Custom;
				penPen.CustomEndCap = new AdjustableArrowCap(5, 5, false);
				break;
			case LineArrow.BothCap:
				penPen.StartCap = LineCap.Custom;
				penPen.CustomStartCap = new AdjustableArrowCap(5, 5, false);
				penPen.EndCap = LineCap.Custom;
				penPen.CustomEndCap = new AdjustableArrowCap(5, 5, false);
				break;
			// Round caps here match the plain ends of freehand pen strokes.
			case LineArrow.Normal:
				penPen.StartCap = LineCap.Round;
				penPen.EndCap = LineCap.Round;
				break;
			}

			return penPen;
		}

		/// <summary>Make a shape pen.</summary>
		/// <returns>Make pen.</returns>
		public Pen GetNewShapePen()
		{
			// The border uses ShapeAlpha, the same opacity as the fill.
			Pen penPen = new Pen(this.ShapeBorderColor, this.ShapeBorderWidth);

			// Set up the line type.
			if (this.m_enumShapeBorderType == LineType.Dash)
			{
				penPen.DashStyle = DashStyle.Dash;
			}

			return penPen;
		}

		/// <summary>Make a shape brush.</summary>
		/// <returns>Make brush.</returns>
		public SolidBrush GetNewShapeBrush()
		{
			return new SolidBrush(ShapeFaceColor);
		}

		/// <summary>Setter/Getter of PenThickness.</summary>
		public LineThickness PenThickness
		{
			get
			{
				return this.m_enumPenThickness;
			}
			set
			{
				this.m_enumPenThickness = value;
				// Picking a preset thickness cancels any stretched width set through SetPenWidth.
				this.m_boolPenStretched = false;
			}
		}

		/// <summary>Getter of PenWidth.</summary>
		public float PenWidth
		{
			get
			{
				// If the thickness is stretched...
				if (this.m_boolPenStretched)
				{
					// Return the stretched width.
					return this.m_fStretchedPenWidth;
				}
				else
				{
					// Return the origin width.
					return ViewUtil.GetLineWidth(this.m_enumPenThickness);
				}
			}
		}

		/// <summary>Setter of PenWidth.</summary>
		public void SetPenWidth(float p_fPenWidth)
		{
			// Store the pen width.
			this.m_fStretchedPenWidth = p_fPenWidth;

			// Mark as the stretched.
			this.m_boolPenStretched = true;
		}

		/// <summary>Setter/Getter of PenColorIndex.</summary>
		public int PenColorIndex
		{
			get
			{
				return this.m_nPenColorIndex;
			}
			set
			{
				this.m_nPenColorIndex = value;
			}
		}

		/// <summary>Getter of PenColor.</summary>
		public Color PenColor
		{
			get
			{
				// The index must lie within ColorTable.ColorArray, or this throws
				// IndexOutOfRangeException.
				return Color.FromArgb(PenAlpha, ColorTable.ColorArray[this.m_nPenColorIndex]);
			}
		}

		/// <summary>Getter of PenAlpha.</summary>
		public int PenAlpha
		{
			get
			{
				// Maps an opacity of 0 to 100 onto an alpha of 0 to 255; for example 50 gives
				// 127.5, which rounds to 128. Values outside 0 to 100 make Color.FromArgb throw.
				return (int)Math.Round((double)(this.m_nPenOpacity / 100f * 255f));
			}
		}

		/// <summary>Setter/Getter of PenOpacity.</summary>
		public int PenOpacity
		{
			get
			{
				return this.m_nPenOpacity;
			}
			set
			{
				// The value is not checked here; the limit applies when PenAlpha is used.
				this.m_nPenOpacity = value;
			}
		}

		/// <summary>Setter/Getter of ShapeBorderType.</summary>
		public LineType ShapeBorderType
		{
			get
			{
				return this.m_enumShapeBorderType;
			}
			set
			{
				this.m_enumShapeBorderType = value;
			}
		}

		/// <summary>Setter/Getter of ShapeBorderThickness.</summary>
		public LineThickness ShapeBorderThickness
		{
			get
			{
				return this.m_enumShapeBorderThickness;
			}
			set
			{
				this.m_enumShapeBorderThickness = value;
			}
		}

		/// <summary>Getter of ShapeBorderWidth.</summary>
		public float ShapeBorderWidth
		{
			get
			{
				// Only the pen width can be stretched; shape borders always take their width from
				// the preset thickness.
				return ViewUtil.GetLineWidth(this.m_enumShapeBorderThickness);
			}
		}

		/// <summary>Setter/Getter of ShapeBorderColorIndex.</summary>
		public int ShapeBorderColorIndex
		{
			get
			{
				return this.m_nShapeBorderColorIndex;
			}
			set
			{
				this.m_nShapeBorderColorIndex = value;
			}
		}

		/// <summary>Getter of ShapeBorderColor.</summary>
		public Color ShapeBorderColor
		{
			get
			{
				return Color.FromArgb(ShapeAlpha, ColorTable.ColorArray[this.m_nShapeBorderColorIndex]);
			}
		}

		/// <summary>Setter/Getter of ShapeOpacity.</summary>
		public int ShapeOpacity
		{
			get
			{
				return this.m_nShapeOpacity;
			}
			set
			{
				this.m_nShapeOpacity = value;
			}
		}

		/// <summary>Getter of ShapeAlpha.</summary>
		public int ShapeAlpha
		{
			get
			{
				// Same mapping as PenAlpha: 100 gives 255 and 0 gives 0.
				return (int)Math.Round((double)(this.m_nShapeOpacity / 100f * 255f));
			}
		}

		/// <summary>Setter/Getter of ShapeFaceColorIndex.</summary>
		public int ShapeFaceColorIndex
		{
			get
			{
				return this.m_nShapeFaceColorIndex;
			}
			set
			{
				this.m_nShapeFaceColorIndex = value;
			}
		}

		/// <summary>Getter of ShapeFaceColor.</summary>
		public Color ShapeFaceColor
		{
			get
			{
				// The fill shares ShapeAlpha with the border, so both take a single opacity value.
				return Color.FromArgb(ShapeAlpha, ColorTable.ColorArray[this.m_nShapeFaceColorIndex]);
			}
		}

		/// <summary>Setter/Getter of ShapeFillFace.</summary>
		public bool ShapeFillFace
		{
			get
			{
				return this.m_boolShapeFillFace;
			}
			set
			{
				this.m_boolShapeFillFace = value;
			}
		}

		/// <summary>Setter/Getter of ShapeDrawBorder.</summary>
		public bool ShapeDrawBorder
		{
			get
			{
				return this.m_boolShapeDrawBorder;
			}
			set
			{
				this.m_boolShapeDrawBorder = value;
			}
		}

		/// <summary>Setter/Getter of LineType.</summary>
		public LineType LineType
		{
			get
			{
				return this.m_enumLineType;
			}
			set
			{
				this.m_enumLineType = value;
			}
		}

		/// <summary>Setter/Getter of LineArrow.</summary>
		public LineArrow LineArrow
		{
			get
			{
				return this.m_enumLineArrow;
			}
			set
			{
				this.m_enumLineArrow = value;
			}
		}

		/// <summary>Setter/Getter of LineThickness.</summary>
		public LineThickness LineThickness
		{
			get
			{
				return this.m_enumLineThickness;
			}
			set
			{
				this.m_enumLineThickness = value;
			}
		}

		/// <summary>Getter of LineWidth.</summary>
		public float LineWidth
		{
			get
			{
				return ViewUtil.GetLineWidth(this.m_enumLineThickness);
			}
		}

		/// <summary>Setter/Getter of LineColorIndex.</summary>
		public int LineColorIndex
		{
			get
			{
				return this.m_nLineColorIndex;
			}
			set
			{
				this.m_nLineColorIndex = value;
			}
		}

		/// <summary>Getter of LineColor.</summary>
		public Color LineColor
		{
			get
			{
				return Color.FromArgb(LineAlpha, ColorTable.ColorArray[this.m_nLineColorIndex]);
			}
		}

		/// <summary>Setter/Getter of LineOpacity.</summary>
		public int LineOpacity
		{
			get
			{
				return this.m_nLineOpacity;
			}
			set
			{
				this.m_nLineOpacity = value;
			}
		}

		/// <summary>Getter of LineAlpha.</summary>
		public int LineAlpha
		{
			get
			{
				// Same mapping as PenAlpha; for example 30 gives 76.5, which rounds to 76 because
				// Math.Round rounds a half to the even neighbour.
				return (int)Math.Round((double)(this.m_nLineOpacity / 100f * 255f));
			}
		}
	}
}
