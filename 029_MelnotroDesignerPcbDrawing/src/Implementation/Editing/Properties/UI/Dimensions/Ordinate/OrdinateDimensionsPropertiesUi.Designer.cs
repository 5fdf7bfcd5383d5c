namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Dimensions.Ordinate
{
    internal partial class OrdinateDimensionsPropertiesUi
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.navBarControl = new ExtendedNavBarControl();
            this.viewNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.arrowPositionPropertyComboBox = new PropertyComboBox();
            this.arrowPositionLabel = new System.Windows.Forms.Label();
            this.textPositionComboBox = new PropertyComboBox();
            this.textPositionLabel = new System.Windows.Forms.Label();
            this.showAdditionalTextCheckBox = new System.Windows.Forms.CheckBox();
            this.additionalTextTextBox = new StringTextBox();
            this.navBarGroupControlContainer6 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.ordinateDimensionsTable = new System.Windows.Forms.DataGridView();
            this.columnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnToleranceType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnPositiveTolerance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnNegativeTolerance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.unitsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.unitsLabel = new System.Windows.Forms.Label();
            this.comboUnits = new PropertyComboBox();
            this.checkShowUnits = new System.Windows.Forms.CheckBox();
            this.comboDuals = new PropertyComboBox();
            this.checkShowDualUnits = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.comboDualTolerancePrecision = new PropertyComboBox();
            this.comboDualValuePrecision = new PropertyComboBox();
            this.comboTolerancePrecision = new PropertyComboBox();
            this.tolerancePrecisionLabel = new System.Windows.Forms.Label();
            this.comboValuePrecision = new PropertyComboBox();
            this.valuePrecisionLabel = new System.Windows.Forms.Label();
            this.labelDualValue = new System.Windows.Forms.Label();
            this.labelDualTolerance = new System.Windows.Forms.Label();
            this.navBarGroupControlContainer4 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.linesTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.arrowStyleLabel = new System.Windows.Forms.Label();
            this.extensionLinesOffsetTextBox = new LengthTextBox();
            this.extensionLinesOffsetLabel = new System.Windows.Forms.Label();
            this.extensionLinesGapTextBox = new LengthTextBox();
            this.extensionsLineGapLabel = new System.Windows.Forms.Label();
            this.extensionLineStyleButtonEdit = new LineStyleButtonEdit();
            this.extensionLineStyleLabel = new System.Windows.Forms.Label();
            this.dimensionLineStyleLabel = new System.Windows.Forms.Label();
            this.dimensionLineStyleButtonEdit = new LineStyleButtonEdit();
            this.arrowStyleButtonEdit = new ArrowStyleButtonEdit();
            this.navBarGroupControlContainer5 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textColorLabel = new System.Windows.Forms.Label();
            this.suffixTextBox = new StringTextBox();
            this.suffixLabel = new System.Windows.Forms.Label();
            this.prefixLabel = new System.Windows.Forms.Label();
            this.fontLabel = new System.Windows.Forms.Label();
            this.fontButtonEdit = new FontButtonEdit();
            this.prefixTextBox = new StringTextBox();
            this.useDocumentFontCheckBox = new System.Windows.Forms.CheckBox();
            this.textColorPickEdit = new ExtendedColorPicker();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.ubitsNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.precisionNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.appearanceNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.textNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.arrowPositionPropertyComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPositionComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.additionalTextTextBox.Properties)).BeginInit();
            this.navBarGroupControlContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ordinateDimensionsTable)).BeginInit();
            this.navBarGroupControlContainer2.SuspendLayout();
            this.unitsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDuals.Properties)).BeginInit();
            this.navBarGroupControlContainer3.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboDualTolerancePrecision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDualValuePrecision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTolerancePrecision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboValuePrecision.Properties)).BeginInit();
            this.navBarGroupControlContainer4.SuspendLayout();
            this.linesTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLinesOffsetTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLinesGapTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLineStyleButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionLineStyleButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrowStyleButtonEdit.Properties)).BeginInit();
            this.navBarGroupControlContainer5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.suffixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textColorPickEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.viewNavBarGroup;
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer6);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer4);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer5);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1,
            this.ubitsNavBarGroup,
            this.viewNavBarGroup,
            this.precisionNavBarGroup,
            this.appearanceNavBarGroup,
            this.textNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Margin = new System.Windows.Forms.Padding(2);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 331;
            this.navBarControl.Size = new System.Drawing.Size(331, 895);
            this.navBarControl.TabIndex = 0;
            this.navBarControl.Text = "View";
            // 
            // viewNavBarGroup
            // 
            this.viewNavBarGroup.Caption = "View";
            this.viewNavBarGroup.ControlContainer = this.navBarGroupControlContainer1;
            this.viewNavBarGroup.Expanded = true;
            this.viewNavBarGroup.GroupClientHeight = 92;
            this.viewNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.viewNavBarGroup.Name = "viewNavBarGroup";
            this.viewNavBarGroup.Visible = false;
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.tableLayoutPanel2);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(309, 91);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.arrowPositionPropertyComboBox, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.arrowPositionLabel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.textPositionComboBox, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.textPositionLabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.showAdditionalTextCheckBox, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.additionalTextTextBox, 1, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(309, 91);
            this.tableLayoutPanel2.TabIndex = 78;
            // 
            // arrowPositionPropertyComboBox
            // 
            this.arrowPositionPropertyComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arrowPositionPropertyComboBox.EnterMoveNextControl = true;
            this.arrowPositionPropertyComboBox.Location = new System.Drawing.Point(145, 36);
            this.arrowPositionPropertyComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.arrowPositionPropertyComboBox.Name = "arrowPositionPropertyComboBox";
            this.arrowPositionPropertyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.arrowPositionPropertyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.arrowPositionPropertyComboBox.PropertyName = null;
            this.arrowPositionPropertyComboBox.PropertyValue = null;
            this.arrowPositionPropertyComboBox.Size = new System.Drawing.Size(156, 20);
            this.arrowPositionPropertyComboBox.TabIndex = 64;
            this.arrowPositionPropertyComboBox.SelectedIndexChanged += new System.EventHandler(this.ArrowPositionPropertyComboBoxSelectedIndexChanged);
            // 
            // arrowPositionLabel
            // 
            this.arrowPositionLabel.AutoSize = true;
            this.arrowPositionLabel.Location = new System.Drawing.Point(8, 38);
            this.arrowPositionLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.arrowPositionLabel.Name = "arrowPositionLabel";
            this.arrowPositionLabel.Size = new System.Drawing.Size(74, 13);
            this.arrowPositionLabel.TabIndex = 63;
            this.arrowPositionLabel.Text = "Arrow Position";
            // 
            // textPositionComboBox
            // 
            this.textPositionComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textPositionComboBox.EnterMoveNextControl = true;
            this.textPositionComboBox.Location = new System.Drawing.Point(145, 8);
            this.textPositionComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.textPositionComboBox.Name = "textPositionComboBox";
            this.textPositionComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textPositionComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.textPositionComboBox.PropertyName = null;
            this.textPositionComboBox.PropertyValue = null;
            this.textPositionComboBox.Size = new System.Drawing.Size(156, 20);
            this.textPositionComboBox.TabIndex = 62;
            this.textPositionComboBox.SelectedIndexChanged += new System.EventHandler(this.TextPositionComboBoxSelectedIndexChanged);
            // 
            // textPositionLabel
            // 
            this.textPositionLabel.AutoSize = true;
            this.textPositionLabel.Location = new System.Drawing.Point(8, 10);
            this.textPositionLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.textPositionLabel.Name = "textPositionLabel";
            this.textPositionLabel.Size = new System.Drawing.Size(68, 13);
            this.textPositionLabel.TabIndex = 0;
            this.textPositionLabel.Text = "Text Position";
            // 
            // showAdditionalTextCheckBox
            // 
            this.showAdditionalTextCheckBox.AutoSize = true;
            this.showAdditionalTextCheckBox.Location = new System.Drawing.Point(8, 64);
            this.showAdditionalTextCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.showAdditionalTextCheckBox.Name = "showAdditionalTextCheckBox";
            this.showAdditionalTextCheckBox.Size = new System.Drawing.Size(129, 17);
            this.showAdditionalTextCheckBox.TabIndex = 65;
            this.showAdditionalTextCheckBox.Text = "Show Additional Text:";
            this.showAdditionalTextCheckBox.UseVisualStyleBackColor = true;
            this.showAdditionalTextCheckBox.CheckedChanged += new System.EventHandler(this.ShowAdditionalTextCheckBoxCheckedChanged);
            // 
            // additionalTextTextBox
            // 
            this.additionalTextTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.additionalTextTextBox.EnterMoveNextControl = true;
            this.additionalTextTextBox.Location = new System.Drawing.Point(145, 64);
            this.additionalTextTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.additionalTextTextBox.Name = "additionalTextTextBox";
            this.additionalTextTextBox.PropertyName = null;
            this.additionalTextTextBox.Size = new System.Drawing.Size(156, 20);
            this.additionalTextTextBox.TabIndex = 66;
            this.additionalTextTextBox.PropertyValueChangeCommitted += new System.EventHandler(this.AdditionalTextTextBoxPropertyValueChangeCommitted);
            // 
            // navBarGroupControlContainer6
            // 
            this.navBarGroupControlContainer6.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer6.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer6.Controls.Add(this.ordinateDimensionsTable);
            this.navBarGroupControlContainer6.Name = "navBarGroupControlContainer6";
            this.navBarGroupControlContainer6.Size = new System.Drawing.Size(309, 107);
            this.navBarGroupControlContainer6.TabIndex = 7;
            // 
            // ordinateDimensionsTable
            // 
            this.ordinateDimensionsTable.AllowUserToAddRows = false;
            this.ordinateDimensionsTable.AllowUserToDeleteRows = false;
            this.ordinateDimensionsTable.AllowUserToOrderColumns = true;
            this.ordinateDimensionsTable.AllowUserToResizeRows = false;
            this.ordinateDimensionsTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.ordinateDimensionsTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.ordinateDimensionsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ordinateDimensionsTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnValue,
            this.columnToleranceType,
            this.columnPositiveTolerance,
            this.columnNegativeTolerance});
            this.ordinateDimensionsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ordinateDimensionsTable.Location = new System.Drawing.Point(0, 0);
            this.ordinateDimensionsTable.MultiSelect = false;
            this.ordinateDimensionsTable.Name = "ordinateDimensionsTable";
            this.ordinateDimensionsTable.RowHeadersVisible = false;
            this.ordinateDimensionsTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.ordinateDimensionsTable.Size = new System.Drawing.Size(309, 107);
            this.ordinateDimensionsTable.TabIndex = 2;
            this.ordinateDimensionsTable.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OrdinateDimensionsTableCellClick);
            this.ordinateDimensionsTable.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OrdinateDimensionsTableCellDoubleClick);
            this.ordinateDimensionsTable.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.OrdinateDimensionsTableCellValueChanged);
            this.ordinateDimensionsTable.CurrentCellDirtyStateChanged += new System.EventHandler(this.OrdinateDimensionsTableCurrentCellDirtyStateChanged);
            // 
            // columnValue
            // 
            this.columnValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.columnValue.HeaderText = "Value";
            this.columnValue.Name = "columnValue";
            this.columnValue.ReadOnly = true;
            this.columnValue.Width = 59;
            // 
            // columnToleranceType
            // 
            this.columnToleranceType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnToleranceType.HeaderText = "Tolerance Type";
            this.columnToleranceType.Name = "columnToleranceType";
            // 
            // columnPositiveTolerance
            // 
            this.columnPositiveTolerance.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnPositiveTolerance.HeaderText = "Positive Tolerance";
            this.columnPositiveTolerance.Name = "columnPositiveTolerance";
            // 
            // columnNegativeTolerance
            // 
            this.columnNegativeTolerance.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnNegativeTolerance.HeaderText = "Negative Tolerance";
            this.columnNegativeTolerance.Name = "columnNegativeTolerance";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer2.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer2.Controls.Add(this.unitsTableLayoutPanel);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(309, 109);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // unitsTableLayoutPanel
            // 
            this.unitsTableLayoutPanel.AutoSize = true;
            this.unitsTableLayoutPanel.ColumnCount = 2;
            this.unitsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.unitsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.unitsTableLayoutPanel.Controls.Add(this.unitsLabel, 0, 1);
            this.unitsTableLayoutPanel.Controls.Add(this.comboUnits, 1, 1);
            this.unitsTableLayoutPanel.Controls.Add(this.checkShowUnits, 0, 0);
            this.unitsTableLayoutPanel.Controls.Add(this.comboDuals, 1, 3);
            this.unitsTableLayoutPanel.Controls.Add(this.checkShowDualUnits, 0, 2);
            this.unitsTableLayoutPanel.Controls.Add(this.label1, 0, 3);
            this.unitsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitsTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.unitsTableLayoutPanel.Name = "unitsTableLayoutPanel";
            this.unitsTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.unitsTableLayoutPanel.RowCount = 4;
            this.unitsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.unitsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.unitsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.unitsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.unitsTableLayoutPanel.Size = new System.Drawing.Size(309, 109);
            this.unitsTableLayoutPanel.TabIndex = 2;
            // 
            // unitsLabel
            // 
            this.unitsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.unitsLabel.AutoSize = true;
            this.unitsLabel.Location = new System.Drawing.Point(8, 36);
            this.unitsLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.unitsLabel.Name = "unitsLabel";
            this.unitsLabel.Size = new System.Drawing.Size(68, 13);
            this.unitsLabel.TabIndex = 0;
            this.unitsLabel.Text = "Primary Units";
            // 
            // comboUnits
            // 
            this.comboUnits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboUnits.EnterMoveNextControl = true;
            this.comboUnits.Location = new System.Drawing.Point(84, 34);
            this.comboUnits.Margin = new System.Windows.Forms.Padding(4);
            this.comboUnits.Name = "comboUnits";
            this.comboUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboUnits.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboUnits.PropertyName = null;
            this.comboUnits.PropertyValue = null;
            this.comboUnits.Size = new System.Drawing.Size(217, 20);
            this.comboUnits.TabIndex = 7;
            this.comboUnits.PropertyValueChangeCommitted += new System.EventHandler(this.UnitsComboBoxPropertyValueChangeCommitted);
            // 
            // checkShowUnits
            // 
            this.checkShowUnits.AutoSize = true;
            this.unitsTableLayoutPanel.SetColumnSpan(this.checkShowUnits, 2);
            this.checkShowUnits.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkShowUnits.Location = new System.Drawing.Point(8, 9);
            this.checkShowUnits.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.checkShowUnits.Name = "checkShowUnits";
            this.checkShowUnits.Size = new System.Drawing.Size(293, 17);
            this.checkShowUnits.TabIndex = 5;
            this.checkShowUnits.Text = "Show Unit Names";
            this.checkShowUnits.UseVisualStyleBackColor = true;
            this.checkShowUnits.CheckedChanged += new System.EventHandler(this.ShowUnitNamesCheckBoxCheckedChanged);
            // 
            // comboDuals
            // 
            this.comboDuals.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboDuals.EnterMoveNextControl = true;
            this.comboDuals.Location = new System.Drawing.Point(84, 85);
            this.comboDuals.Margin = new System.Windows.Forms.Padding(4);
            this.comboDuals.Name = "comboDuals";
            this.comboDuals.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboDuals.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboDuals.PropertyName = null;
            this.comboDuals.PropertyValue = null;
            this.comboDuals.Size = new System.Drawing.Size(217, 20);
            this.comboDuals.TabIndex = 8;
            this.comboDuals.PropertyValueChangeCommitted += new System.EventHandler(this.ComboDualsPropertyValueChangeCommitted);
            // 
            // checkShowDualUnits
            // 
            this.checkShowDualUnits.AutoSize = true;
            this.unitsTableLayoutPanel.SetColumnSpan(this.checkShowDualUnits, 2);
            this.checkShowDualUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkShowDualUnits.Location = new System.Drawing.Point(7, 61);
            this.checkShowDualUnits.Name = "checkShowDualUnits";
            this.checkShowDualUnits.Size = new System.Drawing.Size(295, 17);
            this.checkShowDualUnits.TabIndex = 9;
            this.checkShowDualUnits.Text = "Dual Units";
            this.checkShowDualUnits.UseVisualStyleBackColor = true;
            this.checkShowDualUnits.CheckedChanged += new System.EventHandler(this.CheckShowDualsCheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 87);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Dual Units";
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer3.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer3.Controls.Add(this.tableLayoutPanel3);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new System.Drawing.Size(309, 124);
            this.navBarGroupControlContainer3.TabIndex = 2;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.comboDualTolerancePrecision, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.comboDualValuePrecision, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.comboTolerancePrecision, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.tolerancePrecisionLabel, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.comboValuePrecision, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.valuePrecisionLabel, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelDualValue, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelDualTolerance, 0, 3);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(309, 124);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // comboDualTolerancePrecision
            // 
            this.comboDualTolerancePrecision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboDualTolerancePrecision.EnterMoveNextControl = true;
            this.comboDualTolerancePrecision.Location = new System.Drawing.Point(142, 92);
            this.comboDualTolerancePrecision.Margin = new System.Windows.Forms.Padding(4);
            this.comboDualTolerancePrecision.Name = "comboDualTolerancePrecision";
            this.comboDualTolerancePrecision.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboDualTolerancePrecision.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboDualTolerancePrecision.PropertyName = null;
            this.comboDualTolerancePrecision.PropertyValue = null;
            this.comboDualTolerancePrecision.Size = new System.Drawing.Size(159, 20);
            this.comboDualTolerancePrecision.TabIndex = 16;
            this.comboDualTolerancePrecision.PropertyValueChangeCommitted += new System.EventHandler(this.ComboDualTolerancePropertyValueChangeCommitted);
            // 
            // comboDualValuePrecision
            // 
            this.comboDualValuePrecision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboDualValuePrecision.EnterMoveNextControl = true;
            this.comboDualValuePrecision.Location = new System.Drawing.Point(142, 36);
            this.comboDualValuePrecision.Margin = new System.Windows.Forms.Padding(4);
            this.comboDualValuePrecision.Name = "comboDualValuePrecision";
            this.comboDualValuePrecision.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboDualValuePrecision.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboDualValuePrecision.PropertyName = null;
            this.comboDualValuePrecision.PropertyValue = null;
            this.comboDualValuePrecision.Size = new System.Drawing.Size(159, 20);
            this.comboDualValuePrecision.TabIndex = 14;
            this.comboDualValuePrecision.PropertyValueChangeCommitted += new System.EventHandler(this.ComboDualValuePropertyValueChangeCommitted);
            // 
            // comboTolerancePrecision
            // 
            this.comboTolerancePrecision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboTolerancePrecision.EnterMoveNextControl = true;
            this.comboTolerancePrecision.Location = new System.Drawing.Point(142, 64);
            this.comboTolerancePrecision.Margin = new System.Windows.Forms.Padding(4);
            this.comboTolerancePrecision.Name = "comboTolerancePrecision";
            this.comboTolerancePrecision.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboTolerancePrecision.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboTolerancePrecision.PropertyName = null;
            this.comboTolerancePrecision.PropertyValue = null;
            this.comboTolerancePrecision.Size = new System.Drawing.Size(159, 20);
            this.comboTolerancePrecision.TabIndex = 12;
            this.comboTolerancePrecision.PropertyValueChangeCommitted += new System.EventHandler(this.TolerancePrecisionComboBoxPropertyValueChangeCommitted);
            // 
            // tolerancePrecisionLabel
            // 
            this.tolerancePrecisionLabel.AutoSize = true;
            this.tolerancePrecisionLabel.Location = new System.Drawing.Point(8, 66);
            this.tolerancePrecisionLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.tolerancePrecisionLabel.Name = "tolerancePrecisionLabel";
            this.tolerancePrecisionLabel.Size = new System.Drawing.Size(101, 13);
            this.tolerancePrecisionLabel.TabIndex = 11;
            this.tolerancePrecisionLabel.Text = "Tolerance Precision";
            // 
            // comboValuePrecision
            // 
            this.comboValuePrecision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboValuePrecision.EnterMoveNextControl = true;
            this.comboValuePrecision.Location = new System.Drawing.Point(142, 8);
            this.comboValuePrecision.Margin = new System.Windows.Forms.Padding(4);
            this.comboValuePrecision.Name = "comboValuePrecision";
            this.comboValuePrecision.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboValuePrecision.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboValuePrecision.PropertyName = null;
            this.comboValuePrecision.PropertyValue = null;
            this.comboValuePrecision.Size = new System.Drawing.Size(159, 20);
            this.comboValuePrecision.TabIndex = 10;
            this.comboValuePrecision.PropertyValueChangeCommitted += new System.EventHandler(this.ValuePrecisionComboBoxPropertyValueChangeCommitted);
            // 
            // valuePrecisionLabel
            // 
            this.valuePrecisionLabel.AutoSize = true;
            this.valuePrecisionLabel.Location = new System.Drawing.Point(8, 10);
            this.valuePrecisionLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.valuePrecisionLabel.Name = "valuePrecisionLabel";
            this.valuePrecisionLabel.Size = new System.Drawing.Size(80, 13);
            this.valuePrecisionLabel.TabIndex = 6;
            this.valuePrecisionLabel.Text = "Value Precision";
            // 
            // labelDualValue
            // 
            this.labelDualValue.AutoSize = true;
            this.labelDualValue.Location = new System.Drawing.Point(8, 38);
            this.labelDualValue.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.labelDualValue.Name = "labelDualValue";
            this.labelDualValue.Size = new System.Drawing.Size(105, 13);
            this.labelDualValue.TabIndex = 13;
            this.labelDualValue.Text = "Dual Value Precision";
            // 
            // labelDualTolerance
            // 
            this.labelDualTolerance.AutoSize = true;
            this.labelDualTolerance.Location = new System.Drawing.Point(8, 94);
            this.labelDualTolerance.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.labelDualTolerance.Name = "labelDualTolerance";
            this.labelDualTolerance.Size = new System.Drawing.Size(126, 13);
            this.labelDualTolerance.TabIndex = 15;
            this.labelDualTolerance.Text = "Dual Tolerance Precision";
            // 
            // navBarGroupControlContainer4
            // 
            this.navBarGroupControlContainer4.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer4.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer4.Controls.Add(this.linesTableLayoutPanel);
            this.navBarGroupControlContainer4.Name = "navBarGroupControlContainer4";
            this.navBarGroupControlContainer4.Size = new System.Drawing.Size(309, 149);
            this.navBarGroupControlContainer4.TabIndex = 3;
            // 
            // linesTableLayoutPanel
            // 
            this.linesTableLayoutPanel.ColumnCount = 2;
            this.linesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.linesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.linesTableLayoutPanel.Controls.Add(this.arrowStyleLabel, 0, 4);
            this.linesTableLayoutPanel.Controls.Add(this.extensionLinesOffsetTextBox, 1, 3);
            this.linesTableLayoutPanel.Controls.Add(this.extensionLinesOffsetLabel, 0, 3);
            this.linesTableLayoutPanel.Controls.Add(this.extensionLinesGapTextBox, 1, 2);
            this.linesTableLayoutPanel.Controls.Add(this.extensionsLineGapLabel, 0, 2);
            this.linesTableLayoutPanel.Controls.Add(this.extensionLineStyleButtonEdit, 1, 1);
            this.linesTableLayoutPanel.Controls.Add(this.extensionLineStyleLabel, 0, 1);
            this.linesTableLayoutPanel.Controls.Add(this.dimensionLineStyleLabel, 0, 0);
            this.linesTableLayoutPanel.Controls.Add(this.dimensionLineStyleButtonEdit, 1, 0);
            this.linesTableLayoutPanel.Controls.Add(this.arrowStyleButtonEdit, 1, 4);
            this.linesTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linesTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.linesTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.linesTableLayoutPanel.Name = "linesTableLayoutPanel";
            this.linesTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.linesTableLayoutPanel.RowCount = 5;
            this.linesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.linesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.linesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.linesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.linesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.linesTableLayoutPanel.Size = new System.Drawing.Size(309, 149);
            this.linesTableLayoutPanel.TabIndex = 3;
            // 
            // arrowStyleLabel
            // 
            this.arrowStyleLabel.AutoSize = true;
            this.arrowStyleLabel.Location = new System.Drawing.Point(8, 122);
            this.arrowStyleLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.arrowStyleLabel.Name = "arrowStyleLabel";
            this.arrowStyleLabel.Size = new System.Drawing.Size(60, 13);
            this.arrowStyleLabel.TabIndex = 82;
            this.arrowStyleLabel.Text = "Arrow Style";
            // 
            // extensionLinesOffsetTextBox
            // 
            this.extensionLinesOffsetTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.extensionLinesOffsetTextBox.EnterMoveNextControl = true;
            this.extensionLinesOffsetTextBox.Location = new System.Drawing.Point(128, 92);
            this.extensionLinesOffsetTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.extensionLinesOffsetTextBox.MaxValue = null;
            this.extensionLinesOffsetTextBox.MinValue = null;
            this.extensionLinesOffsetTextBox.Name = "extensionLinesOffsetTextBox";
            this.extensionLinesOffsetTextBox.PropertyName = null;
            this.extensionLinesOffsetTextBox.Size = new System.Drawing.Size(173, 20);
            this.extensionLinesOffsetTextBox.TabIndex = 81;
            this.extensionLinesOffsetTextBox.PropertyValueChangeCommitted += new System.EventHandler(this.ExtensionLinesOffsetTextBoxPropertyValueChangeCommitted);
            // 
            // extensionLinesOffsetLabel
            // 
            this.extensionLinesOffsetLabel.AutoSize = true;
            this.extensionLinesOffsetLabel.Location = new System.Drawing.Point(8, 94);
            this.extensionLinesOffsetLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.extensionLinesOffsetLabel.Name = "extensionLinesOffsetLabel";
            this.extensionLinesOffsetLabel.Size = new System.Drawing.Size(112, 13);
            this.extensionLinesOffsetLabel.TabIndex = 80;
            this.extensionLinesOffsetLabel.Text = "Extension Lines Offset";
            // 
            // extensionLinesGapTextBox
            // 
            this.extensionLinesGapTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.extensionLinesGapTextBox.EnterMoveNextControl = true;
            this.extensionLinesGapTextBox.Location = new System.Drawing.Point(128, 64);
            this.extensionLinesGapTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.extensionLinesGapTextBox.MaxValue = null;
            this.extensionLinesGapTextBox.MinValue = null;
            this.extensionLinesGapTextBox.Name = "extensionLinesGapTextBox";
            this.extensionLinesGapTextBox.PropertyName = null;
            this.extensionLinesGapTextBox.Size = new System.Drawing.Size(173, 20);
            this.extensionLinesGapTextBox.TabIndex = 79;
            this.extensionLinesGapTextBox.PropertyValueChangeCommitted += new System.EventHandler(this.ExtensionLinesGapTextBoxPropertyValueChangeCommitted);
            // 
            // extensionsLineGapLabel
            // 
            this.extensionsLineGapLabel.AutoSize = true;
            this.extensionsLineGapLabel.Location = new System.Drawing.Point(8, 66);
            this.extensionsLineGapLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.extensionsLineGapLabel.Name = "extensionsLineGapLabel";
            this.extensionsLineGapLabel.Size = new System.Drawing.Size(104, 13);
            this.extensionsLineGapLabel.TabIndex = 9;
            this.extensionsLineGapLabel.Text = "Extension Lines Gap";
            // 
            // extensionLineStyleButtonEdit
            // 
            this.extensionLineStyleButtonEdit.ComponentCompositionService = null;
            this.extensionLineStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extensionLineStyleButtonEdit.EditValue = "#FF000000 ";
            this.extensionLineStyleButtonEdit.LineStyleSettings = null;
            this.extensionLineStyleButtonEdit.Location = new System.Drawing.Point(128, 36);
            this.extensionLineStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.extensionLineStyleButtonEdit.Name = "extensionLineStyleButtonEdit";
            this.extensionLineStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.extensionLineStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.extensionLineStyleButtonEdit.Properties.LineStyleSettings = null;
            this.extensionLineStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.extensionLineStyleButtonEdit.Size = new System.Drawing.Size(173, 20);
            this.extensionLineStyleButtonEdit.TabIndex = 8;
            this.extensionLineStyleButtonEdit.LineStyleChanged += new System.EventHandler(this.ExtensionLineStyleButtonEditLineStyleChanged);
            // 
            // extensionLineStyleLabel
            // 
            this.extensionLineStyleLabel.AutoSize = true;
            this.extensionLineStyleLabel.Location = new System.Drawing.Point(8, 38);
            this.extensionLineStyleLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.extensionLineStyleLabel.Name = "extensionLineStyleLabel";
            this.extensionLineStyleLabel.Size = new System.Drawing.Size(102, 13);
            this.extensionLineStyleLabel.TabIndex = 6;
            this.extensionLineStyleLabel.Text = "Extension Line Style";
            // 
            // dimensionLineStyleLabel
            // 
            this.dimensionLineStyleLabel.AutoSize = true;
            this.dimensionLineStyleLabel.Location = new System.Drawing.Point(8, 10);
            this.dimensionLineStyleLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.dimensionLineStyleLabel.Name = "dimensionLineStyleLabel";
            this.dimensionLineStyleLabel.Size = new System.Drawing.Size(105, 13);
            this.dimensionLineStyleLabel.TabIndex = 0;
            this.dimensionLineStyleLabel.Text = "Dimension Line Style";
            // 
            // dimensionLineStyleButtonEdit
            // 
            this.dimensionLineStyleButtonEdit.ComponentCompositionService = null;
            this.dimensionLineStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dimensionLineStyleButtonEdit.EditValue = "#FF000000 ";
            this.dimensionLineStyleButtonEdit.LineStyleSettings = null;
            this.dimensionLineStyleButtonEdit.Location = new System.Drawing.Point(128, 8);
            this.dimensionLineStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.dimensionLineStyleButtonEdit.Name = "dimensionLineStyleButtonEdit";
            this.dimensionLineStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dimensionLineStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.dimensionLineStyleButtonEdit.Properties.LineStyleSettings = null;
            this.dimensionLineStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dimensionLineStyleButtonEdit.Size = new System.Drawing.Size(173, 20);
            this.dimensionLineStyleButtonEdit.TabIndex = 7;
            this.dimensionLineStyleButtonEdit.LineStyleChanged += new System.EventHandler(this.DimensionLineStyleButtonEditLineStyleChanged);
            // 
            // arrowStyleButtonEdit
            // 
            this.arrowStyleButtonEdit.ComponentCompositionService = null;
            this.arrowStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arrowStyleButtonEdit.Location = new System.Drawing.Point(128, 120);
            this.arrowStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.arrowStyleButtonEdit.Name = "arrowStyleButtonEdit";
            this.arrowStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.arrowStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.arrowStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.arrowStyleButtonEdit.Size = new System.Drawing.Size(173, 20);
            this.arrowStyleButtonEdit.TabIndex = 83;
            this.arrowStyleButtonEdit.ToolTip = "   ";
            this.arrowStyleButtonEdit.ArrowStyleChanged += new System.EventHandler(this.ArrowStyleButtonEditArrowStyleChanged);
            // 
            // navBarGroupControlContainer5
            // 
            this.navBarGroupControlContainer5.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer5.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer5.Controls.Add(this.tableLayoutPanel1);
            this.navBarGroupControlContainer5.Name = "navBarGroupControlContainer5";
            this.navBarGroupControlContainer5.Size = new System.Drawing.Size(309, 139);
            this.navBarGroupControlContainer5.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.textColorLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.suffixTextBox, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.suffixLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.prefixLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.fontLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.fontButtonEdit, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.prefixTextBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.useDocumentFontCheckBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textColorPickEdit, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(309, 139);
            this.tableLayoutPanel1.TabIndex = 78;
            // 
            // textColorLabel
            // 
            this.textColorLabel.AutoSize = true;
            this.textColorLabel.Location = new System.Drawing.Point(8, 61);
            this.textColorLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.textColorLabel.Name = "textColorLabel";
            this.textColorLabel.Size = new System.Drawing.Size(55, 13);
            this.textColorLabel.TabIndex = 69;
            this.textColorLabel.Text = "Text Color";
            // 
            // suffixTextBox
            // 
            this.suffixTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.suffixTextBox.EnterMoveNextControl = true;
            this.suffixTextBox.Location = new System.Drawing.Point(71, 115);
            this.suffixTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.suffixTextBox.Name = "suffixTextBox";
            this.suffixTextBox.PropertyName = null;
            this.suffixTextBox.Size = new System.Drawing.Size(230, 20);
            this.suffixTextBox.TabIndex = 67;
            this.suffixTextBox.PropertyValueChangeCommitted += new System.EventHandler(this.SuffixTextBoxPropertyValueChangeCommitted);
            // 
            // suffixLabel
            // 
            this.suffixLabel.AutoSize = true;
            this.suffixLabel.Location = new System.Drawing.Point(8, 117);
            this.suffixLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.suffixLabel.Name = "suffixLabel";
            this.suffixLabel.Size = new System.Drawing.Size(33, 13);
            this.suffixLabel.TabIndex = 66;
            this.suffixLabel.Text = "Suffix";
            // 
            // prefixLabel
            // 
            this.prefixLabel.AutoSize = true;
            this.prefixLabel.Location = new System.Drawing.Point(8, 89);
            this.prefixLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.prefixLabel.Name = "prefixLabel";
            this.prefixLabel.Size = new System.Drawing.Size(33, 13);
            this.prefixLabel.TabIndex = 64;
            this.prefixLabel.Text = "Prefix";
            // 
            // fontLabel
            // 
            this.fontLabel.AutoSize = true;
            this.fontLabel.Location = new System.Drawing.Point(8, 33);
            this.fontLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.fontLabel.Name = "fontLabel";
            this.fontLabel.Size = new System.Drawing.Size(52, 13);
            this.fontLabel.TabIndex = 6;
            this.fontLabel.Text = "Text Font";
            // 
            // fontButtonEdit
            // 
            this.fontButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fontButtonEdit.EditValue = "Arial, 8pt";
            this.fontButtonEdit.Location = new System.Drawing.Point(71, 31);
            this.fontButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.fontButtonEdit.Name = "fontButtonEdit";
            this.fontButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.fontButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fontButtonEdit.Size = new System.Drawing.Size(230, 20);
            this.fontButtonEdit.TabIndex = 63;
            this.fontButtonEdit.FontStyleChanged += new System.EventHandler<System.EventArgs>(this.FontButtonEditFontStyleChanged);
            // 
            // prefixTextBox
            // 
            this.prefixTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prefixTextBox.EnterMoveNextControl = true;
            this.prefixTextBox.Location = new System.Drawing.Point(71, 87);
            this.prefixTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.prefixTextBox.Name = "prefixTextBox";
            this.prefixTextBox.PropertyName = null;
            this.prefixTextBox.Size = new System.Drawing.Size(230, 20);
            this.prefixTextBox.TabIndex = 65;
            this.prefixTextBox.PropertyValueChangeCommitted += new System.EventHandler(this.PrefixTextBoxPropertyValueChangeCommitted);
            // 
            // useDocumentFontCheckBox
            // 
            this.useDocumentFontCheckBox.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.useDocumentFontCheckBox, 2);
            this.useDocumentFontCheckBox.Location = new System.Drawing.Point(7, 7);
            this.useDocumentFontCheckBox.Name = "useDocumentFontCheckBox";
            this.useDocumentFontCheckBox.Size = new System.Drawing.Size(121, 17);
            this.useDocumentFontCheckBox.TabIndex = 68;
            this.useDocumentFontCheckBox.Text = "Use Document Font";
            this.useDocumentFontCheckBox.UseVisualStyleBackColor = true;
            this.useDocumentFontCheckBox.CheckedChanged += new System.EventHandler(this.UseDocumentFontCheckBoxCheckedChanged);
            // 
            // textColorPickEdit
            // 
            this.textColorPickEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textColorPickEdit.EditValue = System.Drawing.Color.Empty;
            this.textColorPickEdit.Location = new System.Drawing.Point(71, 59);
            this.textColorPickEdit.Margin = new System.Windows.Forms.Padding(4);
            this.textColorPickEdit.Name = "textColorPickEdit";
            this.textColorPickEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textColorPickEdit.Size = new System.Drawing.Size(230, 20);
            this.textColorPickEdit.TabIndex = 70;
            this.textColorPickEdit.ColorChanged += new System.EventHandler(this.TextColorPickEditColorChanged);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "Ordinate Dimensions";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer6;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 108;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // ubitsNavBarGroup
            // 
            this.ubitsNavBarGroup.Caption = "Units";
            this.ubitsNavBarGroup.ControlContainer = this.navBarGroupControlContainer2;
            this.ubitsNavBarGroup.Expanded = true;
            this.ubitsNavBarGroup.GroupClientHeight = 110;
            this.ubitsNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.ubitsNavBarGroup.Name = "ubitsNavBarGroup";
            // 
            // precisionNavBarGroup
            // 
            this.precisionNavBarGroup.Caption = "Precision";
            this.precisionNavBarGroup.ControlContainer = this.navBarGroupControlContainer3;
            this.precisionNavBarGroup.Expanded = true;
            this.precisionNavBarGroup.GroupClientHeight = 125;
            this.precisionNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.precisionNavBarGroup.Name = "precisionNavBarGroup";
            // 
            // appearanceNavBarGroup
            // 
            this.appearanceNavBarGroup.Caption = "Appearance";
            this.appearanceNavBarGroup.ControlContainer = this.navBarGroupControlContainer4;
            this.appearanceNavBarGroup.Expanded = true;
            this.appearanceNavBarGroup.GroupClientHeight = 150;
            this.appearanceNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.appearanceNavBarGroup.Name = "appearanceNavBarGroup";
            // 
            // textNavBarGroup
            // 
            this.textNavBarGroup.Caption = "Text";
            this.textNavBarGroup.ControlContainer = this.navBarGroupControlContainer5;
            this.textNavBarGroup.Expanded = true;
            this.textNavBarGroup.GroupClientHeight = 140;
            this.textNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.textNavBarGroup.Name = "textNavBarGroup";
            // 
            // OrdinateDimensionsPropertiesUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl);
            this.Name = "OrdinateDimensionsPropertiesUi";
            this.Size = new System.Drawing.Size(331, 895);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.arrowPositionPropertyComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPositionComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.additionalTextTextBox.Properties)).EndInit();
            this.navBarGroupControlContainer6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ordinateDimensionsTable)).EndInit();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            this.navBarGroupControlContainer2.PerformLayout();
            this.unitsTableLayoutPanel.ResumeLayout(false);
            this.unitsTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDuals.Properties)).EndInit();
            this.navBarGroupControlContainer3.ResumeLayout(false);
            this.navBarGroupControlContainer3.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboDualTolerancePrecision.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDualValuePrecision.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTolerancePrecision.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboValuePrecision.Properties)).EndInit();
            this.navBarGroupControlContainer4.ResumeLayout(false);
            this.linesTableLayoutPanel.ResumeLayout(false);
            this.linesTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLinesOffsetTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLinesGapTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLineStyleButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionLineStyleButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrowStyleButtonEdit.Properties)).EndInit();
            this.navBarGroupControlContainer5.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.suffixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textColorPickEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private ExtendedNavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup viewNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private PropertyComboBox arrowPositionPropertyComboBox;
        private System.Windows.Forms.Label arrowPositionLabel;
        private PropertyComboBox textPositionComboBox;
        private System.Windows.Forms.Label textPositionLabel;
        private System.Windows.Forms.CheckBox showAdditionalTextCheckBox;
        private StringTextBox additionalTextTextBox;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer4;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer5;
        private DevExpress.XtraNavBar.NavBarGroup ubitsNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroup precisionNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroup appearanceNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroup textNavBarGroup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label textColorLabel;
        private StringTextBox suffixTextBox;
        private System.Windows.Forms.Label suffixLabel;
        private System.Windows.Forms.Label prefixLabel;
        private System.Windows.Forms.Label fontLabel;
        private FontButtonEdit fontButtonEdit;
        private StringTextBox prefixTextBox;
        private System.Windows.Forms.CheckBox useDocumentFontCheckBox;
        private ExtendedColorPicker textColorPickEdit;
        private System.Windows.Forms.TableLayoutPanel linesTableLayoutPanel;
        private System.Windows.Forms.Label arrowStyleLabel;
        private LengthTextBox extensionLinesOffsetTextBox;
        private System.Windows.Forms.Label extensionLinesOffsetLabel;
        private LengthTextBox extensionLinesGapTextBox;
        private System.Windows.Forms.Label extensionsLineGapLabel;
        private LineStyleButtonEdit extensionLineStyleButtonEdit;
        private System.Windows.Forms.Label extensionLineStyleLabel;
        private System.Windows.Forms.Label dimensionLineStyleLabel;
        private LineStyleButtonEdit dimensionLineStyleButtonEdit;
        private ArrowStyleButtonEdit arrowStyleButtonEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private PropertyComboBox comboTolerancePrecision;
        private System.Windows.Forms.Label tolerancePrecisionLabel;
        private PropertyComboBox comboValuePrecision;
        private System.Windows.Forms.Label valuePrecisionLabel;
        private System.Windows.Forms.TableLayoutPanel unitsTableLayoutPanel;
        private System.Windows.Forms.Label unitsLabel;
        private PropertyComboBox comboUnits;
        private System.Windows.Forms.CheckBox checkShowUnits;
        private PropertyComboBox comboDuals;
        private System.Windows.Forms.CheckBox checkShowDualUnits;
        private System.Windows.Forms.Label label1;
        private PropertyComboBox comboDualTolerancePrecision;
        private PropertyComboBox comboDualValuePrecision;
        private System.Windows.Forms.Label labelDualValue;
        private System.Windows.Forms.Label labelDualTolerance;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer6;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private System.Windows.Forms.DataGridView ordinateDimensionsTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnValue;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnToleranceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPositiveTolerance;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnNegativeTolerance;
    }
}
