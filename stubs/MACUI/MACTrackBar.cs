// Stand-in for the EConTech MACTrackBar slider (EConTech.Windows.MACUI), written from the calls in
// src/MainForm.Designer.cs and src/MainForm.cs: a horizontal slider with a value between Minimum and
// Maximum that mouse, arrow and page keys move, raising ValueChanged only when the value changes.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EConTech.Windows.MACUI
{
    public delegate void ValueChangedHandler(object sender, decimal value);

    public enum MACBorderStyle
    {
        None,
        FixedSingle3D
    }

    public class MACTrackBar : Control
    {
        private int m_nValue = 0;
        private int m_nMinimum = 0;
        private int m_nMaximum = 10;
        private int m_nSmallChange = 1;
        private int m_nLargeChange = 5;
        private bool m_bDragging = false;

        private Color m_clrBorder = SystemColors.ActiveBorder;
        private MACBorderStyle m_bsBorderStyle = MACBorderStyle.None;
        private int m_nIndentHeight = 6;
        private TickStyle m_tsTextTickStyle = TickStyle.None;
        private TickStyle m_tsTickStyle = TickStyle.TopLeft;
        private Color m_clrTick = Color.Gray;
        private int m_nTickFrequency = 1;
        private int m_nTickHeight = 4;
        private Color m_clrTracker = Color.DimGray;
        private Size m_szTracker = new Size(8, 12);
        private Color m_clrTrackLine = Color.DimGray;
        private int m_nTrackLineHeight = 3;

        public event ValueChangedHandler ValueChanged;

        public MACTrackBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>The value, kept within Minimum..Maximum.</summary>
        public int Value
        {
            get { return m_nValue; }
            set
            {
                int nValue = Math.Max(m_nMinimum, Math.Min(m_nMaximum, value));
                if (nValue == m_nValue)
                {
                    return;
                }
                m_nValue = nValue;
                Invalidate();
                if (ValueChanged != null)
                {
                    ValueChanged(this, m_nValue);
                }
            }
        }

        public int Minimum
        {
            get { return m_nMinimum; }
            set
            {
                m_nMinimum = value;
                if (m_nMaximum < m_nMinimum)
                {
                    m_nMaximum = m_nMinimum;
                }
                Value = m_nValue;
                Invalidate();
            }
        }

        public int Maximum
        {
            get { return m_nMaximum; }
            set
            {
                m_nMaximum = value;
                if (m_nMinimum > m_nMaximum)
                {
                    m_nMinimum = m_nMaximum;
                }
                Value = m_nValue;
                Invalidate();
            }
        }

        public int SmallChange
        {
            get { return m_nSmallChange; }
            set { m_nSmallChange = value; }
        }

        public int LargeChange
        {
            get { return m_nLargeChange; }
            set { m_nLargeChange = value; }
        }

        public Color BorderColor
        {
            get { return m_clrBorder; }
            set { m_clrBorder = value; Invalidate(); }
        }

        public MACBorderStyle BorderStyle
        {
            get { return m_bsBorderStyle; }
            set { m_bsBorderStyle = value; Invalidate(); }
        }

        /// <summary>Margin between the border and the ends of the track line.</summary>
        public int IndentHeight
        {
            get { return m_nIndentHeight; }
            set { m_nIndentHeight = value; Invalidate(); }
        }

        /// <summary>
        /// Stored and repaints, but OnPaint here never draws tick text for any style.
        /// </summary>
        public TickStyle TextTickStyle
        {
            get { return m_tsTextTickStyle; }
            set { m_tsTextTickStyle = value; Invalidate(); }
        }

        public TickStyle TickStyle
        {
            get { return m_tsTickStyle; }
            set { m_tsTickStyle = value; Invalidate(); }
        }

        public Color TickColor
        {
            get { return m_clrTick; }
            set { m_clrTick = value; Invalidate(); }
        }

        public int TickFrequency
        {
            get { return m_nTickFrequency; }
            set { m_nTickFrequency = value; Invalidate(); }
        }

        public int TickHeight
        {
            get { return m_nTickHeight; }
            set { m_nTickHeight = value; Invalidate(); }
        }

        public Color TrackerColor
        {
            get { return m_clrTracker; }
            set { m_clrTracker = value; Invalidate(); }
        }

        public Size TrackerSize
        {
            get { return m_szTracker; }
            set { m_szTracker = value; Invalidate(); }
        }

        public Color TrackLineColor
        {
            get { return m_clrTrackLine; }
            set { m_clrTrackLine = value; Invalidate(); }
        }

        public int TrackLineHeight
        {
            get { return m_nTrackLineHeight; }
            set { m_nTrackLineHeight = value; Invalidate(); }
        }

        private int TrackLeft
        {
            get { return m_nIndentHeight + m_szTracker.Width / 2; }
        }

        private int TrackRight
        {
            get { return Math.Max(TrackLeft + 1, Width - m_nIndentHeight - m_szTracker.Width / 2); }
        }

        private int ValueToX(int p_nValue)
        {
            if (m_nMaximum == m_nMinimum)
            {
                return TrackLeft;
            }
            return TrackLeft + (int)((long)(p_nValue - m_nMinimum) * (TrackRight - TrackLeft) / (m_nMaximum - m_nMinimum));
        }

        private int XToValue(int p_nX)
        {
            double dRatio = (double)(p_nX - TrackLeft) / (TrackRight - TrackLeft);
            return m_nMinimum + (int)Math.Round(dRatio * (m_nMaximum - m_nMinimum));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Focus();
                m_bDragging = true;
                Value = XToValue(e.X);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (m_bDragging)
            {
                Value = XToValue(e.X);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (m_bDragging)
            {
                Value = XToValue(e.X);
                m_bDragging = false;
            }
            base.OnMouseUp(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Down:
                    Value = m_nValue - m_nSmallChange;
                    break;
                case Keys.Right:
                case Keys.Up:
                    Value = m_nValue + m_nSmallChange;
                    break;
                case Keys.PageDown:
                    Value = m_nValue - m_nLargeChange;
                    break;
                case Keys.PageUp:
                    Value = m_nValue + m_nLargeChange;
                    break;
            }
            base.OnKeyDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int nMiddle = Height / 2;

            using (SolidBrush brLine = new SolidBrush(m_clrTrackLine))
            {
                g.FillRectangle(brLine, TrackLeft, nMiddle - m_nTrackLineHeight / 2, TrackRight - TrackLeft, m_nTrackLineHeight);
            }

            if (m_tsTickStyle != TickStyle.None && m_nTickFrequency > 0)
            {
                using (Pen penTick = new Pen(m_clrTick))
                {
                    for (int nTick = m_nMinimum; nTick <= m_nMaximum; nTick += m_nTickFrequency)
                    {
                        int nX = ValueToX(nTick);
                        int nTop = nMiddle - m_szTracker.Height / 2 - 1;
                        int nBottom = nMiddle + m_szTracker.Height / 2 + 1;
                        if (m_tsTickStyle == TickStyle.TopLeft || m_tsTickStyle == TickStyle.Both)
                        {
                            g.DrawLine(penTick, nX, nTop - m_nTickHeight, nX, nTop);
                        }
                        if (m_tsTickStyle == TickStyle.BottomRight || m_tsTickStyle == TickStyle.Both)
                        {
                            g.DrawLine(penTick, nX, nBottom, nX, nBottom + m_nTickHeight);
                        }
                    }
                }
            }

            Rectangle rtTracker = new Rectangle(ValueToX(m_nValue) - m_szTracker.Width / 2, nMiddle - m_szTracker.Height / 2,
                m_szTracker.Width, m_szTracker.Height);
            using (SolidBrush brTracker = new SolidBrush(m_clrTracker))
            {
                g.FillRectangle(brTracker, rtTracker);
            }

            if (m_bsBorderStyle == MACBorderStyle.FixedSingle3D)
            {
                using (Pen penBorder = new Pen(m_clrBorder))
                {
                    g.DrawRectangle(penBorder, 0, 0, Width - 1, Height - 1);
                }
                g.DrawLine(SystemPens.ControlLightLight, 1, 1, Width - 2, 1);
                g.DrawLine(SystemPens.ControlLightLight, 1, 1, 1, Height - 2);
            }

            base.OnPaint(e);
        }
    }
}
