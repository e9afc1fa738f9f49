/*
 * Manages the drawing tool box form. It tracks the active tool type, shape type and one
 * DrawProperty set, plus four quick-tool slots that each hold their own tool type, shape type and
 * DrawProperty. The constructor builds the controls and fills three image-only style lists. It
 * then restores, in this order, the four quick slots, the favorite colors and the last-used
 * drawing settings from Properties.Settings.Default, casting the stored bytes and integers back to
 * the enums. Callers read the state through read-only properties, and Clear disposes all five
 * DrawProperty objects. SaveQuickTool1 writes slot 1 back to settings and persists it, unless
 * m_boolLoading is set.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;
namespace ixtalio
{
    public partial class ToolBox : KryptonForm
    {
        ShapeType m_enumShapeType = ShapeType.Rectangle;   // 当前激活的图形
        /// <summary>
        /// Has no initializer; LoadSavedLastTool sets it to PenTool during construction, so the
        /// enum's default value is only visible before that call.
        /// </summary>
        ToolType m_enumToolType;

        /// <summary>
        /// The one property set used by the active tool. LoadSavedLastTool fills its pen, shape and
        /// line groups all at once, not just the group of the active tool.
        /// </summary>
        private DrawProperty m_dpDrawProperty = new DrawProperty();

        /// <summary>
        /// State for quick slot 1. The shape type starts at Rectangle and is overwritten by
        /// LoadSavedQuickTool1 only for a pen slot (set to None) or a shape slot, so a saved line
        /// tool leaves it at Rectangle.
        /// </summary>
        ShapeType m_enumQuick1ShapeType = ShapeType.Rectangle;   // 当前激活的图形
        ToolType m_enumQuick1ToolType;
        DrawProperty m_dpQuick1DrawProperty = new DrawProperty();

        /// <summary>
        /// Slots 2, 3 and 4 follow the same pattern as slot 1, each filled by its own
        /// LoadSavedQuickToolN method and shown on its own quick button.
        /// </summary>
        ShapeType m_enumQuick2ShapeType = ShapeType.Rectangle;   // 当前激活的图形
        ToolType m_enumQuick2ToolType;
        DrawProperty m_dpQuick2DrawProperty = new DrawProperty();

        ShapeType m_enumQuick3ShapeType = ShapeType.Rectangle;   // 当前激活的图形
        ToolType m_enumQuick3ToolType;
        DrawProperty m_dpQuick3DrawProperty = new DrawProperty();

        ShapeType m_enumQuick4ShapeType = ShapeType.Rectangle;   // 当前激活的图形
        ToolType m_enumQuick4ToolType;
        DrawProperty m_dpQuick4DrawProperty = new DrawProperty();

        private KryptonCheckButton m_btnSaveToolButton;
        private ToolType m_enumSaveToolType;

        /// <summary>
        /// Starts true and is set true again in the constructor. While it is true, SaveQuickTool1
        /// returns without touching settings, so values placed in the fields during loading are not
        /// written back.
        /// </summary>
        private bool m_boolLoading = true;

        /// <summary>
        /// These control fields have no initializer and are null until assigned, which is why the
        /// constructor calls InitializeComponent before touching any of them.
        /// </summary>
        private IContainer components;
        private KryptonContextMenu cmLineWidth;
        private ImageList imglist60x20;
        private KryptonContextMenu cmLineDotStyle;
        private KryptonContextMenu cmLineArrow;
        private KryptonGroupBox gbShapeProperty;
        private KryptonListBox lbLineArrow;
        private KryptonListBox lbLineThickness;
        private KryptonListBox lbLineType;
        private KryptonGroupBox gbToolSelector;
        private KryptonCheckBox cbFillFace;
        private KryptonGroup grpToolSelect;
        private KryptonCheckButton btnRectangle;
        private KryptonCheckButton btnRightArrow;
        private KryptonCheckButton btnStar;
        private KryptonCheckButton btnRTPie;
        private KryptonCheckButton btnLTPie;
        private KryptonCheckButton btnEllipse;
        private KryptonCheckButton btnLTRightAngledTriangle;
        private KryptonCheckButton btnRTRightAngledTriangle;
        private KryptonCheckButton btnRBRightAngledTriangle;
        private KryptonCheckButton btnLBRightAngledTriangle;
        private KryptonCheckButton btnHexagon;
        private KryptonCheckButton btnCrossShape;
        private KryptonCheckButton btnDiamond;
        private KryptonCheckButton btnTrapezoid;
        private KryptonCheckButton btnParallelogram;
        private KryptonCheckButton btnRoundRectangle;
        private KryptonColorButton btnFavoriteFaceColor3;
        private KryptonColorButton btnFavoriteFaceColor2;
        private KryptonColorButton btnFavoriteFaceColor1;
        private PictureBox pbPreviewShape;
        private KryptonColorButton btnFaceColor;
        private KryptonColorButton btnFavoriteLineColor3;
        private KryptonColorButton btnFavoriteLineColor2;
        private KryptonColorButton btnFavoriteLineColor1;
        private KryptonColorButton btnLineColor;
        private KryptonCheckBox cbDrawLine;
        private KryptonCheckButton btnNormalLine;
        private KryptonCheckButton btnLineStartArrow;
        private KryptonCheckButton btnLineEndArrow;
        private KryptonCheckButton btnLineBothArrow;
        private KryptonCheckButton btnDoughnut;
        private KryptonCheckButton btnHexahedron;
        private KryptonCheckButton btnLTBentShape;
        private KryptonCheckButton btnRTBentShape;
        private KryptonCheckButton btnLBBentShape;
        private KryptonCheckButton btnRBBentShape;
        private KryptonCheckButton btnBIsoscelesTriangle;
        private KryptonCheckButton btnRIsoscelesTriangle;
        private KryptonCheckButton btnLIsoscelesTriangle;
        private KryptonCheckButton btnTIsoscelesTriangle;
        private KryptonCheckButton btnHalfQuadrant;
        private KryptonCheckButton btnQuadrant;
        private KryptonCheckButton btnTriangularPyramid;
        private KryptonCheckButton btnCone;
        private KryptonCheckButton btnCylinder;
        private KryptonCheckButton btnVertBeam;
        private KryptonCheckButton btnHorzBeam;
        private KryptonCheckButton btnTopBottomArrow;
        private KryptonCheckButton btnLeftRightArrow;
        private KryptonCheckButton btnBottomFlow;
        private KryptonCheckButton btnTopFlow;
        private KryptonCheckButton btnLeftFlow;
        private KryptonCheckButton btnRightFlow;
        private KryptonCheckButton btnBottomArrow;
        private KryptonCheckButton btnTopArrow;
        private KryptonCheckButton btnRBPie;
        private KryptonCheckButton btnLBPie;
        private KryptonCheckButton btnLeftArrow;
        private Panel panelQuickTool1;
        private KryptonCheckButton btnQuickTool1;
        private Panel panelQuickTool4;
        private KryptonCheckButton btnQuickTool4;
        private Panel panelQuickTool3;
        private KryptonCheckButton btnQuickTool3;
        private Panel panelQuickTool2;
        private KryptonCheckButton btnQuickTool2;
        private KryptonNumericUpDown udShapeOpacity;
        private ButtonSpecAny btnLineOpacityLeft;
        private ButtonSpecAny btnLineOpacityRight;
        private KryptonCheckButton btnPen;
        private KryptonLabel lblOpacity;
        private KryptonCheckButton btnJumpPoint;
        private KryptonCheckButton btnPopBlinker3;
        private KryptonCheckButton btnPopBlinker2;
        private KryptonCheckButton btnPopBlinker1;
        private KryptonCheckButton btnPointerStick;

        public ToolBox()
        {
            // Must come first, because every list box and quick button used below is one of the
            // uninitialized control fields.
            InitializeComponent();
            // Set again here so the flag is true for all the load calls that follow, whatever
            // value it held before.
            m_boolLoading = true;
            // Each item has empty text and shows only an image, so an entry in these lists can be
            // told apart only by its position.
            KryptonListItem item = null;
            // The line type list gets two entries, at indexes 0 and 1.
            item = new KryptonListItem("", "", Properties.Resources.line_02);
            lbLineType.Items.Add(item);
            item = new KryptonListItem("", "", Properties.Resources.line_03);
            lbLineType.Items.Add(item);
            // Four thickness images at indexes 0 to 3, added in resource order.
            item = new KryptonListItem("", "", Properties.Resources.linewidth_01);
            lbLineThickness.Items.Add(item);
            item = new KryptonListItem("", "", Properties.Resources.linewidth_02);
            lbLineThickness.Items.Add(item);
            item = new KryptonListItem("", "", Properties.Resources.linewidth_03);
            lbLineThickness.Items.Add(item);
            item = new KryptonListItem("", "", Properties.Resources.linewidth_04);
            lbLineThickness.Items.Add(item);
            // Arrow images are added in the order 01, 03, 02, 04, so index 1 shows linearrow_03
            // and index 2 shows linearrow_02. Reordering these calls changes which image sits at
            // each index.
            item = new KryptonListItem("", "", Properties.Resources.linearrow_01);
            lbLineArrow.Items.Add(item);
            item = new KryptonListItem("", "", Properties.Resources.linearrow_03);
            lbLineArrow.Items.Add(item);
            item = new KryptonListItem("", "", Properties.Resources.linearrow_02);
            lbLineArrow.Items.Add(item);
            item = new KryptonListItem("", "", Properties.Resources.linearrow_04);
            lbLineArrow.Items.Add(item);

            // Each quick slot is restored before the active tool, and each load also sets its
            // button's image through SetQuickButtonImage.
            LoadSavedQuickTool1();
            LoadSavedQuickTool2();
            LoadSavedQuickTool3();
            LoadSavedQuickTool4();

            // Each favorite color is looked up in ColorTable.ColorArray by a saved index; an index
            // outside its bounds throws here and stops construction of the form.
            LoadFavoriteColor();

            // Runs after the quick slots, so the pen button check and the pen UI setup are the
            // last tool-related changes made while loading.
            LoadSavedLastTool();
            
            SetButtonTag();

        }

        // 清理资源
        public void Clear()
        {
            // Disposes all five property sets. Nothing here replaces them, so the property getters
            // go on returning these same disposed objects after Clear.
            m_dpDrawProperty.Dispose();
            m_dpQuick1DrawProperty.Dispose();
            m_dpQuick2DrawProperty.Dispose();
            m_dpQuick3DrawProperty.Dispose();
            m_dpQuick4DrawProperty.Dispose();
        }

        /// <summary>
        /// Read-only view of the active shape type; nothing in this file changes it from its
        /// Rectangle initializer.
        /// </summary>
        public ShapeType ShapeType
        {
            get
            {
                return m_enumShapeType;
            }
        }

        public ToolType ToolType
        {
            get
            {
                return m_enumToolType;
            }
        }


        /// <summary>
        /// Returns the field itself, which the constructor filled from the Last* settings.
        /// </summary>
        public DrawProperty DrawProperty
        {
            get
            {
                return m_dpDrawProperty;
            }
        }
        /// <summary>
        /// Each quick-slot set is filled by the matching LoadSavedQuickToolN. For a slot whose tool
        /// is neither pen, shape nor line, the object keeps the values a new DrawProperty starts
        /// with.
        /// </summary>
        public DrawProperty Quick1DrawProperty
        {
            get
            {
                return m_dpQuick1DrawProperty;
            }
        }
        public DrawProperty Quick2DrawProperty
        {
            get
            {
                return m_dpQuick2DrawProperty;
            }
        }
        public DrawProperty Quick3DrawProperty
        {
            get
            {
                return m_dpQuick3DrawProperty;
            }
        }
        public DrawProperty Quick4DrawProperty
        {
            get
            {
                return m_dpQuick4DrawProperty;
            }
        }

        /// <summary>
        /// For a pen slot this is None; for a line slot it stays Rectangle from the field
        /// initializer, so the matching tool type has to be checked before this value means
        /// anything.
        /// </summary>
        public ShapeType Quick1ShapeType
        {
            get
            {
                return m_enumQuick1ShapeType;
            }
        }
        public ShapeType Quick2ShapeType
        {
            get
            {
                return m_enumQuick2ShapeType;
            }
        }
        public ShapeType Quick3ShapeType
        {
            get
            {
                return m_enumQuick3ShapeType;
            }
        }
        public ShapeType Quick4ShapeType
        {
            get
            {
                return m_enumQuick4ShapeType;
            }
        }

        /// <summary>
        /// Comes from a cast of the stored setting; a value that matches no ToolType member still
        /// casts without error and falls through every branch of the load method.
        /// </summary>
        public ToolType Quick1ToolType
        {
            get
            {
                return m_enumQuick1ToolType;
            }
        }

        public ToolType Quick2ToolType
        {
            get
            {
                return m_enumQuick2ToolType;
            }
        }

        public ToolType Quick3ToolType
        {
            get
            {
                return m_enumQuick3ToolType;
            }
        }

        public ToolType Quick4ToolType
        {
            get
            {
                return m_enumQuick4ToolType;
            }
        }

        /// <summary>
        /// Restores slot 1 from settings. The saved tool type decides which one of three groups is
        /// read (pen, shape or line); the other groups keep DrawProperty's initial values. The
        /// button image is then set from the resulting tool and shape types.
        /// </summary>
        private void LoadSavedQuickTool1()
        {
            // Explicit enum cast with no range check, so an unknown stored value gives a ToolType
            // with no named member.
            m_enumQuick1ToolType = (ToolType)Properties.Settings.Default.Quick1ToolType;
            if (m_enumQuick1ToolType == ToolType.PenTool)
            {
                // A pen slot has no shape, so the shape type is forced to None instead of being
                // read from settings.
                m_enumQuick1ShapeType = ShapeType.None;
                m_dpQuick1DrawProperty.PenColorIndex = Properties.Settings.Default.Quick1PenColorIndex;
                m_dpQuick1DrawProperty.PenOpacity = Properties.Settings.Default.Quick1PenOpacity;
                m_dpQuick1DrawProperty.PenThickness = (LineThickness)Properties.Settings.Default.Quick1PenThickness;
            }
            else if (m_enumQuick1ToolType == ToolType.ShapeTool)
            {
                // Only this branch reads the saved shape type; the pen branch sets None and the
                // line branch leaves the field as it was.
                m_enumQuick1ShapeType = (ShapeType)Properties.Settings.Default.Quick1ShapeType;
                m_dpQuick1DrawProperty.ShapeBorderColorIndex = Properties.Settings.Default.Quick1ShapeBorderColorIndex;
                m_dpQuick1DrawProperty.ShapeBorderThickness = (LineThickness)Properties.Settings.Default.Quick1ShapeBorderThickness;
                m_dpQuick1DrawProperty.ShapeBorderType = (LineType)Properties.Settings.Default.Quick1ShapeBorderType;
                m_dpQuick1DrawProperty.ShapeDrawBorder = Properties.Settings.Default.Quick1ShapeDrawBorder;
                m_dpQuick1DrawProperty.ShapeFaceColorIndex = Properties.Settings.Default.Quick1ShapeFaceColorIndex;
                m_dpQuick1DrawProperty.ShapeFillFace = Properties.Settings.Default.Quick1ShapeFillFace;
                m_dpQuick1DrawProperty.ShapeOpacity = Properties.Settings.Default.Quick1ShapeOpacity;
            }
            else if (m_enumQuick1ToolType == ToolType.LineTool)
            {
                // The line branch does not touch m_enumQuick1ShapeType, so it keeps its Rectangle
                // initializer.
                m_dpQuick1DrawProperty.LineArrow = (LineArrow)Properties.Settings.Default.Quick1LineArrow;
                m_dpQuick1DrawProperty.LineColorIndex = Properties.Settings.Default.Quick1LineColorIndex;
                m_dpQuick1DrawProperty.LineOpacity = Properties.Settings.Default.Quick1LineOpacity;
                m_dpQuick1DrawProperty.LineThickness = (LineThickness)Properties.Settings.Default.Quick1LineThickness;
                m_dpQuick1DrawProperty.LineType = (LineType)Properties.Settings.Default.Quick1LineType;

            }
            // Runs for every tool type, including one that matched no branch, and passes whatever
            // shape type the slot holds at this point.
            SetQuickButtonImage(btnQuickTool1, m_enumQuick1ToolType, m_enumQuick1ShapeType);
        }

        /// <summary>
        /// Same steps as LoadSavedQuickTool1, but it reads the Quick2* settings into the slot 2
        /// fields and sets btnQuickTool2.
        /// </summary>
        private void LoadSavedQuickTool2()
        {
            m_enumQuick2ToolType = (ToolType)Properties.Settings.Default.Quick2ToolType;
            if (m_enumQuick2ToolType == ToolType.PenTool)
            {
                m_enumQuick2ShapeType = ShapeType.None;
                m_dpQuick2DrawProperty.PenColorIndex = Properties.Settings.Default.Quick2PenColorIndex;
                m_dpQuick2DrawProperty.PenOpacity = Properties.Settings.Default.Quick2PenOpacity;
                m_dpQuick2DrawProperty.PenThickness = (LineThickness)Properties.Settings.Default.Quick2PenThickness;
            }
            else if (m_enumQuick2ToolType == ToolType.ShapeTool)
            {
                m_enumQuick2ShapeType = (ShapeType)Properties.Settings.Default.Quick2ShapeType;
                m_dpQuick2DrawProperty.ShapeBorderColorIndex = Properties.Settings.Default.Quick2ShapeBorderColorIndex;
                m_dpQuick2DrawProperty.ShapeBorderThickness = (LineThickness)Properties.Settings.Default.Quick2ShapeBorderThickness;
                m_dpQuick2DrawProperty.ShapeBorderType = (LineType)Properties.Settings.Default.Quick2ShapeBorderType;
                m_dpQuick2DrawProperty.ShapeDrawBorder = Properties.Settings.Default.Quick2ShapeDrawBorder;
                m_dpQuick2DrawProperty.ShapeFaceColorIndex = Properties.Settings.Default.Quick2ShapeFaceColorIndex;
                m_dpQuick2DrawProperty.ShapeFillFace = Properties.Settings.Default.Quick2ShapeFillFace;
                m_dpQuick2DrawProperty.ShapeOpacity = Properties.Settings.Default.Quick2ShapeOpacity;
            }
            else if (m_enumQuick2ToolType == ToolType.LineTool)
            {
                m_dpQuick2DrawProperty.LineArrow = (LineArrow)Properties.Settings.Default.Quick2LineArrow;
                m_dpQuick2DrawProperty.LineColorIndex = Properties.Settings.Default.Quick2LineColorIndex;
                m_dpQuick2DrawProperty.LineOpacity = Properties.Settings.Default.Quick2LineOpacity;
                m_dpQuick2DrawProperty.LineThickness = (LineThickness)Properties.Settings.Default.Quick2LineThickness;
                m_dpQuick2DrawProperty.LineType = (LineType)Properties.Settings.Default.Quick2LineType;

            }
            SetQuickButtonImage(btnQuickTool2, m_enumQuick2ToolType, m_enumQuick2ShapeType);
        }

        /// <summary>
        /// Same steps as LoadSavedQuickTool1, but it reads the Quick3* settings into the slot 3
        /// fields and sets btnQuickTool3.
        /// </summary>
        private void LoadSavedQuickTool3()
        {
            m_enumQuick3ToolType = (ToolType)Properties.Settings.Default.Quick3ToolType;
            if (m_enumQuick3ToolType == ToolType.PenTool)
            {
                m_enumQuick3ShapeType = ShapeType.None;
                m_dpQuick3DrawProperty.PenColorIndex = Properties.Settings.Default.Quick3PenColorIndex;
                m_dpQuick3DrawProperty.PenOpacity = Properties.Settings.Default.Quick3PenOpacity;
                m_dpQuick3DrawProperty.PenThickness = (LineThickness)Properties.Settings.Default.Quick3PenThickness;
            }
            else if (m_enumQuick3ToolType == ToolType.ShapeTool)
            {
                m_enumQuick3ShapeType = (ShapeType)Properties.Settings.Default.Quick3ShapeType;
                m_dpQuick3DrawProperty.ShapeBorderColorIndex = Properties.Settings.Default.Quick3ShapeBorderColorIndex;
                m_dpQuick3DrawProperty.ShapeBorderThickness = (LineThickness)Properties.Settings.Default.Quick3ShapeBorderThickness;
                m_dpQuick3DrawProperty.ShapeBorderType = (LineType)Properties.Settings.Default.Quick3ShapeBorderType;
                m_dpQuick3DrawProperty.ShapeDrawBorder = Properties.Settings.Default.Quick3ShapeDrawBorder;
                m_dpQuick3DrawProperty.ShapeFaceColorIndex = Properties.Settings.Default.Quick3ShapeFaceColorIndex;
                m_dpQuick3DrawProperty.ShapeFillFace = Properties.Settings.Default.Quick3ShapeFillFace;
                m_dpQuick3DrawProperty.ShapeOpacity = Properties.Settings.Default.Quick3ShapeOpacity;
            }
            else if (m_enumQuick3ToolType == ToolType.LineTool)
            {
                m_dpQuick3DrawProperty.LineArrow = (LineArrow)Properties.Settings.Default.Quick3LineArrow;
                m_dpQuick3DrawProperty.LineColorIndex = Properties.Settings.Default.Quick3LineColorIndex;
                m_dpQuick3DrawProperty.LineOpacity = Properties.Settings.Default.Quick3LineOpacity;
                m_dpQuick3DrawProperty.LineThickness = (LineThickness)Properties.Settings.Default.Quick3LineThickness;
                m_dpQuick3DrawProperty.LineType = (LineType)Properties.Settings.Default.Quick3LineType;

            }
            SetQuickButtonImage(btnQuickTool3, m_enumQuick3ToolType, m_enumQuick3ShapeType);
        }

        /// <summary>
        /// Same steps as LoadSavedQuickTool1, but it reads the Quick4* settings into the slot 4
        /// fields and sets btnQuickTool4.
        /// </summary>
        private void LoadSavedQuickTool4()
        {
            m_enumQuick4ToolType = (ToolType)Properties.Settings.Default.Quick4ToolType;
            if (m_enumQuick4ToolType == ToolType.PenTool)
            {
                m_enumQuick4ShapeType = ShapeType.None;
                m_dpQuick4DrawProperty.PenColorIndex = Properties.Settings.Default.Quick4PenColorIndex;
                m_dpQuick4DrawProperty.PenOpacity = Properties.Settings.Default.Quick4PenOpacity;
                m_dpQuick4DrawProperty.PenThickness = (LineThickness)Properties.Settings.Default.Quick4PenThickness;
            }
            else if (m_enumQuick4ToolType == ToolType.ShapeTool)
            {
                m_enumQuick4ShapeType = (ShapeType)Properties.Settings.Default.Quick4ShapeType;
                m_dpQuick4DrawProperty.ShapeBorderColorIndex = Properties.Settings.Default.Quick4ShapeBorderColorIndex;
                m_dpQuick4DrawProperty.ShapeBorderThickness = (LineThickness)Properties.Settings.Default.Quick4ShapeBorderThickness;
                m_dpQuick4DrawProperty.ShapeBorderType = (LineType)Properties.Settings.Default.Quick4ShapeBorderType;
                m_dpQuick4DrawProperty.ShapeDrawBorder = Properties.Settings.Default.Quick4ShapeDrawBorder;
                m_dpQuick4DrawProperty.ShapeFaceColorIndex = Properties.Settings.Default.Quick4ShapeFaceColorIndex;
                m_dpQuick4DrawProperty.ShapeFillFace = Properties.Settings.Default.Quick4ShapeFillFace;
                m_dpQuick4DrawProperty.ShapeOpacity = Properties.Settings.Default.Quick4ShapeOpacity;
            }
            else if (m_enumQuick4ToolType == ToolType.LineTool)
            {
                m_dpQuick4DrawProperty.LineArrow = (LineArrow)Properties.Settings.Default.Quick4LineArrow;
                m_dpQuick4DrawProperty.LineColorIndex = Properties.Settings.Default.Quick4LineColorIndex;
                m_dpQuick4DrawProperty.LineOpacity = Properties.Settings.Default.Quick4LineOpacity;
                m_dpQuick4DrawProperty.LineThickness = (LineThickness)Properties.Settings.Default.Quick4LineThickness;
                m_dpQuick4DrawProperty.LineType = (LineType)Properties.Settings.Default.Quick4LineType;

            }
            SetQuickButtonImage(btnQuickTool4, m_enumQuick4ToolType, m_enumQuick4ShapeType);
        }

        /// <summary>
        /// Restores the active tool state. The tool type is always set to PenTool whatever was used
        /// last, while all three property groups are read from the Last* settings into the single
        /// m_dpDrawProperty.
        /// </summary>
        private void LoadSavedLastTool()
        {

            m_enumToolType = ToolType.PenTool;

            // Pen, shape and line groups are loaded one after another with no branching, so every
            // Last* setting is read on each start.
            m_dpDrawProperty.PenColorIndex = Properties.Settings.Default.LastPenColorIndex;
            m_dpDrawProperty.PenOpacity = Properties.Settings.Default.LastPenOpacity;
            m_dpDrawProperty.PenThickness = (LineThickness)Properties.Settings.Default.LastPenThickness;

            m_dpDrawProperty.ShapeBorderColorIndex = Properties.Settings.Default.LastShapeBorderColorIndex;
            m_dpDrawProperty.ShapeBorderThickness = (LineThickness)Properties.Settings.Default.LastShapeBorderThickness;
            m_dpDrawProperty.ShapeBorderType = (LineType)Properties.Settings.Default.LastShapeBorderType;
            m_dpDrawProperty.ShapeDrawBorder = Properties.Settings.Default.LastShapeDrawBorder;
            m_dpDrawProperty.ShapeFaceColorIndex = Properties.Settings.Default.LastShapeFaceColorIndex;
            m_dpDrawProperty.ShapeFillFace = Properties.Settings.Default.LastShapeFillFace;
            m_dpDrawProperty.ShapeOpacity = Properties.Settings.Default.LastShapeOpacity;

            m_dpDrawProperty.LineArrow = (LineArrow)Properties.Settings.Default.LastLineArrow;
            m_dpDrawProperty.LineColorIndex = Properties.Settings.Default.LastLineColorIndex;
            m_dpDrawProperty.LineOpacity = Properties.Settings.Default.LastLineOpacity;
            m_dpDrawProperty.LineThickness = (LineThickness)Properties.Settings.Default.LastLineThickness;
            m_dpDrawProperty.LineType = (LineType)Properties.Settings.Default.LastLineType;

            // Checking btnPen shows the pen as active to match m_enumToolType; SetPenToolUI then
            // sets up the controls for the pen tool.
            btnPen.Checked = true;

            SetPenToolUI();
        }

        /// <summary>
        /// Sets the six favorite color buttons. Each setting holds an index into
        /// ColorTable.ColorArray, not a color, so changing that array's order changes which colors
        /// appear here.
        /// </summary>
        private void LoadFavoriteColor()
        {
            btnFavoriteLineColor1.SelectedColor = ColorTable.ColorArray[Properties.Settings.Default.FavoriteLineColorIndex1];
            btnFavoriteLineColor2.SelectedColor = ColorTable.ColorArray[Properties.Settings.Default.FavoriteLineColorIndex2];
            btnFavoriteLineColor3.SelectedColor = ColorTable.ColorArray[Properties.Settings.Default.FavoriteLineColorIndex3];
            btnFavoriteFaceColor1.SelectedColor = ColorTable.ColorArray[Properties.Settings.Default.FavoriteFaceColorIndex1];
            btnFavoriteFaceColor2.SelectedColor = ColorTable.ColorArray[Properties.Settings.Default.FavoriteFaceColorIndex2];
            btnFavoriteFaceColor3.SelectedColor = ColorTable.ColorArray[Properties.Settings.Default.FavoriteFaceColorIndex3];
        }

        /// <summary>
        /// Writes slot 1 to settings, then calls Settings.Default.Save to persist it. Unlike
        /// loading, every group is written whatever the tool type, so the stored values for unused
        /// groups are overwritten with whatever the slot's DrawProperty holds.
        /// </summary>
        private void SaveQuickTool1()
        {
            // Keeps calls made while m_boolLoading is true from writing the just-loaded values
            // straight back to settings.
            if (m_boolLoading)
            {
                return;
            }

            // Enum values are stored as bytes. In the default unchecked context the cast keeps
            // only the low 8 bits, so a value of 256 would be stored as 0.
            Properties.Settings.Default.Quick1ToolType = (byte)m_enumQuick1ToolType;

            Properties.Settings.Default.Quick1LineArrow = (byte)m_dpQuick1DrawProperty.LineArrow;
            Properties.Settings.Default.Quick1LineColorIndex = m_dpQuick1DrawProperty.LineColorIndex;
            Properties.Settings.Default.Quick1LineOpacity = m_dpQuick1DrawProperty.LineOpacity;
            Properties.Settings.Default.Quick1LineThickness = (byte)m_dpQuick1DrawProperty.LineThickness;
            Properties.Settings.Default.Quick1LineType = (byte)m_dpQuick1DrawProperty.LineType;

            Properties.Settings.Default.Quick1PenColorIndex = m_dpQuick1DrawProperty.PenColorIndex;
            Properties.Settings.Default.Quick1PenOpacity = m_dpQuick1DrawProperty.PenOpacity;
            Properties.Settings.Default.Quick1PenThickness = (byte)m_dpQuick1DrawProperty.PenThickness;

            // The shape type is saved for pen and line slots as well (None or Rectangle), but
            // loading reads it back only for a shape slot.
            Properties.Settings.Default.Quick1ShapeType = (byte)m_enumQuick1ShapeType;
            Properties.Settings.Default.Quick1ShapeBorderColorIndex = m_dpQuick1DrawProperty.ShapeBorderColorIndex;
            Properties.Settings.Default.Quick1ShapeBorderThickness = (byte)m_dpQuick1DrawProperty.ShapeBorderThickness;
            Properties.Settings.Default.Quick1ShapeBorderType = (byte)m_dpQuick1DrawProperty.ShapeBorderType;
            Properties.Settings.Default.Quick1ShapeDrawBorder = m_dpQuick1DrawProperty.ShapeDrawBorder;
            Properties.Settings.Default.Quick1ShapeFaceColorIndex = m_dpQuick1DrawProperty.ShapeFaceColorIndex;
            Properties.Settings.Default.Quick1ShapeFillFace = m_dpQuick1DrawProperty.ShapeFillFace;
            Properties.Settings.Default.Quick1ShapeOpacity = m_dpQuick1DrawProperty.ShapeOpacity;

            // 保存
            Properties.Settings.Default.Save();
        }


    }

}
