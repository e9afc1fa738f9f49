/*
 * Event handlers and public tool setters for the ToolBox form. Color, fill and arrow handlers
 * write the chosen setting into the shared m_dpDrawProperty, but only for the active
 * m_enumToolType. They then repaint pbPreviewShape and persist the change through SaveLastTool.
 * Favorite swatch clicks copy their color into the main line or face picker, and re-picking a
 * swatch calls SaveFavoriteColor. Each tool setter follows the same order: check one tool button,
 * set or load the tool type, call SetToolUI, then refresh the preview, which pbPreviewShape_Paint
 * draws from the current properties.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Microsoft.Ink;


namespace ixtalio
{
	public partial class ToolBox : ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		/// <summary>
		/// The picked color is stored as an index from ViewUtil.GetColorIndex, in the property that
		/// belongs to the active tool. For any other tool type nothing is stored, but the preview
		/// still refreshes and SaveLastTool still runs.
		/// </summary>
		private void btnLineColor_SelectedColorChanged(object sender, ComponentFactory.Krypton.Toolkit.ColorEventArgs e)
		{
			switch (m_enumToolType)
			{
				case ToolType.PenTool:
					m_dpDrawProperty.PenColorIndex = ViewUtil.GetColorIndex(btnLineColor.SelectedColor);
					break;
				case ToolType.ShapeTool:
					m_dpDrawProperty.ShapeBorderColorIndex = ViewUtil.GetColorIndex(btnLineColor.SelectedColor);
					break;
				case ToolType.LineTool:
					m_dpDrawProperty.LineColorIndex = ViewUtil.GetColorIndex(btnLineColor.SelectedColor);
					break;
			}
			pbPreviewShape.Refresh();

			SaveLastTool();
		}

		private void cbFillFace_CheckedChanged(object sender, EventArgs e)
		{
			switch (m_enumToolType)
			{
				case ToolType.ShapeTool:
					// The stored value is the inverse of the checkbox, so a checked box sets
					// ShapeFillFace to false and an unchecked one sets it to true.
					m_dpDrawProperty.ShapeFillFace = (!cbFillFace.Checked);
					break;
				case ToolType.PenTool:
					break;
				case ToolType.LineTool:
					break;
			}
			pbPreviewShape.Refresh();

			SaveLastTool();
		}

		/// <summary>
		/// Only the shape tool has a face color. For pen and line tools, the choice is not written
		/// to m_dpDrawProperty.
		/// </summary>
		private void btnFaceColor_SelectedColorChanged(object sender, ComponentFactory.Krypton.Toolkit.ColorEventArgs e)
		{
			switch (m_enumToolType)
			{
				case ToolType.ShapeTool:
					m_dpDrawProperty.ShapeFaceColorIndex = ViewUtil.GetColorIndex(btnFaceColor.SelectedColor);
					break;
				case ToolType.PenTool:
					break;
				case ToolType.LineTool:
					break;
			}
			pbPreviewShape.Refresh();

			SaveLastTool();
		}

		/// <summary>
		/// Clears all four arrow buttons before checking the given one, so exactly one stays
		/// checked. The argument must be one of these buttons and must not be null.
		/// </summary>
		private void OnlyOneCheckLineArrowButton(ComponentFactory.Krypton.Toolkit.KryptonCheckButton p_btnLineArrowButton)
		{
			btnNormalLine.Checked = false;
			btnLineStartArrow.Checked = false;
			btnLineEndArrow.Checked = false;
			btnLineBothArrow.Checked = false;

			p_btnLineArrowButton.Checked = true;
		}

		private void lbLineArrow_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (m_enumToolType)
			{
				case ToolType.LineTool:
					// The list index is shifted up by one before the cast. For example,
					// SelectedIndex 0 becomes LineArrow value 1 and SelectedIndex 2 becomes value
					// 3.
					m_dpDrawProperty.LineArrow = (LineArrow)((byte)(lbLineArrow.SelectedIndex + 1));
					break;
				case ToolType.PenTool:
					break;
				case ToolType.ShapeTool:
					break;
			}

			// The arrow buttons are synced from the stored LineArrow for every tool type, even
			// when the switch above left it unchanged.
			switch (m_dpDrawProperty.LineArrow)
			{
				case LineArrow.Normal:
					OnlyOneCheckLineArrowButton(btnNormalLine);
					break;
				case LineArrow.StartCap:
					OnlyOneCheckLineArrowButton(btnLineStartArrow);
					break;
				case LineArrow.EndCap:
					OnlyOneCheckLineArrowButton(btnLineEndArrow);
					break;
				case LineArrow.BothCap:
					OnlyOneCheckLineArrowButton(btnLineBothArrow);
					break;
			}
			pbPreviewShape.Refresh();

			SaveLastTool();
		}

		/// <summary>
		/// A change to any favorite swatch goes through the same SaveFavoriteColor call.
		/// </summary>
		private void btnFavoriteLineColor1_SelectedColorChanged(object sender, ComponentFactory.Krypton.Toolkit.ColorEventArgs e)
		{
			SaveFavoriteColor();
		}

		private void btnFavoriteLineColor2_SelectedColorChanged(object sender, ComponentFactory.Krypton.Toolkit.ColorEventArgs e)
		{
			SaveFavoriteColor();
		}

		private void btnFavoriteLineColor3_SelectedColorChanged(object sender, ComponentFactory.Krypton.Toolkit.ColorEventArgs e)
		{
			SaveFavoriteColor();
		}

		/// <summary>
		/// Only the main line picker is changed here. The favorite swatch keeps its color, so
		/// SaveFavoriteColor is not called.
		/// </summary>
		private void btnFavoriteLineColor1_Click(object sender, EventArgs e)
		{
			btnLineColor.SelectedColor = btnFavoriteLineColor1.SelectedColor;
		}

		private void btnFavoriteLineColor2_Click(object sender, EventArgs e)
		{
			btnLineColor.SelectedColor = btnFavoriteLineColor2.SelectedColor;
		}

		private void btnFavoriteLineColor3_Click(object sender, EventArgs e)
		{
			btnLineColor.SelectedColor = btnFavoriteLineColor3.SelectedColor;
		}

		private void btnFavoriteFaceColor1_SelectedColorChanged(object sender, ComponentFactory.Krypton.Toolkit.ColorEventArgs e)
		{
			SaveFavoriteColor();
		}

		private void btnFavoriteFaceColor2_SelectedColorChanged(object sender, ComponentFactory.Krypton.Toolkit.ColorEventArgs e)
		{
			SaveFavoriteColor();
		}

		private void btnFavoriteFaceColor3_SelectedColorChanged(object sender, ComponentFactory.Krypton.Toolkit.ColorEventArgs e)
		{
			SaveFavoriteColor();
		}

		/// <summary>
		/// Copies the favorite into the main face picker. Storing it in m_dpDrawProperty is left to
		/// btnFaceColor's own handler.
		/// </summary>
		private void btnFavoriteFaceColor1_Click(object sender, EventArgs e)
		{
			btnFaceColor.SelectedColor = btnFavoriteFaceColor1.SelectedColor;
		}

		private void btnFavoriteFaceColor2_Click(object sender, EventArgs e)
		{
			btnFaceColor.SelectedColor = btnFavoriteFaceColor2.SelectedColor;
		}

		private void btnFavoriteFaceColor3_Click(object sender, EventArgs e)
		{
			btnFaceColor.SelectedColor = btnFavoriteFaceColor3.SelectedColor;
		}

		private void ToolBox_Load(object sender, EventArgs e)
		{
			// m_boolLoading is cleared only when the form's Load event fires.
			m_boolLoading = false;
		}

		private void pbPreviewShape_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			Pen l_penNew;
            DrawShape l_dsDraw;
			// Tool types other than pen, shape and line leave the preview blank.
			switch (m_enumToolType)
			{
				case ToolType.PenTool:
					l_penNew = m_dpDrawProperty.GetNewPenPen();
					// Draws a diagonal from bottom-left (16,74) to top-right (74,16) using a pen
					// built from the current pen settings. The pen is disposed right after
					// drawing.
					e.Graphics.DrawLine(l_penNew, 16, 74, 74, 16);
					l_penNew.Dispose();
					l_penNew = null;
					break;
				case ToolType.ShapeTool:
                    // A temporary DrawShape is built with null and 0 as its first two arguments
                    // and every style value taken from m_dpDrawProperty.
                    l_dsDraw = new DrawShape(null, 0, m_enumShapeType, m_dpDrawProperty.ShapeFillFace, m_dpDrawProperty.ShapeDrawBorder, m_dpDrawProperty.ShapeOpacity, m_dpDrawProperty.ShapeFaceColorIndex, m_dpDrawProperty.ShapeBorderColorIndex, m_dpDrawProperty.ShapeBorderThickness, m_dpDrawProperty.ShapeBorderType);
                    // The 58-unit square spans 16 to 74 on both axes (16 + 58 = 74), the same
                    // extent as the pen and line previews.
                    l_dsDraw.Bounds = new RectangleF(16f, 16f, 58f, 58f);
                    l_dsDraw.Draw(e.Graphics);
                    l_dsDraw.Dispose();
                    l_dsDraw = null;
                    break;
				case ToolType.LineTool:
					Pen l_penLine = m_dpDrawProperty.GetNewLinePen();
					e.Graphics.DrawLine(l_penLine, 16, 74, 74, 16);
					l_penLine.Dispose();
					l_penLine = null;
					break;
			}
		}

		private void btnJumpPoint_Click(object sender, EventArgs e)
		{
            // The sender is cast to KryptonCheckButton, so this handler must only be wired to such
            // buttons or the cast throws InvalidCastException.
            OnlyOneCheckToolButton((ComponentFactory.Krypton.Toolkit.KryptonCheckButton)sender);
			m_enumToolType = ToolType.JumpPointTool;
			SetToolUI();

			pbPreviewShape.Refresh();
		}

		private void btnPointerStick_Click(object sender, EventArgs e)
		{
            OnlyOneCheckToolButton((ComponentFactory.Krypton.Toolkit.KryptonCheckButton)sender);
			m_enumToolType = ToolType.PointerStickTool;
			SetToolUI();

			pbPreviewShape.Refresh();
		}

		private void btnPopBlinker1_Click(object sender, EventArgs e)
		{
            OnlyOneCheckToolButton((ComponentFactory.Krypton.Toolkit.KryptonCheckButton)sender);
			m_enumToolType = ToolType.PopBlinker1Tool;
			SetToolUI();

			pbPreviewShape.Refresh();
		}

		private void btnPopBlinker2_Click(object sender, EventArgs e)
		{
            OnlyOneCheckToolButton((ComponentFactory.Krypton.Toolkit.KryptonCheckButton)sender);
			m_enumToolType = ToolType.PopBlinker2Tool;
			SetToolUI();

			pbPreviewShape.Refresh();
		}

		private void btnPopBlinker3_Click(object sender, EventArgs e)
		{
            OnlyOneCheckToolButton((ComponentFactory.Krypton.Toolkit.KryptonCheckButton)sender);
			m_enumToolType = ToolType.PopBlinker3Tool;
			SetToolUI();

			pbPreviewShape.Refresh();
		}

		/// <summary>
		/// Saves only the tool type. LoadPrevTool restores it later, so SavePrevTool is expected to
		/// run first.
		/// </summary>
		public void SavePrevTool()
		{
			m_enumSaveToolType = m_enumToolType;
		}

		public void LoadPrevTool()
		{
			// The button checked here is m_btnSaveToolButton, not one derived from
			// m_enumSaveToolType, so the two are restored separately.
			OnlyOneCheckToolButton(m_btnSaveToolButton);
			m_enumToolType = m_enumSaveToolType;
			SetToolUI();

			pbPreviewShape.Refresh();
		}

		public void SetDefaultPen()
		{
			OnlyOneCheckToolButton(btnPen);
			m_enumToolType = ToolType.PenTool;
			SetToolUI();

			pbPreviewShape.Refresh();
		}

		public void SetSelectorTool()
		{
            // Unlike the other setters, this passes null instead of a tool button.
            OnlyOneCheckToolButton(null);
			m_enumToolType = ToolType.SelectorTool;
			SetToolUI();

			pbPreviewShape.Refresh();
		}

		public void SetPointerStickTool()
		{
			OnlyOneCheckToolButton(btnPointerStick);
			m_enumToolType = ToolType.PointerStickTool;
			SetToolUI();

			pbPreviewShape.Refresh();
		}

		public void SetPopBlinker1Tool()
		{
			OnlyOneCheckToolButton(btnPopBlinker1);
			m_enumToolType = ToolType.PopBlinker1Tool;
			SetToolUI();

			pbPreviewShape.Refresh();
		}

		public void SetPopBlinker2Tool()
		{
			OnlyOneCheckToolButton(btnPopBlinker2);
			m_enumToolType = ToolType.PopBlinker2Tool;
			SetToolUI();

			pbPreviewShape.Refresh();
		}

		public void SetPopBlinker3Tool()
		{
			OnlyOneCheckToolButton(btnPopBlinker3);
			m_enumToolType = ToolType.PopBlinker3Tool;
			SetToolUI();

			pbPreviewShape.Refresh();
		}

		public void SetQuickTool1()
		{
			OnlyOneCheckToolButton(btnQuickTool1);
			// No tool type is assigned here. GettingQuickTool1 runs before SetToolUI so that the
			// UI is set up after the quick tool has been loaded.
			GettingQuickTool1();
			SetToolUI();

            pbPreviewShape.Refresh();
        }

        public void SetQuickTool2()
        {
            OnlyOneCheckToolButton(btnQuickTool2);
            GettingQuickTool2();
            SetToolUI();

            pbPreviewShape.Refresh();
        }

        public void SetQuickTool3()
        {
            OnlyOneCheckToolButton(btnQuickTool3);
            GettingQuickTool3();
            SetToolUI();

            pbPreviewShape.Refresh();
        }

        public void SetQuickTool4()
        {
            OnlyOneCheckToolButton(btnQuickTool4);
            GettingQuickTool4();
            SetToolUI();

            pbPreviewShape.Refresh();
        }

		/// <summary>
		/// When called with disposing true, the designer components container is released before
		/// the base form disposes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
