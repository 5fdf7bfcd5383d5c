using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties;

namespace Melnotro.Designer.PcbDrawing
{
    partial class AngularDimensionPropertiesUI
    {
        private System.ComponentModel.IContainer components;
        private ExtendedNavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer textNavBarGroupControlContainer;
        private DevExpress.XtraNavBar.NavBarGroup viewNavBarGroup;
        private System.Windows.Forms.TableLayoutPanel appearanceTableLayoutPanel;
        private PropertyComboBox elbowPositionComboBox;
        private System.Windows.Forms.Label elbowPositionLabel;
        private System.Windows.Forms.Label arrowPositionLabel;
        private PropertyComboBox arrowPositionComboBox;
        private DevExpress.XtraNavBar.NavBarGroup valueNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private System.Windows.Forms.TableLayoutPanel valueTableLayoutPanel;
        private System.Windows.Forms.CheckBox isValueOverriddenCheckBox;
        private AngleTextBox overriddenValueTextBox;
        private System.Windows.Forms.Label valueLabel;
        private AngleTextBox valueTextBox;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer toleranceNavBarGroupControlContainer;
        private DevExpress.XtraNavBar.NavBarGroup toleranceNavBarGroup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private PropertyComboBox toleranceTypeComboBox;
        private System.Windows.Forms.Label toleranceTypeLabel;
        private System.Windows.Forms.Label negativeToleranceLabel;
        private AngleTextBox negativeToleranceTextBox;
        private System.Windows.Forms.Label positiveToleranceLabel;
        private AngleTextBox positiveToleranceTextBox;
        private System.Windows.Forms.CheckBox showUnitNamesCheckBox;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer unitsNavBarGroupControlContainer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraNavBar.NavBarGroup unitsNavBarGroup;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.navBarControl = new ExtendedNavBarControl();
            this.viewNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.textNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.appearanceTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.arrowPositionComboBox = new PropertyComboBox();
            this.arrowPositionLabel = new System.Windows.Forms.Label();
            this.elbowPositionComboBox = new PropertyComboBox();
            this.elbowPositionLabel = new System.Windows.Forms.Label();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.valueTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.isValueOverriddenCheckBox = new System.Windows.Forms.CheckBox();
            this.overriddenValueTextBox = new AngleTextBox();
            this.valueLabel = new System.Windows.Forms.Label();
            this.valueTextBox = new AngleTextBox();
            this.toleranceNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.toleranceTypeComboBox = new PropertyComboBox();
            this.toleranceTypeLabel = new System.Windows.Forms.Label();
            this.negativeToleranceLabel = new System.Windows.Forms.Label();
            this.negativeToleranceTextBox = new AngleTextBox();
            this.positiveToleranceLabel = new System.Windows.Forms.Label();
            this.positiveToleranceTextBox = new AngleTextBox();
            this.unitsNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.showUnitNamesCheckBox = new System.Windows.Forms.CheckBox();
            this.valueNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.unitsNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.toleranceNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.textNavBarGroupControlContainer.SuspendLayout();
            this.appearanceTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.arrowPositionComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elbowPositionComboBox.Properties)).BeginInit();
            this.navBarGroupControlContainer1.SuspendLayout();
            this.valueTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.overriddenValueTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueTextBox.Properties)).BeginInit();
            this.toleranceNavBarGroupControlContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toleranceTypeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.negativeToleranceTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.positiveToleranceTextBox.Properties)).BeginInit();
            this.unitsNavBarGroupControlContainer.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.viewNavBarGroup;
            this.navBarControl.Controls.Add(this.textNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Controls.Add(this.toleranceNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.unitsNavBarGroupControlContainer);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.valueNavBarGroup,
            this.unitsNavBarGroup,
            this.toleranceNavBarGroup,
            this.viewNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Margin = new System.Windows.Forms.Padding(2);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 281;
            this.navBarControl.Size = new System.Drawing.Size(281, 899);
            this.navBarControl.TabIndex = 79;
            this.navBarControl.Text = "navBarControl1";
            // 
            // viewNavBarGroup
            // 
            this.viewNavBarGroup.Caption = "View";
            this.viewNavBarGroup.ControlContainer = this.textNavBarGroupControlContainer;
            this.viewNavBarGroup.Expanded = true;
            this.viewNavBarGroup.GroupClientHeight = 69;
            this.viewNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.viewNavBarGroup.Name = "viewNavBarGroup";
            // 
            // textNavBarGroupControlContainer
            // 
            this.textNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.textNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.textNavBarGroupControlContainer.Controls.Add(this.appearanceTableLayoutPanel);
            this.textNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.textNavBarGroupControlContainer.Name = "textNavBarGroupControlContainer";
            this.textNavBarGroupControlContainer.Size = new System.Drawing.Size(259, 68);
            this.textNavBarGroupControlContainer.TabIndex = 3;
            // 
            // appearanceTableLayoutPanel
            // 
            this.appearanceTableLayoutPanel.ColumnCount = 2;
            this.appearanceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.appearanceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.appearanceTableLayoutPanel.Controls.Add(this.arrowPositionComboBox, 1, 1);
            this.appearanceTableLayoutPanel.Controls.Add(this.arrowPositionLabel, 0, 1);
            this.appearanceTableLayoutPanel.Controls.Add(this.elbowPositionComboBox, 1, 0);
            this.appearanceTableLayoutPanel.Controls.Add(this.elbowPositionLabel, 0, 0);
            this.appearanceTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.appearanceTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.appearanceTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.appearanceTableLayoutPanel.Name = "appearanceTableLayoutPanel";
            this.appearanceTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.appearanceTableLayoutPanel.RowCount = 2;
            this.appearanceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.appearanceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.appearanceTableLayoutPanel.Size = new System.Drawing.Size(259, 68);
            this.appearanceTableLayoutPanel.TabIndex = 77;
            // 
            // arrowPositionComboBox
            // 
            this.arrowPositionComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arrowPositionComboBox.EnterMoveNextControl = true;
            this.arrowPositionComboBox.Location = new System.Drawing.Point(92, 36);
            this.arrowPositionComboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.arrowPositionComboBox.Name = "arrowPositionComboBox";
            this.arrowPositionComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.arrowPositionComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.arrowPositionComboBox.PropertyName = null;
            this.arrowPositionComboBox.PropertyValue = null;
            this.arrowPositionComboBox.Size = new System.Drawing.Size(159, 20);
            this.arrowPositionComboBox.TabIndex = 65;
            // 
            // arrowPositionLabel
            // 
            this.arrowPositionLabel.AutoSize = true;
            this.arrowPositionLabel.Location = new System.Drawing.Point(8, 37);
            this.arrowPositionLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.arrowPositionLabel.Name = "arrowPositionLabel";
            this.arrowPositionLabel.Size = new System.Drawing.Size(74, 13);
            this.arrowPositionLabel.TabIndex = 64;
            this.arrowPositionLabel.Text = "Arrow Position";
            // 
            // elbowPositionComboBox
            // 
            this.elbowPositionComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elbowPositionComboBox.EnterMoveNextControl = true;
            this.elbowPositionComboBox.Location = new System.Drawing.Point(92, 8);
            this.elbowPositionComboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.elbowPositionComboBox.Name = "elbowPositionComboBox";
            this.elbowPositionComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.elbowPositionComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.elbowPositionComboBox.PropertyName = null;
            this.elbowPositionComboBox.PropertyValue = null;
            this.elbowPositionComboBox.Size = new System.Drawing.Size(159, 20);
            this.elbowPositionComboBox.TabIndex = 62;
            // 
            // elbowPositionLabel
            // 
            this.elbowPositionLabel.AutoSize = true;
            this.elbowPositionLabel.Location = new System.Drawing.Point(8, 10);
            this.elbowPositionLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.elbowPositionLabel.Name = "elbowPositionLabel";
            this.elbowPositionLabel.Size = new System.Drawing.Size(76, 13);
            this.elbowPositionLabel.TabIndex = 0;
            this.elbowPositionLabel.Text = "Elbow Position";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.valueTableLayoutPanel);
            this.navBarGroupControlContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(259, 68);
            this.navBarGroupControlContainer1.TabIndex = 4;
            // 
            // valueTableLayoutPanel
            // 
            this.valueTableLayoutPanel.ColumnCount = 2;
            this.valueTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.valueTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.valueTableLayoutPanel.Controls.Add(this.isValueOverriddenCheckBox, 0, 1);
            this.valueTableLayoutPanel.Controls.Add(this.overriddenValueTextBox, 1, 1);
            this.valueTableLayoutPanel.Controls.Add(this.valueLabel, 0, 0);
            this.valueTableLayoutPanel.Controls.Add(this.valueTextBox, 1, 0);
            this.valueTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.valueTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.valueTableLayoutPanel.Name = "valueTableLayoutPanel";
            this.valueTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.valueTableLayoutPanel.RowCount = 2;
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.valueTableLayoutPanel.Size = new System.Drawing.Size(259, 68);
            this.valueTableLayoutPanel.TabIndex = 2;
            // 
            // isValueOverriddenCheckBox
            // 
            this.isValueOverriddenCheckBox.AutoSize = true;
            this.isValueOverriddenCheckBox.Location = new System.Drawing.Point(8, 37);
            this.isValueOverriddenCheckBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.isValueOverriddenCheckBox.Name = "isValueOverriddenCheckBox";
            this.isValueOverriddenCheckBox.Size = new System.Drawing.Size(121, 17);
            this.isValueOverriddenCheckBox.TabIndex = 5;
            this.isValueOverriddenCheckBox.Text = "Override Value With";
            this.isValueOverriddenCheckBox.UseVisualStyleBackColor = true;
            // 
            // overriddenValueTextBox
            // 
            this.overriddenValueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overriddenValueTextBox.EnterMoveNextControl = true;
            this.overriddenValueTextBox.Location = new System.Drawing.Point(137, 36);
            this.overriddenValueTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.overriddenValueTextBox.Name = "overriddenValueTextBox";
            this.overriddenValueTextBox.PropertyName = null;
            this.overriddenValueTextBox.Size = new System.Drawing.Size(114, 20);
            this.overriddenValueTextBox.TabIndex = 1;
            // 
            // valueLabel
            // 
            this.valueLabel.AutoSize = true;
            this.valueLabel.Location = new System.Drawing.Point(8, 9);
            this.valueLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Size = new System.Drawing.Size(34, 13);
            this.valueLabel.TabIndex = 0;
            this.valueLabel.Text = "Value";
            // 
            // valueTextBox
            // 
            this.valueTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueTextBox.Enabled = false;
            this.valueTextBox.EnterMoveNextControl = true;
            this.valueTextBox.Location = new System.Drawing.Point(137, 8);
            this.valueTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.valueTextBox.Name = "valueTextBox";
            this.valueTextBox.PropertyName = null;
            this.valueTextBox.Size = new System.Drawing.Size(114, 20);
            this.valueTextBox.TabIndex = 0;
            // 
            // toleranceNavBarGroupControlContainer
            // 
            this.toleranceNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.toleranceNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.toleranceNavBarGroupControlContainer.Controls.Add(this.tableLayoutPanel1);
            this.toleranceNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.toleranceNavBarGroupControlContainer.Name = "toleranceNavBarGroupControlContainer";
            this.toleranceNavBarGroupControlContainer.Size = new System.Drawing.Size(259, 94);
            this.toleranceNavBarGroupControlContainer.TabIndex = 6;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.toleranceTypeComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.toleranceTypeLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.negativeToleranceLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.negativeToleranceTextBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.positiveToleranceLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.positiveToleranceTextBox, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(259, 94);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // toleranceTypeComboBox
            // 
            this.toleranceTypeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toleranceTypeComboBox.EnterMoveNextControl = true;
            this.toleranceTypeComboBox.Location = new System.Drawing.Point(117, 8);
            this.toleranceTypeComboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.toleranceTypeComboBox.Name = "toleranceTypeComboBox";
            this.toleranceTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.toleranceTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.toleranceTypeComboBox.PropertyName = null;
            this.toleranceTypeComboBox.PropertyValue = null;
            this.toleranceTypeComboBox.Size = new System.Drawing.Size(134, 20);
            this.toleranceTypeComboBox.TabIndex = 13;
            // 
            // toleranceTypeLabel
            // 
            this.toleranceTypeLabel.AutoSize = true;
            this.toleranceTypeLabel.Location = new System.Drawing.Point(8, 10);
            this.toleranceTypeLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.toleranceTypeLabel.Name = "toleranceTypeLabel";
            this.toleranceTypeLabel.Size = new System.Drawing.Size(82, 13);
            this.toleranceTypeLabel.TabIndex = 12;
            this.toleranceTypeLabel.Text = "Tolerance Type";
            // 
            // negativeToleranceLabel
            // 
            this.negativeToleranceLabel.AutoSize = true;
            this.negativeToleranceLabel.Location = new System.Drawing.Point(8, 65);
            this.negativeToleranceLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.negativeToleranceLabel.Name = "negativeToleranceLabel";
            this.negativeToleranceLabel.Size = new System.Drawing.Size(101, 13);
            this.negativeToleranceLabel.TabIndex = 11;
            this.negativeToleranceLabel.Text = "Negative Tolerance";
            // 
            // negativeToleranceTextBox
            // 
            this.negativeToleranceTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.negativeToleranceTextBox.EnterMoveNextControl = true;
            this.negativeToleranceTextBox.Location = new System.Drawing.Point(117, 64);
            this.negativeToleranceTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.negativeToleranceTextBox.Name = "negativeToleranceTextBox";
            this.negativeToleranceTextBox.PropertyName = null;
            this.negativeToleranceTextBox.Size = new System.Drawing.Size(134, 20);
            this.negativeToleranceTextBox.TabIndex = 1;
            // 
            // positiveToleranceLabel
            // 
            this.positiveToleranceLabel.AutoSize = true;
            this.positiveToleranceLabel.Location = new System.Drawing.Point(8, 37);
            this.positiveToleranceLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.positiveToleranceLabel.Name = "positiveToleranceLabel";
            this.positiveToleranceLabel.Size = new System.Drawing.Size(95, 13);
            this.positiveToleranceLabel.TabIndex = 0;
            this.positiveToleranceLabel.Text = "Positive Tolerance";
            // 
            // positiveToleranceTextBox
            // 
            this.positiveToleranceTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.positiveToleranceTextBox.EnterMoveNextControl = true;
            this.positiveToleranceTextBox.Location = new System.Drawing.Point(117, 36);
            this.positiveToleranceTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.positiveToleranceTextBox.Name = "positiveToleranceTextBox";
            this.positiveToleranceTextBox.PropertyName = null;
            this.positiveToleranceTextBox.Size = new System.Drawing.Size(134, 20);
            this.positiveToleranceTextBox.TabIndex = 0;
            // 
            // unitsNavBarGroupControlContainer
            // 
            this.unitsNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.unitsNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.unitsNavBarGroupControlContainer.Controls.Add(this.tableLayoutPanel2);
            this.unitsNavBarGroupControlContainer.Name = "unitsNavBarGroupControlContainer";
            this.unitsNavBarGroupControlContainer.Size = new System.Drawing.Size(259, 39);
            this.unitsNavBarGroupControlContainer.TabIndex = 7;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.showUnitNamesCheckBox, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(259, 39);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // showUnitNamesCheckBox
            // 
            this.showUnitNamesCheckBox.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.showUnitNamesCheckBox, 2);
            this.showUnitNamesCheckBox.Location = new System.Drawing.Point(8, 9);
            this.showUnitNamesCheckBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.showUnitNamesCheckBox.Name = "showUnitNamesCheckBox";
            this.showUnitNamesCheckBox.Size = new System.Drawing.Size(111, 17);
            this.showUnitNamesCheckBox.TabIndex = 6;
            this.showUnitNamesCheckBox.Text = "Show Unit Names";
            this.showUnitNamesCheckBox.UseVisualStyleBackColor = true;
            // 
            // valueNavBarGroup
            // 
            this.valueNavBarGroup.Caption = "Value";
            this.valueNavBarGroup.ControlContainer = this.navBarGroupControlContainer1;
            this.valueNavBarGroup.Expanded = true;
            this.valueNavBarGroup.GroupClientHeight = 69;
            this.valueNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.valueNavBarGroup.Name = "valueNavBarGroup";
            // 
            // unitsNavBarGroup
            // 
            this.unitsNavBarGroup.Caption = "Units";
            this.unitsNavBarGroup.ControlContainer = this.unitsNavBarGroupControlContainer;
            this.unitsNavBarGroup.Expanded = true;
            this.unitsNavBarGroup.GroupClientHeight = 40;
            this.unitsNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.unitsNavBarGroup.Name = "unitsNavBarGroup";
            // 
            // toleranceNavBarGroup
            // 
            this.toleranceNavBarGroup.Caption = "Tolerance";
            this.toleranceNavBarGroup.ControlContainer = this.toleranceNavBarGroupControlContainer;
            this.toleranceNavBarGroup.Expanded = true;
            this.toleranceNavBarGroup.GroupClientHeight = 95;
            this.toleranceNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.toleranceNavBarGroup.Name = "toleranceNavBarGroup";
            // 
            // AngularDimensionPropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.navBarControl);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "AngularDimensionPropertiesUI";
            this.Size = new System.Drawing.Size(281, 899);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.textNavBarGroupControlContainer.ResumeLayout(false);
            this.appearanceTableLayoutPanel.ResumeLayout(false);
            this.appearanceTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.arrowPositionComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elbowPositionComboBox.Properties)).EndInit();
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.valueTableLayoutPanel.ResumeLayout(false);
            this.valueTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.overriddenValueTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueTextBox.Properties)).EndInit();
            this.toleranceNavBarGroupControlContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toleranceTypeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.negativeToleranceTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.positiveToleranceTextBox.Properties)).EndInit();
            this.unitsNavBarGroupControlContainer.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
