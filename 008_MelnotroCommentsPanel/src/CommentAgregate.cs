/*
 * Wraps one comment in a thread panel with its own Edit and Delete link labels and an inline edit
 * panel, all added to the parent panel's controls. The Mode setter decides which of them are
 * visible: NotActive hides all three, Active shows the two links, and Editable shows only the edit
 * panel and focuses its text box. Clicking Edit enters Editable mode. Apply writes the edited text
 * into the comment, returns to Active and passes the comment to the parent. Cancel reloads the
 * text box from the stored comment, and Delete asks the parent to remove this wrapper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Melnotro.CommentsPanel.Contracts.Data;

namespace Melnotro.CommentsPanel
{
    internal class CommentAgregate : IDisposable
    {
        #region Fields

        private readonly EditPanel editPanel;

        private readonly Label editLabel;

        private readonly Label deleteLabel;

        private readonly CommentThreadPanel parent;

        private Comment comment;

        private CommentMode mode;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates every control hidden first, so the Mode assignment below decides what becomes
        /// visible.
        /// </summary>
        public CommentAgregate(CommentThreadPanel parent, Comment comment)
        {
            this.parent = parent;
            this.comment = comment;

            this.deleteLabel = new Label();
            this.deleteLabel.Text = "Delete";
            this.deleteLabel.AutoSize = true;
            this.deleteLabel.Visible = false;
            this.deleteLabel.ForeColor = CommentThreadPanel.EditDeleteColor;
            this.deleteLabel.MouseMove += UnderlineLabel_MouseMove;
            this.deleteLabel.MouseLeave += DeunderlineLabel_MouseLeave;
            this.deleteLabel.MouseClick += DeleteLabel_MouseClick;

            this.editLabel = new Label();
            this.editLabel.Text = "Edit";
            this.editLabel.AutoSize = true;
            this.editLabel.Visible = false;
            this.editLabel.ForeColor = CommentThreadPanel.EditDeleteColor;
            this.editLabel.MouseMove += UnderlineLabel_MouseMove;
            this.editLabel.MouseLeave += DeunderlineLabel_MouseLeave;
            this.editLabel.MouseClick += EditLabel_MouseClick;

            this.editPanel = new EditPanel();
            // Seeding the box with the comment text means Edit opens on the current wording.
            this.editPanel.RichTextBox.AppendText(comment.Text);
            // Leaves an indent on both sides, e.g. a parent 400 wide with an indent of 10 gives an
            // edit panel 380 wide.
            this.editPanel.Width = this.parent.Width - 2 * CommentThreadPanel.WIndent;
            this.editPanel.Visible = false;
            this.editPanel.ApplyButton.Click += ApplyButton_Click;
            this.editPanel.CancelButton.Click += CancelButton_Click;

            // Must come after the labels and panel are built, because the Mode setter changes
            // their visibility.
            this.Mode = parent.Active ? CommentMode.Active : CommentMode.NotActive;

            // Controls may only be added to the parent on the thread that owns it, so calls from
            // other threads are marshalled through Invoke.
            if (this.parent.InvokeRequired)
            {
                this.parent.Invoke(new Action(AddComponentsAsync));
            }
            else
            {
                this.AddComponentsAsync();
            }
        }

        #endregion

        #region Properties

        public Comment Comment
        {
            get
            {
                return this.comment;
            }

            set
            {
                this.comment = value;
            }
        }

        public CommentMode Mode
        {
            get
            {
                return this.mode;
            }

            set
            {
                this.mode = value;
                // Any other value is stored but leaves visibility as it was.
                switch (value)
                {
                    case CommentMode.NotActive:
                        this.EditLabel.Visible = false;
                        this.DeleteLabel.Visible = false;
                        this.EditPanel.Visible = false;
                        break;
                    case CommentMode.Active:
                        this.EditLabel.Visible = true;
                        this.DeleteLabel.Visible = true;
                        this.EditPanel.Visible = false;
                        break;
                    case CommentMode.Editable:
                        this.parent.Refresh();
                        this.EditLabel.Visible = false;
                        this.DeleteLabel.Visible = false;
                        this.EditPanel.Visible = true;
                        this.EditPanel.RichTextBox.Focus();
                        break;
                    default:
                        break;
                }
            }
        }

        public Label DeleteLabel
        {
            get
            {
                return this.deleteLabel;
            }
        }

        public Label EditLabel
        {
            get
            {
                return this.editLabel;
            }
        }

        public EditPanel EditPanel
        {
            get
            {
                return this.editPanel;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Disposes the three controls this wrapper created.
        /// </summary>
        public void Dispose()
        {
            this.editPanel.Dispose();
            this.editLabel.Dispose();
            this.deleteLabel.Dispose();
        }

        #endregion

        #region Private methods

        private void AddComponentsAsync()
        {
            this.parent.Controls.Add(this.EditLabel);
            this.parent.Controls.Add(this.DeleteLabel);
            this.parent.Controls.Add(this.EditPanel);
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            // The text is copied before the parent is notified, so the parent receives the edited
            // wording.
            this.comment.Text = this.EditPanel.RichTextBox.Text;
            this.Mode = CommentMode.Active;
            this.parent.ModifyCommentInternal(this.comment);
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Unsaved edits are discarded.
            this.parent.SetActive();
            this.Mode = CommentMode.Active;
            this.parent.Refresh();
            // Clearing first prevents the restored text from being appended to the abandoned edit.
            this.EditPanel.RichTextBox.Clear();
            this.EditPanel.RichTextBox.AppendText(this.Comment.Text);
        }

        private void UnderlineLabel_MouseMove(object sender, MouseEventArgs e)
        {
            // The cast holds because this handler is attached only to the Edit and Delete labels.
            var mouseWorker = (Label)sender;
            // MouseMove fires repeatedly while the pointer is over the label, so a new underlined
            // Font is built on each move.
            mouseWorker.Font = new Font(mouseWorker.Font, FontStyle.Underline);
        }

        private void DeunderlineLabel_MouseLeave(object sender, EventArgs e)
        {
            var mouseWorker = (Label)sender;
            mouseWorker.Font = new Font(mouseWorker.Font, FontStyle.Regular);
        }

        private void DeleteLabel_MouseClick(object sender, MouseEventArgs e)
        {
            // Removal is left to the parent, which receives this whole wrapper rather than only
            // the comment.
            this.parent.RemoveComment(this);
        }

        private void EditLabel_MouseClick(object sender, MouseEventArgs e)
        {
            this.Mode = CommentMode.Editable;
            this.parent.Refresh();
        }

        #endregion
    }
}
