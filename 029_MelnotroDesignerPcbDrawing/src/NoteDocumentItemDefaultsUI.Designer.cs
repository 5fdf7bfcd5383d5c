namespace Melnotro.Designer.PcbDrawing
{
    partial class NoteDocumentItemDefaultsUI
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.noteUiHostPanel = new System.Windows.Forms.Panel();
            this.notesPanel = new System.Windows.Forms.Panel();
            this.notesGridControl = new DevExpress.XtraGrid.GridControl();
            this.noteElementItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.mainGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBorder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.noteTextItemMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.panelNoteButtons = new System.Windows.Forms.Panel();
            this.addButton = new System.Windows.Forms.Button();
            this.moveUpButton = new System.Windows.Forms.Button();
            this.moveDownButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.dataGridItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.notesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.notesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteElementItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteTextItemMemoEdit)).BeginInit();
            this.panelNoteButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridItemBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // noteUiHostPanel
            // 
            this.noteUiHostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noteUiHostPanel.Location = new System.Drawing.Point(0, 0);
            this.noteUiHostPanel.Margin = new System.Windows.Forms.Padding(0);
            this.noteUiHostPanel.MinimumSize = new System.Drawing.Size(0, 20);
            this.noteUiHostPanel.Name = "noteUiHostPanel";
            this.noteUiHostPanel.Size = new System.Drawing.Size(371, 242);
            this.noteUiHostPanel.TabIndex = 2;
            // 
            // notesPanel
            // 
            this.notesPanel.Controls.Add(this.notesGridControl);
            this.notesPanel.Controls.Add(this.panelNoteButtons);
            this.notesPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.notesPanel.Location = new System.Drawing.Point(0, 242);
            this.notesPanel.Name = "notesPanel";
            this.notesPanel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.notesPanel.Size = new System.Drawing.Size(371, 178);
            this.notesPanel.TabIndex = 3;
            // 
            // notesGridControl
            // 
            this.notesGridControl.DataSource = this.noteElementItemBindingSource;
            this.notesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            this.notesGridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.notesGridControl.Location = new System.Drawing.Point(10, 0);
            this.notesGridControl.MainView = this.mainGridView;
            this.notesGridControl.Margin = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.notesGridControl.Name = "notesGridControl";
            this.notesGridControl.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.notesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.noteTextItemMemoEdit});
            this.notesGridControl.Size = new System.Drawing.Size(351, 148);
            this.notesGridControl.TabIndex = 9;
            this.notesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mainGridView});
            // 
            // noteElementItemBindingSource
            // 
            this.noteElementItemBindingSource.DataSource = typeof(Melnotro.Designer.PcbDrawing.Contracts.NoteElementItem);
            // 
            // mainGridView
            // 
            this.mainGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBorder,
            this.colText});
            this.mainGridView.GridControl = this.notesGridControl;
            this.mainGridView.Name = "mainGridView";
            this.mainGridView.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.mainGridView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.mainGridView.OptionsFilter.AllowFilterEditor = false;
            this.mainGridView.OptionsView.RowAutoHeight = true;
            this.mainGridView.OptionsView.ShowGroupPanel = false;
            this.mainGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.MainGridView_FocusedRowChanged);
            this.mainGridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.MainGridView_RowUpdated);
            // 
            // colBorder
            // 
            this.colBorder.Caption = "Border";
            this.colBorder.FieldName = "BorderStyle";
            this.colBorder.Name = "colBorder";
            this.colBorder.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colBorder.OptionsColumn.FixedWidth = true;
            this.colBorder.Visible = true;
            this.colBorder.VisibleIndex = 0;
            // 
            // colText
            // 
            this.colText.AppearanceCell.Options.UseTextOptions = true;
            this.colText.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colText.Caption = "Text";
            this.colText.ColumnEdit = this.noteTextItemMemoEdit;
            this.colText.FieldName = "Text";
            this.colText.Name = "colText";
            this.colText.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colText.OptionsFilter.AllowAutoFilter = false;
            this.colText.OptionsFilter.AllowFilter = false;
            this.colText.Visible = true;
            this.colText.VisibleIndex = 1;
            // 
            // noteTextItemMemoEdit
            // 
            this.noteTextItemMemoEdit.Name = "noteTextItemMemoEdit";
            // 
            // panelNoteButtons
            // 
            this.panelNoteButtons.Controls.Add(this.addButton);
            this.panelNoteButtons.Controls.Add(this.moveUpButton);
            this.panelNoteButtons.Controls.Add(this.moveDownButton);
            this.panelNoteButtons.Controls.Add(this.deleteButton);
            this.panelNoteButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNoteButtons.Location = new System.Drawing.Point(10, 148);
            this.panelNoteButtons.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.panelNoteButtons.Name = "panelNoteButtons";
            this.panelNoteButtons.Size = new System.Drawing.Size(351, 30);
            this.panelNoteButtons.TabIndex = 8;
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(0, 7);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(64, 24);
            this.addButton.TabIndex = 13;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // moveUpButton
            // 
            this.moveUpButton.Location = new System.Drawing.Point(70, 7);
            this.moveUpButton.Name = "moveUpButton";
            this.moveUpButton.Size = new System.Drawing.Size(64, 24);
            this.moveUpButton.TabIndex = 14;
            this.moveUpButton.Text = "Up";
            this.moveUpButton.UseVisualStyleBackColor = true;
            this.moveUpButton.Click += new System.EventHandler(this.MoveUpButton_Click);
            // 
            // moveDownButton
            // 
            this.moveDownButton.Location = new System.Drawing.Point(140, 7);
            this.moveDownButton.Name = "moveDownButton";
            this.moveDownButton.Size = new System.Drawing.Size(64, 24);
            this.moveDownButton.TabIndex = 15;
            this.moveDownButton.Text = "Down";
            this.moveDownButton.UseVisualStyleBackColor = true;
            this.moveDownButton.Click += new System.EventHandler(this.MoveDownButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(210, 7);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(64, 24);
            this.deleteButton.TabIndex = 16;
            this.deleteButton.Text = "Delete";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // dataGridItemBindingSource
            // 
            this.dataGridItemBindingSource.DataSource = typeof(Melnotro.Designer.PcbDrawing.DataGridItem);
            // 
            // NoteDocumentItemDefaultsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.noteUiHostPanel);
            this.Controls.Add(this.notesPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "NoteDocumentItemDefaultsUI";
            this.Size = new System.Drawing.Size(371, 420);
            this.notesPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.notesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteElementItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteTextItemMemoEdit)).EndInit();
            this.panelNoteButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridItemBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel noteUiHostPanel;
        private System.Windows.Forms.Panel notesPanel;
        private DevExpress.XtraGrid.GridControl notesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView mainGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colBorder;
        private DevExpress.XtraGrid.Columns.GridColumn colText;
        private System.Windows.Forms.Panel panelNoteButtons;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button moveUpButton;
        private System.Windows.Forms.Button moveDownButton;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.BindingSource noteElementItemBindingSource;
        private System.Windows.Forms.BindingSource dataGridItemBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit noteTextItemMemoEdit;
    }
}
