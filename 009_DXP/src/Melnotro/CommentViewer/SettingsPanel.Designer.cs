namespace Melnotro.CommentViewer
{
    partial class SettingsPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsPanel));
            this.displaySettingsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmiShowClosed = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiShowShematic = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiShowPCB = new System.Windows.Forms.ToolStripMenuItem();
            this.headerLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.displaySettingsButton = new System.Windows.Forms.Button();
            this.displaySettingsMenu.SuspendLayout();
            this.headerLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // displaySettingsMenu
            // 
            this.displaySettingsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmiShowClosed,
            this.pmiShowAll,
            this.pmiShowShematic,
            this.pmiShowPCB});
            this.displaySettingsMenu.Name = "contextMenuStrip1";
            this.displaySettingsMenu.Size = new System.Drawing.Size(197, 114);
            // 
            // pmiShowClosed
            // 
            this.pmiShowClosed.CheckOnClick = true;
            this.pmiShowClosed.Name = "pmiShowClosed";
            this.pmiShowClosed.Size = new System.Drawing.Size(196, 22);
            this.pmiShowClosed.Text = "Show closed";
            this.pmiShowClosed.Click += new System.EventHandler(this.PmiShowClosed_Click);
            // 
            // pmiShowAll
            // 
            this.pmiShowAll.CheckOnClick = true;
            this.pmiShowAll.Name = "pmiShowAll";
            this.pmiShowAll.Size = new System.Drawing.Size(196, 22);
            this.pmiShowAll.Text = "Show for whole project";
            this.pmiShowAll.Click += new System.EventHandler(this.PmiShowAll_Click);
            // 
            // pmiShowShematic
            // 
            this.pmiShowShematic.CheckOnClick = true;
            this.pmiShowShematic.Name = "pmiShowShematic";
            this.pmiShowShematic.Size = new System.Drawing.Size(196, 22);
            this.pmiShowShematic.Text = "Show on schematic";
            this.pmiShowShematic.Click += new System.EventHandler(this.PmiShowShematic_Click);
            // 
            // pmiShowPCB
            // 
            this.pmiShowPCB.CheckOnClick = true;
            this.pmiShowPCB.Name = "pmiShowPCB";
            this.pmiShowPCB.Size = new System.Drawing.Size(196, 22);
            this.pmiShowPCB.Text = "Show on PCB";
            this.pmiShowPCB.Click += new System.EventHandler(this.PmiShowPCB_Click);
            // 
            // headerLayoutPanel
            // 
            this.headerLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.headerLayoutPanel.ColumnCount = 2;
            this.headerLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.headerLayoutPanel.Controls.Add(this.displaySettingsButton, 1, 0);
            this.headerLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.headerLayoutPanel.Name = "headerLayoutPanel";
            this.headerLayoutPanel.RowCount = 1;
            this.headerLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerLayoutPanel.Size = new System.Drawing.Size(211, 34);
            this.headerLayoutPanel.TabIndex = 3;
            // 
            // displaySettingsButton
            // 
            this.displaySettingsButton.AutoSize = true;
            this.displaySettingsButton.BackColor = System.Drawing.SystemColors.Control;
            this.displaySettingsButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.displaySettingsButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.displaySettingsButton.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.displaySettingsButton.ForeColor = System.Drawing.Color.Black;
            this.displaySettingsButton.Image = ((System.Drawing.Image)(resources.GetObject("displaySettingsButton.Image")));
            this.displaySettingsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.displaySettingsButton.Location = new System.Drawing.Point(78, 3);
            this.displaySettingsButton.Name = "displaySettingsButton";
            this.displaySettingsButton.Size = new System.Drawing.Size(130, 28);
            this.displaySettingsButton.TabIndex = 1;
            this.displaySettingsButton.TabStop = false;
            this.displaySettingsButton.Text = "Display settings";
            this.displaySettingsButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.displaySettingsButton.UseVisualStyleBackColor = true;
            this.displaySettingsButton.Click += new System.EventHandler(this.DisplaySettingsButton_Click);
            // 
            // SettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.headerLayoutPanel);
            this.Name = "SettingsPanel";
            this.Size = new System.Drawing.Size(211, 34);
            this.displaySettingsMenu.ResumeLayout(false);
            this.headerLayoutPanel.ResumeLayout(false);
            this.headerLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip displaySettingsMenu;
        private System.Windows.Forms.ToolStripMenuItem pmiShowClosed;
        private System.Windows.Forms.ToolStripMenuItem pmiShowAll;
        private System.Windows.Forms.ToolStripMenuItem pmiShowShematic;
        private System.Windows.Forms.ToolStripMenuItem pmiShowPCB;
        private System.Windows.Forms.TableLayoutPanel headerLayoutPanel;
        private System.Windows.Forms.Button displaySettingsButton;
    }
}
