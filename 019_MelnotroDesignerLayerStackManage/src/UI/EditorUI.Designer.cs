namespace Melnotro.Designer.LayerStackManager.UI
{
    partial class EditorUI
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
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.SwitchModeButton = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.Graphics3DViewCheckBox = new System.Windows.Forms.CheckBox();
            this.PasteButton = new System.Windows.Forms.Button();
            this.PresetsDropDown = new DropDownButton();
            this.PresetsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.LoadStackupButton = new System.Windows.Forms.Button();
            this.SaveStackupButton = new System.Windows.Forms.Button();
            this.BuildupTypeComboBox = new System.Windows.Forms.ComboBox();
            this.RedoButton = new System.Windows.Forms.Button();
            this.CopyImageToClipboardButton = new System.Windows.Forms.Button();
            this.CopyButton = new System.Windows.Forms.Button();
            this.UndoButton = new System.Windows.Forms.Button();
            this.HorizontalSplitContainer = new System.Windows.Forms.SplitContainer();
            this.OuterPanel = new System.Windows.Forms.Panel();
            this.InnerPanel = new System.Windows.Forms.Panel();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.BottomPanel.SuspendLayout();
            this.TopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalSplitContainer)).BeginInit();
            this.HorizontalSplitContainer.SuspendLayout();
            this.OuterPanel.SuspendLayout();
            this.InnerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BottomPanel
            // 
            this.BottomPanel.Controls.Add(this.SwitchModeButton);
            this.BottomPanel.Controls.Add(this.CancelBtn);
            this.BottomPanel.Controls.Add(this.OkButton);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanel.Location = new System.Drawing.Point(0, 541);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(915, 39);
            this.BottomPanel.TabIndex = 1;
            // 
            // SwitchModeButton
            // 
            this.SwitchModeButton.Location = new System.Drawing.Point(11, 7);
            this.SwitchModeButton.Name = "SwitchModeButton";
            this.SwitchModeButton.Size = new System.Drawing.Size(91, 23);
            this.SwitchModeButton.TabIndex = 0;
            this.SwitchModeButton.Text = "Advanced >>";
            this.SwitchModeButton.UseVisualStyleBackColor = true;
            this.SwitchModeButton.Click += new System.EventHandler(this.SwitchModeButton_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBtn.AutoSize = true;
            this.CancelBtn.Location = new System.Drawing.Point(830, 7);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 4;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.AutoSize = true;
            this.OkButton.Location = new System.Drawing.Point(749, 7);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 3;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.Graphics3DViewCheckBox);
            this.TopPanel.Controls.Add(this.PasteButton);
            this.TopPanel.Controls.Add(this.PresetsDropDown);
            this.TopPanel.Controls.Add(this.LoadStackupButton);
            this.TopPanel.Controls.Add(this.SaveStackupButton);
            this.TopPanel.Controls.Add(this.BuildupTypeComboBox);
            this.TopPanel.Controls.Add(this.RedoButton);
            this.TopPanel.Controls.Add(this.CopyImageToClipboardButton);
            this.TopPanel.Controls.Add(this.CopyButton);
            this.TopPanel.Controls.Add(this.UndoButton);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(893, 50);
            this.TopPanel.TabIndex = 0;
            // 
            // Graphics3DViewCheckBox
            // 
            this.Graphics3DViewCheckBox.AutoSize = true;
            this.Graphics3DViewCheckBox.Location = new System.Drawing.Point(284, 18);
            this.Graphics3DViewCheckBox.Name = "Graphics3DViewCheckBox";
            this.Graphics3DViewCheckBox.Size = new System.Drawing.Size(40, 17);
            this.Graphics3DViewCheckBox.TabIndex = 8;
            this.Graphics3DViewCheckBox.Text = "3D";
            this.Graphics3DViewCheckBox.UseVisualStyleBackColor = true;
            this.Graphics3DViewCheckBox.CheckedChanged += new System.EventHandler(this.Graphics3DViewCheckBox_CheckedChanged);
            // 
            // PasteButton
            // 
            this.PasteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PasteButton.AutoSize = true;
            this.PasteButton.Image = global::Melnotro.Designer.LayerStackManager.Properties.Resources.Paste;
            this.PasteButton.Location = new System.Drawing.Point(700, 13);
            this.PasteButton.Name = "PasteButton";
            this.PasteButton.Size = new System.Drawing.Size(32, 23);
            this.PasteButton.TabIndex = 6;
            this.ToolTip.SetToolTip(this.PasteButton, "Paste (Ctrl+V)");
            this.PasteButton.UseVisualStyleBackColor = true;
            this.PasteButton.Click += new System.EventHandler(this.PasteButton_Click);
            // 
            // PresetsDropDown
            // 
            this.PresetsDropDown.AutoSize = true;
            this.PresetsDropDown.ContextMenuStrip = this.PresetsContextMenu;
            this.PresetsDropDown.Location = new System.Drawing.Point(178, 13);
            this.PresetsDropDown.Name = "PresetsDropDown";
            this.PresetsDropDown.Size = new System.Drawing.Size(87, 23);
            this.PresetsDropDown.SplitMenuStrip = this.PresetsContextMenu;
            this.PresetsDropDown.TabIndex = 2;
            this.PresetsDropDown.Text = "Presets";
            this.PresetsDropDown.UseVisualStyleBackColor = true;
            // 
            // PresetsContextMenu
            // 
            this.PresetsContextMenu.Name = "PresetsContextMenu";
            this.PresetsContextMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // LoadStackupButton
            // 
            this.LoadStackupButton.Location = new System.Drawing.Point(97, 13);
            this.LoadStackupButton.Name = "LoadStackupButton";
            this.LoadStackupButton.Size = new System.Drawing.Size(75, 23);
            this.LoadStackupButton.TabIndex = 1;
            this.LoadStackupButton.Text = "Load";
            this.LoadStackupButton.UseVisualStyleBackColor = true;
            this.LoadStackupButton.Click += new System.EventHandler(this.LoadStackupButton_Click);
            // 
            // SaveStackupButton
            // 
            this.SaveStackupButton.Location = new System.Drawing.Point(16, 13);
            this.SaveStackupButton.Name = "SaveStackupButton";
            this.SaveStackupButton.Size = new System.Drawing.Size(75, 23);
            this.SaveStackupButton.TabIndex = 0;
            this.SaveStackupButton.Text = "Save";
            this.SaveStackupButton.UseVisualStyleBackColor = true;
            this.SaveStackupButton.Click += new System.EventHandler(this.SaveStackupButton_Click);
            // 
            // BuildupTypeComboBox
            // 
            this.BuildupTypeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BuildupTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BuildupTypeComboBox.FormattingEnabled = true;
            this.BuildupTypeComboBox.Location = new System.Drawing.Point(754, 14);
            this.BuildupTypeComboBox.Name = "BuildupTypeComboBox";
            this.BuildupTypeComboBox.Size = new System.Drawing.Size(121, 21);
            this.BuildupTypeComboBox.TabIndex = 7;
            this.BuildupTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.BuildupTypeComboBox_SelectedIndexChanged);
            // 
            // RedoButton
            // 
            this.RedoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.RedoButton.AutoSize = true;
            this.RedoButton.Enabled = false;
            this.RedoButton.Image = global::Melnotro.Designer.LayerStackManager.Properties.Resources.Redo;
            this.RedoButton.Location = new System.Drawing.Point(568, 13);
            this.RedoButton.Name = "RedoButton";
            this.RedoButton.Size = new System.Drawing.Size(32, 23);
            this.RedoButton.TabIndex = 4;
            this.ToolTip.SetToolTip(this.RedoButton, "Redo (Ctrl+Y)");
            this.RedoButton.UseVisualStyleBackColor = true;
            this.RedoButton.Click += new System.EventHandler(this.RedoButton_Click);
            // 
            // CopyImageToClipboardButton
            // 
            this.CopyImageToClipboardButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CopyImageToClipboardButton.AutoSize = true;
            this.CopyImageToClipboardButton.Image = global::Melnotro.Designer.LayerStackManager.Properties.Resources.CopyImage;
            this.CopyImageToClipboardButton.Location = new System.Drawing.Point(624, 13);
            this.CopyImageToClipboardButton.Name = "CopyImageToClipboardButton";
            this.CopyImageToClipboardButton.Size = new System.Drawing.Size(32, 23);
            this.CopyImageToClipboardButton.TabIndex = 5;
            this.ToolTip.SetToolTip(this.CopyImageToClipboardButton, "Copy Image to Clipboard");
            this.CopyImageToClipboardButton.UseVisualStyleBackColor = true;
            this.CopyImageToClipboardButton.Click += new System.EventHandler(this.CopyImageToClipboardButton_Click);
            // 
            // CopyButton
            // 
            this.CopyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CopyButton.AutoSize = true;
            this.CopyButton.Image = global::Melnotro.Designer.LayerStackManager.Properties.Resources.Copy;
            this.CopyButton.Location = new System.Drawing.Point(662, 13);
            this.CopyButton.Name = "CopyButton";
            this.CopyButton.Size = new System.Drawing.Size(32, 23);
            this.CopyButton.TabIndex = 5;
            this.ToolTip.SetToolTip(this.CopyButton, "Copy (Ctrl+C)");
            this.CopyButton.UseVisualStyleBackColor = true;
            this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // UndoButton
            // 
            this.UndoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UndoButton.AutoSize = true;
            this.UndoButton.Enabled = false;
            this.UndoButton.Image = global::Melnotro.Designer.LayerStackManager.Properties.Resources.Undo;
            this.UndoButton.Location = new System.Drawing.Point(530, 13);
            this.UndoButton.Name = "UndoButton";
            this.UndoButton.Size = new System.Drawing.Size(32, 23);
            this.UndoButton.TabIndex = 3;
            this.ToolTip.SetToolTip(this.UndoButton, "Undo (Ctrl+Z)");
            this.UndoButton.UseVisualStyleBackColor = true;
            this.UndoButton.Click += new System.EventHandler(this.UndoButton_Click);
            // 
            // HorizontalSplitContainer
            // 
            this.HorizontalSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HorizontalSplitContainer.Location = new System.Drawing.Point(0, 50);
            this.HorizontalSplitContainer.Name = "HorizontalSplitContainer";
            this.HorizontalSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.HorizontalSplitContainer.Panel2Collapsed = true;
            this.HorizontalSplitContainer.Size = new System.Drawing.Size(893, 469);
            this.HorizontalSplitContainer.SplitterDistance = 267;
            this.HorizontalSplitContainer.TabIndex = 1;
            // 
            // OuterPanel
            // 
            this.OuterPanel.Controls.Add(this.InnerPanel);
            this.OuterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OuterPanel.Location = new System.Drawing.Point(0, 0);
            this.OuterPanel.Name = "OuterPanel";
            this.OuterPanel.Padding = new System.Windows.Forms.Padding(10);
            this.OuterPanel.Size = new System.Drawing.Size(915, 541);
            this.OuterPanel.TabIndex = 0;
            // 
            // InnerPanel
            // 
            this.InnerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InnerPanel.Controls.Add(this.HorizontalSplitContainer);
            this.InnerPanel.Controls.Add(this.TopPanel);
            this.InnerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InnerPanel.Location = new System.Drawing.Point(10, 10);
            this.InnerPanel.Name = "InnerPanel";
            this.InnerPanel.Size = new System.Drawing.Size(895, 521);
            this.InnerPanel.TabIndex = 0;
            // 
            // EditorUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OuterPanel);
            this.Controls.Add(this.BottomPanel);
            this.Name = "EditorUI";
            this.Size = new System.Drawing.Size(915, 580);
            this.BottomPanel.ResumeLayout(false);
            this.BottomPanel.PerformLayout();
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalSplitContainer)).EndInit();
            this.HorizontalSplitContainer.ResumeLayout(false);
            this.OuterPanel.ResumeLayout(false);
            this.InnerPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel BottomPanel;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Panel TopPanel;
        private System.Windows.Forms.SplitContainer HorizontalSplitContainer;
        private System.Windows.Forms.Button UndoButton;
        private System.Windows.Forms.Button RedoButton;
        private System.Windows.Forms.ComboBox BuildupTypeComboBox;
        private System.Windows.Forms.Button SaveStackupButton;
        private System.Windows.Forms.Button LoadStackupButton;
        private DropDownButton PresetsDropDown;
        private System.Windows.Forms.ContextMenuStrip PresetsContextMenu;
        private System.Windows.Forms.Panel OuterPanel;
        private System.Windows.Forms.Panel InnerPanel;
        private System.Windows.Forms.Button SwitchModeButton;
        private System.Windows.Forms.ToolTip ToolTip;
        private System.Windows.Forms.Button CopyButton;
        private System.Windows.Forms.Button PasteButton;
        private System.Windows.Forms.CheckBox Graphics3DViewCheckBox;
        private System.Windows.Forms.Button CopyImageToClipboardButton;
    }
}
