/*
 * Draws one comment thread as a stacked card of author, date and text entries and hosts the reply
 * editor beneath them. Entries live in commentAgregates; OnPaint walks that list top to bottom,
 * places each entry's labels or inline editor, and sets the control's Height from the running
 * offset. Activation goes through a synthetic mouse click (SetActive), while the Active and
 * PreActive setters share the borderColor and backColor fields to switch between idle, hover and
 * active looks. Replies, new threads, edits and deletions are reported through events with Thread
 * and Group, and the resolve button flips Thread.Resolved locally before reporting it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Melnotro.CommentsPanel.MainEditPanel;
using Melnotro.CommentsPanel.Contracts.Data;

namespace Melnotro.CommentsPanel
{
    /// <summary>
    /// Per-entry display state: SetControlsVisible switches entries between NotActive and Active as
    /// the panel activates, leaving Editable entries alone, and OnPaint draws an inline editor
    /// instead of the text for Editable ones.
    /// </summary>
    public enum CommentMode
    {
        NotActive,
        Active,
        Editable
    }

    internal partial class CommentThreadPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Entries in display order; OnPaint lays them out in this order and HasComments,
        /// HasComment and the Guid lookups all read from it.
        /// </summary>
        private readonly List<CommentAgregate> commentAgregates = new List<CommentAgregate>();

        /// <summary>
        /// HIndent is the vertical gap in OnPaint and WIndent the left/right margin; both are 8 px,
        /// so with the default 250 px width the text column is 250 - 2*8 = 234 px.
        /// </summary>
        public static readonly int HIndent = 8;
        public static readonly int WIndent = 8;
        /// <summary>
        /// BorderColor1 is the idle border and separator color and BorderColor2 the hover one;
        /// BackgroundColor1 is idle, BackgroundColor2 serves hover and resolved threads, and
        /// BackgroundColor3 marks the active panel.
        /// </summary>
        public static readonly Color BorderColor1 = Color.FromArgb(217, 217, 217);
        public static readonly Color BorderColor2 = Color.FromArgb(200, 200, 200);
        public static readonly Color BackgroundColor1 = Color.White;
        public static readonly Color BackgroundColor2 = Color.FromArgb(245, 245, 245);
        public static readonly Color BackgroundColor3 = Color.FromArgb(252, 250, 198);

        /// <summary>
        /// Colors for unresolved threads; OnPaint switches to the Resolved grays below when
        /// Thread.Resolved is true.
        /// </summary>
        public static readonly Color AuthorColor = Color.Black;
        public static readonly Color TextColor = Color.DarkSlateGray;
        public static readonly Color DateColor = Color.DarkSlateGray;
        public static readonly Color AuthorColorResolved = Color.Gray;
        public static readonly Color TextColorResolved = Color.Gray;
        public static readonly Color DateColorResolved = Color.Gray;

        public static readonly Color EditDeleteColor = Color.RoyalBlue;

        /// <summary>
        /// Font1 draws the author, Font2 the comment text and Font3 the date in OnPaint.
        /// </summary>
        public static readonly Font Font1 = new Font("Arial", 10, FontStyle.Bold);
        public static readonly Font Font2 = new Font("Arial", 9.75f);
        public static readonly Font Font3 = new Font("Arial", 8);
       
        /// <summary>
        /// Group and Thread are handed to CommentThreadCreated and CommentReplied subscribers;
        /// Thread also drives the resolved colors and the resolve button.
        /// </summary>
        public CommentThreadGroup Group { get; set; }

        public CommentThread Thread { get; set; }

        public bool BottomResizeSign => editPanel.ResizeSign;

        /// <summary>
        /// True once AddComment has stored an entry; the editor buttons use it to choose between
        /// reply and new thread, and RemoveComment to detect that the thread became empty.
        /// </summary>
        public bool HasComments => commentAgregates.Count > 0;

        /// <summary>
        /// Hover flag, set through PreActive by OnMouseMove and OnMouseLeave and cleared when the
        /// panel activates.
        /// </summary>
        private bool preActive;
        private bool active;
        /// <summary>
        /// Colors chosen by the Active and PreActive setters; borderColor is read by OnPaint and
        /// backColor is copied to BackColor.
        /// </summary>
        private Color borderColor;
        private Color backColor;

        Button solveButton;

        private MainEditPanel editPanel;

        /// <summary>
        /// Backing delegates for the events below; the handlers in this class null-check and invoke
        /// these fields directly.
        /// </summary>
        private ExtendedCommentEventHandler CommentThreadCreatedInner;
        private CommentThreadEventHandler CommentThreadDeletedInner;
        private CommentThreadEventHandler CommentThreadStatusChangedInner;
        private ExtendedCommentEventHandler CommentRepliedInner;
        private CommentEventHandler CommentModifiedInner;
        private CommentEventHandler CommentDeletedInner;
        private Action<Boolean> EditStatusChangedInner;

        public event ExtendedCommentEventHandler CommentThreadCreated
        {
            add
            {
                CommentThreadCreatedInner += value;
            }
            remove
            {
                CommentThreadCreatedInner -= value;
            }
        }

        public event CommentThreadEventHandler CommentThreadDeleted
        {
            add
            {
                CommentThreadDeletedInner += value;
            }
            remove
            {
                CommentThreadDeletedInner -= value;
            }
        }

        public event CommentThreadEventHandler CommentThreadStatusChanged
        {
            add
            {
                CommentThreadStatusChangedInner += value;
            }
            remove
            {
                CommentThreadStatusChangedInner -= value;
            }
        }

        public event ExtendedCommentEventHandler CommentReplied
        {
            add
            {
                CommentRepliedInner += value;
            }
            remove
            {
                CommentRepliedInner -= value;
            }
        }

        public event CommentEventHandler CommentModified
        {
            add
            {
                CommentModifiedInner += value;
            }
            remove
            {
                CommentModifiedInner -= value;
            }
        }

        public event CommentEventHandler CommentDeleted
        {
            add
            {
                CommentDeletedInner += value;
            }
            remove
            {
                CommentDeletedInner -= value;
            }
        }

        /// <summary>
        /// Raised with true when the user clicks into the reply text box and with false when
        /// editing ends by apply, cancel or deactivation.
        /// </summary>
        internal event Action<Boolean> EditStatusChanged
        {
            add
            {
                EditStatusChangedInner += value;
            }
            remove
            {
                EditStatusChangedInner -= value;
            }
        }

        /// <summary>
        /// Thread and Group must be set before Initialize, which reads Thread.Resolved to pick the
        /// initial background and button state.
        /// </summary>
        public CommentThreadPanel(CommentThread thread, CommentThreadGroup group)
        {
            Thread = thread;
            Group = group;
            Initialize();
        }

        public bool Active
        {
            get
            {
                return active;
            }
            set
            {
                // Only a real change runs this block: activating clears hover, switches to
                // BackgroundColor3 and focuses the reply box, while deactivating reports
                // EditStatusChanged(false) and clears focus.
                if (value != active)
                {
                    if (value)
                    {
                        preActive = false;
                        backColor = BackgroundColor3;
                        ActiveControl = editPanel.RichTextBox;
                    }
                    else
                    {
                        if (EditStatusChangedInner != null)
                        {
                            EditStatusChangedInner(false);
                        }
                        backColor = BackgroundColor1;
                        ActiveControl = null;
                    }
                }
                // These lines run on every set, so assigning the current value still reapplies
                // control visibility and repaints.
                active = value;
                BackColor = backColor;
                SetControlsVisible(Active);

                Refresh();
            }
        }

        /// <summary>
        /// Hover highlight, ignored while active: a change swaps to BorderColor2/BackgroundColor2
        /// on enter and back to BorderColor1/BackgroundColor1 on leave; BackColor is reassigned in
        /// every case.
        /// </summary>
        private bool PreActive
        {
            set
            {
                if (!active && value != preActive)
                {
                    if (value)
                    {
                        borderColor = BorderColor2;
                        backColor = BackgroundColor2;
                    }
                    else
                    {
                        borderColor = BorderColor1;
                        backColor = BackgroundColor1;
                    }
                }
                preActive = value;
                BackColor = backColor;
            }
        }

        /// <summary>
        /// Matches by Guid, not by reference, so a separately built Comment with the same Guid
        /// counts as present.
        /// </summary>
        public bool HasComment(Comment comment) => commentAgregates.Any(element => element.Comment.Guid == comment.Guid);

        /// <summary>
        /// Routes activation through OnMouseClick with a synthetic left click at (0,0), so
        /// MouseClick subscribers handle it as they would a real click.
        /// </summary>
        public void SetActive()
        {
            OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>
        /// Finds the stored entry by Guid, copies only Text and Date onto its comment and writes it
        /// back, so the stored Author and Guid are kept; no event is raised here.
        /// </summary>
        public void ModifyComment(Comment comment)
        {
            var agreg = commentAgregates.Find(x => x.Comment.Guid == comment.Guid);
            Comment temp = agreg.Comment;
            temp.Text = comment.Text;
            temp.Date = comment.Date;
            agreg.Comment = temp;
            Refresh();
        }

        /// <summary>
        /// Removes the entry found by Guid without raising CommentDeleted or CommentThreadDeleted;
        /// RemoveComment is the path that reports.
        /// </summary>
        public void DeleteComment(Comment comment)
        {
            DeleteComment(commentAgregates.Find(x => x.Comment.Guid == comment.Guid));
        }

        /// <summary>
        /// Forwards to the reply editor; SetControlsVisible passes true and a click into the reply
        /// box passes false.
        /// </summary>
        public void Colapse(bool flag)
        {
            editPanel.Colapse(flag);
        }

        /// <summary>
        /// Layout and drawing in one pass: each entry stacks author, date and text (or its inline
        /// editor when Editable), then a separator. Example with author 16 px, date 13 px, text 30
        /// px, inactive: author at y=8, date at 8+16+4=28, text at 28+13+8=49, separator at
        /// 49+30+8=87, next entry from 88.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Pen borderPen = new Pen(borderColor);

            Color authorColor = Thread.Resolved ? AuthorColorResolved : AuthorColor;
            Color textColor = Thread.Resolved ? TextColorResolved : TextColor;
            Color dateColor = Thread.Resolved ? DateColorResolved : DateColor;
            SolidBrush authorBrush = new SolidBrush(authorColor);
            SolidBrush textBrush = new SolidBrush(textColor);
            SolidBrush dateBrush = new SolidBrush(dateColor);

            // Running y offset; MeasureString heights are truncated to int before being added.
            int vIndent = 0;
            int stdWidth = Width - 2 * WIndent;
            int textHeight;

            foreach (CommentAgregate agreg in commentAgregates)
            {
                vIndent += HIndent;
                textHeight = (int)g.MeasureString(agreg.Comment.Author, Font1, stdWidth).Height;
                g.DrawString(agreg.Comment.Author, Font1, authorBrush, new RectangleF(WIndent, vIndent, stdWidth, textHeight));
                
                vIndent += textHeight + HIndent / 2;
                textHeight = (int)g.MeasureString(agreg.Comment.GetDate(), Font3, stdWidth).Height;
                g.DrawString(agreg.Comment.GetDate(), Font3, dateBrush, new RectangleF(WIndent, vIndent, stdWidth, textHeight));

                vIndent += textHeight + HIndent;

                if (agreg.Mode != CommentMode.Editable)
                {
                    textHeight = (int)g.MeasureString(agreg.Comment.Text, Font2, stdWidth).Height;
                    g.DrawString(agreg.Comment.Text, Font2, textBrush, new RectangleF(WIndent, vIndent, stdWidth, textHeight));
                    vIndent += textHeight + HIndent;

                    // Edit and delete labels get their own row only while active: the delete label
                    // starts at the edit label's width plus 16 px, and the row adds the label
                    // height plus 3.
                    if (Active)
                    {
                        agreg.EditLabel.Location = new System.Drawing.Point(WIndent, vIndent);
                        agreg.DeleteLabel.Location = new System.Drawing.Point(agreg.EditLabel.Width + 2 * WIndent, vIndent);

                        vIndent += agreg.EditLabel.Height + 3;
                    }
                }
                else
                {
                    // Editable entries reserve their editor's current height and stretch it to the
                    // text column width.
                    textHeight = agreg.EditPanel.Height;
                    agreg.EditPanel.Location = new System.Drawing.Point(WIndent, vIndent);
                    agreg.EditPanel.Width = Width - 2 * WIndent;

                    vIndent += textHeight + HIndent;
                }

                g.DrawLine(borderPen, WIndent, vIndent, Width - WIndent, vIndent);
                vIndent++;
            }

            editPanel.Location = new Point(WIndent, vIndent + HIndent);
            editPanel.Width = ClientRectangle.Width - 2 * WIndent;

            // Height follows content: with the example's 88 px and a 60 px editor, an active panel
            // becomes 88 + 8 + 60 + 8 + 1 = 165 px and an inactive one stays 88 px.
            this.Height = vIndent + (Active ? HIndent + editPanel.Height + HIndent + 1 : 0);
            // The outer border is drawn from the updated Height, then the pen and brushes are
            // released.
            g.DrawRectangle(borderPen, 0, 0, Width - 1, Height - 1);
            borderPen.Dispose();
            authorBrush.Dispose();
            textBrush.Dispose();
            dateBrush.Dispose();

            base.OnPaint(e);
        }

        /// <summary>
        /// Hover feedback only for unresolved threads; resolved ones keep their gray background.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!Thread.Resolved)
            {
                PreActive = true;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (!Thread.Resolved)
            {
                PreActive = false;
            }
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// InitializeComponent must run first because it creates solveButton. A resolved thread
        /// starts gray with a visible Open button; an unresolved one shows Resolve only once
        /// SetControlsVisible runs with true.
        /// </summary>
        private void Initialize()
        {
            InitializeComponent();

            borderColor = BorderColor1;
            backColor = BackgroundColor1;
            BackColor = Thread.Resolved ? BackgroundColor2 : BackgroundColor1;

            // The reply editor starts hidden and is shown by SetControlsVisible; its button clicks
            // and text-box clicks are wired to this panel's handlers.
            editPanel = new MainEditPanel();
            editPanel.Visible = false;
            editPanel.Width = Width - 2 * WIndent;
            editPanel.RichTextBox.Focus();
            editPanel.RichTextBox.MouseClick += RichTextBox_MouseClick;
            editPanel.ApplyButton.Click += AddCommentButton_Click;
            editPanel.CancelButton.Click += CancelButton_Click;

            solveButton.Visible = Thread.Resolved;
            solveButton.Text = Thread.Resolved ? "Open" : "Resolve";

            Controls.Add(editPanel);
            Controls.Add(solveButton);
        }

        /// <summary>
        /// Stores an entry without repainting; once any entry exists the apply button reads Reply.
        /// </summary>
        internal void AddComment(Comment comment)
        {
            editPanel.ApplyButton.Text = "Reply";
            commentAgregates.Add(new CommentAgregate(this, comment));
        }

        /// <summary>
        /// Reports an edit and reactivates the panel; the stored comment itself is not changed
        /// here, ModifyComment does that.
        /// </summary>
        internal void ModifyCommentInternal(Comment comment)
        {
            if (CommentModifiedInner != null)
            {
                CommentModifiedInner(comment);
            }
            SetActive();
        }

        /// <summary>
        /// Removes the entry, reports CommentDeleted, reports CommentThreadDeleted when that was
        /// the last entry, then reactivates the panel.
        /// </summary>
        internal void RemoveComment(CommentAgregate commentAgregate)
        {
            DeleteComment(commentAgregate); 
            if(CommentDeletedInner != null)
            {
                CommentDeletedInner(commentAgregate.Comment);
            }
            if((CommentThreadDeletedInner != null) && (!HasComments))
            {
                CommentThreadDeletedInner(Thread);
            }
            SetActive();
        }

        /// <summary>
        /// Detaches the entry's labels and editor and drops it from the list; the work is
        /// marshalled with Invoke when called from a thread other than the one that created the
        /// control.
        /// </summary>
        private void DeleteComment(CommentAgregate commentAgregate)
        {
            Action action = () =>
            {
                Controls.Remove(commentAgregate.EditLabel);
                Controls.Remove(commentAgregate.DeleteLabel);
                Controls.Remove(commentAgregate.EditPanel);

                commentAgregates.Remove(commentAgregate);
                Refresh();
            };

            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Every entry, Editable ones included, drops to NotActive first. Thread is read into a
        /// local, flipped and assigned back before subscribers see it; resolving also grays the
        /// background, while reopening leaves BackColor as it is.
        /// </summary>
        private void SolveButton_Click(object sender, EventArgs e)
        {
            foreach (CommentAgregate agreg in commentAgregates)
            {
                agreg.Mode = CommentMode.NotActive;
            }

            CommentThread thread = Thread;
            thread.Resolved = !thread.Resolved;
            Thread = thread;
            if (CommentThreadStatusChangedInner != null)
            {
                CommentThreadStatusChangedInner(Thread);
            }

            if (Thread.Resolved)
            {
                solveButton.Text = "Open";
                BackColor = BackgroundColor2;
            }
            else
            {
                solveButton.Text = "Resolve";
            }
        }

        /// <summary>
        /// Clicking into the reply box marks editing as started and expands the editor.
        /// </summary>
        private void RichTextBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (EditStatusChangedInner != null)
            {
                EditStatusChangedInner(true);
            }
            Colapse(false);
            Refresh();
        }

        internal EditPanel GetEditPanel()
        {
            return editPanel;
        }


        /// <summary>
        /// With entries, cancel only collapses the editor. With none, the thread is reported
        /// deleted if Thread.GetEmptyStatus() is true; the count is checked again after SetActive
        /// because its MouseClick subscribers run first.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            if (EditStatusChangedInner != null)
            {
                EditStatusChangedInner(false);
            }

            if (HasComments)
            {
                Colapse(true);
            }
            else if (Thread.GetEmptyStatus())
            {
                SetActive();
                if ((commentAgregates.Count == 0) && (CommentThreadDeletedInner != null))
                {
                    CommentThreadDeletedInner(Thread);
                }
            }
        }

        /// <summary>
        /// Builds a comment from the reply text with local time; Author and Guid are not set here,
        /// and the panel does not add it to its own list. It is reported as a reply when entries
        /// exist, otherwise as a new thread.
        /// </summary>
        private void AddCommentButton_Click(object sender, EventArgs e)
        {
            if(EditStatusChangedInner != null)
            {
                EditStatusChangedInner(false);
            }
            Comment comment = new Comment();
            comment.Text = editPanel.RichTextBox.Text;
            comment.Date = DateTime.Now;

            if (HasComments)
            {
                if (CommentRepliedInner != null)
                {
                    CommentRepliedInner(comment, Thread, Group);
                }
            }
            else if (CommentThreadCreatedInner != null)
            {
                CommentThreadCreatedInner(comment, Thread, Group);
            }

            SetActive();
            SetControlsVisible(Active);
        }

        /// <summary>
        /// Always collapses the editor first. The resolve button is only toggled for unresolved
        /// threads, so a resolved thread's Open button keeps its state, and Editable entries keep
        /// their mode.
        /// </summary>
        private void SetControlsVisible(bool visible)
        {
            Colapse(true);
            editPanel.Visible = visible;
            if (!Thread.Resolved)
            {
                solveButton.Visible = visible;
            }
            foreach (CommentAgregate agreg in commentAgregates)
            {
                if (agreg.Mode != CommentMode.Editable)
                {
                    agreg.Mode = visible ? CommentMode.Active : CommentMode.NotActive;                    
                }
            }
        }
    }
}
