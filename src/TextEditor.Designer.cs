using System;
using System.Collections.Generic;

namespace ixtalio
{
    partial class TextEditor
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu cmLineWidth;
        private System.Windows.Forms.ImageList imglist60x20;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuImageSelect kryptonContextMenuImageSelect1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu cmLineDotStyle;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuImageSelect kryptonContextMenuImageSelect2;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu cmLineArrow;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuImageSelect kryptonContextMenuImageSelect3;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny btnOK;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny btnCancel;
        private System.Windows.Forms.TabControl tcTextProperty;
        private System.Windows.Forms.TabPage tpTextFontPage;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblOpacity;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown udFontOpacity;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny btnFontOpacityStepLeft;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny btnFontOpacityStepRight;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnFontItalic;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnFontUnderline;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnFontBold;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cbFontSize;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny btnFontSizeStepLeft;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny btnFontSizeStepRight;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cbFontFamily;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny btnFontFamilyStepLeft;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny btnFontFamilyStepRight;
        private ComponentFactory.Krypton.Toolkit.KryptonColorButton btnFontColor;
        private System.Windows.Forms.TabPage tpTextCharSet1;
        private System.Windows.Forms.TabPage tpTextCharSet2;
        private System.Windows.Forms.TabPage tpTextCharSet3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton21;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton22;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton23;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton24;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton25;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton26;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton27;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton28;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton29;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton30;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton11;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton12;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton13;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton14;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton15;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton16;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton17;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton18;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton19;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton20;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton10;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton9;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton8;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton7;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton6;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton5;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton4;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton31;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton36;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton35;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton34;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton33;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton32;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton41;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton42;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton43;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton44;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton45;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton46;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton47;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton48;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton49;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton50;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton40;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton39;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton38;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton37;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton51;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton52;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton53;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton54;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton55;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton56;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton57;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton58;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton59;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton60;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton61;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton62;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton63;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton64;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton65;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton66;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton67;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton68;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton69;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton70;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton71;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton72;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton73;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton74;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton75;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton76;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton77;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton78;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton79;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton80;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton81;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton82;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton83;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton84;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton85;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton86;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton87;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton88;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton89;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton90;
        private System.Windows.Forms.TextBox tbContent;
        
        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextEditor));
            this.cmLineWidth = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuImageSelect1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuImageSelect();
            this.imglist60x20 = new System.Windows.Forms.ImageList(this.components);
            this.cmLineDotStyle = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuImageSelect2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuImageSelect();
            this.cmLineArrow = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuImageSelect3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuImageSelect();
            this.btnOK = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.tcTextProperty = new System.Windows.Forms.TabControl();
            this.tpTextFontPage = new System.Windows.Forms.TabPage();
            this.lblOpacity = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.udFontOpacity = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.btnFontOpacityStepLeft = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.btnFontOpacityStepRight = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.btnFontItalic = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnFontUnderline = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnFontBold = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.cbFontSize = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.btnFontSizeStepLeft = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.btnFontSizeStepRight = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.cbFontFamily = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.btnFontFamilyStepLeft = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.btnFontFamilyStepRight = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.btnFontColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.tpTextCharSet1 = new System.Windows.Forms.TabPage();
            this.kryptonButton21 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton22 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton23 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton24 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton25 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton26 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton27 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton28 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton29 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton30 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton11 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton12 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton13 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton14 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton15 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton16 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton17 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton18 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton19 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton20 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton10 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton9 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton8 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton7 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton6 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton5 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton4 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tpTextCharSet2 = new System.Windows.Forms.TabPage();
            this.kryptonButton31 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton36 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton35 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton34 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton33 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton32 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton41 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton42 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton43 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton44 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton45 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton46 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton47 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton48 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton49 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton50 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton40 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton39 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton38 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton37 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton51 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton52 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton53 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton54 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton55 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton56 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton57 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton58 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton59 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton60 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tpTextCharSet3 = new System.Windows.Forms.TabPage();
            this.kryptonButton61 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton62 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton63 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton64 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton65 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton66 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton67 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton68 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton69 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton70 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton71 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton72 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton73 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton74 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton75 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton76 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton77 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton78 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton79 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton80 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton81 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton82 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton83 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton84 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton85 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton86 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton87 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton88 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton89 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton90 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tbContent = new System.Windows.Forms.TextBox();
            this.tcTextProperty.SuspendLayout();
            this.tpTextFontPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFontFamily)).BeginInit();
            this.tpTextCharSet1.SuspendLayout();
            this.tpTextCharSet2.SuspendLayout();
            this.tpTextCharSet3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmLineWidth
            // 
            this.cmLineWidth.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuImageSelect1});
            // 
            // kryptonContextMenuImageSelect1
            // 
            this.kryptonContextMenuImageSelect1.ImageIndexEnd = 3;
            this.kryptonContextMenuImageSelect1.ImageIndexStart = 0;
            this.kryptonContextMenuImageSelect1.ImageList = this.imglist60x20;
            this.kryptonContextMenuImageSelect1.LineItems = 1;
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
            // cmLineDotStyle
            // 
            this.cmLineDotStyle.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuImageSelect2});
            // 
            // kryptonContextMenuImageSelect2
            // 
            this.kryptonContextMenuImageSelect2.ImageIndexEnd = 7;
            this.kryptonContextMenuImageSelect2.ImageIndexStart = 4;
            this.kryptonContextMenuImageSelect2.ImageList = this.imglist60x20;
            this.kryptonContextMenuImageSelect2.LineItems = 1;
            // 
            // cmLineArrow
            // 
            this.cmLineArrow.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuImageSelect3});
            // 
            // kryptonContextMenuImageSelect3
            // 
            this.kryptonContextMenuImageSelect3.ImageIndexEnd = 11;
            this.kryptonContextMenuImageSelect3.ImageIndexStart = 8;
            this.kryptonContextMenuImageSelect3.ImageList = this.imglist60x20;
            this.kryptonContextMenuImageSelect3.LineItems = 1;
            // 
            // btnOK
            // 
            this.btnOK.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.btnOK.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.btnOK.Text = "입력(Ctrl + Enter)";
            this.btnOK.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Context;
            this.btnOK.UniqueName = "F2D2267CA497401A7E804C3F8323CC11";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.btnCancel.Text = "취소";
            this.btnCancel.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            this.btnCancel.UniqueName = "A412750C10064907848C4B995C3A9EE7";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tcTextProperty
            // 
            this.tcTextProperty.Controls.Add(this.tpTextFontPage);
            this.tcTextProperty.Controls.Add(this.tpTextCharSet1);
            this.tcTextProperty.Controls.Add(this.tpTextCharSet2);
            this.tcTextProperty.Controls.Add(this.tpTextCharSet3);
            this.tcTextProperty.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tcTextProperty.Location = new System.Drawing.Point(0, 95);
            this.tcTextProperty.Name = "tcTextProperty";
            this.tcTextProperty.SelectedIndex = 0;
            this.tcTextProperty.Size = new System.Drawing.Size(314, 121);
            this.tcTextProperty.TabIndex = 135;
            // 
            // tpTextFontPage
            // 
            this.tpTextFontPage.Controls.Add(this.lblOpacity);
            this.tpTextFontPage.Controls.Add(this.udFontOpacity);
            this.tpTextFontPage.Controls.Add(this.btnFontItalic);
            this.tpTextFontPage.Controls.Add(this.btnFontUnderline);
            this.tpTextFontPage.Controls.Add(this.btnFontBold);
            this.tpTextFontPage.Controls.Add(this.cbFontSize);
            this.tpTextFontPage.Controls.Add(this.cbFontFamily);
            this.tpTextFontPage.Controls.Add(this.btnFontColor);
            this.tpTextFontPage.Location = new System.Drawing.Point(4, 22);
            this.tpTextFontPage.Name = "tpTextFontPage";
            this.tpTextFontPage.Padding = new System.Windows.Forms.Padding(3);
            this.tpTextFontPage.Size = new System.Drawing.Size(306, 95);
            this.tpTextFontPage.TabIndex = 0;
            this.tpTextFontPage.Text = "폰트";
            this.tpTextFontPage.UseVisualStyleBackColor = true;
            // 
            // lblOpacity
            // 
            this.lblOpacity.Location = new System.Drawing.Point(3, 71);
            this.lblOpacity.Name = "lblOpacity";
            this.lblOpacity.Size = new System.Drawing.Size(113, 18);
            this.lblOpacity.StateCommon.ShortText.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblOpacity.TabIndex = 141;
            this.lblOpacity.Values.Text = "채도(30%~100%)";
            // 
            // udFontOpacity
            // 
            this.udFontOpacity.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.btnFontOpacityStepLeft,
            this.btnFontOpacityStepRight});
            this.udFontOpacity.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udFontOpacity.Location = new System.Drawing.Point(127, 67);
            this.udFontOpacity.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.udFontOpacity.Name = "udFontOpacity";
            this.udFontOpacity.ReadOnly = true;
            this.udFontOpacity.Size = new System.Drawing.Size(132, 22);
            this.udFontOpacity.TabIndex = 140;
            this.udFontOpacity.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.udFontOpacity.ValueChanged += new System.EventHandler(this.udFontOpacity_ValueChanged);
            // 
            // btnFontOpacityStepLeft
            // 
            this.btnFontOpacityStepLeft.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.btnFontOpacityStepLeft.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowLeft;
            this.btnFontOpacityStepLeft.UniqueName = "3DF5AB3D0E9145C55B9A409B24B057A9";
            this.btnFontOpacityStepLeft.Click += new System.EventHandler(this.btnFontOpacityStepLeft_Click);
            // 
            // btnFontOpacityStepRight
            // 
            this.btnFontOpacityStepRight.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.btnFontOpacityStepRight.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowRight;
            this.btnFontOpacityStepRight.UniqueName = "8101A5BBA0B94E133691A00CC2EA11E6";
            this.btnFontOpacityStepRight.Click += new System.EventHandler(this.btnFontOpacityStepRight_Click);
            // 
            // btnFontItalic
            // 
            this.btnFontItalic.Location = new System.Drawing.Point(78, 33);
            this.btnFontItalic.Name = "btnFontItalic";
            this.btnFontItalic.Size = new System.Drawing.Size(26, 24);
            this.btnFontItalic.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnFontItalic.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-1, 3, -1, -1);
            this.btnFontItalic.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnFontItalic.TabIndex = 139;
            this.btnFontItalic.Values.Text = "기";
            this.btnFontItalic.Click += new System.EventHandler(this.btnFontItalic_Click);
            // 
            // btnFontUnderline
            // 
            this.btnFontUnderline.Location = new System.Drawing.Point(43, 33);
            this.btnFontUnderline.Name = "btnFontUnderline";
            this.btnFontUnderline.Size = new System.Drawing.Size(26, 24);
            this.btnFontUnderline.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnFontUnderline.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-1, 3, -1, -1);
            this.btnFontUnderline.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnFontUnderline.TabIndex = 138;
            this.btnFontUnderline.Values.Text = "밑";
            this.btnFontUnderline.Click += new System.EventHandler(this.btnFontUnderline_Click);
            // 
            // btnFontBold
            // 
            this.btnFontBold.Location = new System.Drawing.Point(8, 33);
            this.btnFontBold.Name = "btnFontBold";
            this.btnFontBold.Size = new System.Drawing.Size(26, 24);
            this.btnFontBold.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnFontBold.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-1, 3, -1, -1);
            this.btnFontBold.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnFontBold.TabIndex = 137;
            this.btnFontBold.Values.Text = "굵";
            this.btnFontBold.Click += new System.EventHandler(this.btnFontBold_Click);
            // 
            // cbFontSize
            // 
            this.cbFontSize.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.btnFontSizeStepLeft,
            this.btnFontSizeStepRight});
            this.cbFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFontSize.DropDownWidth = 84;
            this.cbFontSize.Items.AddRange(new object[] {
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "20",
            "24",
            "32",
            "48",
            "72",
            "112",
            "127",
            "255"});
            this.cbFontSize.Location = new System.Drawing.Point(127, 34);
            this.cbFontSize.Name = "cbFontSize";
            this.cbFontSize.Size = new System.Drawing.Size(132, 23);
            this.cbFontSize.StateCommon.ComboBox.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.cbFontSize.StateCommon.ComboBox.Border.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.cbFontSize.StateCommon.ComboBox.Border.Rounding = 2;
            this.cbFontSize.TabIndex = 136;
            this.cbFontSize.Text = "9";
            this.cbFontSize.SelectedIndexChanged += new System.EventHandler(this.cbFontSize_SelectedIndexChanged);
            // 
            // btnFontSizeStepLeft
            // 
            this.btnFontSizeStepLeft.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.btnFontSizeStepLeft.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowLeft;
            this.btnFontSizeStepLeft.UniqueName = "46D81CC21F7049791C96225F26FF13C8";
            this.btnFontSizeStepLeft.Click += new System.EventHandler(this.btnFontSizeStepLeft_Click);
            // 
            // btnFontSizeStepRight
            // 
            this.btnFontSizeStepRight.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.btnFontSizeStepRight.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowRight;
            this.btnFontSizeStepRight.UniqueName = "7CE7CA1ED536469C399D494F0047C7CB";
            this.btnFontSizeStepRight.Click += new System.EventHandler(this.btnFontSizeStepRight_Click);
            // 
            // cbFontFamily
            // 
            this.cbFontFamily.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.btnFontFamilyStepLeft,
            this.btnFontFamilyStepRight});
            this.cbFontFamily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFontFamily.DropDownWidth = 84;
            this.cbFontFamily.Items.AddRange(new object[] {
            "굴림",
            "굴림체",
            "돋움",
            "돋움체",
            "바탕",
            "바탕체",
            "궁서",
            "궁서체"});
            this.cbFontFamily.Location = new System.Drawing.Point(127, 6);
            this.cbFontFamily.Name = "cbFontFamily";
            this.cbFontFamily.Size = new System.Drawing.Size(132, 23);
            this.cbFontFamily.StateCommon.ComboBox.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.cbFontFamily.StateCommon.ComboBox.Border.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.cbFontFamily.StateCommon.ComboBox.Border.Rounding = 2;
            this.cbFontFamily.TabIndex = 135;
            this.cbFontFamily.Text = "굴림";
            this.cbFontFamily.SelectedIndexChanged += new System.EventHandler(this.cbFontFamily_SelectedIndexChanged);
            // 
            // btnFontFamilyStepLeft
            // 
            this.btnFontFamilyStepLeft.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.btnFontFamilyStepLeft.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowLeft;
            this.btnFontFamilyStepLeft.UniqueName = "46D81CC21F7049791C96225F26FF13C8";
            this.btnFontFamilyStepLeft.Click += new System.EventHandler(this.btnFontFamilyStepLeft_Click);
            // 
            // btnFontFamilyStepRight
            // 
            this.btnFontFamilyStepRight.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.btnFontFamilyStepRight.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowRight;
            this.btnFontFamilyStepRight.UniqueName = "7CE7CA1ED536469C399D494F0047C7CB";
            this.btnFontFamilyStepRight.Click += new System.EventHandler(this.btnFontFamilyStepRight_Click);
            // 
            // btnFontColor
            // 
            this.btnFontColor.Location = new System.Drawing.Point(8, 6);
            this.btnFontColor.Name = "btnFontColor";
            this.btnFontColor.SchemeStandard = ComponentFactory.Krypton.Toolkit.ColorScheme.None;
            this.btnFontColor.SelectedColor = System.Drawing.Color.Black;
            this.btnFontColor.SelectedRect = new System.Drawing.Rectangle(0, 0, 16, 16);
            this.btnFontColor.Size = new System.Drawing.Size(96, 24);
            this.btnFontColor.Splitter = false;
            this.btnFontColor.Strings.StandardColors = "";
            this.btnFontColor.Strings.ThemeColors = "글자색상";
            this.btnFontColor.TabIndex = 134;
            this.btnFontColor.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnFontColor.Values.Image")));
            this.btnFontColor.Values.Text = "글자색상";
            this.btnFontColor.VisibleMoreColors = false;
            this.btnFontColor.VisibleNoColor = false;
            this.btnFontColor.VisibleRecent = false;
            this.btnFontColor.VisibleStandard = false;
            this.btnFontColor.SelectedColorChanged += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ColorEventArgs>(this.btnFontColor_SelectedColorChanged);
            // 
            // tpTextCharSet1
            // 
            this.tpTextCharSet1.Controls.Add(this.kryptonButton21);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton22);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton23);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton24);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton25);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton26);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton27);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton28);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton29);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton30);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton11);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton12);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton13);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton14);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton15);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton16);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton17);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton18);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton19);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton20);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton10);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton9);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton8);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton7);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton6);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton5);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton4);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton3);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton2);
            this.tpTextCharSet1.Controls.Add(this.kryptonButton1);
            this.tpTextCharSet1.Location = new System.Drawing.Point(4, 22);
            this.tpTextCharSet1.Name = "tpTextCharSet1";
            this.tpTextCharSet1.Padding = new System.Windows.Forms.Padding(3);
            this.tpTextCharSet1.Size = new System.Drawing.Size(306, 95);
            this.tpTextCharSet1.TabIndex = 1;
            this.tpTextCharSet1.Text = "원문자";
            this.tpTextCharSet1.UseVisualStyleBackColor = true;
            // 
            // kryptonButton21
            // 
            this.kryptonButton21.Location = new System.Drawing.Point(276, 66);
            this.kryptonButton21.Name = "kryptonButton21";
            this.kryptonButton21.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton21.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton21.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton21.TabIndex = 29;
            this.kryptonButton21.Values.Text = "㉩";
            this.kryptonButton21.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton22
            // 
            this.kryptonButton22.Location = new System.Drawing.Point(246, 66);
            this.kryptonButton22.Name = "kryptonButton22";
            this.kryptonButton22.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton22.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton22.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton22.TabIndex = 28;
            this.kryptonButton22.Values.Text = "㉨";
            this.kryptonButton22.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton23
            // 
            this.kryptonButton23.Location = new System.Drawing.Point(216, 66);
            this.kryptonButton23.Name = "kryptonButton23";
            this.kryptonButton23.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton23.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton23.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton23.TabIndex = 27;
            this.kryptonButton23.Values.Text = "㉧";
            this.kryptonButton23.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton24
            // 
            this.kryptonButton24.Location = new System.Drawing.Point(186, 66);
            this.kryptonButton24.Name = "kryptonButton24";
            this.kryptonButton24.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton24.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton24.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton24.TabIndex = 26;
            this.kryptonButton24.Values.Text = "㉦";
            this.kryptonButton24.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton25
            // 
            this.kryptonButton25.Location = new System.Drawing.Point(156, 66);
            this.kryptonButton25.Name = "kryptonButton25";
            this.kryptonButton25.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton25.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton25.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton25.TabIndex = 25;
            this.kryptonButton25.Values.Text = "㉥";
            this.kryptonButton25.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton26
            // 
            this.kryptonButton26.Location = new System.Drawing.Point(126, 66);
            this.kryptonButton26.Name = "kryptonButton26";
            this.kryptonButton26.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton26.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton26.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton26.TabIndex = 24;
            this.kryptonButton26.Values.Text = "㉤";
            this.kryptonButton26.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton27
            // 
            this.kryptonButton27.Location = new System.Drawing.Point(96, 66);
            this.kryptonButton27.Name = "kryptonButton27";
            this.kryptonButton27.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton27.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton27.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton27.TabIndex = 23;
            this.kryptonButton27.Values.Text = "㉣";
            this.kryptonButton27.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton28
            // 
            this.kryptonButton28.Location = new System.Drawing.Point(66, 66);
            this.kryptonButton28.Name = "kryptonButton28";
            this.kryptonButton28.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton28.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton28.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton28.TabIndex = 22;
            this.kryptonButton28.Values.Text = "㉢";
            this.kryptonButton28.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton29
            // 
            this.kryptonButton29.Location = new System.Drawing.Point(36, 66);
            this.kryptonButton29.Name = "kryptonButton29";
            this.kryptonButton29.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton29.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton29.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton29.TabIndex = 21;
            this.kryptonButton29.Values.Text = "㉡";
            this.kryptonButton29.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton30
            // 
            this.kryptonButton30.Location = new System.Drawing.Point(6, 66);
            this.kryptonButton30.Name = "kryptonButton30";
            this.kryptonButton30.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton30.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton30.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton30.TabIndex = 20;
            this.kryptonButton30.Values.Text = "㉠";
            this.kryptonButton30.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton11
            // 
            this.kryptonButton11.Location = new System.Drawing.Point(276, 36);
            this.kryptonButton11.Name = "kryptonButton11";
            this.kryptonButton11.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton11.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton11.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton11.TabIndex = 19;
            this.kryptonButton11.Values.Text = "ⓙ";
            this.kryptonButton11.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton12
            // 
            this.kryptonButton12.Location = new System.Drawing.Point(246, 36);
            this.kryptonButton12.Name = "kryptonButton12";
            this.kryptonButton12.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton12.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton12.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton12.TabIndex = 18;
            this.kryptonButton12.Values.Text = "ⓘ";
            this.kryptonButton12.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton13
            // 
            this.kryptonButton13.Location = new System.Drawing.Point(216, 36);
            this.kryptonButton13.Name = "kryptonButton13";
            this.kryptonButton13.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton13.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton13.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton13.TabIndex = 17;
            this.kryptonButton13.Values.Text = "ⓗ";
            this.kryptonButton13.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton14
            // 
            this.kryptonButton14.Location = new System.Drawing.Point(186, 36);
            this.kryptonButton14.Name = "kryptonButton14";
            this.kryptonButton14.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton14.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton14.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton14.TabIndex = 16;
            this.kryptonButton14.Values.Text = "ⓖ";
            this.kryptonButton14.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton15
            // 
            this.kryptonButton15.Location = new System.Drawing.Point(156, 36);
            this.kryptonButton15.Name = "kryptonButton15";
            this.kryptonButton15.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton15.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton15.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton15.TabIndex = 15;
            this.kryptonButton15.Values.Text = "ⓕ";
            this.kryptonButton15.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton16
            // 
            this.kryptonButton16.Location = new System.Drawing.Point(126, 36);
            this.kryptonButton16.Name = "kryptonButton16";
            this.kryptonButton16.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton16.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton16.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton16.TabIndex = 14;
            this.kryptonButton16.Values.Text = "ⓔ";
            this.kryptonButton16.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton17
            // 
            this.kryptonButton17.Location = new System.Drawing.Point(96, 36);
            this.kryptonButton17.Name = "kryptonButton17";
            this.kryptonButton17.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton17.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton17.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton17.TabIndex = 13;
            this.kryptonButton17.Values.Text = "ⓓ";
            this.kryptonButton17.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton18
            // 
            this.kryptonButton18.Location = new System.Drawing.Point(66, 36);
            this.kryptonButton18.Name = "kryptonButton18";
            this.kryptonButton18.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton18.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton18.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton18.TabIndex = 12;
            this.kryptonButton18.Values.Text = "ⓒ";
            this.kryptonButton18.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton19
            // 
            this.kryptonButton19.Location = new System.Drawing.Point(36, 36);
            this.kryptonButton19.Name = "kryptonButton19";
            this.kryptonButton19.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton19.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton19.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton19.TabIndex = 11;
            this.kryptonButton19.Values.Text = "ⓑ";
            this.kryptonButton19.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton20
            // 
            this.kryptonButton20.Location = new System.Drawing.Point(6, 36);
            this.kryptonButton20.Name = "kryptonButton20";
            this.kryptonButton20.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton20.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton20.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton20.TabIndex = 10;
            this.kryptonButton20.Values.Text = "ⓐ";
            this.kryptonButton20.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton10
            // 
            this.kryptonButton10.Location = new System.Drawing.Point(276, 6);
            this.kryptonButton10.Name = "kryptonButton10";
            this.kryptonButton10.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton10.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton10.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton10.TabIndex = 9;
            this.kryptonButton10.Values.Text = "⑩";
            this.kryptonButton10.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton9
            // 
            this.kryptonButton9.Location = new System.Drawing.Point(246, 6);
            this.kryptonButton9.Name = "kryptonButton9";
            this.kryptonButton9.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton9.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton9.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton9.TabIndex = 8;
            this.kryptonButton9.Values.Text = "⑨";
            this.kryptonButton9.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton8
            // 
            this.kryptonButton8.Location = new System.Drawing.Point(216, 6);
            this.kryptonButton8.Name = "kryptonButton8";
            this.kryptonButton8.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton8.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton8.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton8.TabIndex = 7;
            this.kryptonButton8.Values.Text = "⑧";
            this.kryptonButton8.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton7
            // 
            this.kryptonButton7.Location = new System.Drawing.Point(186, 6);
            this.kryptonButton7.Name = "kryptonButton7";
            this.kryptonButton7.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton7.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton7.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton7.TabIndex = 6;
            this.kryptonButton7.Values.Text = "⑦";
            this.kryptonButton7.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton6
            // 
            this.kryptonButton6.Location = new System.Drawing.Point(156, 6);
            this.kryptonButton6.Name = "kryptonButton6";
            this.kryptonButton6.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton6.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton6.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton6.TabIndex = 5;
            this.kryptonButton6.Values.Text = "⑥";
            this.kryptonButton6.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton5
            // 
            this.kryptonButton5.Location = new System.Drawing.Point(126, 6);
            this.kryptonButton5.Name = "kryptonButton5";
            this.kryptonButton5.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton5.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton5.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton5.TabIndex = 4;
            this.kryptonButton5.Values.Text = "⑤";
            this.kryptonButton5.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton4
            // 
            this.kryptonButton4.Location = new System.Drawing.Point(96, 6);
            this.kryptonButton4.Name = "kryptonButton4";
            this.kryptonButton4.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton4.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton4.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton4.TabIndex = 3;
            this.kryptonButton4.Values.Text = "④";
            this.kryptonButton4.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton3
            // 
            this.kryptonButton3.Location = new System.Drawing.Point(66, 6);
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton3.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton3.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton3.TabIndex = 2;
            this.kryptonButton3.Values.Text = "③";
            this.kryptonButton3.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.Location = new System.Drawing.Point(36, 6);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton2.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton2.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton2.TabIndex = 1;
            this.kryptonButton2.Values.Text = "②";
            this.kryptonButton2.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Location = new System.Drawing.Point(6, 6);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton1.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton1.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton1.TabIndex = 0;
            this.kryptonButton1.Values.Text = "①";
            this.kryptonButton1.Click += new System.EventHandler(this.charButton_Click);
            // 
            // tpTextCharSet2
            // 
            this.tpTextCharSet2.Controls.Add(this.kryptonButton51);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton52);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton53);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton54);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton55);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton56);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton57);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton58);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton59);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton60);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton41);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton42);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton43);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton44);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton45);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton46);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton47);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton48);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton49);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton50);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton40);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton39);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton38);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton37);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton36);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton35);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton34);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton33);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton32);
            this.tpTextCharSet2.Controls.Add(this.kryptonButton31);
            this.tpTextCharSet2.Location = new System.Drawing.Point(4, 22);
            this.tpTextCharSet2.Name = "tpTextCharSet2";
            this.tpTextCharSet2.Padding = new System.Windows.Forms.Padding(3);
            this.tpTextCharSet2.Size = new System.Drawing.Size(306, 95);
            this.tpTextCharSet2.TabIndex = 2;
            this.tpTextCharSet2.Text = "수학,단위,도형";
            this.tpTextCharSet2.UseVisualStyleBackColor = true;
            // 
            // kryptonButton51
            // 
            this.kryptonButton51.Location = new System.Drawing.Point(276, 65);
            this.kryptonButton51.Name = "kryptonButton51";
            this.kryptonButton51.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton51.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton51.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton51.TabIndex = 30;
            this.kryptonButton51.Values.Text = "◆";
            this.kryptonButton51.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton52
            // 
            this.kryptonButton52.Location = new System.Drawing.Point(246, 65);
            this.kryptonButton52.Name = "kryptonButton52";
            this.kryptonButton52.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton52.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton52.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton52.TabIndex = 29;
            this.kryptonButton52.Values.Text = "◇";
            this.kryptonButton52.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton53
            // 
            this.kryptonButton53.Location = new System.Drawing.Point(216, 65);
            this.kryptonButton53.Name = "kryptonButton53";
            this.kryptonButton53.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton53.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton53.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton53.TabIndex = 28;
            this.kryptonButton53.Values.Text = "◈";
            this.kryptonButton53.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton54
            // 
            this.kryptonButton54.Location = new System.Drawing.Point(186, 65);
            this.kryptonButton54.Name = "kryptonButton54";
            this.kryptonButton54.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton54.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton54.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton54.TabIndex = 27;
            this.kryptonButton54.Values.Text = "★";
            this.kryptonButton54.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton55
            // 
            this.kryptonButton55.Location = new System.Drawing.Point(156, 65);
            this.kryptonButton55.Name = "kryptonButton55";
            this.kryptonButton55.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton55.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton55.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton55.TabIndex = 26;
            this.kryptonButton55.Values.Text = "☎";
            this.kryptonButton55.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton56
            // 
            this.kryptonButton56.Location = new System.Drawing.Point(126, 65);
            this.kryptonButton56.Name = "kryptonButton56";
            this.kryptonButton56.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton56.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton56.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton56.TabIndex = 25;
            this.kryptonButton56.Values.Text = "※";
            this.kryptonButton56.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton57
            // 
            this.kryptonButton57.Location = new System.Drawing.Point(96, 65);
            this.kryptonButton57.Name = "kryptonButton57";
            this.kryptonButton57.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton57.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton57.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton57.TabIndex = 24;
            this.kryptonButton57.Values.Text = "↕";
            this.kryptonButton57.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton58
            // 
            this.kryptonButton58.Location = new System.Drawing.Point(66, 65);
            this.kryptonButton58.Name = "kryptonButton58";
            this.kryptonButton58.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton58.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton58.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton58.TabIndex = 23;
            this.kryptonButton58.Values.Text = "↔";
            this.kryptonButton58.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton59
            // 
            this.kryptonButton59.Location = new System.Drawing.Point(36, 65);
            this.kryptonButton59.Name = "kryptonButton59";
            this.kryptonButton59.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton59.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton59.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton59.TabIndex = 22;
            this.kryptonButton59.Values.Text = "↓";
            this.kryptonButton59.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton60
            // 
            this.kryptonButton60.Location = new System.Drawing.Point(6, 65);
            this.kryptonButton60.Name = "kryptonButton60";
            this.kryptonButton60.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton60.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton60.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton60.TabIndex = 21;
            this.kryptonButton60.Values.Text = "↑";
            this.kryptonButton60.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton41
            // 
            this.kryptonButton41.Location = new System.Drawing.Point(276, 36);
            this.kryptonButton41.Name = "kryptonButton41";
            this.kryptonButton41.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton41.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton41.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton41.TabIndex = 20;
            this.kryptonButton41.Values.Text = "※";
            this.kryptonButton41.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton42
            // 
            this.kryptonButton42.Location = new System.Drawing.Point(246, 36);
            this.kryptonButton42.Name = "kryptonButton42";
            this.kryptonButton42.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton42.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton42.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton42.TabIndex = 19;
            this.kryptonButton42.Values.Text = "↕";
            this.kryptonButton42.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton43
            // 
            this.kryptonButton43.Location = new System.Drawing.Point(216, 36);
            this.kryptonButton43.Name = "kryptonButton43";
            this.kryptonButton43.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton43.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton43.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton43.TabIndex = 18;
            this.kryptonButton43.Values.Text = "↔";
            this.kryptonButton43.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton44
            // 
            this.kryptonButton44.Location = new System.Drawing.Point(186, 36);
            this.kryptonButton44.Name = "kryptonButton44";
            this.kryptonButton44.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton44.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton44.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton44.TabIndex = 17;
            this.kryptonButton44.Values.Text = "↓";
            this.kryptonButton44.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton45
            // 
            this.kryptonButton45.Location = new System.Drawing.Point(156, 36);
            this.kryptonButton45.Name = "kryptonButton45";
            this.kryptonButton45.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton45.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton45.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton45.TabIndex = 16;
            this.kryptonButton45.Values.Text = "↑";
            this.kryptonButton45.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton46
            // 
            this.kryptonButton46.Location = new System.Drawing.Point(126, 36);
            this.kryptonButton46.Name = "kryptonButton46";
            this.kryptonButton46.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton46.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton46.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton46.TabIndex = 15;
            this.kryptonButton46.Values.Text = "→";
            this.kryptonButton46.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton47
            // 
            this.kryptonButton47.Location = new System.Drawing.Point(96, 36);
            this.kryptonButton47.Name = "kryptonButton47";
            this.kryptonButton47.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton47.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton47.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton47.TabIndex = 14;
            this.kryptonButton47.Values.Text = "←";
            this.kryptonButton47.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton48
            // 
            this.kryptonButton48.Location = new System.Drawing.Point(66, 36);
            this.kryptonButton48.Name = "kryptonButton48";
            this.kryptonButton48.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton48.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton48.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton48.TabIndex = 13;
            this.kryptonButton48.Values.Text = "○";
            this.kryptonButton48.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton49
            // 
            this.kryptonButton49.Location = new System.Drawing.Point(36, 36);
            this.kryptonButton49.Name = "kryptonButton49";
            this.kryptonButton49.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton49.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton49.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton49.TabIndex = 12;
            this.kryptonButton49.Values.Text = "△";
            this.kryptonButton49.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton50
            // 
            this.kryptonButton50.Location = new System.Drawing.Point(6, 36);
            this.kryptonButton50.Name = "kryptonButton50";
            this.kryptonButton50.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton50.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton50.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton50.TabIndex = 11;
            this.kryptonButton50.Values.Text = "□";
            this.kryptonButton50.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton40
            // 
            this.kryptonButton40.Location = new System.Drawing.Point(276, 6);
            this.kryptonButton40.Name = "kryptonButton40";
            this.kryptonButton40.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton40.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton40.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton40.TabIndex = 10;
            this.kryptonButton40.Values.Text = "Ω";
            this.kryptonButton40.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton39
            // 
            this.kryptonButton39.Location = new System.Drawing.Point(246, 6);
            this.kryptonButton39.Name = "kryptonButton39";
            this.kryptonButton39.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton39.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton39.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton39.TabIndex = 9;
            this.kryptonButton39.Values.Text = "˚";
            this.kryptonButton39.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton38
            // 
            this.kryptonButton38.Location = new System.Drawing.Point(216, 6);
            this.kryptonButton38.Name = "kryptonButton38";
            this.kryptonButton38.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton38.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton38.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton38.TabIndex = 8;
            this.kryptonButton38.Values.Text = "℉";
            this.kryptonButton38.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton37
            // 
            this.kryptonButton37.Location = new System.Drawing.Point(186, 6);
            this.kryptonButton37.Name = "kryptonButton37";
            this.kryptonButton37.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton37.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton37.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton37.TabIndex = 7;
            this.kryptonButton37.Values.Text = "℃";
            this.kryptonButton37.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton36
            // 
            this.kryptonButton36.Location = new System.Drawing.Point(156, 6);
            this.kryptonButton36.Name = "kryptonButton36";
            this.kryptonButton36.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton36.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton36.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton36.TabIndex = 6;
            this.kryptonButton36.Values.Text = "÷";
            this.kryptonButton36.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton35
            // 
            this.kryptonButton35.Location = new System.Drawing.Point(126, 6);
            this.kryptonButton35.Name = "kryptonButton35";
            this.kryptonButton35.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton35.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton35.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton35.TabIndex = 5;
            this.kryptonButton35.Values.Text = "×";
            this.kryptonButton35.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton34
            // 
            this.kryptonButton34.Location = new System.Drawing.Point(96, 6);
            this.kryptonButton34.Name = "kryptonButton34";
            this.kryptonButton34.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton34.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton34.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton34.TabIndex = 4;
            this.kryptonButton34.Values.Text = "±";
            this.kryptonButton34.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton33
            // 
            this.kryptonButton33.Location = new System.Drawing.Point(66, 6);
            this.kryptonButton33.Name = "kryptonButton33";
            this.kryptonButton33.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton33.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton33.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton33.TabIndex = 3;
            this.kryptonButton33.Values.Text = "≥";
            this.kryptonButton33.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton32
            // 
            this.kryptonButton32.Location = new System.Drawing.Point(36, 6);
            this.kryptonButton32.Name = "kryptonButton32";
            this.kryptonButton32.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton32.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton32.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton32.TabIndex = 2;
            this.kryptonButton32.Values.Text = "≤";
            this.kryptonButton32.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton31
            // 
            this.kryptonButton31.Location = new System.Drawing.Point(6, 6);
            this.kryptonButton31.Name = "kryptonButton31";
            this.kryptonButton31.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton31.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton31.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton31.TabIndex = 1;
            this.kryptonButton31.Values.Text = "∠";
            this.kryptonButton31.Click += new System.EventHandler(this.charButton_Click);
            // 
            // tpTextCharSet3
            // 
            this.tpTextCharSet3.Controls.Add(this.kryptonButton61);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton62);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton63);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton64);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton65);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton66);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton67);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton68);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton69);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton70);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton71);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton72);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton73);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton74);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton75);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton76);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton77);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton78);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton79);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton80);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton81);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton82);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton83);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton84);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton85);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton86);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton87);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton88);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton89);
            this.tpTextCharSet3.Controls.Add(this.kryptonButton90);
            this.tpTextCharSet3.Location = new System.Drawing.Point(4, 22);
            this.tpTextCharSet3.Name = "tpTextCharSet3";
            this.tpTextCharSet3.Padding = new System.Windows.Forms.Padding(3);
            this.tpTextCharSet3.Size = new System.Drawing.Size(306, 95);
            this.tpTextCharSet3.TabIndex = 3;
            this.tpTextCharSet3.Text = "음악,그리스문자";
            this.tpTextCharSet3.UseVisualStyleBackColor = true;
            // 
            // kryptonButton61
            // 
            this.kryptonButton61.Location = new System.Drawing.Point(276, 65);
            this.kryptonButton61.Name = "kryptonButton61";
            this.kryptonButton61.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton61.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton61.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton61.TabIndex = 60;
            this.kryptonButton61.Values.Text = "ω";
            this.kryptonButton61.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton62
            // 
            this.kryptonButton62.Location = new System.Drawing.Point(246, 65);
            this.kryptonButton62.Name = "kryptonButton62";
            this.kryptonButton62.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton62.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton62.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton62.TabIndex = 59;
            this.kryptonButton62.Values.Text = "σ";
            this.kryptonButton62.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton63
            // 
            this.kryptonButton63.Location = new System.Drawing.Point(216, 65);
            this.kryptonButton63.Name = "kryptonButton63";
            this.kryptonButton63.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton63.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton63.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton63.TabIndex = 58;
            this.kryptonButton63.Values.Text = "π";
            this.kryptonButton63.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton64
            // 
            this.kryptonButton64.Location = new System.Drawing.Point(186, 65);
            this.kryptonButton64.Name = "kryptonButton64";
            this.kryptonButton64.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton64.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton64.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton64.TabIndex = 57;
            this.kryptonButton64.Values.Text = "ν";
            this.kryptonButton64.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton65
            // 
            this.kryptonButton65.Location = new System.Drawing.Point(156, 65);
            this.kryptonButton65.Name = "kryptonButton65";
            this.kryptonButton65.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton65.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton65.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton65.TabIndex = 56;
            this.kryptonButton65.Values.Text = "μ";
            this.kryptonButton65.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton66
            // 
            this.kryptonButton66.Location = new System.Drawing.Point(126, 65);
            this.kryptonButton66.Name = "kryptonButton66";
            this.kryptonButton66.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton66.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton66.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton66.TabIndex = 55;
            this.kryptonButton66.Values.Text = "θ";
            this.kryptonButton66.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton67
            // 
            this.kryptonButton67.Location = new System.Drawing.Point(96, 65);
            this.kryptonButton67.Name = "kryptonButton67";
            this.kryptonButton67.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton67.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton67.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton67.TabIndex = 54;
            this.kryptonButton67.Values.Text = "ε";
            this.kryptonButton67.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton68
            // 
            this.kryptonButton68.Location = new System.Drawing.Point(66, 65);
            this.kryptonButton68.Name = "kryptonButton68";
            this.kryptonButton68.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton68.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton68.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton68.TabIndex = 53;
            this.kryptonButton68.Values.Text = "δ";
            this.kryptonButton68.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton69
            // 
            this.kryptonButton69.Location = new System.Drawing.Point(36, 65);
            this.kryptonButton69.Name = "kryptonButton69";
            this.kryptonButton69.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton69.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton69.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton69.TabIndex = 52;
            this.kryptonButton69.Values.Text = "γ";
            this.kryptonButton69.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton70
            // 
            this.kryptonButton70.Location = new System.Drawing.Point(6, 65);
            this.kryptonButton70.Name = "kryptonButton70";
            this.kryptonButton70.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton70.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton70.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton70.TabIndex = 51;
            this.kryptonButton70.Values.Text = "ω";
            this.kryptonButton70.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton71
            // 
            this.kryptonButton71.Location = new System.Drawing.Point(276, 36);
            this.kryptonButton71.Name = "kryptonButton71";
            this.kryptonButton71.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton71.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton71.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton71.TabIndex = 50;
            this.kryptonButton71.Values.Text = "σ";
            this.kryptonButton71.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton72
            // 
            this.kryptonButton72.Location = new System.Drawing.Point(246, 36);
            this.kryptonButton72.Name = "kryptonButton72";
            this.kryptonButton72.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton72.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton72.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton72.TabIndex = 49;
            this.kryptonButton72.Values.Text = "π";
            this.kryptonButton72.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton73
            // 
            this.kryptonButton73.Location = new System.Drawing.Point(216, 36);
            this.kryptonButton73.Name = "kryptonButton73";
            this.kryptonButton73.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton73.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton73.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton73.TabIndex = 48;
            this.kryptonButton73.Values.Text = "ν";
            this.kryptonButton73.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton74
            // 
            this.kryptonButton74.Location = new System.Drawing.Point(186, 36);
            this.kryptonButton74.Name = "kryptonButton74";
            this.kryptonButton74.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton74.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton74.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton74.TabIndex = 47;
            this.kryptonButton74.Values.Text = "μ";
            this.kryptonButton74.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton75
            // 
            this.kryptonButton75.Location = new System.Drawing.Point(156, 36);
            this.kryptonButton75.Name = "kryptonButton75";
            this.kryptonButton75.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton75.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton75.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton75.TabIndex = 46;
            this.kryptonButton75.Values.Text = "θ";
            this.kryptonButton75.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton76
            // 
            this.kryptonButton76.Location = new System.Drawing.Point(126, 36);
            this.kryptonButton76.Name = "kryptonButton76";
            this.kryptonButton76.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton76.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton76.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton76.TabIndex = 45;
            this.kryptonButton76.Values.Text = "ε";
            this.kryptonButton76.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton77
            // 
            this.kryptonButton77.Location = new System.Drawing.Point(96, 36);
            this.kryptonButton77.Name = "kryptonButton77";
            this.kryptonButton77.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton77.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton77.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton77.TabIndex = 44;
            this.kryptonButton77.Values.Text = "δ";
            this.kryptonButton77.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton78
            // 
            this.kryptonButton78.Location = new System.Drawing.Point(66, 36);
            this.kryptonButton78.Name = "kryptonButton78";
            this.kryptonButton78.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton78.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton78.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton78.TabIndex = 43;
            this.kryptonButton78.Values.Text = "γ";
            this.kryptonButton78.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton79
            // 
            this.kryptonButton79.Location = new System.Drawing.Point(36, 36);
            this.kryptonButton79.Name = "kryptonButton79";
            this.kryptonButton79.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton79.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton79.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton79.TabIndex = 42;
            this.kryptonButton79.Values.Text = "β";
            this.kryptonButton79.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton80
            // 
            this.kryptonButton80.Location = new System.Drawing.Point(6, 36);
            this.kryptonButton80.Name = "kryptonButton80";
            this.kryptonButton80.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton80.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton80.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton80.TabIndex = 41;
            this.kryptonButton80.Values.Text = "α";
            this.kryptonButton80.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton81
            // 
            this.kryptonButton81.Location = new System.Drawing.Point(276, 6);
            this.kryptonButton81.Name = "kryptonButton81";
            this.kryptonButton81.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton81.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton81.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton81.TabIndex = 40;
            this.kryptonButton81.Values.Text = "";
            this.kryptonButton81.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton82
            // 
            this.kryptonButton82.Location = new System.Drawing.Point(246, 6);
            this.kryptonButton82.Name = "kryptonButton82";
            this.kryptonButton82.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton82.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton82.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton82.TabIndex = 39;
            this.kryptonButton82.Values.Text = "";
            this.kryptonButton82.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton83
            // 
            this.kryptonButton83.Location = new System.Drawing.Point(216, 6);
            this.kryptonButton83.Name = "kryptonButton83";
            this.kryptonButton83.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton83.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton83.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton83.TabIndex = 38;
            this.kryptonButton83.Values.Text = "";
            this.kryptonButton83.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton84
            // 
            this.kryptonButton84.Location = new System.Drawing.Point(186, 6);
            this.kryptonButton84.Name = "kryptonButton84";
            this.kryptonButton84.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton84.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton84.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton84.TabIndex = 37;
            this.kryptonButton84.Values.Text = "";
            this.kryptonButton84.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton85
            // 
            this.kryptonButton85.Location = new System.Drawing.Point(156, 6);
            this.kryptonButton85.Name = "kryptonButton85";
            this.kryptonButton85.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton85.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton85.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton85.TabIndex = 36;
            this.kryptonButton85.Values.Text = "#";
            this.kryptonButton85.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton86
            // 
            this.kryptonButton86.Location = new System.Drawing.Point(126, 6);
            this.kryptonButton86.Name = "kryptonButton86";
            this.kryptonButton86.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton86.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton86.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton86.TabIndex = 35;
            this.kryptonButton86.Values.Text = "♪";
            this.kryptonButton86.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton87
            // 
            this.kryptonButton87.Location = new System.Drawing.Point(96, 6);
            this.kryptonButton87.Name = "kryptonButton87";
            this.kryptonButton87.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton87.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton87.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton87.TabIndex = 34;
            this.kryptonButton87.Values.Text = "♭";
            this.kryptonButton87.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton88
            // 
            this.kryptonButton88.Location = new System.Drawing.Point(66, 6);
            this.kryptonButton88.Name = "kryptonButton88";
            this.kryptonButton88.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton88.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton88.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton88.TabIndex = 33;
            this.kryptonButton88.Values.Text = "♬";
            this.kryptonButton88.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton89
            // 
            this.kryptonButton89.Location = new System.Drawing.Point(36, 6);
            this.kryptonButton89.Name = "kryptonButton89";
            this.kryptonButton89.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton89.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton89.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton89.TabIndex = 32;
            this.kryptonButton89.Values.Text = "♪";
            this.kryptonButton89.Click += new System.EventHandler(this.charButton_Click);
            // 
            // kryptonButton90
            // 
            this.kryptonButton90.Location = new System.Drawing.Point(6, 6);
            this.kryptonButton90.Name = "kryptonButton90";
            this.kryptonButton90.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton90.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-2, -1, -1, -2);
            this.kryptonButton90.StateCommon.Content.ShortText.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.kryptonButton90.TabIndex = 31;
            this.kryptonButton90.Values.Text = "♩";
            this.kryptonButton90.Click += new System.EventHandler(this.charButton_Click);
            // 
            // tbContent
            // 
            this.tbContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbContent.Location = new System.Drawing.Point(0, 0);
            this.tbContent.Multiline = true;
            this.tbContent.Name = "tbContent";
            this.tbContent.Size = new System.Drawing.Size(314, 95);
            this.tbContent.TabIndex = 136;
            // 
            // TextEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.btnOK,
            this.btnCancel});
            this.ClientSize = new System.Drawing.Size(314, 216);
            this.ControlBox = false;
            this.Controls.Add(this.tbContent);
            this.Controls.Add(this.tcTextProperty);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(320, 0);
            this.Name = "TextEditor";
            this.Opacity = 0.8D;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.Text = "글상자 편집기";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TextEditor_FormClosing);
            this.LocationChanged += new System.EventHandler(this.TextEditor_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextEditor_KeyDown);
            this.tcTextProperty.ResumeLayout(false);
            this.tpTextFontPage.ResumeLayout(false);
            this.tpTextFontPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFontFamily)).EndInit();
            this.tpTextCharSet1.ResumeLayout(false);
            this.tpTextCharSet2.ResumeLayout(false);
            this.tpTextCharSet3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
