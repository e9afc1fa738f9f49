/*
 * A double-buffered panel that receives pen input through a RealTimeStylus. It turns that input
 * into StylusPenDown, StylusPenMove and StylusPenUp events, each carrying a stroke group number
 * and a point in pixels. An InkFilter and a DynamicRenderer run as synchronous plugins, and the
 * panel itself is the asynchronous plugin that raises the events. InkMode switches filtering, live
 * rendering and event raising together; while it is off, every callback returns at once. Pen
 * colour, width and transparency are kept on the renderer's DrawingAttributes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Ink;
using Microsoft.StylusInput;

using Microsoft.StylusInput.PluginData;

namespace ixtalio
{

    public class InkPanel : Panel, IStylusAsyncPlugin
    {
        public event eventStylusPenDown StylusPenDown;
        public event eventStylusPenMove StylusPenMove;
        public event eventStylusPenUp StylusPenUp;

        /// <summary>
        /// Dots per inch used to turn HIMETRIC packet coordinates into pixels; the defaults assume
        /// a 96 dpi screen.
        /// </summary>
        float m_fDpiX = 96;
        float m_fDpiY = 96;
        public float DpiX { get { return m_fDpiX; } set { m_fDpiX = value; } }
        public float DpiY { get { return m_fDpiY; } set { m_fDpiY = value; } }
        #region IStylusAsyncPlugin
        /// <summary>
        /// Set on pen down and cleared on pen up, so moves and ups are reported only inside a
        /// stroke that was reported as started, and a second down before an up is ignored.
        /// </summary>
        bool m_boolStrokeStarted = false;
        /// <summary>
        /// MinValue marks that no stroke has ended yet, which forces a new group on the first pen
        /// down.
        /// </summary>
        DateTime m_dtLastStrokeTime = DateTime.MinValue;
        int m_nStrokesGroupNo = 0;
        PointF m_ptLastPoint = new PointF(0, 0);

        public void StylusDown(RealTimeStylus sender, StylusDownData data)
        {
            if (!InkMode)
            {
                return;
            }
            // If no handler is attached to StylusPenDown, the stroke never starts, so no move or
            // up events follow either.
            if (StylusPenDown != null && m_boolStrokeStarted == false)
            {
                // Packet values 0 and 1 are X and Y in HIMETRIC, 2540 per inch; multiplying by dpi
                // and dividing by 2540 gives pixels, so 2540 at 96 dpi becomes 96.
                PointF ptPoint = new PointF(data[0], data[1]);
                ptPoint.X = ptPoint.X * m_fDpiX / 2540;
                ptPoint.Y = ptPoint.Y * m_fDpiY / 2540;
                if (m_dtLastStrokeTime == DateTime.MinValue)
                {
                    m_nStrokesGroupNo++;
                }
                else
                {
                    // A new group starts when the pen lands more than 70 pixels from the last
                    // pen-up point on either axis, or more than 2000 ms after that pen-up. With
                    // the last up at (100, 100) and a down at (150, 180), a group starts because
                    // 80 exceeds 70.
                    if (Math.Abs(m_ptLastPoint.X - ptPoint.X) > 70 || Math.Abs(m_ptLastPoint.Y - ptPoint.Y) > 70)
                    {
                        m_nStrokesGroupNo++;
                    }
                    else
                    {
                        DateTime timeNow = DateTime.Now;
                        double dTimeSpan = (timeNow - m_dtLastStrokeTime).TotalMilliseconds;
                        if (dTimeSpan > 2000)
                        {
                            m_nStrokesGroupNo++;
                        }
                    }
                }

                m_boolStrokeStarted = true;
                StylusPenDown(m_nStrokesGroupNo, ptPoint);
            }
        }
        public void Packets(RealTimeStylus sender, PacketsData data)
        {
            if (!InkMode)
            {
                return;
            }
            if (StylusPenMove != null && m_boolStrokeStarted == true)
            {
                PointF ptPoint = new PointF(data[0], data[1]);
                ptPoint.X = ptPoint.X * m_fDpiX / 2540;
                ptPoint.Y = ptPoint.Y * m_fDpiY / 2540;
                StylusPenMove(m_nStrokesGroupNo, ptPoint);
            }
        }
        public void StylusUp(RealTimeStylus sender, StylusUpData data)
        {
            if (!InkMode)
            {
                return;
            }
            if (StylusPenUp != null && m_boolStrokeStarted == true)
            {
                PointF ptPoint = new PointF(data[0], data[1]);
                ptPoint.X = ptPoint.X * m_fDpiX / 2540;
                ptPoint.Y = ptPoint.Y * m_fDpiY / 2540;
                // The time and point are stored before the handler runs; the next pen down
                // compares against them to decide grouping.
                m_dtLastStrokeTime = DateTime.Now;
                m_ptLastPoint = ptPoint;
                StylusPenUp(m_nStrokesGroupNo, ptPoint);
                // The flag is cleared only after the handler returns, ending the stroke for
                // Packets.
                m_boolStrokeStarted = false;
            }
        }
        public DataInterestMask DataInterest
        {
            // Only these four notifications are requested; the empty handlers below exist to
            // satisfy IStylusAsyncPlugin.
            get { return DataInterestMask.Error | DataInterestMask.StylusDown | DataInterestMask.Packets | DataInterestMask.StylusUp; }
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
        #endregion IStylusAsyncPlugin

        public InkPanel()
        {
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer paints through an
            // off-screen buffer, which avoids flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            m_rtsRealTimeStylus = new RealTimeStylus(this, true);
            m_pfPacketFilter = new InkFilter();
            // Synchronous plugins run in collection order, so the filter sees packets before the
            // renderer draws them.
            m_rtsRealTimeStylus.SyncPluginCollection.Add(m_pfPacketFilter);
            m_drDynamicRenderer = new DynamicRenderer(this);
            m_drDynamicRenderer.DrawingAttributes.AntiAliased = true;
            m_drDynamicRenderer.DrawingAttributes.IgnorePressure = true;
            // The renderer starts off and is switched on only through InkMode.
            m_drDynamicRenderer.Enabled = false;
            m_rtsRealTimeStylus.SyncPluginCollection.Add(m_drDynamicRenderer);
            m_rtsRealTimeStylus.AsyncPluginCollection.Add(this);
            // An empty rectangle makes the RealTimeStylus take input over the whole panel.
            m_rtsRealTimeStylus.WindowInputRectangle = new Rectangle(0, 0, 0, 0);
            m_rtsRealTimeStylus.Enabled = true;

            // Set after the renderer exists so the starting colour reaches its DrawingAttributes;
            // the index must be valid for ColorTable.ColorArray.
            PenColorIndex = 14;
        }

        PageItem m_piPageItem;
        public PageItem PageItem
        {
            get { return m_piPageItem; }
            set { m_piPageItem = value; }
        }

        RealTimeStylus m_rtsRealTimeStylus;
        DynamicRenderer m_drDynamicRenderer;
        InkFilter m_pfPacketFilter;
        int m_nPenColorIndex;
        Color m_colorPenColor;
        LineThickness m_enumPenThickness;
        bool m_boolInkMode;

        public byte PenTransparency
        {
            // Transparency runs from 0 for opaque to 255 for invisible and is stored only on the
            // renderer.
            get { return m_drDynamicRenderer.DrawingAttributes.Transparency; }
            set { m_drDynamicRenderer.DrawingAttributes.Transparency = value; }
        }
        public int PenColorIndex
        {
            get { return m_nPenColorIndex; }
            set
            {
                m_nPenColorIndex = value;
                m_colorPenColor = ColorTable.ColorArray[m_nPenColorIndex];
                if (m_drDynamicRenderer != null)
                {
                    m_drDynamicRenderer.DrawingAttributes.Color = m_colorPenColor;
                }
            }
        }
        public Color PenColor
        {
            get { return m_colorPenColor; }
        }
        public LineThickness PenThickness
        {
            get { return m_enumPenThickness; }
            set
            {
                m_enumPenThickness = value;
                if (m_drDynamicRenderer != null)
                {
                    // The renderer measures width in HIMETRIC, so pixels are scaled by 2540 over
                    // ScreenDpi.DpiX: a 2-pixel pen at 96 dpi becomes about 52.9. Until this
                    // setter runs, the renderer keeps its default width.
                    m_drDynamicRenderer.DrawingAttributes.Width = PenWidth * 2540 / ScreenDpi.DpiX;
                }
            }
        }
        public float PenWidth
        {
            get { return ViewUtil.GetLineWidth(m_enumPenThickness); }
        }
        public bool InkMode
        {
            get { return m_boolInkMode; }
            set
            {
                m_boolInkMode = value;
                // The filter and the renderer follow the mode, so turning it off also stops live
                // ink drawing.
                m_pfPacketFilter.InkMode = m_boolInkMode;
                m_drDynamicRenderer.Enabled = m_boolInkMode;
            }
        }
    }
}
