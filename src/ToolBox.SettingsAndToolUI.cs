/*
 * Keeps one working set of draw properties (m_dpDrawProperty with m_enumToolType and
 * m_enumShapeType) and four quick-tool slots, and copies values between them. It also writes slots
 * and the working set into Properties.Settings, and switches the form's option controls to match
 * the current tool. SettingQuickToolN takes a full snapshot of the working set into slot N.
 * GettingQuickToolN restores the slot's tool and shape type, then copies back only the property
 * group that belongs to that tool type. SetToolUI then shows the working set in the lists, the
 * opacity up-down, the color buttons and the check boxes. Each Save method does nothing while
 * m_boolLoading is set. The key handler maps Alt to closing the form and the unmodified digit keys
 * 1 to 4 to SetQuickTool1 to SetQuickTool4.
 */
using System.Windows.Forms;

// Use the ComponentFactory Toolkit namespace.
using ComponentFactory.Krypton.Toolkit;

namespace ixtalio
{
    public partial class ToolBox : KryptonForm
    {
        #region Save Parameter

        /// <summary>
        /// Writes quick slot 2 into the Quick2 settings keys: its tool type, its shape type and all
        /// fifteen pen, line and shape properties. The settings hold enums and thicknesses as byte,
        /// so those values are cast, while color indices, opacities and the two flags are stored as
        /// they are. It ends with a single Save call.
        /// </summary>
        private void SaveQuickTool2()
        {
            // Returns before touching any setting while m_boolLoading is true, so no key is
            // changed and Save is not called. Without this guard, filling controls from stored
            // values during loading could write back a partly restored slot.
            if (m_boolLoading) return;

            // The tool type and shape type come from the slot's own fields, not from the current
            // tool. A saved slot therefore keeps whatever tool it was captured with.
            Properties.Settings.Default.Quick2ToolType = (byte)m_enumQuick2ToolType;

            Properties.Settings.Default.Quick2LineArrow = (byte)m_dpQuick2DrawProperty.LineArrow;
            Properties.Settings.Default.Quick2LineColorIndex = m_dpQuick2DrawProperty.LineColorIndex;
            Properties.Settings.Default.Quick2LineOpacity = m_dpQuick2DrawProperty.LineOpacity;
            Properties.Settings.Default.Quick2LineThickness = (byte)m_dpQuick2DrawProperty.LineThickness;
            Properties.Settings.Default.Quick2LineType = (byte)m_dpQuick2DrawProperty.LineType;

            Properties.Settings.Default.Quick2PenColorIndex = m_dpQuick2DrawProperty.PenColorIndex;
            Properties.Settings.Default.Quick2PenOpacity = m_dpQuick2DrawProperty.PenOpacity;
            Properties.Settings.Default.Quick2PenThickness = (byte)m_dpQuick2DrawProperty.PenThickness;

            // The shape type is stored even when the slot's tool is a pen or line tool, because
            // the slot captured it unconditionally in SettingQuickTool2.
            Properties.Settings.Default.Quick2ShapeType = (byte)m_enumQuick2ShapeType;

            Properties.Settings.Default.Quick2ShapeBorderColorIndex = m_dpQuick2DrawProperty.ShapeBorderColorIndex;
            Properties.Settings.Default.Quick2ShapeBorderThickness = (byte)m_dpQuick2DrawProperty.ShapeBorderThickness;
            Properties.Settings.Default.Quick2ShapeBorderType = (byte)m_dpQuick2DrawProperty.ShapeBorderType;
            Properties.Settings.Default.Quick2ShapeDrawBorder = m_dpQuick2DrawProperty.ShapeDrawBorder;
            Properties.Settings.Default.Quick2ShapeFaceColorIndex = m_dpQuick2DrawProperty.ShapeFaceColorIndex;
            Properties.Settings.Default.Quick2ShapeFillFace = m_dpQuick2DrawProperty.ShapeFillFace;
            Properties.Settings.Default.Quick2ShapeOpacity = m_dpQuick2DrawProperty.ShapeOpacity;

            // ApplicationSettingsBase.Save persists every value assigned above in one write.
            // Assigning a setting without this call only changes the in-memory value for the
            // current run.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Same sequence as SaveQuickTool2, reading slot 3 fields and writing Quick3 keys. A
        /// property added to one slot's save method has to be added to every one of them, or that
        /// slot will not persist it.
        /// </summary>
        private void SaveQuickTool3()
        {
            // Same loading guard as SaveQuickTool2: nothing is written while m_boolLoading is set.
            if (m_boolLoading) return;

            Properties.Settings.Default.Quick3ToolType = (byte)m_enumQuick3ToolType;

            Properties.Settings.Default.Quick3LineArrow = (byte)m_dpQuick3DrawProperty.LineArrow;
            Properties.Settings.Default.Quick3LineColorIndex = m_dpQuick3DrawProperty.LineColorIndex;
            Properties.Settings.Default.Quick3LineOpacity = m_dpQuick3DrawProperty.LineOpacity;
            Properties.Settings.Default.Quick3LineThickness = (byte)m_dpQuick3DrawProperty.LineThickness;
            Properties.Settings.Default.Quick3LineType = (byte)m_dpQuick3DrawProperty.LineType;

            Properties.Settings.Default.Quick3PenColorIndex = m_dpQuick3DrawProperty.PenColorIndex;
            Properties.Settings.Default.Quick3PenOpacity = m_dpQuick3DrawProperty.PenOpacity;
            Properties.Settings.Default.Quick3PenThickness = (byte)m_dpQuick3DrawProperty.PenThickness;

            Properties.Settings.Default.Quick3ShapeType = (byte)m_enumQuick3ShapeType;

            Properties.Settings.Default.Quick3ShapeBorderColorIndex = m_dpQuick3DrawProperty.ShapeBorderColorIndex;
            Properties.Settings.Default.Quick3ShapeBorderThickness = (byte)m_dpQuick3DrawProperty.ShapeBorderThickness;
            Properties.Settings.Default.Quick3ShapeBorderType = (byte)m_dpQuick3DrawProperty.ShapeBorderType;
            Properties.Settings.Default.Quick3ShapeDrawBorder = m_dpQuick3DrawProperty.ShapeDrawBorder;
            Properties.Settings.Default.Quick3ShapeFaceColorIndex = m_dpQuick3DrawProperty.ShapeFaceColorIndex;
            Properties.Settings.Default.Quick3ShapeFillFace = m_dpQuick3DrawProperty.ShapeFillFace;
            Properties.Settings.Default.Quick3ShapeOpacity = m_dpQuick3DrawProperty.ShapeOpacity;

            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Same sequence as SaveQuickTool2 for slot 4 fields and Quick4 keys, with the same byte
        /// casts and the final Save.
        /// </summary>
        private void SaveQuickTool4()
        {
            // Same loading guard: returns before any write while m_boolLoading is set.
            if (m_boolLoading) return;

            Properties.Settings.Default.Quick4ToolType = (byte)m_enumQuick4ToolType;

            Properties.Settings.Default.Quick4LineArrow = (byte)m_dpQuick4DrawProperty.LineArrow;
            Properties.Settings.Default.Quick4LineColorIndex = m_dpQuick4DrawProperty.LineColorIndex;
            Properties.Settings.Default.Quick4LineOpacity = m_dpQuick4DrawProperty.LineOpacity;
            Properties.Settings.Default.Quick4LineThickness = (byte)m_dpQuick4DrawProperty.LineThickness;
            Properties.Settings.Default.Quick4LineType = (byte)m_dpQuick4DrawProperty.LineType;

            Properties.Settings.Default.Quick4PenColorIndex = m_dpQuick4DrawProperty.PenColorIndex;
            Properties.Settings.Default.Quick4PenOpacity = m_dpQuick4DrawProperty.PenOpacity;
            Properties.Settings.Default.Quick4PenThickness = (byte)m_dpQuick4DrawProperty.PenThickness;

            Properties.Settings.Default.Quick4ShapeType = (byte)m_enumQuick4ShapeType;

            Properties.Settings.Default.Quick4ShapeBorderColorIndex = m_dpQuick4DrawProperty.ShapeBorderColorIndex;
            Properties.Settings.Default.Quick4ShapeBorderThickness = (byte)m_dpQuick4DrawProperty.ShapeBorderThickness;
            Properties.Settings.Default.Quick4ShapeBorderType = (byte)m_dpQuick4DrawProperty.ShapeBorderType;
            Properties.Settings.Default.Quick4ShapeDrawBorder = m_dpQuick4DrawProperty.ShapeDrawBorder;
            Properties.Settings.Default.Quick4ShapeFaceColorIndex = m_dpQuick4DrawProperty.ShapeFaceColorIndex;
            Properties.Settings.Default.Quick4ShapeFillFace = m_dpQuick4DrawProperty.ShapeFillFace;
            Properties.Settings.Default.Quick4ShapeOpacity = m_dpQuick4DrawProperty.ShapeOpacity;

            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Persists the working set m_dpDrawProperty under the Last keys, with the same byte casts
        /// as the quick slots. Unlike the slot methods, it stores no tool type and no shape type,
        /// only the fifteen property values.
        /// </summary>
        private void SaveLastTool()
        {
            // Same loading guard: a call while m_boolLoading is set leaves the Last keys
            // unchanged.
            if (m_boolLoading) return;

            Properties.Settings.Default.LastLineArrow = (byte)m_dpDrawProperty.LineArrow;
            Properties.Settings.Default.LastLineColorIndex = m_dpDrawProperty.LineColorIndex;
            Properties.Settings.Default.LastLineOpacity = m_dpDrawProperty.LineOpacity;
            Properties.Settings.Default.LastLineThickness = (byte)m_dpDrawProperty.LineThickness;
            Properties.Settings.Default.LastLineType = (byte)m_dpDrawProperty.LineType;

            Properties.Settings.Default.LastPenColorIndex = m_dpDrawProperty.PenColorIndex;
            Properties.Settings.Default.LastPenOpacity = m_dpDrawProperty.PenOpacity;
            Properties.Settings.Default.LastPenThickness = (byte)m_dpDrawProperty.PenThickness;

            Properties.Settings.Default.LastShapeBorderColorIndex = m_dpDrawProperty.ShapeBorderColorIndex;
            Properties.Settings.Default.LastShapeBorderThickness = (byte)m_dpDrawProperty.ShapeBorderThickness;
            Properties.Settings.Default.LastShapeBorderType = (byte)m_dpDrawProperty.ShapeBorderType;
            Properties.Settings.Default.LastShapeDrawBorder = m_dpDrawProperty.ShapeDrawBorder;
            Properties.Settings.Default.LastShapeFaceColorIndex = m_dpDrawProperty.ShapeFaceColorIndex;
            Properties.Settings.Default.LastShapeFillFace = m_dpDrawProperty.ShapeFillFace;
            Properties.Settings.Default.LastShapeOpacity = m_dpDrawProperty.ShapeOpacity;

            // One Save after all fifteen assignments, so the Last keys are persisted together.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Converts the SelectedColor of the six favorite buttons into color indices through
        /// ViewUtil.GetColorIndex. It stores three line favorites and three face favorites, then
        /// saves. The color objects themselves are never stored, only the indices returned by that
        /// helper.
        /// </summary>
        private void SaveFavoriteColor()
        {
            // Same loading guard: favorite colors are not written while m_boolLoading is set.
            if (m_boolLoading) return;

            Properties.Settings.Default.FavoriteLineColorIndex1 = ViewUtil.GetColorIndex(btnFavoriteLineColor1.SelectedColor);
            Properties.Settings.Default.FavoriteLineColorIndex2 = ViewUtil.GetColorIndex(btnFavoriteLineColor2.SelectedColor);
            Properties.Settings.Default.FavoriteLineColorIndex3 = ViewUtil.GetColorIndex(btnFavoriteLineColor3.SelectedColor);

            Properties.Settings.Default.FavoriteFaceColorIndex1 = ViewUtil.GetColorIndex(btnFavoriteFaceColor1.SelectedColor);
            Properties.Settings.Default.FavoriteFaceColorIndex2 = ViewUtil.GetColorIndex(btnFavoriteFaceColor2.SelectedColor);
            Properties.Settings.Default.FavoriteFaceColorIndex3 = ViewUtil.GetColorIndex(btnFavoriteFaceColor3.SelectedColor);

            Properties.Settings.Default.Save();
        }

        #endregion

        #region Quick Tool

        /// <summary>
        /// Copies the current tool type, shape type and all fifteen properties into slot 1,
        /// whatever the current tool is. A pen-tool snapshot therefore also carries the current
        /// line and shape values. Values are copied one by one onto the slot's own object, and
        /// nothing is persisted here.
        /// </summary>
        private void SettingQuickTool1()
        {
            // These two assignments fix what GettingQuickTool1 will later restore as the tool and
            // shape type, and which property group it will copy back.
            m_enumQuick1ToolType = m_enumToolType;
            m_enumQuick1ShapeType = m_enumShapeType;

            m_dpQuick1DrawProperty.LineArrow = m_dpDrawProperty.LineArrow;
            m_dpQuick1DrawProperty.LineColorIndex = m_dpDrawProperty.LineColorIndex;
            m_dpQuick1DrawProperty.LineOpacity = m_dpDrawProperty.LineOpacity;
            m_dpQuick1DrawProperty.LineThickness = m_dpDrawProperty.LineThickness;
            m_dpQuick1DrawProperty.LineType = m_dpDrawProperty.LineType;
            m_dpQuick1DrawProperty.PenColorIndex = m_dpDrawProperty.PenColorIndex;
            m_dpQuick1DrawProperty.PenOpacity = m_dpDrawProperty.PenOpacity;
            m_dpQuick1DrawProperty.PenThickness = m_dpDrawProperty.PenThickness;
            m_dpQuick1DrawProperty.ShapeBorderColorIndex = m_dpDrawProperty.ShapeBorderColorIndex;
            m_dpQuick1DrawProperty.ShapeBorderThickness = m_dpDrawProperty.ShapeBorderThickness;
            m_dpQuick1DrawProperty.ShapeBorderType = m_dpDrawProperty.ShapeBorderType;
            m_dpQuick1DrawProperty.ShapeDrawBorder = m_dpDrawProperty.ShapeDrawBorder;
            m_dpQuick1DrawProperty.ShapeFaceColorIndex = m_dpDrawProperty.ShapeFaceColorIndex;
            m_dpQuick1DrawProperty.ShapeFillFace = m_dpDrawProperty.ShapeFillFace;
            m_dpQuick1DrawProperty.ShapeOpacity = m_dpDrawProperty.ShapeOpacity;
        }

        /// <summary>
        /// Same full snapshot as SettingQuickTool1, taken into slot 2. SaveQuickTool2 is the method
        /// that persists this slot.
        /// </summary>
        private void SettingQuickTool2()
        {
            m_enumQuick2ToolType = m_enumToolType;
            m_enumQuick2ShapeType = m_enumShapeType;

            m_dpQuick2DrawProperty.LineArrow = m_dpDrawProperty.LineArrow;
            m_dpQuick2DrawProperty.LineColorIndex = m_dpDrawProperty.LineColorIndex;
            m_dpQuick2DrawProperty.LineOpacity = m_dpDrawProperty.LineOpacity;
            m_dpQuick2DrawProperty.LineThickness = m_dpDrawProperty.LineThickness;
            m_dpQuick2DrawProperty.LineType = m_dpDrawProperty.LineType;
            m_dpQuick2DrawProperty.PenColorIndex = m_dpDrawProperty.PenColorIndex;
            m_dpQuick2DrawProperty.PenOpacity = m_dpDrawProperty.PenOpacity;
            m_dpQuick2DrawProperty.PenThickness = m_dpDrawProperty.PenThickness;
            m_dpQuick2DrawProperty.ShapeBorderColorIndex = m_dpDrawProperty.ShapeBorderColorIndex;
            m_dpQuick2DrawProperty.ShapeBorderThickness = m_dpDrawProperty.ShapeBorderThickness;
            m_dpQuick2DrawProperty.ShapeBorderType = m_dpDrawProperty.ShapeBorderType;
            m_dpQuick2DrawProperty.ShapeDrawBorder = m_dpDrawProperty.ShapeDrawBorder;
            m_dpQuick2DrawProperty.ShapeFaceColorIndex = m_dpDrawProperty.ShapeFaceColorIndex;
            m_dpQuick2DrawProperty.ShapeFillFace = m_dpDrawProperty.ShapeFillFace;
            m_dpQuick2DrawProperty.ShapeOpacity = m_dpDrawProperty.ShapeOpacity;
        }

        /// <summary>
        /// Same full snapshot as SettingQuickTool1, taken into slot 3. SaveQuickTool3 persists it.
        /// </summary>
        private void SettingQuickTool3()
        {
            m_enumQuick3ToolType = m_enumToolType;
            m_enumQuick3ShapeType = m_enumShapeType;

            m_dpQuick3DrawProperty.LineArrow = m_dpDrawProperty.LineArrow;
            m_dpQuick3DrawProperty.LineColorIndex = m_dpDrawProperty.LineColorIndex;
            m_dpQuick3DrawProperty.LineOpacity = m_dpDrawProperty.LineOpacity;
            m_dpQuick3DrawProperty.LineThickness = m_dpDrawProperty.LineThickness;
            m_dpQuick3DrawProperty.LineType = m_dpDrawProperty.LineType;
            m_dpQuick3DrawProperty.PenColorIndex = m_dpDrawProperty.PenColorIndex;
            m_dpQuick3DrawProperty.PenOpacity = m_dpDrawProperty.PenOpacity;
            m_dpQuick3DrawProperty.PenThickness = m_dpDrawProperty.PenThickness;
            m_dpQuick3DrawProperty.ShapeBorderColorIndex = m_dpDrawProperty.ShapeBorderColorIndex;
            m_dpQuick3DrawProperty.ShapeBorderThickness = m_dpDrawProperty.ShapeBorderThickness;
            m_dpQuick3DrawProperty.ShapeBorderType = m_dpDrawProperty.ShapeBorderType;
            m_dpQuick3DrawProperty.ShapeDrawBorder = m_dpDrawProperty.ShapeDrawBorder;
            m_dpQuick3DrawProperty.ShapeFaceColorIndex = m_dpDrawProperty.ShapeFaceColorIndex;
            m_dpQuick3DrawProperty.ShapeFillFace = m_dpDrawProperty.ShapeFillFace;
            m_dpQuick3DrawProperty.ShapeOpacity = m_dpDrawProperty.ShapeOpacity;
        }

        /// <summary>
        /// Same full snapshot as SettingQuickTool1, taken into slot 4. SaveQuickTool4 persists it.
        /// </summary>
        private void SettingQuickTool4()
        {
            m_enumQuick4ToolType = m_enumToolType;
            m_enumQuick4ShapeType = m_enumShapeType;

            m_dpQuick4DrawProperty.LineArrow = m_dpDrawProperty.LineArrow;
            m_dpQuick4DrawProperty.LineColorIndex = m_dpDrawProperty.LineColorIndex;
            m_dpQuick4DrawProperty.LineOpacity = m_dpDrawProperty.LineOpacity;
            m_dpQuick4DrawProperty.LineThickness = m_dpDrawProperty.LineThickness;
            m_dpQuick4DrawProperty.LineType = m_dpDrawProperty.LineType;
            m_dpQuick4DrawProperty.PenColorIndex = m_dpDrawProperty.PenColorIndex;
            m_dpQuick4DrawProperty.PenOpacity = m_dpDrawProperty.PenOpacity;
            m_dpQuick4DrawProperty.PenThickness = m_dpDrawProperty.PenThickness;
            m_dpQuick4DrawProperty.ShapeBorderColorIndex = m_dpDrawProperty.ShapeBorderColorIndex;
            m_dpQuick4DrawProperty.ShapeBorderThickness = m_dpDrawProperty.ShapeBorderThickness;
            m_dpQuick4DrawProperty.ShapeBorderType = m_dpDrawProperty.ShapeBorderType;
            m_dpQuick4DrawProperty.ShapeDrawBorder = m_dpDrawProperty.ShapeDrawBorder;
            m_dpQuick4DrawProperty.ShapeFaceColorIndex = m_dpDrawProperty.ShapeFaceColorIndex;
            m_dpQuick4DrawProperty.ShapeFillFace = m_dpDrawProperty.ShapeFillFace;
            m_dpQuick4DrawProperty.ShapeOpacity = m_dpDrawProperty.ShapeOpacity;
        }

        /// <summary>
        /// Restores slot 1 into the working set in two steps. It first takes the slot's tool and
        /// shape type, then copies only the group for that tool: pen (3 values), shape (7) or line
        /// (5). Groups for the other tools keep their current values. Example: slot 1 holds PenTool
        /// with PenThickness 3, and the working set has LineThickness 2. Afterward, PenThickness is
        /// 3 and LineThickness stays 2.
        /// </summary>
        private void GettingQuickTool1()
        {
            // The type must be assigned before the branches, because the tests below read
            // m_enumToolType and so pick the group from the slot's tool, not the tool that was
            // active before.
            m_enumToolType = m_enumQuick1ToolType;
            m_enumShapeType = m_enumQuick1ShapeType;

            // For any tool type that is not pen, shape or line, no branch matches. Only the two
            // type fields change, and every property in m_dpDrawProperty stays as it was.
            if (m_enumToolType == ToolType.PenTool)
            {
                m_dpDrawProperty.PenColorIndex = m_dpQuick1DrawProperty.PenColorIndex;
                m_dpDrawProperty.PenOpacity = m_dpQuick1DrawProperty.PenOpacity;
                m_dpDrawProperty.PenThickness = m_dpQuick1DrawProperty.PenThickness;
            }
            else if (m_enumToolType == ToolType.ShapeTool)
            {
                m_dpDrawProperty.ShapeBorderColorIndex = m_dpQuick1DrawProperty.ShapeBorderColorIndex;
                m_dpDrawProperty.ShapeBorderThickness = m_dpQuick1DrawProperty.ShapeBorderThickness;
                m_dpDrawProperty.ShapeBorderType = m_dpQuick1DrawProperty.ShapeBorderType;
                m_dpDrawProperty.ShapeDrawBorder = m_dpQuick1DrawProperty.ShapeDrawBorder;
                m_dpDrawProperty.ShapeFaceColorIndex = m_dpQuick1DrawProperty.ShapeFaceColorIndex;
                m_dpDrawProperty.ShapeFillFace = m_dpQuick1DrawProperty.ShapeFillFace;
                m_dpDrawProperty.ShapeOpacity = m_dpQuick1DrawProperty.ShapeOpacity;
            }
            else if (m_enumToolType == ToolType.LineTool)
            {
                m_dpDrawProperty.LineArrow = m_dpQuick1DrawProperty.LineArrow;
                m_dpDrawProperty.LineColorIndex = m_dpQuick1DrawProperty.LineColorIndex;
                m_dpDrawProperty.LineOpacity = m_dpQuick1DrawProperty.LineOpacity;
                m_dpDrawProperty.LineThickness = m_dpQuick1DrawProperty.LineThickness;
                m_dpDrawProperty.LineType = m_dpQuick1DrawProperty.LineType;
            }
        }

        /// <summary>
        /// Same two-step restore as GettingQuickTool1, reading slot 2: first the tool and shape
        /// type, then only the matching property group.
        /// </summary>
        private void GettingQuickTool2()
        {
            m_enumToolType = m_enumQuick2ToolType;
            m_enumShapeType = m_enumQuick2ShapeType;

            if (m_enumToolType == ToolType.PenTool)
            {
                m_dpDrawProperty.PenColorIndex = m_dpQuick2DrawProperty.PenColorIndex;
                m_dpDrawProperty.PenOpacity = m_dpQuick2DrawProperty.PenOpacity;
                m_dpDrawProperty.PenThickness = m_dpQuick2DrawProperty.PenThickness;
            }
            else if (m_enumToolType == ToolType.ShapeTool)
            {
                m_dpDrawProperty.ShapeBorderColorIndex = m_dpQuick2DrawProperty.ShapeBorderColorIndex;
                m_dpDrawProperty.ShapeBorderThickness = m_dpQuick2DrawProperty.ShapeBorderThickness;
                m_dpDrawProperty.ShapeBorderType = m_dpQuick2DrawProperty.ShapeBorderType;
                m_dpDrawProperty.ShapeDrawBorder = m_dpQuick2DrawProperty.ShapeDrawBorder;
                m_dpDrawProperty.ShapeFaceColorIndex = m_dpQuick2DrawProperty.ShapeFaceColorIndex;
                m_dpDrawProperty.ShapeFillFace = m_dpQuick2DrawProperty.ShapeFillFace;
                m_dpDrawProperty.ShapeOpacity = m_dpQuick2DrawProperty.ShapeOpacity;
            }
            else if (m_enumToolType == ToolType.LineTool)
            {
                m_dpDrawProperty.LineArrow = m_dpQuick2DrawProperty.LineArrow;
                m_dpDrawProperty.LineColorIndex = m_dpQuick2DrawProperty.LineColorIndex;
                m_dpDrawProperty.LineOpacity = m_dpQuick2DrawProperty.LineOpacity;
                m_dpDrawProperty.LineThickness = m_dpQuick2DrawProperty.LineThickness;
                m_dpDrawProperty.LineType = m_dpQuick2DrawProperty.LineType;
            }
        }

        /// <summary>
        /// Same two-step restore as GettingQuickTool1, reading slot 3.
        /// </summary>
        private void GettingQuickTool3()
        {
            m_enumToolType = m_enumQuick3ToolType;
            m_enumShapeType = m_enumQuick3ShapeType;

            if (m_enumToolType == ToolType.PenTool)
            {
                m_dpDrawProperty.PenColorIndex = m_dpQuick3DrawProperty.PenColorIndex;
                m_dpDrawProperty.PenOpacity = m_dpQuick3DrawProperty.PenOpacity;
                m_dpDrawProperty.PenThickness = m_dpQuick3DrawProperty.PenThickness;
            }
            else if (m_enumToolType == ToolType.ShapeTool)
            {
                m_dpDrawProperty.ShapeBorderColorIndex = m_dpQuick3DrawProperty.ShapeBorderColorIndex;
                m_dpDrawProperty.ShapeBorderThickness = m_dpQuick3DrawProperty.ShapeBorderThickness;
                m_dpDrawProperty.ShapeBorderType = m_dpQuick3DrawProperty.ShapeBorderType;
                m_dpDrawProperty.ShapeDrawBorder = m_dpQuick3DrawProperty.ShapeDrawBorder;
                m_dpDrawProperty.ShapeFaceColorIndex = m_dpQuick3DrawProperty.ShapeFaceColorIndex;
                m_dpDrawProperty.ShapeFillFace = m_dpQuick3DrawProperty.ShapeFillFace;
                m_dpDrawProperty.ShapeOpacity = m_dpQuick3DrawProperty.ShapeOpacity;
            }
            else if (m_enumToolType == ToolType.LineTool)
            {
                m_dpDrawProperty.LineArrow = m_dpQuick3DrawProperty.LineArrow;
                m_dpDrawProperty.LineColorIndex = m_dpQuick3DrawProperty.LineColorIndex;
                m_dpDrawProperty.LineOpacity = m_dpQuick3DrawProperty.LineOpacity;
                m_dpDrawProperty.LineThickness = m_dpQuick3DrawProperty.LineThickness;
                m_dpDrawProperty.LineType = m_dpQuick3DrawProperty.LineType;
            }
        }

        /// <summary>
        /// Same two-step restore as GettingQuickTool1, reading slot 4.
        /// </summary>
        private void GettingQuickTool4()
        {
            m_enumToolType = m_enumQuick4ToolType;
            m_enumShapeType = m_enumQuick4ShapeType;

            if (m_enumToolType == ToolType.PenTool)
            {
                m_dpDrawProperty.PenColorIndex = m_dpQuick4DrawProperty.PenColorIndex;
                m_dpDrawProperty.PenOpacity = m_dpQuick4DrawProperty.PenOpacity;
                m_dpDrawProperty.PenThickness = m_dpQuick4DrawProperty.PenThickness;
            }
            else if (m_enumToolType == ToolType.ShapeTool)
            {
                m_dpDrawProperty.ShapeBorderColorIndex = m_dpQuick4DrawProperty.ShapeBorderColorIndex;
                m_dpDrawProperty.ShapeBorderThickness = m_dpQuick4DrawProperty.ShapeBorderThickness;
                m_dpDrawProperty.ShapeBorderType = m_dpQuick4DrawProperty.ShapeBorderType;
                m_dpDrawProperty.ShapeDrawBorder = m_dpQuick4DrawProperty.ShapeDrawBorder;
                m_dpDrawProperty.ShapeFaceColorIndex = m_dpQuick4DrawProperty.ShapeFaceColorIndex;
                m_dpDrawProperty.ShapeFillFace = m_dpQuick4DrawProperty.ShapeFillFace;
                m_dpDrawProperty.ShapeOpacity = m_dpQuick4DrawProperty.ShapeOpacity;
            }
            else if (m_enumToolType == ToolType.LineTool)
            {
                m_dpDrawProperty.LineArrow = m_dpQuick4DrawProperty.LineArrow;
                m_dpDrawProperty.LineColorIndex = m_dpQuick4DrawProperty.LineColorIndex;
                m_dpDrawProperty.LineOpacity = m_dpQuick4DrawProperty.LineOpacity;
                m_dpDrawProperty.LineThickness = m_dpQuick4DrawProperty.LineThickness;
                m_dpDrawProperty.LineType = m_dpQuick4DrawProperty.LineType;
            }
        }

        #endregion

        #region Tool UI

        /// <summary>
        /// Picks the control layout for the current m_enumToolType. It is needed after the tool
        /// type changes, including after a GettingQuickTool call, so the controls show the restored
        /// values. A tool type not listed in the switch matches no case, and the controls keep
        /// their previous state.
        /// </summary>
        private void SetToolUI()
        {
            switch (m_enumToolType)
            {
                case ToolType.PenTool:
                    {
                        SetPenToolUI();
                        break;
                    }
                case ToolType.ShapeTool:
                    {
                        SetShapeToolUI();
                        break;
                    }
                case ToolType.LineTool:
                    {
                        SetLineToolUI();
                        break;
                    }
                // These six tool types use none of the option controls, so all of them are
                // disabled.
                case ToolType.JumpPointTool:
                case ToolType.PointerStickTool:
                case ToolType.PopBlinker1Tool:
                case ToolType.PopBlinker2Tool:
                case ToolType.PopBlinker3Tool:
                case ToolType.SelectorTool:
                    {
                        AllOffToolUI();
                        break;
                    }
            }
        }

        /// <summary>
        /// Disables all eight option controls without changing their selected values or colors. A
        /// disabled control keeps showing whatever the previous tool left in it.
        /// </summary>
        private void AllOffToolUI()
        {
            lbLineType.Enabled = false;
            lbLineThickness.Enabled = false;
            lbLineArrow.Enabled = false;
            udShapeOpacity.Enabled = false;

            btnLineColor.Enabled = false;

            cbDrawLine.Enabled = false;
            cbFillFace.Enabled = false;
            btnFaceColor.Enabled = false;
        }

        /// <summary>
        /// Pen layout: only the thickness list, the opacity up-down and the line color button are
        /// enabled, and they are loaded from the Pen values. The line-type list, the arrow list,
        /// both check boxes and the face color button are disabled.
        /// </summary>
        private void SetPenToolUI()
        {
            lbLineType.Enabled = false;

            lbLineThickness.Enabled = true;
            // List positions are zero-based, while the thickness values start at 1, hence the
            // minus one. Example: a PenThickness whose integer value is 3 selects index 2, the
            // third entry.
            lbLineThickness.SelectedIndex = (int)m_dpDrawProperty.PenThickness - 1;
            
            lbLineArrow.Enabled = false;

            udShapeOpacity.Enabled = true;
            // The one up-down control shows pen, shape or line opacity depending on the tool. The
            // value is cast to decimal, the type its Value takes.
            udShapeOpacity.Value = (decimal)m_dpDrawProperty.PenOpacity;

            btnLineColor.Enabled = true;
            // The stored index goes straight into ColorTable.ColorArray. An index outside the
            // array bounds throws IndexOutOfRangeException here.
            btnLineColor.SelectedColor = ColorTable.ColorArray[m_dpDrawProperty.PenColorIndex];

            cbDrawLine.Enabled = false;
            cbFillFace.Enabled = false;

            btnFaceColor.Enabled = false;
        }

        /// <summary>
        /// Shape layout: every option control except the arrow list is enabled. The line-type list,
        /// thickness list and line color button show the border settings rather than line-tool
        /// values.
        /// </summary>
        private void SetShapeToolUI()
        {
            lbLineType.Enabled = true;
            // Same minus-one mapping as the thickness list: a ShapeBorderType with integer value 1
            // selects the first entry.
            lbLineType.SelectedIndex = (int)m_dpDrawProperty.ShapeBorderType - 1;

            lbLineThickness.Enabled = true;
            lbLineThickness.SelectedIndex = (int)m_dpDrawProperty.ShapeBorderThickness - 1;
            
            lbLineArrow.Enabled = false;

            udShapeOpacity.Enabled = true;
            udShapeOpacity.Value = (decimal)m_dpDrawProperty.ShapeOpacity;

            btnLineColor.Enabled = true;
            btnLineColor.SelectedColor = ColorTable.ColorArray[m_dpDrawProperty.ShapeBorderColorIndex];

            cbDrawLine.Enabled = true;
            // The check box is inverted relative to the flag: ShapeDrawBorder true leaves
            // cbDrawLine unchecked, and false checks it. Anything mapping this box back to the
            // property needs the same inversion to round-trip.
            cbDrawLine.Checked = !m_dpDrawProperty.ShapeDrawBorder;

            cbFillFace.Enabled = true;
            // Same inversion for the fill flag: ShapeFillFace false checks cbFillFace, and true
            // clears it.
            cbFillFace.Checked = !m_dpDrawProperty.ShapeFillFace;

            btnFaceColor.Enabled = true;
            // The face color comes from its own index, ShapeFaceColorIndex, indexed into the same
            // ColorTable.ColorArray as the border color.
            btnFaceColor.SelectedColor = ColorTable.ColorArray[m_dpDrawProperty.ShapeFaceColorIndex];
        }

        /// <summary>
        /// Line layout: this is the only layout that enables the arrow list. The type, thickness
        /// and arrow lists all use the same value-minus-one index, and the up-down and line color
        /// button show the Line values.
        /// </summary>
        private void SetLineToolUI()
        {
            lbLineType.Enabled = true;
            lbLineType.SelectedIndex = (int)m_dpDrawProperty.LineType - 1;

            lbLineThickness.Enabled = true;
            lbLineThickness.SelectedIndex = (int)m_dpDrawProperty.LineThickness - 1;

            lbLineArrow.Enabled = true;
            // Example: a LineArrow whose integer value is 2 selects index 1, the second arrow
            // entry.
            lbLineArrow.SelectedIndex = (int)m_dpDrawProperty.LineArrow - 1;

            udShapeOpacity.Enabled = true;
            udShapeOpacity.Value = (decimal)m_dpDrawProperty.LineOpacity;

            btnLineColor.Enabled = true;
            btnLineColor.SelectedColor = ColorTable.ColorArray[m_dpDrawProperty.LineColorIndex];

            cbDrawLine.Enabled = false;
            cbFillFace.Enabled = false;

            btnFaceColor.Enabled = false;
        }

        /// <summary>
        /// Handles keys pressed while the form has focus. The modifier tests require an exact
        /// combination, so Shift+1 or Ctrl+2 does nothing here. Keys.D1 to D4 are the top-row digit
        /// keys; number-pad digits have different key codes and do not match.
        /// </summary>
        private void ToolBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Alt on its own arrives as KeyCode Menu with the Alt modifier set, and that
            // is the only case that closes the form.
            if (e.Alt && !e.Control && !e.Shift && e.KeyCode == Keys.Menu)
            {
                // SuppressKeyPress also marks the event handled, so the Alt press is not passed on
                // before Close runs.
                e.SuppressKeyPress = true;
                Close();
            } 
            else if (!e.Alt && !e.Control && !e.Shift && e.KeyCode == Keys.D1)
            {
                SetQuickTool1();
            }
            else if (!e.Alt && !e.Control && !e.Shift && e.KeyCode == Keys.D2)
            {
                SetQuickTool2();
            }
            else if (!e.Alt && !e.Control && !e.Shift && e.KeyCode == Keys.D3)
            {
                SetQuickTool3();
            }
            else if (!e.Alt && !e.Control && !e.Shift && e.KeyCode == Keys.D4)
            {
                SetQuickTool4();
            }
        }

        /// <summary>
        /// Subscribed to KeyUp with an empty body, so releasing any key, including the digits that
        /// switch quick tools, has no effect here.
        /// </summary>
        private void ToolBox_KeyUp(object sender, KeyEventArgs e)
        {
            
        }

        #endregion
    }
}
