using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Standard;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Table;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Table
{
    internal partial class TableItemPropertiesUI
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableItemPropertiesUI));
            this.navBarControl = new ExtendedNavBarControl();
            this.titleGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.titleControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.standardTitleControl1 = new StandardTitleControl();
            this.borderLineControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.borderLineTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.borderLineOuterLabel = new System.Windows.Forms.Label();
            this.borderLineInnerLabel = new System.Windows.Forms.Label();
            this.borderLineStyleInnerColorPicker = new ExtendedColorPicker();
            this.borderLineStyleOuterColorPicker = new ExtendedColorPicker();
            this.borderLineOuterThicknessEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.borderLineInnerThicknessEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cellPropertiesControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.cellPropertiesTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.cellPropertiesColumnWidthLabel = new System.Windows.Forms.Label();
            this.cellPropertiesColumnWidthEdit = new LengthTextBox();
            this.cellPropertiesCellBGColorLabel = new System.Windows.Forms.Label();
            this.cellPropertiesCellBackgroundColorEdit = new ExtendedColorPicker();
            this.cellPropertiesPaddingVerticalLabel = new System.Windows.Forms.Label();
            this.cellPropertiesPaddingVerticalEdit = new LengthTextBox();
            this.cellPropertiesPaddingHorizontalLabel = new System.Windows.Forms.Label();
            this.cellPropertiesPaddingHorizontalEdit = new LengthTextBox();
            this.cellPropertiesCheckBoxUseDocumentFont = new System.Windows.Forms.CheckBox();
            this.cellPropertiesTextFontLabel = new System.Windows.Forms.Label();
            this.cellPropertiesTextFontEdit = new FontButtonEdit();
            this.cellPropertiesTextColorLabel = new System.Windows.Forms.Label();
            this.cellPropertiesTextColorEdit = new ExtendedColorPicker();
            this.cellPropertiesHorizontalAlignmentLabel = new System.Windows.Forms.Label();
            this.cellPropertiesHorizontalAlignmentPanel = new System.Windows.Forms.ToolStrip();
            this.cellPropertiesHorizontalAlignmentLeftButton = new System.Windows.Forms.ToolStripButton();
            this.cellPropertiesHorizontalAlignmentCenterButton = new System.Windows.Forms.ToolStripButton();
            this.cellPropertiesHorizontalAlignmentRightButton = new System.Windows.Forms.ToolStripButton();
            this.cellPropertiesHorizontalAlignmentJustifyButton = new System.Windows.Forms.ToolStripButton();
            this.borderLineGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.cellPropertiesGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.bindingDataForm = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.titleControlContainer.SuspendLayout();
            this.borderLineControlContainer.SuspendLayout();
            this.borderLineTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.borderLineStyleInnerColorPicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderLineStyleOuterColorPicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderLineOuterThicknessEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderLineInnerThicknessEdit.Properties)).BeginInit();
            this.cellPropertiesControlContainer.SuspendLayout();
            this.cellPropertiesTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cellPropertiesColumnWidthEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cellPropertiesCellBackgroundColorEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cellPropertiesPaddingVerticalEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cellPropertiesPaddingHorizontalEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cellPropertiesTextFontEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cellPropertiesTextColorEdit.Properties)).BeginInit();
            this.cellPropertiesHorizontalAlignmentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingDataForm)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.titleGroup;
            this.navBarControl.Controls.Add(this.borderLineControlContainer);
            this.navBarControl.Controls.Add(this.titleControlContainer);
            this.navBarControl.Controls.Add(this.cellPropertiesControlContainer);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.titleGroup,
            this.borderLineGroup,
            this.cellPropertiesGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Margin = new System.Windows.Forms.Padding(4);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 267;
            this.navBarControl.Size = new System.Drawing.Size(267, 561);
            this.navBarControl.TabIndex = 0;
            // 
            // titleGroup
            // 
            this.titleGroup.Caption = "Title";
            this.titleGroup.ControlContainer = this.titleControlContainer;
            this.titleGroup.Expanded = true;
            this.titleGroup.GroupClientHeight = 180;
            this.titleGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.titleGroup.Name = "titleGroup";
            // 
            // titleControlContainer
            // 
            this.titleControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.titleControlContainer.Appearance.Options.UseBackColor = true;
            this.titleControlContainer.Controls.Add(this.standardTitleControl1);
            this.titleControlContainer.Name = "titleControlContainer";
            this.titleControlContainer.Size = new System.Drawing.Size(245, 179);
            this.titleControlContainer.TabIndex = 5;
            // 
            // standardTitleControl1
            // 
            this.standardTitleControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.standardTitleControl1.Document = null;
            this.standardTitleControl1.Location = new System.Drawing.Point(0, 0);
            this.standardTitleControl1.Name = "standardTitleControl1";
            this.standardTitleControl1.NotifyObject = null;
            this.standardTitleControl1.Size = new System.Drawing.Size(245, 179);
            this.standardTitleControl1.TabIndex = 2;
            this.standardTitleControl1.TitleObject = null;
            this.standardTitleControl1.UnitsConversionsProvider = null;
            // 
            // borderLineControlContainer
            // 
            this.borderLineControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.borderLineControlContainer.Appearance.Options.UseBackColor = true;
            this.borderLineControlContainer.Controls.Add(this.borderLineTableLayout);
            this.borderLineControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.borderLineControlContainer.Name = "borderLineControlContainer";
            this.borderLineControlContainer.Size = new System.Drawing.Size(245, 69);
            this.borderLineControlContainer.TabIndex = 1;
            // 
            // borderLineTableLayout
            // 
            this.borderLineTableLayout.AutoSize = true;
            this.borderLineTableLayout.ColumnCount = 3;
            this.borderLineTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.borderLineTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.borderLineTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.borderLineTableLayout.Controls.Add(this.borderLineOuterLabel, 0, 0);
            this.borderLineTableLayout.Controls.Add(this.borderLineInnerLabel, 0, 1);
            this.borderLineTableLayout.Controls.Add(this.borderLineStyleInnerColorPicker, 2, 1);
            this.borderLineTableLayout.Controls.Add(this.borderLineStyleOuterColorPicker, 2, 0);
            this.borderLineTableLayout.Controls.Add(this.borderLineOuterThicknessEdit, 1, 0);
            this.borderLineTableLayout.Controls.Add(this.borderLineInnerThicknessEdit, 1, 1);
            this.borderLineTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderLineTableLayout.Location = new System.Drawing.Point(0, 0);
            this.borderLineTableLayout.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.borderLineTableLayout.Name = "borderLineTableLayout";
            this.borderLineTableLayout.Padding = new System.Windows.Forms.Padding(4);
            this.borderLineTableLayout.RowCount = 3;
            this.borderLineTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.borderLineTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.borderLineTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.borderLineTableLayout.Size = new System.Drawing.Size(245, 69);
            this.borderLineTableLayout.TabIndex = 1;
            // 
            // borderLineOuterLabel
            // 
            this.borderLineOuterLabel.AutoSize = true;
            this.borderLineOuterLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderLineOuterLabel.Location = new System.Drawing.Point(8, 10);
            this.borderLineOuterLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.borderLineOuterLabel.Name = "borderLineOuterLabel";
            this.borderLineOuterLabel.Size = new System.Drawing.Size(57, 16);
            this.borderLineOuterLabel.TabIndex = 0;
            this.borderLineOuterLabel.Text = "Outer Line";
            this.borderLineOuterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // borderLineInnerLabel
            // 
            this.borderLineInnerLabel.AutoSize = true;
            this.borderLineInnerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderLineInnerLabel.Location = new System.Drawing.Point(8, 36);
            this.borderLineInnerLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.borderLineInnerLabel.Name = "borderLineInnerLabel";
            this.borderLineInnerLabel.Size = new System.Drawing.Size(57, 16);
            this.borderLineInnerLabel.TabIndex = 4;
            this.borderLineInnerLabel.Text = "Inner Line";
            this.borderLineInnerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // borderLineStyleInnerColorPicker
            // 
            this.borderLineStyleInnerColorPicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderLineStyleInnerColorPicker.EditValue = System.Drawing.Color.Empty;
            this.borderLineStyleInnerColorPicker.Location = new System.Drawing.Point(190, 33);
            this.borderLineStyleInnerColorPicker.Name = "borderLineStyleInnerColorPicker";
            this.borderLineStyleInnerColorPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.borderLineStyleInnerColorPicker.Size = new System.Drawing.Size(48, 20);
            this.borderLineStyleInnerColorPicker.TabIndex = 13;
            this.borderLineStyleInnerColorPicker.ToolTip = "Inner Line Color";
            // 
            // borderLineStyleOuterColorPicker
            // 
            this.borderLineStyleOuterColorPicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderLineStyleOuterColorPicker.EditValue = System.Drawing.Color.Empty;
            this.borderLineStyleOuterColorPicker.Location = new System.Drawing.Point(190, 7);
            this.borderLineStyleOuterColorPicker.Name = "borderLineStyleOuterColorPicker";
            this.borderLineStyleOuterColorPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.borderLineStyleOuterColorPicker.Size = new System.Drawing.Size(48, 20);
            this.borderLineStyleOuterColorPicker.TabIndex = 11;
            this.borderLineStyleOuterColorPicker.ToolTip = "Outer Line Color";
            // 
            // borderLineOuterThicknessEdit
            // 
            this.borderLineOuterThicknessEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderLineOuterThicknessEdit.Location = new System.Drawing.Point(72, 7);
            this.borderLineOuterThicknessEdit.Name = "borderLineOuterThicknessEdit";
            this.borderLineOuterThicknessEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.borderLineOuterThicknessEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.borderLineOuterThicknessEdit.Size = new System.Drawing.Size(112, 20);
            this.borderLineOuterThicknessEdit.TabIndex = 10;
            this.borderLineOuterThicknessEdit.ToolTip = "Outer Line Thickness";
            // 
            // borderLineInnerThicknessEdit
            // 
            this.borderLineInnerThicknessEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderLineInnerThicknessEdit.Location = new System.Drawing.Point(72, 33);
            this.borderLineInnerThicknessEdit.Name = "borderLineInnerThicknessEdit";
            this.borderLineInnerThicknessEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.borderLineInnerThicknessEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.borderLineInnerThicknessEdit.Size = new System.Drawing.Size(112, 20);
            this.borderLineInnerThicknessEdit.TabIndex = 12;
            this.borderLineInnerThicknessEdit.ToolTip = "Inner Line Thickness";
            // 
            // cellPropertiesControlContainer
            // 
            this.cellPropertiesControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.cellPropertiesControlContainer.Appearance.Options.UseBackColor = true;
            this.cellPropertiesControlContainer.Controls.Add(this.cellPropertiesTableLayout);
            this.cellPropertiesControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.cellPropertiesControlContainer.Name = "cellPropertiesControlContainer";
            this.cellPropertiesControlContainer.Size = new System.Drawing.Size(245, 224);
            this.cellPropertiesControlContainer.TabIndex = 1;
            // 
            // cellPropertiesTableLayout
            // 
            this.cellPropertiesTableLayout.AutoSize = true;
            this.cellPropertiesTableLayout.ColumnCount = 2;
            this.cellPropertiesTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.cellPropertiesTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.cellPropertiesTableLayout.Controls.Add(this.cellPropertiesColumnWidthLabel);
            this.cellPropertiesTableLayout.Controls.Add(this.cellPropertiesColumnWidthEdit);
            this.cellPropertiesTableLayout.Controls.Add(this.cellPropertiesCellBGColorLabel);
            this.cellPropertiesTableLayout.Controls.Add(this.cellPropertiesCellBackgroundColorEdit);
            this.cellPropertiesTableLayout.Controls.Add(this.cellPropertiesPaddingVerticalLabel);
            this.cellPropertiesTableLayout.Controls.Add(this.cellPropertiesPaddingVerticalEdit);
            this.cellPropertiesTableLayout.Controls.Add(this.cellPropertiesPaddingHorizontalLabel);
            this.cellPropertiesTableLayout.Controls.Add(this.cellPropertiesPaddingHorizontalEdit);
            this.cellPropertiesTableLayout.Controls.Add(this.cellPropertiesCheckBoxUseDocumentFont);
            this.cellPropertiesTableLayout.Controls.Add(this.cellPropertiesTextFontLabel);
            this.cellPropertiesTableLayout.Controls.Add(this.cellPropertiesTextFontEdit);
            this.cellPropertiesTableLayout.Controls.Add(this.cellPropertiesTextColorLabel);
            this.cellPropertiesTableLayout.Controls.Add(this.cellPropertiesTextColorEdit);
            this.cellPropertiesTableLayout.Controls.Add(this.cellPropertiesHorizontalAlignmentLabel);
            this.cellPropertiesTableLayout.Controls.Add(this.cellPropertiesHorizontalAlignmentPanel);
            this.cellPropertiesTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellPropertiesTableLayout.Location = new System.Drawing.Point(0, 0);
            this.cellPropertiesTableLayout.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cellPropertiesTableLayout.Name = "cellPropertiesTableLayout";
            this.cellPropertiesTableLayout.Padding = new System.Windows.Forms.Padding(4);
            this.cellPropertiesTableLayout.RowCount = 9;
            this.cellPropertiesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cellPropertiesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cellPropertiesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cellPropertiesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cellPropertiesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cellPropertiesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cellPropertiesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cellPropertiesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cellPropertiesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cellPropertiesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.cellPropertiesTableLayout.Size = new System.Drawing.Size(245, 224);
            this.cellPropertiesTableLayout.TabIndex = 1;
            // 
            // cellPropertiesColumnWidthLabel
            // 
            this.cellPropertiesColumnWidthLabel.AutoSize = true;
            this.cellPropertiesColumnWidthLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellPropertiesColumnWidthLabel.Location = new System.Drawing.Point(8, 10);
            this.cellPropertiesColumnWidthLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.cellPropertiesColumnWidthLabel.Name = "cellPropertiesColumnWidthLabel";
            this.cellPropertiesColumnWidthLabel.Size = new System.Drawing.Size(116, 16);
            this.cellPropertiesColumnWidthLabel.TabIndex = 0;
            this.cellPropertiesColumnWidthLabel.Text = "Column Width";
            this.cellPropertiesColumnWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cellPropertiesColumnWidthEdit
            // 
            this.cellPropertiesColumnWidthEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellPropertiesColumnWidthEdit.EnterMoveNextControl = true;
            this.cellPropertiesColumnWidthEdit.Location = new System.Drawing.Point(131, 7);
            this.cellPropertiesColumnWidthEdit.MaxValue = null;
            this.cellPropertiesColumnWidthEdit.MinValue = null;
            this.cellPropertiesColumnWidthEdit.Name = "cellPropertiesColumnWidthEdit";
            this.cellPropertiesColumnWidthEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cellPropertiesColumnWidthEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cellPropertiesColumnWidthEdit.PropertyName = null;
            this.cellPropertiesColumnWidthEdit.Size = new System.Drawing.Size(107, 20);
            this.cellPropertiesColumnWidthEdit.TabIndex = 20;
            // 
            // cellPropertiesCellBGColorLabel
            // 
            this.cellPropertiesCellBGColorLabel.AutoSize = true;
            this.cellPropertiesCellBGColorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellPropertiesCellBGColorLabel.Location = new System.Drawing.Point(8, 36);
            this.cellPropertiesCellBGColorLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.cellPropertiesCellBGColorLabel.Name = "cellPropertiesCellBGColorLabel";
            this.cellPropertiesCellBGColorLabel.Size = new System.Drawing.Size(116, 16);
            this.cellPropertiesCellBGColorLabel.TabIndex = 4;
            this.cellPropertiesCellBGColorLabel.Text = "Cell Background Color";
            this.cellPropertiesCellBGColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cellPropertiesCellBackgroundColorEdit
            // 
            this.cellPropertiesCellBackgroundColorEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellPropertiesCellBackgroundColorEdit.EditValue = System.Drawing.Color.Empty;
            this.cellPropertiesCellBackgroundColorEdit.Location = new System.Drawing.Point(131, 33);
            this.cellPropertiesCellBackgroundColorEdit.Name = "cellPropertiesCellBackgroundColorEdit";
            this.cellPropertiesCellBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cellPropertiesCellBackgroundColorEdit.Size = new System.Drawing.Size(107, 20);
            this.cellPropertiesCellBackgroundColorEdit.TabIndex = 21;
            // 
            // cellPropertiesPaddingVerticalLabel
            // 
            this.cellPropertiesPaddingVerticalLabel.AutoSize = true;
            this.cellPropertiesPaddingVerticalLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellPropertiesPaddingVerticalLabel.Location = new System.Drawing.Point(8, 62);
            this.cellPropertiesPaddingVerticalLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.cellPropertiesPaddingVerticalLabel.Name = "cellPropertiesPaddingVerticalLabel";
            this.cellPropertiesPaddingVerticalLabel.Size = new System.Drawing.Size(116, 16);
            this.cellPropertiesPaddingVerticalLabel.TabIndex = 14;
            this.cellPropertiesPaddingVerticalLabel.Text = "Cell Padding Vertical";
            this.cellPropertiesPaddingVerticalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cellPropertiesPaddingVerticalEdit
            // 
            this.cellPropertiesPaddingVerticalEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellPropertiesPaddingVerticalEdit.EnterMoveNextControl = true;
            this.cellPropertiesPaddingVerticalEdit.Location = new System.Drawing.Point(131, 59);
            this.cellPropertiesPaddingVerticalEdit.MaxValue = null;
            this.cellPropertiesPaddingVerticalEdit.MinValue = null;
            this.cellPropertiesPaddingVerticalEdit.Name = "cellPropertiesPaddingVerticalEdit";
            this.cellPropertiesPaddingVerticalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cellPropertiesPaddingVerticalEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cellPropertiesPaddingVerticalEdit.PropertyName = null;
            this.cellPropertiesPaddingVerticalEdit.Size = new System.Drawing.Size(107, 20);
            this.cellPropertiesPaddingVerticalEdit.TabIndex = 22;
            // 
            // cellPropertiesPaddingHorizontalLabel
            // 
            this.cellPropertiesPaddingHorizontalLabel.AutoSize = true;
            this.cellPropertiesPaddingHorizontalLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellPropertiesPaddingHorizontalLabel.Location = new System.Drawing.Point(8, 88);
            this.cellPropertiesPaddingHorizontalLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.cellPropertiesPaddingHorizontalLabel.Name = "cellPropertiesPaddingHorizontalLabel";
            this.cellPropertiesPaddingHorizontalLabel.Size = new System.Drawing.Size(116, 16);
            this.cellPropertiesPaddingHorizontalLabel.TabIndex = 15;
            this.cellPropertiesPaddingHorizontalLabel.Text = "Cell Padding Horizontal";
            this.cellPropertiesPaddingHorizontalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cellPropertiesPaddingHorizontalEdit
            // 
            this.cellPropertiesPaddingHorizontalEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellPropertiesPaddingHorizontalEdit.EnterMoveNextControl = true;
            this.cellPropertiesPaddingHorizontalEdit.Location = new System.Drawing.Point(131, 85);
            this.cellPropertiesPaddingHorizontalEdit.MaxValue = null;
            this.cellPropertiesPaddingHorizontalEdit.MinValue = null;
            this.cellPropertiesPaddingHorizontalEdit.Name = "cellPropertiesPaddingHorizontalEdit";
            this.cellPropertiesPaddingHorizontalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cellPropertiesPaddingHorizontalEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cellPropertiesPaddingHorizontalEdit.PropertyName = null;
            this.cellPropertiesPaddingHorizontalEdit.Size = new System.Drawing.Size(107, 20);
            this.cellPropertiesPaddingHorizontalEdit.TabIndex = 23;
            // 
            // cellPropertiesCheckBoxUseDocumentFont
            // 
            this.cellPropertiesCheckBoxUseDocumentFont.AutoSize = true;
            this.cellPropertiesTableLayout.SetColumnSpan(this.cellPropertiesCheckBoxUseDocumentFont, 2);
            this.cellPropertiesCheckBoxUseDocumentFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellPropertiesCheckBoxUseDocumentFont.Location = new System.Drawing.Point(12, 114);
            this.cellPropertiesCheckBoxUseDocumentFont.Margin = new System.Windows.Forms.Padding(8, 6, 4, 2);
            this.cellPropertiesCheckBoxUseDocumentFont.Name = "cellPropertiesCheckBoxUseDocumentFont";
            this.cellPropertiesCheckBoxUseDocumentFont.Size = new System.Drawing.Size(225, 17);
            this.cellPropertiesCheckBoxUseDocumentFont.TabIndex = 24;
            this.cellPropertiesCheckBoxUseDocumentFont.Text = "Use Document Font";
            this.cellPropertiesCheckBoxUseDocumentFont.UseVisualStyleBackColor = true;
            // 
            // cellPropertiesTextFontLabel
            // 
            this.cellPropertiesTextFontLabel.AutoSize = true;
            this.cellPropertiesTextFontLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellPropertiesTextFontLabel.Location = new System.Drawing.Point(8, 139);
            this.cellPropertiesTextFontLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.cellPropertiesTextFontLabel.Name = "cellPropertiesTextFontLabel";
            this.cellPropertiesTextFontLabel.Size = new System.Drawing.Size(116, 18);
            this.cellPropertiesTextFontLabel.TabIndex = 8;
            this.cellPropertiesTextFontLabel.Text = "Font";
            this.cellPropertiesTextFontLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cellPropertiesTextFontEdit
            // 
            this.cellPropertiesTextFontEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellPropertiesTextFontEdit.EditValue = "Arial, 8pt";
            this.cellPropertiesTextFontEdit.Location = new System.Drawing.Point(132, 137);
            this.cellPropertiesTextFontEdit.Margin = new System.Windows.Forms.Padding(4);
            this.cellPropertiesTextFontEdit.Name = "cellPropertiesTextFontEdit";
            this.cellPropertiesTextFontEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cellPropertiesTextFontEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cellPropertiesTextFontEdit.Size = new System.Drawing.Size(105, 20);
            this.cellPropertiesTextFontEdit.TabIndex = 25;
            // 
            // cellPropertiesTextColorLabel
            // 
            this.cellPropertiesTextColorLabel.AutoSize = true;
            this.cellPropertiesTextColorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellPropertiesTextColorLabel.Location = new System.Drawing.Point(8, 167);
            this.cellPropertiesTextColorLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.cellPropertiesTextColorLabel.Name = "cellPropertiesTextColorLabel";
            this.cellPropertiesTextColorLabel.Size = new System.Drawing.Size(116, 16);
            this.cellPropertiesTextColorLabel.TabIndex = 11;
            this.cellPropertiesTextColorLabel.Text = "Text Color";
            // 
            // cellPropertiesTextColorEdit
            // 
            this.cellPropertiesTextColorEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellPropertiesTextColorEdit.EditValue = System.Drawing.Color.Empty;
            this.cellPropertiesTextColorEdit.Location = new System.Drawing.Point(131, 164);
            this.cellPropertiesTextColorEdit.Name = "cellPropertiesTextColorEdit";
            this.cellPropertiesTextColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cellPropertiesTextColorEdit.Size = new System.Drawing.Size(107, 20);
            this.cellPropertiesTextColorEdit.TabIndex = 26;
            // 
            // cellPropertiesHorizontalAlignmentLabel
            // 
            this.cellPropertiesHorizontalAlignmentLabel.AutoSize = true;
            this.cellPropertiesHorizontalAlignmentLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellPropertiesHorizontalAlignmentLabel.Location = new System.Drawing.Point(8, 193);
            this.cellPropertiesHorizontalAlignmentLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.cellPropertiesHorizontalAlignmentLabel.Name = "cellPropertiesHorizontalAlignmentLabel";
            this.cellPropertiesHorizontalAlignmentLabel.Size = new System.Drawing.Size(116, 25);
            this.cellPropertiesHorizontalAlignmentLabel.TabIndex = 16;
            this.cellPropertiesHorizontalAlignmentLabel.Text = "Horizontal Alignment";
            this.cellPropertiesHorizontalAlignmentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cellPropertiesHorizontalAlignmentPanel
            // 
            this.cellPropertiesHorizontalAlignmentPanel.AllowMerge = false;
            this.cellPropertiesHorizontalAlignmentPanel.BackColor = System.Drawing.Color.Transparent;
            this.cellPropertiesHorizontalAlignmentPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cellPropertiesHorizontalAlignmentPanel.CanOverflow = false;
            this.cellPropertiesHorizontalAlignmentPanel.GripMargin = new System.Windows.Forms.Padding(0);
            this.cellPropertiesHorizontalAlignmentPanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.cellPropertiesHorizontalAlignmentPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cellPropertiesHorizontalAlignmentLeftButton,
            this.cellPropertiesHorizontalAlignmentCenterButton,
            this.cellPropertiesHorizontalAlignmentRightButton,
            this.cellPropertiesHorizontalAlignmentJustifyButton});
            this.cellPropertiesHorizontalAlignmentPanel.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.cellPropertiesHorizontalAlignmentPanel.Location = new System.Drawing.Point(131, 190);
            this.cellPropertiesHorizontalAlignmentPanel.Margin = new System.Windows.Forms.Padding(3);
            this.cellPropertiesHorizontalAlignmentPanel.Name = "cellPropertiesHorizontalAlignmentPanel";
            this.cellPropertiesHorizontalAlignmentPanel.Padding = new System.Windows.Forms.Padding(0);
            this.cellPropertiesHorizontalAlignmentPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cellPropertiesHorizontalAlignmentPanel.Size = new System.Drawing.Size(107, 29);
            this.cellPropertiesHorizontalAlignmentPanel.TabIndex = 27;
            // 
            // cellPropertiesHorizontalAlignmentLeftButton
            // 
            this.cellPropertiesHorizontalAlignmentLeftButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cellPropertiesHorizontalAlignmentLeftButton.Image = ((System.Drawing.Image)(resources.GetObject("cellPropertiesHorizontalAlignmentLeftButton.Image")));
            this.cellPropertiesHorizontalAlignmentLeftButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cellPropertiesHorizontalAlignmentLeftButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.cellPropertiesHorizontalAlignmentLeftButton.Name = "cellPropertiesHorizontalAlignmentLeftButton";
            this.cellPropertiesHorizontalAlignmentLeftButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.cellPropertiesHorizontalAlignmentLeftButton.Size = new System.Drawing.Size(26, 26);
            this.cellPropertiesHorizontalAlignmentLeftButton.ToolTipText = "Left";
            // 
            // cellPropertiesHorizontalAlignmentCenterButton
            // 
            this.cellPropertiesHorizontalAlignmentCenterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cellPropertiesHorizontalAlignmentCenterButton.Image = ((System.Drawing.Image)(resources.GetObject("cellPropertiesHorizontalAlignmentCenterButton.Image")));
            this.cellPropertiesHorizontalAlignmentCenterButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cellPropertiesHorizontalAlignmentCenterButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.cellPropertiesHorizontalAlignmentCenterButton.Name = "cellPropertiesHorizontalAlignmentCenterButton";
            this.cellPropertiesHorizontalAlignmentCenterButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.cellPropertiesHorizontalAlignmentCenterButton.Size = new System.Drawing.Size(26, 26);
            this.cellPropertiesHorizontalAlignmentCenterButton.ToolTipText = "Center";
            // 
            // cellPropertiesHorizontalAlignmentRightButton
            // 
            this.cellPropertiesHorizontalAlignmentRightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cellPropertiesHorizontalAlignmentRightButton.Image = ((System.Drawing.Image)(resources.GetObject("cellPropertiesHorizontalAlignmentRightButton.Image")));
            this.cellPropertiesHorizontalAlignmentRightButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cellPropertiesHorizontalAlignmentRightButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.cellPropertiesHorizontalAlignmentRightButton.Name = "cellPropertiesHorizontalAlignmentRightButton";
            this.cellPropertiesHorizontalAlignmentRightButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.cellPropertiesHorizontalAlignmentRightButton.Size = new System.Drawing.Size(26, 26);
            this.cellPropertiesHorizontalAlignmentRightButton.ToolTipText = "Right";
            // 
            // cellPropertiesHorizontalAlignmentJustifyButton
            // 
            this.cellPropertiesHorizontalAlignmentJustifyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cellPropertiesHorizontalAlignmentJustifyButton.Image = ((System.Drawing.Image)(resources.GetObject("cellPropertiesHorizontalAlignmentJustifyButton.Image")));
            this.cellPropertiesHorizontalAlignmentJustifyButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cellPropertiesHorizontalAlignmentJustifyButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.cellPropertiesHorizontalAlignmentJustifyButton.Name = "cellPropertiesHorizontalAlignmentJustifyButton";
            this.cellPropertiesHorizontalAlignmentJustifyButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.cellPropertiesHorizontalAlignmentJustifyButton.Size = new System.Drawing.Size(26, 26);
            this.cellPropertiesHorizontalAlignmentJustifyButton.ToolTipText = "Justify";
            // 
            // borderLineGroup
            // 
            this.borderLineGroup.Caption = "Border";
            this.borderLineGroup.ControlContainer = this.borderLineControlContainer;
            this.borderLineGroup.Expanded = true;
            this.borderLineGroup.GroupClientHeight = 70;
            this.borderLineGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.borderLineGroup.Name = "borderLineGroup";
            // 
            // cellPropertiesGroup
            // 
            this.cellPropertiesGroup.Caption = "Cell Properties";
            this.cellPropertiesGroup.ControlContainer = this.cellPropertiesControlContainer;
            this.cellPropertiesGroup.Expanded = true;
            this.cellPropertiesGroup.GroupClientHeight = 225;
            this.cellPropertiesGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.cellPropertiesGroup.Name = "cellPropertiesGroup";
            // 
            // TableItemPropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "TableItemPropertiesUI";
            this.Size = new System.Drawing.Size(267, 561);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.titleControlContainer.ResumeLayout(false);
            this.borderLineControlContainer.ResumeLayout(false);
            this.borderLineControlContainer.PerformLayout();
            this.borderLineTableLayout.ResumeLayout(false);
            this.borderLineTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.borderLineStyleInnerColorPicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderLineStyleOuterColorPicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderLineOuterThicknessEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderLineInnerThicknessEdit.Properties)).EndInit();
            this.cellPropertiesControlContainer.ResumeLayout(false);
            this.cellPropertiesControlContainer.PerformLayout();
            this.cellPropertiesTableLayout.ResumeLayout(false);
            this.cellPropertiesTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cellPropertiesColumnWidthEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cellPropertiesCellBackgroundColorEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cellPropertiesPaddingVerticalEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cellPropertiesPaddingHorizontalEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cellPropertiesTextFontEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cellPropertiesTextColorEdit.Properties)).EndInit();
            this.cellPropertiesHorizontalAlignmentPanel.ResumeLayout(false);
            this.cellPropertiesHorizontalAlignmentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingDataForm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ExtendedNavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer borderLineControlContainer;
        private DevExpress.XtraNavBar.NavBarGroup borderLineGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer titleControlContainer;
        private DevExpress.XtraNavBar.NavBarGroup titleGroup;
        private System.Windows.Forms.BindingSource bindingDataForm;
        private DevExpress.XtraNavBar.NavBarGroup cellPropertiesGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer cellPropertiesControlContainer;
        private System.Windows.Forms.TableLayoutPanel cellPropertiesTableLayout;
        private System.Windows.Forms.Label cellPropertiesColumnWidthLabel;
        private System.Windows.Forms.CheckBox cellPropertiesCheckBoxUseDocumentFont;
        private FontButtonEdit cellPropertiesTextFontEdit;
        private System.Windows.Forms.Label cellPropertiesCellBGColorLabel;
        private ExtendedColorPicker cellPropertiesCellBackgroundColorEdit;
        private System.Windows.Forms.Label cellPropertiesTextFontLabel;
        private System.Windows.Forms.Label cellPropertiesTextColorLabel;
        private ExtendedColorPicker cellPropertiesTextColorEdit;
        private System.Windows.Forms.TableLayoutPanel borderLineTableLayout;
        private System.Windows.Forms.Label borderLineOuterLabel;
        private System.Windows.Forms.Label borderLineInnerLabel;
        private ExtendedColorPicker borderLineStyleInnerColorPicker;
        private ExtendedColorPicker borderLineStyleOuterColorPicker;
        private DevExpress.XtraEditors.ComboBoxEdit borderLineOuterThicknessEdit;
        private DevExpress.XtraEditors.ComboBoxEdit borderLineInnerThicknessEdit;
        private LengthTextBox cellPropertiesColumnWidthEdit;
        private System.Windows.Forms.Label cellPropertiesPaddingVerticalLabel;
        private System.Windows.Forms.Label cellPropertiesPaddingHorizontalLabel;
        private System.Windows.Forms.Label cellPropertiesHorizontalAlignmentLabel;
        private LengthTextBox cellPropertiesPaddingVerticalEdit;
        private LengthTextBox cellPropertiesPaddingHorizontalEdit;
        private System.Windows.Forms.ToolStrip cellPropertiesHorizontalAlignmentPanel;
        private System.Windows.Forms.ToolStripButton cellPropertiesHorizontalAlignmentLeftButton;
        private System.Windows.Forms.ToolStripButton cellPropertiesHorizontalAlignmentCenterButton;
        private System.Windows.Forms.ToolStripButton cellPropertiesHorizontalAlignmentRightButton;
        private System.Windows.Forms.ToolStripButton cellPropertiesHorizontalAlignmentJustifyButton;
        private StandardTitleControl standardTitleControl1;
    }
}
