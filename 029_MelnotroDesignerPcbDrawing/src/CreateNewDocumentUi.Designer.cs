namespace Melnotro.Designer.PcbDrawing
{
    partial class CreateNewDocumentUi
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.bevel3Label = new System.Windows.Forms.Label();
            this.clientPanel = new System.Windows.Forms.Panel();
            this.topPanel = new System.Windows.Forms.Panel();
            this.templatesPanel = new System.Windows.Forms.TableLayoutPanel();
            this.templatesButton = new System.Windows.Forms.Button();
            this.templatesListBox = new System.Windows.Forms.ListBox();
            this.templatesLabel = new System.Windows.Forms.Label();
            this.layersPanel = new System.Windows.Forms.Panel();
            this.bevel1Label = new System.Windows.Forms.Label();
            this.silkLayersCheckBox = new System.Windows.Forms.CheckBox();
            this.pasteLayersCheckBox = new System.Windows.Forms.CheckBox();
            this.maskLayersCheckBox = new System.Windows.Forms.CheckBox();
            this.signalLayersCheckBox = new System.Windows.Forms.CheckBox();
            this.layersLabel = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.sourceDocumentComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.projectComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.sourceDocumentLabel = new System.Windows.Forms.Label();
            this.projectLabel = new System.Windows.Forms.Label();
            this.bottomPanel.SuspendLayout();
            this.clientPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.templatesPanel.SuspendLayout();
            this.layersPanel.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceDocumentComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Controls.Add(this.bevel3Label);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 412);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(589, 52);
            this.bottomPanel.TabIndex = 18;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(499, 17);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 18;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(408, 17);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 17;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // bevel3Label
            // 
            this.bevel3Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bevel3Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bevel3Label.Location = new System.Drawing.Point(0, 7);
            this.bevel3Label.Name = "bevel3Label";
            this.bevel3Label.Size = new System.Drawing.Size(589, 2);
            this.bevel3Label.TabIndex = 19;
            // 
            // clientPanel
            // 
            this.clientPanel.Controls.Add(this.topPanel);
            this.clientPanel.Controls.Add(this.panel4);
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.Location = new System.Drawing.Point(0, 0);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(589, 412);
            this.clientPanel.TabIndex = 19;
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.templatesPanel);
            this.topPanel.Controls.Add(this.layersPanel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(589, 349);
            this.topPanel.TabIndex = 24;
            // 
            // templatesPanel
            // 
            this.templatesPanel.ColumnCount = 1;
            this.templatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.templatesPanel.Controls.Add(this.templatesButton, 0, 2);
            this.templatesPanel.Controls.Add(this.templatesListBox, 0, 1);
            this.templatesPanel.Controls.Add(this.templatesLabel, 0, 0);
            this.templatesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templatesPanel.Location = new System.Drawing.Point(0, 0);
            this.templatesPanel.Name = "templatesPanel";
            this.templatesPanel.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.templatesPanel.RowCount = 3;
            this.templatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.templatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.templatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.templatesPanel.Size = new System.Drawing.Size(436, 349);
            this.templatesPanel.TabIndex = 19;
            // 
            // templatesButton
            // 
            this.templatesButton.Location = new System.Drawing.Point(15, 318);
            this.templatesButton.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.templatesButton.Name = "templatesButton";
            this.templatesButton.Size = new System.Drawing.Size(130, 23);
            this.templatesButton.TabIndex = 14;
            this.templatesButton.Text = "Templates...";
            this.templatesButton.UseVisualStyleBackColor = true;
            this.templatesButton.Click += new System.EventHandler(this.TemplatesButton_Click);
            // 
            // templatesListBox
            // 
            this.templatesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templatesListBox.FormattingEnabled = true;
            this.templatesListBox.Location = new System.Drawing.Point(15, 28);
            this.templatesListBox.Margin = new System.Windows.Forms.Padding(5);
            this.templatesListBox.Name = "templatesListBox";
            this.templatesListBox.Size = new System.Drawing.Size(406, 282);
            this.templatesListBox.TabIndex = 11;
            this.templatesListBox.SelectedValueChanged += new System.EventHandler(this.TemplatesListBox_SelectedValueChanged);
            // 
            // templatesLabel
            // 
            this.templatesLabel.AutoSize = true;
            this.templatesLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templatesLabel.Location = new System.Drawing.Point(13, 5);
            this.templatesLabel.Name = "templatesLabel";
            this.templatesLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.templatesLabel.Size = new System.Drawing.Size(410, 18);
            this.templatesLabel.TabIndex = 12;
            this.templatesLabel.Text = "Templates";
            // 
            // layersPanel
            // 
            this.layersPanel.Controls.Add(this.bevel1Label);
            this.layersPanel.Controls.Add(this.silkLayersCheckBox);
            this.layersPanel.Controls.Add(this.pasteLayersCheckBox);
            this.layersPanel.Controls.Add(this.maskLayersCheckBox);
            this.layersPanel.Controls.Add(this.signalLayersCheckBox);
            this.layersPanel.Controls.Add(this.layersLabel);
            this.layersPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.layersPanel.Location = new System.Drawing.Point(436, 0);
            this.layersPanel.Name = "layersPanel";
            this.layersPanel.Padding = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.layersPanel.Size = new System.Drawing.Size(153, 349);
            this.layersPanel.TabIndex = 18;
            // 
            // bevel1Label
            // 
            this.bevel1Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bevel1Label.Location = new System.Drawing.Point(2, 9);
            this.bevel1Label.Margin = new System.Windows.Forms.Padding(13, 0, 3, 0);
            this.bevel1Label.Name = "bevel1Label";
            this.bevel1Label.Size = new System.Drawing.Size(2, 330);
            this.bevel1Label.TabIndex = 22;
            // 
            // silkLayersCheckBox
            // 
            this.silkLayersCheckBox.AutoSize = true;
            this.silkLayersCheckBox.Checked = true;
            this.silkLayersCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.silkLayersCheckBox.Location = new System.Drawing.Point(33, 108);
            this.silkLayersCheckBox.Name = "silkLayersCheckBox";
            this.silkLayersCheckBox.Size = new System.Drawing.Size(44, 17);
            this.silkLayersCheckBox.TabIndex = 21;
            this.silkLayersCheckBox.Text = "Silk";
            this.silkLayersCheckBox.UseVisualStyleBackColor = true;
            // 
            // pasteLayersCheckBox
            // 
            this.pasteLayersCheckBox.AutoSize = true;
            this.pasteLayersCheckBox.Checked = true;
            this.pasteLayersCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pasteLayersCheckBox.Location = new System.Drawing.Point(33, 85);
            this.pasteLayersCheckBox.Name = "pasteLayersCheckBox";
            this.pasteLayersCheckBox.Size = new System.Drawing.Size(53, 17);
            this.pasteLayersCheckBox.TabIndex = 20;
            this.pasteLayersCheckBox.Text = "Paste";
            this.pasteLayersCheckBox.UseVisualStyleBackColor = true;
            // 
            // maskLayersCheckBox
            // 
            this.maskLayersCheckBox.AutoSize = true;
            this.maskLayersCheckBox.Checked = true;
            this.maskLayersCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.maskLayersCheckBox.Location = new System.Drawing.Point(33, 62);
            this.maskLayersCheckBox.Name = "maskLayersCheckBox";
            this.maskLayersCheckBox.Size = new System.Drawing.Size(53, 17);
            this.maskLayersCheckBox.TabIndex = 19;
            this.maskLayersCheckBox.Text = "Mask";
            this.maskLayersCheckBox.UseVisualStyleBackColor = true;
            // 
            // signalLayersCheckBox
            // 
            this.signalLayersCheckBox.AutoSize = true;
            this.signalLayersCheckBox.Checked = true;
            this.signalLayersCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.signalLayersCheckBox.Location = new System.Drawing.Point(33, 39);
            this.signalLayersCheckBox.Name = "signalLayersCheckBox";
            this.signalLayersCheckBox.Size = new System.Drawing.Size(90, 17);
            this.signalLayersCheckBox.TabIndex = 17;
            this.signalLayersCheckBox.Text = "Signal/Plane";
            this.signalLayersCheckBox.UseVisualStyleBackColor = true;
            // 
            // layersLabel
            // 
            this.layersLabel.AutoSize = true;
            this.layersLabel.Location = new System.Drawing.Point(20, 10);
            this.layersLabel.Name = "layersLabel";
            this.layersLabel.Size = new System.Drawing.Size(38, 13);
            this.layersLabel.TabIndex = 18;
            this.layersLabel.Text = "Layers";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.sourceDocumentComboBoxEdit);
            this.panel4.Controls.Add(this.projectComboBoxEdit);
            this.panel4.Controls.Add(this.sourceDocumentLabel);
            this.panel4.Controls.Add(this.projectLabel);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 349);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(589, 63);
            this.panel4.TabIndex = 23;
            // 
            // sourceDocumentComboBoxEdit
            // 
            this.sourceDocumentComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.sourceDocumentComboBoxEdit.Location = new System.Drawing.Point(121, 34);
            this.sourceDocumentComboBoxEdit.Name = "sourceDocumentComboBoxEdit";
            this.sourceDocumentComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
            this.sourceDocumentComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sourceDocumentComboBoxEdit.Size = new System.Drawing.Size(456, 20);
            this.sourceDocumentComboBoxEdit.TabIndex = 23;
            // 
            // projectComboBoxEdit
            // 
            this.projectComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.projectComboBoxEdit.Location = new System.Drawing.Point(121, 8);
            this.projectComboBoxEdit.Name = "projectComboBoxEdit";
            this.projectComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
            this.projectComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.projectComboBoxEdit.Size = new System.Drawing.Size(456, 20);
            this.projectComboBoxEdit.TabIndex = 22;
            this.projectComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.ProjectComboBoxEdit_SelectedIndexChanged);
            // 
            // sourceDocumentLabel
            // 
            this.sourceDocumentLabel.AutoSize = true;
            this.sourceDocumentLabel.Location = new System.Drawing.Point(14, 35);
            this.sourceDocumentLabel.Name = "sourceDocumentLabel";
            this.sourceDocumentLabel.Size = new System.Drawing.Size(98, 13);
            this.sourceDocumentLabel.TabIndex = 25;
            this.sourceDocumentLabel.Text = "Source Document";
            // 
            // projectLabel
            // 
            this.projectLabel.AutoSize = true;
            this.projectLabel.Location = new System.Drawing.Point(14, 8);
            this.projectLabel.Name = "projectLabel";
            this.projectLabel.Size = new System.Drawing.Size(42, 13);
            this.projectLabel.TabIndex = 24;
            this.projectLabel.Text = "Project";
            // 
            // CreateNewDocumentUi
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(589, 464);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.bottomPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateNewDocumentUi";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateNewDocumentUi_FormClosing);
            this.bottomPanel.ResumeLayout(false);
            this.clientPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.templatesPanel.ResumeLayout(false);
            this.templatesPanel.PerformLayout();
            this.layersPanel.ResumeLayout(false);
            this.layersPanel.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceDocumentComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label bevel3Label;
        private System.Windows.Forms.Panel clientPanel;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.XtraEditors.ComboBoxEdit sourceDocumentComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit projectComboBoxEdit;
        private System.Windows.Forms.Label sourceDocumentLabel;
        private System.Windows.Forms.Label projectLabel;
        private System.Windows.Forms.TableLayoutPanel templatesPanel;
        private System.Windows.Forms.ListBox templatesListBox;
        private System.Windows.Forms.Label templatesLabel;
        private System.Windows.Forms.Panel layersPanel;
        private System.Windows.Forms.Label bevel1Label;
        private System.Windows.Forms.CheckBox silkLayersCheckBox;
        private System.Windows.Forms.CheckBox pasteLayersCheckBox;
        private System.Windows.Forms.CheckBox maskLayersCheckBox;
        private System.Windows.Forms.CheckBox signalLayersCheckBox;
        private System.Windows.Forms.Label layersLabel;
        private System.Windows.Forms.Button templatesButton;
    }
}
