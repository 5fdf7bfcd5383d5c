namespace Melnotro.Designer.PcbDrawing
{
    partial class CommonBoardViewPropertiesUI
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designter generated code
        
        private ExtendedNavBarControl navBarControl;
        public DevExpress.XtraNavBar.NavBarGroup positionNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer positionNavBarGroupControlContainer;
        private System.Windows.Forms.TableLayoutPanel positionTableLayoutPanel;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer titleNavBarGroupControlContainer;
        private DevExpress.XtraNavBar.NavBarGroup titleNavBarGroup;
        private PropertyComboBox rotationComboBox;
        private System.Windows.Forms.Label RotationLabel;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer scaleNavBarGroupControlContainer;
        private DevExpress.XtraNavBar.NavBarGroup scaleNavBarGroup;
        private System.Windows.Forms.TableLayoutPanel viewTableLayoutPanel;
        private DecimalTextBox customScaleTextBox;
        private System.Windows.Forms.CheckBox useCustomScaleCheckBox;
        private System.Windows.Forms.Label scaleLabel;
        private PropertyComboBox scaleComboBox;
        private Implementation.Editing.Properties.UI.Board.Standard.StandardTitleControl standardTitleControl1;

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
            this.positionNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.positionNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.positionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rotationComboBox = new PropertyComboBox();
            this.RotationLabel = new System.Windows.Forms.Label();
            this.titleNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.standardTitleControl1 = new Implementation.Editing.Properties.UI.Board.Standard.StandardTitleControl();
            this.scaleNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.viewTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.customScaleTextBox = new DecimalTextBox();
            this.useCustomScaleCheckBox = new System.Windows.Forms.CheckBox();
            this.scaleLabel = new System.Windows.Forms.Label();
            this.scaleComboBox = new PropertyComboBox();
            this.scaleNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.titleNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.positionNavBarGroupControlContainer.SuspendLayout();
            this.positionTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rotationComboBox.Properties)).BeginInit();
            this.titleNavBarGroupControlContainer.SuspendLayout();
            this.scaleNavBarGroupControlContainer.SuspendLayout();
            this.viewTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customScaleTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            //
            this.navBarControl.ActiveGroup = this.positionNavBarGroup;
            this.navBarControl.Controls.Add(this.positionNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.titleNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.scaleNavBarGroupControlContainer);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.positionNavBarGroup,
            this.scaleNavBarGroup,
            this.titleNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Margin = new System.Windows.Forms.Padding(2);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 346;
            this.navBarControl.Size = new System.Drawing.Size(346, 692);
            this.navBarControl.TabIndex = 0;
            //
            // positionNavBarGroup
            //
            this.positionNavBarGroup.Caption = "Position";
            this.positionNavBarGroup.ControlContainer = this.positionNavBarGroupControlContainer;
            this.positionNavBarGroup.Expanded = true;
            this.positionNavBarGroup.GroupClientHeight = 41;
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
            this.positionNavBarGroupControlContainer.Size = new System.Drawing.Size(324, 40);
            this.positionNavBarGroupControlContainer.TabIndex = 0;
            // 
            // positionTableLayoutPanel
            //
            this.positionTableLayoutPanel.ColumnCount = 2;
            this.positionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.positionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.positionTableLayoutPanel.Controls.Add(this.rotationComboBox, 0, 0);
            this.positionTableLayoutPanel.Controls.Add(this.RotationLabel, 0, 0);
            this.positionTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.positionTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.positionTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.positionTableLayoutPanel.Name = "positionTableLayoutPanel";
            this.positionTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.positionTableLayoutPanel.RowCount = 1;
            this.positionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.positionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.positionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.positionTableLayoutPanel.Size = new System.Drawing.Size(324, 40);
            this.positionTableLayoutPanel.TabIndex = 0;
            // 
            // rotationComboBox
            //
            this.rotationComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rotationComboBox.EnterMoveNextControl = true;
            this.rotationComboBox.Location = new System.Drawing.Point(67, 9);
            this.rotationComboBox.Margin = new System.Windows.Forms.Padding(5);
            this.rotationComboBox.Name = "rotationComboBox";
            this.rotationComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rotationComboBox.PropertyName = null;
            this.rotationComboBox.PropertyValue = null;
            this.rotationComboBox.Size = new System.Drawing.Size(248, 20);
            this.rotationComboBox.TabIndex = 4;
            // 
            // RotationLabel
            //
            this.RotationLabel.AutoSize = true;
            this.RotationLabel.Location = new System.Drawing.Point(9, 10);
            this.RotationLabel.Margin = new System.Windows.Forms.Padding(5, 6, 5, 5);
            this.RotationLabel.Name = "RotationLabel";
            this.RotationLabel.Size = new System.Drawing.Size(48, 13);
            this.RotationLabel.TabIndex = 2;
            this.RotationLabel.Text = "Rotation";
            // 
            // titleNavBarGroupControlContainer
            //
            this.titleNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.titleNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.titleNavBarGroupControlContainer.Controls.Add(this.standardTitleControl1);
            this.titleNavBarGroupControlContainer.Name = "titleNavBarGroupControlContainer";
            this.titleNavBarGroupControlContainer.Size = new System.Drawing.Size(324, 179);
            this.titleNavBarGroupControlContainer.TabIndex = 2;
            // 
            // standardTitleControl1
            //
            this.standardTitleControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.standardTitleControl1.Document = null;
            this.standardTitleControl1.Location = new System.Drawing.Point(0, 0);
            this.standardTitleControl1.Name = "standardTitleControl1";
            this.standardTitleControl1.NotifyObject = null;
            this.standardTitleControl1.Size = new System.Drawing.Size(324, 179);
            this.standardTitleControl1.TabIndex = 2;
            this.standardTitleControl1.TitleObject = null;
            this.standardTitleControl1.UnitsConversionsProvider = null;
            // 
            // scaleNavBarGroupControlContainer
            //
            this.scaleNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.scaleNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.scaleNavBarGroupControlContainer.Controls.Add(this.viewTableLayoutPanel);
            this.scaleNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.scaleNavBarGroupControlContainer.Name = "scaleNavBarGroupControlContainer";
            this.scaleNavBarGroupControlContainer.Size = new System.Drawing.Size(324, 60);
            this.scaleNavBarGroupControlContainer.TabIndex = 3;
            //
            // viewTableLayoutPanel
            //
            this.viewTableLayoutPanel.ColumnCount = 2;
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.viewTableLayoutPanel.Controls.Add(this.customScaleTextBox, 1, 1);
            this.viewTableLayoutPanel.Controls.Add(this.useCustomScaleCheckBox, 0, 1);
            this.viewTableLayoutPanel.Controls.Add(this.scaleLabel, 0, 0);
            this.viewTableLayoutPanel.Controls.Add(this.scaleComboBox, 1, 0);
            this.viewTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.viewTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.viewTableLayoutPanel.Name = "viewTableLayoutPanel";
            this.viewTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.viewTableLayoutPanel.RowCount = 2;
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.viewTableLayoutPanel.Size = new System.Drawing.Size(324, 60);
            this.viewTableLayoutPanel.TabIndex = 1;
            // 
            // customScaleTextBox
            //
            this.customScaleTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customScaleTextBox.EditValue = "0";
            this.customScaleTextBox.EnterMoveNextControl = true;
            this.customScaleTextBox.Location = new System.Drawing.Point(125, 36);
            this.customScaleTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.customScaleTextBox.MaxValue = null;
            this.customScaleTextBox.MinValue = null;
            this.customScaleTextBox.Name = "customScaleTextBox";
            this.customScaleTextBox.PropertyName = null;
            this.customScaleTextBox.PropertyValue = 0D;
            this.customScaleTextBox.Size = new System.Drawing.Size(191, 20);
            this.customScaleTextBox.TabIndex = 15;
            // 
            // useCustomScaleCheckBox
            //
            this.useCustomScaleCheckBox.AutoSize = true;
            this.useCustomScaleCheckBox.Location = new System.Drawing.Point(7, 35);
            this.useCustomScaleCheckBox.Name = "useCustomScaleCheckBox";
            this.useCustomScaleCheckBox.Size = new System.Drawing.Size(111, 17);
            this.useCustomScaleCheckBox.TabIndex = 14;
            this.useCustomScaleCheckBox.Text = "Use Custom Scale";
            this.useCustomScaleCheckBox.UseVisualStyleBackColor = true;
            // 
            // scaleLabel
            //
            this.scaleLabel.AutoSize = true;
            this.scaleLabel.Location = new System.Drawing.Point(8, 8);
            this.scaleLabel.Margin = new System.Windows.Forms.Padding(4);
            this.scaleLabel.Name = "scaleLabel";
            this.scaleLabel.Size = new System.Drawing.Size(32, 13);
            this.scaleLabel.TabIndex = 1;
            this.scaleLabel.Text = "Scale";
            // 
            // scaleComboBox
            //
            this.scaleComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scaleComboBox.EnterMoveNextControl = true;
            this.scaleComboBox.Location = new System.Drawing.Point(125, 8);
            this.scaleComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.scaleComboBox.Name = "scaleComboBox";
            this.scaleComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.scaleComboBox.PropertyName = null;
            this.scaleComboBox.PropertyValue = null;
            this.scaleComboBox.Size = new System.Drawing.Size(191, 20);
            this.scaleComboBox.TabIndex = 0;
            //
            // scaleNavBarGroup
            //
            this.scaleNavBarGroup.Caption = "Scale";
            this.scaleNavBarGroup.ControlContainer = this.scaleNavBarGroupControlContainer;
            this.scaleNavBarGroup.Expanded = true;
            this.scaleNavBarGroup.GroupClientHeight = 61;
            this.scaleNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.scaleNavBarGroup.Name = "scaleNavBarGroup";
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
            // CommonBoardViewPropertiesUI
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CommonBoardViewPropertiesUI";
            this.Size = new System.Drawing.Size(346, 692);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.positionNavBarGroupControlContainer.ResumeLayout(false);
            this.positionTableLayoutPanel.ResumeLayout(false);
            this.positionTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rotationComboBox.Properties)).EndInit();
            this.titleNavBarGroupControlContainer.ResumeLayout(false);
            this.scaleNavBarGroupControlContainer.ResumeLayout(false);
            this.viewTableLayoutPanel.ResumeLayout(false);
            this.viewTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customScaleTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
