namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Standard
{
    partial class StandardLocationControl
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
            this.geometryTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.locationYTextBox = new LengthTextBox();
            this.locationYLabel = new System.Windows.Forms.Label();
            this.locationXLabel = new System.Windows.Forms.Label();
            this.locationXTextBox = new LengthTextBox();
            this.geometryTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.locationYTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locationXTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // geometryTableLayoutPanel
            // 
            this.geometryTableLayoutPanel.AutoSize = true;
            this.geometryTableLayoutPanel.ColumnCount = 2;
            this.geometryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.geometryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.geometryTableLayoutPanel.Controls.Add(this.locationYTextBox, 1, 1);
            this.geometryTableLayoutPanel.Controls.Add(this.locationYLabel, 0, 1);
            this.geometryTableLayoutPanel.Controls.Add(this.locationXLabel, 0, 0);
            this.geometryTableLayoutPanel.Controls.Add(this.locationXTextBox, 1, 0);
            this.geometryTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.geometryTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.geometryTableLayoutPanel.Name = "geometryTableLayoutPanel";
            this.geometryTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.geometryTableLayoutPanel.RowCount = 2;
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.geometryTableLayoutPanel.Size = new System.Drawing.Size(199, 64);
            this.geometryTableLayoutPanel.TabIndex = 1;
            // 
            // locationYTextBox
            // 
            this.locationYTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationYTextBox.EnterMoveNextControl = true;
            this.locationYTextBox.Location = new System.Drawing.Point(74, 36);
            this.locationYTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.locationYTextBox.Name = "locationYTextBox";
            this.locationYTextBox.PropertyName = null;
            this.locationYTextBox.Size = new System.Drawing.Size(117, 20);
            this.locationYTextBox.TabIndex = 1;
            this.locationYTextBox.PropertyValueChangeCommitted += new System.EventHandler(this.LocationYTextBoxPropertyValueChangeCommitted);
            // 
            // locationYLabel
            // 
            this.locationYLabel.AutoSize = true;
            this.locationYLabel.Location = new System.Drawing.Point(8, 38);
            this.locationYLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.locationYLabel.Name = "locationYLabel";
            this.locationYLabel.Size = new System.Drawing.Size(58, 13);
            this.locationYLabel.TabIndex = 2;
            this.locationYLabel.Text = "Location Y";
            this.locationYLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // locationXLabel
            // 
            this.locationXLabel.AutoSize = true;
            this.locationXLabel.Location = new System.Drawing.Point(8, 10);
            this.locationXLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.locationXLabel.Name = "locationXLabel";
            this.locationXLabel.Size = new System.Drawing.Size(58, 13);
            this.locationXLabel.TabIndex = 0;
            this.locationXLabel.Text = "Location X";
            this.locationXLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // locationXTextBox
            // 
            this.locationXTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.locationXTextBox.EnterMoveNextControl = true;
            this.locationXTextBox.Location = new System.Drawing.Point(74, 8);
            this.locationXTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.locationXTextBox.Name = "locationXTextBox";
            this.locationXTextBox.PropertyName = null;
            this.locationXTextBox.Size = new System.Drawing.Size(117, 20);
            this.locationXTextBox.TabIndex = 0;
            this.locationXTextBox.PropertyValueChangeCommitted += new System.EventHandler(this.LocationXTextBoxPropertyValueChangeCommitted);
            // 
            // StandardLocationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.geometryTableLayoutPanel);
            this.Name = "StandardLocationControl";
            this.Size = new System.Drawing.Size(199, 64);
            this.geometryTableLayoutPanel.ResumeLayout(false);
            this.geometryTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.locationYTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locationXTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel geometryTableLayoutPanel;
        private LengthTextBox locationYTextBox;
        private System.Windows.Forms.Label locationYLabel;
        private System.Windows.Forms.Label locationXLabel;
        private LengthTextBox locationXTextBox;
    }
}
