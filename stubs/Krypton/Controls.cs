// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit): form, labels, check box, list box,
// combo box, numeric box, data grid, manager and context menu, each over the WinForms control it stands for.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>A Form; its button specs sit in a strip along the top of the client area.</summary>
    public class KryptonForm : Form
    {
        private SpecStrip m_strip;

        public KryptonForm()
        {
            StateCommon = new PaletteStateValues(this);
            ButtonSpecs = new ButtonSpecCollection<ButtonSpecAny>(delegate { if (m_strip != null) m_strip.SetSpecs(ButtonSpecs.ToArray()); });
        }

        public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs { get; private set; }
        public PaletteStateValues StateCommon { get; private set; }

        // Mono drops the caption from the size when the designer sets ControlBox = false and keeps that size when
        // Text brings the caption back, so the client area came out a caption short: keep the designer's client size
        protected override void OnTextChanged(EventArgs e)
        {
            if (!IsHandleCreated) ClientSize = ClientSize;
            base.OnTextChanged(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Unlike Krypton, which draws a form's button specs in its caption bar, this stub puts
            // them in a strip docked at the top of the client area. It adds the strip only on the
            // first load and only if specs exist by then. It also grows the form and moves
            // controls with no Dock down by the strip's height.
            if (m_strip == null && ButtonSpecs.Count > 0)
            {
                m_strip = new SpecStrip(this, false);
                m_strip.Dock = DockStyle.Top;
                ClientSize = new Size(ClientSize.Width, ClientSize.Height + m_strip.Height);
                foreach (Control control in Controls)
                {
                    if (control.Dock == DockStyle.None) control.Top += m_strip.Height;
                }
                Controls.Add(m_strip);
                m_strip.SetSpecs(ButtonSpecs.ToArray());
            }
            base.OnLoad(e);
        }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            Values = new ContentValues(this);
            StateCommon = new PaletteStateValues(this);
            AutoSize = true;
        }

        public ContentValues Values { get; private set; }
        public PaletteStateValues StateCommon { get; private set; }
        public LabelStyle LabelStyle { get; set; }
    }

    /// <summary>A wrapping label; its text colour comes from the palette (control text), not from ForeColor.</summary>
    public class KryptonWrapLabel : Label
    {
        public LabelStyle LabelStyle { get; set; }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { }
        }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            Values = new ContentValues(this);
        }

        public ContentValues Values { get; private set; }
        public LabelStyle LabelStyle { get; set; }
    }

    public class KryptonListItem : Component
    {
        public KryptonListItem()
        {
            ShortText = "";
            LongText = "";
        }

        public KryptonListItem(string p_strShortText, string p_strLongText, Image p_image)
        {
            ShortText = p_strShortText ?? "";
            LongText = p_strLongText ?? "";
            Image = p_image;
        }

        public string ShortText { get; set; }
        public string LongText { get; set; }
        public Image Image { get; set; }

        public override string ToString()
        {
            return ShortText;
        }
    }

    /// <summary>An owner-drawn ListBox showing the image and text of KryptonListItems.</summary>
    public class KryptonListBox : ListBox
    {
        public KryptonListBox()
        {
            DrawMode = DrawMode.OwnerDrawVariable;
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            KryptonListItem item = e.Index >= 0 && e.Index < Items.Count ? Items[e.Index] as KryptonListItem : null;
            if (item != null && item.Image != null) e.ItemHeight = Math.Max(e.ItemHeight, item.Image.Height + 4);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                object obj = Items[e.Index];
                KryptonListItem item = obj as KryptonListItem;
                int nLeft = e.Bounds.Left + 2;
                if (item != null && item.Image != null)
                {
                    Size size = item.Image.Size;
                    e.Graphics.DrawImage(item.Image, new Rectangle(nLeft, e.Bounds.Top + (e.Bounds.Height - size.Height) / 2, size.Width, size.Height));
                    nLeft += size.Width + 4;
                }
                string strText = item != null ? item.ShortText : Convert.ToString(obj);
                if (!string.IsNullOrEmpty(strText))
                {
                    TextRenderer.DrawText(e.Graphics, strText, Font, new Rectangle(nLeft, e.Bounds.Top, e.Bounds.Right - nLeft, e.Bounds.Height), e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
                if (!Enabled)
                {
                    using (Brush brush = new SolidBrush(Color.FromArgb(128, SystemColors.Control)))
                        e.Graphics.FillRectangle(brush, e.Bounds);
                }
            }
            e.DrawFocusRectangle();
        }
    }

    /// <summary>A ComboBox with button specs at its right.</summary>
    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        private SideButtonSpecs<ButtonSpecAny> m_side;

        public KryptonComboBox()
        {
            m_side = new SideButtonSpecs<ButtonSpecAny>(this);
            StateCommon = new PaletteStateValues(this);
        }

        public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs
        {
            get { return m_side.Specs; }
        }

        public PaletteStateValues StateCommon { get; private set; }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (m_side != null) width = m_side.AdjustWidth(width);
            base.SetBoundsCore(x, y, width, height, specified);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A NumericUpDown with button specs at its right.</summary>
    public class KryptonNumericUpDown : NumericUpDown
    {
        private SideButtonSpecs<ButtonSpecAny> m_side;

        public KryptonNumericUpDown()
        {
            m_side = new SideButtonSpecs<ButtonSpecAny>(this);
        }

        public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs
        {
            get { return m_side.Specs; }
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (m_side != null) width = m_side.AdjustWidth(width);
            base.SetBoundsCore(x, y, width, height, specified);
        }
    }

    public class KryptonDataGridView : DataGridView
    {
        /// <summary>Icons in image columns are shown as bitmaps (Mono's image cell paints only Image values).</summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            Icon icon = e.Value as Icon;
            if (icon != null)
            {
                e.Value = icon.ToBitmap();
                e.FormattingApplied = true;
            }
            base.OnCellFormatting(e);
        }
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
    }

    public class KryptonManager : Component
    {
        public KryptonManager()
        {
        }

        public KryptonManager(IContainer p_container)
        {
            if (p_container != null) p_container.Add(this);
        }

        /// <summary>
        /// Only stored here; in Krypton, setting this switches the palette that every Krypton
        /// control draws with.
        /// </summary>
        public PaletteModeManager GlobalPaletteMode { get; set; }
    }

    public abstract class KryptonContextMenuItemBase : Component
    {
    }

    public class KryptonContextMenuImageSelect : KryptonContextMenuItemBase
    {
        public int ImageIndexStart { get; set; }
        public int ImageIndexEnd { get; set; }
        public ImageList ImageList { get; set; }
        public int LineItems { get; set; }
    }

    public class KryptonContextMenuCollection : List<KryptonContextMenuItemBase>
    {
        public void AddRange(KryptonContextMenuItemBase[] p_items)
        {
            base.AddRange(p_items);
        }
    }

    public class KryptonContextMenu : Component
    {
        public KryptonContextMenu()
        {
            Items = new KryptonContextMenuCollection();
        }

        public KryptonContextMenuCollection Items { get; private set; }
    }
}
