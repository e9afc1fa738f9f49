/*
 * Handles the tool box's tool-selection buttons: four quick-tool slots, the pen, line and shape
 * buttons, and the property controls that edit the current tool's drawing settings. A quick-tool
 * panel paints a small preview of the tool stored in its slot through DrawQuickToolPreview.
 * Double-clicking a panel stores the current tool in that slot, and clicking the slot's button
 * loads it back. Every tool button passes through OnlyOneCheckToolButton, then SetToolUI, then a
 * repaint of pbPreviewShape. Shape and line buttons carry their ShapeType or LineArrow in Tag, so
 * SetButtonTag must run before any of them is clicked; property changes go into m_dpDrawProperty
 * by m_enumToolType and end with SaveLastTool.
 */
namespace ixtalio
{
    public partial class ToolBox : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Paints a miniature of one tool onto a quick-tool panel. Pen and line tools draw the same
        /// diagonal stroke with their own pen, the three cursor-style tools blit their cursor
        /// bitmap at fixed offsets, and the shape tool builds a throwaway DrawShape from the slot's
        /// stored style. Any other tool type draws nothing. All coordinates are fixed pixel
        /// positions, so the previews line up only while the panels keep their current size.
        /// </summary>
        private void DrawQuickToolPreview(System.Drawing.Graphics p_gGraphics, ToolType p_enumToolType, ShapeType p_enumShapeType, DrawProperty p_dpDrawProperty)
        {
            // Set before the switch so the pen and line strokes are smoothed as well, not only the
            // shape case, which sets it again.
            p_gGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            switch (p_enumToolType)
            {
                // Selector and any tool type without a case below fall through here and leave the
                // panel blank.
                default:
                    {
                        break;
                    }

                case ixtalio.ToolType.PenTool:
                    {
                        System.Drawing.Pen drawPen = null;
                        // The pen is disposed right after the stroke, so this method treats the
                        // returned pen as its own; reusing a shared pen from the getter would
                        // break later drawing.
                        drawPen = p_dpDrawProperty.GetNewPenPen();
                        // Stroke runs from (4,36) up to (36,16): 32 pixels across and 20 pixels
                        // up, bottom-left to top-right.
                        p_gGraphics.DrawLine(drawPen, 4, 36, 36, 16);
                        drawPen.Dispose();
                        drawPen = null;

                        break;
                    }

                case ixtalio.ToolType.PointerStickTool:
                    {
                        // Bitmaps are drawn at their own size with no scaling. The offsets differ
                        // per image: (8,4) here, (0,8) for the first blinker, and (4,20) for the
                        // second and third.
                        p_gGraphics.DrawImage(ixtalio.Properties.Resources.PointerStickToolCursor, 8, 4);
                        break;
                    }

                case ixtalio.ToolType.PopBlinker1Tool:
                    {
                        p_gGraphics.DrawImage(ixtalio.Properties.Resources.PopBlinker1ToolCursor, 0, 8);
                        break;
                    }

                case ixtalio.ToolType.PopBlinker2Tool:
                    {
                        p_gGraphics.DrawImage(ixtalio.Properties.Resources.PopBlinker2ToolCursor, 4, 20);

                        break;
                    }

                case ixtalio.ToolType.PopBlinker3Tool:
                    {
                        p_gGraphics.DrawImage(ixtalio.Properties.Resources.PopBlinker3ToolCursor, 4, 20);

                        break;
                    }

                case ixtalio.ToolType.ShapeTool:
                    {
                        DrawShape shape = null;
                        // Every style value is copied from the slot's DrawProperty, so the
                        // miniature uses the same fill, border, opacity, colours, thickness and
                        // border type the slot would draw with. The first two constructor
                        // arguments are passed as null and 0.
                        shape = new DrawShape(null, 0, p_enumShapeType, p_dpDrawProperty.ShapeFillFace, p_dpDrawProperty.ShapeDrawBorder, p_dpDrawProperty.ShapeOpacity, p_dpDrawProperty.ShapeFaceColorIndex, p_dpDrawProperty.ShapeBorderColorIndex, p_dpDrawProperty.ShapeBorderThickness, p_dpDrawProperty.ShapeBorderType);
                        // 30 by 20 box starting at (6,16), spanning x 6 to 36 and y 16 to 36,
                        // roughly the area the pen and line stroke covers.
                        shape.Bounds = new System.Drawing.RectangleF(6, 16, 30, 20);
                        p_gGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        // Pixel offset and interpolation are raised only for the shape case; they
                        // stay on this Graphics for the rest of this paint call.
                        p_gGraphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                        p_gGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        shape.Draw(p_gGraphics);
                        // The shape exists only for this paint, so it is disposed at once rather
                        // than kept between repaints.
                        shape.Dispose();
                        shape = null;

                        break;
                    }

                case ixtalio.ToolType.LineTool:
                    {
                        System.Drawing.Pen linePen = null;
                        // Same ownership as the pen case: the line pen is disposed after one
                        // stroke, and the same endpoints give both tools an identical preview
                        // shape.
                        linePen = p_dpDrawProperty.GetNewLinePen();
                        p_gGraphics.DrawLine(linePen, 4, 36, 36, 16);
                        linePen.Dispose();
                        linePen = null;
                        break;
                    }
            }
        }

