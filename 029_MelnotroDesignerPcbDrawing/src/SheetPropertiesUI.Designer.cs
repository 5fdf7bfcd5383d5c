namespace Melnotro.Designer.PcbDrawing
{
    partial class SheetPropertiesUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.applyToComboBoxEdit = new Melnotro.Designer.PcbDrawing.ExtendedComboBox();
            this.applyToLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.clientPanel = new System.Windows.Forms.Panel();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.formatSizeTabPage = new System.Windows.Forms.TabPage();
            this.standardSheetSizeComboBoxEdit = new Melnotro.Designer.PcbDrawing.ExtendedComboBox();
            this.standardSheetSizeRadioButton = new System.Windows.Forms.RadioButton();
            this.reloadTemplateButton = new System.Windows.Forms.Button();
            this.customSheetHeightLengthTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.customSheetWidthLengthTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.customHeightLabel = new System.Windows.Forms.Label();
            this.customWidthLabel = new System.Windows.Forms.Label();
            this.browseFormatFileButton = new System.Windows.Forms.Button();
            this.sheetTemplateFileNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.sheetTemplatesListBox = new System.Windows.Forms.ListBox();
            this.customSizeSheetRadioButton = new System.Windows.Forms.RadioButton();
            this.customTemplateRadioButton = new System.Windows.Forms.RadioButton();
            this.marginsTabPage = new System.Windows.Forms.TabPage();
            this.zonesGroupBox = new System.Windows.Forms.GroupBox();
            this.showZonesCheckBox = new System.Windows.Forms.CheckBox();
            this.verticalZoneCountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.horizontalZoneCountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.horizontalZoneCountLabel = new System.Windows.Forms.Label();
            this.marginsGroupBox = new System.Windows.Forms.GroupBox();
            this.rightMarginLengthTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.bottomMarginLengthTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.leftMarginLengthTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.topMarginLengthTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.rightMarginLabel = new System.Windows.Forms.Label();
            this.bottomMarginLabel = new System.Windows.Forms.Label();
            this.leftMarginLabel = new System.Windows.Forms.Label();
            this.topMarginLabel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.applyToComboBoxEdit.Properties)).BeginInit();
            this.clientPanel.SuspendLayout();
            this.mainTabControl.SuspendLayout();
            this.formatSizeTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.standardSheetSizeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customSheetHeightLengthTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customSheetWidthLengthTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetTemplateFileNameTextEdit.Properties)).BeginInit();
            this.marginsTabPage.SuspendLayout();
            this.zonesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.verticalZoneCountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalZoneCountTextEdit.Properties)).BeginInit();
            this.marginsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightMarginLengthTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMarginLengthTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftMarginLengthTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topMarginLengthTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.applyToComboBoxEdit);
            this.panel1.Controls.Add(this.applyToLabel);
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Controls.Add(this.okButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 419);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(526, 45);
            this.panel1.TabIndex = 0;
            // 
            // applyToComboBoxEdit
            // 
            this.applyToComboBoxEdit.Location = new System.Drawing.Point(80, 11);
            this.applyToComboBoxEdit.Name = "applyToComboBoxEdit";
            this.applyToComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.applyToComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.applyToComboBoxEdit.Size = new System.Drawing.Size(203, 20);
            this.applyToComboBoxEdit.TabIndex = 2;
            // 
            // applyToLabel
            // 
            this.applyToLabel.AutoSize = true;
            this.applyToLabel.Location = new System.Drawing.Point(12, 14);
            this.applyToLabel.Name = "applyToLabel";
            this.applyToLabel.Size = new System.Drawing.Size(53, 13);
            this.applyToLabel.TabIndex = 2;
            this.applyToLabel.Text = "Apply to:";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(441, 8);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(360, 8);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // clientPanel
            // 
            this.clientPanel.Controls.Add(this.mainTabControl);
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.Location = new System.Drawing.Point(0, 0);
            this.clientPanel.Margin = new System.Windows.Forms.Padding(0);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Padding = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.clientPanel.Size = new System.Drawing.Size(526, 419);
            this.clientPanel.TabIndex = 1;
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.formatSizeTabPage);
            this.mainTabControl.Controls.Add(this.marginsTabPage);
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.Location = new System.Drawing.Point(8, 8);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.Padding = new System.Drawing.Point(10, 6);
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.Size = new System.Drawing.Size(510, 411);
            this.mainTabControl.TabIndex = 2;
            // 
            // formatSizeTabPage
            // 
            this.formatSizeTabPage.Controls.Add(this.standardSheetSizeComboBoxEdit);
            this.formatSizeTabPage.Controls.Add(this.standardSheetSizeRadioButton);
            this.formatSizeTabPage.Controls.Add(this.reloadTemplateButton);
            this.formatSizeTabPage.Controls.Add(this.customSheetHeightLengthTextBox);
            this.formatSizeTabPage.Controls.Add(this.customSheetWidthLengthTextBox);
            this.formatSizeTabPage.Controls.Add(this.customHeightLabel);
            this.formatSizeTabPage.Controls.Add(this.customWidthLabel);
            this.formatSizeTabPage.Controls.Add(this.browseFormatFileButton);
            this.formatSizeTabPage.Controls.Add(this.sheetTemplateFileNameTextEdit);
            this.formatSizeTabPage.Controls.Add(this.sheetTemplatesListBox);
            this.formatSizeTabPage.Controls.Add(this.customSizeSheetRadioButton);
            this.formatSizeTabPage.Controls.Add(this.customTemplateRadioButton);
            this.formatSizeTabPage.Location = new System.Drawing.Point(4, 28);
            this.formatSizeTabPage.Name = "formatSizeTabPage";
            this.formatSizeTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.formatSizeTabPage.Size = new System.Drawing.Size(502, 379);
            this.formatSizeTabPage.TabIndex = 0;
            this.formatSizeTabPage.Text = "Format & Size";
            this.formatSizeTabPage.UseVisualStyleBackColor = true;
            // 
            // standardSheetSizeComboBoxEdit
            // 
            this.standardSheetSizeComboBoxEdit.Location = new System.Drawing.Point(39, 282);
            this.standardSheetSizeComboBoxEdit.Name = "standardSheetSizeComboBoxEdit";
            this.standardSheetSizeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.standardSheetSizeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.standardSheetSizeComboBoxEdit.Size = new System.Drawing.Size(232, 20);
            this.standardSheetSizeComboBoxEdit.TabIndex = 7;
            this.standardSheetSizeComboBoxEdit.SelectedValueChanged += new System.EventHandler(this.StandardSheetSizeComboBoxEdit_SelectedValueChanged);
            // 
            // standardSheetSizeRadioButton
            // 
            this.standardSheetSizeRadioButton.AutoSize = true;
            this.standardSheetSizeRadioButton.Location = new System.Drawing.Point(20, 259);
            this.standardSheetSizeRadioButton.Name = "standardSheetSizeRadioButton";
            this.standardSheetSizeRadioButton.Size = new System.Drawing.Size(125, 17);
            this.standardSheetSizeRadioButton.TabIndex = 1;
            this.standardSheetSizeRadioButton.Text = "Standard sheet size";
            this.standardSheetSizeRadioButton.UseVisualStyleBackColor = true;
            this.standardSheetSizeRadioButton.CheckedChanged += new System.EventHandler(this.SheetSizeRadioButton_CheckedChanged);
            // 
            // reloadTemplateButton
            // 
            this.reloadTemplateButton.Location = new System.Drawing.Point(277, 41);
            this.reloadTemplateButton.Name = "reloadTemplateButton";
            this.reloadTemplateButton.Size = new System.Drawing.Size(75, 23);
            this.reloadTemplateButton.TabIndex = 4;
            this.reloadTemplateButton.Text = "Reload";
            this.reloadTemplateButton.UseVisualStyleBackColor = true;
            this.reloadTemplateButton.Click += new System.EventHandler(this.ReloadTemplateButton_Click);
            // 
            // customSheetHeightLengthTextBox
            // 
            this.customSheetHeightLengthTextBox.EnterMoveNextControl = true;
            this.customSheetHeightLengthTextBox.Location = new System.Drawing.Point(155, 350);
            this.customSheetHeightLengthTextBox.MaxValue = "2000mm";
            this.customSheetHeightLengthTextBox.MinValue = "1mm";
            this.customSheetHeightLengthTextBox.Name = "customSheetHeightLengthTextBox";
            this.customSheetHeightLengthTextBox.PropertyName = null;
            this.customSheetHeightLengthTextBox.Size = new System.Drawing.Size(116, 20);
            this.customSheetHeightLengthTextBox.TabIndex = 9;
            // 
            // customSheetWidthLengthTextBox
            // 
            this.customSheetWidthLengthTextBox.EnterMoveNextControl = true;
            this.customSheetWidthLengthTextBox.Location = new System.Drawing.Point(39, 350);
            this.customSheetWidthLengthTextBox.MaxValue = "2000mm";
            this.customSheetWidthLengthTextBox.MinValue = "1mm";
            this.customSheetWidthLengthTextBox.Name = "customSheetWidthLengthTextBox";
            this.customSheetWidthLengthTextBox.PropertyName = null;
            this.customSheetWidthLengthTextBox.Size = new System.Drawing.Size(110, 20);
            this.customSheetWidthLengthTextBox.TabIndex = 8;
            // 
            // customHeightLabel
            // 
            this.customHeightLabel.AutoSize = true;
            this.customHeightLabel.Location = new System.Drawing.Point(152, 333);
            this.customHeightLabel.Name = "customHeightLabel";
            this.customHeightLabel.Size = new System.Drawing.Size(42, 13);
            this.customHeightLabel.TabIndex = 6;
            this.customHeightLabel.Text = "Height";
            // 
            // customWidthLabel
            // 
            this.customWidthLabel.AutoSize = true;
            this.customWidthLabel.Location = new System.Drawing.Point(36, 333);
            this.customWidthLabel.Name = "customWidthLabel";
            this.customWidthLabel.Size = new System.Drawing.Size(39, 13);
            this.customWidthLabel.TabIndex = 5;
            this.customWidthLabel.Text = "Width";
            // 
            // browseFormatFileButton
            // 
            this.browseFormatFileButton.Location = new System.Drawing.Point(277, 231);
            this.browseFormatFileButton.Name = "browseFormatFileButton";
            this.browseFormatFileButton.Size = new System.Drawing.Size(75, 23);
            this.browseFormatFileButton.TabIndex = 6;
            this.browseFormatFileButton.Text = "Browse...";
            this.browseFormatFileButton.UseVisualStyleBackColor = true;
            this.browseFormatFileButton.Click += new System.EventHandler(this.BrowseFormatFileButton_Click);
            // 
            // sheetTemplateFileNameTextEdit
            // 
            this.sheetTemplateFileNameTextEdit.Location = new System.Drawing.Point(39, 233);
            this.sheetTemplateFileNameTextEdit.Name = "sheetTemplateFileNameTextEdit";
            this.sheetTemplateFileNameTextEdit.Properties.ReadOnly = true;
            this.sheetTemplateFileNameTextEdit.Size = new System.Drawing.Size(232, 20);
            this.sheetTemplateFileNameTextEdit.TabIndex = 5;
            // 
            // sheetTemplatesListBox
            // 
            this.sheetTemplatesListBox.DisplayMember = "DisplayName";
            this.sheetTemplatesListBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sheetTemplatesListBox.FormattingEnabled = true;
            this.sheetTemplatesListBox.IntegralHeight = false;
            this.sheetTemplatesListBox.Location = new System.Drawing.Point(39, 41);
            this.sheetTemplatesListBox.Name = "sheetTemplatesListBox";
            this.sheetTemplatesListBox.Size = new System.Drawing.Size(232, 182);
            this.sheetTemplatesListBox.TabIndex = 3;
            this.sheetTemplatesListBox.ValueMember = "FileName";
            this.sheetTemplatesListBox.SelectedValueChanged += new System.EventHandler(this.SheetTemplatesListBox_SelectedValueChanged);
            // 
            // customSizeSheetRadioButton
            // 
            this.customSizeSheetRadioButton.AutoSize = true;
            this.customSizeSheetRadioButton.Location = new System.Drawing.Point(20, 315);
            this.customSizeSheetRadioButton.Name = "customSizeSheetRadioButton";
            this.customSizeSheetRadioButton.Size = new System.Drawing.Size(117, 17);
            this.customSizeSheetRadioButton.TabIndex = 2;
            this.customSizeSheetRadioButton.Text = "Custom size sheet";
            this.customSizeSheetRadioButton.UseVisualStyleBackColor = true;
            this.customSizeSheetRadioButton.CheckedChanged += new System.EventHandler(this.SheetSizeRadioButton_CheckedChanged);
            // 
            // customTemplateRadioButton
            // 
            this.customTemplateRadioButton.AutoSize = true;
            this.customTemplateRadioButton.Checked = true;
            this.customTemplateRadioButton.Location = new System.Drawing.Point(20, 20);
            this.customTemplateRadioButton.Name = "customTemplateRadioButton";
            this.customTemplateRadioButton.Size = new System.Drawing.Size(112, 17);
            this.customTemplateRadioButton.TabIndex = 0;
            this.customTemplateRadioButton.TabStop = true;
            this.customTemplateRadioButton.Text = "Custom template";
            this.customTemplateRadioButton.UseVisualStyleBackColor = true;
            this.customTemplateRadioButton.CheckedChanged += new System.EventHandler(this.SheetSizeRadioButton_CheckedChanged);
            // 
            // marginsTabPage
            // 
            this.marginsTabPage.Controls.Add(this.zonesGroupBox);
            this.marginsTabPage.Controls.Add(this.marginsGroupBox);
            this.marginsTabPage.Location = new System.Drawing.Point(4, 28);
            this.marginsTabPage.Name = "marginsTabPage";
            this.marginsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.marginsTabPage.Size = new System.Drawing.Size(502, 379);
            this.marginsTabPage.TabIndex = 1;
            this.marginsTabPage.Text = "Margins & Zones";
            this.marginsTabPage.UseVisualStyleBackColor = true;
            // 
            // zonesGroupBox
            // 
            this.zonesGroupBox.Controls.Add(this.showZonesCheckBox);
            this.zonesGroupBox.Controls.Add(this.verticalZoneCountTextEdit);
            this.zonesGroupBox.Controls.Add(this.horizontalZoneCountTextEdit);
            this.zonesGroupBox.Controls.Add(this.label1);
            this.zonesGroupBox.Controls.Add(this.horizontalZoneCountLabel);
            this.zonesGroupBox.Location = new System.Drawing.Point(18, 193);
            this.zonesGroupBox.Name = "zonesGroupBox";
            this.zonesGroupBox.Size = new System.Drawing.Size(467, 104);
            this.zonesGroupBox.TabIndex = 9;
            this.zonesGroupBox.TabStop = false;
            this.zonesGroupBox.Text = "Zones";
            // 
            // showZonesCheckBox
            // 
            this.showZonesCheckBox.AutoSize = true;
            this.showZonesCheckBox.Location = new System.Drawing.Point(30, 22);
            this.showZonesCheckBox.Name = "showZonesCheckBox";
            this.showZonesCheckBox.Size = new System.Drawing.Size(88, 17);
            this.showZonesCheckBox.TabIndex = 0;
            this.showZonesCheckBox.Text = "Show zones";
            this.showZonesCheckBox.UseVisualStyleBackColor = true;
            this.showZonesCheckBox.CheckedChanged += new System.EventHandler(this.ShowZonesCheckBox_CheckedChanged);
            // 
            // verticalZoneCountTextEdit
            // 
            this.verticalZoneCountTextEdit.Location = new System.Drawing.Point(261, 67);
            this.verticalZoneCountTextEdit.Name = "verticalZoneCountTextEdit";
            this.verticalZoneCountTextEdit.Properties.Mask.EditMask = "d";
            this.verticalZoneCountTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.verticalZoneCountTextEdit.Size = new System.Drawing.Size(169, 20);
            this.verticalZoneCountTextEdit.TabIndex = 2;
            // 
            // horizontalZoneCountTextEdit
            // 
            this.horizontalZoneCountTextEdit.Location = new System.Drawing.Point(30, 67);
            this.horizontalZoneCountTextEdit.Name = "horizontalZoneCountTextEdit";
            this.horizontalZoneCountTextEdit.Properties.Mask.EditMask = "d";
            this.horizontalZoneCountTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.horizontalZoneCountTextEdit.Size = new System.Drawing.Size(169, 20);
            this.horizontalZoneCountTextEdit.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(258, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Vertical zone count:";
            // 
            // horizontalZoneCountLabel
            // 
            this.horizontalZoneCountLabel.AutoSize = true;
            this.horizontalZoneCountLabel.Location = new System.Drawing.Point(27, 50);
            this.horizontalZoneCountLabel.Name = "horizontalZoneCountLabel";
            this.horizontalZoneCountLabel.Size = new System.Drawing.Size(125, 13);
            this.horizontalZoneCountLabel.TabIndex = 0;
            this.horizontalZoneCountLabel.Text = "Horizontal zone count:";
            // 
            // marginsGroupBox
            // 
            this.marginsGroupBox.Controls.Add(this.rightMarginLengthTextBox);
            this.marginsGroupBox.Controls.Add(this.bottomMarginLengthTextBox);
            this.marginsGroupBox.Controls.Add(this.leftMarginLengthTextBox);
            this.marginsGroupBox.Controls.Add(this.topMarginLengthTextBox);
            this.marginsGroupBox.Controls.Add(this.rightMarginLabel);
            this.marginsGroupBox.Controls.Add(this.bottomMarginLabel);
            this.marginsGroupBox.Controls.Add(this.leftMarginLabel);
            this.marginsGroupBox.Controls.Add(this.topMarginLabel);
            this.marginsGroupBox.Location = new System.Drawing.Point(18, 16);
            this.marginsGroupBox.Name = "marginsGroupBox";
            this.marginsGroupBox.Size = new System.Drawing.Size(467, 170);
            this.marginsGroupBox.TabIndex = 8;
            this.marginsGroupBox.TabStop = false;
            this.marginsGroupBox.Text = "Margins";
            // 
            // rightMarginLengthTextBox
            // 
            this.rightMarginLengthTextBox.EnterMoveNextControl = true;
            this.rightMarginLengthTextBox.Location = new System.Drawing.Point(261, 120);
            this.rightMarginLengthTextBox.MaxValue = null;
            this.rightMarginLengthTextBox.MinValue = null;
            this.rightMarginLengthTextBox.Name = "rightMarginLengthTextBox";
            this.rightMarginLengthTextBox.PropertyName = null;
            this.rightMarginLengthTextBox.Size = new System.Drawing.Size(169, 20);
            this.rightMarginLengthTextBox.TabIndex = 3;
            // 
            // bottomMarginLengthTextBox
            // 
            this.bottomMarginLengthTextBox.EnterMoveNextControl = true;
            this.bottomMarginLengthTextBox.Location = new System.Drawing.Point(261, 46);
            this.bottomMarginLengthTextBox.MaxValue = null;
            this.bottomMarginLengthTextBox.MinValue = null;
            this.bottomMarginLengthTextBox.Name = "bottomMarginLengthTextBox";
            this.bottomMarginLengthTextBox.PropertyName = null;
            this.bottomMarginLengthTextBox.Size = new System.Drawing.Size(169, 20);
            this.bottomMarginLengthTextBox.TabIndex = 1;
            // 
            // leftMarginLengthTextBox
            // 
            this.leftMarginLengthTextBox.EnterMoveNextControl = true;
            this.leftMarginLengthTextBox.Location = new System.Drawing.Point(30, 120);
            this.leftMarginLengthTextBox.MaxValue = null;
            this.leftMarginLengthTextBox.MinValue = null;
            this.leftMarginLengthTextBox.Name = "leftMarginLengthTextBox";
            this.leftMarginLengthTextBox.PropertyName = null;
            this.leftMarginLengthTextBox.Size = new System.Drawing.Size(169, 20);
            this.leftMarginLengthTextBox.TabIndex = 2;
            // 
            // topMarginLengthTextBox
            // 
            this.topMarginLengthTextBox.EnterMoveNextControl = true;
            this.topMarginLengthTextBox.Location = new System.Drawing.Point(30, 46);
            this.topMarginLengthTextBox.MaxValue = null;
            this.topMarginLengthTextBox.MinValue = null;
            this.topMarginLengthTextBox.Name = "topMarginLengthTextBox";
            this.topMarginLengthTextBox.PropertyName = null;
            this.topMarginLengthTextBox.Size = new System.Drawing.Size(169, 20);
            this.topMarginLengthTextBox.TabIndex = 0;
            // 
            // rightMarginLabel
            // 
            this.rightMarginLabel.AutoSize = true;
            this.rightMarginLabel.Location = new System.Drawing.Point(258, 104);
            this.rightMarginLabel.Name = "rightMarginLabel";
            this.rightMarginLabel.Size = new System.Drawing.Size(35, 13);
            this.rightMarginLabel.TabIndex = 11;
            this.rightMarginLabel.Text = "Right";
            // 
            // bottomMarginLabel
            // 
            this.bottomMarginLabel.AutoSize = true;
            this.bottomMarginLabel.Location = new System.Drawing.Point(258, 30);
            this.bottomMarginLabel.Name = "bottomMarginLabel";
            this.bottomMarginLabel.Size = new System.Drawing.Size(45, 13);
            this.bottomMarginLabel.TabIndex = 10;
            this.bottomMarginLabel.Text = "Bottom";
            // 
            // leftMarginLabel
            // 
            this.leftMarginLabel.AutoSize = true;
            this.leftMarginLabel.Location = new System.Drawing.Point(27, 104);
            this.leftMarginLabel.Name = "leftMarginLabel";
            this.leftMarginLabel.Size = new System.Drawing.Size(26, 13);
            this.leftMarginLabel.TabIndex = 9;
            this.leftMarginLabel.Text = "Left";
            // 
            // topMarginLabel
            // 
            this.topMarginLabel.AutoSize = true;
            this.topMarginLabel.Location = new System.Drawing.Point(27, 30);
            this.topMarginLabel.Name = "topMarginLabel";
            this.topMarginLabel.Size = new System.Drawing.Size(26, 13);
            this.topMarginLabel.TabIndex = 8;
            this.topMarginLabel.Text = "Top";
            // 
            // SheetPropertiesUI
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(526, 464);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SheetPropertiesUI";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sheet Properties";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SheetPropertiesUI_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.applyToComboBoxEdit.Properties)).EndInit();
            this.clientPanel.ResumeLayout(false);
            this.mainTabControl.ResumeLayout(false);
            this.formatSizeTabPage.ResumeLayout(false);
            this.formatSizeTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.standardSheetSizeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customSheetHeightLengthTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customSheetWidthLengthTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetTemplateFileNameTextEdit.Properties)).EndInit();
            this.marginsTabPage.ResumeLayout(false);
            this.zonesGroupBox.ResumeLayout(false);
            this.zonesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.verticalZoneCountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalZoneCountTextEdit.Properties)).EndInit();
            this.marginsGroupBox.ResumeLayout(false);
            this.marginsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightMarginLengthTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMarginLengthTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftMarginLengthTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topMarginLengthTextBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Panel clientPanel;
        private System.Windows.Forms.TabControl mainTabControl;
        private System.Windows.Forms.TabPage formatSizeTabPage;
        private System.Windows.Forms.TabPage marginsTabPage;
        private System.Windows.Forms.RadioButton customSizeSheetRadioButton;
        private System.Windows.Forms.RadioButton customTemplateRadioButton;
        private System.Windows.Forms.ListBox sheetTemplatesListBox;
        private System.Windows.Forms.Label customHeightLabel;
        private System.Windows.Forms.Label customWidthLabel;
        private System.Windows.Forms.Button browseFormatFileButton;
        private DevExpress.XtraEditors.TextEdit sheetTemplateFileNameTextEdit;
        private LengthTextBox customSheetHeightLengthTextBox;
        private LengthTextBox customSheetWidthLengthTextBox;
        private System.Windows.Forms.Label applyToLabel;
        private ExtendedComboBox applyToComboBoxEdit;
        private System.Windows.Forms.Button reloadTemplateButton;
        private System.Windows.Forms.GroupBox zonesGroupBox;
        private System.Windows.Forms.GroupBox marginsGroupBox;
        private LengthTextBox rightMarginLengthTextBox;
        private LengthTextBox bottomMarginLengthTextBox;
        private LengthTextBox leftMarginLengthTextBox;
        private LengthTextBox topMarginLengthTextBox;
        private System.Windows.Forms.Label rightMarginLabel;
        private System.Windows.Forms.Label bottomMarginLabel;
        private System.Windows.Forms.Label leftMarginLabel;
        private System.Windows.Forms.Label topMarginLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label horizontalZoneCountLabel;
        private DevExpress.XtraEditors.TextEdit horizontalZoneCountTextEdit;
        private DevExpress.XtraEditors.TextEdit verticalZoneCountTextEdit;
        private System.Windows.Forms.RadioButton standardSheetSizeRadioButton;
        private ExtendedComboBox standardSheetSizeComboBoxEdit;
        private System.Windows.Forms.CheckBox showZonesCheckBox;

    }
}
