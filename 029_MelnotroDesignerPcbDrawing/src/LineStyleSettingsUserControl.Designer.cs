namespace Melnotro.Designer.PcbDrawing
{
    partial class LineStyleSettingsUserControl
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.resetLineThicknessesButton = new System.Windows.Forms.Button();
            this.lineThicknessesGridControl = new DevExpress.XtraGrid.GridControl();
            this.lineThicknessesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStyleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLine = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lineThicknessDisplayRepositoryItem = new LineThicknessEditRepositoryItem();
            this.colThickness = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lineThicknessTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.deleteDashPatternButton = new System.Windows.Forms.Button();
            this.addDashPatternButton = new System.Windows.Forms.Button();
            this.dashPatternsLabel = new System.Windows.Forms.Label();
            this.dashPatternGridControl = new DevExpress.XtraGrid.GridControl();
            this.dashPatternGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDashPatternName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDashPatternValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAppearance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lineDashPatternEditRepositoryItem = new LineDashPatternEditRepositoryItem();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineThicknessesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineThicknessesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineThicknessDisplayRepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineThicknessTextEdit)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dashPatternGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dashPatternGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineDashPatternEditRepositoryItem)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.resetLineThicknessesButton);
            this.panel2.Controls.Add(this.lineThicknessesGridControl);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(317, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(332, 646);
            this.panel2.TabIndex = 1;
            // 
            // resetLineThicknessesButton
            // 
            this.resetLineThicknessesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.resetLineThicknessesButton.Location = new System.Drawing.Point(242, 361);
            this.resetLineThicknessesButton.Name = "resetLineThicknessesButton";
            this.resetLineThicknessesButton.Size = new System.Drawing.Size(75, 23);
            this.resetLineThicknessesButton.TabIndex = 6;
            this.resetLineThicknessesButton.Text = "Reset";
            this.resetLineThicknessesButton.UseVisualStyleBackColor = true;
            this.resetLineThicknessesButton.Click += new System.EventHandler(this.ResetLineThicknessesButton_Click);
            // 
            // lineThicknessesGridControl
            // 
            this.lineThicknessesGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lineThicknessesGridControl.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.lineThicknessesGridControl.Location = new System.Drawing.Point(18, 39);
            this.lineThicknessesGridControl.MainView = this.lineThicknessesGridView;
            this.lineThicknessesGridControl.Margin = new System.Windows.Forms.Padding(2);
            this.lineThicknessesGridControl.Name = "lineThicknessesGridControl";
            this.lineThicknessesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lineThicknessDisplayRepositoryItem,
            this.lineThicknessTextEdit});
            this.lineThicknessesGridControl.Size = new System.Drawing.Size(299, 317);
            this.lineThicknessesGridControl.TabIndex = 5;
            this.lineThicknessesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.lineThicknessesGridView});
            // 
            // lineThicknessesGridView
            // 
            this.lineThicknessesGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.lineThicknessesGridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(51, 153, 255);
            this.lineThicknessesGridView.Appearance.FocusedRow.ForeColor = System.Drawing.SystemColors.Window;
            this.lineThicknessesGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.lineThicknessesGridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.lineThicknessesGridView.Appearance.GroupPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lineThicknessesGridView.Appearance.GroupPanel.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.lineThicknessesGridView.Appearance.GroupPanel.ForeColor = System.Drawing.SystemColors.Control;
            this.lineThicknessesGridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.lineThicknessesGridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.lineThicknessesGridView.Appearance.HideSelectionRow.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lineThicknessesGridView.Appearance.HideSelectionRow.BackColor2 = System.Drawing.SystemColors.ButtonFace;
            this.lineThicknessesGridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lineThicknessesGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.lineThicknessesGridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.lineThicknessesGridView.Appearance.Row.BackColor = System.Drawing.SystemColors.Window;
            this.lineThicknessesGridView.Appearance.Row.BackColor2 = System.Drawing.SystemColors.Window;
            this.lineThicknessesGridView.Appearance.Row.Options.UseBackColor = true;
            this.lineThicknessesGridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.lineThicknessesGridView.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.FromArgb(51, 153, 255);
            this.lineThicknessesGridView.Appearance.SelectedRow.ForeColor = System.Drawing.SystemColors.Window;
            this.lineThicknessesGridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.lineThicknessesGridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.lineThicknessesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStyleName,
            this.colLine,
            this.colThickness});
            this.lineThicknessesGridView.GridControl = this.lineThicknessesGridControl;
            this.lineThicknessesGridView.Name = "lineThicknessGridView";
            this.lineThicknessesGridView.OptionsCustomization.AllowFilter = false;
            this.lineThicknessesGridView.OptionsCustomization.AllowGroup = false;
            this.lineThicknessesGridView.OptionsCustomization.AllowSort = false;
            this.lineThicknessesGridView.OptionsFind.AllowFindPanel = false;
            this.lineThicknessesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lineThicknessesGridView.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.lineThicknessesGridView.OptionsView.ShowGroupPanel = false;
            this.lineThicknessesGridView.OptionsView.ShowIndicator = false;
            this.lineThicknessesGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.LineThicknessGridView_ValidatingEditor);
            // 
            // colStyleName
            // 
            this.colStyleName.Caption = "Style";
            this.colStyleName.FieldName = "Name";
            this.colStyleName.Name = "colStyleName";
            this.colStyleName.OptionsColumn.AllowEdit = false;
            this.colStyleName.OptionsColumn.ReadOnly = true;
            this.colStyleName.Visible = true;
            this.colStyleName.VisibleIndex = 0;
            // 
            // colLine
            // 
            this.colLine.Caption = "Line";
            this.colLine.ColumnEdit = this.lineThicknessDisplayRepositoryItem;
            this.colLine.FieldName = "Thickness";
            this.colLine.Name = "colLine";
            this.colLine.OptionsColumn.AllowEdit = false;
            this.colLine.OptionsColumn.ReadOnly = true;
            this.colLine.Visible = true;
            this.colLine.VisibleIndex = 1;
            // 
            // lineThicknessDisplayRepositoryItem
            // 
            this.lineThicknessDisplayRepositoryItem.AutoHeight = false;
            this.lineThicknessDisplayRepositoryItem.ComponentCompositionService = null;
            this.lineThicknessDisplayRepositoryItem.Name = "lineThicknessDisplayRepositoryItem";
            // 
            // colThickness
            // 
            this.colThickness.AppearanceCell.Options.UseTextOptions = true;
            this.colThickness.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colThickness.Caption = "Thickness";
            this.colThickness.FieldName = "ThicknessStr";
            this.colThickness.Name = "colThickness";
            this.colThickness.Visible = true;
            this.colThickness.VisibleIndex = 2;
            // 
            // lineThicknessTextEdit
            // 
            this.lineThicknessTextEdit.Appearance.Options.UseTextOptions = true;
            this.lineThicknessTextEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lineThicknessTextEdit.AutoHeight = false;
            this.lineThicknessTextEdit.Name = "lineThicknessTextEdit";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 14);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Line Thicknesses";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.deleteDashPatternButton);
            this.panel1.Controls.Add(this.addDashPatternButton);
            this.panel1.Controls.Add(this.dashPatternsLabel);
            this.panel1.Controls.Add(this.dashPatternGridControl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(317, 646);
            this.panel1.TabIndex = 2;
            // 
            // deleteDashPatternButton
            // 
            this.deleteDashPatternButton.Location = new System.Drawing.Point(95, 361);
            this.deleteDashPatternButton.Name = "deleteDashPatternButton";
            this.deleteDashPatternButton.Size = new System.Drawing.Size(75, 23);
            this.deleteDashPatternButton.TabIndex = 5;
            this.deleteDashPatternButton.Text = "Delete";
            this.deleteDashPatternButton.UseVisualStyleBackColor = true;
            this.deleteDashPatternButton.Click += new System.EventHandler(this.DeleteDashPatternButton_Click);
            // 
            // addDashPatternButton
            // 
            this.addDashPatternButton.Location = new System.Drawing.Point(14, 361);
            this.addDashPatternButton.Name = "addDashPatternButton";
            this.addDashPatternButton.Size = new System.Drawing.Size(75, 23);
            this.addDashPatternButton.TabIndex = 4;
            this.addDashPatternButton.Text = "Add";
            this.addDashPatternButton.UseVisualStyleBackColor = true;
            this.addDashPatternButton.Click += new System.EventHandler(this.AddDashPatternButton_Click);
            // 
            // dashPatternsLabel
            // 
            this.dashPatternsLabel.AutoSize = true;
            this.dashPatternsLabel.Location = new System.Drawing.Point(11, 14);
            this.dashPatternsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.dashPatternsLabel.Name = "dashPatternsLabel";
            this.dashPatternsLabel.Size = new System.Drawing.Size(78, 13);
            this.dashPatternsLabel.TabIndex = 3;
            this.dashPatternsLabel.Text = "Dash Patterns";
            // 
            // dashPatternGridControl
            // 
            this.dashPatternGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dashPatternGridControl.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.dashPatternGridControl.Location = new System.Drawing.Point(14, 39);
            this.dashPatternGridControl.MainView = this.dashPatternGridView;
            this.dashPatternGridControl.Margin = new System.Windows.Forms.Padding(2);
            this.dashPatternGridControl.Name = "dashPatternGridControl";
            this.dashPatternGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lineDashPatternEditRepositoryItem});
            this.dashPatternGridControl.Size = new System.Drawing.Size(303, 317);
            this.dashPatternGridControl.TabIndex = 2;
            this.dashPatternGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dashPatternGridView});
            // 
            // dashPatternGridView
            // 
            this.dashPatternGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.dashPatternGridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(51, 153, 255);
            this.dashPatternGridView.Appearance.FocusedRow.ForeColor = System.Drawing.SystemColors.Window;
            this.dashPatternGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dashPatternGridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.dashPatternGridView.Appearance.GroupPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.dashPatternGridView.Appearance.GroupPanel.BackColor2 = System.Drawing.SystemColors.ControlDark;
            this.dashPatternGridView.Appearance.GroupPanel.ForeColor = System.Drawing.SystemColors.Control;
            this.dashPatternGridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.dashPatternGridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.dashPatternGridView.Appearance.HideSelectionRow.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.dashPatternGridView.Appearance.HideSelectionRow.BackColor2 = System.Drawing.SystemColors.ButtonFace;
            this.dashPatternGridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.SystemColors.WindowText;
            this.dashPatternGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.dashPatternGridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.dashPatternGridView.Appearance.Row.BackColor = System.Drawing.SystemColors.Window;
            this.dashPatternGridView.Appearance.Row.BackColor2 = System.Drawing.SystemColors.Window;
            this.dashPatternGridView.Appearance.Row.Options.UseBackColor = true;
            this.dashPatternGridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.dashPatternGridView.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.FromArgb(51, 153, 255);
            this.dashPatternGridView.Appearance.SelectedRow.ForeColor = System.Drawing.SystemColors.Window;
            this.dashPatternGridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dashPatternGridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.dashPatternGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDashPatternName,
            this.colDashPatternValue,
            this.colAppearance});
            this.dashPatternGridView.GridControl = this.dashPatternGridControl;
            this.dashPatternGridView.Name = "dashPatternGridView";
            this.dashPatternGridView.OptionsCustomization.AllowFilter = false;
            this.dashPatternGridView.OptionsCustomization.AllowGroup = false;
            this.dashPatternGridView.OptionsCustomization.AllowSort = false;
            this.dashPatternGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dashPatternGridView.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.dashPatternGridView.OptionsView.ShowGroupPanel = false;
            this.dashPatternGridView.OptionsView.ShowIndicator = false;
            this.dashPatternGridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.DashPatternGridView_ShowingEditor);
            this.dashPatternGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.DashPatternGridView_FocusedRowChanged);
            this.dashPatternGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.DashPatternGridView_ValidatingEditor);
            // 
            // colDashPatternName
            // 
            this.colDashPatternName.Caption = "Name";
            this.colDashPatternName.FieldName = "Name";
            this.colDashPatternName.Name = "colDashPatternName";
            this.colDashPatternName.Visible = true;
            this.colDashPatternName.VisibleIndex = 0;
            this.colDashPatternName.Width = 80;
            // 
            // colDashPatternValue
            // 
            this.colDashPatternValue.Caption = "Value";
            this.colDashPatternValue.FieldName = "DashPatternStr";
            this.colDashPatternValue.Name = "colDashPatternValue";
            this.colDashPatternValue.Visible = true;
            this.colDashPatternValue.VisibleIndex = 1;
            this.colDashPatternValue.Width = 120;
            // 
            // colAppearance
            // 
            this.colAppearance.Caption = "Appearance";
            this.colAppearance.ColumnEdit = this.lineDashPatternEditRepositoryItem;
            this.colAppearance.FieldName = "DashPattern";
            this.colAppearance.Name = "colAppearance";
            this.colAppearance.OptionsColumn.AllowEdit = false;
            this.colAppearance.OptionsColumn.ReadOnly = true;
            this.colAppearance.Visible = true;
            this.colAppearance.VisibleIndex = 2;
            this.colAppearance.Width = 96;
            // 
            // lineDashPatternEditRepositoryItem
            // 
            this.lineDashPatternEditRepositoryItem.AutoHeight = false;
            this.lineDashPatternEditRepositoryItem.ComponentCompositionService = null;
            this.lineDashPatternEditRepositoryItem.Name = "lineDashPatternEditRepositoryItem";
            // 
            // LineStyleSettingsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "LineStyleSettingsUserControl";
            this.Size = new System.Drawing.Size(649, 646);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineThicknessesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineThicknessesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineThicknessDisplayRepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineThicknessTextEdit)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dashPatternGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dashPatternGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineDashPatternEditRepositoryItem)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label dashPatternsLabel;
        private DevExpress.XtraGrid.GridControl dashPatternGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView dashPatternGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colDashPatternName;
        private DevExpress.XtraGrid.GridControl lineThicknessesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView lineThicknessesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colStyleName;
        private DevExpress.XtraGrid.Columns.GridColumn colLine;
        private DevExpress.XtraGrid.Columns.GridColumn colThickness;
        private DevExpress.XtraGrid.Columns.GridColumn colAppearance;
        private DevExpress.XtraGrid.Columns.GridColumn colDashPatternValue;
        private LineThicknessEditRepositoryItem lineThicknessDisplayRepositoryItem;
        private System.Windows.Forms.Button resetLineThicknessesButton;
        private System.Windows.Forms.Button deleteDashPatternButton;
        private System.Windows.Forms.Button addDashPatternButton;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit lineThicknessTextEdit;
        private LineDashPatternEditRepositoryItem lineDashPatternEditRepositoryItem;
    }
}
