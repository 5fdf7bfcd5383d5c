using System;
using System.Windows.Forms;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.UI
{
    partial class MbaProjectMapping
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
            if (disposing && components != null)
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
            buttonsPanel = new System.Windows.Forms.Panel();
            yesButton = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            ProjectType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ModelLocalPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Action = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ResultMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // buttonsPanel
            // 
            buttonsPanel.Controls.Add(yesButton);
            buttonsPanel.Controls.Add(buttonCancel);
            buttonsPanel.Dock = DockStyle.Bottom;
            buttonsPanel.Location = new System.Drawing.Point(0, 353);
            buttonsPanel.Name = "buttonsPanel";
            buttonsPanel.Size = new System.Drawing.Size(670, 46);
            buttonsPanel.TabIndex = 1;
            // 
            // yesButton
            // 
            yesButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            yesButton.DialogResult = DialogResult.OK;
            yesButton.Location = new System.Drawing.Point(454, 8);
            yesButton.Name = "yesButton";
            yesButton.Size = new System.Drawing.Size(100, 30);
            yesButton.TabIndex = 1;
            yesButton.Text = "OK";
            yesButton.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(562, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(100, 30);
            buttonCancel.TabIndex = 0;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            ProjectType,
            ProjectName,
            ModelLocalPath,
            Action,
            ResultMessage});
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Location = new System.Drawing.Point(0, 0);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.Size = new System.Drawing.Size(670, 399);
            dataGridView1.TabIndex = 1;
            dataGridView1.CellValueChanged += DataGridView1_CellValueChanged;
            // 
            // ProjectType
            // 
            ProjectType.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ProjectType.DataPropertyName = "ProjectType";
            ProjectType.HeaderText = "Project Type";
            ProjectType.Name = "ProjectType";
            ProjectType.ReadOnly = true;
            ProjectType.Width = 100;
            // 
            // ProjectName
            // 
            ProjectName.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ProjectName.DataPropertyName = "Name";
            ProjectName.HeaderText = "Project Name";
            ProjectName.Name = "ProjectName";
            ProjectName.ReadOnly = true;
            ProjectName.Width = 120;
            // 
            // ModelLocalPath
            // 
            ModelLocalPath.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ModelLocalPath.DataPropertyName = "ModelPathName";
            ModelLocalPath.HeaderText = "Assembly Local Path";
            ModelLocalPath.Name = "ModelLocalPath";
            ModelLocalPath.ReadOnly = true;
            // 
            // Action
            // 
            Action.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Action.HeaderText = "Action";
            Action.Name = "Action";
            Action.Width = 120;
            // 
            // ResultMessage
            // 
            ResultMessage.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ResultMessage.DataPropertyName = "ResultMessage";
            ResultMessage.HeaderText = "Description";
            ResultMessage.Name = "ResultMessage";
            ResultMessage.ReadOnly = true;
            ResultMessage.Width = 280;
            // 
            // MbaProjectMapping
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(670, 399);
            Controls.Add(dataGridView1);
            Controls.Add(buttonsPanel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MbaProjectMapping";
            ShowIcon = false;
            Text = "MbaProjectMapping";
            buttonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel buttonsPanel;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button yesButton;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModelLocalPath;
        private System.Windows.Forms.DataGridViewComboBoxColumn Action;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResultMessage;
    }
}
