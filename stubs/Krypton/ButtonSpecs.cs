// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit): button specs, the small extra
// buttons a form, header group, combo box or numeric box shows, each a real Button raising ButtonSpec.Click.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public abstract class ButtonSpec : Component
    {
        private PaletteButtonSpecStyle m_type = PaletteButtonSpecStyle.Generic;
        private string m_strText = "";
        private ButtonEnabled m_enabled = ButtonEnabled.Container;
        internal ButtonSpecView View;
        internal Control Owner;

        public event EventHandler Click;

        public PaletteButtonSpecStyle Type
        {
            get { return m_type; }
            set { m_type = value; UpdateView(); }
        }

        public string Text
        {
            get { return m_strText; }
            set { m_strText = value ?? ""; UpdateView(); }
        }

        public PaletteButtonStyle Style { get; set; }
        public PaletteRelativeEdgeAlign Edge { get; set; }
        public string UniqueName { get; set; }

        public ButtonEnabled Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; UpdateView(); }
        }

        internal bool IsArrow
        {
            get { return m_type == PaletteButtonSpecStyle.ArrowLeft || m_type == PaletteButtonSpecStyle.ArrowRight || m_type == PaletteButtonSpecStyle.ArrowUp || m_type == PaletteButtonSpecStyle.ArrowDown; }
        }

        internal ButtonSpecView CreateView(Control p_owner)
        {
            Owner = p_owner;
            if (View == null)
            {
                View = new ButtonSpecView();
                View.FlatStyle = FlatStyle.Flat;
                View.FlatAppearance.BorderSize = 1;
                View.TabStop = false;
                View.Font = new Font(SystemFonts.DefaultFont.FontFamily, 8F);
                View.Click += delegate { PerformClick(); };
            }
            UpdateView();
            return View;
        }

        internal string Glyph
        {
            get
            {
                switch (m_type)
                {
                    case PaletteButtonSpecStyle.ArrowLeft: return "◀";
                    case PaletteButtonSpecStyle.ArrowRight: return "▶";
                    case PaletteButtonSpecStyle.ArrowUp: return "▲";
                    case PaletteButtonSpecStyle.ArrowDown: return "▼";
                    case PaletteButtonSpecStyle.Close: return "✕";
                }
                return "";
            }
        }

        internal Size PreferredViewSize
        {
            get
            {
                string strShown = m_strText.Length > 0 ? m_strText : Glyph;
                int nWidth = TextRenderer.MeasureText(strShown, View != null ? View.Font : SystemFonts.DefaultFont).Width + 10;
                return new Size(Math.Max(20, nWidth), 20);
            }
        }

        internal void UpdateView()
        {
            if (View == null) return;
            View.Text = m_strText.Length > 0 ? (Glyph.Length > 0 ? Glyph + " " + m_strText : m_strText) : Glyph;
            if (!(Owner is ComboBox || Owner is NumericUpDown))
            {
                Size size = PreferredViewSize;
                View.Size = View.Vertical ? new Size(size.Height, size.Width) : size;
            }
            View.Enabled = m_enabled == ButtonEnabled.True || (m_enabled == ButtonEnabled.Container && (Owner == null || Owner.Enabled));
        }

        /// <summary>Raises Click as a press of the button does.</summary>
        public void PerformClick()
        {
            if (Owner is KryptonHeaderGroup && IsArrow)
            {
                ((KryptonHeaderGroup)Owner).ToggleByArrow();
            }
            if (Click != null) Click(this, EventArgs.Empty);
        }
    }

    /// <summary>The button shown for a spec; in a vertical header its text runs top to bottom.</summary>
    internal class ButtonSpecView : Button
    {
        public bool Vertical;

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!Vertical || Text.Length < 2)
            {
                base.OnPaint(e);
                return;
            }
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            // text runs bottom to top, as in a header placed at the left
            g.TranslateTransform(0, Height);
            g.RotateTransform(-90);
            using (StringFormat format = new StringFormat())
            using (Brush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                g.DrawString(Text, Font, brush, new RectangleF(0, 0, Height, Width), format);
            }
            g.ResetTransform();
        }
    }

    public class ButtonSpecAny : ButtonSpec
    {
    }

    public class ButtonSpecHeaderGroup : ButtonSpec
    {
    }

    public class ButtonSpecCollection<T> : List<T> where T : ButtonSpec
    {
        private Action m_changed;

        internal ButtonSpecCollection(Action p_changed)
        {
            m_changed = p_changed;
        }

        public new void Add(T p_spec)
        {
            base.Add(p_spec);
            m_changed();
        }

        public void AddRange(T[] p_specs)
        {
            base.AddRange(p_specs);
            m_changed();
        }
    }

    /// <summary>Puts the button specs of a combo box or numeric box at its right, in the width the designer gave the control.</summary>
    internal class SideButtonSpecs<T> where T : ButtonSpec
    {
        private Control m_owner;
        private int m_nApplied;
        private bool m_bInternal;
        public ButtonSpecCollection<T> Specs;

        public SideButtonSpecs(Control p_owner)
        {
            m_owner = p_owner;
            Specs = new ButtonSpecCollection<T>(Attach);
            p_owner.ParentChanged += delegate { Attach(); };
            p_owner.LocationChanged += delegate { Place(); };
            p_owner.SizeChanged += delegate { Place(); };
            p_owner.EnabledChanged += delegate { foreach (T spec in Specs) spec.UpdateView(); };
            p_owner.VisibleChanged += delegate { Place(); };
        }

        private int Reserve
        {
            get { return Specs.Count * 20; }
        }

        /// <summary>A new width asked for the control is the width of control and specs together.</summary>
        public int AdjustWidth(int p_nWidth)
        {
            if (m_bInternal || Specs.Count == 0 || p_nWidth == m_owner.Width) return p_nWidth;
            m_nApplied = Reserve;
            return Math.Max(10, p_nWidth - Reserve);
        }

        private void Attach()
        {
            foreach (T spec in Specs)
            {
                ButtonSpecView view = spec.CreateView(m_owner);
                if (m_owner.Parent != null && view.Parent != m_owner.Parent)
                {
                    m_owner.Parent.Controls.Add(view);
                }
            }
            if (m_nApplied < Reserve)
            {
                m_bInternal = true;
                m_owner.Width = Math.Max(10, m_owner.Width - (Reserve - m_nApplied));
                m_bInternal = false;
                m_nApplied = Reserve;
            }
            Place();
        }

        public void Place()
        {
            int nRight = m_owner.Right;
            foreach (T spec in Specs)
            {
                if (spec.View == null) continue;
                spec.View.Bounds = new Rectangle(nRight, m_owner.Top, 20, Math.Max(20, m_owner.Height));
                nRight += 20;
                spec.View.Visible = m_owner.Visible;
                spec.View.BringToFront();
            }
        }
    }
}
