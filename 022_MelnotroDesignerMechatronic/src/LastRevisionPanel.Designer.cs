namespace Melnotro.Designer.Mechatronic
{
    partial class LastRevisionPanel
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
            this.ClientPanel = new System.Windows.Forms.Panel();
            this.MainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ChangesDataGridView = new System.Windows.Forms.DataGridView();
            this.AcceptChangeColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ObjectNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObjectTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChangeTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CheckAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CheckSelectedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CheckSelectionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AcceptButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.ClientPanel.SuspendLayout();
            this.MainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChangesDataGridView)).BeginInit();
            this.GridContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.MainTableLayoutPanel);
            this.ClientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClientPanel.Location = new System.Drawing.Point(0, 0);
            this.ClientPanel.Name = "ClientPanel";
            this.ClientPanel.Size = new System.Drawing.Size(401, 239);
            this.ClientPanel.TabIndex = 1;
            // 
            // MainTableLayoutPanel
            // 
            this.MainTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.MainTableLayoutPanel.ColumnCount = 2;
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.MainTableLayoutPanel.Controls.Add(this.ChangesDataGridView, 0, 1);
            this.MainTableLayoutPanel.Controls.Add(this.AcceptButton, 1, 2);
            this.MainTableLayoutPanel.Controls.Add(this.CloseButton, 1, 0);
            this.MainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.MainTableLayoutPanel.Name = "MainTableLayoutPanel";
            this.MainTableLayoutPanel.RowCount = 3;
            this.MainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40.88912F));
            this.MainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.MainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 59.11088F));
            this.MainTableLayoutPanel.Size = new System.Drawing.Size(401, 239);
            this.MainTableLayoutPanel.TabIndex = 0;
            // 
            // ChangesDataGridView
            // 
            this.ChangesDataGridView.AllowUserToAddRows = false;
            this.ChangesDataGridView.AllowUserToDeleteRows = false;
            this.ChangesDataGridView.AllowUserToResizeRows = false;
            this.ChangesDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ChangesDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChangesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ChangesDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AcceptChangeColumn,
            this.ObjectNameColumn,
            this.ObjectTypeColumn,
            this.ChangeTypeColumn});
            this.MainTableLayoutPanel.SetColumnSpan(this.ChangesDataGridView, 2);
            this.ChangesDataGridView.ContextMenuStrip = this.GridContextMenuStrip;
            this.ChangesDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChangesDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.ChangesDataGridView.Location = new System.Drawing.Point(10, 42);
            this.ChangesDataGridView.Margin = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.ChangesDataGridView.Name = "ChangesDataGridView";
            this.ChangesDataGridView.RowHeadersVisible = false;
            this.ChangesDataGridView.Size = new System.Drawing.Size(381, 150);
            this.ChangesDataGridView.TabIndex = 5;
            this.ChangesDataGridView.CellStateChanged += new System.Windows.Forms.DataGridViewCellStateChangedEventHandler(this.ChangesDataGridView_CellStateChanged);
            this.ChangesDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.ChangesDataGridView_CellValueChanged);
            this.ChangesDataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.ChangesDataGridView_RowPostPaint);
            this.ChangesDataGridView.SelectionChanged += new System.EventHandler(this.ChangesDataGridView_SelectionChanged);
            // 
            // AcceptChangeColumn
            // 
            this.AcceptChangeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.AcceptChangeColumn.Frozen = true;
            this.AcceptChangeColumn.HeaderText = "Accept";
            this.AcceptChangeColumn.Name = "AcceptChangeColumn";
            this.AcceptChangeColumn.Width = 47;
            // 
            // ObjectNameColumn
            // 
            this.ObjectNameColumn.DataPropertyName = "ObjectName";
            this.ObjectNameColumn.HeaderText = "Object";
            this.ObjectNameColumn.Name = "ObjectNameColumn";
            this.ObjectNameColumn.ReadOnly = true;
            this.ObjectNameColumn.Width = 63;
            // 
            // ObjectTypeColumn
            // 
            this.ObjectTypeColumn.DataPropertyName = "ObjectType";
            this.ObjectTypeColumn.HeaderText = "Type";
            this.ObjectTypeColumn.Name = "ObjectTypeColumn";
            this.ObjectTypeColumn.ReadOnly = true;
            this.ObjectTypeColumn.Width = 56;
            // 
            // ChangeTypeColumn
            // 
            this.ChangeTypeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ChangeTypeColumn.DataPropertyName = "ChangeType";
            this.ChangeTypeColumn.HeaderText = "Change";
            this.ChangeTypeColumn.Name = "ChangeTypeColumn";
            this.ChangeTypeColumn.ReadOnly = true;
            // 
            // GridContextMenuStrip
            // 
            this.GridContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CheckAllMenuItem,
            this.ClearAllMenuItem,
            this.CheckSelectedMenuItem,
            this.CheckSelectionMenuItem});
            this.GridContextMenuStrip.Name = "GridContextMenuStrip";
            this.GridContextMenuStrip.Size = new System.Drawing.Size(155, 92);
            // 
            // CheckAllMenuItem
            // 
            this.CheckAllMenuItem.Name = "CheckAllMenuItem";
            this.CheckAllMenuItem.Size = new System.Drawing.Size(154, 22);
            this.CheckAllMenuItem.Text = "Check All";
            this.CheckAllMenuItem.Click += new System.EventHandler(this.CheckAllMenuItem_Click);
            // 
            // ClearAllMenuItem
            // 
            this.ClearAllMenuItem.Name = "ClearAllMenuItem";
            this.ClearAllMenuItem.Size = new System.Drawing.Size(154, 22);
            this.ClearAllMenuItem.Text = "Clear All";
            this.ClearAllMenuItem.Click += new System.EventHandler(this.ClearAllMenuItem_Click);
            // 
            // CheckSelectedMenuItem
            // 
            this.CheckSelectedMenuItem.Name = "CheckSelectedMenuItem";
            this.CheckSelectedMenuItem.Size = new System.Drawing.Size(154, 22);
            this.CheckSelectedMenuItem.Text = "Check Selected";
            this.CheckSelectedMenuItem.Click += new System.EventHandler(this.CheckSelectedMenuItem_Click);
            // 
            // CheckSelectionMenuItem
            // 
            this.CheckSelectionMenuItem.Name = "CheckSelectionMenuItem";
            this.CheckSelectionMenuItem.Size = new System.Drawing.Size(154, 22);
            this.CheckSelectionMenuItem.Text = "Clear Selected";
            this.CheckSelectionMenuItem.Click += new System.EventHandler(this.CheckSelectionMenuItem_Click);
            // 
            // AcceptButton
            // 
            this.AcceptButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(121)))), ((int)(((byte)(192)))));
            this.AcceptButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.AcceptButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(121)))), ((int)(((byte)(192)))));
            this.AcceptButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AcceptButton.ForeColor = System.Drawing.Color.White;
            this.AcceptButton.Location = new System.Drawing.Point(318, 202);
            this.AcceptButton.Margin = new System.Windows.Forms.Padding(10);
            this.AcceptButton.Name = "AcceptButton";
            this.AcceptButton.Size = new System.Drawing.Size(73, 27);
            this.AcceptButton.TabIndex = 7;
            this.AcceptButton.Text = "Accept";
            this.AcceptButton.UseVisualStyleBackColor = false;
            this.AcceptButton.Click += new System.EventHandler(this.ButtonAccept_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Image = global::Melnotro.Designer.Mechatronic.Properties.Resources.close2;
            this.CloseButton.Location = new System.Drawing.Point(372, 10);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(19, 19);
            this.CloseButton.TabIndex = 8;
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // LastRevisionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ClientPanel);
            this.Name = "LastRevisionPanel";
            this.Size = new System.Drawing.Size(401, 239);
            this.ClientPanel.ResumeLayout(false);
            this.MainTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChangesDataGridView)).EndInit();
            this.GridContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel ClientPanel;
        private System.Windows.Forms.TableLayoutPanel MainTableLayoutPanel;
        private System.Windows.Forms.DataGridView ChangesDataGridView;
        private System.Windows.Forms.Button AcceptButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.ContextMenuStrip GridContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem CheckAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClearAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CheckSelectedMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CheckSelectionMenuItem;
        private System.Windows.Forms.DataGridViewCheckBoxColumn AcceptChangeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectTypeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChangeTypeColumn;
    }
}
