namespace Melnotro.Designer.Mechatronic.UI2.Views
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using Melnotro.Designer.Mechatronic.Contracts;
    using Melnotro.Designer.Mechatronic.Controls;
    using Melnotro.Designer.Mechatronic.Core;
    using Melnotro.Designer.Mechatronic.UI2.Controls;
    using Melnotro.Designer.Mechatronic.UI2.ViewModels;
    /// <summary>
    /// Panel for server repository interactions.
    /// </summary>
    public partial class MainPanel : UserControl
    {
        /// <summary>
        /// Main viewModel.
        /// </summary>
        private CollaborationPanelVM viewModel;

        /// <summary>
        /// Revision List viewModel.
        /// </summary>
        private RevisionHistoryVM revisionsViewModel;

        /// <summary>
        /// General control for collapsing buttons when panel size is changing;
        /// </summary>
        private FlowLayoutPanelButtonCollapseHelper commandButtonsCollapseHelper;

        /// <summary>
        /// Panel for viewing changes between last two revisions.
        /// </summary>
        private LastRevisionPanel lastRevisionExtendedPanel;

        // Notification panel
        NotificationPanel notificationPanel;

        private PostPanel postPanel;

        #region Contracts & Constructor & Load

        /// <summary>
        /// Initializes a new instance of the MainPanel class.
        /// </summary>
        public MainPanel()
        {
            this.InitializeComponent();

            // The helper takes CommandFlowLayoutPanel, so it can only be created after
            // InitializeComponent.
            this.commandButtonsCollapseHelper = new FlowLayoutPanelButtonCollapseHelper(this.CommandFlowLayoutPanel);

            // Clearing removes the empty LinkArea(0, 0) from InitializeComponent, so only the two
            // links added below are clickable.
            this.UnmanagedProjectMessageLinkLabel.Links.Clear();
            // These offsets index into the label text set in InitializeComponent: "Open" starts at
            // 63 and is 4 characters long, and "Create" starts at 71 and is 6 long. Any edit to
            // that text has to move these numbers with it.
            this.UnmanagedProjectMessageLinkLabel.Links.Add(63, 4, "Open");
            this.UnmanagedProjectMessageLinkLabel.Links.Add(71, 6, "Create");

            // The panels must exist before the reflect calls below, because the visibility
            // handlers read postPanel, notificationPanel and lastRevisionExtendedPanel directly.
            this.CreatePanels();

            this.viewModel = new CollaborationPanelVM();
            this.viewModel.PropertyChanged += this.ViewModel_PropertyChanged;

            this.revisionsViewModel = new RevisionHistoryVM();
            this.revisionsViewModel.PropertyChanged += this.RevisionsViewModel_PropertyChanged;

            // reflect the viewModel
            this.OnConnectedToProjectChanged();
            // Each handler runs once so the controls show the view model's starting state, since
            // PropertyChanged only reports later changes.
            this.OnDisconnectedProjectPluginChanged();
            this.OnDisconnectedProjectPlatformChanged();
            this.OnActionInProgressChanged();
            this.OnStatusMessageChanged();
            this.OnToolsMenuAvailableChanged();
            this.OnLogoutAvailableChanged();
            this.OnDesignChangesVisibleChanged();
            this.OnPostPanelVisibleChanged();
            this.OnNotificationPanelVisibleChanged();
            this.OnDesignChangesChanged();
            this.OnPostCommentChanged();
            this.OnNotificationChanged();
        }

        /// <summary>
        /// Creates the three overlay panels inside TopViewPanel. The null checks mean a repeated
        /// call neither adds a second panel nor subscribes its events twice.
        /// </summary>
        private void CreatePanels()
        {
            if (this.postPanel == null)
            {
                this.postPanel = new PostPanel(this.TopViewPanel);
                this.postPanel.PanelClosed += this.OnPostPanelClose;

                this.TopViewPanel.Controls.Add(this.postPanel);
                // A FlowLayoutPanel lays children out in collection order. Moving post and
                // notification to index 0 gives the order notification, post, last revision.
                this.TopViewPanel.Controls.SetChildIndex(this.postPanel, 0);
            }

            if (this.lastRevisionExtendedPanel == null)
            {
                this.lastRevisionExtendedPanel = new LastRevisionPanel(this.TopViewPanel);
                this.TopViewPanel.Controls.Add(this.lastRevisionExtendedPanel);

                this.lastRevisionExtendedPanel.OnGridSelectionChanged += this.OnLastRevisionPanelExtendedGridSelectionChanged;
                this.lastRevisionExtendedPanel.OnLastRevisionPanelClosed += this.OnLastRevisionPanelClosed;
                this.lastRevisionExtendedPanel.OnLastRevisionPanelChangesApplied += this.OnLastRevisionPanelChangesApplied;
            }

            // Notification panel
            if (this.notificationPanel == null)
            {
                this.notificationPanel = new NotificationPanel(this.TopViewPanel);
                this.notificationPanel.PanelClosed += this.OnNotificationPanelClose;

                this.TopViewPanel.Controls.Add(this.notificationPanel);
                this.TopViewPanel.Controls.SetChildIndex(this.notificationPanel, 0);
            }
        }

        /// <summary>
        /// TopViewPanel is shown when any overlay is visible. Its height comes from a single panel
        /// plus its vertical margins, chosen in the order post, notification, design changes, even
        /// when several are visible at once. When none is visible the height is left as it was.
        /// </summary>
        private void UpdateTopViewPanel()
        {
            this.TopViewPanel.Visible = this.viewModel.PostPanelVisible || this.viewModel.NotificationPanelVisible || this.viewModel.DesignChangesVisible;

            if (this.viewModel.PostPanelVisible)
            {
                this.TopViewPanel.Height = this.postPanel.Height + this.postPanel.Margin.Top + this.postPanel.Margin.Bottom;
            }
            else if (this.viewModel.NotificationPanelVisible)
            {
                this.TopViewPanel.Height = this.notificationPanel.Height + this.notificationPanel.Margin.Top + this.notificationPanel.Margin.Bottom;
            }
            else if (this.viewModel.DesignChangesVisible)
            {
                this.TopViewPanel.Height = this.lastRevisionExtendedPanel.Height + this.lastRevisionExtendedPanel.Margin.Top + this.lastRevisionExtendedPanel.Margin.Bottom;
            }
        }

        /// <summary>
        /// Locks up for changes in ViewModel.
        /// </summary>
        /// <param name="sender">Объект получивший уведомление об событии.</param>
        /// <param name="e">Аргументы события об изменении в ViewModel.</param>
        private void RevisionsViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are matched as string literals, so renaming a view model property
            // stops the matching update without any compile error.
            switch (e.PropertyName)
            {
                case "IsVisible":
                    this.RevisionListPanel.Visible = this.revisionsViewModel.IsVisible;
                    break;

                case "UserName":
                    // Copying happens on the UserName notification but compares and copies UserID.
                    // Equals is called on the viewer's value, which InitializeComponent sets to an
                    // empty string.
                    if (!this.RevisionListPanel.CurrentUserID.Equals(this.revisionsViewModel.UserID))
                    {
                        this.RevisionListPanel.CurrentUserID = this.revisionsViewModel.UserID;
                    }

                    break;

                // A change in TotalRevisionsCount alone does not resize the viewer. The count is
                // applied only by the IsLoading case below.
                case "TotalRevisionsCount":
                    break;

                case "IsLoading":
                    // The viewer is resized and repainted only once loading has ended and its
                    // Count differs from the total.
                    if (!this.revisionsViewModel.IsLoading && this.RevisionListPanel.Count != this.revisionsViewModel.TotalRevisionsCount)
                    {
                        this.RevisionListPanel.Count = this.revisionsViewModel.TotalRevisionsCount;
                        this.RevisionListPanel.Refresh();
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Locks up for changes in ViewModel.
        /// </summary>
        /// <param name="sender">Объект получивший уведомление об событии.</param>
        /// <param name="e">Аргументы события об изменении в ViewModel.</param>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are matched as string literals, so a renamed view model property is
            // silently ignored here.
            switch (e.PropertyName)
            {
                case "ConnectedToProject":
                    this.OnConnectedToProjectChanged();
                    break;
                case "DisconnectedProjectPlugin":
                    this.OnDisconnectedProjectPluginChanged();
                    break;
                case "DisconnectedProjectPlatform":
                    this.OnDisconnectedProjectPlatformChanged();
                    break;
                case "ActionInProgress":
                    this.OnActionInProgressChanged();
                    break;
                case "StatusMessage":
                    this.OnStatusMessageChanged();
                    break;
                case "ToolsMenuAvailable":
                    this.OnToolsMenuAvailableChanged();
                    break;
                case "LogoutAvailable":
                    this.OnLogoutAvailableChanged();
                    break;
                case "DesignChangesVisible":
                    this.OnDesignChangesVisibleChanged();
                    break;
                case "PostPanelVisible":
                    this.OnPostPanelVisibleChanged();
                    break;
                case "NotificationPanelVisible":
                    this.OnNotificationPanelVisibleChanged();
                    break;
                case "DesignChanges":
                    this.OnDesignChangesChanged();
                    break;
                case "PostComment":
                    this.OnPostCommentChanged();
                    break;
                case "Notification":
                    this.OnNotificationChanged();
                    break;
                default:
                    break;
            }
        }

        #endregion Contracts

        /// <summary>
        /// Handles the connected and disconnected state of the current project connection.
        /// </summary>
        private void OnConnectedToProjectChanged()
        {
            this.PushButton.Visible = this.viewModel.ConnectedToProject;
            this.PullButton.Visible = this.viewModel.ConnectedToProject;
            this.LabelStatus.Visible = this.viewModel.ConnectedToProject;
        }

        /// <summary>
        /// Handles the connected and disconnected state of the current project plugin.
        /// </summary>
        private void OnDisconnectedProjectPluginChanged()
        {
            this.CreateFromRepositoryButton.Visible = this.viewModel.DisconnectedProjectPlugin;
            this.CreateNewBoardAssemblyButton.Visible = this.viewModel.DisconnectedProjectPlugin;
            this.NonPcbAssemblyMessageLabel.Visible = this.viewModel.DisconnectedProjectPlugin;
        }

        private void OnDisconnectedProjectPlatformChanged()
        {
            this.UnmanagedProjectMessageLinkLabel.Visible = this.viewModel.DisconnectedProjectPlatform;
            // The unmanaged-project message and the command buttons are shown one at a time, never
            // together.
            this.CommandFlowLayoutPanel.Visible = !this.viewModel.DisconnectedProjectPlatform;
        }

        /// <summary>
        /// Handles the state of executing a command.
        /// </summary>
        private void OnActionInProgressChanged()
        {
        }

        /// <summary>
        /// Handles the message information on the panel.
        /// </summary>
        private void OnStatusMessageChanged()
        {
            this.LabelStatus.Text = this.viewModel.StatusMessage;
        }

        /// <summary>
        /// Handles the visible state of the Settings button.
        /// </summary>
        private void OnToolsMenuAvailableChanged()
        {
            this.SettingsDropDownButton.Visible = this.viewModel.ToolsMenuAvailable;
        }

        /// <summary>
        /// Handles the visible state of the Log out menu item.
        /// </summary>
        private void OnLogoutAvailableChanged()
        {
        }

        /// <summary>
        /// Show or hide the 'Design Changes' panel.
        /// </summary>
        private void OnDesignChangesVisibleChanged()
        {
            this.UpdateTopViewPanel();

            // show or hide last revision panel
            this.lastRevisionExtendedPanel.Visible = this.viewModel.DesignChangesVisible;
            // A hidden panel receives null changes. The host type comes from IsPlatform.
            this.lastRevisionExtendedPanel.ShowChanges(this.lastRevisionExtendedPanel.Visible ? this.viewModel.DesignChanges : null, this.viewModel.IsPlatform ? HostingApplicationType.Platform : HostingApplicationType.Mcad);
        }

        /// <summary>
        /// Show or hide Post Panel.
        /// </summary>
        private void OnPostPanelVisibleChanged()
        {
            this.UpdateTopViewPanel();

            // show or hide post panel
            this.postPanel.Visible = this.viewModel.PostPanelVisible;
        }

        /// <summary>
        /// Show or hide Notification Panel.
        /// </summary>
        private void OnNotificationPanelVisibleChanged()
        {
            this.UpdateTopViewPanel();

            // show or hide notification panel
            this.notificationPanel.Visible = this.viewModel.NotificationPanelVisible;
            // The revision is passed only when the panel is shown. A null Notification passes
            // null.
            if (this.notificationPanel.Visible)
            {
                this.notificationPanel.SetRevision(this.viewModel.Notification?.RevisionData);
            }
        }

        /// <summary>
        /// Current last revision changes updated.
        /// </summary>
        private void OnDesignChangesChanged()
        {
        }

        /// <summary>
        /// Post comment text updated.
        /// </summary>
        private void OnPostCommentChanged()
        {
        }

        /// <summary>
        /// Current notification updated.
        /// </summary>
        private void OnNotificationChanged()
        {
        }

        /// <summary>
        /// Approve or discard changes button . in <see cref="notificationPanel"/>  clicked.
        /// </summary>
        /// <param name="sender"><see cref="notificationPanel"/> sends event.</param>
        /// <param name="e">Arguments with click result.</param>
        private void OnNotificationPanelClose(object sender, NotificationPanelClosedEvent e)
        {
            // Any result other than Approve, not only an explicit discard, runs
            // DiscardChangesCommand.
            if (e.Result == NotificationPanelClosedEvent.CloseEventArgs.Approve)
            {
                // Every command call uses ?., so a null command makes the click do nothing.
                this.viewModel.ViewNewChangesCommand?.Execute(null);
            }
            else
            {
                this.viewModel.DiscardChangesCommand?.Execute(null);
            }
        }

        /// <summary>
        /// Accept button on <see cref="lastRevisionExtendedPanel"/> clicked.
        /// </summary>
        /// <param name="sender"><see cref="lastRevisionExtendedPanel"/> sends event.</param>
        /// <param name="e">Arguments with click result.</param>
        private void OnLastRevisionPanelChangesApplied(object sender, ChangesSetEventArgs e)
        {
            this.viewModel.AcceptChangesCommand?.Execute(null);
        }

        /// <summary>
        /// Approve or cancel post button on <see cref="postPanel"/> clicked.
        /// </summary>
        /// <param name="sender"><see cref="postPanel"/> sends event.</param>
        /// <param name="e">Arguments with click result.</param>
        private void OnPostPanelClose(object sender, PanelClosedEvent e)
        {
            if (e.Result == PanelClosedEvent.CloseEventArgs.Approve)
            {
                // The sender is cast to PostPanel, so this handler must only be attached to a
                // PostPanel's PanelClosed.
                string commentText = ((PostPanel)sender).CommentText;

                // The command is executed with a null parameter, so the comment reaches it only
                // through PostComment, which must be set first.
                this.viewModel.PostComment = commentText;
                this.viewModel.PostDesignCommand?.Execute(null);
            }
            else
            {
                this.viewModel.CancelPostDesignCommand?.Execute(null);
            }
        }

        /// <summary>
        /// On Close button on <see cref="lastRevisionExtendedPanel"/> clicked.
        /// </summary>
        /// <param name="sender"><see cref="lastRevisionExtendedPanel"/> sends event.</param>
        /// <param name="e">Empty Arguments.</param>
        private void OnLastRevisionPanelClosed(object sender, EventArgs e)
        {
            // Closing passes null to ShowChangeIndication, while a grid selection passes the
            // selected items, and then discards the changes.
            this.viewModel.ShowChangeIndication?.Execute(null);
            this.viewModel.DiscardChangesCommand?.Execute(null);
        }

        /// <summary>
        /// On selected one change item in data grid on <see cref="lastRevisionExtendedPanel"/>.
        /// </summary>
        /// <param name="sender"><see cref="lastRevisionExtendedPanel"/> sends event.</param>
        /// <param name="e">Arguments with selected item.</param>
        private void OnLastRevisionPanelExtendedGridSelectionChanged(object sender, GridSelectionEventArgs e)
        {
            this.viewModel.ShowChangeIndication?.Execute(e.ChangeItems);
        }

        /// <summary>
        /// The CreateFromRepositoryButton.Click event handler.
        /// Create project and board from server.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void CreateFromRepositoryButton_Click(object sender, EventArgs e)
        {
            this.viewModel.CreateFromRepositoryCommand?.Execute(null);
        }

        /// <summary>
        /// The PushButton.Click event handler.
        /// Runs the push command.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void PostButton_Click(object sender, EventArgs e)
        {
            // Wired to PushButton.Click despite its name, and runs PushCommand.
            this.viewModel.PushCommand?.Execute(null);
        }

        /// <summary>
        /// The PullButton.Click event handler.
        /// Runs the pull command.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void PullButton_Click(object sender, EventArgs e)
        {
            this.viewModel.PullCommand?.Execute(null);
        }

        /// <summary>
        /// Create new (empty) board.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void CreateNewBoardAssemblyButton_Click(object sender, EventArgs e)
        {
            this.viewModel.CreateNewBoardCommand?.Execute(null);
        }

        /// <summary>
        /// Requests revision message for list one by one.
        /// </summary>
        /// <param name="sender">viewer that requests updates.</param>
        /// <param name="e">
        /// arguments with row index {0 to count - 1} of revision
        /// and revisionData that need specify.
        /// </param>
        private void RevisionListPanel_RevisionGetData(object sender, RevisionRowEventArgs e)
        {
            // Supplies the row requested by the virtual revision viewer.
            if (this.revisionsViewModel != null && this.revisionsViewModel.RevisionListItems != null)
            {
                // Load all until load last revision with exist revision data.
                while (e.RowIndex >= this.revisionsViewModel.RevisionListItems.Count && this.revisionsViewModel.IsExistMoreRevisions)
                {
                    this.revisionsViewModel.LoadMoreMessages();
                }

                // Request data for revision with row index if rows are enough.
                if (e.RowIndex < this.revisionsViewModel.RevisionListItems.Count)
                {
                    e.Revision = this.revisionsViewModel.RevisionListItems[e.RowIndex].RevisionData;
                }
            }
        }

        /// <summary>
        /// On unmanaged document warning link clicked.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void UnmanagedProjectMessageLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkData holds the "Open" or "Create" strings added in the constructor. Any other
            // link does nothing.
            var tag = (string)e.Link.LinkData;

            if (tag == "Create")
            {
                this.viewModel.NewProjectPlatformCommand?.Execute(null);
            }
            else if (tag == "Open")
            {
                this.viewModel.OpenProjectPlatformCommand?.Execute(null);
            }
        }

        /// <summary>
        /// Menu item "Log Out" clicked.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void LogOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.viewModel.LogoutCommand?.Execute(null);
        }

        private void SettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.viewModel.ShowSettingsCommand?.Execute(null);
        }

        private void NonPcbAssemblyMessageLabel_Click(object sender, EventArgs e)
        {

        }
    }
}
