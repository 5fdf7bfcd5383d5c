namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin.UI
{
    internal partial class SwSettingsForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox PartsLibraryFolderPathTextBox;
        private System.Windows.Forms.Button BrowseButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox FixComponentsOnBoardCheckBox;
        private System.Windows.Forms.CheckBox CreateComponentsHolesCheckBox;
        private System.Windows.Forms.CheckBox MoveHolesWithComponentCheckBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton FixingAllButton;
        private System.Windows.Forms.RadioButton FixingUpdatedButton;
        private System.Windows.Forms.RadioButton FixingOffButton;
        private System.Windows.Forms.RadioButton radioButtonCopperOn;
        private System.Windows.Forms.RadioButton radioButtonCopperOff;
        private System.Windows.Forms.ToolTip toolTipCopper;
        private System.Windows.Forms.GroupBox groupBoxCopper;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PartsLibraryFolderPathTextBox = new System.Windows.Forms.TextBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.FixComponentsOnBoardCheckBox = new System.Windows.Forms.CheckBox();
            this.CreateComponentsHolesCheckBox = new System.Windows.Forms.CheckBox();
            this.MoveHolesWithComponentCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.FixingAllButton = new System.Windows.Forms.RadioButton();
            this.FixingUpdatedButton = new System.Windows.Forms.RadioButton();
            this.FixingOffButton = new System.Windows.Forms.RadioButton();
            this.groupBoxCopper = new System.Windows.Forms.GroupBox();
            this.radioButtonCopperOn = new System.Windows.Forms.RadioButton();
            this.radioButtonCopperOff = new System.Windows.Forms.RadioButton();
            this.toolTipCopper = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBoxCopper.SuspendLayout();
            this.SuspendLayout();
            // 
            // PartsLibraryFolderPathTextBox
            // 
            this.PartsLibraryFolderPathTextBox.Location = new System.Drawing.Point(12, 33);
            this.PartsLibraryFolderPathTextBox.Name = "PartsLibraryFolderPathTextBox";
            this.PartsLibraryFolderPathTextBox.Size = new System.Drawing.Size(311, 22);
            this.PartsLibraryFolderPathTextBox.TabIndex = 1;
            // 
            // BrowseButton
            // 
            this.BrowseButton.Location = new System.Drawing.Point(329, 33);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(52, 22);
            this.BrowseButton.TabIndex = 2;
            this.BrowseButton.Text = "...";
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(220, 334);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 25);
            this.OkButton.TabIndex = 8;
            this.OkButton.Text = "&OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(304, 334);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 25);
            this.CancelBtn.TabIndex = 9;
            this.CancelBtn.Text = "&Cancel";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(181, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "SOLIDWORKS Parts Library Folder:";
            // 
            // FixComponentsOnBoardCheckBox
            // 
            this.FixComponentsOnBoardCheckBox.AutoSize = true;
            this.FixComponentsOnBoardCheckBox.Location = new System.Drawing.Point(14, 63);
            this.FixComponentsOnBoardCheckBox.Name = "FixComponentsOnBoardCheckBox";
            this.FixComponentsOnBoardCheckBox.Size = new System.Drawing.Size(162, 17);
            this.FixComponentsOnBoardCheckBox.TabIndex = 3;
            this.FixComponentsOnBoardCheckBox.Text = "Fix Components On Board";
            this.FixComponentsOnBoardCheckBox.UseVisualStyleBackColor = true;
            // 
            // CreateComponentsHolesCheckBox
            // 
            this.CreateComponentsHolesCheckBox.AutoSize = true;
            this.CreateComponentsHolesCheckBox.Location = new System.Drawing.Point(14, 86);
            this.CreateComponentsHolesCheckBox.Name = "CreateComponentsHolesCheckBox";
            this.CreateComponentsHolesCheckBox.Size = new System.Drawing.Size(157, 17);
            this.CreateComponentsHolesCheckBox.TabIndex = 4;
            this.CreateComponentsHolesCheckBox.Text = "Create components holes";
            this.CreateComponentsHolesCheckBox.UseVisualStyleBackColor = true;
            this.CreateComponentsHolesCheckBox.CheckedChanged += new System.EventHandler(this.CreateComponentsHolesCheckBox_CheckedChanged);
            // 
            // MoveHolesWithComponentCheckBox
            // 
            this.MoveHolesWithComponentCheckBox.AutoSize = true;
            this.MoveHolesWithComponentCheckBox.Location = new System.Drawing.Point(14, 110);
            this.MoveHolesWithComponentCheckBox.Name = "MoveHolesWithComponentCheckBox";
            this.MoveHolesWithComponentCheckBox.Size = new System.Drawing.Size(246, 17);
            this.MoveHolesWithComponentCheckBox.TabIndex = 5;
            this.MoveHolesWithComponentCheckBox.Text = "Move holes with through-hole component";
            this.MoveHolesWithComponentCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.FixingAllButton);
            this.groupBox1.Controls.Add(this.FixingUpdatedButton);
            this.groupBox1.Controls.Add(this.FixingOffButton);
            this.groupBox1.Location = new System.Drawing.Point(14, 134);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(365, 97);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Mate Electrical Components to Board";
            // 
            // FixingAllButton
            // 
            this.FixingAllButton.AutoSize = true;
            this.FixingAllButton.Location = new System.Drawing.Point(7, 70);
            this.FixingAllButton.Name = "FixingAllButton";
            this.FixingAllButton.Size = new System.Drawing.Size(57, 17);
            this.FixingAllButton.TabIndex = 2;
            this.FixingAllButton.TabStop = true;
            this.FixingAllButton.Text = "All On";
            this.FixingAllButton.UseVisualStyleBackColor = true;
            this.FixingAllButton.CheckedChanged += new System.EventHandler(this.FixingAllButton_CheckedChanged);
            // 
            // FixingUpdatedButton
            // 
            this.FixingUpdatedButton.AutoSize = true;
            this.FixingUpdatedButton.Location = new System.Drawing.Point(7, 46);
            this.FixingUpdatedButton.Name = "FixingUpdatedButton";
            this.FixingUpdatedButton.Size = new System.Drawing.Size(68, 17);
            this.FixingUpdatedButton.TabIndex = 1;
            this.FixingUpdatedButton.TabStop = true;
            this.FixingUpdatedButton.Text = "Dynamic";
            this.FixingUpdatedButton.UseVisualStyleBackColor = true;
            this.FixingUpdatedButton.CheckedChanged += new System.EventHandler(this.FixingUpdatedButton_CheckedChanged);
            // 
            // FixingOffButton
            // 
            this.FixingOffButton.AutoSize = true;
            this.FixingOffButton.Location = new System.Drawing.Point(7, 22);
            this.FixingOffButton.Name = "FixingOffButton";
            this.FixingOffButton.Size = new System.Drawing.Size(58, 17);
            this.FixingOffButton.TabIndex = 0;
            this.FixingOffButton.TabStop = true;
            this.FixingOffButton.Text = "All Off";
            this.FixingOffButton.UseVisualStyleBackColor = true;
            this.FixingOffButton.CheckedChanged += new System.EventHandler(this.FixingOffButton_CheckedChanged);
            // 
            // groupBoxCopper
            // 
            this.groupBoxCopper.Controls.Add(this.radioButtonCopperOn);
            this.groupBoxCopper.Controls.Add(this.radioButtonCopperOff);
            this.groupBoxCopper.Location = new System.Drawing.Point(16, 237);
            this.groupBoxCopper.Name = "groupBoxCopper";
            this.groupBoxCopper.Size = new System.Drawing.Size(365, 75);
            this.groupBoxCopper.TabIndex = 7;
            this.groupBoxCopper.TabStop = false;
            this.groupBoxCopper.Text = "Modelled Copper Collaboration";
            // 
            // radioButtonCopperOn
            // 
            this.radioButtonCopperOn.AutoSize = true;
            this.radioButtonCopperOn.Location = new System.Drawing.Point(8, 45);
            this.radioButtonCopperOn.Name = "radioButtonCopperOn";
            this.radioButtonCopperOn.Size = new System.Drawing.Size(41, 17);
            this.radioButtonCopperOn.TabIndex = 1;
            this.radioButtonCopperOn.TabStop = true;
            this.radioButtonCopperOn.Text = "On";
            this.radioButtonCopperOn.UseVisualStyleBackColor = true;
            // 
            // radioButtonCopperOff
            // 
            this.radioButtonCopperOff.AutoSize = true;
            this.radioButtonCopperOff.Location = new System.Drawing.Point(7, 22);
            this.radioButtonCopperOff.Name = "radioButtonCopperOff";
            this.radioButtonCopperOff.Size = new System.Drawing.Size(42, 17);
            this.radioButtonCopperOff.TabIndex = 0;
            this.radioButtonCopperOff.TabStop = true;
            this.radioButtonCopperOff.Text = "Off";
            this.radioButtonCopperOff.UseVisualStyleBackColor = true;
            // 
            // SwSettingsForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(391, 376);
            this.Controls.Add(this.groupBoxCopper);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.MoveHolesWithComponentCheckBox);
            this.Controls.Add(this.CreateComponentsHolesCheckBox);
            this.Controls.Add(this.FixComponentsOnBoardCheckBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.BrowseButton);
            this.Controls.Add(this.PartsLibraryFolderPathTextBox);
            this.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SwSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SOLIDWORKS PCB Add-in Settings";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxCopper.ResumeLayout(false);
            this.groupBoxCopper.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
