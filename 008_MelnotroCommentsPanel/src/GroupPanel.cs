/*
 * Shows a clickable header for one comment-thread group: the group's document name followed by an
 * arrow. Clicking the name toggles an open or closed state, swaps the arrow between ˅ and ˄, and
 * raises StatusChanges; Open reports the new state.
 */
using Melnotro.CommentsPanel.Contracts.Data;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melnotro.CommentsPanel
{
    internal class GroupPanel : UserControl
    {
        private Label docNameLabel;
        /// <summary>
        /// Starts false, so a new group reports Open as true.
        /// </summary>
        private bool close;
        private System.ComponentModel.IContainer components;

        public event Action StatusChanges;

        public GroupPanel(CommentThreadGroup group)
        {
            this.InitializeComponent();
            this.Group = group;
            // The click handler replaces every ˅ or ˄ in the label, including any in the document
            // name.
            docNameLabel.Text = group.DocumentName + "   ˅";
        }

        public CommentThreadGroup Group { get; set; }

        public bool Open
        {
            get
            {
                return !this.close;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void DocNameLabel_MouseClick(object sender, MouseEventArgs e)
        {
            this.close = !this.close;
            this.docNameLabel.Text = this.close ?
                this.docNameLabel.Text.Replace('˅', '˄') :
                this.docNameLabel.Text.Replace('˄', '˅');

            // Skipped when nothing has subscribed.
            if (this.StatusChanges != null)
            {
                this.StatusChanges();
            }
        }

        private void InitializeComponent()
        {
            this.docNameLabel = new Label();
            this.SuspendLayout();

            // docNameLabel
            this.docNameLabel.AutoSize = true;
            this.docNameLabel.Cursor = Cursors.Hand;
            this.docNameLabel.Dock = DockStyle.Left;
            this.docNameLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.docNameLabel.Location = new Point(0, 0);
            this.docNameLabel.Name = "docNameLabel";
            this.docNameLabel.Size = new Size(118, 16);
            this.docNameLabel.TabIndex = 0;
            this.docNameLabel.Text = "Sheet1.SchDoc   ˅";
            this.docNameLabel.MouseClick += new MouseEventHandler(this.DocNameLabel_MouseClick);

            // GroupPanel
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.docNameLabel);
            this.Name = "GroupPanel";
            this.Size = new Size(250, 16);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
