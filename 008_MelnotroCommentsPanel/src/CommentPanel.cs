/*
 * A scrollable WinForms control that shows one CommentThreadPanel per comment thread and one
 * GroupPanel per thread group, and stacks them vertically in code rather than through docking.
 * Public methods add, modify, resolve or delete comments and threads. Calls from other threads are
 * marshalled onto the UI thread with Invoke; while a thread panel reports that a comment is being
 * edited, those calls are held in a queue and replayed when editing ends. After any change to the
 * content or to the document, closed or groups filters, UpdateVisibleStatus decides which panels
 * are visible and UpdateVisual recomputes their positions. Only one thread panel can be active at
 * a time, and an active thread that is still empty is deleted when the selection moves away from
 * it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using Melnotro.CommentsPanel.Contracts.Data;
using Melnotro.CommentsPanel.Contracts.UI;
using System.Globalization;

namespace Melnotro.CommentsPanel
{
    public class CommentPanel : UserControl, ICommentPanel
    {
        /// <summary>
        /// Spacing in pixels. UpdateVisual uses HIndent for vertical gaps and subtracts twice
        /// WIndent from the client width as the side margin, so with 8 each a 280-pixel client area
        /// gives 264-pixel-wide panels.
        /// </summary>
        public static readonly int WIndent = 8;
        public static readonly int HIndent = 8;

        public static readonly Font Font1 = new Font("Arial", 10f, FontStyle.Bold);
        public static readonly Color Color1 = Color.Black;

        // Content
        private readonly List<CommentThreadPanel> threadControls = new List<CommentThreadPanel>();
        /// <summary>
        /// The selected thread panel, or null. Panels become active only through SetActive, which
        /// keeps the panel's Active flag in step with this field.
        /// </summary>
        private CommentThreadPanel activeThread = null;
        private readonly List<GroupPanel> groupControls = new List<GroupPanel>();
        /// <summary>
        /// Created in InitializeComponent and docked at the bottom; Clear leaves it in Controls.
        /// </summary>
        private Panel paddingPanel;
        /// <summary>
        /// Name of the document whose threads are shown when groups are hidden; CloseDocument sets
        /// it to null.
        /// </summary>
        private string activeDocument = null;
        private bool showClosed = false;
        private bool showGroups = false;
        /// <summary>
        /// Holds actions from non-UI threads that arrive while editStatus is true. The queue object
        /// also serves as the lock that guards editStatus.
        /// </summary>
        private readonly Queue<Action> actionQueue = new Queue<Action>();
        /// <summary>
        /// True while a thread panel reports, through EditStatusChanged, that a comment is being
        /// edited.
        /// </summary>
        private bool editStatus = false;
        private IContainer components = null;

        // Events
        public event ExtendedCommentEventHandler CommentThreadCreated;
        public event CommentThreadEventHandler CommentThreadSelected;
        public event CommentThreadEventHandler CommentThreadStatusChanged;
        public event CommentThreadEventHandler CommentThreadDeselected;
        public event CommentThreadEventHandler CommentThreadDeleted;
        public event ExtendedCommentEventHandler CommentAdded;
        public event CommentEventHandler CommentChanged;
        public event CommentEventHandler CommentDeleted;

        #region CTOR

        public CommentPanel()
        {
            // Initializing members
            InitializeComponent();
        }

        #endregion CTOR

        #region API

        #region Components management

        public UserControl Control { get { return this; } }
        public bool HasActiveThread()
        {
            return !(activeThread == null);
        }

        /// <summary>
        /// Skips the refresh when the name has not changed, so repeated calls with the same
        /// document do no layout work.
        /// </summary>
        public void SetActiveDocument(string docName)
        {
            if (activeDocument == docName)
            {
                return;
            }

            activeDocument = docName;
            UpdateVisibleStatus();
        }

        public void CloseDocument()
        {
            activeDocument = null;
            UpdateVisibleStatus();
        }

        public void SetShowClosedStatus(bool showClosedFlag)
        {
            showClosed = showClosedFlag;
            UpdateVisibleStatus();
        }

        public void SetShowGroupsStatus(bool showGroupsFlag)
        {
            showGroups = showGroupsFlag;
            UpdateVisibleStatus();
        }

        /// <summary>
        /// Loads a batch of comments. Layout is suspended for the whole batch, and the panels are
        /// sorted once at the end. The closed filter is then forced off, so resolved threads are
        /// hidden afterwards whatever was set before.
        /// </summary>
        public void AddComments(IList<CommentExtended> comments)
        {
            SuspendLayout();
            foreach (var commentEx in comments)
            {
                AddCommentInternal(commentEx.Comment, commentEx.Thread, commentEx.Group);
            }

            threadControls.Sort(CompareCommentThreads);

            UpdateVisual();
            SetShowClosedStatus(false);
            ResumeLayout();
        }

        /// <summary>
        /// If a panel whose thread is still empty exists, the new thread is assigned into that
        /// panel instead of creating a second one. Otherwise a new panel is created, made active
        /// and has Colapse called with false. In both cases the view scrolls to the top and takes
        /// focus.
        /// </summary>
        public void AddCommentThread(Comment comment, CommentThread thread, CommentThreadGroup group)
        {
            if (threadControls.Exists(x => x.Thread.GetEmptyStatus()))
            {
                AddCommentThread(thread);
                VerticalScroll.Value = 0;
                Focus();
                return;
            }

            var threadControl = CreateCommentThreadPanel(thread, group);
            UpdateVisual();
            SetActive(threadControl);
            threadControl.Colapse(false);
            VerticalScroll.Value = 0;
            Focus();
        }

        /// <summary>
        /// Finds the first panel whose thread is empty and replaces its thread; does nothing when
        /// there is none.
        /// </summary>
        public void AddCommentThread(CommentThread thread)
        {
            var threadControl = threadControls.Find(x => x.Thread.GetEmptyStatus());
            if (threadControl != null)
            {
                threadControl.Thread = thread;
            }
        }

        /// <summary>
        /// Ignores input whose comment or thread is empty or whose group has no Identifier.
        /// Otherwise the comment goes into its thread's panel, which is created if needed, then
        /// collapsed and made active.
        /// </summary>
        public void AddComment(CommentExtended commentEx)
        {
            if (commentEx.Comment.GetEmptyStatus() || commentEx.Thread.GetEmptyStatus() || commentEx.Group.Identifier == null)
            {
                return;
            }

            var ctp = AddCommentInternal(commentEx.Comment, commentEx.Thread, commentEx.Group);
            ctp.Colapse(true);
            SetActive(ctp);

            UpdateVisual();
        }

        /// <summary>
        /// Accepts comments from any thread. Off the UI thread, the work is queued while an edit is
        /// in progress and otherwise run synchronously through Invoke; on the UI thread it runs
        /// directly. Unlike the CommentExtended overload, it leaves the active thread unchanged.
        /// </summary>
        public void AddComment(Comment comment, CommentThread thread, CommentThreadGroup group)
        {
            if (InvokeRequired)
            {
                Action action = () =>
                {
                    var threadControl = AddCommentInternal(comment, thread, group);
                    threadControl.Refresh();
                    UpdateVisibleStatus();
                };

                if (QueueWhileEditing(action))
                {
                    return;
                }

                Invoke(action);
            }
            else
            {
                var threadControl = AddCommentInternal(comment, thread, group);
                threadControl.Refresh();
                UpdateVisibleStatus();
            }
        }

        #endregion Components management

        #region Additions

        /// <summary>
        /// Removes every thread and group panel without raising events. activeThread is reset so
        /// that it holds no reference to a removed panel.
        /// </summary>
        public void Clear()
        {
            SuspendLayout();

            foreach (var ctp in threadControls)
            {
                Controls.Remove(ctp);
            }

            foreach (var gp in groupControls)
            {
                Controls.Remove(gp);
            }

            threadControls.Clear();
            groupControls.Clear();
            activeThread = null;

            ResumeLayout();
        }

        #endregion Additions

        #region Interactions

        /// <summary>
        /// An empty active thread is not kept: it is removed through
        /// ThreadControl_CommentThreadDeleted, which also raises CommentThreadDeselected.
        /// </summary>
        public void DeselectCommentThreads()
        {
            if (activeThread == null)
            {
                return;
            }

            activeThread.Active = false;
            if (activeThread.Thread.GetEmptyStatus())
            {
                ThreadControl_CommentThreadDeleted(activeThread.Thread);
            }

            activeThread = null;
        }

        public void SelectCommentThread(CommentThread thread)
        {
            // Threads are matched by Guid. When no panel matches, Find returns null and
            // SetActive(null) clears the current selection.
            SetActive(threadControls.Find(x => x.Thread.Guid == thread.Guid));
        }

        /// <summary>
        /// Lets the panel that contains the comment update it, and ignores comments that no panel
        /// holds. Cross-thread calls follow the same queue-or-Invoke pattern as AddComment.
        /// </summary>
        public void ModifyComment(Comment comment)
        {
            if (InvokeRequired)
            {
                Action action = () =>
                {
                    var threadControl = threadControls.Find(x => x.HasComment(comment));
                    if (threadControl != null)
                    {
                        threadControl.ModifyComment(comment);
                    }
                };

                if (QueueWhileEditing(action))
                {
                    return;
                }

                Invoke(action);
            }
            else
            {
                var threadControl = threadControls.Find(x => x.HasComment(comment));
                if (threadControl != null)
                {
                    threadControl.ModifyComment(comment);
                }
            }
        }

        public void ModifyCommentThreadStatus(CommentThread thread)
        {
            // Only the Resolved flag is taken from the argument. The panel's own thread value is
            // read, changed and assigned back through the Thread property. Then the filters are
            // re-applied, so a newly resolved thread disappears while closed threads are hidden.
            Action action = () =>
            {
                var threadControl = threadControls.Find(x => x.Thread.Guid == thread.Guid);
                if (threadControl == null)
                {
                    return;
                }

                var ctrThread = threadControl.Thread;
                ctrThread.Resolved = thread.Resolved;
                threadControl.Thread = ctrThread;
                UpdateVisibleStatus();
            };

            if (InvokeRequired)
            {
                if (QueueWhileEditing(action))
                {
                    return;
                }

                Invoke(action);
            }
            else
            {
                action();
            }
        }

        public void DeleteComment(Comment comment)
        {
            // Removes the comment from its panel. If that leaves the panel with no comments, the
            // panel is removed, along with its group panel when it was the group's last thread. If
            // the panel was selected, the selection is cleared and CommentThreadDeselected is
            // raised. CommentThreadDeleted is not raised on this path.
            Action action = () =>
            {
                var threadControl = threadControls.Find(x => x.HasComment(comment));
                if (threadControl != null)
                {
                    threadControl.DeleteComment(comment);
                    if (!threadControl.HasComments)
                    {
                        DeleteThreadPanel(threadControl);
                        if (activeThread == threadControl)
                        {
                            activeThread = null;
                            if (CommentThreadDeselected != null)
                            {
                                CommentThreadDeselected(threadControl.Thread);
                            }
                        }
                    }
                }
            };

            if (InvokeRequired)
            {
                if (QueueWhileEditing(action))
                {
                    return;
                }

                Invoke(action);
            }
            else
            {
                action();
            }
        }

        #endregion Interactions

        #endregion API

        #region Overrides

        /// <summary>
        /// Prevents automatic scrolling to the focused control
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            // Returning the current display origin keeps the scroll position when a child gets
            // focus, for example on the Focus call in CreateCommentThreadPanel.
            return DisplayRectangle.Location;
        }

        /// <summary>
        /// Deselects active thread on left click outside of threads
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && activeThread != null)
            {
                // The panel is captured before DeselectCommentThreads clears activeThread, so the
                // event can still report which thread was deselected.
                var ctp = activeThread;
                DeselectCommentThreads();
                if (CommentThreadDeselected != null)
                {
                    CommentThreadDeselected(ctp.Thread);
                }
            }

            // Any click on the background ends the edit state and replays the actions that
            // QueueWhileEditing deferred.
            ThreadControl_EditStatusChanged(false);
            base.OnMouseClick(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Panel widths come from the client width, so every resize lays out all panels again.
            UpdateVisual();
            base.OnSizeChanged(e);
        }

        #endregion Overrides

        #region Destructor

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds an 8-pixel padding strip docked at the bottom and forwards its clicks to
        /// OnMouseClick, so clicking below the last thread also deselects. It also turns on
        /// auto-scrolling and double buffering.
        /// </summary>
        private void InitializeComponent()
        {
            this.paddingPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // paddingPanel
            // 
            this.paddingPanel.BackColor = System.Drawing.Color.Transparent;
            this.paddingPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paddingPanel.Location = new System.Drawing.Point(0, 742);
            this.paddingPanel.Name = "paddingPanel";
            this.paddingPanel.Size = new System.Drawing.Size(280, 8);
            this.paddingPanel.TabIndex = 0;
            this.paddingPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PaddingPanel_MouseClick);
            // 
            // CommentPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.paddingPanel);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(190, 0);
            this.Name = "CommentPanel";
            this.Size = new System.Drawing.Size(280, 750);
            this.ResumeLayout(false);
        }

        #endregion Destructor

        #region Helpers

        /// <summary>
        ///     Invokes CommentChanged event
        /// </summary>
        /// <param name="comment"></param>
        protected void ThreadControl_CommentModified(Comment comment)
        {
            if (CommentChanged != null)
                CommentChanged(comment);
        }

        /// <summary>
        ///     Invokes CommentAdded event
        /// </summary>
        protected void ThreadControl_CommentAdded(Comment comment, CommentThread thread, CommentThreadGroup group)
        {
            if (CommentAdded != null)
                CommentAdded(comment, thread, group);
        }

        /// <summary>
        ///     Helper function for sorting comment thread by inverse time of document by datetime
        /// </summary>
        /// <param name="ctp1"></param>
        /// <param name="ctp2"></param>
        /// <returns></returns>
        private static int CompareCommentThreads(CommentThreadPanel ctp1, CommentThreadPanel ctp2)
        {
            // The two negations cancel on the name comparison, so threads sort by DocumentName in
            // ascending order under the invariant culture. The date comparison is negated once, so
            // newer threads come first within a document. For example, names A and B give -1, then
            // 1, and the method returns -1, so A comes first. Within one document, an earlier ctp1
            // date gives -1 and the method returns 1, so the newer thread comes first.
            var res = -1 * string.Compare(ctp1.Group.DocumentName, ctp2.Group.DocumentName, CultureInfo.InvariantCulture, CompareOptions.None);
            if (res == 0)
            {
                res = ctp1.Thread.Date.CompareTo(ctp2.Thread.Date);
            }

            return -1 * res;
        }

        private static void FilterWhatThreadsAndGroupsToShow(bool showGrroups, bool showClosed, string activeDocument, List<CommentThreadPanel> threads, List<GroupPanel> groups)
        {
            // A thread is visible only when all three hold: groups are shown or the thread belongs
            // to activeDocument; it is unresolved unless closed threads are shown; and its group
            // panel is open.
            var toShowThreads = threads
                .Where(tItem => showGrroups || tItem.Group.DocumentName == activeDocument)
                .Where(tItem => showClosed || !tItem.Thread.Resolved)
                .Where(
                    tItem =>
                        (groups.Find(gItem => gItem.Group.Identifier == tItem.Group.Identifier)).Open)
                .ToList();
            // Thread visibility must be written before the group query below, because that query
            // counts threads by their Visible property.
            foreach (var ctp in threads)
            {
                ctp.Visible = toShowThreads.Contains(ctp);
            }

            // Hide groups that have no visible threads
            var toShowGroups =

                groups
                    .Where(gItem =>
                        showGrroups && (!gItem.Open || (new Func<string, int>(id => threads.Count(tItem => { return tItem.Group.Identifier == id && tItem.Visible; })))(gItem.Group.Identifier) != 0))
                    .ToList();

            // A group panel is visible only when groups are shown and the group is either
            // collapsed or has at least one visible thread.
            foreach (var gp in groups)
            {
                gp.Visible = toShowGroups.Contains(gp);
            }
        }

        /// <summary>
        ///     Sets new comment to active thread panel
        /// </summary>
        private CommentThreadPanel AddCommentInternal(Comment comment, CommentThread thread, CommentThreadGroup group)
        {
            SuspendLayout();

            // Threads are matched by Guid, so repeated calls for the same thread add comments to
            // one panel. A new panel is created only for a Guid not seen before.
            if (!threadControls.Exists(x => x.Thread.Guid == thread.Guid))
            {
                CreateCommentThreadPanel(thread, group);
            }

            var ctp = threadControls.Find(x => x.Thread.Guid == thread.Guid);
            ctp.AddComment(comment);
            ResumeLayout();
            return ctp;
        }

        /// <summary>
        ///     Invokes CommentThreadStatusChanged event
        /// </summary>
        /// <param name="thread"></param>
        private void ThreadControl_CommentThreadStatusChanged(CommentThread thread)
        {
            // Re-applies the current filters with the unchanged closed flag, which hides a newly
            // resolved thread when closed threads are hidden.
            SetShowClosedStatus(showClosed);

            if (CommentThreadStatusChanged != null)
            {
                CommentThreadStatusChanged(thread);
            }

            // Need to deactivate thread control if it was resolved
            var ctp = threadControls.Find(x => x.Thread.Guid == thread.Guid);
            // Acts only when some thread is active: a resolved thread clears the selection, and an
            // unresolved one becomes the active thread.
            if (activeThread != null && ctp != null)
            {
                SetActive(ctp.Thread.Resolved ? null : ctp);
            }
        }

        /// <summary>
        ///     Invokes CommentDeleted event
        /// </summary>
        /// <param name="comment"></param>
        private void ThreadControl_CommentDeleted(Comment comment)
        {
            if (CommentDeleted != null)
                CommentDeleted(comment);
        }

        /// <summary>
        ///     Invokes CommentThreadCreated event
        /// </summary>
        /// <param name="thread"></param>
        private void ThreadControl_CommentThreadCreated(Comment comment, CommentThread thread, CommentThreadGroup group)
        {
            if (CommentThreadCreated != null)
                CommentThreadCreated(comment, thread, group);
        }

        /// <summary>
        ///     Recalculates visual position of thread controls when their size changes
        /// </summary>
        private void ThreadControl_SizeChanged(object sender, EventArgs e)
        {
            // get visible threads
            var toShowThreads = threadControls
                .Where(x => showGroups || x.Group.DocumentName == activeDocument)
                .Where(x => showClosed || !x.Thread.Resolved)
                .Where(
                    x =>
                        (groupControls.Find(y => y.Group.Identifier == x.Group.Identifier))
                            .Open)
                .ToList();

            var threadControl = (CommentThreadPanel)sender;
            // The query above uses the same criteria as the visibility filter over the sorted
            // list, so Last() is the bottom-most visible panel. When that panel grows with
            // BottomResizeSign set, the view scrolls to the bottom to keep the new part in sight.
            if (threadControl.BottomResizeSign && threadControl == toShowThreads.Last())
            {
                VerticalScroll.Value = VerticalScroll.Maximum;
                PerformLayout();
            }

            UpdateVisual();
        }

        /// <summary>
        /// Invoke CommentThreadDeleted event
        /// </summary>
        /// <param name="thread"></param>
        private void ThreadControl_CommentThreadDeleted(CommentThread thread)
        {
            // Unknown threads are ignored. CommentThreadDeselected is raised for every removed
            // panel, but CommentThreadDeleted only for threads that are not empty, so discarding
            // an unsaved new thread is not reported as a deletion.
            var ctp = threadControls.Find(x => x.Thread.Guid == thread.Guid);
            if (ctp == null)
            {
                return;
            }

            DeleteThreadPanel(ctp);

            if (activeThread == ctp)
            {
                activeThread = null;
            }

            if (CommentThreadDeselected != null)
            {
                CommentThreadDeselected(thread);
            }

            if (CommentThreadDeleted != null && !thread.GetEmptyStatus())
            {
                CommentThreadDeleted(thread);
            }
        }

        /// <summary>
        ///     Handles lick events on comment thread control
        /// </summary>
        private void ThreadControl_MouseClick(object sender, MouseEventArgs e)
        {
            var ctp = (CommentThreadPanel)sender;
            if (e.Button == MouseButtons.Left)
            {
                // Resolved threads cannot be selected by clicking.
                if (ctp.Thread.Resolved)
                {
                    return;
                }

                SetActive(ctp);
                Refresh();

                // Focuses on text field
                if (CommentThreadSelected != null)
                {
                    // The handler runs through the delegate's BeginInvoke on a thread-pool thread,
                    // so the click returns at once. Its completion callback uses the control's
                    // BeginInvoke to get back to the UI thread before it focuses the edit panel's
                    // CancelButton.
                    Action action = () => CommentThreadSelected(ctp.Thread);
                    action.BeginInvoke(x => BeginInvoke(new Action(() =>
                    {
                        ctp.GetEditPanel().CancelButton.Focus();
                    })), null);
                }
            }
        }

        /// <summary>
        /// Passes mouse click event further to OnMouseClick
        /// </summary>
        private void PaddingPanel_MouseClick(object sender, MouseEventArgs e)
        {
            OnMouseClick(e);
        }

        /// <summary>
        /// Set new active comment thread panel
        /// </summary>
        /// <param name="threadControl"></param>
        private void SetActive(CommentThreadPanel threadControl)
        {
            // Selecting the panel that is already active does nothing.
            if (threadControl == activeThread)
            {
                return;
            }

            if (activeThread != null)
            {
                // An empty previous thread is removed first. That call can already set
                // activeThread to null, which is why the next block checks for null again.
                if (activeThread.Thread.GetEmptyStatus())
                {
                    ThreadControl_CommentThreadDeleted(activeThread.Thread);
                }
            }
            if (activeThread != null)
            {
                activeThread.Active = false;
                activeThread = null;
            }
            if (threadControl != null)
            {
                // Location.Y is relative to the scrolled view and AutoScrollPosition.Y is zero or
                // negative, so subtracting it gives the absolute offset, and HIndent leaves a
                // margin above. Scrolled down 200 pixels with the panel at 50, the view moves to
                // 242.
                activeThread = threadControl;
                activeThread.Active = true;
                // Try to position active control as close as possible to desired place
                AutoScrollPosition = new Point(0, activeThread.Location.Y - AutoScrollPosition.Y - HIndent);
            }
        }

        /// <summary>
        /// Delete comment thread panel
        /// </summary>
        /// <param name="ctp"></param>
        private void DeleteThreadPanel(CommentThreadPanel ctp)
        {
            // The group identifier is read before removal so that the group panel can be dropped
            // when no remaining thread shares it.
            var id = ctp.Group.Identifier;
            Controls.Remove(ctp);
            threadControls.Remove(ctp);
            var sameGroupThread = threadControls.Find(x => x.Group.Identifier == id);
            if (sameGroupThread == null)
            {
                var gp = groupControls.Find(x => x.Group.Identifier == id);
                if (gp != null)
                {
                    Controls.Remove(gp);
                    groupControls.Remove(gp);
                }
            }

            UpdateVisual();
            Refresh();
        }

        /// <summary>
        /// Creates comment thread panel and adds it to controls
        /// </summary>
        /// <returns></returns>
        private CommentThreadPanel CreateCommentThreadPanel(CommentThread thread, CommentThreadGroup group)
        {
            // Wires the panel's events to this control and keeps threadControls sorted after each
            // insertion. It creates one GroupPanel per group Identifier, whose StatusChanges
            // triggers a visibility refresh. The initial location is only a starting point;
            // UpdateVisual overwrites it.
            var finalPanel = new CommentThreadPanel(thread, group);
            finalPanel.Location = new Point(HIndent, WIndent);
            finalPanel.Width = Width - 2 * WIndent;
            // Clear Selection From RichTextBoxes (bad WinForms solution on setting Text as a selected text) 
            finalPanel.Focus();

            finalPanel.SizeChanged += ThreadControl_SizeChanged;
            finalPanel.MouseClick += ThreadControl_MouseClick;

            // Events chain 
            finalPanel.CommentThreadCreated += ThreadControl_CommentThreadCreated;
            finalPanel.CommentThreadDeleted += ThreadControl_CommentThreadDeleted;
            finalPanel.CommentThreadStatusChanged +=
                ThreadControl_CommentThreadStatusChanged;
            finalPanel.CommentReplied += ThreadControl_CommentAdded;
            finalPanel.CommentModified += ThreadControl_CommentModified;
            finalPanel.CommentDeleted += ThreadControl_CommentDeleted;
            finalPanel.EditStatusChanged +=
                ThreadControl_EditStatusChanged;

            // Cache comment thread control
            threadControls.Add(finalPanel);
            threadControls.Sort(CompareCommentThreads);

            // Update visuals
            Controls.Add(finalPanel);

            // Add group into cache
            if (!groupControls.Exists(x => x.Group.Identifier == group.Identifier))
            {
                var gp = new GroupPanel(group);
                gp.StatusChanges += UpdateVisibleStatus;
                // A new group panel starts visible only when groups are shown.
                gp.Visible = showGroups;
                groupControls.Add(gp);
                Controls.Add(gp);
            }

            return finalPanel;
        }

        /// <summary>
        /// Queues the action while a comment is being edited; returns whether it was queued.
        /// </summary>
        private bool QueueWhileEditing(Action action)
        {
            // editStatus is read under the same lock that ThreadControl_EditStatusChanged uses to
            // write it.
            lock (actionQueue)
            {
                if (editStatus)
                {
                    actionQueue.Enqueue(action);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Records the edit state. When editing has ended, it drains the queue in arrival order and
        /// runs each action on the UI thread through Invoke. Each dequeue takes the lock
        /// separately, so actions queued during the drain are run as well.
        /// </summary>
        private void ThreadControl_EditStatusChanged(bool status)
        {
            lock (actionQueue)
            {
                editStatus = status;
            }
            if (editStatus)
            {
                return;
            }

            while (actionQueue.Count > 0)
            {
                Action action;
                lock (actionQueue)
                {
                    action = actionQueue.Dequeue();
                }
                Invoke(action);
            }
        }

        /// <summary>
        /// Goes over all created threads and switches their visual to show appropriate
        /// threads. Done after each property (such as showGroups, showClosed 
        /// and activeDocument) change
        /// </summary>
        private void UpdateVisibleStatus()
        {
            SuspendLayout();

            // Filtering comes first because UpdateVisual lays out only panels whose Visible flag
            // is already set.
            FilterWhatThreadsAndGroupsToShow(showGroups, showClosed, activeDocument, threadControls, groupControls);

            UpdateVisual();
            Refresh();

            ResumeLayout();
        }

        /// <summary>
        ///     Recalculates visual position of thread controls
        /// </summary>
        private void UpdateVisual()
        {
            SuspendLayout();
            string lastDocName = null;
            // Starts at AutoScrollPosition.Y so that positions are in scrolled client coordinates.
            // For example, with no scroll, a 30-pixel group and a 100-pixel thread, yMax goes to
            // 8. The group is placed at 16 and the thread at 62, and the next item starts after
            // 162.
            var yMax = AutoScrollPosition.Y;

            foreach (var threadControl in threadControls)
            {
                if (threadControl.Visible)
                {
                    yMax += HIndent;
                    // A group header is placed only at the first thread of each document run,
                    // which relies on threadControls being sorted by document. Group panels are
                    // looked up here by DocumentName.
                    if (threadControl.Group.DocumentName != lastDocName)
                    {
                        var gp = groupControls.Find(x => x.Group.DocumentName == threadControl.Group.DocumentName);
                        if (gp != null && gp.Visible)
                        {
                            yMax += HIndent;
                            gp.Location = new Point(threadControl.Location.X, yMax);
                            gp.Width = ClientRectangle.Width - 2 * WIndent;
                            yMax += gp.Height + 2 * HIndent;
                        }
                    }

                    threadControl.Location = new Point(threadControl.Location.X, yMax);
                    threadControl.Width = ClientRectangle.Width - 2 * WIndent;
                    yMax += threadControl.Height;
                    lastDocName = threadControl.Group.DocumentName;
                }
                else
                {
                    // A hidden thread still places its group header when that group is visible, so
                    // a collapsed group keeps its header while its threads are hidden.
                    if (threadControl.Group.DocumentName != lastDocName)
                    {
                        var gp = groupControls.Find(x => x.Group.DocumentName == threadControl.Group.DocumentName);
                        if (gp != null && gp.Visible)
                        {
                            // Section separator
                            yMax += 2 * HIndent;
                            gp.Location = new Point(threadControl.Location.X, yMax);
                            gp.Width = ClientRectangle.Width - 2 * WIndent;
                            yMax += gp.Height + 2 * HIndent;
                        }
                    }

                    lastDocName = threadControl.Group.DocumentName;
                }
            }

            ResumeLayout();
        }

        public void SetCurrentUserName(string userName)
        {
            
        }

        #endregion Helpers
    }
}
