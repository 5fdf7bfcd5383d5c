namespace Melnotro.Ipc2581.Configuration
{
    partial class ConfigurationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.IPCVersionLabel = new System.Windows.Forms.Label();
            this.IPCVersionComboBox = new System.Windows.Forms.ComboBox();
            this.MeasurementSystemLabel = new System.Windows.Forms.Label();
            this.MeasurementSystemComboBox = new System.Windows.Forms.ComboBox();
            this.FloatingPointPrecisionLabel = new System.Windows.Forms.Label();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.FloatingPointPrecisionNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.FloatingPointPrecisionNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // IPCVersionLabel
            // 
            this.IPCVersionLabel.AutoSize = true;
            this.IPCVersionLabel.Location = new System.Drawing.Point( 12, 22);
            this.IPCVersionLabel.Name = "IPCVersionLabel";
            this.IPCVersionLabel.Size = new System.Drawing.Size(88, 13);
            this.IPCVersionLabel.TabIndex = 0;
            this.IPCVersionLabel.Text = "IPC2581 version:";
            // 
            // IPCVersionComboBox
            // 
            this.IPCVersionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IPCVersionComboBox.FormattingEnabled = true;
            this.IPCVersionComboBox.Location = new System.Drawing.Point( 150, 18);
            this.IPCVersionComboBox.Name = "IPCVersionComboBox";
            this.IPCVersionComboBox.Size = new System.Drawing.Size(80, 21);
            this.IPCVersionComboBox.TabIndex = 1;
            // 
            // MeasurementSystemLabel
            // 
            this.MeasurementSystemLabel.AutoSize = true;
            this.MeasurementSystemLabel.Location = new System.Drawing.Point( 12, 62);
            this.MeasurementSystemLabel.Name = "MeasurementSystemLabel";
            this.MeasurementSystemLabel.Size = new System.Drawing.Size(111, 13);
            this.MeasurementSystemLabel.TabIndex = 0;
            this.MeasurementSystemLabel.Text = "Measurement System:";
            // 
            // MeasurementSystemComboBox
            // 
            this.MeasurementSystemComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MeasurementSystemComboBox.FormattingEnabled = true;
            this.MeasurementSystemComboBox.Location = new System.Drawing.Point( 150, 58);
            this.MeasurementSystemComboBox.Name = "MeasurementSystemComboBox";
            this.MeasurementSystemComboBox.Size = new System.Drawing.Size(80, 21);
            this.MeasurementSystemComboBox.TabIndex = 1;
            // 
            // FloatingPointPrecisionLabel
            // 
            this.FloatingPointPrecisionLabel.AutoSize = true;
            this.FloatingPointPrecisionLabel.Location = new System.Drawing.Point( 12, 102);
            this.FloatingPointPrecisionLabel.Name = "FloatingPointPrecisionLabel";
            this.FloatingPointPrecisionLabel.Size = new System.Drawing.Size(120, 13);
            this.FloatingPointPrecisionLabel.TabIndex = 2;
            this.FloatingPointPrecisionLabel.Text = "Floating Point Precision:";
            this.ToolTip.SetToolTip(this.FloatingPointPrecisionLabel, "Digits Count After Decimal Point");
            // 
            // FloatingPointPrecisionNumericUpDown
            // 
            this.FloatingPointPrecisionNumericUpDown.Location = new System.Drawing.Point( 150, 98);
            this.FloatingPointPrecisionNumericUpDown.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.FloatingPointPrecisionNumericUpDown.Name = "FloatingPointPrecisionNumericUpDown";
            this.FloatingPointPrecisionNumericUpDown.Size = new System.Drawing.Size(85, 20);
            this.FloatingPointPrecisionNumericUpDown.TabIndex = 3;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point( 86, 150);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 4;
            this.OkButton.Text = "&OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButtonClick);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point( 167, 150);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 5;
            this.CancelBtn.Text = "&Cancel";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtnClick);
            // 
            // ConfigurationForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(264, 193);
            this.Controls.Add(this.IPCVersionLabel);
            this.Controls.Add(this.IPCVersionComboBox);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.FloatingPointPrecisionNumericUpDown);
            this.Controls.Add(this.MeasurementSystemComboBox);
            this.Controls.Add(this.FloatingPointPrecisionLabel);
            this.Controls.Add(this.MeasurementSystemLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IPC-2581 Configuration";
            ((System.ComponentModel.ISupportInitialize)(this.FloatingPointPrecisionNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label IPCVersionLabel;
        private System.Windows.Forms.ComboBox IPCVersionComboBox;
        private System.Windows.Forms.Label MeasurementSystemLabel;
        private System.Windows.Forms.ComboBox MeasurementSystemComboBox;
        private System.Windows.Forms.Label FloatingPointPrecisionLabel;
        private System.Windows.Forms.ToolTip ToolTip;
        private System.Windows.Forms.NumericUpDown FloatingPointPrecisionNumericUpDown;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancelBtn;



    }
}
