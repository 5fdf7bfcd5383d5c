namespace Melnotro.Designer.PcbDrawing
{
    partial class PicturePropertiesUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.navBarControl = new Melnotro.Designer.PcbDrawing.ExtendedNavBarControl();
            this.geometryNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.geometryNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.geometryTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rotationPropertyComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.rotationLabel = new System.Windows.Forms.Label();
            this.heightTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.heightLabel = new System.Windows.Forms.Label();
            this.widthTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.startPointYTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.startPointYLabel = new System.Windows.Forms.Label();
            this.startPointXLabel = new System.Windows.Forms.Label();
            this.startPointXTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.widthLabel = new System.Windows.Forms.Label();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.maintainAspectRatioCheckBox = new System.Windows.Forms.CheckBox();
            this.anchorNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.geometryNavBarGroupControlContainer.SuspendLayout();
            this.geometryTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rotationPropertyComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointYTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointXTextBox.Properties)).BeginInit();
            this.navBarGroupControlContainer3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.geometryNavBarGroup;
            this.navBarControl.Controls.Add(this.geometryNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.geometryNavBarGroup, this.anchorNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Margin = new System.Windows.Forms.Padding(2);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 225;
            this.navBarControl.Size = new System.Drawing.Size(225, 639);
            this.navBarControl.TabIndex = 0;
            // 
            // geometryNavBarGroup
            // 
            this.geometryNavBarGroup.Caption = "Geometry";
            this.geometryNavBarGroup.ControlContainer = this.geometryNavBarGroupControlContainer;
            this.geometryNavBarGroup.Expanded = true;
            this.geometryNavBarGroup.GroupClientHeight = 147;
            this.geometryNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.geometryNavBarGroup.Name = "geometryNavBarGroup";
            // 
            // geometryNavBarGroupControlContainer
            // 
            this.geometryNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.geometryNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.geometryNavBarGroupControlContainer.Controls.Add(this.geometryTableLayoutPanel);
            this.geometryNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.geometryNavBarGroupControlContainer.Name = "geometryNavBarGroupControlContainer";
            this.geometryNavBarGroupControlContainer.Size = new System.Drawing.Size(203, 146);
            this.geometryNavBarGroupControlContainer.TabIndex = 0;
            // 
            // geometryTableLayoutPanel
            // 
            this.geometryTableLayoutPanel.ColumnCount = 2;
            this.geometryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.geometryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.geometryTableLayoutPanel.Controls.Add(this.rotationPropertyComboBox, 1, 4);
            this.geometryTableLayoutPanel.Controls.Add(this.rotationLabel, 0, 4);
            this.geometryTableLayoutPanel.Controls.Add(this.heightTextBox, 1, 3);
            this.geometryTableLayoutPanel.Controls.Add(this.heightLabel, 0, 3);
            this.geometryTableLayoutPanel.Controls.Add(this.widthTextBox, 1, 2);
            this.geometryTableLayoutPanel.Controls.Add(this.startPointYTextBox, 1, 1);
            this.geometryTableLayoutPanel.Controls.Add(this.startPointYLabel, 0, 1);
            this.geometryTableLayoutPanel.Controls.Add(this.startPointXLabel, 0, 0);
            this.geometryTableLayoutPanel.Controls.Add(this.startPointXTextBox, 1, 0);
            this.geometryTableLayoutPanel.Controls.Add(this.widthLabel, 0, 2);
            this.geometryTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.geometryTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.geometryTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.geometryTableLayoutPanel.Name = "geometryTableLayoutPanel";
            this.geometryTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.geometryTableLayoutPanel.RowCount = 5;
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.geometryTableLayoutPanel.Size = new System.Drawing.Size(203, 146);
            this.geometryTableLayoutPanel.TabIndex = 0;
            // 
            // rotationPropertyComboBox
            // 
            this.rotationPropertyComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rotationPropertyComboBox.EnterMoveNextControl = true;
            this.rotationPropertyComboBox.Location = new System.Drawing.Point(81, 119);
            this.rotationPropertyComboBox.Name = "rotationPropertyComboBox";
            this.rotationPropertyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rotationPropertyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.rotationPropertyComboBox.PropertyName = null;
            this.rotationPropertyComboBox.PropertyValue = null;
            this.rotationPropertyComboBox.Size = new System.Drawing.Size(115, 20);
            this.rotationPropertyComboBox.TabIndex = 8;
            // 
            // rotationLabel
            // 
            this.rotationLabel.AutoSize = true;
            this.rotationLabel.Location = new System.Drawing.Point(8, 121);
            this.rotationLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.rotationLabel.Name = "rotationLabel";
            this.rotationLabel.Size = new System.Drawing.Size(47, 13);
            this.rotationLabel.TabIndex = 7;
            this.rotationLabel.Text = "Rotation";
            // 
            // heightTextBox
            // 
            this.heightTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.heightTextBox.EnterMoveNextControl = true;
            this.heightTextBox.Location = new System.Drawing.Point(82, 92);
            this.heightTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.heightTextBox.MaxValue = "9999mm";
            this.heightTextBox.MinValue = "0.01mm";
            this.heightTextBox.Name = "heightTextBox";
            this.heightTextBox.PropertyName = null;
            this.heightTextBox.Size = new System.Drawing.Size(113, 20);
            this.heightTextBox.TabIndex = 3;
            // 
            // heightLabel
            // 
            this.heightLabel.AutoSize = true;
            this.heightLabel.Location = new System.Drawing.Point(8, 93);
            this.heightLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.Size = new System.Drawing.Size(38, 13);
            this.heightLabel.TabIndex = 6;
            this.heightLabel.Text = "Height";
            // 
            // widthTextBox
            // 
            this.widthTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.widthTextBox.EnterMoveNextControl = true;
            this.widthTextBox.Location = new System.Drawing.Point(82, 64);
            this.widthTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.widthTextBox.MaxValue = "9999mm";
            this.widthTextBox.MinValue = "0.01mm";
            this.widthTextBox.Name = "widthTextBox";
            this.widthTextBox.PropertyName = null;
            this.widthTextBox.Size = new System.Drawing.Size(113, 20);
            this.widthTextBox.TabIndex = 2;
            // 
            // startPointYTextBox
            // 
            this.startPointYTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.startPointYTextBox.EnterMoveNextControl = true;
            this.startPointYTextBox.Location = new System.Drawing.Point(82, 36);
            this.startPointYTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.startPointYTextBox.MaxValue = null;
            this.startPointYTextBox.MinValue = null;
            this.startPointYTextBox.Name = "startPointYTextBox";
            this.startPointYTextBox.PropertyName = null;
            this.startPointYTextBox.Size = new System.Drawing.Size(113, 20);
            this.startPointYTextBox.TabIndex = 1;
            // 
            // startPointYLabel
            // 
            this.startPointYLabel.AutoSize = true;
            this.startPointYLabel.Location = new System.Drawing.Point(8, 37);
            this.startPointYLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.startPointYLabel.Name = "startPointYLabel";
            this.startPointYLabel.Size = new System.Drawing.Size(66, 13);
            this.startPointYLabel.TabIndex = 2;
            this.startPointYLabel.Text = "Start Point Y";
            // 
            // startPointXLabel
            // 
            this.startPointXLabel.AutoSize = true;
            this.startPointXLabel.Location = new System.Drawing.Point(8, 9);
            this.startPointXLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.startPointXLabel.Name = "startPointXLabel";
            this.startPointXLabel.Size = new System.Drawing.Size(66, 13);
            this.startPointXLabel.TabIndex = 0;
            this.startPointXLabel.Text = "Start Point X";
            // 
            // startPointXTextBox
            // 
            this.startPointXTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.startPointXTextBox.EnterMoveNextControl = true;
            this.startPointXTextBox.Location = new System.Drawing.Point(82, 8);
            this.startPointXTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.startPointXTextBox.MaxValue = null;
            this.startPointXTextBox.MinValue = null;
            this.startPointXTextBox.Name = "startPointXTextBox";
            this.startPointXTextBox.PropertyName = null;
            this.startPointXTextBox.Size = new System.Drawing.Size(113, 20);
            this.startPointXTextBox.TabIndex = 0;
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.Location = new System.Drawing.Point(8, 65);
            this.widthLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(35, 13);
            this.widthLabel.TabIndex = 4;
            this.widthLabel.Text = "Width";
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer3.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer3.Controls.Add(this.tableLayoutPanel2);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new System.Drawing.Size(203, 26);
            this.navBarGroupControlContainer3.TabIndex = 3;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.maintainAspectRatioCheckBox, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(203, 26);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // maintainAspectRatioCheckBox
            // 
            this.maintainAspectRatioCheckBox.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.maintainAspectRatioCheckBox, 2);
            this.maintainAspectRatioCheckBox.Location = new System.Drawing.Point(3, 3);
            this.maintainAspectRatioCheckBox.Name = "maintainAspectRatioCheckBox";
            this.maintainAspectRatioCheckBox.Size = new System.Drawing.Size(130, 17);
            this.maintainAspectRatioCheckBox.TabIndex = 0;
            this.maintainAspectRatioCheckBox.Text = "Maintain Aspect Ratio";
            this.maintainAspectRatioCheckBox.UseVisualStyleBackColor = true;
            // 
            // anchorNavBarGroup
            // 
            this.anchorNavBarGroup.Caption = "Image";
            this.anchorNavBarGroup.ControlContainer = this.navBarGroupControlContainer3;
            this.anchorNavBarGroup.Expanded = true;
            this.anchorNavBarGroup.GroupClientHeight = 27;
            this.anchorNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.anchorNavBarGroup.Name = "anchorNavBarGroup";
            // 
            // PicturePropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PicturePropertiesUI";
            this.Size = new System.Drawing.Size(225, 639);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.geometryNavBarGroupControlContainer.ResumeLayout(false);
            this.geometryTableLayoutPanel.ResumeLayout(false);
            this.geometryTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rotationPropertyComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointYTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPointXTextBox.Properties)).EndInit();
            this.navBarGroupControlContainer3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private ExtendedNavBarControl              navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup  geometryNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer geometryNavBarGroupControlContainer;
        private System.Windows.Forms.TableLayoutPanel geometryTableLayoutPanel;
        private System.Windows.Forms.Label startPointXLabel;
        private LengthTextBox startPointXTextBox;
        private LengthTextBox startPointYTextBox;
        private System.Windows.Forms.Label startPointYLabel;
        private System.Windows.Forms.Label widthLabel;
        private LengthTextBox widthTextBox;
        private LengthTextBox heightTextBox;
        private System.Windows.Forms.Label heightLabel;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraNavBar.NavBarGroup anchorNavBarGroup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label rotationLabel;
        private PropertyComboBox rotationPropertyComboBox;
        private System.Windows.Forms.CheckBox maintainAspectRatioCheckBox;
    }
}
