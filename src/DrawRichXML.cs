/*
 * A text element whose string and font settings live in an XML file at a given path. The
 * constructor and a confirmed edit both read that file through LoadXMLFile into a FontProperty and
 * the content string. Draw then renders that string inside the element's bounds. EditContent hides
 * the text and the band box while a modal TextEditor writes the file, then reloads it and takes
 * the editor's box as the new bounds.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ixtalio
{
    public class DrawRichXML : DrawParent
    {
        FontProperty m_dpFontProperty;

        string m_strCotentText = "";
        string m_strXMLPath = "";

        /// <summary>
        /// The file is read during construction, so the font and text are ready before the first
        /// Draw.
        /// </summary>
        public DrawRichXML(InkPanel p_ipInkPanel, uint p_u32DrawNo, string p_strXMLPath)
        {
            m_enumDrawType = DrawType.DrawRichXML;

            m_ipInkPanel = p_ipInkPanel;
            m_u32DrawNo = p_u32DrawNo;
            m_strXMLPath = p_strXMLPath;
            m_dpFontProperty = new FontProperty(true);
            LoadXMLFile();
        }

        void LoadXMLFile()
        {
            XmlUtil xUtilMainXml = XmlUtil.GetInstance(m_strXMLPath);
            // Family, size, colour index and opacity change only when the file gives a value, so a
            // missing entry keeps the FontProperty's previous or default value.
            if (xUtilMainXml["text", "fontfamily"] != "")
            {

                m_dpFontProperty.FontFamily = xUtilMainXml["text", "fontfamily"];
            }
            // Style flags are set from the file, so a reload clears one turned off.
            m_dpFontProperty.FontBold = xUtilMainXml["text", "bold"] == "true";
            m_dpFontProperty.FontItalic = xUtilMainXml["text", "italic"] == "true";
            m_dpFontProperty.FontUnderline = xUtilMainXml["text", "underline"] == "true";
            if (xUtilMainXml["text", "fontsize"] != "")
            {
                // int.Parse throws on a non-numeric entry such as "12pt"; "12" yields size 12.
                m_dpFontProperty.FontSize = int.Parse(xUtilMainXml["text", "fontsize"]);
            }
            if (xUtilMainXml["text", "colorindex"] != "")
            {
                m_dpFontProperty.FontColorIndex = int.Parse(xUtilMainXml["text", "colorindex"]);
            }
            if (xUtilMainXml["text", "opacity"] != "")
            {
                m_dpFontProperty.FontOpacity = int.Parse(xUtilMainXml["text", "opacity"]);
            }
            // The text is taken as saved, so an edit that empties it clears the drawn text.
            m_strCotentText = xUtilMainXml["text"];
        }

        public override void EditContent()
        {
            // While m_boolEdit is set, Draw skips the text, so it does not show beneath the
            // editor.
            m_boolEdit = true;
            SetSelect(false);

            TextEditor textEditor = new TextEditor();
            // The editor opens at the element's top-left corner, converted to whole pixels by
            // ValueUtil.RoundToInt.
            DialogResult dlgRslt = textEditor.ProcessModal(m_ipInkPanel, new Point(ValueUtil.RoundToInt(Bounds.X), ValueUtil.RoundToInt(Bounds.Y)), m_strXMLPath);
            // On any result other than OK, the file, text and bounds stay unchanged.
            if (dlgRslt == DialogResult.OK)
            {
                textEditor.SaveXML(m_strXMLPath);
                LoadXMLFile();
                Bounds = textEditor.GetTextBoxBounds();
            }

            // Selection is restored whatever the dialog result, which creates a fresh band box.
            SetSelect(true);
            m_boolEdit = false;
        }
        /// <summary>
        /// 그림을 그립니다.
        /// </summary>
        /// <param name="p_gGraphics">그림을 그릴 Graphics를 지정해 준다</param>
        public override void Draw(Graphics p_gGraphics)
        {
            // Empty text draws nothing, not even an outline.
            if (m_strCotentText != "" && m_boolEdit == false)
            {
                p_gGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                // DrawString with a layout rectangle wraps the text to its width and clips it at
                // the edges.
                p_gGraphics.DrawString(m_strCotentText, m_dpFontProperty.GetFont(), m_dpFontProperty.GetFontBrush(), m_rtBounds);
            }
        }
        /// <summary>
        /// 좌표가 걸리는지를 테스트
        /// </summary>
        /// <param name="p_ptPoint">테스트할 좌표</param>
        public override bool HitTest(PointF p_ptPoint)
        {
            return m_rtBounds.Contains(p_ptPoint);
        }
        public override void Dispose()
        {
            // The font resources are released first, then the base disposes the band box.
            if (m_dpFontProperty != null)
            {
                m_dpFontProperty.Dispose();
            }
            m_strCotentText = "";
            base.Dispose();
        }
        /// <summary>
        /// These setters change only the in-memory FontProperty. The next LoadXMLFile overwrites
        /// bold, italic and underline from the file, and size and colour index when the file has
        /// them.
        /// </summary>
        public bool Bold { get { return m_dpFontProperty.FontBold; } set { m_dpFontProperty.FontBold = value; } }
        public bool Italic { get { return m_dpFontProperty.FontItalic; } set { m_dpFontProperty.FontItalic = value; } }
        public bool Underline { get { return m_dpFontProperty.FontUnderline; } set { m_dpFontProperty.FontUnderline = value; } }
        public int FontSize { get { return m_dpFontProperty.FontSize; } set { m_dpFontProperty.FontSize = value; } }
        public int FontColorIndex { get { return m_dpFontProperty.FontColorIndex; } set { m_dpFontProperty.FontColorIndex = value; } }

        /// <summary>
        /// 게시안요소의 외경크기를 얻거나 지정한다.
        /// </summary>
        public override RectangleF Bounds
        {
            // Unlike the base property, setting Bounds here leaves PaintBounds at its initial 1 by
            // 1 rectangle.
            get { return m_rtBounds; }
            set { m_rtBounds = value; }
        }
    }
}
