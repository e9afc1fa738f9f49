using System.Drawing;

namespace ixtalio
{
	/// <summary>
	/// DrawPopBlinker class.
	/// </summary>
	public class DrawPopBlinker : DrawParent	
	{
		/// <summary>An image of the pop blinker.</summary>
		private Image m_imgPopBlinker;

        /// <summary>It shows a type of a pop blinker.</summary>
        private PopBlinkerType m_enumPopBlinkerType;

		/// <summary>Constructor</summary>
		/// <param name="p_ipInkPanel">An instance of ink panel class.</param>
		/// <param name="p_u32DrawNo">A No of the draw to identify the No of draw.</param>
		/// <param name="p_enumPopBlinkerType">A pop blinker type.</param>
		public DrawPopBlinker(
				InkPanel p_ipInkPanel,
				uint p_u32DrawNo,
				PopBlinkerType p_enumPopBlinkerType) : base()
		{
			// Type of this drawing.
			this.m_enumDrawType = DrawType.DrawPopBlinker;

			// Shows a canvas of ink panel class.
			this.m_ipInkPanel = p_ipInkPanel;

			// A No of this drawing.
			this.m_u32DrawNo = p_u32DrawNo;

            // Store the pop blinker type.
            this.m_enumPopBlinkerType = p_enumPopBlinkerType;

		    // Determines the image of the pop blinker.
		    switch(this.m_enumPopBlinkerType)
		    {
		    // Each marker uses the same image as its tool cursor, so the placed marker looks like
		    // the cursor that placed it.
		    case PopBlinkerType.FireWork:
			    this.m_imgPopBlinker = Properties.Resources.PopBlinker1ToolCursor;
			    break;
		    case PopBlinkerType.Important:
			    this.m_imgPopBlinker = Properties.Resources.PopBlinker2ToolCursor;
			    break;
		    case PopBlinkerType.PopEyes:
			    this.m_imgPopBlinker = Properties.Resources.PopBlinker3ToolCursor;
			    // Any other type leaves the image null; Draw then paints nothing, but InitBounds
			    // would throw when it reads the size.
			    break;
		    }
		}

		/// <summary>Initializes the area.(Override)</summary>
		/// <param name="p_fX">An X position to be the base.</param>
		/// <param name="p_fY">A Y position to be the base.</param>
		public override void InitBounds(
				float p_fX,
				float p_fY)
		{
			// Initializes the area.
			this.Bounds = new RectangleF(
				p_fX,
				p_fY,
				this.m_imgPopBlinker.Width,
				this.m_imgPopBlinker.Height);
		}

		/// <summary>To paint the pop blinker.(Override)</summary>
		/// <param name="p_gGraphics">A drawing context to draw.</param>
		public override void Draw(
				Graphics p_gGraphics)
		{
			// Draw the pop blinker having image.
			if (this.m_imgPopBlinker != null)
			{
				// The image is stretched to the bounds, so a resized marker scales rather than
				// being clipped.
				p_gGraphics.DrawImage(this.m_imgPopBlinker, m_rtBounds);
			}
		}

		/// <summary>Determines if a point is on the drawing class.(Override)</summary>
		/// <param name="p_ptPoint">A Point to determines.</param>
		/// <returns>True: Point is on. False: Point is not on the drawing.</returns>
		public override bool HitTest(PointF p_ptPoint)
		{
			// Hit testing uses the whole rectangle, so clicks on transparent parts of the image
			// still select the marker.
			return m_rtBounds.Contains(p_ptPoint);
		}

        /// <summary>Lecture a pop blinker type.</summary>
		public PopBlinkerType PopBlinkerType
		{
			get
			{
                return this.m_enumPopBlinkerType;
			}
		}
    }
}
