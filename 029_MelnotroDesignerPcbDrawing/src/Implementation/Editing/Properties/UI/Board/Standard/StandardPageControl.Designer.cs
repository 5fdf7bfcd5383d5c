namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Standard
{
    partial class StandardPageControl
    {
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
            this.groupIdTextBox = new IntTextBox();
            this.groupIdLabel = new System.Windows.Forms.Label();
            this.limitRowsCheckBox = new System.Windows.Forms.CheckBox();
            this.viewTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.showEmptyLinesCheckBox = new System.Windows.Forms.CheckBox();
            this.pageCountLabel = new System.Windows.Forms.Label();
            this.maxPageHeightLabel = new System.Windows.Forms.Label();
            this.maxPageHeightTextBox = new IntTextBox();
            this.pageLabel = new System.Windows.Forms.Label();
            this.pagesComboBox = new PropertyComboBox();
            this.warningLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.groupIdTextBox.Properties)).BeginInit();
            this.viewTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxPageHeightTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagesComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupIdTextBox
            // 
            this.groupIdTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupIdTextBox.EditValue = "";
            this.groupIdTextBox.EnterMoveNextControl = true;
            this.groupIdTextBox.Location = new System.Drawing.Point(92, 8);
            this.groupIdTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupIdTextBox.MaxValue = 10;
            this.groupIdTextBox.MinValue = 0;
            this.groupIdTextBox.Name = "bomTableIdTextBox";
            this.groupIdTextBox.PropertyName = null;
            this.groupIdTextBox.Size = new System.Drawing.Size(202, 20);
            this.groupIdTextBox.TabIndex = 4;
            this.groupIdTextBox.PropertyValueChangeCommitted += new System.EventHandler(this.GroupIdTextBoxPropertyValueChangeCommitted);
            // 
            // groupIdLabel
            // 
            this.groupIdLabel.AutoSize = true;
            this.groupIdLabel.Location = new System.Drawing.Point(8, 10);
            this.groupIdLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.groupIdLabel.Name = "groupIdLabel";
            this.groupIdLabel.Size = new System.Drawing.Size(71, 13);
            this.groupIdLabel.TabIndex = 7;
            this.groupIdLabel.Text = "BOM table ID";
            // 
            // limitRowsCheckBox
            // 
            this.limitRowsCheckBox.AutoSize = true;
            this.viewTableLayoutPanel.SetColumnSpan(this.limitRowsCheckBox, 2);
            this.limitRowsCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.limitRowsCheckBox.Location = new System.Drawing.Point(12, 36);
            this.limitRowsCheckBox.Margin = new System.Windows.Forms.Padding(8, 4, 4, 4);
            this.limitRowsCheckBox.Name = "limitRowsCheckBox";
            this.limitRowsCheckBox.Size = new System.Drawing.Size(282, 17);
            this.limitRowsCheckBox.TabIndex = 6;
            this.limitRowsCheckBox.Text = "Limit Page Height";
            this.limitRowsCheckBox.UseVisualStyleBackColor = true;
            this.limitRowsCheckBox.CheckedChanged += new System.EventHandler(this.LimitRowsCheckBoxCheckedChanged);
            // 
            // viewTableLayoutPanel
            // 
            this.viewTableLayoutPanel.AutoSize = true;
            this.viewTableLayoutPanel.ColumnCount = 2;
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.viewTableLayoutPanel.Controls.Add(this.showEmptyLinesCheckBox, 0, 5);
            this.viewTableLayoutPanel.Controls.Add(this.pageCountLabel, 1, 3);
            this.viewTableLayoutPanel.Controls.Add(this.groupIdLabel, 0, 0);
            this.viewTableLayoutPanel.Controls.Add(this.groupIdTextBox, 1, 0);
            this.viewTableLayoutPanel.Controls.Add(this.maxPageHeightLabel, 0, 2);
            this.viewTableLayoutPanel.Controls.Add(this.maxPageHeightTextBox, 1, 2);
            this.viewTableLayoutPanel.Controls.Add(this.limitRowsCheckBox, 0, 1);
            this.viewTableLayoutPanel.Controls.Add(this.pageLabel, 0, 3);
            this.viewTableLayoutPanel.Controls.Add(this.pagesComboBox, 1, 4);
            this.viewTableLayoutPanel.Controls.Add(this.warningLabel, 0, 6);
            this.viewTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.viewTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.viewTableLayoutPanel.Name = "viewTableLayoutPanel";
            this.viewTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.viewTableLayoutPanel.RowCount = 7;
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.Size = new System.Drawing.Size(302, 188);
            this.viewTableLayoutPanel.TabIndex = 4;
            // 
            // showEmptyLinesCheckBox
            // 
            this.showEmptyLinesCheckBox.AutoSize = true;
            this.viewTableLayoutPanel.SetColumnSpan(this.showEmptyLinesCheckBox, 2);
            this.showEmptyLinesCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.showEmptyLinesCheckBox.Location = new System.Drawing.Point(12, 140);
            this.showEmptyLinesCheckBox.Margin = new System.Windows.Forms.Padding(8, 4, 4, 4);
            this.showEmptyLinesCheckBox.Name = "showEmptyLinesCheckBox";
            this.showEmptyLinesCheckBox.Size = new System.Drawing.Size(282, 17);
            this.showEmptyLinesCheckBox.TabIndex = 11;
            this.showEmptyLinesCheckBox.Text = "Show Empty Lines";
            this.showEmptyLinesCheckBox.UseVisualStyleBackColor = true;
            this.showEmptyLinesCheckBox.CheckedChanged += new System.EventHandler(this.ShowEmptyLinesCheckBoxCheckedChanged);
            // 
            // pageCountLabel
            // 
            this.pageCountLabel.AutoSize = true;
            this.pageCountLabel.Location = new System.Drawing.Point(92, 91);
            this.pageCountLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.pageCountLabel.Name = "pageCountLabel";
            this.pageCountLabel.Size = new System.Drawing.Size(45, 13);
            this.pageCountLabel.TabIndex = 9;
            this.pageCountLabel.Text = "1 from 1";
            // 
            // maxPageHeightLabel
            // 
            this.maxPageHeightLabel.AutoSize = true;
            this.maxPageHeightLabel.Location = new System.Drawing.Point(8, 63);
            this.maxPageHeightLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.maxPageHeightLabel.Name = "maxPageHeightLabel";
            this.maxPageHeightLabel.Size = new System.Drawing.Size(76, 13);
            this.maxPageHeightLabel.TabIndex = 7;
            this.maxPageHeightLabel.Text = "Max Page Height, mm";
            // 
            // maxPageHeightTextBox
            // 
            this.maxPageHeightTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.maxPageHeightTextBox.EditValue = "";
            this.maxPageHeightTextBox.EnterMoveNextControl = true;
            this.maxPageHeightTextBox.Location = new System.Drawing.Point(92, 61);
            this.maxPageHeightTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.maxPageHeightTextBox.MaxValue = 1000;
            this.maxPageHeightTextBox.MinValue = 10;
            this.maxPageHeightTextBox.Name = "maxPageHeightTextBox";
            this.maxPageHeightTextBox.PropertyName = null;
            this.maxPageHeightTextBox.Size = new System.Drawing.Size(202, 20);
            this.maxPageHeightTextBox.TabIndex = 4;
            this.maxPageHeightTextBox.PropertyValueChangeCommitted += new System.EventHandler(this.MaxPageHeightTextBoxPropertyValueChangeCommitted);
            // 
            // pageLabel
            // 
            this.pageLabel.AutoSize = true;
            this.pageLabel.Location = new System.Drawing.Point(8, 91);
            this.pageLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.pageLabel.Name = "pageLabel";
            this.pageLabel.Size = new System.Drawing.Size(32, 13);
            this.pageLabel.TabIndex = 8;
            this.pageLabel.Text = "Page";
            // 
            // pagesComboBox
            // 
            this.pagesComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagesComboBox.EnterMoveNextControl = true;
            this.pagesComboBox.Location = new System.Drawing.Point(92, 112);
            this.pagesComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.pagesComboBox.Name = "pagesComboBox";
            this.pagesComboBox.PropertyValueChangeCommitted += new System.EventHandler(this.PagesComboBoxOnPropertyValueChangeCommitted);
            this.pagesComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pagesComboBox.PropertyName = null;
            this.pagesComboBox.PropertyValue = null;
            this.pagesComboBox.Size = new System.Drawing.Size(202, 20);
            this.pagesComboBox.TabIndex = 0;
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.viewTableLayoutPanel.SetColumnSpan(this.warningLabel, 2);
            this.warningLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningLabel.Location = new System.Drawing.Point(8, 167);
            this.warningLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(129, 13);
            this.warningLabel.TabIndex = 10;
            this.warningLabel.Text = "Not All Pages was Placed";
            // 
            // StandardPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.viewTableLayoutPanel);
            this.Name = "StandardPageControl";
            this.Size = new System.Drawing.Size(302, 200);
            ((System.ComponentModel.ISupportInitialize)(this.groupIdTextBox.Properties)).EndInit();
            this.viewTableLayoutPanel.ResumeLayout(false);
            this.viewTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxPageHeightTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagesComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox limitRowsCheckBox;
        private System.Windows.Forms.TableLayoutPanel viewTableLayoutPanel;
        private IntTextBox groupIdTextBox;
        private System.Windows.Forms.Label groupIdLabel;
        private IntTextBox maxPageHeightTextBox;
        private System.Windows.Forms.Label maxPageHeightLabel;
        private System.Windows.Forms.Label pageLabel;
        private PropertyComboBox pagesComboBox;
        private System.Windows.Forms.Label pageCountLabel;
        private System.Windows.Forms.CheckBox showEmptyLinesCheckBox;
        private System.Windows.Forms.Label warningLabel;
    }
}
