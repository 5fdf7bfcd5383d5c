namespace Melnotro.Designer.PcbDrawing
{
    partial class NoteDocumentItemPropertiesUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.navBarControl = new Melnotro.Designer.PcbDrawing.ExtendedNavBarControl();
            this.positionNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.positionNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.positionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.widthTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.labelWidth = new System.Windows.Forms.Label();
            this.titleNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.standardTitleControl1 = new Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Standard.StandardTitleControl();
            this.elementsNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.sectionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.elementTextColorPickEdit = new Melnotro.Designer.PcbDrawing.ExtendedColorPicker();
            this.elementTextLabel = new System.Windows.Forms.Label();
            this.useDocumentFontForElementsCheckBox = new System.Windows.Forms.CheckBox();
            this.vertSpacingTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.horzSpacingTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.elementFontLabel = new System.Windows.Forms.Label();
            this.horzSpacingLabel = new System.Windows.Forms.Label();
            this.elementFontButtonEdit = new Melnotro.Designer.PcbDrawing.FontButtonEdit();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.elementNumberLabel = new System.Windows.Forms.Label();
            this.elementNumberCaptionLabel = new System.Windows.Forms.Label();
            this.borderLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.borderPropertyComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.addButton = new System.Windows.Forms.Button();
            this.moveUpButton = new System.Windows.Forms.Button();
            this.moveDownButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.paramButton = new Melnotro.Designer.PcbDrawing.AddParameterButton();
            this.descriptionMemoEdit = new Melnotro.Designer.PcbDrawing.StringMemoEdit();
            this.titleNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.elementsNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.selectedElementNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.positionNavBarGroupControlContainer.SuspendLayout();
            this.positionTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.widthTextBox.Properties)).BeginInit();
            this.titleNavBarGroupControlContainer.SuspendLayout();
            this.elementsNavBarGroupControlContainer.SuspendLayout();
            this.sectionTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elementTextColorPickEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vertSpacingTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.horzSpacingTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elementFontButtonEdit.Properties)).BeginInit();
            this.navBarGroupControlContainer2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.borderPropertyComboBox.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.positionNavBarGroup;
            this.navBarControl.Controls.Add(this.positionNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.titleNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.elementsNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.positionNavBarGroup,
            this.titleNavBarGroup,
            this.elementsNavBarGroup,
            this.selectedElementNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Margin = new System.Windows.Forms.Padding(2);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 316;
            this.navBarControl.Size = new System.Drawing.Size(316, 762);
            this.navBarControl.TabIndex = 0;
            // 
            // positionNavBarGroup
            // 
            this.positionNavBarGroup.Caption = "Size";
            this.positionNavBarGroup.ControlContainer = this.positionNavBarGroupControlContainer;
            this.positionNavBarGroup.Expanded = true;
            this.positionNavBarGroup.GroupClientHeight = 36;
            this.positionNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.positionNavBarGroup.Name = "positionNavBarGroup";
            // 
            // positionNavBarGroupControlContainer
            // 
            this.positionNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.positionNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.positionNavBarGroupControlContainer.Controls.Add(this.positionTableLayoutPanel);
            this.positionNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.positionNavBarGroupControlContainer.Name = "positionNavBarGroupControlContainer";
            this.positionNavBarGroupControlContainer.Size = new System.Drawing.Size(294, 35);
            this.positionNavBarGroupControlContainer.TabIndex = 0;
            // 
            // positionTableLayoutPanel
            // 
            this.positionTableLayoutPanel.AutoSize = true;
            this.positionTableLayoutPanel.ColumnCount = 2;
            this.positionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.positionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.positionTableLayoutPanel.Controls.Add(this.widthTextBox, 1, 0);
            this.positionTableLayoutPanel.Controls.Add(this.labelWidth, 0, 0);
            this.positionTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.positionTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.positionTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.positionTableLayoutPanel.Name = "positionTableLayoutPanel";
            this.positionTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.positionTableLayoutPanel.RowCount = 1;
            this.positionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.positionTableLayoutPanel.Size = new System.Drawing.Size(294, 35);
            this.positionTableLayoutPanel.TabIndex = 0;
            // 
            // widthTextBox
            // 
            this.widthTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.widthTextBox.EnterMoveNextControl = true;
            this.widthTextBox.Location = new System.Drawing.Point(51, 8);
            this.widthTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.widthTextBox.MaxValue = "1414.0000mm";
            this.widthTextBox.MinValue = "20.0000mm";
            this.widthTextBox.Name = "widthTextBox";
            this.widthTextBox.PropertyName = null;
            this.widthTextBox.Size = new System.Drawing.Size(235, 20);
            this.widthTextBox.TabIndex = 4;
            // 
            // labelWidth
            // 
            this.labelWidth.AutoSize = true;
            this.labelWidth.Location = new System.Drawing.Point(8, 9);
            this.labelWidth.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(35, 13);
            this.labelWidth.TabIndex = 3;
            this.labelWidth.Text = "Width";
            // 
            // titleNavBarGroupControlContainer
            // 
            this.titleNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.titleNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.titleNavBarGroupControlContainer.Controls.Add(this.standardTitleControl1);
            this.titleNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.titleNavBarGroupControlContainer.Name = "titleNavBarGroupControlContainer";
            this.titleNavBarGroupControlContainer.Size = new System.Drawing.Size(294, 179);
            this.titleNavBarGroupControlContainer.TabIndex = 1;
            // 
            // standardTitleControl1
            // 
            this.standardTitleControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.standardTitleControl1.Document = null;
            this.standardTitleControl1.Location = new System.Drawing.Point(0, 0);
            this.standardTitleControl1.Name = "standardTitleControl1";
            this.standardTitleControl1.NotifyObject = null;
            this.standardTitleControl1.Size = new System.Drawing.Size(294, 179);
            this.standardTitleControl1.TabIndex = 2;
            this.standardTitleControl1.TitleObject = null;
            this.standardTitleControl1.UnitsConversionsProvider = null;
            // 
            // elementsNavBarGroupControlContainer
            // 
            this.elementsNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.elementsNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.elementsNavBarGroupControlContainer.Controls.Add(this.sectionTableLayoutPanel);
            this.elementsNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.elementsNavBarGroupControlContainer.Name = "elementsNavBarGroupControlContainer";
            this.elementsNavBarGroupControlContainer.Size = new System.Drawing.Size(294, 148);
            this.elementsNavBarGroupControlContainer.TabIndex = 2;
            // 
            // sectionTableLayoutPanel
            // 
            this.sectionTableLayoutPanel.ColumnCount = 2;
            this.sectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sectionTableLayoutPanel.Controls.Add(this.elementTextColorPickEdit, 1, 2);
            this.sectionTableLayoutPanel.Controls.Add(this.elementTextLabel, 0, 2);
            this.sectionTableLayoutPanel.Controls.Add(this.useDocumentFontForElementsCheckBox, 0, 0);
            this.sectionTableLayoutPanel.Controls.Add(this.vertSpacingTextBox, 1, 4);
            this.sectionTableLayoutPanel.Controls.Add(this.label1, 0, 4);
            this.sectionTableLayoutPanel.Controls.Add(this.horzSpacingTextBox, 1, 3);
            this.sectionTableLayoutPanel.Controls.Add(this.elementFontLabel, 0, 1);
            this.sectionTableLayoutPanel.Controls.Add(this.horzSpacingLabel, 0, 3);
            this.sectionTableLayoutPanel.Controls.Add(this.elementFontButtonEdit, 1, 1);
            this.sectionTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sectionTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.sectionTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.sectionTableLayoutPanel.Name = "sectionTableLayoutPanel";
            this.sectionTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.sectionTableLayoutPanel.RowCount = 5;
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sectionTableLayoutPanel.Size = new System.Drawing.Size(294, 148);
            this.sectionTableLayoutPanel.TabIndex = 1;
            // 
            // elementTextColorPickEdit
            // 
            this.elementTextColorPickEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementTextColorPickEdit.EditValue = System.Drawing.Color.Empty;
            this.elementTextColorPickEdit.Location = new System.Drawing.Point(111, 61);
            this.elementTextColorPickEdit.Margin = new System.Windows.Forms.Padding(4);
            this.elementTextColorPickEdit.Name = "elementTextColorPickEdit";
            this.elementTextColorPickEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.elementTextColorPickEdit.Size = new System.Drawing.Size(175, 20);
            this.elementTextColorPickEdit.TabIndex = 12;
            // 
            // elementTextLabel
            // 
            this.elementTextLabel.AutoSize = true;
            this.elementTextLabel.Location = new System.Drawing.Point(8, 61);
            this.elementTextLabel.Margin = new System.Windows.Forms.Padding(4);
            this.elementTextLabel.Name = "elementTextLabel";
            this.elementTextLabel.Size = new System.Drawing.Size(73, 13);
            this.elementTextLabel.TabIndex = 11;
            this.elementTextLabel.Text = "Element Color";
            // 
            // useDocumentFontForElementsCheckBox
            // 
            this.useDocumentFontForElementsCheckBox.AutoSize = true;
            this.sectionTableLayoutPanel.SetColumnSpan(this.useDocumentFontForElementsCheckBox, 2);
            this.useDocumentFontForElementsCheckBox.Location = new System.Drawing.Point(12, 8);
            this.useDocumentFontForElementsCheckBox.Margin = new System.Windows.Forms.Padding(8, 4, 4, 4);
            this.useDocumentFontForElementsCheckBox.Name = "useDocumentFontForElementsCheckBox";
            this.useDocumentFontForElementsCheckBox.Size = new System.Drawing.Size(120, 17);
            this.useDocumentFontForElementsCheckBox.TabIndex = 10;
            this.useDocumentFontForElementsCheckBox.Text = "Use Document Font";
            this.useDocumentFontForElementsCheckBox.UseVisualStyleBackColor = true;
            // 
            // vertSpacingTextBox
            // 
            this.vertSpacingTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vertSpacingTextBox.EnterMoveNextControl = true;
            this.vertSpacingTextBox.Location = new System.Drawing.Point(111, 117);
            this.vertSpacingTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.vertSpacingTextBox.MaxValue = "50.0000mm";
            this.vertSpacingTextBox.MinValue = "0.0000mm";
            this.vertSpacingTextBox.Name = "vertSpacingTextBox";
            this.vertSpacingTextBox.PropertyName = null;
            this.vertSpacingTextBox.Size = new System.Drawing.Size(175, 20);
            this.vertSpacingTextBox.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 118);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Vertical Spacing";
            // 
            // horzSpacingTextBox
            // 
            this.horzSpacingTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.horzSpacingTextBox.EnterMoveNextControl = true;
            this.horzSpacingTextBox.Location = new System.Drawing.Point(111, 89);
            this.horzSpacingTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.horzSpacingTextBox.MaxValue = "50.0000mm";
            this.horzSpacingTextBox.MinValue = "0.0000mm";
            this.horzSpacingTextBox.Name = "horzSpacingTextBox";
            this.horzSpacingTextBox.PropertyName = null;
            this.horzSpacingTextBox.Size = new System.Drawing.Size(175, 20);
            this.horzSpacingTextBox.TabIndex = 4;
            // 
            // elementFontLabel
            // 
            this.elementFontLabel.AutoSize = true;
            this.elementFontLabel.Location = new System.Drawing.Point(8, 33);
            this.elementFontLabel.Margin = new System.Windows.Forms.Padding(4);
            this.elementFontLabel.Name = "elementFontLabel";
            this.elementFontLabel.Size = new System.Drawing.Size(70, 13);
            this.elementFontLabel.TabIndex = 1;
            this.elementFontLabel.Text = "Element Font";
            // 
            // horzSpacingLabel
            // 
            this.horzSpacingLabel.AutoSize = true;
            this.horzSpacingLabel.Location = new System.Drawing.Point(8, 90);
            this.horzSpacingLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.horzSpacingLabel.Name = "horzSpacingLabel";
            this.horzSpacingLabel.Size = new System.Drawing.Size(95, 13);
            this.horzSpacingLabel.TabIndex = 2;
            this.horzSpacingLabel.Text = "Horizontal Spacing";
            // 
            // elementFontButtonEdit
            // 
            this.elementFontButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementFontButtonEdit.EditValue = "Arial, 8pt";
            this.elementFontButtonEdit.Location = new System.Drawing.Point(111, 33);
            this.elementFontButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.elementFontButtonEdit.Name = "elementFontButtonEdit";
            this.elementFontButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.elementFontButtonEdit.Size = new System.Drawing.Size(175, 20);
            this.elementFontButtonEdit.TabIndex = 7;
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer2.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer2.Controls.Add(this.tableLayoutPanel1);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(294, 220);
            this.navBarGroupControlContainer2.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.elementNumberLabel, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.elementNumberCaptionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.borderLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.borderPropertyComboBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.addButton, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.moveUpButton, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.moveDownButton, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.deleteButton, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(294, 220);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // elementNumberLabel
            // 
            this.elementNumberLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.elementNumberLabel, 2);
            this.elementNumberLabel.Location = new System.Drawing.Point(148, 8);
            this.elementNumberLabel.Margin = new System.Windows.Forms.Padding(4);
            this.elementNumberLabel.Name = "elementNumberLabel";
            this.elementNumberLabel.Size = new System.Drawing.Size(13, 12);
            this.elementNumberLabel.TabIndex = 15;
            this.elementNumberLabel.Text = "1";
            // 
            // elementNumberCaptionLabel
            // 
            this.elementNumberCaptionLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.elementNumberCaptionLabel, 2);
            this.elementNumberCaptionLabel.Location = new System.Drawing.Point(8, 8);
            this.elementNumberCaptionLabel.Margin = new System.Windows.Forms.Padding(4);
            this.elementNumberCaptionLabel.Name = "elementNumberCaptionLabel";
            this.elementNumberCaptionLabel.Size = new System.Drawing.Size(95, 12);
            this.elementNumberCaptionLabel.TabIndex = 14;
            this.elementNumberCaptionLabel.Text = "Note Item Number";
            // 
            // borderLabel
            // 
            this.borderLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.borderLabel, 2);
            this.borderLabel.Location = new System.Drawing.Point(8, 28);
            this.borderLabel.Margin = new System.Windows.Forms.Padding(4);
            this.borderLabel.Name = "borderLabel";
            this.borderLabel.Size = new System.Drawing.Size(39, 13);
            this.borderLabel.TabIndex = 1;
            this.borderLabel.Text = "Border";
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.descriptionLabel, 2);
            this.descriptionLabel.Location = new System.Drawing.Point(8, 55);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(85, 13);
            this.descriptionLabel.TabIndex = 2;
            this.descriptionLabel.Text = "Note description";
            // 
            // borderPropertyComboBox
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.borderPropertyComboBox, 3);
            this.borderPropertyComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderPropertyComboBox.EnterMoveNextControl = true;
            this.borderPropertyComboBox.Location = new System.Drawing.Point(147, 27);
            this.borderPropertyComboBox.Name = "borderPropertyComboBox";
            this.borderPropertyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.borderPropertyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.borderPropertyComboBox.PropertyName = null;
            this.borderPropertyComboBox.PropertyValue = null;
            this.borderPropertyComboBox.Size = new System.Drawing.Size(140, 20);
            this.borderPropertyComboBox.TabIndex = 13;
            // 
            // addButton
            // 
            this.addButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addButton.Location = new System.Drawing.Point(7, 189);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(64, 24);
            this.addButton.TabIndex = 9;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // moveUpButton
            // 
            this.moveUpButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveUpButton.Location = new System.Drawing.Point(77, 189);
            this.moveUpButton.Name = "moveUpButton";
            this.moveUpButton.Size = new System.Drawing.Size(64, 24);
            this.moveUpButton.TabIndex = 10;
            this.moveUpButton.Text = "Up";
            this.moveUpButton.UseVisualStyleBackColor = true;
            this.moveUpButton.Click += new System.EventHandler(this.MoveUpButton_Click);
            // 
            // moveDownButton
            // 
            this.moveDownButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveDownButton.Location = new System.Drawing.Point(147, 189);
            this.moveDownButton.Name = "moveDownButton";
            this.moveDownButton.Size = new System.Drawing.Size(64, 24);
            this.moveDownButton.TabIndex = 11;
            this.moveDownButton.Text = "Down";
            this.moveDownButton.UseVisualStyleBackColor = true;
            this.moveDownButton.Click += new System.EventHandler(this.MoveDownButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deleteButton.Location = new System.Drawing.Point(217, 189);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(64, 24);
            this.deleteButton.TabIndex = 12;
            this.deleteButton.Text = "Delete";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // panel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 5);
            this.panel1.Controls.Add(this.paramButton);
            this.panel1.Controls.Add(this.descriptionMemoEdit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(8, 76);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(278, 106);
            this.panel1.TabIndex = 16;
            // 
            // paramButton
            // 
            this.paramButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.paramButton.Image = global::Melnotro.Designer.PcbDrawing.Properties.Resources.Add_Parameter;
            this.paramButton.Location = new System.Drawing.Point(246, 0);
            this.paramButton.Name = "paramButton";
            this.paramButton.Size = new System.Drawing.Size(32, 23);
            this.paramButton.TabIndex = 10;
            this.paramButton.TabStop = false;
            this.paramButton.UseVisualStyleBackColor = true;
            this.paramButton.Click += new System.EventHandler(this.ParamButton_Click);
            // 
            // descriptionMemoEdit
            // 
            this.descriptionMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionMemoEdit.EnterMoveNextControl = true;
            this.descriptionMemoEdit.Location = new System.Drawing.Point(0, 0);
            this.descriptionMemoEdit.Name = "descriptionMemoEdit";
            this.descriptionMemoEdit.PropertyName = null;
            this.descriptionMemoEdit.SelectionLength = 0;
            this.descriptionMemoEdit.SelectionStart = 0;
            this.descriptionMemoEdit.ShowNewLineHint = false;
            this.descriptionMemoEdit.Size = new System.Drawing.Size(236, 104);
            this.descriptionMemoEdit.TabIndex = 9;
            // 
            // titleNavBarGroup
            // 
            this.titleNavBarGroup.Caption = "Title";
            this.titleNavBarGroup.ControlContainer = this.titleNavBarGroupControlContainer;
            this.titleNavBarGroup.Expanded = true;
            this.titleNavBarGroup.GroupClientHeight = 180;
            this.titleNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.titleNavBarGroup.Name = "titleNavBarGroup";
            // 
            // elementsNavBarGroup
            // 
            this.elementsNavBarGroup.Caption = "Elements";
            this.elementsNavBarGroup.ControlContainer = this.elementsNavBarGroupControlContainer;
            this.elementsNavBarGroup.Expanded = true;
            this.elementsNavBarGroup.GroupClientHeight = 149;
            this.elementsNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.elementsNavBarGroup.Name = "elementsNavBarGroup";
            // 
            // selectedElementNavBarGroup
            // 
            this.selectedElementNavBarGroup.Caption = "Selected Element";
            this.selectedElementNavBarGroup.ControlContainer = this.navBarGroupControlContainer2;
            this.selectedElementNavBarGroup.Expanded = true;
            this.selectedElementNavBarGroup.GroupClientHeight = 221;
            this.selectedElementNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.selectedElementNavBarGroup.Name = "selectedElementNavBarGroup";
            // 
            // NoteDocumentItemPropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "NoteDocumentItemPropertiesUI";
            this.Size = new System.Drawing.Size(316, 762);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.positionNavBarGroupControlContainer.ResumeLayout(false);
            this.positionNavBarGroupControlContainer.PerformLayout();
            this.positionTableLayoutPanel.ResumeLayout(false);
            this.positionTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.widthTextBox.Properties)).EndInit();
            this.titleNavBarGroupControlContainer.ResumeLayout(false);
            this.elementsNavBarGroupControlContainer.ResumeLayout(false);
            this.sectionTableLayoutPanel.ResumeLayout(false);
            this.sectionTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elementTextColorPickEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vertSpacingTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.horzSpacingTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elementFontButtonEdit.Properties)).EndInit();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            this.navBarGroupControlContainer2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.borderPropertyComboBox.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ExtendedNavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup positionNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer positionNavBarGroupControlContainer;
        private System.Windows.Forms.TableLayoutPanel positionTableLayoutPanel;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer titleNavBarGroupControlContainer;
        private DevExpress.XtraNavBar.NavBarGroup titleNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroup elementsNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer elementsNavBarGroupControlContainer;
        private System.Windows.Forms.TableLayoutPanel sectionTableLayoutPanel;
        private System.Windows.Forms.Label elementFontLabel;
        private System.Windows.Forms.Label horzSpacingLabel;
        private LengthTextBox horzSpacingTextBox;
        private LengthTextBox widthTextBox;
        private System.Windows.Forms.Label labelWidth;
        private System.Windows.Forms.Label label1;
        private LengthTextBox vertSpacingTextBox;
        private FontButtonEdit elementFontButtonEdit;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label borderLabel;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button moveUpButton;
        private System.Windows.Forms.Button moveDownButton;
        private System.Windows.Forms.Button deleteButton;
        private PropertyComboBox borderPropertyComboBox;
        private DevExpress.XtraNavBar.NavBarGroup selectedElementNavBarGroup;
        private System.Windows.Forms.Label elementNumberLabel;
        private System.Windows.Forms.Label elementNumberCaptionLabel;
        private System.Windows.Forms.Panel panel1;
        private AddParameterButton paramButton;
        private StringMemoEdit descriptionMemoEdit;
        private System.Windows.Forms.CheckBox useDocumentFontForElementsCheckBox;
        private System.Windows.Forms.Label elementTextLabel;
        private ExtendedColorPicker elementTextColorPickEdit;
        private Implementation.Editing.Properties.UI.Board.Standard.StandardTitleControl standardTitleControl1;
    }
}
