/*
 * Holds font settings and builds a GDI+ Font and SolidBrush from them. GetFont and GetFontBrush
 * create their object on first call and then return the same cached one, which Dispose releases.
 * GetNewFont and GetNewFontBrush build a fresh object on every call, and the caller must dispose
 * it. When built with GDI use on, each setter rebuilds the cached font or recolors the cached
 * brush at once. With it off, setters only store the value and leave any cached object unchanged.
 */
using System;
using System.Drawing;
namespace ixtalio
{
	public class FontProperty
	{
		private bool m_boolFontBold;
		private bool m_boolFontItalic;
		private bool m_boolFontUnderline;
		private string m_strFontFamily = "굴림";
		private int m_nFontSize = 9;
		private Font m_fontFont;
		private int m_nFontColorIndex = 6;
		private SolidBrush m_brushFontBrush;
		/// <summary>
		/// Percent from 0 to 100; values outside that range make FontColor throw.
		/// </summary>
		private int m_nFontOpacity = 100;
		/// <summary>
		/// Fixed at construction; decides whether setters refresh the cached font and brush.
		/// </summary>
		private bool m_boolGDIUse;
		public FontProperty(bool p_boolGDIUse)
		{
			m_boolGDIUse = p_boolGDIUse;
		}
		public void Dispose()
		{
			if (m_fontFont != null)
			{
				m_fontFont.Dispose();
				m_fontFont = null;
			}
			if (m_brushFontBrush != null)
			{
				m_brushFontBrush.Dispose();
				m_brushFontBrush = null;
			}
		}
		/// <summary>
		/// Lazily builds the shared font; callers must not dispose it themselves.
		/// </summary>
		public Font GetFont()
		{
			if (m_fontFont == null)
			{
				m_fontFont = GetNewFont();
			}
			return m_fontFont;
		}
		public Font GetNewFont()
		{
			FontStyle fontStyle = ViewUtil.GetFontStyle(m_boolFontBold, m_boolFontItalic, m_boolFontUnderline);
			return new Font(m_strFontFamily, (float)m_nFontSize, fontStyle, GraphicsUnit.Point);
		}
		public SolidBrush GetFontBrush()
		{
			if (m_brushFontBrush == null)
			{
				m_brushFontBrush = GetNewFontBrush();
			}
			return m_brushFontBrush;
		}
		public SolidBrush GetNewFontBrush()
		{
			return new SolidBrush(FontColor);
		}
		/// <summary>
		/// Disposes the old font first, so any Font reference obtained earlier from GetFont is no
		/// longer usable.
		/// </summary>
		private void ResetFont()
		{
			if (m_fontFont != null)
			{
				m_fontFont.Dispose();
				m_fontFont = null;
			}
			m_fontFont = GetNewFont();
		}
		/// <summary>
		/// Recolors the cached brush in place, so brushes already handed out take on the new color.
		/// </summary>
		private void ResetFontBrush()
		{
			if (m_brushFontBrush == null)
			{
				m_brushFontBrush = GetNewFontBrush();
			}
			m_brushFontBrush.Color = FontColor;
		}
		public int FontSize
		{
			get
			{
				return m_nFontSize;
			}
			set
			{
				m_nFontSize = value;
				if (m_boolGDIUse)
				{
					this.ResetFont();
				}
			}
		}
		public Color FontColor
		{
			get
			{
				// The index must be valid for ColorTable.ColorArray; the alpha from FontAlpha
				// replaces the table color's own alpha.
				return Color.FromArgb(this.FontAlpha, ColorTable.ColorArray[m_nFontColorIndex]);
			}
		}
		public int FontAlpha
		{
			get
			{
				// Maps percent to 0–255 with Math.Round's round-half-to-even: 50 gives 127.5,
				// which rounds to 128, and 100 gives 255.
				return (int)Math.Round((double)((float)m_nFontOpacity / 100f * 255f));
			}
		}
		public int FontOpacity
		{
			get
			{
				return m_nFontOpacity;
			}
			set
			{
				m_nFontOpacity = value;
				if (m_boolGDIUse)
				{
					this.ResetFontBrush();
				}
			}
		}
		public bool FontBold
		{
			get
			{
				return m_boolFontBold;
			}
			set
			{
				m_boolFontBold = value;
				if (m_boolGDIUse)
				{
					this.ResetFont();
				}
			}
		}
		public bool FontItalic
		{
			get
			{
				return m_boolFontItalic;
			}
			set
			{
				m_boolFontItalic = value;
				if (m_boolGDIUse)
				{
					this.ResetFont();
				}
			}
		}
		public bool FontUnderline
		{
			get
			{
				return m_boolFontUnderline;
			}
			set
			{
				m_boolFontUnderline = value;
				if (m_boolGDIUse)
				{
					this.ResetFont();
				}
			}
		}
		public int FontColorIndex
		{
			get
			{
				return m_nFontColorIndex;
			}
			set
			{
				m_nFontColorIndex = value;
				if (m_boolGDIUse)
				{
					this.ResetFontBrush();
				}
			}
		}
		public string FontFamily
		{
			get
			{
				return m_strFontFamily;
			}
			set
			{
				m_strFontFamily = value;
				if (m_boolGDIUse)
				{
					this.ResetFont();
				}
			}
		}
	}
}
