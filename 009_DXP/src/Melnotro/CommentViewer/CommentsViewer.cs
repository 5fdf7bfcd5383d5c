/*
 * Hosts a comment list and a settings strip inside a dockable panel and relays user actions on
 * comments to the comment service and the notification helpers in Utils. The constructor stores
 * the mode, builds the designer layout, creates the mode-specific panel pair and wires settings
 * events, then wires comment panel events. Each comment handler fetches the comment service anew,
 * returns silently when it is null, and writes service error text into the shared errorMsg field.
 * LoadComments remembers the upper-cased GUID of the loaded project in loadedProjectGuid so repeat
 * loads of the same project are skipped, and UnloadComments resets it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DXP;
using Melnotro.CommentsPanel;
using Melnotro.CommentsPanel.Contracts.Data;
using Melnotro.CommentsPanel.Contracts.UI;
using Melnotro.CommentsPanel.CircuitMaker;

namespace Melnotro.CommentViewer
{
    public partial class CommentsViewer : DXP.ServerPanelForm
    {
        /// <summary>
        /// The call order matters: InitializeComponent creates verticalTableLayoutPanel, which the
        /// mode setup fills, and commentPanel must exist before its events can be subscribed.
        /// </summary>
        public CommentsViewer(UiMode uiMode)
        {
            this.uiMode = uiMode;
            InitializeComponent();
            InitializeUiDependingOnMode();
            InitializeCommentPanelEvents();
        }

        /// <summary>
        /// Only MelnotroDesigner and CircuitMaker are accepted; any other UiMode throws, so the
        /// viewer is never left without a comment panel or a settings panel.
        /// </summary>
        private void InitializeUiDependingOnMode()
        {
            if (uiMode == UiMode.MelnotroDesigner)
            {
                commentPanel = new Melnotro.CommentsPanel.CommentPanel();
                settingsPanel = new SettingsPanel();
            }
            else if (uiMode == UiMode.CircuitMaker)
            {
                // Only the CircuitMaker mode overrides the designer's grey background of the
                // layout panel.
                verticalTableLayoutPanel.BackColor = Color.White;
                commentPanel = CommentPanelFactory.CreateCommentPanel();
                settingsPanel = CommentPanelFactory.CreateSettingsPanel();
            }
            else
            {
                throw new InvalidOperationException("Unexpected UiMode value: " + uiMode);
            }

            commentPanel.SetCurrentUserName(Utils.CurrentUser());
            settingsPanel.DisplaySettingsMenuOpening += SettingsPanel_DisplaySettingsMenuOpening;
            settingsPanel.ShowClosedItemClick += SettingsPanel_ShowClosedItemClick;
            settingsPanel.ShowForWholeProjectItemClick += SettingsPanel_ShowForWholeProjectItemClick;
            settingsPanel.ShowOnPcbItemClick += SettingsPanel_ShowOnPcbItemClick;
            settingsPanel.ShowOnSchematicItemClick += SettingsPanel_ShowOnSchematicItemClick;

            // Both panels are created by now, so their controls can be placed in the layout grid.
            InitializeMainPanel();
            InitializeSettingsPanel();
        }

        private void InitializeMainPanel()
        {
            var control = commentPanel.Control;
            // Row 1 is the 100% row of the layout, so the comment list takes all height left
            // between the 40-pixel settings row and the bottom row.
            verticalTableLayoutPanel.Controls.Add(control, 0, 1);

            control.AutoScroll = true;
            control.BackColor = Color.FromArgb(222, 222, 222);
            control.Dock = DockStyle.Fill;
            control.Location = new System.Drawing.Point(3, 43);
            control.MinimumSize = new Size(190, 0);
            control.Name = "commentPanel";
            control.Size = new Size(294, 754);
            control.TabIndex = 1;
            // The first comment load happens when the list control loads, not in the constructor.
            control.Load += CommentPanel_Load;
        }

        private void InitializeSettingsPanel()
        {
            var control = settingsPanel.Control;
            // Row 0 is the fixed 40-pixel row at the top.
            verticalTableLayoutPanel.Controls.Add(control, 0, 0);
            control.Dock = DockStyle.Fill;
        }

        public ICommentPanel CommentPanel { get { return commentPanel; } }

        /// <summary>
        /// Reads the checked state of the settings menu item; LoadComments uses it to filter closed
        /// threads after a reload.
        /// </summary>
        internal bool ShowClosed()
        {
            return settingsPanel.ShowClosedItemChecked;
        }

        internal bool ShowWholeProject()
        {
            return settingsPanel.ShowForWholeProjectItemChecked;
        }

        //Event handlers

        //UIPart event handlers

        void CommentPanel_CommentThreadStatusChanged(CommentThread thread)
        {
            var comments_service = Utils.GetCommentService();
            if (comments_service == null) return;
            // A resolved thread is closed on the server, an unresolved one is reopened; any error
            // text ends up in errorMsg.
            if (thread.Resolved)
                comments_service.CloseThread(thread.GetGuid(), out errorMsg);
            else
                comments_service.OpenThread(thread.GetGuid(), out errorMsg);
            Utils.SendThreadNotification(thread, CommentsNotificationCode.SelectThread);
            // The push notification carries the thread together with newly constructed Comment and
            // CommentThreadGroup objects.
            Utils.SendPushNotification("CommentThreadChanged", new Comment(), thread, new CommentThreadGroup());
        }

        void CommentPanel_CommentThreadSelected(CommentThread thread)
        {
            Utils.SendThreadNotification(thread, CommentsNotificationCode.SelectThread);
        }

        void CommentPanel_CommentThreadDeselected(CommentThread thread)
        {
            // Sending a null thread with SelectThread clears the selection.
            Utils.SendThreadNotification(null, CommentsNotificationCode.SelectThread);
        }

        void CommentPanel_CommentDeleted(Comment comment)
        {
            var comments_service = Utils.GetCommentService();
            if (comments_service == null) return;
            comments_service.DeleteComment(comment.GetGuid(), out errorMsg);
            Utils.SendPushNotification("CommentDeleted", comment);
        }

        void CommentPanel_CommentThreadDeleted(CommentThread thread)
        {
            var comments_service = Utils.GetCommentService();
            if (comments_service == null) return;
            comments_service.DeleteThread(thread.GetGuid(), out errorMsg);
            // After a thread is deleted, ThreadsLoaded is sent instead of a selection notice for
            // the removed thread.
            Utils.SendThreadNotification(thread, CommentsNotificationCode.ThreadsLoaded);
        }

        void CommentPanel_CommentThreadCreated(Comment comment, CommentThread thread, CommentThreadGroup group)
        {
            // The thread must be stored first to get its GUID; if that fails, the first comment is
            // not stored either.
            var newThread = AddNewThread(thread);
            if (newThread == null) return;
            AddNewComment(comment, newThread, group);
        }

        void CommentPanel_CommentAdded(Comment comment, CommentThread thread, CommentThreadGroup group)
        {
            AddNewComment(comment, thread, group);
        }

        void CommentPanel_CommentChanged(Comment comment)
        {
            var comments_service = Utils.GetCommentService();
            if (comments_service == null) return;
            comments_service.UpdateComment(comment.GetGuid(), comment.Text, out errorMsg);
            Utils.SendPushNotification("CommentChanged", comment);
        }

        /// <summary>
        /// Creates the thread on the server for the focused project, stores the returned GUID on
        /// the thread, adds it to the panel and selects it. A missing focused project or comment
        /// service surfaces as a NullReferenceException, which makes the method return null.
        /// </summary>
        CommentThread AddNewThread(CommentThread thread)
        {
            try
            {
                var projectGuid = Utils.GetFocusedProject().DM_ManagedProjectGUID();
                string threadGuid = Utils.GetCommentService().CreateThread(projectGuid , thread.Data, out errorMsg);
                // The GUID is set before the thread reaches the panel and before AddNewComment
                // reads it through thread.GetGuid().
                thread.SetGuid( threadGuid );
                commentPanel.AddCommentThread(thread);
                Utils.SendThreadNotification(thread, CommentsNotificationCode.SelectThread);
                return thread;
            }
            catch (NullReferenceException)
            {
                return null;
            }
        }

        void AddNewComment(Comment comment, CommentThread thread, CommentThreadGroup group)
        {
            var comments_service = Utils.GetCommentService();
            if (comments_service == null) return;
            var newComment_guid = comments_service.CreateComment(thread.GetGuid(), comment.Text, out errorMsg);
            // A non-empty error message stops here, so the panel never shows a comment the service
            // reported an error for.
            if (!string.IsNullOrEmpty(errorMsg)) return;
            string currentUserName;
            try
            {
                currentUserName = Utils.CurrentUser();
            }
            catch (NullReferenceException)
            {
                // Falls back to a fixed author name when the current user cannot be read.
                currentUserName = "Unknown author";
            }
            comment.SetGuid(newComment_guid);
            comment.Author = currentUserName;
            // The panel receives the comment bundled with its thread and group.
            var commentEx = new CommentExtended { Comment = comment, Thread = thread, Group = group };
            commentPanel.AddComment(commentEx);
            Utils.SendPushNotification("CommentAdded", comment, thread, group);
        }

        private void ShowClosedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var checkBox = (CheckBox)sender;
            commentPanel.SetShowClosedStatus(checkBox.Checked);
        }

        private void ShowGroupsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var checkBox = (CheckBox)sender;
            // The value is inverted: a checked box turns group display off.
            commentPanel.SetShowGroupsStatus(!checkBox.Checked);
        }

        private void InitializeCommentPanelEvents()
        {
            commentPanel.CommentThreadCreated += CommentPanel_CommentThreadCreated;
            commentPanel.CommentThreadSelected += CommentPanel_CommentThreadSelected;
            commentPanel.CommentThreadDeselected += CommentPanel_CommentThreadDeselected;
            commentPanel.CommentThreadDeleted += CommentPanel_CommentThreadDeleted;
            commentPanel.CommentThreadStatusChanged += CommentPanel_CommentThreadStatusChanged;
            commentPanel.CommentAdded += CommentPanel_CommentAdded;
            commentPanel.CommentChanged += CommentPanel_CommentChanged;
            commentPanel.CommentDeleted += CommentPanel_CommentDeleted;
        }

        private void CommentPanel_Load(object sender, EventArgs e)
        {
            // The active document is set even when LoadComments skipped the reload because the
            // project was already loaded.
            LoadComments();
            var focusedDocument = Utils.GetFocusedDocument();
            if (focusedDocument == null)
            {
                return;
            }

            CommentPanel.SetActiveDocument(focusedDocument);
        }

        /// <summary>
        /// Returns early without touching the panel when there is no focused project, no project
        /// GUID, the project is already loaded, or the comments cannot be fetched.
        /// </summary>
        public void LoadComments()
        {
            var focusedProject = Utils.GetFocusedProject() ;
            if (focusedProject == null)
            {
                return;
            }

            var projectGuid = focusedProject.DM_ManagedProjectGUID();
            if(projectGuid == null)
            {
                return;
            }
            // Upper-casing makes the cache check ignore case, so "{ab12}" and "{AB12}" count as
            // the same project.
            var projectGuidString = projectGuid.ToString().ToUpper();
            if (loadedProjectGuid == projectGuidString)
            {
                return;
            }

            var projectComments = Utils.GetProjectComments(projectGuid);

            if (projectComments == null)
            {
                return;
            }

            // Clearing first keeps threads from a previous project or load from piling up.
            CommentPanel.Clear();
            CommentPanel.AddComments(projectComments);
            CommentPanel.SetShowClosedStatus(ShowClosed());
            // The cache is updated only after a successful load, so a failed fetch is retried on
            // the next call.
            loadedProjectGuid = projectGuidString;
            Utils.SendThreadNotification(null, CommentsNotificationCode.ThreadsLoaded);
            var focusedDocument = Utils.GetFocusedDocument();
            if(focusedDocument == null)
            {
                return;
            }

            CommentPanel.SetActiveDocument(focusedDocument);
           
        }

        public void UnloadComments()
        {
            CommentPanel.Clear();
            // With the cache reset, the next LoadComments reloads even the same project.
            loadedProjectGuid = string.Empty;
        }

        /// <summary>
        /// Each time the menu opens, the PCB and schematic items are refreshed from the stored
        /// service preferences, so they match changes made elsewhere.
        /// </summary>
        private void SettingsPanel_DisplaySettingsMenuOpening(object sender, EventArgs e)
        {
            var comments_service = Utils.GetCommentService();
            if (comments_service == null) return;
            IEDMS_CommentsServicePreferences preferences = comments_service.Preferences();
            settingsPanel.ShowOnPcbItemChecked = preferences.PCBShowCommentThreads();
            settingsPanel.ShowOnSchematicItemChecked = preferences.SchShowCommentThreads();
        }

        private void SettingsPanel_ShowOnSchematicItemClick(object sender, EventArgs e)
        {
            var comments_service = Utils.GetCommentService();
            if (comments_service == null) return;
            IEDMS_CommentsServicePreferences preferences = comments_service.Preferences();
            // The preference is saved first; the notification then lets listeners react to the new
            // value.
            preferences.SetSchShowCommentThreads(settingsPanel.ShowOnSchematicItemChecked);

            Utils.SendPreferencesChangedNotification();
        }

        private void SettingsPanel_ShowOnPcbItemClick(object sender, EventArgs e)
        {
            var comments_service = Utils.GetCommentService();
            if (comments_service == null) return;
            IEDMS_CommentsServicePreferences preferences = comments_service.Preferences();
            preferences.SetPCBShowCommentThreads(settingsPanel.ShowOnPcbItemChecked);

            Utils.SendPreferencesChangedNotification();
        }

        private void SettingsPanel_ShowForWholeProjectItemClick(object sender, EventArgs e)
        {
            // Unlike the groups checkbox handler, this passes the checked state through without
            // inverting it.
            commentPanel.SetShowGroupsStatus(settingsPanel.ShowForWholeProjectItemChecked);
        }

        private void SettingsPanel_ShowClosedItemClick(object sender, EventArgs e)
        {
            commentPanel.SetShowClosedStatus(settingsPanel.ShowClosedItemChecked);
        }
    }
}
