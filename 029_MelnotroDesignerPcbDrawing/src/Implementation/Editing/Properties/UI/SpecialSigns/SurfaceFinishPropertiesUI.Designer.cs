namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.SpecialSigns
{
    public partial class SurfaceFinishPropertiesUI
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.navBarControl = new Melnotro.Designer.PcbDrawing.ExtendedNavBarControl();
            this.viewNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.viewNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.viewTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.useLeaderCheckBox = new System.Windows.Forms.CheckBox();
            this.extensionLineStyleLabel = new System.Windows.Forms.Label();
            this.symbolLineStyleLabel = new System.Windows.Forms.Label();
            this.symbolLabel = new System.Windows.Forms.Label();
            this.symbolPropertyComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.symbolLineStyleButtonEdit = new Melnotro.Designer.PcbDrawing.LineStyleButtonEdit();
            this.extensionLineStyleButtonEdit = new Melnotro.Designer.PcbDrawing.LineStyleButtonEdit();
            this.secondRequirementNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.valueTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.layAndOrientationLabel = new System.Windows.Forms.Label();
            this.layAndOrientationPropertyComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.allowDifferentRequirementsCheckBox = new System.Windows.Forms.CheckBox();
            this.machiningAllowanceLabel = new System.Windows.Forms.Label();
            this.machiningAllowanceStringTextBox = new Melnotro.Designer.PcbDrawing.StringTextBox();
            this.manufacturingMethodLabel = new System.Windows.Forms.Label();
            this.manufacturingMethodStringTextBox = new Melnotro.Designer.PcbDrawing.StringTextBox();
            this.firstRequirementLabel = new System.Windows.Forms.Label();
            this.firstRequirementStringTextBox = new Melnotro.Designer.PcbDrawing.StringTextBox();
            this.secondRequirementLabel = new System.Windows.Forms.Label();
            this.secondRequirementStringTextBox = new Melnotro.Designer.PcbDrawing.StringTextBox();
            this.fontNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.fontTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.textColorPickEdit = new Melnotro.Designer.PcbDrawing.ExtendedColorPicker();
            this.textFontButtonEdit = new Melnotro.Designer.PcbDrawing.FontButtonEdit();
            this.useDocumentFontForTextCheckBox = new System.Windows.Forms.CheckBox();
            this.textFontLabel = new System.Windows.Forms.Label();
            this.textColorLabel = new System.Windows.Forms.Label();
            this.valueNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.fontNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.extensionLinesGapTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.extensionsLineGapLabel = new System.Windows.Forms.Label();
            this.extensionLinesOffsetTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.extensionLinesOffsetLabel = new System.Windows.Forms.Label();
            this.arrowStyleLabel = new System.Windows.Forms.Label();
            this.arrowStyleButtonEdit = new Melnotro.Designer.PcbDrawing.ArrowStyleButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.viewNavBarGroupControlContainer.SuspendLayout();
            this.viewTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.symbolPropertyComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolLineStyleButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLineStyleButtonEdit.Properties)).BeginInit();
            this.secondRequirementNavBarGroupControlContainer.SuspendLayout();
            this.valueTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layAndOrientationPropertyComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.machiningAllowanceStringTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manufacturingMethodStringTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstRequirementStringTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondRequirementStringTextBox.Properties)).BeginInit();
            this.fontNavBarGroupControlContainer.SuspendLayout();
            this.fontTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textColorPickEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFontButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLinesGapTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLinesOffsetTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrowStyleButtonEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.viewNavBarGroup;
            this.navBarControl.Controls.Add(this.viewNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.secondRequirementNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.fontNavBarGroupControlContainer);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.viewNavBarGroup,
            this.valueNavBarGroup,
            this.fontNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 336;
            this.navBarControl.Size = new System.Drawing.Size(336, 546);
            this.navBarControl.TabIndex = 0;
            this.navBarControl.Text = "extendedNavBarControl1";
            // 
            // viewNavBarGroup
            // 
            this.viewNavBarGroup.Caption = "View";
            this.viewNavBarGroup.ControlContainer = this.viewNavBarGroupControlContainer;
            this.viewNavBarGroup.Expanded = true;
            this.viewNavBarGroup.GroupClientHeight = 195;
            this.viewNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.viewNavBarGroup.Name = "viewNavBarGroup";
            // 
            // viewNavBarGroupControlContainer
            // 
            this.viewNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.viewNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.viewNavBarGroupControlContainer.Controls.Add(this.viewTableLayoutPanel);
            this.viewNavBarGroupControlContainer.Name = "viewNavBarGroupControlContainer";
            this.viewNavBarGroupControlContainer.Size = new System.Drawing.Size(314, 194);
            this.viewNavBarGroupControlContainer.TabIndex = 0;
            // 
            // viewTableLayoutPanel
            // 
            this.viewTableLayoutPanel.ColumnCount = 2;
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.viewTableLayoutPanel.Controls.Add(this.arrowStyleLabel, 0, 5);
            this.viewTableLayoutPanel.Controls.Add(this.arrowStyleButtonEdit, 1, 5);
            this.viewTableLayoutPanel.Controls.Add(this.extensionLinesOffsetTextBox, 1, 4);
            this.viewTableLayoutPanel.Controls.Add(this.extensionLinesOffsetLabel, 0, 4);
            this.viewTableLayoutPanel.Controls.Add(this.extensionLinesGapTextBox, 1, 3);
            this.viewTableLayoutPanel.Controls.Add(this.extensionsLineGapLabel, 0, 3);
            this.viewTableLayoutPanel.Controls.Add(this.extensionLineStyleLabel, 0, 2);
            this.viewTableLayoutPanel.Controls.Add(this.symbolLineStyleLabel, 0, 1);
            this.viewTableLayoutPanel.Controls.Add(this.symbolLabel, 0, 0);
            this.viewTableLayoutPanel.Controls.Add(this.symbolPropertyComboBox, 1, 0);
            this.viewTableLayoutPanel.Controls.Add(this.symbolLineStyleButtonEdit, 1, 1);
            this.viewTableLayoutPanel.Controls.Add(this.extensionLineStyleButtonEdit, 1, 2);
            this.viewTableLayoutPanel.Controls.Add(this.useLeaderCheckBox, 0, 6);
            this.viewTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.viewTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.viewTableLayoutPanel.Name = "viewTableLayoutPanel";
            this.viewTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.viewTableLayoutPanel.RowCount = 7;
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.viewTableLayoutPanel.Size = new System.Drawing.Size(314, 194);
            this.viewTableLayoutPanel.TabIndex = 0;
            // 
            // useLeaderCheckBox
            //  
            this.useLeaderCheckBox.AutoSize = true;
            this.viewTableLayoutPanel.SetColumnSpan(this.useLeaderCheckBox, 2);
            this.useLeaderCheckBox.Location = new System.Drawing.Point(7, 169);
            this.useLeaderCheckBox.Name = "useLeaderCheckBox";
            this.useLeaderCheckBox.Size = new System.Drawing.Size(81, 17);
            this.useLeaderCheckBox.TabIndex = 14;
            this.useLeaderCheckBox.Text = "With leader";
            this.useLeaderCheckBox.UseVisualStyleBackColor = true;
            // 
            // extensionLineStyleLabel
            // 
            this.extensionLineStyleLabel.AutoSize = true;
            this.extensionLineStyleLabel.Location = new System.Drawing.Point(8, 63);
            this.extensionLineStyleLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.extensionLineStyleLabel.Name = "extensionLineStyleLabel";
            this.extensionLineStyleLabel.Size = new System.Drawing.Size(103, 13);
            this.extensionLineStyleLabel.TabIndex = 3;
            this.extensionLineStyleLabel.Text = "Extension Line Style";
            // 
            // symbolLineStyleLabel
            // 
            this.symbolLineStyleLabel.AutoSize = true;
            this.symbolLineStyleLabel.Location = new System.Drawing.Point(8, 36);
            this.symbolLineStyleLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.symbolLineStyleLabel.Name = "symbolLineStyleLabel";
            this.symbolLineStyleLabel.Size = new System.Drawing.Size(90, 13);
            this.symbolLineStyleLabel.TabIndex = 1;
            this.symbolLineStyleLabel.Text = "Symbol Line Style";
            // 
            // symbolLabel
            // 
            this.symbolLabel.AutoSize = true;
            this.symbolLabel.Location = new System.Drawing.Point(8, 9);
            this.symbolLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.symbolLabel.Name = "symbolLabel";
            this.symbolLabel.Size = new System.Drawing.Size(41, 13);
            this.symbolLabel.TabIndex = 0;
            this.symbolLabel.Text = "Symbol";
            // 
            // symbolPropertyComboBox
            // 
            this.symbolPropertyComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.symbolPropertyComboBox.EnterMoveNextControl = true;
            this.symbolPropertyComboBox.Location = new System.Drawing.Point(131, 8);
            this.symbolPropertyComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.symbolPropertyComboBox.Name = "symbolPropertyComboBox";
            this.symbolPropertyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.symbolPropertyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.symbolPropertyComboBox.PropertyName = null;
            this.symbolPropertyComboBox.PropertyValue = null;
            this.symbolPropertyComboBox.Size = new System.Drawing.Size(175, 20);
            this.symbolPropertyComboBox.TabIndex = 0;
            // 
            // symbolLineStyleButtonEdit
            // 
            this.symbolLineStyleButtonEdit.ComponentCompositionService = null;
            this.symbolLineStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.symbolLineStyleButtonEdit.LineStyleSettings = null;
            this.symbolLineStyleButtonEdit.Location = new System.Drawing.Point(131, 35);
            this.symbolLineStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.symbolLineStyleButtonEdit.Name = "symbolLineStyleButtonEdit";
            this.symbolLineStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.symbolLineStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.symbolLineStyleButtonEdit.Properties.LineStyleSettings = null;
            this.symbolLineStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.symbolLineStyleButtonEdit.Size = new System.Drawing.Size(175, 20);
            this.symbolLineStyleButtonEdit.TabIndex = 4;
            // 
            // extensionLineStyleButtonEdit
            // 
            this.extensionLineStyleButtonEdit.ComponentCompositionService = null;
            this.extensionLineStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extensionLineStyleButtonEdit.LineStyleSettings = null;
            this.extensionLineStyleButtonEdit.Location = new System.Drawing.Point(131, 62);
            this.extensionLineStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.extensionLineStyleButtonEdit.Name = "extensionLineStyleButtonEdit";
            this.extensionLineStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.extensionLineStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.extensionLineStyleButtonEdit.Properties.LineStyleSettings = null;
            this.extensionLineStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.extensionLineStyleButtonEdit.Size = new System.Drawing.Size(175, 20);
            this.extensionLineStyleButtonEdit.TabIndex = 5;
            // 
            // secondRequirementNavBarGroupControlContainer
            // 
            this.secondRequirementNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.secondRequirementNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.secondRequirementNavBarGroupControlContainer.Controls.Add(this.valueTableLayoutPanel);
            this.secondRequirementNavBarGroupControlContainer.Name = "secondRequirementNavBarGroupControlContainer";
            this.secondRequirementNavBarGroupControlContainer.Size = new System.Drawing.Size(314, 166);
            this.secondRequirementNavBarGroupControlContainer.TabIndex = 1;
            // 
            // valueTableLayoutPanel
            // 
            this.valueTableLayoutPanel.AutoSize = true;
            this.valueTableLayoutPanel.ColumnCount = 2;
            this.valueTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.valueTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.valueTableLayoutPanel.Controls.Add(this.layAndOrientationLabel, 0, 4);
            this.valueTableLayoutPanel.Controls.Add(this.layAndOrientationPropertyComboBox, 0, 4);
            this.valueTableLayoutPanel.Controls.Add(this.allowDifferentRequirementsCheckBox, 0, 5);
            this.valueTableLayoutPanel.Controls.Add(this.machiningAllowanceLabel, 0, 3);
            this.valueTableLayoutPanel.Controls.Add(this.machiningAllowanceStringTextBox, 1, 3);
            this.valueTableLayoutPanel.Controls.Add(this.manufacturingMethodLabel, 0, 2);
            this.valueTableLayoutPanel.Controls.Add(this.manufacturingMethodStringTextBox, 1, 2);
            this.valueTableLayoutPanel.Controls.Add(this.firstRequirementLabel, 0, 0);
            this.valueTableLayoutPanel.Controls.Add(this.firstRequirementStringTextBox, 1, 0);
            this.valueTableLayoutPanel.Controls.Add(this.secondRequirementLabel, 0, 1);
            this.valueTableLayoutPanel.Controls.Add(this.secondRequirementStringTextBox, 1, 1);
            this.valueTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.valueTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.valueTableLayoutPanel.Name = "valueTableLayoutPanel";
            this.valueTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.valueTableLayoutPanel.RowCount = 6;
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));

            this.valueTableLayoutPanel.Size = new System.Drawing.Size(314, 166);
            this.valueTableLayoutPanel.TabIndex = 0;
            // 
            // layAndOrientationLabel
            // 
            this.layAndOrientationLabel.AutoSize = true;
            this.layAndOrientationLabel.Location = new System.Drawing.Point(8, 117);
            this.layAndOrientationLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.layAndOrientationLabel.Name = "layAndOrientationLabel";
            this.layAndOrientationLabel.Size = new System.Drawing.Size(143, 13);
            this.layAndOrientationLabel.TabIndex = 13;
            this.layAndOrientationLabel.Text = "Surface Lay And Orientation";
            // 
            // layAndOrientationPropertyComboBox
            // 
            this.layAndOrientationPropertyComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layAndOrientationPropertyComboBox.EnterMoveNextControl = true;
            this.layAndOrientationPropertyComboBox.Location = new System.Drawing.Point(159, 116);
            this.layAndOrientationPropertyComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.layAndOrientationPropertyComboBox.Name = "layAndOrientationPropertyComboBox";
            this.layAndOrientationPropertyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.layAndOrientationPropertyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.layAndOrientationPropertyComboBox.PropertyName = null;
            this.layAndOrientationPropertyComboBox.PropertyValue = null;
            this.layAndOrientationPropertyComboBox.Size = new System.Drawing.Size(147, 20);
            this.layAndOrientationPropertyComboBox.TabIndex = 14;
            // 
            // allowDifferentRequirementsCheckBox
            // 
            this.allowDifferentRequirementsCheckBox.AutoSize = true;
            this.valueTableLayoutPanel.SetColumnSpan(this.allowDifferentRequirementsCheckBox, 2);
            this.allowDifferentRequirementsCheckBox.Location = new System.Drawing.Point(7, 142);
            this.allowDifferentRequirementsCheckBox.Name = "allowDifferentRequirementsCheckBox";
            this.allowDifferentRequirementsCheckBox.Size = new System.Drawing.Size(169, 17);
            this.allowDifferentRequirementsCheckBox.TabIndex = 12;
            this.allowDifferentRequirementsCheckBox.Text = "Allow Different Requirements ";
            this.allowDifferentRequirementsCheckBox.UseVisualStyleBackColor = true;
            // 
            // machiningAllowanceLabel
            // 
            this.machiningAllowanceLabel.AutoSize = true;
            this.machiningAllowanceLabel.Location = new System.Drawing.Point(8, 90);
            this.machiningAllowanceLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.machiningAllowanceLabel.Name = "machiningAllowanceLabel";
            this.machiningAllowanceLabel.Size = new System.Drawing.Size(108, 13);
            this.machiningAllowanceLabel.TabIndex = 6;
            this.machiningAllowanceLabel.Text = "Machining Allowance ";
            // 
            // machiningAllowanceStringTextBox
            // 
            this.machiningAllowanceStringTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.machiningAllowanceStringTextBox.EnterMoveNextControl = true;
            this.machiningAllowanceStringTextBox.Location = new System.Drawing.Point(159, 89);
            this.machiningAllowanceStringTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.machiningAllowanceStringTextBox.Name = "machiningAllowanceStringTextBox";
            this.machiningAllowanceStringTextBox.PropertyName = null;
            this.machiningAllowanceStringTextBox.Size = new System.Drawing.Size(147, 20);
            this.machiningAllowanceStringTextBox.TabIndex = 7;
            // 
            // manufacturingMethodLabel
            // 
            this.manufacturingMethodLabel.AutoSize = true;
            this.manufacturingMethodLabel.Location = new System.Drawing.Point(8, 63);
            this.manufacturingMethodLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.manufacturingMethodLabel.Name = "manufacturingMethodLabel";
            this.manufacturingMethodLabel.Size = new System.Drawing.Size(118, 13);
            this.manufacturingMethodLabel.TabIndex = 4;
            this.manufacturingMethodLabel.Text = "Manufacturing Method ";
            // 
            // manufacturingMethodStringTextBox
            // 
            this.manufacturingMethodStringTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.manufacturingMethodStringTextBox.EnterMoveNextControl = true;
            this.manufacturingMethodStringTextBox.Location = new System.Drawing.Point(159, 62);
            this.manufacturingMethodStringTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.manufacturingMethodStringTextBox.Name = "manufacturingMethodStringTextBox";
            this.manufacturingMethodStringTextBox.PropertyName = null;
            this.manufacturingMethodStringTextBox.Size = new System.Drawing.Size(147, 20);
            this.manufacturingMethodStringTextBox.TabIndex = 5;
            // 
            // firstRequirementLabel
            // 
            this.firstRequirementLabel.AutoSize = true;
            this.firstRequirementLabel.Location = new System.Drawing.Point(8, 9);
            this.firstRequirementLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.firstRequirementLabel.Name = "firstRequirementLabel";
            this.firstRequirementLabel.Size = new System.Drawing.Size(92, 13);
            this.firstRequirementLabel.TabIndex = 0;
            this.firstRequirementLabel.Text = "First Requirement";
            // 
            // firstRequirementStringTextBox
            // 
            this.firstRequirementStringTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firstRequirementStringTextBox.EnterMoveNextControl = true;
            this.firstRequirementStringTextBox.Location = new System.Drawing.Point(159, 8);
            this.firstRequirementStringTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.firstRequirementStringTextBox.Name = "firstRequirementStringTextBox";
            this.firstRequirementStringTextBox.PropertyName = null;
            this.firstRequirementStringTextBox.Size = new System.Drawing.Size(147, 20);
            this.firstRequirementStringTextBox.TabIndex = 1;
            // 
            // secondRequirementLabel
            // 
            this.secondRequirementLabel.AutoSize = true;
            this.secondRequirementLabel.Location = new System.Drawing.Point(8, 36);
            this.secondRequirementLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.secondRequirementLabel.Name = "secondRequirementLabel";
            this.secondRequirementLabel.Size = new System.Drawing.Size(106, 13);
            this.secondRequirementLabel.TabIndex = 2;
            this.secondRequirementLabel.Text = "Second Requirement";
            // 
            // secondRequirementStringTextBox
            // 
            this.secondRequirementStringTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.secondRequirementStringTextBox.EnterMoveNextControl = true;
            this.secondRequirementStringTextBox.Location = new System.Drawing.Point(159, 35);
            this.secondRequirementStringTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.secondRequirementStringTextBox.Name = "secondRequirementStringTextBox";
            this.secondRequirementStringTextBox.PropertyName = null;
            this.secondRequirementStringTextBox.Size = new System.Drawing.Size(147, 20);
            this.secondRequirementStringTextBox.TabIndex = 3;
            // 
            // fontNavBarGroupControlContainer
            // 
            this.fontNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.fontNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.fontNavBarGroupControlContainer.Controls.Add(this.fontTableLayoutPanel);
            this.fontNavBarGroupControlContainer.Name = "fontNavBarGroupControlContainer";
            this.fontNavBarGroupControlContainer.Size = new System.Drawing.Size(314, 84);
            this.fontNavBarGroupControlContainer.TabIndex = 2;
            // 
            // fontTableLayoutPanel
            // 
            this.fontTableLayoutPanel.ColumnCount = 2;
            this.fontTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fontTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.fontTableLayoutPanel.Controls.Add(this.textColorPickEdit, 1, 2);
            this.fontTableLayoutPanel.Controls.Add(this.textFontButtonEdit, 1, 1);
            this.fontTableLayoutPanel.Controls.Add(this.useDocumentFontForTextCheckBox, 0, 0);
            this.fontTableLayoutPanel.Controls.Add(this.textFontLabel, 0, 1);
            this.fontTableLayoutPanel.Controls.Add(this.textColorLabel, 0, 2);
            this.fontTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fontTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.fontTableLayoutPanel.Name = "fontTableLayoutPanel";
            this.fontTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.fontTableLayoutPanel.RowCount = 3;
            this.fontTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.fontTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.fontTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.fontTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));

            this.fontTableLayoutPanel.Size = new System.Drawing.Size(314, 84);
            this.fontTableLayoutPanel.TabIndex = 0;
            // 
            // textColorPickEdit
            // 
            this.textColorPickEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textColorPickEdit.EditValue = System.Drawing.Color.Empty;
            this.textColorPickEdit.Location = new System.Drawing.Point(73, 62);
            this.textColorPickEdit.Margin = new System.Windows.Forms.Padding(4);
            this.textColorPickEdit.Name = "textColorPickEdit";
            this.textColorPickEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textColorPickEdit.Size = new System.Drawing.Size(233, 20);
            this.textColorPickEdit.TabIndex = 15;
            // 
            // textFontButtonEdit
            // 
            this.textFontButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textFontButtonEdit.EditValue = "Arial, 8pt";
            this.textFontButtonEdit.Location = new System.Drawing.Point(73, 35);
            this.textFontButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.textFontButtonEdit.Name = "textFontButtonEdit";
            this.textFontButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textFontButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.textFontButtonEdit.Size = new System.Drawing.Size(233, 20);
            this.textFontButtonEdit.TabIndex = 13;
            // 
            // useDocumentFontForTextCheckBox
            // 
            this.useDocumentFontForTextCheckBox.AutoSize = true;
            this.fontTableLayoutPanel.SetColumnSpan(this.useDocumentFontForTextCheckBox, 2);
            this.useDocumentFontForTextCheckBox.Location = new System.Drawing.Point(7, 7);
            this.useDocumentFontForTextCheckBox.Name = "useDocumentFontForTextCheckBox";
            this.useDocumentFontForTextCheckBox.Size = new System.Drawing.Size(120, 17);
            this.useDocumentFontForTextCheckBox.TabIndex = 11;
            this.useDocumentFontForTextCheckBox.Text = "Use Document Font";
            this.useDocumentFontForTextCheckBox.UseVisualStyleBackColor = true;
            // 
            // textFontLabel
            // 
            this.textFontLabel.AutoSize = true;
            this.textFontLabel.Location = new System.Drawing.Point(8, 36);
            this.textFontLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.textFontLabel.Name = "textFontLabel";
            this.textFontLabel.Size = new System.Drawing.Size(54, 13);
            this.textFontLabel.TabIndex = 12;
            this.textFontLabel.Text = "Text Font";
            // 
            // textColorLabel
            // 
            this.textColorLabel.AutoSize = true;
            this.textColorLabel.Location = new System.Drawing.Point(8, 63);
            this.textColorLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.textColorLabel.Name = "textColorLabel";
            this.textColorLabel.Size = new System.Drawing.Size(57, 13);
            this.textColorLabel.TabIndex = 14;
            this.textColorLabel.Text = "Text Color";
            // 
            // valueNavBarGroup
            // 
            this.valueNavBarGroup.Caption = "Value";
            this.valueNavBarGroup.ControlContainer = this.secondRequirementNavBarGroupControlContainer;
            this.valueNavBarGroup.Expanded = true;
            this.valueNavBarGroup.GroupClientHeight = 167;
            this.valueNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.valueNavBarGroup.Name = "valueNavBarGroup";
            // 
            // fontNavBarGroup
            // 
            this.fontNavBarGroup.Caption = "Font";
            this.fontNavBarGroup.ControlContainer = this.fontNavBarGroupControlContainer;
            this.fontNavBarGroup.Expanded = true;
            this.fontNavBarGroup.GroupClientHeight = 85;
            this.fontNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.fontNavBarGroup.Name = "fontNavBarGroup";
            // 
            // extensionLinesGapTextBox
            //  
            this.extensionLinesGapTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.extensionLinesGapTextBox.EnterMoveNextControl = true;
            this.extensionLinesGapTextBox.Location = new System.Drawing.Point(131, 89);
            this.extensionLinesGapTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.extensionLinesGapTextBox.MaxValue = null;
            this.extensionLinesGapTextBox.MinValue = null;
            this.extensionLinesGapTextBox.Name = "extensionLinesGapTextBox";
            this.extensionLinesGapTextBox.PropertyName = null;
            this.extensionLinesGapTextBox.Size = new System.Drawing.Size(175, 20);
            this.extensionLinesGapTextBox.TabIndex = 81;
            // 
            // extensionsLineGapLabel
            // 
            this.extensionsLineGapLabel.AutoSize = true;
            this.extensionsLineGapLabel.Location = new System.Drawing.Point(8, 91);
            this.extensionsLineGapLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.extensionsLineGapLabel.Name = "extensionsLineGapLabel";
            this.extensionsLineGapLabel.Size = new System.Drawing.Size(103, 13);
            this.extensionsLineGapLabel.TabIndex = 80;
            this.extensionsLineGapLabel.Text = "Extension Lines Gap";
            // 
            // extensionLinesOffsetTextBox
            //  
            this.extensionLinesOffsetTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.extensionLinesOffsetTextBox.EnterMoveNextControl = true;
            this.extensionLinesOffsetTextBox.Location = new System.Drawing.Point(131, 116);
            this.extensionLinesOffsetTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.extensionLinesOffsetTextBox.MaxValue = null;
            this.extensionLinesOffsetTextBox.MinValue = null;
            this.extensionLinesOffsetTextBox.Name = "extensionLinesOffsetTextBox";
            this.extensionLinesOffsetTextBox.PropertyName = null;
            this.extensionLinesOffsetTextBox.Size = new System.Drawing.Size(175, 20);
            this.extensionLinesOffsetTextBox.TabIndex = 83;
            // 
            // extensionLinesOffsetLabel
            // 
            this.extensionLinesOffsetLabel.AutoSize = true;
            this.extensionLinesOffsetLabel.Location = new System.Drawing.Point(8, 118);
            this.extensionLinesOffsetLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.extensionLinesOffsetLabel.Name = "extensionLinesOffsetLabel";
            this.extensionLinesOffsetLabel.Size = new System.Drawing.Size(115, 13);
            this.extensionLinesOffsetLabel.TabIndex = 82;
            this.extensionLinesOffsetLabel.Text = "Extension Lines Offset";
            // 
            // arrowStyleLabel
            // 
            this.arrowStyleLabel.AutoSize = true;
            this.arrowStyleLabel.Location = new System.Drawing.Point(8, 145);
            this.arrowStyleLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.arrowStyleLabel.Name = "arrowStyleLabel";
            this.arrowStyleLabel.Size = new System.Drawing.Size(63, 13);
            this.arrowStyleLabel.TabIndex = 84;
            this.arrowStyleLabel.Text = "Arrow Style";
            // 
            // arrowStyleButtonEdit
            // 
            this.arrowStyleButtonEdit.ComponentCompositionService = null;
            this.arrowStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arrowStyleButtonEdit.Location = new System.Drawing.Point(131, 143);
            this.arrowStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.arrowStyleButtonEdit.Name = "arrowStyleButtonEdit";
            this.arrowStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.arrowStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.arrowStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.arrowStyleButtonEdit.Size = new System.Drawing.Size(175, 20);
            this.arrowStyleButtonEdit.TabIndex = 85;
            this.arrowStyleButtonEdit.ToolTip = "   ";
            // 
            // SurfaceFinishPropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl);
            this.Name = "SurfaceFinishPropertiesUI";
            this.Size = new System.Drawing.Size(336, 546);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.viewNavBarGroupControlContainer.ResumeLayout(false);
            this.viewTableLayoutPanel.ResumeLayout(false);
            this.viewTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.symbolPropertyComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolLineStyleButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLineStyleButtonEdit.Properties)).EndInit();
            this.secondRequirementNavBarGroupControlContainer.ResumeLayout(false);
            this.secondRequirementNavBarGroupControlContainer.PerformLayout();
            this.valueTableLayoutPanel.ResumeLayout(false);
            this.valueTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layAndOrientationPropertyComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.machiningAllowanceStringTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manufacturingMethodStringTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstRequirementStringTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondRequirementStringTextBox.Properties)).EndInit();
            this.fontNavBarGroupControlContainer.ResumeLayout(false);
            this.fontTableLayoutPanel.ResumeLayout(false);
            this.fontTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textColorPickEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFontButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLinesGapTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extensionLinesOffsetTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrowStyleButtonEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Melnotro.Designer.PcbDrawing.ExtendedNavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup viewNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer viewNavBarGroupControlContainer;
        private System.Windows.Forms.TableLayoutPanel viewTableLayoutPanel;
        private System.Windows.Forms.Label symbolLabel;
        private Melnotro.Designer.PcbDrawing.PropertyComboBox symbolPropertyComboBox;
        private System.Windows.Forms.Label extensionLineStyleLabel;
        private System.Windows.Forms.Label symbolLineStyleLabel;
        private Melnotro.Designer.PcbDrawing.LineStyleButtonEdit symbolLineStyleButtonEdit;
        private Melnotro.Designer.PcbDrawing.LineStyleButtonEdit extensionLineStyleButtonEdit;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer secondRequirementNavBarGroupControlContainer;
        private System.Windows.Forms.TableLayoutPanel valueTableLayoutPanel;
        private System.Windows.Forms.Label machiningAllowanceLabel;
        private Melnotro.Designer.PcbDrawing.StringTextBox machiningAllowanceStringTextBox;
        private System.Windows.Forms.Label manufacturingMethodLabel;
        private Melnotro.Designer.PcbDrawing.StringTextBox manufacturingMethodStringTextBox;
        private System.Windows.Forms.Label firstRequirementLabel;
        private Melnotro.Designer.PcbDrawing.StringTextBox firstRequirementStringTextBox;
        private System.Windows.Forms.Label secondRequirementLabel;
        private Melnotro.Designer.PcbDrawing.StringTextBox secondRequirementStringTextBox;
        private DevExpress.XtraNavBar.NavBarGroup valueNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer fontNavBarGroupControlContainer;
        private DevExpress.XtraNavBar.NavBarGroup fontNavBarGroup;
        private System.Windows.Forms.TableLayoutPanel fontTableLayoutPanel;
        private System.Windows.Forms.CheckBox useDocumentFontForTextCheckBox;
        private Melnotro.Designer.PcbDrawing.FontButtonEdit textFontButtonEdit;
        private System.Windows.Forms.Label textFontLabel;
        private Melnotro.Designer.PcbDrawing.ExtendedColorPicker textColorPickEdit;
        private System.Windows.Forms.Label textColorLabel;
        private System.Windows.Forms.CheckBox allowDifferentRequirementsCheckBox;
        private System.Windows.Forms.Label layAndOrientationLabel;
        private Melnotro.Designer.PcbDrawing.PropertyComboBox layAndOrientationPropertyComboBox;
        private System.Windows.Forms.CheckBox useLeaderCheckBox;
        private Melnotro.Designer.PcbDrawing.LengthTextBox extensionLinesGapTextBox;
        private System.Windows.Forms.Label extensionsLineGapLabel;
        private Melnotro.Designer.PcbDrawing.LengthTextBox extensionLinesOffsetTextBox;
        private System.Windows.Forms.Label extensionLinesOffsetLabel;
        private System.Windows.Forms.Label arrowStyleLabel;
        private Melnotro.Designer.PcbDrawing.ArrowStyleButtonEdit arrowStyleButtonEdit;
    }
}
