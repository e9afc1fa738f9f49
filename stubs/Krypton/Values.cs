// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit): the value holders behind
// Values, ValuesPrimary, StateCommon and Strings. Text and fonts map to the owner control; the rest is stored.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Button/label content: Text is the owner's Text; images and extra text repaint the owner.</summary>
    public class ContentValues
    {
        private Control m_owner;
        private Image m_image;
        private string m_strExtraText = "";

        internal ContentValues(Control p_owner)
        {
            m_owner = p_owner;
            ImageStates = new ImageStateValues(p_owner);
        }

        public string Text
        {
            get { return m_owner.Text; }
            set { m_owner.Text = value; }
        }

        public string ExtraText
        {
            get { return m_strExtraText; }
            set { m_strExtraText = value ?? ""; m_owner.Invalidate(); }
        }

        public Image Image
        {
            get { return m_image; }
            set { m_image = value; m_owner.Invalidate(); }
        }

        public string Heading
        {
            get { return m_owner.Text; }
            set { m_owner.Text = value; }
        }

        public ImageStateValues ImageStates { get; private set; }
    }

    public class ImageStateValues
    {
        private Control m_owner;
        private Image m_imgNormal, m_imgPressed, m_imgTracking, m_imgDisabled;

        internal ImageStateValues(Control p_owner)
        {
            m_owner = p_owner;
        }

        public Image ImageNormal { get { return m_imgNormal; } set { m_imgNormal = value; m_owner.Invalidate(); } }
        public Image ImagePressed { get { return m_imgPressed; } set { m_imgPressed = value; m_owner.Invalidate(); } }
        public Image ImageTracking { get { return m_imgTracking; } set { m_imgTracking = value; m_owner.Invalidate(); } }
        public Image ImageDisabled { get { return m_imgDisabled; } set { m_imgDisabled = value; m_owner.Invalidate(); } }
        public Image ImageCheckedNormal { get; set; }
        public Image ImageCheckedPressed { get; set; }
        public Image ImageCheckedTracking { get; set; }
    }

    /// <summary>Header content (heading and image) of a header group.</summary>
    public class HeaderValues
    {
        private Control m_owner;
        private string m_strHeading = "";
        private Image m_image;

        internal HeaderValues(Control p_owner)
        {
            m_owner = p_owner;
        }

        public string Heading
        {
            get { return m_strHeading; }
            set { m_strHeading = value ?? ""; if (m_owner != null) m_owner.Invalidate(); }
        }

        public Image Image
        {
            get { return m_image; }
            set { m_image = value; if (m_owner != null) m_owner.Invalidate(); }
        }
    }

    /// <summary>StateCommon: only the fonts reach the owner control (Control.Font); everything else is stored.</summary>
    public class PaletteStateValues
    {
        internal PaletteStateValues(Control p_owner)
        {
            Back = new PaletteBackValues();
            Border = new PaletteBorderValues();
            Content = new PaletteContentValues(p_owner);
            ShortText = new PaletteTextValues(p_owner);
            ComboBox = new PaletteComboValues();
        }

        public PaletteBackValues Back { get; private set; }
        public PaletteBorderValues Border { get; private set; }
        public PaletteContentValues Content { get; private set; }
        public PaletteTextValues ShortText { get; private set; }
        public PaletteComboValues ComboBox { get; private set; }
    }

    public class PaletteBackValues
    {
        public InheritBool Draw { get; set; }
    }

    public class PaletteBorderValues
    {
        public InheritBool Draw { get; set; }
        public PaletteDrawBorders DrawBorders { get; set; }
        public PaletteGraphicsHint GraphicsHint { get; set; }
        public int Rounding { get; set; }
    }

    public class PaletteComboValues
    {
        public PaletteComboValues()
        {
            Border = new PaletteBorderValues();
        }

        public PaletteBorderValues Border { get; private set; }
    }

    public class PaletteContentValues
    {
        internal PaletteContentValues(Control p_owner)
        {
            Image = new PaletteImageAlign();
            ShortText = new PaletteTextValues(p_owner);
            LongText = new PaletteTextValues(null);
        }

        public PaletteImageAlign Image { get; private set; }
        public PaletteTextValues ShortText { get; private set; }
        public PaletteTextValues LongText { get; private set; }
        // stored only; never put into Control.Padding (the designer sets negative values)
        public Padding Padding { get; set; }
        public InheritBool DrawFocus { get; set; }
    }

    public class PaletteImageAlign
    {
        public PaletteRelativeAlign ImageH { get; set; }
        public PaletteRelativeAlign ImageV { get; set; }
    }

    public class PaletteTextValues
    {
        private Control m_owner;
        private Font m_font;

        internal PaletteTextValues(Control p_owner)
        {
            m_owner = p_owner;
        }

        public Font Font
        {
            get { return m_owner != null ? m_owner.Font : m_font; }
            // With no owner, as for LongText, the font is only kept here and draws nothing,
            // whereas Krypton draws the long text with it.
            set { if (m_owner != null) m_owner.Font = value; else m_font = value; }
        }

        public PaletteRelativeAlign TextH { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
    }

    public class ColorButtonStrings
    {
        public ColorButtonStrings()
        {
            ThemeColors = "Theme Colors";
            StandardColors = "Standard Colors";
        }

        public string ThemeColors { get; set; }
        public string StandardColors { get; set; }
    }
}