        /// <summary>
        /// Paint handler for slot 1. A slot holding SelectorTool gets no preview; the double-click
        /// handlers refuse to store the selector, so it can only be in the slot through other code.
        /// </summary>
        private void panelQuickTool1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (m_enumQuick1ToolType != ixtalio.ToolType.SelectorTool)
            {
                DrawQuickToolPreview(e.Graphics, m_enumQuick1ToolType, m_enumQuick1ShapeType, m_dpQuick1DrawProperty);
            }
        }

        /// <summary>
        /// Same as slot 1, reading the slot 2 fields.
        /// </summary>
        private void panelQuickTool2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (m_enumQuick2ToolType != ixtalio.ToolType.SelectorTool)
            {
                DrawQuickToolPreview(e.Graphics, m_enumQuick2ToolType, m_enumQuick2ShapeType, m_dpQuick2DrawProperty);
            }
        }

        /// <summary>
        /// Same as slot 1, reading the slot 3 fields.
        /// </summary>
        private void panelQuickTool3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (m_enumQuick3ToolType != ixtalio.ToolType.SelectorTool)
            {
                DrawQuickToolPreview(e.Graphics, m_enumQuick3ToolType, m_enumQuick3ShapeType, m_dpQuick3DrawProperty);
            }
        }

        /// <summary>
        /// Same as slot 1, reading the slot 4 fields.
        /// </summary>
        private void panelQuickTool4_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (m_enumQuick4ToolType != ixtalio.ToolType.SelectorTool)
            {
                DrawQuickToolPreview(e.Graphics, m_enumQuick4ToolType, m_enumQuick4ShapeType, m_dpQuick4DrawProperty);
            }
        }

        /// <summary>
        /// Sets a quick-tool button's icon from a tool type and, for shapes, a shape type. When the
        /// tool type or shape type has no case, the button keeps whatever image it had before;
        /// nothing is cleared.
        /// </summary>
        private void SetQuickButtonImage(ComponentFactory.Krypton.Toolkit.KryptonCheckButton p_btnQuickButton, ToolType p_enumToolType, ShapeType p_enumShapeType)
        {
            switch (p_enumToolType)
            {
                default:
                    {
                        break;
                    }

                case ixtalio.ToolType.PenTool:
                    {
                        p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_pen;
                        break;
                    }

                case ixtalio.ToolType.PointerStickTool:
                    {
                        p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.PointerStickIcon;
                        break;
                    }

                case ixtalio.ToolType.PopBlinker1Tool:
                    {
                        p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.PopBlinker1Icon;
                        break;
                    }

                case ixtalio.ToolType.PopBlinker2Tool:
                    {
                        p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.PopBlinker2Icon;
                        break;
                    }

                case ixtalio.ToolType.PopBlinker3Tool:
                    {
                        p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.PopBlinker3Icon;
                        break;
                    }

                case ixtalio.ToolType.ShapeTool:
                    {
                        // Shape icons are numbered resources, and the pairing with shape types
                        // does not follow enum order; for example Ellipse uses img_12 while
                        // Diamond uses img_05. A new shape needs its own case here or its button
                        // keeps the old icon.
                        switch (p_enumShapeType)
                        {
                            // Unlisted shape types leave the button image unchanged.
                            default:
                                {
                                    break;
                                }

                            case ixtalio.ShapeType.Rectangle:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_01;
                                    break;
                                }

                            case ixtalio.ShapeType.RoundRectangle:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_02;
                                    break;
                                }

                            case ixtalio.ShapeType.Ellipse:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_12;
                                    break;
                                }

                            case ixtalio.ShapeType.Diamond:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_05;
                                    break;
                                }

                            case ixtalio.ShapeType.RBRightAngledTriangle:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_09;
                                    break;
                                }

                            case ixtalio.ShapeType.LBRightAngledTriangle:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_08;
                                    break;
                                }

                            case ixtalio.ShapeType.RTRightAngledTriangle:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_10;
                                    break;
                                }

                            case ixtalio.ShapeType.LTRightAngledTriangle:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_11;
                                    break;
                                }

                            case ixtalio.ShapeType.TIsoscelesTriangle:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_35;
                                    break;
                                }

                            case ixtalio.ShapeType.BIsoscelesTriangle:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_38;
                                    break;
                                }

                            case ixtalio.ShapeType.LIsoscelesTriangle:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_36;
                                    break;
                                }

                            case ixtalio.ShapeType.RIsoscelesTriangle:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_37;
                                    break;
                                }

                            case ixtalio.ShapeType.LTPie:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_13;
                                    break;
                                }

                            case ixtalio.ShapeType.RTPie:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_14;
                                    break;
                                }

                            case ixtalio.ShapeType.LBPie:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_18;
                                    break;
                                }

                            case ixtalio.ShapeType.RBPie:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_19;
                                    break;
                                }

                            case ixtalio.ShapeType.RBBentShape:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_39;
                                    break;
                                }

                            case ixtalio.ShapeType.LBBentShape:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_40;
                                    break;
                                }

                            case ixtalio.ShapeType.RTBentShape:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_41;
                                    break;
                                }

                            case ixtalio.ShapeType.LTBentShape:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_42;
                                    break;
                                }

                            case ixtalio.ShapeType.Parallelogram:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_03;
                                    break;
                                }

                            case ixtalio.ShapeType.Trapezoid:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_04;
                                    break;
                                }

                            case ixtalio.ShapeType.Hexagon:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_07;
                                    break;
                                }

                            case ixtalio.ShapeType.CrossShape:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_06;
                                    break;
                                }

                            case ixtalio.ShapeType.LeftFlow:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_23;
                                    break;
                                }

                            case ixtalio.ShapeType.RightFlow:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_22;
                                    break;
                                }

                            case ixtalio.ShapeType.TopFlow:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_24;
                                    break;
                                }

                            case ixtalio.ShapeType.BottomFlow:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_25;
                                    break;
                                }

                            case ixtalio.ShapeType.LeftArrow:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_17;
                                    break;
                                }

                            case ixtalio.ShapeType.RightArrow:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_16;
                                    break;
                                }

                            case ixtalio.ShapeType.TopArrow:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_20;
                                    break;
                                }

                            case ixtalio.ShapeType.BottomArrow:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_21;
                                    break;
                                }

                            case ixtalio.ShapeType.Star:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_15;
                                    break;
                                }

                            case ixtalio.ShapeType.Doughnut:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_44;
                                    break;
                                }

                            case ixtalio.ShapeType.LeftRightArrow:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_26;
                                    break;
                                }

                            case ixtalio.ShapeType.TopBottomArrow:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_27;
                                    break;
                                }

                            case ixtalio.ShapeType.HorzBeam:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_28;
                                    break;
                                }

                            case ixtalio.ShapeType.VertBeam:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_29;
                                    break;
                                }

                            case ixtalio.ShapeType.Quadrant:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_33;
                                    break;
                                }

                            case ixtalio.ShapeType.HalfQuadrant:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_34;
                                    break;
                                }

                            case ixtalio.ShapeType.Hexahedron:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_43;
                                    break;
                                }

                            case ixtalio.ShapeType.TriangularPyramid:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_32;
                                    break;
                                }

                            case ixtalio.ShapeType.Cone:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_31;
                                    break;
                                }

                            case ixtalio.ShapeType.Cylinder:
                                {
                                    p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_30;
                                    break;
                                }
                        }

                        break;
                    }

                // The line tool has one icon whatever its arrow style, because LineArrow is not
                // passed in here.
                case ixtalio.ToolType.LineTool:
                    {
                        p_btnQuickButton.Values.Image = ixtalio.Properties.Resources.img_45;
                        break;
                    }
            }
        }

        /// <summary>
        /// Double-click stores the current tool in slot 1. It is ignored while the selector is
        /// active, so the selector is never stored from here. The button icon comes from the
        /// current tool and shape first, then the slot setting and save calls run. Refresh comes
        /// last so the slot's paint handler, which repaints at once, reads the slot fields after
        /// those calls.
        /// </summary>
        private void panelQuickTool1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_enumToolType == ixtalio.ToolType.SelectorTool)
            {
                return;
            }

            SetQuickButtonImage(btnQuickTool1, m_enumToolType, m_enumShapeType);
            SettingQuickTool1();
            SaveQuickTool1();
            panelQuickTool1.Refresh();
        }

        /// <summary>
        /// Same flow as slot 1, applied to slot 2's button and panel.
        /// </summary>
        private void panelQuickTool2_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_enumToolType == ixtalio.ToolType.SelectorTool)
            {
                return;
            }

            SetQuickButtonImage(btnQuickTool2, m_enumToolType, m_enumShapeType);
            SettingQuickTool2();
            SaveQuickTool2();
            panelQuickTool2.Refresh();
        }

        /// <summary>
        /// Same flow as slot 1, applied to slot 3's button and panel.
        /// </summary>
        private void panelQuickTool3_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_enumToolType == ixtalio.ToolType.SelectorTool)
            {
                return;
            }

            SetQuickButtonImage(btnQuickTool3, m_enumToolType, m_enumShapeType);
            SettingQuickTool3();
            SaveQuickTool3();
            panelQuickTool3.Refresh();
        }

        /// <summary>
        /// Same flow as slot 1, applied to slot 4's button and panel.
        /// </summary>
        private void panelQuickTool4_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_enumToolType == ixtalio.ToolType.SelectorTool)
            {
                return;
            }

            SetQuickButtonImage(btnQuickTool4, m_enumToolType, m_enumShapeType);
            SettingQuickTool4();
            SaveQuickTool4();
            panelQuickTool4.Refresh();
        }

        /// <summary>
        /// Clicking slot 1's button makes it the only checked tool button and loads the slot with
        /// GettingQuickTool1. SetToolUI then runs and the preview box is repainted. The cast of
        /// sender throws InvalidCastException if this handler is attached to anything but a
        /// KryptonCheckButton.
        /// </summary>
        private void btnQuickTool1_Click(object sender, System.EventArgs e)
        {
            OnlyOneCheckToolButton((ComponentFactory.Krypton.Toolkit.KryptonCheckButton)sender);
            GettingQuickTool1();
            SetToolUI();
            pbPreviewShape.Refresh();
        }

        /// <summary>
        /// Same as slot 1's click, loading slot 2.
        /// </summary>
        private void btnQuickTool2_Click(object sender, System.EventArgs e)
        {
            OnlyOneCheckToolButton((ComponentFactory.Krypton.Toolkit.KryptonCheckButton)sender);
            GettingQuickTool2();
            SetToolUI();
            pbPreviewShape.Refresh();
        }

        /// <summary>
        /// Same as slot 1's click, loading slot 3.
        /// </summary>
        private void btnQuickTool3_Click(object sender, System.EventArgs e)
        {
            OnlyOneCheckToolButton((ComponentFactory.Krypton.Toolkit.KryptonCheckButton)sender);
            GettingQuickTool3();
            SetToolUI();
            pbPreviewShape.Refresh();
        }

        /// <summary>
        /// Same as slot 1's click, loading slot 4.
        /// </summary>
        private void btnQuickTool4_Click(object sender, System.EventArgs e)
        {
            OnlyOneCheckToolButton((ComponentFactory.Krypton.Toolkit.KryptonCheckButton)sender);
            GettingQuickTool4();
            SetToolUI();
            pbPreviewShape.Refresh();
        }

        /// <summary>
        /// Switches to the pen tool. Only the tool type changes; the pen's style stays whatever
        /// m_dpDrawProperty already holds.
        /// </summary>
        private void btnPen_Click(object sender, System.EventArgs e)
        {
            OnlyOneCheckToolButton((ComponentFactory.Krypton.Toolkit.KryptonCheckButton)sender);
            m_enumToolType = ixtalio.ToolType.PenTool;
            SetToolUI();
            pbPreviewShape.Refresh();
        }

        /// <summary>
        /// Switches to the shape tool. The shape kind is unboxed from the clicked button's Tag, so
        /// that Tag must hold a ShapeType set by SetButtonTag. A null Tag throws
        /// NullReferenceException on unboxing, and a value of another type throws
        /// InvalidCastException.
        /// </summary>
        private void btnShape_Click(object sender, System.EventArgs e)
        {
            OnlyOneCheckToolButton((ComponentFactory.Krypton.Toolkit.KryptonCheckButton)sender);
            m_enumToolType = ixtalio.ToolType.ShapeTool;
            m_enumShapeType = (ShapeType)((ComponentFactory.Krypton.Toolkit.KryptonCheckButton)sender).Tag;
            SetToolUI();
            pbPreviewShape.Refresh();
        }

        /// <summary>
        /// Switches to the line tool. The arrow style from the button's Tag is written straight
        /// into the shared draw property rather than a separate field, so it persists until another
        /// line button is clicked.
        /// </summary>
        private void btnLine_Click(object sender, System.EventArgs e)
        {
            OnlyOneCheckToolButton((ComponentFactory.Krypton.Toolkit.KryptonCheckButton)sender);
            m_enumToolType = ixtalio.ToolType.LineTool;
            m_dpDrawProperty.LineArrow = (LineArrow)((ComponentFactory.Krypton.Toolkit.KryptonCheckButton)sender).Tag;
            SetToolUI();
            pbPreviewShape.Refresh();
        }

        /// <summary>
        /// Unchecks every tool button listed below, then checks the given one and records it in
        /// m_btnSaveToolButton. This is what keeps at most one tool button checked. A button left
        /// out of this list stays checked when another tool is picked, so each new tool button must
        /// be added here. With null, all buttons end unchecked and m_btnSaveToolButton keeps its
        /// previous value.
        /// </summary>
        private void OnlyOneCheckToolButton(ComponentFactory.Krypton.Toolkit.KryptonCheckButton p_btnToolButton)
        {
            btnQuickTool1.Checked = false;
            btnQuickTool2.Checked = false;
            btnQuickTool3.Checked = false;
            btnQuickTool4.Checked = false;

            btnPen.Checked = false;

            btnJumpPoint.Checked = false;
            btnPointerStick.Checked = false;
            btnPopBlinker1.Checked = false;
            btnPopBlinker2.Checked = false;
            btnPopBlinker3.Checked = false;

            btnRectangle.Checked = false;
            btnRoundRectangle.Checked = false;
            btnEllipse.Checked = false;
            btnDiamond.Checked = false;
            btnNormalLine.Checked = false;
            btnLineStartArrow.Checked = false;
            btnLineEndArrow.Checked = false;
            btnLineBothArrow.Checked = false;
            btnRBRightAngledTriangle.Checked = false;
            btnLBRightAngledTriangle.Checked = false;
            btnRTRightAngledTriangle.Checked = false;
            btnLTRightAngledTriangle.Checked = false;
            btnTIsoscelesTriangle.Checked = false;
            btnBIsoscelesTriangle.Checked = false;
            btnLIsoscelesTriangle.Checked = false;
            btnRIsoscelesTriangle.Checked = false;
            btnLTPie.Checked = false;
            btnRTPie.Checked = false;
            btnLBPie.Checked = false;
            btnRBPie.Checked = false;
            btnRBBentShape.Checked = false;
            btnLBBentShape.Checked = false;
            btnRTBentShape.Checked = false;
            btnLTBentShape.Checked = false;
            btnParallelogram.Checked = false;
            btnTrapezoid.Checked = false;
            btnHexagon.Checked = false;
            btnCrossShape.Checked = false;
            btnLeftFlow.Checked = false;
            btnRightFlow.Checked = false;
            btnTopFlow.Checked = false;
            btnBottomFlow.Checked = false;
            btnLeftArrow.Checked = false;
            btnRightArrow.Checked = false;
            btnTopArrow.Checked = false;
            btnBottomArrow.Checked = false;
            btnStar.Checked = false;
            btnDoughnut.Checked = false;
            btnLeftRightArrow.Checked = false;
            btnTopBottomArrow.Checked = false;
            btnHorzBeam.Checked = false;
            btnVertBeam.Checked = false;
            btnQuadrant.Checked = false;
            btnHalfQuadrant.Checked = false;
            btnHexahedron.Checked = false;
            btnTriangularPyramid.Checked = false;
            btnCone.Checked = false;
            btnCylinder.Checked = false;

            // Null guard lets callers clear every check without picking a new tool.
            if (p_btnToolButton != null)
            {
                p_btnToolButton.Checked = true;
                // Records only a non-null button, so the field always points at the last button
                // actually chosen.
                m_btnSaveToolButton = p_btnToolButton;
            }
        }

        /// <summary>
        /// Attaches the value each shape and line button stands for to its Tag. btnShape_Click and
        /// btnLine_Click unbox these values, so this must run before either handler can fire. A
        /// button missing from this list has a null Tag and fails in those handlers.
        /// </summary>
        private void SetButtonTag()
        {
            // Line buttons carry LineArrow values, while the buttons from here down carry
            // ShapeType values; unboxing the wrong type in a handler throws.
            btnNormalLine.Tag = ixtalio.LineArrow.Normal;
            btnLineStartArrow.Tag = ixtalio.LineArrow.StartCap;
            btnLineEndArrow.Tag = ixtalio.LineArrow.EndCap;
            btnLineBothArrow.Tag = ixtalio.LineArrow.BothCap;

            btnRectangle.Tag = ixtalio.ShapeType.Rectangle;
            btnRoundRectangle.Tag = ixtalio.ShapeType.RoundRectangle;
            btnEllipse.Tag = ixtalio.ShapeType.Ellipse;
            btnDiamond.Tag = ixtalio.ShapeType.Diamond;
            btnRBRightAngledTriangle.Tag = ixtalio.ShapeType.RBRightAngledTriangle;
            btnLBRightAngledTriangle.Tag = ixtalio.ShapeType.LBRightAngledTriangle;
            btnRTRightAngledTriangle.Tag = ixtalio.ShapeType.RTRightAngledTriangle;
            btnLTRightAngledTriangle.Tag = ixtalio.ShapeType.LTRightAngledTriangle;
            btnTIsoscelesTriangle.Tag = ixtalio.ShapeType.TIsoscelesTriangle;
            btnBIsoscelesTriangle.Tag = ixtalio.ShapeType.BIsoscelesTriangle;
            btnLIsoscelesTriangle.Tag = ixtalio.ShapeType.LIsoscelesTriangle;
            btnRIsoscelesTriangle.Tag = ixtalio.ShapeType.RIsoscelesTriangle;
            btnLTPie.Tag = ixtalio.ShapeType.LTPie;
            btnRTPie.Tag = ixtalio.ShapeType.RTPie;
            btnLBPie.Tag = ixtalio.ShapeType.LBPie;
            btnRBPie.Tag = ixtalio.ShapeType.RBPie;
            btnRBBentShape.Tag = ixtalio.ShapeType.RBBentShape;
            btnLBBentShape.Tag = ixtalio.ShapeType.LBBentShape;
            btnRTBentShape.Tag = ixtalio.ShapeType.RTBentShape;
            btnLTBentShape.Tag = ixtalio.ShapeType.LTBentShape;
            btnParallelogram.Tag = ixtalio.ShapeType.Parallelogram;
            btnTrapezoid.Tag = ixtalio.ShapeType.Trapezoid;
            btnHexagon.Tag = ixtalio.ShapeType.Hexagon;
            btnCrossShape.Tag = ixtalio.ShapeType.CrossShape;
            btnLeftFlow.Tag = ixtalio.ShapeType.LeftFlow;
            btnRightFlow.Tag = ixtalio.ShapeType.RightFlow;
            btnTopFlow.Tag = ixtalio.ShapeType.TopFlow;
            btnBottomFlow.Tag = ixtalio.ShapeType.BottomFlow;
            btnLeftArrow.Tag = ixtalio.ShapeType.LeftArrow;
            btnRightArrow.Tag = ixtalio.ShapeType.RightArrow;
            btnTopArrow.Tag = ixtalio.ShapeType.TopArrow;
            btnBottomArrow.Tag = ixtalio.ShapeType.BottomArrow;
            btnStar.Tag = ixtalio.ShapeType.Star;
            btnDoughnut.Tag = ixtalio.ShapeType.Doughnut;
            btnLeftRightArrow.Tag = ixtalio.ShapeType.LeftRightArrow;
            btnTopBottomArrow.Tag = ixtalio.ShapeType.TopBottomArrow;
            btnHorzBeam.Tag = ixtalio.ShapeType.HorzBeam;
            btnVertBeam.Tag = ixtalio.ShapeType.VertBeam;
            btnQuadrant.Tag = ixtalio.ShapeType.Quadrant;
            btnHalfQuadrant.Tag = ixtalio.ShapeType.HalfQuadrant;
            btnHexahedron.Tag = ixtalio.ShapeType.Hexahedron;
            btnTriangularPyramid.Tag = ixtalio.ShapeType.TriangularPyramid;
            btnCone.Tag = ixtalio.ShapeType.Cone;
            btnCylinder.Tag = ixtalio.ShapeType.Cylinder;
        }

        /// <summary>
        /// Writes the opacity spinner into the opacity field of the current tool: pen, shape or
        /// line. For any other tool nothing is stored, but the preview still repaints and
        /// SaveLastTool still runs. The decimal value is truncated by the int cast, so 50.9 becomes
        /// 50.
        /// </summary>
        private void udShapeOpacity_ValueChanged(object sender, System.EventArgs e)
        {
            switch (m_enumToolType)
            {
                case ixtalio.ToolType.PenTool:
                    {
                        m_dpDrawProperty.PenOpacity = (int)udShapeOpacity.Value;
                        break;
                    }

                case ixtalio.ToolType.ShapeTool:
                    {
                        m_dpDrawProperty.ShapeOpacity = (int)udShapeOpacity.Value;
                        break;
                    }

                case ixtalio.ToolType.LineTool:
                    {
                        m_dpDrawProperty.LineOpacity = (int)udShapeOpacity.Value;
                        break;
                    }
            }

            pbPreviewShape.Refresh();
            SaveLastTool();
        }

        private void btnLineOpacityLeft_Click(object sender, System.EventArgs e)
        {
            // Jumps to the spinner's lower bound. Setting Value raises ValueChanged only when the
            // value actually changes, and that handler then stores the value.
            udShapeOpacity.Value = udShapeOpacity.Minimum;
        }

        private void btnLineOpacityRight_Click(object sender, System.EventArgs e)
        {
            // Jumps to the upper bound, with the same ValueChanged rule as the left button.
            udShapeOpacity.Value = udShapeOpacity.Maximum;
        }

        /// <summary>
        /// Applies the selected line style to the shape border or the line, depending on the
        /// current tool. The pen tool has no case here, so it ignores this list.
        /// </summary>
        private void lbLineType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (m_enumToolType)
            {
                case ixtalio.ToolType.ShapeTool:
                    {
                        // List indices start at 0 and LineType values at 1, hence the +1: index 0
                        // becomes LineType 1 and index 2 becomes 3. With no selection,
                        // SelectedIndex is -1, which yields 0.
                        m_dpDrawProperty.ShapeBorderType = (LineType)(byte)(lbLineType.SelectedIndex + 1);
                        break;
                    }

                case ixtalio.ToolType.LineTool:
                    {
                        m_dpDrawProperty.LineType = (LineType)(byte)(lbLineType.SelectedIndex + 1);
                        break;
                    }
            }

            pbPreviewShape.Refresh();
            SaveLastTool();
        }

        /// <summary>
        /// Applies the selected thickness to whichever tool is active: pen, shape border or line.
        /// </summary>
        private void lbLineThickness_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (m_enumToolType)
            {
                case ixtalio.ToolType.PenTool:
                    {
                        // Same index shift as the line style list: index 0 maps to LineThickness
                        // 1, and no selection (-1) maps to 0.
                        m_dpDrawProperty.PenThickness = (LineThickness)(byte)(lbLineThickness.SelectedIndex + 1);
                        break;
                    }

                case ixtalio.ToolType.ShapeTool:
                    {
                        m_dpDrawProperty.ShapeBorderThickness = (LineThickness)(byte)(lbLineThickness.SelectedIndex + 1);
                        break;
                    }

                case ixtalio.ToolType.LineTool:
                    {
                        m_dpDrawProperty.LineThickness = (LineThickness)(byte)(lbLineThickness.SelectedIndex + 1);
                        break;
                    }
            }

            pbPreviewShape.Refresh();
            SaveLastTool();
        }

        /// <summary>
        /// Only the shape tool reacts to this checkbox; for other tools only the repaint and save
        /// run.
        /// </summary>
        private void cbDrawLine_CheckedChanged(object sender, System.EventArgs e)
        {
            switch (m_enumToolType)
            {
                case ixtalio.ToolType.ShapeTool:
                    {
                        // Inverted: a checked box turns the shape border off and an unchecked box
                        // turns it on.
                        m_dpDrawProperty.ShapeDrawBorder = !cbDrawLine.Checked;
                        break;
                    }
            }

            // Every property handler repaints the preview and then calls SaveLastTool, so each
            // single change goes through SaveLastTool at once.
            pbPreviewShape.Refresh();
            SaveLastTool();
        }
    }
}
