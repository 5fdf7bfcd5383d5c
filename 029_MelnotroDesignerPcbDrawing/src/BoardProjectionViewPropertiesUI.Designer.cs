namespace Melnotro.Designer.PcbDrawing
{
    partial class BoardProjectionViewPropertiesUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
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
            this.faceSideComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.faceSideLabel = new System.Windows.Forms.Label();
            this.variantsComboBoxEdit = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.labelVariants = new System.Windows.Forms.Label();
            this.stylesNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lineStyleLabel = new System.Windows.Forms.Label();
            this.viewLineStyleButtonEdit = new Melnotro.Designer.PcbDrawing.LineStyleButtonEdit();
            this.stylesNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            ( (System.ComponentModel.ISupportInitialize)( this.navBarControl ) ).BeginInit();
            this.navBarControl.SuspendLayout();
            this.viewTableLayoutPanel.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.faceSideComboBox.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.variantsComboBoxEdit.Properties ) ).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.viewLineStyleButtonEdit.Properties ) ).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.viewNavBarGroup;
            this.navBarControl.Controls.Add( this.viewNavBarGroupControlContainer );
            this.navBarControl.Controls.Add( this.stylesNavBarGroupControlContainer );
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange( new DevExpress.XtraNavBar.NavBarGroup[] {
            this.viewNavBarGroup,
            this.stylesNavBarGroup} );
            this.navBarControl.Location = new System.Drawing.Point( 0, 0 );
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Margin = new System.Windows.Forms.Padding( 2 );
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 252;
            this.navBarControl.Size = new System.Drawing.Size( 252, 639 );
            this.navBarControl.TabIndex = 0;
            // 
            // viewNavBarGroup
            // 
            this.viewNavBarGroup.Caption = "View";
            this.viewNavBarGroup.ControlContainer = this.viewNavBarGroupControlContainer;
            this.viewNavBarGroup.Expanded = true;
            this.viewNavBarGroup.GroupClientHeight = 62;
            this.viewNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.viewNavBarGroup.Name = "viewNavBarGroup";
            // 
            // viewNavBarGroupControlContainer
            // 
            this.viewNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.viewNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.viewNavBarGroupControlContainer.Controls.Add( this.viewTableLayoutPanel );
            this.viewNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding( 2 );
            this.viewNavBarGroupControlContainer.Name = "viewNavBarGroupControlContainer";
            this.viewNavBarGroupControlContainer.Size = new System.Drawing.Size( 230, 61 );
            this.viewNavBarGroupControlContainer.TabIndex = 1;
            // 
            // viewTableLayoutPanel
            // 
            this.viewTableLayoutPanel.ColumnCount = 2;
            this.viewTableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.viewTableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.viewTableLayoutPanel.Controls.Add( this.faceSideComboBox, 1, 0 );
            this.viewTableLayoutPanel.Controls.Add( this.faceSideLabel, 0, 0 );
            this.viewTableLayoutPanel.Controls.Add( this.variantsComboBoxEdit, 1, 1 );
            this.viewTableLayoutPanel.Controls.Add( this.labelVariants, 0, 1 );
            this.viewTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewTableLayoutPanel.Location = new System.Drawing.Point( 0, 0 );
            this.viewTableLayoutPanel.Margin = new System.Windows.Forms.Padding( 2 );
            this.viewTableLayoutPanel.Name = "viewTableLayoutPanel";
            this.viewTableLayoutPanel.Padding = new System.Windows.Forms.Padding( 4 );
            this.viewTableLayoutPanel.RowCount = 2;
            this.viewTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.viewTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.viewTableLayoutPanel.Size = new System.Drawing.Size( 230, 61 );
            this.viewTableLayoutPanel.TabIndex = 0;
            // 
            // faceSideComboBox
            // 
            this.faceSideComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.faceSideComboBox.EnterMoveNextControl = true;
            this.faceSideComboBox.Location = new System.Drawing.Point( 69, 8 );
            this.faceSideComboBox.Margin = new System.Windows.Forms.Padding( 4 );
            this.faceSideComboBox.Name = "displayModeComboBox";
            this.faceSideComboBox.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
            this.faceSideComboBox.PropertyName = null;
            this.faceSideComboBox.PropertyValue = null;
            this.faceSideComboBox.Size = new System.Drawing.Size( 158, 20 );
            this.faceSideComboBox.TabIndex = 6;
            // 
            // faceSideLabel
            // 
            this.faceSideLabel.AutoSize = true;
            this.faceSideLabel.Location = new System.Drawing.Point( 8, 8 );
            this.faceSideLabel.Margin = new System.Windows.Forms.Padding( 4 );
            this.faceSideLabel.Name = "faceSideLabel";
            this.faceSideLabel.Size = new System.Drawing.Size( 53, 13 );
            this.faceSideLabel.TabIndex = 5;
            this.faceSideLabel.Text = "Face Side";
            // 
            // variantsComboBoxEdit
            // 
            this.variantsComboBoxEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.variantsComboBoxEdit.EnterMoveNextControl = true;
            this.variantsComboBoxEdit.Location = new System.Drawing.Point( 69, 36 );
            this.variantsComboBoxEdit.Margin = new System.Windows.Forms.Padding( 4 );
            this.variantsComboBoxEdit.Name = "variantsComboBoxEdit";
            this.variantsComboBoxEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
            this.variantsComboBoxEdit.PropertyName = null;
            this.variantsComboBoxEdit.PropertyValue = null;
            this.variantsComboBoxEdit.Size = new System.Drawing.Size( 158, 20 );
            this.variantsComboBoxEdit.TabIndex = 16;
            // 
            // labelVariants
            // 
            this.labelVariants.AutoSize = true;
            this.labelVariants.Location = new System.Drawing.Point( 8, 36 );
            this.labelVariants.Margin = new System.Windows.Forms.Padding( 4 );
            this.labelVariants.Name = "labelVariants";
            this.labelVariants.Size = new System.Drawing.Size( 46, 13 );
            this.labelVariants.TabIndex = 17;
            this.labelVariants.Text = "Variants";
            // 
            // stylesNavBarGroupControlContainer
            // 
            this.stylesNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.stylesNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.stylesNavBarGroupControlContainer.Controls.Add( this.tableLayoutPanel1 );
            this.stylesNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding( 2 );
            this.stylesNavBarGroupControlContainer.Name = "stylesNavBarGroupControlContainer";
            this.stylesNavBarGroupControlContainer.Size = new System.Drawing.Size( 230, 96 );
            this.stylesNavBarGroupControlContainer.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel1.Controls.Add( this.lineStyleLabel, 0, 0 );
            this.tableLayoutPanel1.Controls.Add( this.viewLineStyleButtonEdit, 1, 0 );
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point( 0, 0 );
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding( 2 );
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding( 4 );
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 88F ) );
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 88F ) );
            this.tableLayoutPanel1.Size = new System.Drawing.Size( 230, 96 );
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lineStyleLabel
            // 
            this.lineStyleLabel.AutoSize = true;
            this.lineStyleLabel.Location = new System.Drawing.Point( 8, 8 );
            this.lineStyleLabel.Margin = new System.Windows.Forms.Padding( 4 );
            this.lineStyleLabel.Name = "lineStyleLabel";
            this.lineStyleLabel.Size = new System.Drawing.Size( 53, 13 );
            this.lineStyleLabel.TabIndex = 1;
            this.lineStyleLabel.Text = "Line Style";
            // 
            // viewLineStyleButtonEdit
            // 
            this.viewLineStyleButtonEdit.ComponentCompositionService = null;
            this.viewLineStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewLineStyleButtonEdit.EditValue = "#FF000000 ";
            this.viewLineStyleButtonEdit.LineStyleSettings = null;
            this.viewLineStyleButtonEdit.Location = new System.Drawing.Point( 69, 8 );
            this.viewLineStyleButtonEdit.Margin = new System.Windows.Forms.Padding( 4 );
            this.viewLineStyleButtonEdit.Name = "connectionLineStyleButtonEdit";
            this.viewLineStyleButtonEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
            this.viewLineStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.viewLineStyleButtonEdit.Properties.LineStyleSettings = null;
            this.viewLineStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.viewLineStyleButtonEdit.Size = new System.Drawing.Size( 153, 20 );
            this.viewLineStyleButtonEdit.TabIndex = 2;
            // 
            // stylesNavBarGroup
            // 
            this.stylesNavBarGroup.Caption = "Styles";
            this.stylesNavBarGroup.ControlContainer = this.stylesNavBarGroupControlContainer;
            this.stylesNavBarGroup.Expanded = true;
            this.stylesNavBarGroup.GroupClientHeight = 97;
            this.stylesNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.stylesNavBarGroup.Name = "stylesNavBarGroup";
            // 
            // BoardProjectionViewPropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.navBarControl );
            this.Margin = new System.Windows.Forms.Padding( 2 );
            this.Name = "BoardProjectionViewPropertiesUI";
            this.Size = new System.Drawing.Size( 252, 639 );
            ( (System.ComponentModel.ISupportInitialize)( this.navBarControl ) ).EndInit();
            this.navBarControl.ResumeLayout( false );
            this.viewTableLayoutPanel.ResumeLayout( false );
            this.viewTableLayoutPanel.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.faceSideComboBox.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.variantsComboBoxEdit.Properties ) ).EndInit();
            this.tableLayoutPanel1.ResumeLayout( false );
            this.tableLayoutPanel1.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.viewLineStyleButtonEdit.Properties ) ).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        private ExtendedNavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer viewNavBarGroupControlContainer;
        private DevExpress.XtraNavBar.NavBarGroup viewNavBarGroup;
        private System.Windows.Forms.TableLayoutPanel viewTableLayoutPanel;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer stylesNavBarGroupControlContainer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lineStyleLabel;
        private DevExpress.XtraNavBar.NavBarGroup stylesNavBarGroup;
        private LineStyleButtonEdit viewLineStyleButtonEdit;
        private PropertyComboBox faceSideComboBox;
        private System.Windows.Forms.Label faceSideLabel;
        private PropertyComboBox variantsComboBoxEdit;
        private System.Windows.Forms.Label labelVariants;
    }
}
