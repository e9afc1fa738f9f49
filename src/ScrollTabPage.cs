using System;
using System.Windows.Forms;

namespace ixtalio
{
    /// <summary>
    /// A lecture page's tab: it holds the FramePanel, which holds the page's InkPanel, and scrolls
    /// them (AutoScroll, Scroll, HorizontalScroll, VerticalScroll come from TabPage).
    /// </summary>
    public class ScrollTabPage : TabPage
    {
        private InkPanel m_ipInkPanel;
        private FramePanel m_fpFramePanel;
        private PageItem m_piPageItem;

        /// <summary>The page's drawing surface.</summary>
        public InkPanel InkPanel
        {
            get { return m_ipInkPanel; }
            set { m_ipInkPanel = value; }
        }

        /// <summary>The frame around the InkPanel.</summary>
        public FramePanel FramePanel
        {
            get { return m_fpFramePanel; }
            set { m_fpFramePanel = value; }
        }

        /// <summary>The lecture page shown on this tab.</summary>
        public PageItem PageItem
        {
            get { return m_piPageItem; }
            set { m_piPageItem = value; }
        }

        /// <summary>
        /// Repaints the page with its drawings: under Mono a control's Refresh reaches its children
        /// but not the InkPanel inside the FramePanel.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            if (m_ipInkPanel != null)
            {
                m_ipInkPanel.Refresh();
            }
        }

        /// <summary>
        /// A tab taken off the page tabs is never put back, and its PageItem disposes the page
        /// image its InkPanel shows; Mono still paints controls taken out of a form, so the tab is
        /// disposed with its panels.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent == null)
            {
                Dispose();
            }
        }
    }
}
