// Stand-in for Microsoft.StylusInput.RealTimeStylus. There is no tablet here: the control's mouse
// (left button = pen tip) is the pen. Down, move and up become StylusDown, Packets and StylusUp on
// the sync plug-ins, then the async plug-ins, on the UI thread. Each packet is X, Y in HIMETRIC
// (0.01 mm): pixel * 2540 / dpi, dpi from the control's Graphics.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.StylusInput.PluginData;

namespace Microsoft.StylusInput
{
    public class RealTimeStylus
    {
        Control m_control;
        StylusSyncPluginCollection m_syncPlugins = new StylusSyncPluginCollection();
        StylusAsyncPluginCollection m_asyncPlugins = new StylusAsyncPluginCollection();
        Rectangle m_windowInputRectangle = Rectangle.Empty;
        bool m_enabled;
        bool m_down;
        float m_dpiX = 96;
        float m_dpiY = 96;

        public RealTimeStylus(Control attachedControl, bool useMouseForInput)
        {
            m_control = attachedControl;
            m_control.MouseDown += OnMouseDown;
            m_control.MouseMove += OnMouseMove;
            m_control.MouseUp += OnMouseUp;
        }

        public StylusSyncPluginCollection SyncPluginCollection
        {
            get { return m_syncPlugins; }
        }

        public StylusAsyncPluginCollection AsyncPluginCollection
        {
            get { return m_asyncPlugins; }
        }

        // An empty rectangle means the whole control.
        public Rectangle WindowInputRectangle
        {
            get { return m_windowInputRectangle; }
            set { m_windowInputRectangle = value; }
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }

        void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (!m_enabled || e.Button != MouseButtons.Left || m_down)
            {
                return;
            }
            if (!m_windowInputRectangle.IsEmpty && !m_windowInputRectangle.Contains(e.Location))
            {
                return;
            }
            using (Graphics graphics = m_control.CreateGraphics())
            {
                m_dpiX = graphics.DpiX;
                m_dpiY = graphics.DpiY;
            }
            m_down = true;
            StylusDownData data = new StylusDownData(ToHimetric(e.Location));
            Send(DataInterestMask.StylusDown, data, (p, d) => p.StylusDown(this, (StylusDownData)d));
        }

        void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (!m_enabled || !m_down)
            {
                return;
            }
            PacketsData data = new PacketsData(ToHimetric(e.Location));
            Send(DataInterestMask.Packets, data, (p, d) => p.Packets(this, (PacketsData)d));
        }

        void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (!m_down || e.Button != MouseButtons.Left)
            {
                return;
            }
            m_down = false;
            if (!m_enabled)
            {
                return;
            }
            StylusUpData data = new StylusUpData(ToHimetric(e.Location));
            Send(DataInterestMask.StylusUp, data, (p, d) => p.StylusUp(this, (StylusUpData)d));
        }

        int[] ToHimetric(Point point)
        {
            return new int[]
            {
                (int)Math.Round(point.X * 2540 / m_dpiX),
                (int)Math.Round(point.Y * 2540 / m_dpiY)
            };
        }

        // Sync plug-ins first, in order, then async ones; a plug-in that empties the data stops
        // the notification for the plug-ins after it.
        void Send(DataInterestMask interest, StylusDataBase data, Action<IStylusPlugin, StylusDataBase> call)
        {
            List<IStylusPlugin> plugins = new List<IStylusPlugin>();
            plugins.AddRange(m_syncPlugins);
            plugins.AddRange(m_asyncPlugins);
            foreach (IStylusPlugin plugin in plugins)
            {
                if (data.Count == 0)
                {
                    return;
                }
                if ((plugin.DataInterest & interest) != 0)
                {
                    call(plugin, data);
                }
            }
        }
    }
}
