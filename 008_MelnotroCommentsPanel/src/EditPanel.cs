/*
 * Provides a control for writing one comment: a borderless rich text box inside a gray frame, with
 * Save and Cancel buttons below. Colapse switches between a height showing only the frame and one
 * that adds the button row. UpdateHeight resizes the frame and the control together as the text
 * gains or loses lines. Every size change repaints the parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melnotro.CommentsPanel
{
    internal class EditPanel : UserControl
    {
        private Button applyButton;
        private Button cancelButton;
        private RichTextBox richTextBox;
        private Panel frame;
        private string selectedText;
        private System.ComponentModel.IContainer components;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem paseToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;

        public EditPanel()
        {
            this.InitializeComponent();
            // Nothing is selected yet, so Cut, Copy and Delete start disabled; Paste stays
            // enabled.
            this.SetMenuItemsEnable(false);
        }

        public Button ApplyButton
        {
            get
            {
                return this.applyButton;
            }

            set
            {
                this.applyButton = value;
            }
        }

        public Button CancelButton
        {
            get
            {
                return this.cancelButton;
            }

            set
            {
                this.cancelButton = value;
            }
        }

        public RichTextBox RichTextBox
        {
            get
            {
                return this.richTextBox;
            }

            set
            {
                this.richTextBox = value;
            }
        }

        public Panel Frame
        {
            get
            {
                return this.frame;
            }

            set
            {
                this.frame = value;
            }
        }

        /// <summary>
        /// True shrinks the control to the frame height, leaving no room below the frame for the
        /// buttons, then clears the text and focuses Cancel; false adds the indent plus one button
        /// height and focuses the text box.
        /// </summary>
        public virtual void Colapse(bool flag)
        {
            if (flag)
            {
                this.Height = this.Frame.Height;
                this.RichTextBox.Clear();
                this.CancelButton.Focus();
            }
            else
            {
                // With the designer sizes (frame 20, button 23), the height becomes 43 plus
                // HIndent.
                this.Height = this.Frame.Height + CommentThreadPanel.HIndent + this.ApplyButton.Height;
                this.RichTextBox.Focus();
            }
        }

        protected virtual void UpdateHeight(RichTextBox rtb)
        {
            // The line count is the index of the line holding the end of the text plus one, so
            // empty text still counts as one line.
            int index = rtb.Text.Length;
            int lines = rtb.GetLineFromCharIndex(index) + 1;
            int outsideHeight = rtb.Bounds.Height - rtb.ClientSize.Height;
            int previousFrameHeight = this.frame.Height;
            // Each line takes the measured height of a single space, plus the box's border and 4
            // pixels; for example, 3 lines at 15 pixels with no border gives 49.
            this.frame.Height = (TextRenderer.MeasureText(" ", rtb.Font).Height * lines) + outsideHeight + 4;
            int textboxHeight = this.frame.Height;
            // The control changes by the same amount as the frame, so the button row keeps its gap
            // below it.
            this.Height += textboxHeight - previousFrameHeight;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void SetMenuItemsEnable(bool enable)
        {
            this.cutToolStripMenuItem.Enabled = enable;
            this.copyToolStripMenuItem.Enabled = enable;
            this.deleteToolStripMenuItem.Enabled = enable;
        }

        /// <summary>
        /// Any resize, including those from Colapse and UpdateHeight, repaints the parent.
        /// </summary>
        private void EditPanel_SizeChanged(object sender, EventArgs e)
        {
            if (this.Parent != null)
            {
                this.Parent.Refresh();
            }
        }

        private void RichTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking the key handled keeps Ctrl+Enter from inserting a line break before Save is
            // clicked.
            if (e.Control && (e.KeyCode == Keys.Enter))
            {
                e.Handled = true;
                this.ApplyButton.Focus();
                this.ApplyButton.PerformClick();
            }
        }

        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.richTextBox.SelectedText = string.Empty;
            this.richTextBox.Focus();
        }

        private void CutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This relies on the item being enabled only while the cached selection is non-empty.
            Clipboard.SetText(this.selectedText);
            this.richTextBox.SelectedText = string.Empty;
            this.richTextBox.Focus();
        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(this.selectedText);
            this.richTextBox.Focus();
        }

        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The cast requires the parent to be a CommentThreadPanel.
            this.richTextBox.SelectedText = Clipboard.GetText();
            ((CommentThreadPanel)this.Parent).Colapse(false);
        }

        private void RichTextBox_SelectionChanged(object sender, EventArgs e)
        {
            // The cached selection decides whether Cut, Copy and Delete are enabled, and is the
            // text Cut and Copy put on the clipboard.
            this.selectedText = this.richTextBox.SelectedText;
            this.SetMenuItemsEnable(!string.IsNullOrEmpty(this.selectedText));
        }

        private void RichTextBox_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            // Fires when wrapping or editing changes the content height, so the frame tracks the
            // line count.
            this.UpdateHeight((RichTextBox)sender);
        }

        /// <summary>
        /// The frame's 1-pixel padding lets its dark gray back color show as a border around the
        /// filling text box, and input is capped at 255 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.applyButton = new Button();
            this.cancelButton = new Button();
            this.frame = new Panel();
            this.richTextBox = new RichTextBox();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.cutToolStripMenuItem = new ToolStripMenuItem();
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.paseToolStripMenuItem = new ToolStripMenuItem();
            this.deleteToolStripMenuItem = new ToolStripMenuItem();
            this.frame.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();

            // applyButton
            this.applyButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.applyButton.Location = new Point(0, 29);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new Size(75, 23);
            this.applyButton.TabIndex = 1;
            this.applyButton.Text = "Save";
            this.applyButton.UseVisualStyleBackColor = true;

            // cancelButton
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cancelButton.Location = new Point(83, 29);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;

            // frame
            this.frame.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.frame.BackColor = Color.DarkGray;
            this.frame.Controls.Add(this.richTextBox);
            this.frame.Dock = DockStyle.Top;
            this.frame.Location = new Point(0, 0);
            this.frame.Name = "frame";
            this.frame.Padding = new Padding(1);
            this.frame.Size = new Size(250, 20);
            this.frame.TabIndex = 4;

            // richTextBox
            this.richTextBox.BorderStyle = BorderStyle.None;
            this.richTextBox.ContextMenuStrip = this.contextMenuStrip;
            this.richTextBox.Dock = DockStyle.Fill;
            this.richTextBox.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox.Location = new Point(1, 1);
            this.richTextBox.MaxLength = 255;
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.ScrollBars = RichTextBoxScrollBars.None;
            this.richTextBox.Size = new Size(248, 18);
            this.richTextBox.TabIndex = 0;
            this.richTextBox.Text = string.Empty;
            this.richTextBox.ContentsResized += new ContentsResizedEventHandler(this.RichTextBox_ContentsResized);
            this.richTextBox.SelectionChanged += new EventHandler(this.RichTextBox_SelectionChanged);
            this.richTextBox.KeyDown += new KeyEventHandler(this.RichTextBox_KeyDown);

            // contextMenuStrip
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[]
            {
                this.cutToolStripMenuItem,
                this.copyToolStripMenuItem,
                this.paseToolStripMenuItem,
                this.deleteToolStripMenuItem
            });
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new Size(108, 92);

            // cutToolStripMenuItem
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new Size(107, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new EventHandler(this.CutToolStripMenuItem_Click);

            // copyToolStripMenuItem
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new Size(107, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new EventHandler(this.CopyToolStripMenuItem_Click);

            // paseToolStripMenuItem
            this.paseToolStripMenuItem.Name = "paseToolStripMenuItem";
            this.paseToolStripMenuItem.Size = new Size(107, 22);
            this.paseToolStripMenuItem.Text = "Paste";
            this.paseToolStripMenuItem.Click += new EventHandler(this.PasteToolStripMenuItem_Click);

            // deleteToolStripMenuItem
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new Size(107, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new EventHandler(this.DeleteToolStripMenuItem_Click);

            // EditPanel
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.frame);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.applyButton);
            this.DoubleBuffered = true;
            this.Name = "EditPanel";
            this.Size = new Size(250, 52);
            this.SizeChanged += new EventHandler(this.EditPanel_SizeChanged);
            this.frame.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
