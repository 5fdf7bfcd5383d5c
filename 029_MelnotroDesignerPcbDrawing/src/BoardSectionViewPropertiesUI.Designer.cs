namespace Melnotro.Designer.PcbDrawing
{
    internal partial class BoardSectionViewPropertiesUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ExtendedNavBarControl navBarControl;
        private System.Windows.Forms.Label labelLabel;
        private StringTextBox labelTextBox;
        private DevExpress.XtraNavBar.NavBarGroup viewNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer sectionNavBarGroupControlContainer;
        private System.Windows.Forms.TableLayoutPanel sectionTableLayoutPanel;
        private System.Windows.Forms.Label positioningModeLabel;
        private PropertyComboBox positioningModeComboBox;
        private System.Windows.Forms.CheckBox flipViewDirectionCheckBox;
        private System.Windows.Forms.CheckBox sliceSectionCheckBox;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer cuttingLineNavBarGroupControlContainer;
        private System.Windows.Forms.TableLayoutPanel cuttingLineTableLayoutPanel;
        private System.Windows.Forms.Label cuttingLineDisplayModeLabel;
        private PropertyComboBox cuttingLineDisplayModeComboBox;
        private System.Windows.Forms.CheckBox showCuttingLineConnectorCheckBox;
        private DevExpress.XtraNavBar.NavBarGroup stylesLineNavBarGroup;
        private System.Windows.Forms.Label cuttingLineStyleLabel;
        private LineStyleButtonEdit cuttingLineStyleButtonEdit;
        private System.Windows.Forms.Label cuttingLineConnectorLineStyleLabel;
        private LineStyleButtonEdit cuttingLineConnectorLineStyleButtonEdit;
        private System.Windows.Forms.Label boardCutFillStyleLabel;
        private FillStyleButtonEdit boardCutFillStyleButtonEdit;
        private System.Windows.Forms.Label arrowStyleLabel;
        private ArrowStyleButtonEdit arrowStyleButtonEdit;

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
            this.navBarControl = new Melnotro.Designer.PcbDrawing.ExtendedNavBarControl();
            this.viewNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.sectionNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.sectionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.boardCutFillStyleLabel = new System.Windows.Forms.Label();
            this.sliceSectionCheckBox = new System.Windows.Forms.CheckBox();
            this.positioningModeLabel = new System.Windows.Forms.Label();
            this.positioningModeComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.flipViewDirectionCheckBox = new System.Windows.Forms.CheckBox();
            this.labelTextBox = new Melnotro.Designer.PcbDrawing.StringTextBox();
            this.showCuttingLineConnectorCheckBox = new System.Windows.Forms.CheckBox();
            this.cuttingLineDisplayModeComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.cuttingLineDisplayModeLabel = new System.Windows.Forms.Label();
            this.labelLabel = new System.Windows.Forms.Label();
            this.boardCutFillStyleButtonEdit = new Melnotro.Designer.PcbDrawing.FillStyleButtonEdit();
            this.cuttingLineNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.cuttingLineTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.arrowStyleButtonEdit = new Melnotro.Designer.PcbDrawing.ArrowStyleButtonEdit();
            this.arrowStyleLabel = new System.Windows.Forms.Label();
            this.cuttingLineConnectorLineStyleButtonEdit = new Melnotro.Designer.PcbDrawing.LineStyleButtonEdit();
            this.cuttingLineConnectorLineStyleLabel = new System.Windows.Forms.Label();
            this.cuttingLineStyleLabel = new System.Windows.Forms.Label();
            this.cuttingLineStyleButtonEdit = new Melnotro.Designer.PcbDrawing.LineStyleButtonEdit();
            this.stylesLineNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.sectionNavBarGroupControlContainer.SuspendLayout();
            this.sectionTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.positioningModeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuttingLineDisplayModeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boardCutFillStyleButtonEdit.Properties)).BeginInit();
            this.cuttingLineNavBarGroupControlContainer.SuspendLayout();
            this.cuttingLineTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.arrowStyleButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuttingLineConnectorLineStyleButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuttingLineStyleButtonEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.viewNavBarGroup;
            this.navBarControl.Controls.Add(this.sectionNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.cuttingLineNavBarGroupControlContainer);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.viewNavBarGroup,
            this.stylesLineNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Margin = new System.Windows.Forms.Padding(2);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 340;
            this.navBarControl.Size = new System.Drawing.Size(340, 639);
            this.navBarControl.TabIndex = 0;
            // 
            // viewNavBarGroup
            // 
            this.viewNavBarGroup.Caption = "View";
            this.viewNavBarGroup.ControlContainer = this.sectionNavBarGroupControlContainer;
            this.viewNavBarGroup.Expanded = true;
            this.viewNavBarGroup.GroupClientHeight = 189;
            this.viewNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.viewNavBarGroup.Name = "viewNavBarGroup";
            // 
            // sectionNavBarGroupControlContainer
            // 
            this.sectionNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.sectionNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.sectionNavBarGroupControlContainer.Controls.Add(this.sectionTableLayoutPanel);
            this.sectionNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.sectionNavBarGroupControlContainer.Name = "sectionNavBarGroupControlContainer";
            this.sectionNavBarGroupControlContainer.Size = new System.Drawing.Size(318, 188);
            this.sectionNavBarGroupControlContainer.TabIndex = 2;
            // 
            // sectionTableLayoutPanel
            // 
            this.sectionTableLayoutPanel.ColumnCount = 2;
            this.sectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sectionTableLayoutPanel.Controls.Add(this.boardCutFillStyleLabel, 0, 4);
            this.sectionTableLayoutPanel.Controls.Add(this.sliceSectionCheckBox, 0, 2);
            this.sectionTableLayoutPanel.Controls.Add(this.positioningModeLabel, 0, 0);
            this.sectionTableLayoutPanel.Controls.Add(this.positioningModeComboBox, 1, 0);
            this.sectionTableLayoutPanel.Controls.Add(this.flipViewDirectionCheckBox, 0, 1);
            this.sectionTableLayoutPanel.Controls.Add(this.labelTextBox, 1, 3);
            this.sectionTableLayoutPanel.Controls.Add(this.showCuttingLineConnectorCheckBox, 0, 6);
            this.sectionTableLayoutPanel.Controls.Add(this.cuttingLineDisplayModeComboBox, 1, 5);
            this.sectionTableLayoutPanel.Controls.Add(this.cuttingLineDisplayModeLabel, 0, 5);
            this.sectionTableLayoutPanel.Controls.Add(this.labelLabel, 0, 3);
            this.sectionTableLayoutPanel.Controls.Add(this.boardCutFillStyleButtonEdit, 1, 4);
            this.sectionTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sectionTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.sectionTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.sectionTableLayoutPanel.Name = "sectionTableLayoutPanel";
            this.sectionTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.sectionTableLayoutPanel.RowCount = 7;
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sectionTableLayoutPanel.Size = new System.Drawing.Size(318, 188);
            this.sectionTableLayoutPanel.TabIndex = 1;
            // 
            // boardCutFillStyleLabel
            // 
            this.boardCutFillStyleLabel.AutoSize = true;
            this.boardCutFillStyleLabel.Location = new System.Drawing.Point(8, 106);
            this.boardCutFillStyleLabel.Margin = new System.Windows.Forms.Padding(4);
            this.boardCutFillStyleLabel.Name = "boardCutFillStyleLabel";
            this.boardCutFillStyleLabel.Size = new System.Drawing.Size(95, 13);
            this.boardCutFillStyleLabel.TabIndex = 7;
            this.boardCutFillStyleLabel.Text = "Board Cut Fill Style";
            // 
            // sliceSectionCheckBox
            // 
            this.sliceSectionCheckBox.AutoSize = true;
            this.sectionTableLayoutPanel.SetColumnSpan(this.sliceSectionCheckBox, 2);
            this.sliceSectionCheckBox.Location = new System.Drawing.Point(6, 55);
            this.sliceSectionCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.sliceSectionCheckBox.Name = "sliceSectionCheckBox";
            this.sliceSectionCheckBox.Size = new System.Drawing.Size(88, 17);
            this.sliceSectionCheckBox.TabIndex = 6;
            this.sliceSectionCheckBox.Text = "Slice Section";
            this.sliceSectionCheckBox.UseVisualStyleBackColor = true;
            // 
            // positioningModeLabel
            // 
            this.positioningModeLabel.AutoSize = true;
            this.positioningModeLabel.Location = new System.Drawing.Point(8, 8);
            this.positioningModeLabel.Margin = new System.Windows.Forms.Padding(4);
            this.positioningModeLabel.Name = "positioningModeLabel";
            this.positioningModeLabel.Size = new System.Drawing.Size(88, 13);
            this.positioningModeLabel.TabIndex = 1;
            this.positioningModeLabel.Text = "Positioning Mode";
            // 
            // positioningModeComboBox
            // 
            this.positioningModeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.positioningModeComboBox.EnterMoveNextControl = true;
            this.positioningModeComboBox.Location = new System.Drawing.Point(111, 8);
            this.positioningModeComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.positioningModeComboBox.Name = "positioningModeComboBox";
            this.positioningModeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.positioningModeComboBox.PropertyName = null;
            this.positioningModeComboBox.PropertyValue = null;
            this.positioningModeComboBox.Size = new System.Drawing.Size(199, 20);
            this.positioningModeComboBox.TabIndex = 0;
            // 
            // flipViewDirectionCheckBox
            // 
            this.flipViewDirectionCheckBox.AutoSize = true;
            this.sectionTableLayoutPanel.SetColumnSpan(this.flipViewDirectionCheckBox, 2);
            this.flipViewDirectionCheckBox.Location = new System.Drawing.Point(6, 34);
            this.flipViewDirectionCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.flipViewDirectionCheckBox.Name = "flipViewDirectionCheckBox";
            this.flipViewDirectionCheckBox.Size = new System.Drawing.Size(113, 17);
            this.flipViewDirectionCheckBox.TabIndex = 5;
            this.flipViewDirectionCheckBox.Text = "Flip View Direction";
            this.flipViewDirectionCheckBox.UseVisualStyleBackColor = true;
            // 
            // labelTextBox
            // 
            this.labelTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTextBox.EnterMoveNextControl = true;
            this.labelTextBox.Location = new System.Drawing.Point(111, 78);
            this.labelTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.labelTextBox.Name = "labelTextBox";
            this.labelTextBox.PropertyName = null;
            this.labelTextBox.Size = new System.Drawing.Size(199, 20);
            this.labelTextBox.TabIndex = 3;
            // 
            // showCuttingLineConnectorCheckBox
            // 
            this.showCuttingLineConnectorCheckBox.AutoSize = true;
            this.sectionTableLayoutPanel.SetColumnSpan(this.showCuttingLineConnectorCheckBox, 2);
            this.showCuttingLineConnectorCheckBox.Location = new System.Drawing.Point(6, 160);
            this.showCuttingLineConnectorCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.showCuttingLineConnectorCheckBox.Name = "showCuttingLineConnectorCheckBox";
            this.showCuttingLineConnectorCheckBox.Size = new System.Drawing.Size(128, 17);
            this.showCuttingLineConnectorCheckBox.TabIndex = 5;
            this.showCuttingLineConnectorCheckBox.Text = "Show Connector Line";
            this.showCuttingLineConnectorCheckBox.UseVisualStyleBackColor = true;
            // 
            // cuttingLineDisplayModeComboBox
            // 
            this.cuttingLineDisplayModeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cuttingLineDisplayModeComboBox.EnterMoveNextControl = true;
            this.cuttingLineDisplayModeComboBox.Location = new System.Drawing.Point(111, 134);
            this.cuttingLineDisplayModeComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.cuttingLineDisplayModeComboBox.Name = "cuttingLineDisplayModeComboBox";
            this.cuttingLineDisplayModeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cuttingLineDisplayModeComboBox.PropertyName = null;
            this.cuttingLineDisplayModeComboBox.PropertyValue = null;
            this.cuttingLineDisplayModeComboBox.Size = new System.Drawing.Size(199, 20);
            this.cuttingLineDisplayModeComboBox.TabIndex = 0;
            // 
            // cuttingLineDisplayModeLabel
            // 
            this.cuttingLineDisplayModeLabel.AutoSize = true;
            this.cuttingLineDisplayModeLabel.Location = new System.Drawing.Point(8, 134);
            this.cuttingLineDisplayModeLabel.Margin = new System.Windows.Forms.Padding(4);
            this.cuttingLineDisplayModeLabel.Name = "cuttingLineDisplayModeLabel";
            this.cuttingLineDisplayModeLabel.Size = new System.Drawing.Size(71, 13);
            this.cuttingLineDisplayModeLabel.TabIndex = 1;
            this.cuttingLineDisplayModeLabel.Text = "Display Mode";
            // 
            // labelLabel
            // 
            this.labelLabel.AutoSize = true;
            this.labelLabel.Location = new System.Drawing.Point(8, 78);
            this.labelLabel.Margin = new System.Windows.Forms.Padding(4);
            this.labelLabel.Name = "labelLabel";
            this.labelLabel.Size = new System.Drawing.Size(33, 13);
            this.labelLabel.TabIndex = 2;
            this.labelLabel.Text = "Label";
            // 
            // boardCutFillStyleButtonEdit
            // 
            this.boardCutFillStyleButtonEdit.ComponentCompositionService = null;
            this.boardCutFillStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.boardCutFillStyleButtonEdit.Location = new System.Drawing.Point(111, 106);
            this.boardCutFillStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.boardCutFillStyleButtonEdit.Name = "boardCutFillStyleButtonEdit";
            this.boardCutFillStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.boardCutFillStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.boardCutFillStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.boardCutFillStyleButtonEdit.Size = new System.Drawing.Size(199, 20);
            this.boardCutFillStyleButtonEdit.TabIndex = 8;
            this.boardCutFillStyleButtonEdit.ToolTip = "Solid, #FF000000";
            // 
            // cuttingLineNavBarGroupControlContainer
            // 
            this.cuttingLineNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.cuttingLineNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.cuttingLineNavBarGroupControlContainer.Controls.Add(this.cuttingLineTableLayoutPanel);
            this.cuttingLineNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.cuttingLineNavBarGroupControlContainer.Name = "cuttingLineNavBarGroupControlContainer";
            this.cuttingLineNavBarGroupControlContainer.Size = new System.Drawing.Size(318, 94);
            this.cuttingLineNavBarGroupControlContainer.TabIndex = 3;
            // 
            // cuttingLineTableLayoutPanel
            // 
            this.cuttingLineTableLayoutPanel.ColumnCount = 2;
            this.cuttingLineTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.cuttingLineTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.cuttingLineTableLayoutPanel.Controls.Add(this.arrowStyleButtonEdit, 1, 2);
            this.cuttingLineTableLayoutPanel.Controls.Add(this.arrowStyleLabel, 0, 2);
            this.cuttingLineTableLayoutPanel.Controls.Add(this.cuttingLineConnectorLineStyleButtonEdit, 1, 1);
            this.cuttingLineTableLayoutPanel.Controls.Add(this.cuttingLineConnectorLineStyleLabel, 0, 1);
            this.cuttingLineTableLayoutPanel.Controls.Add(this.cuttingLineStyleLabel, 0, 0);
            this.cuttingLineTableLayoutPanel.Controls.Add(this.cuttingLineStyleButtonEdit, 1, 0);
            this.cuttingLineTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cuttingLineTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.cuttingLineTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.cuttingLineTableLayoutPanel.Name = "cuttingLineTableLayoutPanel";
            this.cuttingLineTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.cuttingLineTableLayoutPanel.RowCount = 3;
            this.cuttingLineTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cuttingLineTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cuttingLineTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cuttingLineTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.cuttingLineTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.cuttingLineTableLayoutPanel.Size = new System.Drawing.Size(318, 94);
            this.cuttingLineTableLayoutPanel.TabIndex = 2;
            // 
            // arrowStyleButtonEdit
            // 
            this.arrowStyleButtonEdit.ComponentCompositionService = null;
            this.arrowStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arrowStyleButtonEdit.Location = new System.Drawing.Point(121, 64);
            this.arrowStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.arrowStyleButtonEdit.Name = "arrowStyleButtonEdit";
            this.arrowStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.arrowStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.arrowStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.arrowStyleButtonEdit.Size = new System.Drawing.Size(189, 20);
            this.arrowStyleButtonEdit.TabIndex = 14;
            this.arrowStyleButtonEdit.ToolTip = "   ";
            // 
            // arrowStyleLabel
            // 
            this.arrowStyleLabel.AutoSize = true;
            this.arrowStyleLabel.Location = new System.Drawing.Point(8, 65);
            this.arrowStyleLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.arrowStyleLabel.Name = "arrowStyleLabel";
            this.arrowStyleLabel.Size = new System.Drawing.Size(60, 13);
            this.arrowStyleLabel.TabIndex = 13;
            this.arrowStyleLabel.Text = "Arrow Style";
            // 
            // cuttingLineConnectorLineStyleButtonEdit
            // 
            this.cuttingLineConnectorLineStyleButtonEdit.ComponentCompositionService = null;
            this.cuttingLineConnectorLineStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cuttingLineConnectorLineStyleButtonEdit.EditValue = "#FF000000 ";
            this.cuttingLineConnectorLineStyleButtonEdit.LineStyleSettings = null;
            this.cuttingLineConnectorLineStyleButtonEdit.Location = new System.Drawing.Point(121, 36);
            this.cuttingLineConnectorLineStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.cuttingLineConnectorLineStyleButtonEdit.Name = "cuttingLineConnectorLineStyleButtonEdit";
            this.cuttingLineConnectorLineStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cuttingLineConnectorLineStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.cuttingLineConnectorLineStyleButtonEdit.Properties.LineStyleSettings = null;
            this.cuttingLineConnectorLineStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cuttingLineConnectorLineStyleButtonEdit.Size = new System.Drawing.Size(189, 20);
            this.cuttingLineConnectorLineStyleButtonEdit.TabIndex = 12;
            // 
            // cuttingLineConnectorLineStyleLabel
            // 
            this.cuttingLineConnectorLineStyleLabel.AutoSize = true;
            this.cuttingLineConnectorLineStyleLabel.Location = new System.Drawing.Point(8, 36);
            this.cuttingLineConnectorLineStyleLabel.Margin = new System.Windows.Forms.Padding(4);
            this.cuttingLineConnectorLineStyleLabel.Name = "cuttingLineConnectorLineStyleLabel";
            this.cuttingLineConnectorLineStyleLabel.Size = new System.Drawing.Size(105, 13);
            this.cuttingLineConnectorLineStyleLabel.TabIndex = 11;
            this.cuttingLineConnectorLineStyleLabel.Text = "Connector Line Style";
            // 
            // cuttingLineStyleLabel
            // 
            this.cuttingLineStyleLabel.AutoSize = true;
            this.cuttingLineStyleLabel.Location = new System.Drawing.Point(8, 8);
            this.cuttingLineStyleLabel.Margin = new System.Windows.Forms.Padding(4);
            this.cuttingLineStyleLabel.Name = "cuttingLineStyleLabel";
            this.cuttingLineStyleLabel.Size = new System.Drawing.Size(89, 13);
            this.cuttingLineStyleLabel.TabIndex = 10;
            this.cuttingLineStyleLabel.Text = "Cutting Line Style";
            // 
            // cuttingLineStyleButtonEdit
            // 
            this.cuttingLineStyleButtonEdit.ComponentCompositionService = null;
            this.cuttingLineStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cuttingLineStyleButtonEdit.EditValue = "#FF000000 ";
            this.cuttingLineStyleButtonEdit.LineStyleSettings = null;
            this.cuttingLineStyleButtonEdit.Location = new System.Drawing.Point(121, 8);
            this.cuttingLineStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.cuttingLineStyleButtonEdit.Name = "cuttingLineStyleButtonEdit";
            this.cuttingLineStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cuttingLineStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.cuttingLineStyleButtonEdit.Properties.LineStyleSettings = null;
            this.cuttingLineStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cuttingLineStyleButtonEdit.Size = new System.Drawing.Size(189, 20);
            this.cuttingLineStyleButtonEdit.TabIndex = 9;
            // 
            // stylesLineNavBarGroup
            // 
            this.stylesLineNavBarGroup.Caption = "Styles";
            this.stylesLineNavBarGroup.ControlContainer = this.cuttingLineNavBarGroupControlContainer;
            this.stylesLineNavBarGroup.Expanded = true;
            this.stylesLineNavBarGroup.GroupClientHeight = 95;
            this.stylesLineNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.stylesLineNavBarGroup.Name = "stylesLineNavBarGroup";
            // 
            // BoardSectionViewPropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "BoardSectionViewPropertiesUI";
            this.Size = new System.Drawing.Size(340, 639);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.sectionNavBarGroupControlContainer.ResumeLayout(false);
            this.sectionTableLayoutPanel.ResumeLayout(false);
            this.sectionTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.positioningModeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuttingLineDisplayModeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boardCutFillStyleButtonEdit.Properties)).EndInit();
            this.cuttingLineNavBarGroupControlContainer.ResumeLayout(false);
            this.cuttingLineTableLayoutPanel.ResumeLayout(false);
            this.cuttingLineTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.arrowStyleButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuttingLineConnectorLineStyleButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuttingLineStyleButtonEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
