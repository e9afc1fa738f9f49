/*
 * Edits one text item in a modal dialog placed so that its text box sits over a point on an
 * InkPanel. LoadXML fills a FontProperty and the controls from an XML file, the handlers keep the
 * FontProperty and the text box in step as the user edits, and SaveXML writes them back under the
 * "text" keys. A ProcessModal overload must run first, because it stores the InkPanel that the
 * coordinate helpers and GetTextBoxBounds use. While the dialog is open, moving the form updates
 * the base point. The base point is what callers read afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ixtalio
{
    public partial class TextEditor : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Holds the font settings being edited; the text box's Font and ForeColor are always
        /// rebuilt from it, never set directly.
        /// </summary>
        private FontProperty m_dpFontProperty;
        private InkPanel m_ipInkPanel;
        /// <summary>
        /// Top-left of the text, in InkPanel client coordinates; (200,200) only until a
        /// ProcessModal call replaces it.
        /// </summary>
        private Point m_ptBasePoint = new Point(200, 200);
        /// <summary>
        /// Screen offset from the form's top-left to the text box's client origin, measured once in
        /// the constructor and used by both coordinate converters.
        /// </summary>
        private Size m_sizeContentDistance = new Size();

        public TextEditor()
        {
            this.InitializeComponent();

            this.m_dpFontProperty = new FontProperty(true);
            tbContent.Capture = false;

            // The offset must be taken after InitializeComponent has laid out the title bar and
            // docked controls; for example, a form at (100,100) with the text box origin at
            // (108,131) gives (8,31).
            Point ptFormScreen = this.Location;
            Point ptContentScreen = tbContent.PointToScreen(new Point(0, 0));
            this.m_sizeContentDistance.Width = ptContentScreen.X - ptFormScreen.X;
            this.m_sizeContentDistance.Height = ptContentScreen.Y - ptFormScreen.Y;
        }

        public Point BasePoint { get { return m_ptBasePoint; } }

        /// <summary>
        /// Linear search of ColorTable.ColorArray returning the first index whose color equals the
        /// argument, or -1 when none matches.
        /// </summary>
        private int GetColorIndex(Color p_colorColor)
        {
            int nReturnIndex;
            Color colorCompare = Color.Empty;

            nReturnIndex = 0;

            for (int i = 0; i < ColorTable.ColorArray.Length; i++)
            {
                colorCompare = ColorTable.ColorArray[i];
                if (p_colorColor.Equals(colorCompare))
                {
                    nReturnIndex = i;

                    return nReturnIndex;
                }
            }

            nReturnIndex = -1;

            return nReturnIndex;
        }

        /// <summary>
        /// Places the form so the text box's origin lands on the given panel point. With panel
        /// origin at screen (50,60), base (200,200) and offset (8,31), the panel point maps to
        /// screen (250,260) and the form goes to (242,229).
        /// </summary>
        private Point BasePointToFormScreenPoint(Point p_ptInkPanelClientPoint)
        {
            Point ptFormScreenPoint;

            Point ptFormScreen = this.Location;
            Point ptContentScreen = tbContent.PointToScreen(new Point(0, 0));
            ptContentScreen = this.m_ipInkPanel.PointToScreen(p_ptInkPanelClientPoint); // BasePoint(InkPanel 상의 Point)의 스크린 좌표

            ptFormScreenPoint = ptFormScreen;
            ptFormScreenPoint.X = ptContentScreen.X - this.m_sizeContentDistance.Width;
            ptFormScreenPoint.Y = ptContentScreen.Y - this.m_sizeContentDistance.Height;

            return ptFormScreenPoint;
        }

        /// <summary>
        /// Inverse of BasePointToFormScreenPoint: adds the stored offset to the form position to
        /// get the text box origin on screen, then converts that to InkPanel client coordinates.
        /// </summary>
        private Point FormScreenPointToBasePoint(Point p_ptFormScreenPoint)
        {
            Point ptReturnInkPanelClientPoint;
            Point ptContentScreenPoint;

            Point ptFormScreen = this.Location;
            ptContentScreenPoint = tbContent.PointToScreen(new Point(0, 0));

            ptContentScreenPoint.X = p_ptFormScreenPoint.X + this.m_sizeContentDistance.Width;
            ptContentScreenPoint.Y = p_ptFormScreenPoint.Y + this.m_sizeContentDistance.Height;

            ptReturnInkPanelClientPoint = this.m_ipInkPanel.PointToClient(ptContentScreenPoint);

            return ptReturnInkPanelClientPoint;
        }

        public DialogResult ProcessModal(InkPanel p_ipInkPanel, Point p_ptBasePoint, string p_strXMLFilePath)
        {
            // The panel must be stored before Location is set, since setting Location raises
            // LocationChanged, whose handler converts through this panel.
            this.m_ipInkPanel = p_ipInkPanel;

            this.m_ptBasePoint = p_ptBasePoint;
            this.Location = BasePointToFormScreenPoint(m_ptBasePoint);

            // Only this overload reloads settings and text from XML; the other overload keeps
            // whatever the controls already hold.
            LoadXML(p_strXMLFilePath);

            return this.ShowDialog(null);
        }

        public DialogResult ProcessModal(IWin32Window p_winOwner, InkPanel p_ipInkPanel, Point p_ptBasePoint)
        {
            this.m_ipInkPanel = p_ipInkPanel;
            
            this.m_ptBasePoint = p_ptBasePoint;
            this.Location = BasePointToFormScreenPoint(m_ptBasePoint);
            
            return this.ShowDialog(p_winOwner);
        }

        private void LoadXML(string p_strXMLFilePath)
        {
            XmlUtil xml = XmlUtil.GetInstance(p_strXMLFilePath);

            //--------
            // 폰트
            //--------
            if (xml["text", "fontfamily"] != "") this.m_dpFontProperty.FontFamily = xml["text", "fontfamily"];
            else this.m_dpFontProperty.FontFamily = "굴림";
            // Setting SelectedIndex raises cbFontFamily_SelectedIndexChanged, which writes the
            // combo text back into the FontProperty.
            this.cbFontFamily.SelectedIndex = ViewUtil.GetComboBoxItemIndex(this.cbFontFamily.Items, this.m_dpFontProperty.FontFamily);

            //--------
            // 굵게
            //--------
            if (xml["text", "bold"] == "true") this.m_dpFontProperty.FontBold = true;
            else this.m_dpFontProperty.FontBold = false;
            // Setting Checked does not go through the Click handlers, so the style is applied to
            // the text box only by the final font refresh.
            this.btnFontBold.Checked = this.m_dpFontProperty.FontBold;
            
            //--------
            // 이텔릭
            //--------
            if (xml["text", "italic"] == "true") this.m_dpFontProperty.FontItalic = true;
            else this.m_dpFontProperty.FontItalic = false;
            this.btnFontItalic.Checked = this.m_dpFontProperty.FontItalic;

            //--------
            // 밑줄
            //--------
            if (xml["text", "underline"] == "true") this.m_dpFontProperty.FontUnderline = true;
            else this.m_dpFontProperty.FontUnderline = false;
            this.btnFontUnderline.Checked = this.m_dpFontProperty.FontUnderline;

            //--------
            // 크기
            //--------
            if (xml["text", "fontsize"] != "") this.m_dpFontProperty.FontSize = int.Parse(xml["text", "fontsize"]);
            else this.m_dpFontProperty.FontSize = 9;
            // int.Parse above throws on a non-numeric fontsize value; the combo holds the sizes as
            // strings, so the number is matched by its text.
            this.cbFontSize.SelectedIndex = ViewUtil.GetComboBoxItemIndex(this.cbFontSize.Items, this.m_dpFontProperty.FontSize.ToString());
            
            //--------
            // 색상
            //--------
            if (xml["text", "colorindex"] != "") this.m_dpFontProperty.FontColorIndex = int.Parse(xml["text", "colorindex"]);
            else this.m_dpFontProperty.FontColorIndex = 6;
            // The color is stored as an index, 6 by default, and the button shows the color the
            // FontProperty derives from it.
            this.btnFontColor.SelectedColor = this.m_dpFontProperty.FontColor;

            //--------
            // 채도(투명도) - 글상자만
            //--------
            if (xml["text", "opacity"] != "") this.m_dpFontProperty.FontOpacity = int.Parse(xml["text", "opacity"]);
            else this.m_dpFontProperty.FontOpacity = 100;
            // The control's minimum is 30, so an opacity value below that fails when assigned
            // here.
            this.udFontOpacity.Value = this.m_dpFontProperty.FontOpacity;

            //--------
            // 내용물
            //--------
            if (xml["text"] != "") this.tbContent.Text = xml["text"];
            else this.tbContent.Text = "";

            //--------
            // tbContent 속성 갱신
            //--------
            this.tbContent.Font = this.m_dpFontProperty.GetFont();
            // Applies every loaded setting to the text box at once, since some of the assignments
            // above do not trigger a handler.
            this.tbContent.ForeColor = this.m_dpFontProperty.FontColor;
        }

        public void SaveXML(string p_strXMLFilePath)
        {
            XmlUtil xml = XmlUtil.GetInstance(p_strXMLFilePath);

            //--------
            // 폰트
            //--------
            xml["text", "fontfamily"] = this.m_dpFontProperty.FontFamily;
            // Booleans are written as "true" or "false" because LoadXML treats only the exact
            // string "true" as set.
            if (this.m_dpFontProperty.FontBold) xml["text", "bold"] = "true";
            else xml["text", "bold"] = "false";
            if (this.m_dpFontProperty.FontItalic) xml["text", "italic"] = "true";
            else xml["text", "italic"] = "false";
            if (this.m_dpFontProperty.FontUnderline) xml["text", "underline"] = "true";
            else xml["text", "underline"] = "false";

            //--------
            // 크기
            //--------
            xml["text", "fontsize"] = this.m_dpFontProperty.FontSize.ToString();
            
            //--------
            // 색상
            //--------
            xml["text", "colorindex"] = this.m_dpFontProperty.FontColorIndex.ToString();

            //--------
            // 채도(투명도) - 글상자만
            //--------
            xml["text", "opacity"] = this.m_dpFontProperty.FontOpacity.ToString();

            //--------
            // 내용물
            //--------
            xml["text"] = tbContent.Text;

            // Nothing reaches the file until this call; the indexer assignments only change the
            // XmlUtil instance.
            xml.SaveToFile();
        }

        /// <summary>
        /// Measures the current text with the InkPanel's Graphics and the current font, anchored at
        /// the base point. A 100×20 measurement becomes 110×22 after the 10% margin.
        /// </summary>
        public RectangleF GetTextBoxBounds()
        {
            RectangleF rectfReturnBounds = new RectangleF();

            Graphics g = this.m_ipInkPanel.CreateGraphics();

            SizeF sz = g.MeasureString(tbContent.Text, this.m_dpFontProperty.GetFont());
            g.Dispose();

            rectfReturnBounds.X = this.m_ptBasePoint.X;
            rectfReturnBounds.Y = this.m_ptBasePoint.Y;
            rectfReturnBounds.Width = sz.Width + (sz.Width * 0.1F); // 폰트 스타일 관계없이 텍스트 테두리 계산이 맞지 않아 보정값 10% 제공
            rectfReturnBounds.Height = sz.Height + (sz.Height * 0.1F);

            return rectfReturnBounds;
        }
        #region << 폼 이벤트 >>

        private void TextEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the FontProperty on every close path, OK and Cancel alike.
            if (m_dpFontProperty != null) this.m_dpFontProperty.Dispose();
        }

        private void TextEditor_LocationChanged(object sender, EventArgs e)
        {
            // Keeps the base point following the form while the user drags it, so the text will be
            // placed where the dialog was left.
            this.m_ptBasePoint = FormScreenPointToBasePoint(this.Location);
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while the multiline text box has
        /// focus.
        /// </summary>
        private void TextEditor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) SetCancelClose(); 
            else if (e.Control && e.KeyCode == Keys.Return) // Control 키 + Enter 키
            {
                // Stops the multiline text box from also receiving the Enter as a newline.
                e.SuppressKeyPress = true;
                SetOKClose();
            }
        }

        private void SetOKClose()
        {
            // Recomputes the base point from the final form position before reporting OK.
            this.m_ptBasePoint = FormScreenPointToBasePoint(this.Location);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void SetCancelClose()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion << 폼 이벤트 >>

        #region << 컨트롤 이벤트 >>

        private void btnFontColor_SelectedColorChanged(object sender, ComponentFactory.Krypton.Toolkit.ColorEventArgs e)
        {
            // The chosen color is reduced to its palette index, and the displayed color is read
            // back from the FontProperty.
            this.m_dpFontProperty.FontColorIndex = ViewUtil.GetColorIndex(e.Color);
            this.tbContent.ForeColor = m_dpFontProperty.FontColor;
        }

        private void cbFontFamily_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_dpFontProperty.FontFamily = this.cbFontFamily.Text;
            this.tbContent.Font = this.m_dpFontProperty.GetFont();
        }

        private void btnFontBold_Click(object sender, EventArgs e)
        {
            this.m_dpFontProperty.FontBold = btnFontBold.Checked;
            this.tbContent.Font = this.m_dpFontProperty.GetFont();
        }

        private void btnFontUnderline_Click(object sender, EventArgs e)
        {
            this.m_dpFontProperty.FontUnderline = btnFontUnderline.Checked;
            this.tbContent.Font = this.m_dpFontProperty.GetFont();
        }

        private void btnFontItalic_Click(object sender, EventArgs e)
        {
            this.m_dpFontProperty.FontItalic = btnFontItalic.Checked;
            this.tbContent.Font = this.m_dpFontProperty.GetFont();
        }

        private void cbFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo is a DropDownList of numeric strings, so its text is always one of the
            // listed sizes.
            this.m_dpFontProperty.FontSize = int.Parse(this.cbFontSize.Text);
            this.tbContent.Font = this.m_dpFontProperty.GetFont();
        }

        private void udFontOpacity_ValueChanged(object sender, EventArgs e)
        {
            // ForeColor is re-read from the FontProperty after the opacity value is stored.
            this.m_dpFontProperty.FontOpacity = (int)this.udFontOpacity.Value;
            this.tbContent.ForeColor = m_dpFontProperty.FontColor;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SetOKClose();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            SetCancelClose();
        }

        /// <summary>
        /// Steps backward through the font list and wraps around; from index 0 it goes to the last
        /// of the 8 families.
        /// </summary>
        private void btnFontFamilyStepLeft_Click(object sender, EventArgs e)
        {
            if (this.cbFontFamily.SelectedIndex == 0) this.cbFontFamily.SelectedIndex = this.cbFontFamily.Items.Count - 1;
            else this.cbFontFamily.SelectedIndex = this.cbFontFamily.SelectedIndex - 1;
        }

        private void btnFontFamilyStepRight_Click(object sender, EventArgs e)
        {
            if (this.cbFontFamily.SelectedIndex == this.cbFontFamily.Items.Count - 1) this.cbFontFamily.SelectedIndex = 0;
            else this.cbFontFamily.SelectedIndex = this.cbFontFamily.SelectedIndex + 1;
        }

        /// <summary>
        /// Same wrap-around stepping over the 16 sizes; the resulting SelectedIndexChanged applies
        /// the new size.
        /// </summary>
        private void btnFontSizeStepLeft_Click(object sender, EventArgs e)
        {
            if (this.cbFontSize.SelectedIndex == 0) this.cbFontSize.SelectedIndex = this.cbFontSize.Items.Count - 1;
            else this.cbFontSize.SelectedIndex = this.cbFontSize.SelectedIndex - 1;
        }

        private void btnFontSizeStepRight_Click(object sender, EventArgs e)
        {
            if (this.cbFontSize.SelectedIndex == this.cbFontSize.Items.Count - 1) this.cbFontSize.SelectedIndex = 0;
            else this.cbFontSize.SelectedIndex = this.cbFontSize.SelectedIndex + 1;
        }

        /// <summary>
        /// Wraps from the minimum to the maximum. Otherwise it steps down by the increment, clamped
        /// at the minimum, so a value of 35 goes to 30 rather than 25.
        /// </summary>
        private void btnFontOpacityStepLeft_Click(object sender, EventArgs e)
        {
            if (this.udFontOpacity.Value == this.udFontOpacity.Minimum) this.udFontOpacity.Value = this.udFontOpacity.Maximum;
            else this.udFontOpacity.Value = Math.Max(this.udFontOpacity.Value - this.udFontOpacity.Increment, this.udFontOpacity.Minimum);
        }

        /// <summary>
        /// Wraps from the maximum to the minimum. Otherwise it steps up by the increment, clamped
        /// at the maximum.
        /// </summary>
        private void btnFontOpacityStepRight_Click(object sender, EventArgs e)
        {
            if (this.udFontOpacity.Value == this.udFontOpacity.Maximum) this.udFontOpacity.Value = this.udFontOpacity.Minimum;
            else this.udFontOpacity.Value = Math.Min(this.udFontOpacity.Value + this.udFontOpacity.Increment, this.udFontOpacity.Maximum);
        }

        /// <summary>
        /// Shared by every symbol button on the three character tabs; it inserts the button's own
        /// text into the content.
        /// </summary>
        private void charButton_Click(object sender, EventArgs e)
        {
            ComponentFactory.Krypton.Toolkit.KryptonButton kcbChar = (ComponentFactory.Krypton.Toolkit.KryptonButton)sender;
            string strChar = kcbChar.Text;
            // Buttons with empty text insert nothing.
            if (strChar != "")
            {
                // Collapsing the selection first makes the symbol go in at the caret instead of
                // replacing any selected text.
                tbContent.SelectionLength = 0;
                tbContent.SelectedText = strChar;
            }
        }
        #endregion << 컨트롤 이벤트 >>
    }
}
