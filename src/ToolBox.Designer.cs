using Microsoft.Win32;
using ixtalio.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ixtalio {
    /// <summary>
    /// 도구상자 다이얼로그
    /// </summary>
    public partial class ToolBox : KryptonForm {

        #region C&D

        /// <summary>
        /// Opacity box is read-only, minimum 30, step 10; KeyPreview sends keys to the form before
        /// child controls.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolBox));
            this.cmLineWidth = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.imglist60x20 = new System.Windows.Forms.ImageList(this.components);
            this.cmLineDotStyle = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.cmLineArrow = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.gbShapeProperty = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.udShapeOpacity = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.btnLineOpacityLeft = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.btnLineOpacityRight = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.btnFavoriteFaceColor3 = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.btnFavoriteFaceColor2 = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.btnFavoriteFaceColor1 = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.pbPreviewShape = new System.Windows.Forms.PictureBox();
            this.btnFaceColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.btnFavoriteLineColor3 = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.btnFavoriteLineColor2 = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.btnFavoriteLineColor1 = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.btnLineColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.cbDrawLine = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.lbLineArrow = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.lbLineThickness = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.lbLineType = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.lblOpacity = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cbFillFace = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.gbToolSelector = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.grpToolSelect = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.btnJumpPoint = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnPopBlinker3 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnPopBlinker2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnPopBlinker1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnPointerStick = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnPen = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.panelQuickTool4 = new System.Windows.Forms.Panel();
            this.btnQuickTool4 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.panelQuickTool3 = new System.Windows.Forms.Panel();
            this.btnQuickTool3 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.panelQuickTool2 = new System.Windows.Forms.Panel();
            this.btnQuickTool2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.panelQuickTool1 = new System.Windows.Forms.Panel();
            this.btnQuickTool1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnNormalLine = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnLineStartArrow = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnLineEndArrow = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnLineBothArrow = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnDoughnut = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnHexahedron = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnLTBentShape = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnRTBentShape = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnLBBentShape = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnRBBentShape = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnBIsoscelesTriangle = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnRIsoscelesTriangle = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnLIsoscelesTriangle = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnTIsoscelesTriangle = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnHalfQuadrant = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnQuadrant = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnTriangularPyramid = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnCone = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnCylinder = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnVertBeam = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnHorzBeam = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnTopBottomArrow = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnLeftRightArrow = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnBottomFlow = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnTopFlow = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnLeftFlow = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnRightFlow = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnBottomArrow = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnTopArrow = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnRBPie = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnLBPie = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnLeftArrow = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnRightArrow = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnStar = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnRTPie = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnLTPie = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnEllipse = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnLTRightAngledTriangle = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnRTRightAngledTriangle = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnRBRightAngledTriangle = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnLBRightAngledTriangle = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnHexagon = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnCrossShape = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnDiamond = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnTrapezoid = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnParallelogram = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnRoundRectangle = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnRectangle = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            ((System.ComponentModel.ISupportInitialize)(this.gbShapeProperty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbShapeProperty.Panel)).BeginInit();
            this.gbShapeProperty.Panel.SuspendLayout();
            this.gbShapeProperty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreviewShape)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbToolSelector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbToolSelector.Panel)).BeginInit();
            this.gbToolSelector.Panel.SuspendLayout();
            this.gbToolSelector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpToolSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpToolSelect.Panel)).BeginInit();
            this.grpToolSelect.Panel.SuspendLayout();
            this.grpToolSelect.SuspendLayout();
            this.panelQuickTool4.SuspendLayout();
            this.panelQuickTool3.SuspendLayout();
            this.panelQuickTool2.SuspendLayout();
            this.panelQuickTool1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imglist60x20
            // 
            this.imglist60x20.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglist60x20.ImageStream")));
            this.imglist60x20.TransparentColor = System.Drawing.Color.Transparent;
            this.imglist60x20.Images.SetKeyName(0, "39.png");
            this.imglist60x20.Images.SetKeyName(1, "40.png");
            this.imglist60x20.Images.SetKeyName(2, "41.png");
            this.imglist60x20.Images.SetKeyName(3, "42.png");
            this.imglist60x20.Images.SetKeyName(4, "43.png");
            this.imglist60x20.Images.SetKeyName(5, "44.png");
            this.imglist60x20.Images.SetKeyName(6, "45.png");
            this.imglist60x20.Images.SetKeyName(7, "46.png");
            this.imglist60x20.Images.SetKeyName(8, "line_01.png");
            this.imglist60x20.Images.SetKeyName(9, "line_02.png");
            this.imglist60x20.Images.SetKeyName(10, "line_03.png");
            this.imglist60x20.Images.SetKeyName(11, "line_04.png");
            // 
            // gbShapeProperty
            // 
            this.gbShapeProperty.CaptionOverlap = 0D;
            this.gbShapeProperty.Location = new System.Drawing.Point(249, 3);
            this.gbShapeProperty.Name = "gbShapeProperty";
            // 
            // gbShapeProperty.Panel
            // 
            this.gbShapeProperty.Panel.Controls.Add(this.udShapeOpacity);
            this.gbShapeProperty.Panel.Controls.Add(this.btnFavoriteFaceColor3);
            this.gbShapeProperty.Panel.Controls.Add(this.btnFavoriteFaceColor2);
            this.gbShapeProperty.Panel.Controls.Add(this.btnFavoriteFaceColor1);
            this.gbShapeProperty.Panel.Controls.Add(this.pbPreviewShape);
            this.gbShapeProperty.Panel.Controls.Add(this.btnFaceColor);
            this.gbShapeProperty.Panel.Controls.Add(this.btnFavoriteLineColor3);
            this.gbShapeProperty.Panel.Controls.Add(this.btnFavoriteLineColor2);
            this.gbShapeProperty.Panel.Controls.Add(this.btnFavoriteLineColor1);
            this.gbShapeProperty.Panel.Controls.Add(this.btnLineColor);
            this.gbShapeProperty.Panel.Controls.Add(this.cbDrawLine);
            this.gbShapeProperty.Panel.Controls.Add(this.lbLineArrow);
            this.gbShapeProperty.Panel.Controls.Add(this.lbLineThickness);
            this.gbShapeProperty.Panel.Controls.Add(this.lbLineType);
            this.gbShapeProperty.Panel.Controls.Add(this.lblOpacity);
            this.gbShapeProperty.Panel.Controls.Add(this.cbFillFace);
            this.gbShapeProperty.Size = new System.Drawing.Size(264, 279);
            this.gbShapeProperty.TabIndex = 96;
            this.gbShapeProperty.Values.Heading = "그리기속성";
            // 
            // udShapeOpacity
            // 
            this.udShapeOpacity.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.btnLineOpacityLeft,
            this.btnLineOpacityRight});
            this.udShapeOpacity.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udShapeOpacity.Location = new System.Drawing.Point(3, 25);
            this.udShapeOpacity.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.udShapeOpacity.Name = "udShapeOpacity";
            this.udShapeOpacity.ReadOnly = true;
            this.udShapeOpacity.Size = new System.Drawing.Size(116, 22);
            this.udShapeOpacity.TabIndex = 121;
            this.udShapeOpacity.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.udShapeOpacity.ValueChanged += new System.EventHandler(this.udShapeOpacity_ValueChanged);
            // 
            // btnLineOpacityLeft
            // 
            this.btnLineOpacityLeft.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.btnLineOpacityLeft.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowLeft;
            this.btnLineOpacityLeft.UniqueName = "3DF5AB3D0E9145C55B9A409B24B057A9";
            this.btnLineOpacityLeft.Click += new System.EventHandler(this.btnLineOpacityLeft_Click);
            // 
            // btnLineOpacityRight
            // 
            this.btnLineOpacityRight.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.btnLineOpacityRight.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowRight;
            this.btnLineOpacityRight.UniqueName = "8101A5BBA0B94E133691A00CC2EA11E6";
            this.btnLineOpacityRight.Click += new System.EventHandler(this.btnLineOpacityRight_Click);
            // 
            // btnFavoriteFaceColor3
            // 
            this.btnFavoriteFaceColor3.Location = new System.Drawing.Point(218, 229);
            this.btnFavoriteFaceColor3.Name = "btnFavoriteFaceColor3";
            this.btnFavoriteFaceColor3.SchemeStandard = ComponentFactory.Krypton.Toolkit.ColorScheme.None;
            this.btnFavoriteFaceColor3.SelectedColor = System.Drawing.Color.Black;
            this.btnFavoriteFaceColor3.SelectedRect = new System.Drawing.Rectangle(0, 0, 16, 16);
            this.btnFavoriteFaceColor3.Size = new System.Drawing.Size(39, 24);
            this.btnFavoriteFaceColor3.Strings.StandardColors = "";
            this.btnFavoriteFaceColor3.Strings.ThemeColors = "면색상-즐겨찾기3";
            this.btnFavoriteFaceColor3.TabIndex = 120;
            this.btnFavoriteFaceColor3.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnFavoriteFaceColor3.Values.Image")));
            this.btnFavoriteFaceColor3.Values.Text = "";
            this.btnFavoriteFaceColor3.VisibleMoreColors = false;
            this.btnFavoriteFaceColor3.VisibleNoColor = false;
            this.btnFavoriteFaceColor3.VisibleRecent = false;
            this.btnFavoriteFaceColor3.VisibleStandard = false;
            this.btnFavoriteFaceColor3.SelectedColorChanged += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ColorEventArgs>(this.btnFavoriteFaceColor3_SelectedColorChanged);
            this.btnFavoriteFaceColor3.Click += new System.EventHandler(this.btnFavoriteFaceColor3_Click);
            // 
            // btnFavoriteFaceColor2
            // 
            this.btnFavoriteFaceColor2.Location = new System.Drawing.Point(218, 199);
            this.btnFavoriteFaceColor2.Name = "btnFavoriteFaceColor2";
            this.btnFavoriteFaceColor2.SchemeStandard = ComponentFactory.Krypton.Toolkit.ColorScheme.None;
            this.btnFavoriteFaceColor2.SelectedColor = System.Drawing.Color.Black;
            this.btnFavoriteFaceColor2.SelectedRect = new System.Drawing.Rectangle(0, 0, 16, 16);
            this.btnFavoriteFaceColor2.Size = new System.Drawing.Size(39, 24);
            this.btnFavoriteFaceColor2.Strings.StandardColors = "";
            this.btnFavoriteFaceColor2.Strings.ThemeColors = "면색상-즐겨찾기2";
            this.btnFavoriteFaceColor2.TabIndex = 119;
            this.btnFavoriteFaceColor2.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnFavoriteFaceColor2.Values.Image")));
            this.btnFavoriteFaceColor2.Values.Text = "";
            this.btnFavoriteFaceColor2.VisibleMoreColors = false;
            this.btnFavoriteFaceColor2.VisibleNoColor = false;
            this.btnFavoriteFaceColor2.VisibleRecent = false;
            this.btnFavoriteFaceColor2.VisibleStandard = false;
            this.btnFavoriteFaceColor2.SelectedColorChanged += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ColorEventArgs>(this.btnFavoriteFaceColor2_SelectedColorChanged);
            this.btnFavoriteFaceColor2.Click += new System.EventHandler(this.btnFavoriteFaceColor2_Click);
            // 
            // btnFavoriteFaceColor1
            // 
            this.btnFavoriteFaceColor1.Location = new System.Drawing.Point(218, 169);
            this.btnFavoriteFaceColor1.Name = "btnFavoriteFaceColor1";
            this.btnFavoriteFaceColor1.SchemeStandard = ComponentFactory.Krypton.Toolkit.ColorScheme.None;
            this.btnFavoriteFaceColor1.SelectedColor = System.Drawing.Color.Black;
            this.btnFavoriteFaceColor1.SelectedRect = new System.Drawing.Rectangle(0, 0, 16, 16);
            this.btnFavoriteFaceColor1.Size = new System.Drawing.Size(39, 24);
            this.btnFavoriteFaceColor1.Strings.StandardColors = "";
            this.btnFavoriteFaceColor1.Strings.ThemeColors = "면색상-즐겨찾기1";
            this.btnFavoriteFaceColor1.TabIndex = 118;
            this.btnFavoriteFaceColor1.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnFavoriteFaceColor1.Values.Image")));
            this.btnFavoriteFaceColor1.Values.Text = "";
            this.btnFavoriteFaceColor1.VisibleMoreColors = false;
            this.btnFavoriteFaceColor1.VisibleNoColor = false;
            this.btnFavoriteFaceColor1.VisibleRecent = false;
            this.btnFavoriteFaceColor1.VisibleStandard = false;
            this.btnFavoriteFaceColor1.SelectedColorChanged += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ColorEventArgs>(this.btnFavoriteFaceColor1_SelectedColorChanged);
            this.btnFavoriteFaceColor1.Click += new System.EventHandler(this.btnFavoriteFaceColor1_Click);
            // 
            // pbPreviewShape
            // 
            this.pbPreviewShape.BackColor = System.Drawing.Color.AntiqueWhite;
            this.pbPreviewShape.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPreviewShape.Location = new System.Drawing.Point(125, 81);
            this.pbPreviewShape.Name = "pbPreviewShape";
            this.pbPreviewShape.Size = new System.Drawing.Size(90, 90);
            this.pbPreviewShape.TabIndex = 117;
            this.pbPreviewShape.TabStop = false;
            this.pbPreviewShape.Paint += new System.Windows.Forms.PaintEventHandler(this.pbPreviewShape_Paint);
            // 
            // btnFaceColor
            // 
            this.btnFaceColor.Location = new System.Drawing.Point(125, 199);
            this.btnFaceColor.Name = "btnFaceColor";
            this.btnFaceColor.SchemeStandard = ComponentFactory.Krypton.Toolkit.ColorScheme.None;
            this.btnFaceColor.SelectedColor = System.Drawing.Color.YellowGreen;
            this.btnFaceColor.SelectedRect = new System.Drawing.Rectangle(0, 0, 16, 16);
            this.btnFaceColor.Size = new System.Drawing.Size(90, 24);
            this.btnFaceColor.Splitter = false;
            this.btnFaceColor.Strings.StandardColors = "";
            this.btnFaceColor.Strings.ThemeColors = "면색상";
            this.btnFaceColor.TabIndex = 116;
            this.btnFaceColor.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnFaceColor.Values.Image")));
            this.btnFaceColor.Values.Text = "면색상";
            this.btnFaceColor.VisibleMoreColors = false;
            this.btnFaceColor.VisibleNoColor = false;
            this.btnFaceColor.VisibleRecent = false;
            this.btnFaceColor.VisibleStandard = false;
            this.btnFaceColor.SelectedColorChanged += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ColorEventArgs>(this.btnFaceColor_SelectedColorChanged);
            // 
            // btnFavoriteLineColor3
            // 
            this.btnFavoriteLineColor3.Location = new System.Drawing.Point(218, 82);
            this.btnFavoriteLineColor3.Name = "btnFavoriteLineColor3";
            this.btnFavoriteLineColor3.SchemeStandard = ComponentFactory.Krypton.Toolkit.ColorScheme.None;
            this.btnFavoriteLineColor3.SelectedColor = System.Drawing.Color.Black;
            this.btnFavoriteLineColor3.SelectedRect = new System.Drawing.Rectangle(0, 0, 16, 16);
            this.btnFavoriteLineColor3.Size = new System.Drawing.Size(39, 24);
            this.btnFavoriteLineColor3.Strings.StandardColors = "";
            this.btnFavoriteLineColor3.Strings.ThemeColors = "선색상-즐겨찾기3";
            this.btnFavoriteLineColor3.TabIndex = 115;
            this.btnFavoriteLineColor3.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnFavoriteLineColor3.Values.Image")));
            this.btnFavoriteLineColor3.Values.Text = "";
            this.btnFavoriteLineColor3.VisibleMoreColors = false;
            this.btnFavoriteLineColor3.VisibleNoColor = false;
            this.btnFavoriteLineColor3.VisibleRecent = false;
            this.btnFavoriteLineColor3.VisibleStandard = false;
            this.btnFavoriteLineColor3.SelectedColorChanged += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ColorEventArgs>(this.btnFavoriteLineColor3_SelectedColorChanged);
            this.btnFavoriteLineColor3.Click += new System.EventHandler(this.btnFavoriteLineColor3_Click);
            // 
            // btnFavoriteLineColor2
            // 
            this.btnFavoriteLineColor2.Location = new System.Drawing.Point(218, 52);
            this.btnFavoriteLineColor2.Name = "btnFavoriteLineColor2";
            this.btnFavoriteLineColor2.SchemeStandard = ComponentFactory.Krypton.Toolkit.ColorScheme.None;
            this.btnFavoriteLineColor2.SelectedColor = System.Drawing.Color.Black;
            this.btnFavoriteLineColor2.SelectedRect = new System.Drawing.Rectangle(0, 0, 16, 16);
            this.btnFavoriteLineColor2.Size = new System.Drawing.Size(39, 24);
            this.btnFavoriteLineColor2.Strings.StandardColors = "";
            this.btnFavoriteLineColor2.Strings.ThemeColors = "선색상-즐겨찾기2";
            this.btnFavoriteLineColor2.TabIndex = 114;
            this.btnFavoriteLineColor2.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnFavoriteLineColor2.Values.Image")));
            this.btnFavoriteLineColor2.Values.Text = "";
            this.btnFavoriteLineColor2.VisibleMoreColors = false;
            this.btnFavoriteLineColor2.VisibleNoColor = false;
            this.btnFavoriteLineColor2.VisibleRecent = false;
            this.btnFavoriteLineColor2.VisibleStandard = false;
            this.btnFavoriteLineColor2.SelectedColorChanged += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ColorEventArgs>(this.btnFavoriteLineColor2_SelectedColorChanged);
            this.btnFavoriteLineColor2.Click += new System.EventHandler(this.btnFavoriteLineColor2_Click);
            // 
            // btnFavoriteLineColor1
            // 
            this.btnFavoriteLineColor1.Location = new System.Drawing.Point(218, 22);
            this.btnFavoriteLineColor1.Name = "btnFavoriteLineColor1";
            this.btnFavoriteLineColor1.SchemeStandard = ComponentFactory.Krypton.Toolkit.ColorScheme.None;
            this.btnFavoriteLineColor1.SelectedColor = System.Drawing.Color.Black;
            this.btnFavoriteLineColor1.SelectedRect = new System.Drawing.Rectangle(0, 0, 16, 16);
            this.btnFavoriteLineColor1.Size = new System.Drawing.Size(39, 24);
            this.btnFavoriteLineColor1.Strings.StandardColors = "";
            this.btnFavoriteLineColor1.Strings.ThemeColors = "선색상-즐겨찾기1";
            this.btnFavoriteLineColor1.TabIndex = 113;
            this.btnFavoriteLineColor1.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnFavoriteLineColor1.Values.Image")));
            this.btnFavoriteLineColor1.Values.Text = "";
            this.btnFavoriteLineColor1.VisibleMoreColors = false;
            this.btnFavoriteLineColor1.VisibleNoColor = false;
            this.btnFavoriteLineColor1.VisibleRecent = false;
            this.btnFavoriteLineColor1.VisibleStandard = false;
            this.btnFavoriteLineColor1.SelectedColorChanged += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ColorEventArgs>(this.btnFavoriteLineColor1_SelectedColorChanged);
            this.btnFavoriteLineColor1.Click += new System.EventHandler(this.btnFavoriteLineColor1_Click);
            // 
            // btnLineColor
            // 
            this.btnLineColor.Location = new System.Drawing.Point(125, 51);
            this.btnLineColor.Name = "btnLineColor";
            this.btnLineColor.SchemeStandard = ComponentFactory.Krypton.Toolkit.ColorScheme.None;
            this.btnLineColor.SelectedColor = System.Drawing.Color.Black;
            this.btnLineColor.SelectedRect = new System.Drawing.Rectangle(0, 0, 16, 16);
            this.btnLineColor.Size = new System.Drawing.Size(90, 24);
            this.btnLineColor.Splitter = false;
            this.btnLineColor.Strings.StandardColors = "";
            this.btnLineColor.Strings.ThemeColors = "선색상";
            this.btnLineColor.TabIndex = 111;
            this.btnLineColor.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnLineColor.Values.Image")));
            this.btnLineColor.Values.Text = "선색상";
            this.btnLineColor.VisibleMoreColors = false;
            this.btnLineColor.VisibleNoColor = false;
            this.btnLineColor.VisibleRecent = false;
            this.btnLineColor.VisibleStandard = false;
            this.btnLineColor.SelectedColorChanged += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ColorEventArgs>(this.btnLineColor_SelectedColorChanged);
            // 
            // cbDrawLine
            // 
            this.cbDrawLine.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.cbDrawLine.Location = new System.Drawing.Point(125, 25);
            this.cbDrawLine.Name = "cbDrawLine";
            this.cbDrawLine.Size = new System.Drawing.Size(74, 22);
            this.cbDrawLine.TabIndex = 110;
            this.cbDrawLine.Values.Text = "선 없음";
            this.cbDrawLine.CheckedChanged += new System.EventHandler(this.cbDrawLine_CheckedChanged);
            // 
            // lbLineArrow
            // 
            this.lbLineArrow.Location = new System.Drawing.Point(3, 175);
            this.lbLineArrow.Name = "lbLineArrow";
            this.lbLineArrow.Size = new System.Drawing.Size(116, 76);
            this.lbLineArrow.TabIndex = 101;
            this.lbLineArrow.SelectedIndexChanged += new System.EventHandler(this.lbLineArrow_SelectedIndexChanged);
            // 
            // lbLineThickness
            // 
            this.lbLineThickness.Location = new System.Drawing.Point(3, 95);
            this.lbLineThickness.Name = "lbLineThickness";
            this.lbLineThickness.Size = new System.Drawing.Size(116, 76);
            this.lbLineThickness.TabIndex = 100;
            this.lbLineThickness.SelectedIndexChanged += new System.EventHandler(this.lbLineThickness_SelectedIndexChanged);
            // 
            // lbLineType
            // 
            this.lbLineType.Location = new System.Drawing.Point(3, 51);
            this.lbLineType.Name = "lbLineType";
            this.lbLineType.Size = new System.Drawing.Size(116, 40);
            this.lbLineType.TabIndex = 99;
            this.lbLineType.SelectedIndexChanged += new System.EventHandler(this.lbLineType_SelectedIndexChanged);
            // 
            // lblOpacity
            // 
            this.lblOpacity.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.lblOpacity.Location = new System.Drawing.Point(3, 7);
            this.lblOpacity.Name = "lblOpacity";
            this.lblOpacity.Size = new System.Drawing.Size(113, 18);
            this.lblOpacity.StateCommon.ShortText.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblOpacity.TabIndex = 126;
            this.lblOpacity.Values.Text = "채도(30%~100%)";
            // 
            // cbFillFace
            // 
            this.cbFillFace.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.cbFillFace.Location = new System.Drawing.Point(125, 177);
            this.cbFillFace.Name = "cbFillFace";
            this.cbFillFace.Size = new System.Drawing.Size(99, 22);
            this.cbFillFace.TabIndex = 109;
            this.cbFillFace.Values.Text = "채우기 없음";
            this.cbFillFace.CheckedChanged += new System.EventHandler(this.cbFillFace_CheckedChanged);
            // 
            // gbToolSelector
            // 
            this.gbToolSelector.CaptionOverlap = 0D;
            this.gbToolSelector.Location = new System.Drawing.Point(3, 3);
            this.gbToolSelector.Name = "gbToolSelector";
            // 
            // gbToolSelector.Panel
            // 
            this.gbToolSelector.Panel.Controls.Add(this.grpToolSelect);
            this.gbToolSelector.Size = new System.Drawing.Size(240, 279);
            this.gbToolSelector.TabIndex = 98;
            this.gbToolSelector.Values.Heading = "도구선택";
            // 
            // grpToolSelect
            // 
            this.grpToolSelect.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.grpToolSelect.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderForm;
            this.grpToolSelect.Location = new System.Drawing.Point(3, 3);
            this.grpToolSelect.Name = "grpToolSelect";
            // 
            // grpToolSelect.Panel
            // 
            this.grpToolSelect.Panel.Controls.Add(this.btnJumpPoint);
            this.grpToolSelect.Panel.Controls.Add(this.btnPopBlinker3);
            this.grpToolSelect.Panel.Controls.Add(this.btnPopBlinker2);
            this.grpToolSelect.Panel.Controls.Add(this.btnPopBlinker1);
            this.grpToolSelect.Panel.Controls.Add(this.btnPointerStick);
            this.grpToolSelect.Panel.Controls.Add(this.btnPen);
            this.grpToolSelect.Panel.Controls.Add(this.panelQuickTool4);
            this.grpToolSelect.Panel.Controls.Add(this.panelQuickTool3);
            this.grpToolSelect.Panel.Controls.Add(this.panelQuickTool2);
            this.grpToolSelect.Panel.Controls.Add(this.panelQuickTool1);
            this.grpToolSelect.Panel.Controls.Add(this.btnNormalLine);
            this.grpToolSelect.Panel.Controls.Add(this.btnLineStartArrow);
            this.grpToolSelect.Panel.Controls.Add(this.btnLineEndArrow);
            this.grpToolSelect.Panel.Controls.Add(this.btnLineBothArrow);
            this.grpToolSelect.Panel.Controls.Add(this.btnDoughnut);
            this.grpToolSelect.Panel.Controls.Add(this.btnHexahedron);
            this.grpToolSelect.Panel.Controls.Add(this.btnLTBentShape);
            this.grpToolSelect.Panel.Controls.Add(this.btnRTBentShape);
            this.grpToolSelect.Panel.Controls.Add(this.btnLBBentShape);
            this.grpToolSelect.Panel.Controls.Add(this.btnRBBentShape);
            this.grpToolSelect.Panel.Controls.Add(this.btnBIsoscelesTriangle);
            this.grpToolSelect.Panel.Controls.Add(this.btnRIsoscelesTriangle);
            this.grpToolSelect.Panel.Controls.Add(this.btnLIsoscelesTriangle);
            this.grpToolSelect.Panel.Controls.Add(this.btnTIsoscelesTriangle);
            this.grpToolSelect.Panel.Controls.Add(this.btnHalfQuadrant);
            this.grpToolSelect.Panel.Controls.Add(this.btnQuadrant);
            this.grpToolSelect.Panel.Controls.Add(this.btnTriangularPyramid);
            this.grpToolSelect.Panel.Controls.Add(this.btnCone);
            this.grpToolSelect.Panel.Controls.Add(this.btnCylinder);
            this.grpToolSelect.Panel.Controls.Add(this.btnVertBeam);
            this.grpToolSelect.Panel.Controls.Add(this.btnHorzBeam);
            this.grpToolSelect.Panel.Controls.Add(this.btnTopBottomArrow);
            this.grpToolSelect.Panel.Controls.Add(this.btnLeftRightArrow);
            this.grpToolSelect.Panel.Controls.Add(this.btnBottomFlow);
            this.grpToolSelect.Panel.Controls.Add(this.btnTopFlow);
            this.grpToolSelect.Panel.Controls.Add(this.btnLeftFlow);
            this.grpToolSelect.Panel.Controls.Add(this.btnRightFlow);
            this.grpToolSelect.Panel.Controls.Add(this.btnBottomArrow);
            this.grpToolSelect.Panel.Controls.Add(this.btnTopArrow);
            this.grpToolSelect.Panel.Controls.Add(this.btnRBPie);
            this.grpToolSelect.Panel.Controls.Add(this.btnLBPie);
            this.grpToolSelect.Panel.Controls.Add(this.btnLeftArrow);
            this.grpToolSelect.Panel.Controls.Add(this.btnRightArrow);
            this.grpToolSelect.Panel.Controls.Add(this.btnStar);
            this.grpToolSelect.Panel.Controls.Add(this.btnRTPie);
            this.grpToolSelect.Panel.Controls.Add(this.btnLTPie);
            this.grpToolSelect.Panel.Controls.Add(this.btnEllipse);
            this.grpToolSelect.Panel.Controls.Add(this.btnLTRightAngledTriangle);
            this.grpToolSelect.Panel.Controls.Add(this.btnRTRightAngledTriangle);
            this.grpToolSelect.Panel.Controls.Add(this.btnRBRightAngledTriangle);
            this.grpToolSelect.Panel.Controls.Add(this.btnLBRightAngledTriangle);
            this.grpToolSelect.Panel.Controls.Add(this.btnHexagon);
            this.grpToolSelect.Panel.Controls.Add(this.btnCrossShape);
            this.grpToolSelect.Panel.Controls.Add(this.btnDiamond);
            this.grpToolSelect.Panel.Controls.Add(this.btnTrapezoid);
            this.grpToolSelect.Panel.Controls.Add(this.btnParallelogram);
            this.grpToolSelect.Panel.Controls.Add(this.btnRoundRectangle);
            this.grpToolSelect.Panel.Controls.Add(this.btnRectangle);
            this.grpToolSelect.Size = new System.Drawing.Size(230, 250);
            this.grpToolSelect.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.grpToolSelect.StateCommon.Border.Rounding = 3;
            this.grpToolSelect.TabIndex = 86;
            // 
            // btnJumpPoint
            // 
            this.btnJumpPoint.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnJumpPoint.Location = new System.Drawing.Point(87, 53);
            this.btnJumpPoint.Margin = new System.Windows.Forms.Padding(0);
            this.btnJumpPoint.Name = "btnJumpPoint";
            this.btnJumpPoint.Size = new System.Drawing.Size(26, 26);
            this.btnJumpPoint.TabIndex = 216;
            this.btnJumpPoint.Values.Image = global::ixtalio.Properties.Resources.JumPointIcon;
            this.btnJumpPoint.Values.Text = "";
            this.btnJumpPoint.Click += new System.EventHandler(this.btnJumpPoint_Click);
            // 
            // btnPopBlinker3
            // 
            this.btnPopBlinker3.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnPopBlinker3.Location = new System.Drawing.Point(191, 53);
            this.btnPopBlinker3.Margin = new System.Windows.Forms.Padding(0);
            this.btnPopBlinker3.Name = "btnPopBlinker3";
            this.btnPopBlinker3.Size = new System.Drawing.Size(26, 26);
            this.btnPopBlinker3.TabIndex = 215;
            this.btnPopBlinker3.Values.Image = global::ixtalio.Properties.Resources.PopBlinker3Icon;
            this.btnPopBlinker3.Values.Text = "";
            this.btnPopBlinker3.Click += new System.EventHandler(this.btnPopBlinker3_Click);
            // 
            // btnPopBlinker2
            // 
            this.btnPopBlinker2.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnPopBlinker2.Location = new System.Drawing.Point(165, 53);
            this.btnPopBlinker2.Margin = new System.Windows.Forms.Padding(0);
            this.btnPopBlinker2.Name = "btnPopBlinker2";
            this.btnPopBlinker2.Size = new System.Drawing.Size(26, 26);
            this.btnPopBlinker2.TabIndex = 214;
            this.btnPopBlinker2.Values.Image = global::ixtalio.Properties.Resources.PopBlinker2Icon;
            this.btnPopBlinker2.Values.Text = "";
            this.btnPopBlinker2.Click += new System.EventHandler(this.btnPopBlinker2_Click);
            // 
            // btnPopBlinker1
            // 
            this.btnPopBlinker1.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnPopBlinker1.Location = new System.Drawing.Point(139, 53);
            this.btnPopBlinker1.Margin = new System.Windows.Forms.Padding(0);
            this.btnPopBlinker1.Name = "btnPopBlinker1";
            this.btnPopBlinker1.Size = new System.Drawing.Size(26, 26);
            this.btnPopBlinker1.TabIndex = 213;
            this.btnPopBlinker1.Values.Image = global::ixtalio.Properties.Resources.PopBlinker1Icon;
            this.btnPopBlinker1.Values.Text = "";
            this.btnPopBlinker1.Click += new System.EventHandler(this.btnPopBlinker1_Click);
            // 
            // btnPointerStick
            // 
            this.btnPointerStick.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnPointerStick.Location = new System.Drawing.Point(113, 53);
            this.btnPointerStick.Margin = new System.Windows.Forms.Padding(0);
            this.btnPointerStick.Name = "btnPointerStick";
            this.btnPointerStick.Size = new System.Drawing.Size(26, 26);
            this.btnPointerStick.TabIndex = 212;
            this.btnPointerStick.Values.Image = global::ixtalio.Properties.Resources.PointerStickIcon;
            this.btnPointerStick.Values.Text = "";
            this.btnPointerStick.Click += new System.EventHandler(this.btnPointerStick_Click);
            // 
            // btnPen
            // 
            this.btnPen.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnPen.Location = new System.Drawing.Point(9, 53);
            this.btnPen.Margin = new System.Windows.Forms.Padding(0);
            this.btnPen.Name = "btnPen";
            this.btnPen.Size = new System.Drawing.Size(26, 26);
            this.btnPen.TabIndex = 211;
            this.btnPen.Values.Image = global::ixtalio.Properties.Resources.img_pen;
            this.btnPen.Values.Text = "";
            this.btnPen.Click += new System.EventHandler(this.btnPen_Click);
            // 
            // panelQuickTool4
            // 
            this.panelQuickTool4.BackColor = System.Drawing.Color.AntiqueWhite;
            this.panelQuickTool4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelQuickTool4.Controls.Add(this.btnQuickTool4);
            this.panelQuickTool4.Location = new System.Drawing.Point(175, 6);
            this.panelQuickTool4.Name = "panelQuickTool4";
            this.panelQuickTool4.Size = new System.Drawing.Size(44, 44);
            this.panelQuickTool4.TabIndex = 206;
            this.panelQuickTool4.Paint += new System.Windows.Forms.PaintEventHandler(this.panelQuickTool4_Paint);
            this.panelQuickTool4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelQuickTool4_MouseDoubleClick);
            // 
            // btnQuickTool4
            // 
            this.btnQuickTool4.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnQuickTool4.Location = new System.Drawing.Point(0, 0);
            this.btnQuickTool4.Margin = new System.Windows.Forms.Padding(0);
            this.btnQuickTool4.Name = "btnQuickTool4";
            this.btnQuickTool4.Size = new System.Drawing.Size(26, 26);
            this.btnQuickTool4.TabIndex = 156;
            this.btnQuickTool4.Values.Text = "";
            this.btnQuickTool4.Click += new System.EventHandler(this.btnQuickTool4_Click);
            // 
            // panelQuickTool3
            // 
            this.panelQuickTool3.BackColor = System.Drawing.Color.AntiqueWhite;
            this.panelQuickTool3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelQuickTool3.Controls.Add(this.btnQuickTool3);
            this.panelQuickTool3.Location = new System.Drawing.Point(119, 6);
            this.panelQuickTool3.Name = "panelQuickTool3";
            this.panelQuickTool3.Size = new System.Drawing.Size(44, 44);
            this.panelQuickTool3.TabIndex = 205;
            this.panelQuickTool3.Paint += new System.Windows.Forms.PaintEventHandler(this.panelQuickTool3_Paint);
            this.panelQuickTool3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelQuickTool3_MouseDoubleClick);
            // 
            // btnQuickTool3
            // 
            this.btnQuickTool3.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnQuickTool3.Location = new System.Drawing.Point(0, 0);
            this.btnQuickTool3.Margin = new System.Windows.Forms.Padding(0);
            this.btnQuickTool3.Name = "btnQuickTool3";
            this.btnQuickTool3.Size = new System.Drawing.Size(26, 26);
            this.btnQuickTool3.TabIndex = 156;
            this.btnQuickTool3.Values.Text = "";
            this.btnQuickTool3.Click += new System.EventHandler(this.btnQuickTool3_Click);
            // 
            // panelQuickTool2
            // 
            this.panelQuickTool2.BackColor = System.Drawing.Color.AntiqueWhite;
            this.panelQuickTool2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelQuickTool2.Controls.Add(this.btnQuickTool2);
            this.panelQuickTool2.Location = new System.Drawing.Point(63, 6);
            this.panelQuickTool2.Name = "panelQuickTool2";
            this.panelQuickTool2.Size = new System.Drawing.Size(44, 44);
            this.panelQuickTool2.TabIndex = 204;
            this.panelQuickTool2.Paint += new System.Windows.Forms.PaintEventHandler(this.panelQuickTool2_Paint);
            this.panelQuickTool2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelQuickTool2_MouseDoubleClick);
            // 
            // btnQuickTool2
            // 
            this.btnQuickTool2.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnQuickTool2.Location = new System.Drawing.Point(0, 0);
            this.btnQuickTool2.Margin = new System.Windows.Forms.Padding(0);
            this.btnQuickTool2.Name = "btnQuickTool2";
            this.btnQuickTool2.Size = new System.Drawing.Size(26, 26);
            this.btnQuickTool2.TabIndex = 156;
            this.btnQuickTool2.Values.Text = "";
            this.btnQuickTool2.Click += new System.EventHandler(this.btnQuickTool2_Click);
            // 
            // panelQuickTool1
            // 
            this.panelQuickTool1.BackColor = System.Drawing.Color.AntiqueWhite;
            this.panelQuickTool1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelQuickTool1.Controls.Add(this.btnQuickTool1);
            this.panelQuickTool1.Location = new System.Drawing.Point(7, 6);
            this.panelQuickTool1.Name = "panelQuickTool1";
            this.panelQuickTool1.Size = new System.Drawing.Size(44, 44);
            this.panelQuickTool1.TabIndex = 203;
            this.panelQuickTool1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelQuickTool1_Paint);
            this.panelQuickTool1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelQuickTool1_MouseDoubleClick);
            // 
            // btnQuickTool1
            // 
            this.btnQuickTool1.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnQuickTool1.Location = new System.Drawing.Point(0, 0);
            this.btnQuickTool1.Margin = new System.Windows.Forms.Padding(0);
            this.btnQuickTool1.Name = "btnQuickTool1";
            this.btnQuickTool1.Size = new System.Drawing.Size(26, 26);
            this.btnQuickTool1.TabIndex = 156;
            this.btnQuickTool1.Values.Text = "";
            this.btnQuickTool1.Click += new System.EventHandler(this.btnQuickTool1_Click);
            // 
            // btnNormalLine
            // 
            this.btnNormalLine.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnNormalLine.Location = new System.Drawing.Point(113, 79);
            this.btnNormalLine.Margin = new System.Windows.Forms.Padding(0);
            this.btnNormalLine.Name = "btnNormalLine";
            this.btnNormalLine.Size = new System.Drawing.Size(26, 26);
            this.btnNormalLine.TabIndex = 201;
            this.btnNormalLine.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnNormalLine.Values.Image")));
            this.btnNormalLine.Values.Text = "";
            this.btnNormalLine.Click += new System.EventHandler(this.btnLine_Click);
            // 
            // btnLineStartArrow
            // 
            this.btnLineStartArrow.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnLineStartArrow.Location = new System.Drawing.Point(139, 79);
            this.btnLineStartArrow.Margin = new System.Windows.Forms.Padding(0);
            this.btnLineStartArrow.Name = "btnLineStartArrow";
            this.btnLineStartArrow.Size = new System.Drawing.Size(26, 26);
            this.btnLineStartArrow.TabIndex = 200;
            this.btnLineStartArrow.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnLineStartArrow.Values.Image")));
            this.btnLineStartArrow.Values.Text = "";
            this.btnLineStartArrow.Click += new System.EventHandler(this.btnLine_Click);
            // 
            // btnLineEndArrow
            // 
            this.btnLineEndArrow.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnLineEndArrow.Location = new System.Drawing.Point(165, 79);
            this.btnLineEndArrow.Margin = new System.Windows.Forms.Padding(0);
            this.btnLineEndArrow.Name = "btnLineEndArrow";
            this.btnLineEndArrow.Size = new System.Drawing.Size(26, 26);
            this.btnLineEndArrow.TabIndex = 199;
            this.btnLineEndArrow.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnLineEndArrow.Values.Image")));
            this.btnLineEndArrow.Values.Text = "";
            this.btnLineEndArrow.Click += new System.EventHandler(this.btnLine_Click);
            // 
            // btnLineBothArrow
            // 
            this.btnLineBothArrow.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnLineBothArrow.Location = new System.Drawing.Point(191, 79);
            this.btnLineBothArrow.Margin = new System.Windows.Forms.Padding(0);
            this.btnLineBothArrow.Name = "btnLineBothArrow";
            this.btnLineBothArrow.Size = new System.Drawing.Size(26, 26);
            this.btnLineBothArrow.TabIndex = 198;
            this.btnLineBothArrow.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnLineBothArrow.Values.Image")));
            this.btnLineBothArrow.Values.Text = "";
            this.btnLineBothArrow.Click += new System.EventHandler(this.btnLine_Click);
            // 
            // btnDoughnut
            // 
            this.btnDoughnut.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnDoughnut.Location = new System.Drawing.Point(35, 183);
            this.btnDoughnut.Margin = new System.Windows.Forms.Padding(0);
            this.btnDoughnut.Name = "btnDoughnut";
            this.btnDoughnut.Size = new System.Drawing.Size(26, 26);
            this.btnDoughnut.TabIndex = 197;
            this.btnDoughnut.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnDoughnut.Values.Image")));
            this.btnDoughnut.Values.Text = "";
            this.btnDoughnut.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnHexahedron
            // 
            this.btnHexahedron.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnHexahedron.Location = new System.Drawing.Point(113, 209);
            this.btnHexahedron.Margin = new System.Windows.Forms.Padding(0);
            this.btnHexahedron.Name = "btnHexahedron";
            this.btnHexahedron.Size = new System.Drawing.Size(26, 26);
            this.btnHexahedron.TabIndex = 196;
            this.btnHexahedron.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnHexahedron.Values.Image")));
            this.btnHexahedron.Values.Text = "";
            this.btnHexahedron.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnLTBentShape
            // 
            this.btnLTBentShape.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnLTBentShape.Location = new System.Drawing.Point(191, 131);
            this.btnLTBentShape.Margin = new System.Windows.Forms.Padding(0);
            this.btnLTBentShape.Name = "btnLTBentShape";
            this.btnLTBentShape.Size = new System.Drawing.Size(26, 26);
            this.btnLTBentShape.TabIndex = 195;
            this.btnLTBentShape.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnLTBentShape.Values.Image")));
            this.btnLTBentShape.Values.Text = "";
            this.btnLTBentShape.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnRTBentShape
            // 
            this.btnRTBentShape.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnRTBentShape.Location = new System.Drawing.Point(165, 131);
            this.btnRTBentShape.Margin = new System.Windows.Forms.Padding(0);
            this.btnRTBentShape.Name = "btnRTBentShape";
            this.btnRTBentShape.Size = new System.Drawing.Size(26, 26);
            this.btnRTBentShape.TabIndex = 194;
            this.btnRTBentShape.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnRTBentShape.Values.Image")));
            this.btnRTBentShape.Values.Text = "";
            this.btnRTBentShape.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnLBBentShape
            // 
            this.btnLBBentShape.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnLBBentShape.Location = new System.Drawing.Point(191, 105);
            this.btnLBBentShape.Margin = new System.Windows.Forms.Padding(0);
            this.btnLBBentShape.Name = "btnLBBentShape";
            this.btnLBBentShape.Size = new System.Drawing.Size(26, 26);
            this.btnLBBentShape.TabIndex = 193;
            this.btnLBBentShape.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnLBBentShape.Values.Image")));
            this.btnLBBentShape.Values.Text = "";
            this.btnLBBentShape.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnRBBentShape
            // 
            this.btnRBBentShape.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnRBBentShape.Location = new System.Drawing.Point(165, 105);
            this.btnRBBentShape.Margin = new System.Windows.Forms.Padding(0);
            this.btnRBBentShape.Name = "btnRBBentShape";
            this.btnRBBentShape.Size = new System.Drawing.Size(26, 26);
            this.btnRBBentShape.TabIndex = 192;
            this.btnRBBentShape.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnRBBentShape.Values.Image")));
            this.btnRBBentShape.Values.Text = "";
            this.btnRBBentShape.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnBIsoscelesTriangle
            // 
            this.btnBIsoscelesTriangle.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnBIsoscelesTriangle.Location = new System.Drawing.Point(87, 105);
            this.btnBIsoscelesTriangle.Margin = new System.Windows.Forms.Padding(0);
            this.btnBIsoscelesTriangle.Name = "btnBIsoscelesTriangle";
            this.btnBIsoscelesTriangle.Size = new System.Drawing.Size(26, 26);
            this.btnBIsoscelesTriangle.TabIndex = 191;
            this.btnBIsoscelesTriangle.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnBIsoscelesTriangle.Values.Image")));
            this.btnBIsoscelesTriangle.Values.Text = "";
            this.btnBIsoscelesTriangle.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnRIsoscelesTriangle
            // 
            this.btnRIsoscelesTriangle.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnRIsoscelesTriangle.Location = new System.Drawing.Point(87, 131);
            this.btnRIsoscelesTriangle.Margin = new System.Windows.Forms.Padding(0);
            this.btnRIsoscelesTriangle.Name = "btnRIsoscelesTriangle";
            this.btnRIsoscelesTriangle.Size = new System.Drawing.Size(26, 26);
            this.btnRIsoscelesTriangle.TabIndex = 190;
            this.btnRIsoscelesTriangle.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnRIsoscelesTriangle.Values.Image")));
            this.btnRIsoscelesTriangle.Values.Text = "";
            this.btnRIsoscelesTriangle.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnLIsoscelesTriangle
            // 
            this.btnLIsoscelesTriangle.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnLIsoscelesTriangle.Location = new System.Drawing.Point(61, 131);
            this.btnLIsoscelesTriangle.Margin = new System.Windows.Forms.Padding(0);
            this.btnLIsoscelesTriangle.Name = "btnLIsoscelesTriangle";
            this.btnLIsoscelesTriangle.Size = new System.Drawing.Size(26, 26);
            this.btnLIsoscelesTriangle.TabIndex = 189;
            this.btnLIsoscelesTriangle.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnLIsoscelesTriangle.Values.Image")));
            this.btnLIsoscelesTriangle.Values.Text = "";
            this.btnLIsoscelesTriangle.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnTIsoscelesTriangle
            // 
            this.btnTIsoscelesTriangle.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnTIsoscelesTriangle.Location = new System.Drawing.Point(61, 105);
            this.btnTIsoscelesTriangle.Margin = new System.Windows.Forms.Padding(0);
            this.btnTIsoscelesTriangle.Name = "btnTIsoscelesTriangle";
            this.btnTIsoscelesTriangle.Size = new System.Drawing.Size(26, 26);
            this.btnTIsoscelesTriangle.TabIndex = 188;
            this.btnTIsoscelesTriangle.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnTIsoscelesTriangle.Values.Image")));
            this.btnTIsoscelesTriangle.Values.Text = "";
            this.btnTIsoscelesTriangle.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnHalfQuadrant
            // 
            this.btnHalfQuadrant.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnHalfQuadrant.Location = new System.Drawing.Point(87, 209);
            this.btnHalfQuadrant.Margin = new System.Windows.Forms.Padding(0);
            this.btnHalfQuadrant.Name = "btnHalfQuadrant";
            this.btnHalfQuadrant.Size = new System.Drawing.Size(26, 26);
            this.btnHalfQuadrant.TabIndex = 187;
            this.btnHalfQuadrant.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnHalfQuadrant.Values.Image")));
            this.btnHalfQuadrant.Values.Text = "";
            this.btnHalfQuadrant.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnQuadrant
            // 
            this.btnQuadrant.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnQuadrant.Location = new System.Drawing.Point(61, 209);
            this.btnQuadrant.Margin = new System.Windows.Forms.Padding(0);
            this.btnQuadrant.Name = "btnQuadrant";
            this.btnQuadrant.Size = new System.Drawing.Size(26, 26);
            this.btnQuadrant.TabIndex = 186;
            this.btnQuadrant.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnQuadrant.Values.Image")));
            this.btnQuadrant.Values.Text = "";
            this.btnQuadrant.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnTriangularPyramid
            // 
            this.btnTriangularPyramid.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnTriangularPyramid.Location = new System.Drawing.Point(139, 209);
            this.btnTriangularPyramid.Margin = new System.Windows.Forms.Padding(0);
            this.btnTriangularPyramid.Name = "btnTriangularPyramid";
            this.btnTriangularPyramid.Size = new System.Drawing.Size(26, 26);
            this.btnTriangularPyramid.TabIndex = 185;
            this.btnTriangularPyramid.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnTriangularPyramid.Values.Image")));
            this.btnTriangularPyramid.Values.Text = "";
            this.btnTriangularPyramid.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnCone
            // 
            this.btnCone.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnCone.Location = new System.Drawing.Point(165, 209);
            this.btnCone.Margin = new System.Windows.Forms.Padding(0);
            this.btnCone.Name = "btnCone";
            this.btnCone.Size = new System.Drawing.Size(26, 26);
            this.btnCone.TabIndex = 184;
            this.btnCone.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnCone.Values.Image")));
            this.btnCone.Values.Text = "";
            this.btnCone.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnCylinder
            // 
            this.btnCylinder.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnCylinder.Location = new System.Drawing.Point(191, 209);
            this.btnCylinder.Margin = new System.Windows.Forms.Padding(0);
            this.btnCylinder.Name = "btnCylinder";
            this.btnCylinder.Size = new System.Drawing.Size(26, 26);
            this.btnCylinder.TabIndex = 183;
            this.btnCylinder.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnCylinder.Values.Image")));
            this.btnCylinder.Values.Text = "";
            this.btnCylinder.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnVertBeam
            // 
            this.btnVertBeam.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnVertBeam.Location = new System.Drawing.Point(35, 209);
            this.btnVertBeam.Margin = new System.Windows.Forms.Padding(0);
            this.btnVertBeam.Name = "btnVertBeam";
            this.btnVertBeam.Size = new System.Drawing.Size(26, 26);
            this.btnVertBeam.TabIndex = 182;
            this.btnVertBeam.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnVertBeam.Values.Image")));
            this.btnVertBeam.Values.Text = "";
            this.btnVertBeam.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnHorzBeam
            // 
            this.btnHorzBeam.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnHorzBeam.Location = new System.Drawing.Point(9, 209);
            this.btnHorzBeam.Margin = new System.Windows.Forms.Padding(0);
            this.btnHorzBeam.Name = "btnHorzBeam";
            this.btnHorzBeam.Size = new System.Drawing.Size(26, 26);
            this.btnHorzBeam.TabIndex = 181;
            this.btnHorzBeam.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnHorzBeam.Values.Image")));
            this.btnHorzBeam.Values.Text = "";
            this.btnHorzBeam.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnTopBottomArrow
            // 
            this.btnTopBottomArrow.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnTopBottomArrow.Location = new System.Drawing.Point(87, 183);
            this.btnTopBottomArrow.Margin = new System.Windows.Forms.Padding(0);
            this.btnTopBottomArrow.Name = "btnTopBottomArrow";
            this.btnTopBottomArrow.Size = new System.Drawing.Size(26, 26);
            this.btnTopBottomArrow.TabIndex = 180;
            this.btnTopBottomArrow.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnTopBottomArrow.Values.Image")));
            this.btnTopBottomArrow.Values.Text = "";
            this.btnTopBottomArrow.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnLeftRightArrow
            // 
            this.btnLeftRightArrow.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnLeftRightArrow.Location = new System.Drawing.Point(61, 183);
            this.btnLeftRightArrow.Margin = new System.Windows.Forms.Padding(0);
            this.btnLeftRightArrow.Name = "btnLeftRightArrow";
            this.btnLeftRightArrow.Size = new System.Drawing.Size(26, 26);
            this.btnLeftRightArrow.TabIndex = 179;
            this.btnLeftRightArrow.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnLeftRightArrow.Values.Image")));
            this.btnLeftRightArrow.Values.Text = "";
            this.btnLeftRightArrow.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnBottomFlow
            // 
            this.btnBottomFlow.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnBottomFlow.Location = new System.Drawing.Point(139, 183);
            this.btnBottomFlow.Margin = new System.Windows.Forms.Padding(0);
            this.btnBottomFlow.Name = "btnBottomFlow";
            this.btnBottomFlow.Size = new System.Drawing.Size(26, 26);
            this.btnBottomFlow.TabIndex = 178;
            this.btnBottomFlow.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnBottomFlow.Values.Image")));
            this.btnBottomFlow.Values.Text = "";
            this.btnBottomFlow.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnTopFlow
            // 
            this.btnTopFlow.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnTopFlow.Location = new System.Drawing.Point(113, 183);
            this.btnTopFlow.Margin = new System.Windows.Forms.Padding(0);
            this.btnTopFlow.Name = "btnTopFlow";
            this.btnTopFlow.Size = new System.Drawing.Size(26, 26);
            this.btnTopFlow.TabIndex = 177;
            this.btnTopFlow.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnTopFlow.Values.Image")));
            this.btnTopFlow.Values.Text = "";
            this.btnTopFlow.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnLeftFlow
            // 
            this.btnLeftFlow.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnLeftFlow.Location = new System.Drawing.Point(113, 157);
            this.btnLeftFlow.Margin = new System.Windows.Forms.Padding(0);
            this.btnLeftFlow.Name = "btnLeftFlow";
            this.btnLeftFlow.Size = new System.Drawing.Size(26, 26);
            this.btnLeftFlow.TabIndex = 176;
            this.btnLeftFlow.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnLeftFlow.Values.Image")));
            this.btnLeftFlow.Values.Text = "";
            this.btnLeftFlow.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnRightFlow
            // 
            this.btnRightFlow.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnRightFlow.Location = new System.Drawing.Point(139, 157);
            this.btnRightFlow.Margin = new System.Windows.Forms.Padding(0);
            this.btnRightFlow.Name = "btnRightFlow";
            this.btnRightFlow.Size = new System.Drawing.Size(26, 26);
            this.btnRightFlow.TabIndex = 175;
            this.btnRightFlow.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnRightFlow.Values.Image")));
            this.btnRightFlow.Values.Text = "";
            this.btnRightFlow.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnBottomArrow
            // 
            this.btnBottomArrow.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnBottomArrow.Location = new System.Drawing.Point(191, 183);
            this.btnBottomArrow.Margin = new System.Windows.Forms.Padding(0);
            this.btnBottomArrow.Name = "btnBottomArrow";
            this.btnBottomArrow.Size = new System.Drawing.Size(26, 26);
            this.btnBottomArrow.TabIndex = 174;
            this.btnBottomArrow.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnBottomArrow.Values.Image")));
            this.btnBottomArrow.Values.Text = "";
            this.btnBottomArrow.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnTopArrow
            // 
            this.btnTopArrow.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnTopArrow.Location = new System.Drawing.Point(165, 183);
            this.btnTopArrow.Margin = new System.Windows.Forms.Padding(0);
            this.btnTopArrow.Name = "btnTopArrow";
            this.btnTopArrow.Size = new System.Drawing.Size(26, 26);
            this.btnTopArrow.TabIndex = 173;
            this.btnTopArrow.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnTopArrow.Values.Image")));
            this.btnTopArrow.Values.Text = "";
            this.btnTopArrow.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnRBPie
            // 
            this.btnRBPie.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnRBPie.Location = new System.Drawing.Point(139, 131);
            this.btnRBPie.Margin = new System.Windows.Forms.Padding(0);
            this.btnRBPie.Name = "btnRBPie";
            this.btnRBPie.Size = new System.Drawing.Size(26, 26);
            this.btnRBPie.TabIndex = 172;
            this.btnRBPie.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnRBPie.Values.Image")));
            this.btnRBPie.Values.Text = "";
            this.btnRBPie.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnLBPie
            // 
            this.btnLBPie.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnLBPie.Location = new System.Drawing.Point(113, 131);
            this.btnLBPie.Margin = new System.Windows.Forms.Padding(0);
            this.btnLBPie.Name = "btnLBPie";
            this.btnLBPie.Size = new System.Drawing.Size(26, 26);
            this.btnLBPie.TabIndex = 171;
            this.btnLBPie.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnLBPie.Values.Image")));
            this.btnLBPie.Values.Text = "";
            this.btnLBPie.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnLeftArrow
            // 
            this.btnLeftArrow.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnLeftArrow.Location = new System.Drawing.Point(165, 157);
            this.btnLeftArrow.Margin = new System.Windows.Forms.Padding(0);
            this.btnLeftArrow.Name = "btnLeftArrow";
            this.btnLeftArrow.Size = new System.Drawing.Size(26, 26);
            this.btnLeftArrow.TabIndex = 170;
            this.btnLeftArrow.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnLeftArrow.Values.Image")));
            this.btnLeftArrow.Values.Text = "";
            this.btnLeftArrow.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnRightArrow
            // 
            this.btnRightArrow.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnRightArrow.Location = new System.Drawing.Point(191, 157);
            this.btnRightArrow.Margin = new System.Windows.Forms.Padding(0);
            this.btnRightArrow.Name = "btnRightArrow";
            this.btnRightArrow.Size = new System.Drawing.Size(26, 26);
            this.btnRightArrow.TabIndex = 169;
            this.btnRightArrow.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnRightArrow.Values.Image")));
            this.btnRightArrow.Values.Text = "";
            this.btnRightArrow.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnStar
            // 
            this.btnStar.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnStar.Location = new System.Drawing.Point(9, 183);
            this.btnStar.Margin = new System.Windows.Forms.Padding(0);
            this.btnStar.Name = "btnStar";
            this.btnStar.Size = new System.Drawing.Size(26, 26);
            this.btnStar.TabIndex = 168;
            this.btnStar.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnStar.Values.Image")));
            this.btnStar.Values.Text = "";
            this.btnStar.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnRTPie
            // 
            this.btnRTPie.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnRTPie.Location = new System.Drawing.Point(139, 105);
            this.btnRTPie.Margin = new System.Windows.Forms.Padding(0);
            this.btnRTPie.Name = "btnRTPie";
            this.btnRTPie.Size = new System.Drawing.Size(26, 26);
            this.btnRTPie.TabIndex = 167;
            this.btnRTPie.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnRTPie.Values.Image")));
            this.btnRTPie.Values.Text = "";
            this.btnRTPie.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnLTPie
            // 
            this.btnLTPie.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnLTPie.Location = new System.Drawing.Point(113, 105);
            this.btnLTPie.Margin = new System.Windows.Forms.Padding(0);
            this.btnLTPie.Name = "btnLTPie";
            this.btnLTPie.Size = new System.Drawing.Size(26, 26);
            this.btnLTPie.TabIndex = 166;
            this.btnLTPie.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnLTPie.Values.Image")));
            this.btnLTPie.Values.Text = "";
            this.btnLTPie.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnEllipse
            // 
            this.btnEllipse.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnEllipse.Location = new System.Drawing.Point(61, 79);
            this.btnEllipse.Margin = new System.Windows.Forms.Padding(0);
            this.btnEllipse.Name = "btnEllipse";
            this.btnEllipse.Size = new System.Drawing.Size(26, 26);
            this.btnEllipse.TabIndex = 165;
            this.btnEllipse.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnEllipse.Values.Image")));
            this.btnEllipse.Values.Text = "";
            this.btnEllipse.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnLTRightAngledTriangle
            // 
            this.btnLTRightAngledTriangle.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnLTRightAngledTriangle.Location = new System.Drawing.Point(35, 131);
            this.btnLTRightAngledTriangle.Margin = new System.Windows.Forms.Padding(0);
            this.btnLTRightAngledTriangle.Name = "btnLTRightAngledTriangle";
            this.btnLTRightAngledTriangle.Size = new System.Drawing.Size(26, 26);
            this.btnLTRightAngledTriangle.TabIndex = 164;
            this.btnLTRightAngledTriangle.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnLTRightAngledTriangle.Values.Image")));
            this.btnLTRightAngledTriangle.Values.Text = "";
            this.btnLTRightAngledTriangle.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnRTRightAngledTriangle
            // 
            this.btnRTRightAngledTriangle.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnRTRightAngledTriangle.Location = new System.Drawing.Point(9, 131);
            this.btnRTRightAngledTriangle.Margin = new System.Windows.Forms.Padding(0);
            this.btnRTRightAngledTriangle.Name = "btnRTRightAngledTriangle";
            this.btnRTRightAngledTriangle.Size = new System.Drawing.Size(26, 26);
            this.btnRTRightAngledTriangle.TabIndex = 163;
            this.btnRTRightAngledTriangle.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnRTRightAngledTriangle.Values.Image")));
            this.btnRTRightAngledTriangle.Values.Text = "";
            this.btnRTRightAngledTriangle.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnRBRightAngledTriangle
            // 
            this.btnRBRightAngledTriangle.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnRBRightAngledTriangle.Location = new System.Drawing.Point(9, 105);
            this.btnRBRightAngledTriangle.Margin = new System.Windows.Forms.Padding(0);
            this.btnRBRightAngledTriangle.Name = "btnRBRightAngledTriangle";
            this.btnRBRightAngledTriangle.Size = new System.Drawing.Size(26, 26);
            this.btnRBRightAngledTriangle.TabIndex = 162;
            this.btnRBRightAngledTriangle.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnRBRightAngledTriangle.Values.Image")));
            this.btnRBRightAngledTriangle.Values.Text = "";
            this.btnRBRightAngledTriangle.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnLBRightAngledTriangle
            // 
            this.btnLBRightAngledTriangle.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnLBRightAngledTriangle.Location = new System.Drawing.Point(35, 105);
            this.btnLBRightAngledTriangle.Margin = new System.Windows.Forms.Padding(0);
            this.btnLBRightAngledTriangle.Name = "btnLBRightAngledTriangle";
            this.btnLBRightAngledTriangle.Size = new System.Drawing.Size(26, 26);
            this.btnLBRightAngledTriangle.TabIndex = 161;
            this.btnLBRightAngledTriangle.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnLBRightAngledTriangle.Values.Image")));
            this.btnLBRightAngledTriangle.Values.Text = "";
            this.btnLBRightAngledTriangle.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnHexagon
            // 
            this.btnHexagon.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnHexagon.Location = new System.Drawing.Point(61, 157);
            this.btnHexagon.Margin = new System.Windows.Forms.Padding(0);
            this.btnHexagon.Name = "btnHexagon";
            this.btnHexagon.Size = new System.Drawing.Size(26, 26);
            this.btnHexagon.TabIndex = 160;
            this.btnHexagon.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnHexagon.Values.Image")));
            this.btnHexagon.Values.Text = "";
            this.btnHexagon.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnCrossShape
            // 
            this.btnCrossShape.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnCrossShape.Location = new System.Drawing.Point(87, 157);
            this.btnCrossShape.Margin = new System.Windows.Forms.Padding(0);
            this.btnCrossShape.Name = "btnCrossShape";
            this.btnCrossShape.Size = new System.Drawing.Size(26, 26);
            this.btnCrossShape.TabIndex = 159;
            this.btnCrossShape.Values.Image = global::ixtalio.Properties.Resources.img_06;
            this.btnCrossShape.Values.Text = "";
            this.btnCrossShape.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnDiamond
            // 
            this.btnDiamond.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnDiamond.Location = new System.Drawing.Point(87, 79);
            this.btnDiamond.Margin = new System.Windows.Forms.Padding(0);
            this.btnDiamond.Name = "btnDiamond";
            this.btnDiamond.Size = new System.Drawing.Size(26, 26);
            this.btnDiamond.TabIndex = 158;
            this.btnDiamond.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnDiamond.Values.Image")));
            this.btnDiamond.Values.Text = "";
            this.btnDiamond.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnTrapezoid
            // 
            this.btnTrapezoid.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnTrapezoid.Location = new System.Drawing.Point(35, 157);
            this.btnTrapezoid.Margin = new System.Windows.Forms.Padding(0);
            this.btnTrapezoid.Name = "btnTrapezoid";
            this.btnTrapezoid.Size = new System.Drawing.Size(26, 26);
            this.btnTrapezoid.TabIndex = 157;
            this.btnTrapezoid.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnTrapezoid.Values.Image")));
            this.btnTrapezoid.Values.Text = "";
            this.btnTrapezoid.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnParallelogram
            // 
            this.btnParallelogram.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnParallelogram.Location = new System.Drawing.Point(9, 157);
            this.btnParallelogram.Margin = new System.Windows.Forms.Padding(0);
            this.btnParallelogram.Name = "btnParallelogram";
            this.btnParallelogram.Size = new System.Drawing.Size(26, 26);
            this.btnParallelogram.TabIndex = 156;
            this.btnParallelogram.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnParallelogram.Values.Image")));
            this.btnParallelogram.Values.Text = "";
            this.btnParallelogram.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnRoundRectangle
            // 
            this.btnRoundRectangle.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnRoundRectangle.Location = new System.Drawing.Point(35, 79);
            this.btnRoundRectangle.Margin = new System.Windows.Forms.Padding(0);
            this.btnRoundRectangle.Name = "btnRoundRectangle";
            this.btnRoundRectangle.Size = new System.Drawing.Size(26, 26);
            this.btnRoundRectangle.TabIndex = 155;
            this.btnRoundRectangle.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnRoundRectangle.Values.Image")));
            this.btnRoundRectangle.Values.Text = "";
            this.btnRoundRectangle.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnRectangle
            // 
            this.btnRectangle.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.btnRectangle.Location = new System.Drawing.Point(9, 79);
            this.btnRectangle.Margin = new System.Windows.Forms.Padding(0);
            this.btnRectangle.Name = "btnRectangle";
            this.btnRectangle.Size = new System.Drawing.Size(26, 26);
            this.btnRectangle.TabIndex = 154;
            this.btnRectangle.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnRectangle.Values.Image")));
            this.btnRectangle.Values.Text = "";
            this.btnRectangle.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // ToolBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(517, 285);
            this.ControlBox = false;
            this.Controls.Add(this.gbToolSelector);
            this.Controls.Add(this.gbShapeProperty);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ToolBox";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "도구상자 (도구상자창 닫기 : ALT KEY)";
            this.Load += new System.EventHandler(this.ToolBox_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ToolBox_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ToolBox_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gbShapeProperty.Panel)).EndInit();
            this.gbShapeProperty.Panel.ResumeLayout(false);
            this.gbShapeProperty.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbShapeProperty)).EndInit();
            this.gbShapeProperty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPreviewShape)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbToolSelector.Panel)).EndInit();
            this.gbToolSelector.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbToolSelector)).EndInit();
            this.gbToolSelector.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpToolSelect.Panel)).EndInit();
            this.grpToolSelect.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpToolSelect)).EndInit();
            this.grpToolSelect.ResumeLayout(false);
            this.panelQuickTool4.ResumeLayout(false);
            this.panelQuickTool3.ResumeLayout(false);
            this.panelQuickTool2.ResumeLayout(false);
            this.panelQuickTool1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }

}
