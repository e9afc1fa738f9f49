/*
 * A borderless rich text box that paints no background, so whatever lies beneath it shows through,
 * and whose text style and content are kept in a page XML file. Setting XMLPath loads the stored
 * style and text into the fields and applies them. Setting any style or content property
 * afterwards writes every field back through SaveXMLFile, then reapplies the font, color or text.
 * ResetTextInfo turns the fields into a Font and an alpha-blended ForeColor, and Ctrl+Enter raises
 * TextInputComplete.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ixtalio
{
    public class TransparentRichTextBox : RichTextBox
    {
        public event eventTextInputComplete TextInputComplete;

        protected string m_strXMLPath = null;

        /// <summary>
        /// Default content, kept until a nonempty stored text replaces it in LoadXMLFile.
        /// </summary>
        protected string m_strCotentText = "여기에 글자를 쓰세요.";

        protected string m_strFontFamily = "굴림";

        protected bool m_boolBold = false;
        protected bool m_boolItalic = false;
        protected bool m_boolUnderline = false;

        protected int m_nFontSize = 9;
        /// <summary>
        /// Index into ColorTable.ColorArray read by ResetTextInfo, so it must be a valid index
        /// there.
        /// </summary>
        protected int m_nFontColorIndex = 14;
        /// <summary>
        /// Percent opacity that ResetTextInfo scales to an alpha of 0 to 255; values outside 0 to
        /// 100 give an alpha that Color.FromArgb rejects with an exception.
        /// </summary>
        protected int m_nOpacity = 100;

        public TransparentRichTextBox()
        {
            // Together with the empty OnPaintBackground, the Opaque style means no background is
            // erased, so the parent's pixels stay visible behind the text.
            SetStyle(ControlStyles.Opaque, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            ScrollBars = RichTextBoxScrollBars.None;
            BorderStyle = BorderStyle.None;
            ImeMode = System.Windows.Forms.ImeMode.Hangul;
            
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x20 is the WS_EX_TRANSPARENT extended window style, which makes Windows paint
                // the windows beneath this control first, so they show through it.
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            // The control paints no background of its own, so the parent area under its bounds,
            // child controls included, is invalidated to redraw the visible backdrop.
            if (Parent != null)
                Parent.Invalidate(Bounds, true);
            base.OnBackColorChanged(e);
        }

        protected override void OnParentBackColorChanged(EventArgs e)
        {
            Invalidate();
            base.OnParentBackColorChanged(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // do not paint a background to allow underlying image
            // or background color to show through
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Ctrl+Enter ends input; the event fires only when a handler is attached, and only
            // after the base control has processed the key.
            if (e.Control && e.KeyCode == Keys.Return)
            {
                if (TextInputComplete != null)
                    TextInputComplete();
            }
        }

        // 굵게
        public bool Bold
        {
            get { return m_boolBold; }
            set
            {
                m_boolBold = value;

                // Each style setter saves every field, not only the changed one, and then rebuilds
                // the font and color from the fields.
                SaveXMLFile();
                ResetTextInfo();
            }
        }

        // 이딱릭
        public bool Italic
        {
            get { return m_boolItalic; }
            set
            {
                m_boolItalic = value;

                SaveXMLFile();
                ResetTextInfo();
            }
        }

        // 밑줄
        public bool Underline
        {
            get { return m_boolUnderline; }
            set
            {
                m_boolUnderline = value;

                SaveXMLFile();
                ResetTextInfo();
            }
        }

        // 폰트 사이즈
        public int FontSize
        {
            get { return m_nFontSize; }
            set
            {
                m_nFontSize = value;

                SaveXMLFile();
                ResetTextInfo();
            }
        }

        // 글씨 색상
        public int FontColorIndex
        {
            get { return m_nFontColorIndex; }
            set
            {
                m_nFontColorIndex = value;

                SaveXMLFile();
                ResetTextInfo();
            }
        }

        // 불투명도
        public int Opacity
        {
            get
            {
                return m_nOpacity;
            }
            set
            {
                m_nOpacity = value;

                SaveXMLFile();
                ResetTextInfo();
            }
        }

        // 본문 내용
        public string ContentText
        {
            get { return m_strCotentText; }
            set
            {
                m_strCotentText = value;
                SaveXMLFile();
                ResetContentText();
            }
        }

        // 북크리에이터 XML 페이지 파일 경로
        public string XMLPath
        {
            get { return m_strXMLPath; }
            set
            {
                m_strXMLPath = value;
                // Loading must come before both resets, so that they apply the stored values
                // rather than the previous ones.
                LoadXMLFile();
                ResetTextInfo();
                ResetContentText();
            }
        }

        // 폰트 정보 리셋
        private void ResetTextInfo()
        {
            FontStyle fsFontStyle = FontStyle.Regular;

            // The eight branches cover every bold, italic and underline combination, and each
            // gives the OR of its set flags; for example, bold and underline with italic off
            // yields Bold | Underline.
            if ( m_boolBold==false && m_boolItalic == false && m_boolUnderline == false)
            {
                fsFontStyle = FontStyle.Regular;
            }

           else if (m_boolBold == true && m_boolItalic == false && m_boolUnderline == false)
            {
                fsFontStyle = FontStyle.Bold;
            }

            else if (m_boolBold == false && m_boolItalic == true && m_boolUnderline == false)
            {
                fsFontStyle = FontStyle.Italic;
            }

            else if (m_boolBold == false && m_boolItalic == false && m_boolUnderline == true)
            {
                fsFontStyle = FontStyle.Underline;
            }

            else if (m_boolBold == true && m_boolItalic == true && m_boolUnderline == false)
            {
                fsFontStyle = FontStyle.Bold| FontStyle.Italic;
            }

            else if (m_boolBold == false && m_boolItalic == true && m_boolUnderline == true)
            {
                fsFontStyle = FontStyle.Italic | FontStyle.Underline;
            }

            else if (m_boolBold == true && m_boolItalic == false && m_boolUnderline == true)
            {
                fsFontStyle = FontStyle.Bold | FontStyle.Underline;
            }

            else if (m_boolBold == true && m_boolItalic == true && m_boolUnderline == true)
            {
                fsFontStyle = FontStyle.Bold | FontStyle.Italic| FontStyle.Underline;
            }

            // The size is taken as points; the family is the stored name, or the default when none
            // was stored.
            Font newFont = new Font(m_strFontFamily, m_nFontSize, fsFontStyle);
            // Example: opacity 50 gives 50 / 100 * 255 = 127.5, which truncates to alpha 127;
            // opacity 100 gives 255.
            int nAlpha = (int)((((float)m_nOpacity) / 100) * 255);

            Font = newFont;
            // Only the text color carries the alpha, because the background is never painted.
            ForeColor = System.Drawing.Color.FromArgb(nAlpha, ColorTable.ColorArray[m_nFontColorIndex] );
        }

        private void ResetContentText()
        {
            Text = m_strCotentText;
        }

        // XML 파일 저장. page<pageid> 밑에 text 는 태그 이름으로 컨텐츠는 tag value 로 들어간다.
        private void SaveXMLFile()
        {
            XmlUtil xuXml = XmlUtil.GetInstance(m_strXMLPath);

            // Flags are written as lowercase "true" or "false" and numbers as decimal strings, so
            // LoadXMLFile can read them back with a string comparison and int.Parse.
            xuXml["text", "fontfamily"] = m_strFontFamily;
            xuXml["text", "bold"] = m_boolBold.ToString().ToLower();
            xuXml["text", "italic"] = m_boolItalic.ToString().ToLower();
            xuXml["text", "underline"] = m_boolUnderline.ToString().ToLower();
            xuXml["text", "fontsize"] = m_nFontSize.ToString();
            xuXml["text", "colorindex"] = m_nFontColorIndex.ToString();
            xuXml["text", "opacity"] = m_nOpacity.ToString();
            xuXml["text"] = m_strCotentText;

        }

        private void LoadXMLFile()
        {
            XmlUtil xuXml = XmlUtil.GetInstance(m_strXMLPath);

            // Each entry is applied only when it is not empty, so a missing value keeps the
            // field's current value; a numeric entry that is not an integer makes int.Parse throw
            // FormatException.
            if(xuXml["text", "fontfamily"] != "")
                m_strFontFamily = xuXml["text", "fontfamily"];
            // Flags take the stored value; only the text "true" counts as set.
            if(xuXml["text", "bold"] != "")
                m_boolBold = xuXml["text", "bold"] == "true";
            if (xuXml["text", "italic"] != "")
                m_boolItalic = xuXml["text", "italic"] == "true";
            if (xuXml["text", "underline"] != "")
                m_boolUnderline = xuXml["text", "underline"] == "true";
            if (xuXml["text", "fontsize"] != "")
                m_nFontSize = int.Parse(xuXml["text", "fontsize"]);
            if (xuXml["text", "colorindex"] != "")
                m_nFontColorIndex = int.Parse(xuXml["text", "colorindex"]);
            if (xuXml["text", "opacity"] != "")
                m_nOpacity = int.Parse(xuXml["text", "opacity"]);
            if (xuXml["text"] != "")
                m_strCotentText = xuXml["text"];
        }
    }
}
