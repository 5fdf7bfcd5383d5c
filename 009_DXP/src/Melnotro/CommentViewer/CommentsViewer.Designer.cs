using Melnotro.CommentsPanel.Contracts.UI;

namespace Melnotro.CommentViewer
{
    partial class CommentsViewer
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
            this.verticalTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // verticalTableLayoutPanel
            // 
            this.verticalTableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.verticalTableLayoutPanel.ColumnCount = 1;
            this.verticalTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.verticalTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.verticalTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.verticalTableLayoutPanel.Name = "verticalTableLayoutPanel";
            this.verticalTableLayoutPanel.RowCount = 2;
            this.verticalTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.verticalTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.verticalTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.verticalTableLayoutPanel.Size = new System.Drawing.Size(300, 800);
            this.verticalTableLayoutPanel.TabIndex = 0;
            // 
            // CommentsViewer
            // 
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.ClientSize = new System.Drawing.Size(300, 800);
            this.Controls.Add(this.verticalTableLayoutPanel);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(150, 0);
            this.Name = "CommentsViewer";
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel verticalTableLayoutPanel;
        private ICommentPanel commentPanel;
        private string loadedProjectGuid;
        private string errorMsg;
        private UiMode uiMode;
        private ISettingsPanel settingsPanel;
 
    }
}
