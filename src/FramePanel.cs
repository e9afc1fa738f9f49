/*
 * Draws a picture frame around a lecture page from four tiled edge images and four corner images.
 * SetPageFrameType loads the eight bitmaps, and every other method reads them without null checks,
 * so it must run first. SetLecturePageSize grows the panel so the inner area is exactly the page
 * size, and moves the first child control into that area. OnResize rebuilds the edge rectangles
 * and texture brushes that OnPaint fills with.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ixtalio
{
	public class FramePanel : KryptonPanel
	{
		
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Frame style last passed to SetPageFrameType; only that method reads it.
		/// </summary>
		private LectureImageType m_enumLectureImageType;
		
		/// <summary>
		/// Edge strips between the corners, recomputed on every resize and filled in OnPaint.
		/// </summary>
		private Rectangle	m_rtLeftPatternBounds;
		private Rectangle	m_rtTopPatternBounds;
		private Rectangle	m_rtRightPatternBounds;
		private Rectangle	m_rtBottomPatternBounds;
		
		/// <summary>
		/// The left and right widths and the top and bottom heights of these images set the frame's
		/// border thickness; the images also serve as the tile textures.
		/// </summary>
		private Bitmap		m_imgLeftFrame;
		private Bitmap		m_imgTopFrame;
		private Bitmap		m_imgRightFrame;
		private Bitmap		m_imgBottomFrame;
		/// <summary>
		/// Corner images drawn at their own size at the panel's four corners.
		/// </summary>
		private Bitmap		m_imgLeftTopFrame;
		private Bitmap		m_imgRightTopFrame;
		private Bitmap		m_imgLeftBottomFrame;
		private Bitmap		m_imgRightBottomFrame;
		
		/// <summary>
		/// Rebuilt on each resize and released in OnResize and Dispose.
		/// </summary>
		private TextureBrush m_brushLeftPattern;
		private TextureBrush m_brushTopPattern;
		private TextureBrush m_brushRightPattern;
		private TextureBrush m_brushBottomPattern;
		

		/// <summary>
		/// The brushes are released after the base call, whether or not disposing is true.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );

			if (m_brushLeftPattern != null) { m_brushLeftPattern.Dispose(); }
			if (m_brushTopPattern != null) { m_brushTopPattern.Dispose(); }
			if (m_brushRightPattern != null) { m_brushRightPattern.Dispose(); }
			if (m_brushBottomPattern != null) { m_brushBottomPattern.Dispose(); }
		}
		
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		
		public FramePanel()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Fetches the eight images for the given style and casts each to Bitmap. Brushes and
		/// layout are not refreshed here, so new edge textures appear only after the next resize.
		/// </summary>
		public void SetPageFrameType(LectureImageType p_enumLectureImageType)
		{
			m_enumLectureImageType = p_enumLectureImageType;
						
			m_imgLeftFrame = (Bitmap)ViewUtil.GetPageFrameImage(m_enumLectureImageType, DirectionType.Left);
			m_imgTopFrame = (Bitmap)ViewUtil.GetPageFrameImage(m_enumLectureImageType, DirectionType.Top);
			m_imgRightFrame = (Bitmap)ViewUtil.GetPageFrameImage(m_enumLectureImageType, DirectionType.Right);
			m_imgBottomFrame = (Bitmap)ViewUtil.GetPageFrameImage(m_enumLectureImageType, DirectionType.Bottom);
			
			m_imgLeftTopFrame = (Bitmap)ViewUtil.GetPageFrameImage(m_enumLectureImageType, DirectionType.LeftTop);
			m_imgRightTopFrame = (Bitmap)ViewUtil.GetPageFrameImage(m_enumLectureImageType, DirectionType.RightTop);
			m_imgLeftBottomFrame = (Bitmap)ViewUtil.GetPageFrameImage(m_enumLectureImageType, DirectionType.LeftBottom);
			m_imgRightBottomFrame = (Bitmap)ViewUtil.GetPageFrameImage(m_enumLectureImageType, DirectionType.RightBottom);
		}
		
		/// <summary>
		/// Example: a page of 800x600 with 20-pixel left and right images and 30-pixel top and
		/// bottom images gives a panel of 840x660. Setting Size raises OnResize, which rebuilds the
		/// strips.
		/// </summary>
		public void SetLecturePageSize(Size p_sizeLecturePageSize)
		{
			Size sizeFrameSize = new Size();
			
			sizeFrameSize.Width = p_sizeLecturePageSize.Width + m_imgLeftFrame.Width + m_imgRightFrame.Width;
			sizeFrameSize.Height = p_sizeLecturePageSize.Height + m_imgTopFrame.Height + m_imgBottomFrame.Height;
			
			this.Size = sizeFrameSize;
			
			InkPanel inkPanel = null;
			
			// Only the first child is placed, and the cast requires it to be an InkPanel.
			if(this.Controls.Count > 0)
			{
				inkPanel = (InkPanel)this.Controls[0];
				inkPanel.Bounds = GetLecturePageBounds();
			}
		}
		
		/// <summary>
		/// This is the inverse of SetLecturePageSize. With the example above, a 840x660 panel
		/// yields the rectangle (20, 30, 800, 600).
		/// </summary>
		public Rectangle GetLecturePageBounds()
		{
			Rectangle rtPageBounds = new Rectangle();
			
			rtPageBounds.Location = new Point(m_imgLeftFrame.Width, m_imgTopFrame.Height);
			rtPageBounds.Size =
				new Size(
					this.Width - m_imgLeftFrame.Width - m_imgRightFrame.Width,
					this.Height - m_imgTopFrame.Height - m_imgBottomFrame.Height);
			
			return rtPageBounds;
		}

		/// <summary>
		/// The edges are filled first and the corners drawn over them, so the corners cover the
		/// ends of each strip.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			
			Graphics g = e.Graphics;
			
			g.FillRectangle(m_brushLeftPattern, m_rtLeftPatternBounds);
			g.FillRectangle(m_brushTopPattern, m_rtTopPatternBounds);
			g.FillRectangle(m_brushRightPattern, m_rtRightPatternBounds);
			g.FillRectangle(m_brushBottomPattern, m_rtBottomPatternBounds);

			g.DrawImageUnscaled(m_imgLeftTopFrame, 0, 0, m_imgLeftTopFrame.Width, m_imgLeftTopFrame.Height);
			g.DrawImageUnscaled(m_imgRightTopFrame, this.Width - m_imgRightTopFrame.Width, 0, m_imgRightTopFrame.Width, m_imgRightTopFrame.Height);
			g.DrawImageUnscaled(m_imgLeftBottomFrame, 0, this.Height - m_imgLeftBottomFrame.Height, m_imgLeftBottomFrame.Width, m_imgLeftBottomFrame.Height);
			g.DrawImageUnscaled(m_imgRightBottomFrame, this.Width - m_imgRightBottomFrame.Width, this.Height - m_imgRightBottomFrame.Height, m_imgRightBottomFrame.Width, m_imgRightBottomFrame.Height);
		}

		/// <summary>
		/// Example: with a panel height of 660 and left-top and left-bottom corners each 30 high,
		/// the left strip is (0, 30, 20, 600).
		/// </summary>
		protected override void OnResize(EventArgs eventargs)
		{
			base.OnResize(eventargs);
			
			m_rtLeftPatternBounds = new Rectangle(0, m_imgLeftTopFrame.Height, m_imgLeftFrame.Width, this.Height - m_imgLeftTopFrame.Height - m_imgLeftBottomFrame.Height);
			m_rtTopPatternBounds = new Rectangle(m_imgLeftTopFrame.Width, 0, this.Width - m_imgLeftTopFrame.Width - m_imgRightTopFrame.Width, m_imgTopFrame.Height);
			m_rtRightPatternBounds = new Rectangle(this.Width - m_imgRightFrame.Width, m_imgRightTopFrame.Height, m_imgRightFrame.Width, this.Height - m_imgRightTopFrame.Height - m_imgRightBottomFrame.Height);
			m_rtBottomPatternBounds = new Rectangle(m_imgLeftBottomFrame.Width, this.Height - m_imgBottomFrame.Height, this.Width - m_imgLeftBottomFrame.Width - m_imgRightBottomFrame.Width, m_imgBottomFrame.Height);
			
			// The old brushes are disposed before they are replaced, so each resize holds only one
			// set.
			if (m_brushLeftPattern != null) { m_brushLeftPattern.Dispose(); }
			if (m_brushTopPattern != null) { m_brushTopPattern.Dispose(); }
			if (m_brushRightPattern != null) { m_brushRightPattern.Dispose(); }
			if (m_brushBottomPattern != null) { m_brushBottomPattern.Dispose(); }
			
			m_brushLeftPattern = new TextureBrush(m_imgLeftFrame);
			m_brushTopPattern = new TextureBrush(m_imgTopFrame);
			m_brushRightPattern = new TextureBrush(m_imgRightFrame);
			m_brushBottomPattern = new TextureBrush(m_imgBottomFrame);
			
			// Shifting each brush to its strip's origin makes the tiling start at the strip's
			// top-left corner rather than at the panel's origin.
			m_brushLeftPattern.TranslateTransform(m_rtLeftPatternBounds.Left, m_rtLeftPatternBounds.Top);
			m_brushTopPattern.TranslateTransform(m_rtTopPatternBounds.Left, m_rtTopPatternBounds.Top);
			m_brushRightPattern.TranslateTransform(m_rtRightPatternBounds.Left, m_rtRightPatternBounds.Top);
			m_brushBottomPattern.TranslateTransform(m_rtBottomPatternBounds.Left, m_rtBottomPatternBounds.Top);
		}
	}
}
