// Stand-in for Microsoft.StylusInput.DynamicRenderer: a sync plug-in that, while enabled, draws
// the live stroke on the control with its DrawingAttributes as the packets arrive. Nothing is kept
// after the pen goes up; the control's own painting takes over.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.Ink;
using Microsoft.StylusInput.PluginData;

namespace Microsoft.StylusInput
{
    public class DynamicRenderer : IStylusSyncPlugin
    {
        Control m_control;
        DrawingAttributes m_drawingAttributes = new DrawingAttributes();
        bool m_enabled;
        bool m_drawing;
        PointF m_lastPoint;
        float m_dpiX = 96;
        float m_dpiY = 96;

        public DynamicRenderer(Control attachedControl)
        {
            m_control = attachedControl;
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }

        public DrawingAttributes DrawingAttributes
        {
            get { return m_drawingAttributes; }
            set { m_drawingAttributes = value; }
        }

        public DataInterestMask DataInterest
        {
            get { return DataInterestMask.StylusDown | DataInterestMask.Packets | DataInterestMask.StylusUp; }
        }

        public void StylusDown(RealTimeStylus sender, StylusDownData data)
        {
            if (!m_enabled)
            {
                return;
            }
            using (Graphics graphics = m_control.CreateGraphics())
            {
                m_dpiX = graphics.DpiX;
                m_dpiY = graphics.DpiY;
            }
            m_drawing = true;
            m_lastPoint = ToPixel(data[0], data[1]);
            DrawTo(m_lastPoint);
        }

        public void Packets(RealTimeStylus sender, PacketsData data)
        {
            if (!m_enabled || !m_drawing)
            {
                return;
            }
            // Only the first packet's X and Y are drawn; the Microsoft renderer draws every packet
            // the data holds.
            DrawTo(ToPixel(data[0], data[1]));
        }

        public void StylusUp(RealTimeStylus sender, StylusUpData data)
        {
            if (m_enabled && m_drawing)
            {
                DrawTo(ToPixel(data[0], data[1]));
            }
            m_drawing = false;
        }

        PointF ToPixel(int x, int y)
        {
            return new PointF(x * m_dpiX / 2540, y * m_dpiY / 2540);
        }

        void DrawTo(PointF point)
        {
            // Width is fixed: pressure and IgnorePressure are not read, whereas the Microsoft
            // renderer varies width with pen pressure unless IgnorePressure is set.
            Color color = Color.FromArgb(255 - m_drawingAttributes.Transparency, m_drawingAttributes.Color);
            float width = m_drawingAttributes.Width * m_dpiX / 2540;
            // Ink goes straight onto the control's surface and is lost on its next repaint; the
            // Microsoft renderer can cache strokes and redraw them through Refresh.
            using (Graphics graphics = m_control.CreateGraphics())
            using (Pen pen = new Pen(color, width))
            using (SolidBrush brush = new SolidBrush(color))
            {
                if (m_drawingAttributes.AntiAliased)
                {
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                }
                pen.StartCap = LineCap.Round;
                pen.EndCap = LineCap.Round;
                if (point == m_lastPoint)
                {
                    graphics.FillEllipse(brush, point.X - width / 2, point.Y - width / 2, width, width);
                }
                else
                {
                    graphics.DrawLine(pen, m_lastPoint, point);
                }
            }
            m_lastPoint = point;
        }

        public void RealTimeStylusDisabled(RealTimeStylus sender, RealTimeStylusDisabledData data) { }
        public void RealTimeStylusEnabled(RealTimeStylus sender, RealTimeStylusEnabledData data) { }
        public void StylusOutOfRange(RealTimeStylus sender, StylusOutOfRangeData data) { }
        public void StylusInRange(RealTimeStylus sender, StylusInRangeData data) { }
        public void StylusButtonDown(RealTimeStylus sender, StylusButtonDownData data) { }
        public void StylusButtonUp(RealTimeStylus sender, StylusButtonUpData data) { }
        public void CustomStylusDataAdded(RealTimeStylus sender, CustomStylusData data) { }
        public void SystemGesture(RealTimeStylus sender, SystemGestureData data) { }
        public void InAirPackets(RealTimeStylus sender, InAirPacketsData data) { }
        public void TabletAdded(RealTimeStylus sender, TabletAddedData data) { }
        public void TabletRemoved(RealTimeStylus sender, TabletRemovedData data) { }
        public void Error(RealTimeStylus sender, ErrorData data) { }
    }
}
