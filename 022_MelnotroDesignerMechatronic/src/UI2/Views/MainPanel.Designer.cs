namespace Melnotro.Designer.Mechatronic.UI2.Views
{
    using Melnotro.Designer.Mechatronic.Controls;
    using Melnotro.Designer.Mechatronic.Core;
    using Melnotro.Designer.Mechatronic.UI2.Controls;

    public partial class MainPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel TopButtonsPanel;
        private System.Windows.Forms.FlowLayoutPanel CommandFlowLayoutPanel;
        private DropDownButton SettingsDropDownButton;
        private CollapsibleButton PushButton;
        private System.Windows.Forms.ContextMenuStrip SettingsContextMenu;
        private System.Windows.Forms.ToolStripMenuItem LogOutToolStripMenuItem;
        private CollapsibleButton CreateFromRepositoryButton;
        private System.Windows.Forms.Panel ClientViewPanel;
        private System.Windows.Forms.FlowLayoutPanel TopViewPanel;
        private CollapsibleButton PullButton;
        private System.Windows.Forms.ToolStripMenuItem SettingsToolStripMenuItem;
        private System.Windows.Forms.Label LabelStatus;
        private CollapsibleButton CreateNewBoardAssemblyButton;
        private Melnotro.Designer.Mechatronic.Controls.RevisionMessageViewer RevisionListPanel;
        private System.Windows.Forms.ToolStripMenuItem NewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createFromRepositoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createNewBoardAssemblyToolStripMenuItem;
        private System.Windows.Forms.ToolTip ToolTip;
        private System.Windows.Forms.LinkLabel UnmanagedProjectMessageLinkLabel;
        private System.Windows.Forms.Label NonPcbAssemblyMessageLabel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Melnotro.Designer.Mechatronic.Controls.Props.RevisionViewAppearance revisionViewAppearance = new Melnotro.Designer.Mechatronic.Controls.Props.RevisionViewAppearance();
            Melnotro.Designer.Mechatronic.Controls.Props.MessageAppearance myMessageAppearance = new Melnotro.Designer.Mechatronic.Controls.Props.MessageAppearance();
            Melnotro.Designer.Mechatronic.Controls.Props.MessageAppearance theirMessageAppearance = new Melnotro.Designer.Mechatronic.Controls.Props.MessageAppearance();
            this.TopButtonsPanel = new System.Windows.Forms.Panel();
            this.LabelStatus = new System.Windows.Forms.Label();
            this.CommandFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SettingsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LogOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createFromRepositoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createNewBoardAssemblyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClientViewPanel = new System.Windows.Forms.Panel();
            this.NonPcbAssemblyMessageLabel = new System.Windows.Forms.Label();
            this.UnmanagedProjectMessageLinkLabel = new System.Windows.Forms.LinkLabel();
            this.RevisionListPanel = new Melnotro.Designer.Mechatronic.Controls.RevisionMessageViewer();
            this.TopViewPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SettingsDropDownButton = new DropDownButton();
            this.PushButton = new CollapsibleButton();
            this.PullButton = new CollapsibleButton();
            this.CreateFromRepositoryButton = new CollapsibleButton();
            this.CreateNewBoardAssemblyButton = new CollapsibleButton();
            this.TopButtonsPanel.SuspendLayout();
            this.CommandFlowLayoutPanel.SuspendLayout();
            this.SettingsContextMenu.SuspendLayout();
            this.ClientViewPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // TopButtonsPanel
            //
            this.TopButtonsPanel.AutoSize = true;
            this.TopButtonsPanel.Controls.Add(this.LabelStatus);
            this.TopButtonsPanel.Controls.Add(this.CommandFlowLayoutPanel);
            this.TopButtonsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopButtonsPanel.Location = new System.Drawing.Point(0, 0);
            this.TopButtonsPanel.Name = "TopButtonsPanel";
            this.TopButtonsPanel.Size = new System.Drawing.Size(746, 58);
            this.TopButtonsPanel.TabIndex = 2;
            //
            // LabelStatus
            //
            this.LabelStatus.AutoSize = true;
            this.LabelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelStatus.Location = new System.Drawing.Point(0, 35);
            this.LabelStatus.Margin = new System.Windows.Forms.Padding(0);
            this.LabelStatus.Name = "LabelStatus";
            this.LabelStatus.Padding = new System.Windows.Forms.Padding(5);
            this.LabelStatus.Size = new System.Drawing.Size(49, 23);
            this.LabelStatus.TabIndex = 2;
            this.LabelStatus.Text = "Status";
            this.LabelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // CommandFlowLayoutPanel
            //
            this.CommandFlowLayoutPanel.AutoSize = true;
            this.CommandFlowLayoutPanel.Controls.Add(this.SettingsDropDownButton);
            this.CommandFlowLayoutPanel.Controls.Add(this.PushButton);
            this.CommandFlowLayoutPanel.Controls.Add(this.PullButton);
            this.CommandFlowLayoutPanel.Controls.Add(this.CreateFromRepositoryButton);
            this.CommandFlowLayoutPanel.Controls.Add(this.CreateNewBoardAssemblyButton);
            this.CommandFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CommandFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.CommandFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.CommandFlowLayoutPanel.Name = "CommandFlowLayoutPanel";
            this.CommandFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.CommandFlowLayoutPanel.Size = new System.Drawing.Size(746, 35);
            this.CommandFlowLayoutPanel.TabIndex = 1;
            this.CommandFlowLayoutPanel.WrapContents = false;
            //
            // SettingsContextMenu
            //
            this.SettingsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                this.NewToolStripMenuItem,
                this.LogOutToolStripMenuItem,
                this.SettingsToolStripMenuItem
            });
            this.SettingsContextMenu.Name = "SettingsContextMenu";
            this.SettingsContextMenu.Size = new System.Drawing.Size(126, 70);
            //
            // NewToolStripMenuItem
            //
            this.NewToolStripMenuItem.Name = "NewToolStripMenuItem";
            this.NewToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            //
            // LogOutToolStripMenuItem
            //
            this.LogOutToolStripMenuItem.Name = "LogOutToolStripMenuItem";
            this.LogOutToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.LogOutToolStripMenuItem.Text = "&Log Out";
            this.LogOutToolStripMenuItem.Click += new System.EventHandler(this.LogOutToolStripMenuItem_Click);
            //
            // SettingsToolStripMenuItem
            //
            this.SettingsToolStripMenuItem.Name = "SettingsToolStripMenuItem";
            this.SettingsToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.SettingsToolStripMenuItem.Text = "&Settings...";
            this.SettingsToolStripMenuItem.Click += new System.EventHandler(this.SettingsToolStripMenuItem_Click);
            //
            // createFromRepositoryToolStripMenuItem
            //
            this.createFromRepositoryToolStripMenuItem.Name = "createFromRepositoryToolStripMenuItem";
            this.createFromRepositoryToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            //
            // createNewBoardAssemblyToolStripMenuItem
            //
            this.createNewBoardAssemblyToolStripMenuItem.Name = "createNewBoardAssemblyToolStripMenuItem";
            this.createNewBoardAssemblyToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            //
            // ClientViewPanel
            //
            this.ClientViewPanel.Controls.Add(this.NonPcbAssemblyMessageLabel);
            this.ClientViewPanel.Controls.Add(this.UnmanagedProjectMessageLinkLabel);
            this.ClientViewPanel.Controls.Add(this.RevisionListPanel);
            this.ClientViewPanel.Controls.Add(this.TopViewPanel);
            this.ClientViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClientViewPanel.Location = new System.Drawing.Point(0, 58);
            this.ClientViewPanel.Name = "ClientViewPanel";
            this.ClientViewPanel.Size = new System.Drawing.Size(746, 794);
            this.ClientViewPanel.TabIndex = 3;
            //
            // NonPcbAssemblyMessageLabel
            //
            this.NonPcbAssemblyMessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NonPcbAssemblyMessageLabel.Location = new System.Drawing.Point(0, 10);
            this.NonPcbAssemblyMessageLabel.Name = "NonPcbAssemblyMessageLabel";
            this.NonPcbAssemblyMessageLabel.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.NonPcbAssemblyMessageLabel.Size = new System.Drawing.Size(746, 784);
            this.NonPcbAssemblyMessageLabel.TabIndex = 9;
            this.NonPcbAssemblyMessageLabel.Text = "The current assembly is not linked to a PCB design.";
            this.NonPcbAssemblyMessageLabel.Visible = false;
            this.NonPcbAssemblyMessageLabel.Click += new System.EventHandler(this.NonPcbAssemblyMessageLabel_Click);
            //
            // UnmanagedProjectMessageLinkLabel
            //
            this.UnmanagedProjectMessageLinkLabel.ActiveLinkColor = System.Drawing.Color.DarkBlue;
            this.UnmanagedProjectMessageLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UnmanagedProjectMessageLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.UnmanagedProjectMessageLinkLabel.Location = new System.Drawing.Point(0, 10);
            this.UnmanagedProjectMessageLinkLabel.Name = "UnmanagedProjectMessageLinkLabel";
            this.UnmanagedProjectMessageLinkLabel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.UnmanagedProjectMessageLinkLabel.Size = new System.Drawing.Size(746, 784);
            this.UnmanagedProjectMessageLinkLabel.TabIndex = 8;
            this.UnmanagedProjectMessageLinkLabel.Text = "Only Managed Project PCB documents can be synchronized. Please Open or Create a Managed Project.";
            this.UnmanagedProjectMessageLinkLabel.Visible = false;
            this.UnmanagedProjectMessageLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.UnmanagedProjectMessageLinkLabel_LinkClicked);
            //
            // RevisionListPanel
            //
            revisionViewAppearance.BackColor = System.Drawing.Color.White;
            revisionViewAppearance.FormatDateTime = "d/MM/yyyy h:mm:ss tt";
            myMessageAppearance.BackColor = System.Drawing.Color.FromArgb(223, 235, 248);
            myMessageAppearance.ContactColor = System.Drawing.Color.FromArgb(60, 123, 190);
            myMessageAppearance.LineColor = System.Drawing.Color.FromArgb(210, 210, 210);
            myMessageAppearance.LineWidth = 1F;
            myMessageAppearance.Margin = new System.Windows.Forms.Padding(45, 7, 15, 7);
            myMessageAppearance.Name = "MyMessage appearance properties";
            myMessageAppearance.TextColor = System.Drawing.Color.FromArgb(61, 61, 61);
            revisionViewAppearance.MyMessageAppearance = myMessageAppearance;
            revisionViewAppearance.SelectedColor = System.Drawing.Color.LightYellow;
            revisionViewAppearance.ShowSelected = false;
            theirMessageAppearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            theirMessageAppearance.ContactColor = System.Drawing.Color.FromArgb(60, 123, 190);
            theirMessageAppearance.LineColor = System.Drawing.Color.FromArgb(210, 210, 210);
            theirMessageAppearance.LineWidth = 1F;
            theirMessageAppearance.Margin = new System.Windows.Forms.Padding(12, 7, 45, 7);
            theirMessageAppearance.Name = "TheirMessage appearance properties";
            theirMessageAppearance.TextColor = System.Drawing.Color.FromArgb(61, 61, 61);
            revisionViewAppearance.TheirMessageAppearance = theirMessageAppearance;
            this.RevisionListPanel.AppearanceProps = revisionViewAppearance;
            this.RevisionListPanel.BackColor = System.Drawing.Color.White;
            this.RevisionListPanel.Count = 0;
            this.RevisionListPanel.CurrentUserID = "";
            this.RevisionListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RevisionListPanel.Location = new System.Drawing.Point(0, 10);
            this.RevisionListPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RevisionListPanel.Name = "RevisionListPanel";
            this.RevisionListPanel.Size = new System.Drawing.Size(746, 784);
            this.RevisionListPanel.TabIndex = 7;
            this.RevisionListPanel.RevisionGetData += new System.EventHandler<Melnotro.Designer.Mechatronic.Controls.RevisionRowEventArgs>(this.RevisionListPanel_RevisionGetData);
            //
            // TopViewPanel
            //
            this.TopViewPanel.AutoSize = true;
            this.TopViewPanel.BackColor = System.Drawing.SystemColors.Window;
            this.TopViewPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopViewPanel.Location = new System.Drawing.Point(0, 0);
            this.TopViewPanel.Name = "TopViewPanel";
            this.TopViewPanel.Padding = new System.Windows.Forms.Padding(5);
            this.TopViewPanel.Size = new System.Drawing.Size(746, 10);
            this.TopViewPanel.TabIndex = 6;
            //
            // SettingsDropDownButton
            //
            this.SettingsDropDownButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.SettingsDropDownButton.ContextMenuStrip = this.SettingsContextMenu;
            this.SettingsDropDownButton.Image = global::Melnotro.Designer.Mechatronic.Properties.Resources.settings;
            this.SettingsDropDownButton.Location = new System.Drawing.Point(700, 5);
            this.SettingsDropDownButton.Name = "SettingsDropDownButton";
            this.SettingsDropDownButton.Size = new System.Drawing.Size(43, 27);
            this.SettingsDropDownButton.SplitMenuStrip = this.SettingsContextMenu;
            this.SettingsDropDownButton.TabIndex = 0;
            this.SettingsDropDownButton.UseVisualStyleBackColor = true;
            //
            // PushButton
            //
            this.PushButton.AutoSize = true;
            this.PushButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PushButton.Image = global::Melnotro.Designer.Mechatronic.Properties.Resources.Push_16x16;
            this.PushButton.Location = new System.Drawing.Point(596, 5);
            this.PushButton.Name = "PushButton";
            this.PushButton.Padding = new System.Windows.Forms.Padding(20, 2, 20, 2);
            this.PushButton.Size = new System.Drawing.Size(98, 27);
            this.PushButton.TabIndex = 1;
            this.PushButton.Text = "Push";
            this.PushButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ToolTip.SetToolTip(this.PushButton, "Push Design To PCB");
            this.PushButton.UseVisualStyleBackColor = true;
            this.PushButton.Click += new System.EventHandler(this.PostButton_Click);
            //
            // PullButton
            //
            this.PullButton.AutoSize = true;
            this.PullButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PullButton.Image = global::Melnotro.Designer.Mechatronic.Properties.Resources.Pull_16x16;
            this.PullButton.Location = new System.Drawing.Point(490, 5);
            this.PullButton.Name = "PullButton";
            this.PullButton.Padding = new System.Windows.Forms.Padding(24, 2, 24, 2);
            this.PullButton.Size = new System.Drawing.Size(100, 27);
            this.PullButton.TabIndex = 4;
            this.PullButton.Text = "Pull";
            this.PullButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ToolTip.SetToolTip(this.PullButton, "Pull Design From PCB");
            this.PullButton.UseVisualStyleBackColor = true;
            this.PullButton.Click += new System.EventHandler(this.PullButton_Click);
            //
            // CreateFromRepositoryButton
            //
            this.CreateFromRepositoryButton.AutoSize = true;
            this.CreateFromRepositoryButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CreateFromRepositoryButton.Image = global::Melnotro.Designer.Mechatronic.Properties.Resources.Pull_Board_from_Vault_16x16;
            this.CreateFromRepositoryButton.Location = new System.Drawing.Point(293, 5);
            this.CreateFromRepositoryButton.Name = "CreateFromRepositoryButton";
            this.CreateFromRepositoryButton.Padding = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.CreateFromRepositoryButton.Size = new System.Drawing.Size(191, 27);
            this.CreateFromRepositoryButton.TabIndex = 2;
            this.CreateFromRepositoryButton.Text = "Pull Board From Server..";
            this.CreateFromRepositoryButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CreateFromRepositoryButton.UseVisualStyleBackColor = true;
            this.CreateFromRepositoryButton.Click += new System.EventHandler(this.CreateFromRepositoryButton_Click);
            //
            // CreateNewBoardAssemblyButton
            //
            this.CreateNewBoardAssemblyButton.AutoSize = true;
            this.CreateNewBoardAssemblyButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CreateNewBoardAssemblyButton.Image = global::Melnotro.Designer.Mechatronic.Properties.Resources.New_Board_Assembly_16x16;
            this.CreateNewBoardAssemblyButton.Location = new System.Drawing.Point(137, 5);
            this.CreateNewBoardAssemblyButton.Name = "CreateNewBoardAssemblyButton";
            this.CreateNewBoardAssemblyButton.Padding = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.CreateNewBoardAssemblyButton.Size = new System.Drawing.Size(150, 27);
            this.CreateNewBoardAssemblyButton.TabIndex = 2;
            this.CreateNewBoardAssemblyButton.Text = "New Board Assembly..";
            this.CreateNewBoardAssemblyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.CreateNewBoardAssemblyButton.UseVisualStyleBackColor = true;
            this.CreateNewBoardAssemblyButton.Click += new System.EventHandler(this.CreateNewBoardAssemblyButton_Click);
            //
            // MainPanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ClientViewPanel);
            this.Controls.Add(this.TopButtonsPanel);
            this.Name = "MainPanel";
            this.Size = new System.Drawing.Size(746, 852);
            this.TopButtonsPanel.ResumeLayout(false);
            this.TopButtonsPanel.PerformLayout();
            this.CommandFlowLayoutPanel.ResumeLayout(false);
            this.CommandFlowLayoutPanel.PerformLayout();
            this.SettingsContextMenu.ResumeLayout(false);
            this.ClientViewPanel.ResumeLayout(false);
            this.ClientViewPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.RevisionListPanel.Font = new System.Drawing.Font("Segoe UI", 8F);
            revisionViewAppearance.MainFont = new System.Drawing.Font("Segoe UI", 8F);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }

        #endregion
    }
}
