/*
 * Hosts a WinForms side panel that shows the current project's server revision history and drives
 * push and pull of design changes, while watching the repository for new revisions from the domain
 * opposite to the configured one. Once the [Import] fields are filled, Initialize resolves the
 * host-specific services, builds the three overlay panels and enters the default state. From then
 * on, every assignment to CurrentState rebuilds the visible controls through UpdateControls and
 * one SetState_ method. Most service events, button clicks and panel-closed events end in such a
 * state change. Revisions sit in a sparse cache that the viewer fills lazily, page by page, as it
 * draws rows, and the guard flags inPullAction and skipRevisionGetData shape that flow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.UI2.Controls;
using Melnotro.Designer.Mechatronic.Controls.Enums;
using Melnotro.Designer.Mechatronic.Controls.Props;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Properties;
using Action = System.Action;

namespace Melnotro.Designer.Mechatronic
{
    /// <summary>
    /// Initialize must run before use: the constructor only builds controls, and most handlers read
    /// configuration, projectService and userActionsData, which Initialize sets.
    /// </summary>
    public class ModernCollaborationUi : UserControl 
    {
        /// <summary>
        /// Decides which controls UpdateControls turns back on. PartSelected has no branch in that
        /// switch, so in that state the command row and every service panel stay hidden and only
        /// the status text changes.
        /// </summary>
        private enum UiState
        {
            NotConnected,
            Idle,
            LastRevisionExpanded,
            Post,
            PartSelected
        }

        #region Private Fields
        /// <summary>
        /// Starts as the NotLoggedIn text rather than null, and log-out puts that text back;
        /// assigning through the UserID property also forwards it to the revision viewer.
        /// </summary>
        private string userID = NotLoggedIn;

        private FlowLayoutPanelButtonCollapseHelper commandButtonsCollapseHelper;

        /// <summary>
        /// Normally read and written through CurrentState. The two create handlers write this field
        /// directly and then call UpdateControls themselves.
        /// </summary>
        private UiState currentState;
        private const string NotLoggedIn = "Not logged in";
        private const string NoChangesFound = "There are no new changes.";
        /// <summary>
        /// Number of revisions fetched per request in GetRevisionsFromService. Pages start at
        /// multiples of this value, so index 13 belongs to the page 10 to 19.
        /// </summary>
        private const int PageSize = 10;

        private CollaborationUiConfiguration configuration;
        [Import]
        private IUserActionsService userActionsService;
        [Import]
        private IChangeIndicationService changeIndicationService;
        [Import]
        private IApplicationSpecificServiceFactory applicationSpecificServiceFactory;
        /// <summary>
        /// Sparse cache behind the viewer rows. UpdateRevisions appends null slots,
        /// GetRevisionsFromService fills them on demand, and a null slot means the revision has not
        /// been fetched yet.
        /// </summary>
        private List<DesignRevisionData> revisionList = new List<DesignRevisionData>();
        /// <summary>
        /// Timestamp of the newest opposite-domain revision seen by SetState_Idle. It stays
        /// MinValue until then, so in OnNewNotificationExReceived any server revision first
        /// compares as newer.
        /// </summary>
        private DateTime lastRevisionTimeStamp = DateTime.MinValue;
        /// <summary>
        /// Passed to userActionsService for checkout, create, change detection, apply and the
        /// test-file actions. ReturnToDefaultState clears its design fields unless document
        /// notifications are suspended.
        /// </summary>
        private UserActionsData userActionsData;

        /// <summary>
        /// The expanded, notification and post panels are each created once in CreatePanels and
        /// then reused.
        /// </summary>
        private LastRevisionPanel lastRevisionExtendedPanel;
        [Import]
        private IRepositoryService repositoryService;
        [Import]
        private IUiService uiService;
        private NotificationPanel notificationPanel;
        private PostPanel postPanel;
        [Import]
        private IDocumentService documentService;
        [Import]
        private INotificationService notificationService;
        [Import]
        private IBoardDesignService boardDesignService;
        [Import]
        private ILicensingService licensingService;
        /// <summary>
        /// Not imported: Initialize resolves it from the factory for the configured host, and the
        /// Disposed handler unsubscribes from it.
        /// </summary>
        private IProjectService projectService;
        /// <summary>
        /// True only while PullButton_Click runs. SetState_Idle, reached through
        /// ReturnToDefaultState during a pull, then does not show the notification panel.
        /// </summary>
        private bool inPullAction;
        /// <summary>
        /// While true, RevisionListPanel_RevisionGetData returns without supplying a revision, so
        /// drawing the list does not trigger GetRevisionsFromService during change detection.
        /// </summary>
        private bool skipRevisionGetData;

        #endregion


        /// <summary>
        /// Builds only the controls. Services and configuration are still unset here, so nothing
        /// below touches them.
        /// </summary>
        public ModernCollaborationUi()
        {
            InitializeComponent();

            //Clients are not allowed to access Open/Save Test Files.
            OpenTestFilesButton.Visible = false;
            SaveTestFilesButton.Visible = false;

            // DpiY over the 96 baseline gives the scale. 144 DPI yields 1.5, which keeps the 16x16
            // designer icons because the test is strict, while 192 DPI yields 2.0 and switches to
            // the 32x32 set.
            double screenScaleFactor = CreateGraphics().DpiY / 96d;

            //Switch to larger icons when scaling > 150% 
            if (1.5 < screenScaleFactor)
            {
                SettingsDropDownButton.Image = Resources.settings_32x32;
                PushButton.Image = Resources.Push_32x32;
                PullButton.Image = Resources.Pull_32x32;
                CreateFromRepositoryButton.Image = Resources.Pull_Board_from_Vault_32x32;
                CreateNewBoardAssemblyButton.Image = Resources.New_Board_Assembly_32x32;
            }

            //Make the button slightly smaller than the line height.
            SettingsDropDownButton.Height = CreateFromRepositoryButton.Height - 4;
            // Marks the Open and Create words of the unmanaged-project message as clickable links.
            InitializeUnmanagedProjectMessageLinkLabel();
            // Created last, after every button image and the settings button height are final.
            commandButtonsCollapseHelper = new FlowLayoutPanelButtonCollapseHelper(CommandFlowLayoutPanel);
        }

        /// <summary>
        /// Every set, even to the current value, reruns UpdateControls. Handlers therefore reassign
        /// Idle to rebuild the idle view and repeat its notification check.
        /// </summary>
        private UiState CurrentState
        {
            get { return currentState; }
            set 
            { 
                currentState = value;
                UpdateControls();
            }
        }

        /// <summary>
        /// The setter also pushes the ID to RevisionListPanel.CurrentUserID, so assign through this
        /// property rather than the field whenever the viewer should follow.
        /// </summary>
        private string UserID
        {
            set 
            {
                userID = value;
                RevisionListPanel.CurrentUserID = userID;
            }
            get => userID;
        }

        #region Public Methods
        /// <summary>
        /// Must run once, after the imports are filled, and the order matters. userActionsData must
        /// exist before ReturnToDefaultState writes to it. projectService must be resolved before
        /// anything reads CurrentProject. CreatePanels must run before the first state change,
        /// because SetState_Idle uses the expanded and notification panels.
        /// </summary>
        public void Initialize(CollaborationUiConfiguration configuration)
        {
            userActionsData = new UserActionsData();

            userActionsService.Initialize(configuration);

            this.configuration = configuration;
            projectService = applicationSpecificServiceFactory.GetService<IProjectService>(configuration.HostApplication);
            projectService.ProjectChanged += ProjectService_ProjectChanged;

            var connectionService = applicationSpecificServiceFactory.GetService<IServerConnectionService>(this.configuration.HostApplication);
            connectionService.OnLoggedInHandler += ConnectionServiceLoggedIn;

            CreatePanels();
            ReturnToDefaultState();

            // Both notification events go to the same handler, which marshals itself onto the UI
            // thread.
            notificationService.OnNewNotificationHandler += OnNewNotificationExReceived;
            notificationService.NewNotificationEx += OnNewNotificationExReceived;

            // Unsubscribing on Disposed stops the long-lived services from raising events into a
            // disposed control.
            Disposed += ModernCollaborationUiDisposed;
        }

        /// <summary>
        /// The connection service is fetched again from the factory with the stored host rather
        /// than kept in a field.
        /// </summary>
        private void ModernCollaborationUiDisposed(object sender, EventArgs e)
        {
            projectService.ProjectChanged -= ProjectService_ProjectChanged;

            var connectionService = applicationSpecificServiceFactory.GetService<IServerConnectionService>(configuration.HostApplication);
            connectionService.OnLoggedInHandler -= ConnectionServiceLoggedIn;

            notificationService.OnNewNotificationHandler -= OnNewNotificationExReceived;
            notificationService.NewNotificationEx -= OnNewNotificationExReceived;
        }

        /// <summary>
        /// Ignored while OnNotificationPanelClose has document notifications suspended, so project
        /// changes reported during that window do not reset the panel.
        /// </summary>
        private void ProjectService_ProjectChanged()
        {
            if (!documentService.DocumentNotificationsSuspended)
            {
                ReturnToDefaultState();
            }
        }

        /// <summary>
        /// Baseline for every state: push and pull are visible but disabled, and the two create
        /// buttons are hidden. Each SetState_ method then enables or swaps only what it needs.
        /// </summary>
        private void ResetCommandButtons()
        {
            PushButton.Enabled = false;
            PullButton.Enabled = false;
            PushButton.Visible = true;
            PullButton.Visible = true;

            CreateFromRepositoryButton.Visible = false;
            CreateNewBoardAssemblyButton.Visible = false;
        }

        /// <summary>
        /// The null checks cover the three overlay panels, which exist only after CreatePanels. The
        /// post panel is hidden through its own HidePanel rather than through Visible.
        /// </summary>
        private void HideServicePanels()
        {

            TopViewPanel.Visible = false;
            RevisionListPanel.Visible = false;
            CommandFlowLayoutPanel.Visible = false;

            if (postPanel != null)
            {
                postPanel.HidePanel();
            }

            if (lastRevisionExtendedPanel != null)
            {
                lastRevisionExtendedPanel.Visible = false;
            }
            if (notificationPanel != null)
            {
                notificationPanel.Visible = false;
            }
        }

        #endregion


        #region State Transitions
        /// <summary>
        /// Rebuilds the whole panel from CurrentState. It cancels previews, resets the buttons,
        /// hides every panel and sets the fixed menu items, then the state's SetState_ method turns
        /// controls back on. Painting is suspended meanwhile so the hide-then-show does not
        /// flicker, and the finally resumes it and forces a repaint even if a step throws.
        /// </summary>
        private void UpdateControls()
        {
            // Handlers can fire after disposal, and reading Handle on a disposed control throws
            // ObjectDisposedException.
            if (IsDisposed)
            {
                return;
            }

            SuspendWindowPainting(Handle);

            try
            {
                // Close previews
                changeIndicationService.CancelAllChangePreviews();

                //Prepare the viewables for the updates
                ResetCommandButtons();
                HideServicePanels();

                #region Set fixed states
                // Log-out and settings are offered only in the Melnotro host, and the New submenu
                // is never available. Outside that host the loop below therefore finds no item,
                // and the settings button is hidden.
                LogOutToolStripMenuItem.Available = (configuration.HostApplication == HostingApplicationType.Melnotro);
                SettingsToolStripMenuItem.Available = (configuration.HostApplication == HostingApplicationType.Melnotro);
                NewToolStripMenuItem.Available = false;

                UpdateLogoutButtonState();

                // Only show the settings dropdown button if the settings contain at least one menu item.
                bool settingsFound = false;
                // Each item is cast to ToolStripMenuItem; the designer adds exactly three items,
                // all of that type.
                foreach (var settingsItem in SettingsContextMenu.Items)
                {
                    if (((ToolStripMenuItem)settingsItem).Available)
                    {
                        settingsFound = true;
                        break;
                    }
                }
                SettingsDropDownButton.Visible = settingsFound;
                #endregion
                
                // The status text is computed before the switch, from the state already stored.
                UpdateStatusText();

                // Set up the panels depending on the state
                switch (CurrentState)
                {
                    case UiState.NotConnected:
                        SetState_NotConnected();
                        break;
                    case UiState.Idle:
                        SetState_Idle();
                        break;
                    case UiState.LastRevisionExpanded:
                        SetState_LastRevisionExpanded();
                        break;
                    case UiState.Post:
                        SetState_Push();
                        break;
                }
            }
            finally
            {
                ResumeWindowPainting(Handle);
                Refresh();
            }
        }

        /// <summary>
        /// Pushes with a null first argument and the user's comment, and returns the service's
        /// notifications. Exceptions still reach the caller, but the finally always runs
        /// ReturnToDefaultState first, which reloads revisions and state whether or not the push
        /// succeeded.
        /// </summary>
        private IEnumerable<NotificationMessage> PushDesign(string commentText)
        {
                   
            try
            {
                var result =
                    userActionsService.PushLocalDesignToServer(null, commentText);
                return result;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                ReturnToDefaultState();
            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Empties both the viewer and the cache; UpdateRevisions later refills the cache with null
        /// slots.
        /// </summary>
        private void ClearRevisions()
        {
            RevisionListPanel.Count = 0;
            revisionList.Clear();
        }

        

        /// <summary>
        /// Each panel is created only once, hosted in TopViewPanel and left hidden until a state
        /// shows it. Adding post, then the expanded panel, then moving the notification panel to
        /// index 0 gives the flow order notification, post, expanded revision.
        /// </summary>
        private void CreatePanels()
        {
            // Add the post panel to the ui but only make it visible when the post state is initiated. 
            if (postPanel == null)
            {
                postPanel = new PostPanel(TopViewPanel);
                postPanel.PanelClosed += OnPostPanelClose;
                TopViewPanel.Controls.Add(postPanel);
                TopViewPanel.Controls.SetChildIndex(postPanel, 0);
            }

            // Add the expanded last revision panel, but make it visible when the expanded revision state is initiated. 
            if (lastRevisionExtendedPanel == null)
            {
                lastRevisionExtendedPanel = new LastRevisionPanel(TopViewPanel);
                TopViewPanel.Controls.Add(lastRevisionExtendedPanel);
                lastRevisionExtendedPanel.OnGridSelectionChanged += OnLastRevisionPanelExtendedGridSelectionChanged;
                lastRevisionExtendedPanel.OnLastRevisionPanelClosed += OnLastRevisionPanelClosed;
                lastRevisionExtendedPanel.OnLastRevisionPanelChangesApplied += OnLastRevisionPanelChangesApplied;
            }

            // Add the notification panel to the ui but only make it visible when the notification state is initiated. 
            if (notificationPanel == null)
            {
                notificationPanel = new NotificationPanel(TopViewPanel);
                notificationPanel.PanelClosed += OnNotificationPanelClose;
                TopViewPanel.Controls.Add(notificationPanel);
                TopViewPanel.Controls.SetChildIndex(notificationPanel, 0);
            }
        }

        // This is the central point for handling notifications and changing state to
        // the notification state if necessary.  This is the only way to change to the
        // notification state.
        private void OnNewNotificationExReceived(object sender, NewNotificationEventArgs e)
        {
            // The Invoke thread forcing is required because notificationService.OnNewNotificationHandler
            // and notificationService.NewNotificationEx are in the pubsub thread.  All of this code
            // happens in the UI thread.
            Invoke(new Action(() =>
            {
                // Skipped while OnNotificationPanelClose is processing with notifications
                // suspended.
                if (documentService.DocumentNotificationsSuspended)
                {
                    return;
                }

                // For now, we cannot switch to notification state if we are in editing state (PartSelected)
                if (CurrentState != UiState.Idle)
                {
                    // The notification is dropped, not queued. A later Idle rebuild still compares
                    // the newest revision against the acknowledgement.
                    return;
                }

                // Each check below returns quietly: when there is no project, no connection, or no
                // newer opposite-domain revision.
                var projectServiceForHost = applicationSpecificServiceFactory.GetService<IProjectService>(configuration.HostApplication);
                if (null == projectServiceForHost.CurrentProject)
                {
                    return;
                }

                var connection = applicationSpecificServiceFactory.GetService<IServerConnectionService>(configuration.HostApplication).CheckConnectionStatus(false);
                if (null == connection)
                {
                    return;
                }

                // Only the first revision returned for the opposite domain is compared. With
                // lastRevisionTimeStamp at 10:00, a server revision stamped 10:00 is ignored,
                // while one stamped 10:05 goes on.
                var serverRevision = repositoryService.GetRevisions(connection, projectServiceForHost.CurrentProject, OppositeDomain, true).FirstOrDefault();
                if (null == serverRevision || serverRevision.Timestamp <= lastRevisionTimeStamp)
                {
                    return;
                }

                var environment = new ServerEnvironment()
                {
                    Connection = connection,
                    Project = projectServiceForHost.CurrentProject
                };
                // Records the newer timestamp for the user actions, then appends slots for the new
                // revisions without clearing the cache, so rows already fetched stay cached.
                userActionsData.LatestDesignFromRepoTimeStamp = serverRevision.Timestamp;
                UserID = environment.Connection.UserID;
                UpdateRevisions(environment);
                UpdateStatusText();
                // Reassigning Idle reruns UpdateControls, and SetState_Idle then decides whether
                // to show the notification panel.
                CurrentState = UiState.Idle;
            }));
        }

        /// <summary>
        /// Raised by the connection service on login; updates the viewer's user and the log-out
        /// item's enabled state.
        /// </summary>
        private void ConnectionServiceLoggedIn(object sender, ServerConnectionDataEventArgs e)
        {
            UserID = e.Data.UserID;
            UpdateLogoutButtonState();
        }

        /// <summary>
        /// Control means the user confirmed the post. Any other result just returns to Idle without
        /// pushing.
        /// </summary>
        private void OnPostPanelClose(object sender, PanelClosedEvent e)
        {
            if (e.Result == PanelClosedResult.Control)
            {
                var postPanel = (PostPanel)sender;
                string commentText = postPanel.CommentText;
                // If PushDesign throws, the state assignment below is skipped, but PushDesign's
                // finally has already reset the state.
                var notifications = PushDesign(commentText);
                if (notifications != null && notifications.Any())
                {
                    foreach (var notificationEx in notifications)
                    {
                        notificationService.SendNotification(notificationEx);
                    }
                }
                else if (projectService.CurrentProject != null)
                {
                    notificationService.SendNotification(projectService.CurrentProject.ID, commentText); // use the 2 parameters method, because there are no design changes in the commit
                }
            }

            CurrentState =  UiState.Idle;
        }

        /// <summary>
        /// Stores the timestamp as the project's acknowledgement. SetState_Idle shows the
        /// notification panel only for a revision newer than this value.
        /// </summary>
        private void AcknowledgeNotification(DateTime lastRevisionTime)
        {
            projectService.UpdateLastAcknowledgement(lastRevisionTime);
        }

        /// <summary>
        /// On Control, checks the license and detects incoming changes. If there are changes, it
        /// opens the expanded panel; if there are none, it acknowledges and returns to Idle. Any
        /// other result acknowledges directly. The warning is shown only after the barrier, once
        /// painting has resumed.
        /// </summary>
        private void OnNotificationPanelClose(object sender, NotificationPanelClosedEvent e)
        {
            bool showNoChangesMessage = false;

            uiService.ExceptionBarrier(() =>
            {
                // Set first and cleared in finally, so state changes made inside neither react to
                // project changes nor drop userActionsData's cached designs.
                documentService.DocumentNotificationsSuspended = true;
                SuspendWindowPainting(Handle);
                try
                {
                    if (e.Result == NotificationPanelClosedResult.Control)
                    {
                        if (!licensingService.CheckLicense())
                        {
                            return;
                        }

                        var changes = DetectIncomingDesignChanges();

                        // The user action failed to produce incoming changes
                        if (null == changes)
                        {
                            return;
                        }

                        if (changes.Any())
                        {
                            // Switching state first makes the expanded panel visible and sizes
                            // TopViewPanel from its height before the changes are handed to it.
                            CurrentState = UiState.LastRevisionExpanded;
                            if (lastRevisionExtendedPanel != null)
                            {
                                lastRevisionExtendedPanel.ShowChanges(changes, configuration.HostApplication);
                            }
                        }
                        else
                        {
                            showNoChangesMessage = true;

                            // Without an environment, nothing is acknowledged and the state stays
                            // as it was. The warning still shows, because the flag is already set.
                            if (null == GetServerEnvironment(false, false, false))
                            {
                                return;
                            }
                            // Acknowledging the newest revision seen keeps the notification panel
                            // from reappearing on the next Idle rebuild.
                            AcknowledgeNotification(lastRevisionTimeStamp);
                            CurrentState = UiState.Idle;
                        }
                    }
                    else
                    {
                        AcknowledgeNotification(lastRevisionTimeStamp);
                        CurrentState = UiState.Idle;
                    }
                }
                finally
                {
                    documentService.DocumentNotificationsSuspended = false;
                    ResumeWindowPainting(Handle);
                    Refresh();
                }
            });
            if (showNoChangesMessage)
            {
                uiService.ShowWarning(NoChangesFound, string.Empty);
            }
        }
        
        private void OnLastRevisionPanelClosed(object sender, EventArgs e)
        {
            changeIndicationService.CancelAllChangePreviews();
            CurrentState = UiState.Idle;
        }

        /// <summary>
        /// Only a non-empty list is applied, but the acknowledgement and return to Idle happen
        /// either way, so closing with nothing accepted still clears the notification.
        /// </summary>
        private void OnLastRevisionPanelChangesApplied(object sender, ChangesSetEventArgs e)
        {
            if (e.Changes.Any())
            {
                ApplyChanges(e.Changes);
            }
            AcknowledgeNotification(lastRevisionTimeStamp);
            CurrentState = UiState.Idle;
        }

        /// <summary>
        /// Handles the selection changed event of the expanded version of the last incoming revision. Should the selection change, 
        /// the selected items should get presented to the user as part of the board. This may include highlight, bringing 
        /// into focus, or making the right layers visible. 
        /// </summary>
        private void OnLastRevisionPanelExtendedGridSelectionChanged(object sender, GridSelectionEventArgs e)
        {
            // Without a project nothing is previewed. Otherwise every selection change first
            // cancels the previews left by the previous one.
            if (null == projectService.CurrentProject)
            {
                return;
            }
            uiService.ExceptionBarrier(
            () =>
            {
                // Close previews that may be left open
                changeIndicationService.CancelAllChangePreviews();

                // Show new previews
                var boardData = userActionsData.CurrentDesign;
                var boardDataFromRepo = userActionsData.LatestDesignFromRepo;

                // Show previews of the changes to components.
                var componentChanges = e.ChangeItems.Where(x => x.ObjectType == DataChangeObjectType.Component)
                    .GroupBy(x => x.ObjectDesignator)
                    .ToDictionary(x => x.Key, x => x.First());


                // GroupBy before ToDictionary keeps only the first change per designator, so two
                // changes to one component do not throw a duplicate-key error. Pads whose
                // component also changed are filtered out: selecting a change to component U1 and
                // a change to one of its pads previews only U1.
                var changeItemsViewModels =
                    e.ChangeItems.Where(x =>
            {
                if (x.ObjectType == DataChangeObjectType.Pad
                && x.AssociatedComponentDesignator != null
                && componentChanges.ContainsKey(x.AssociatedComponentDesignator))
                {
                    // If this is a pad change AND there is an associated component change, this is
                    // something we don't want to show because it creates kind of a jumbled mess which
                    // isn't helpful to the user.

                    // Deleting this kind of change is complicated, and additionally, showing
                    // some pad changes but not others would be misleading, because the user
                    // might think they don't understand what the effect of the component change
                    // would be.
                    return false;
                }

                // All other cases, do NOT remove from list.
                return true;
            }).ToArray();

                // Nothing is previewed when the filter leaves no items.
                if (changeItemsViewModels.Length > 0)
                {
                    changeIndicationService.ShowChangesPreview(userActionsData.CurrentIndicationBoardContext, changeItemsViewModels);
                }
            });
        }

        #endregion

        #region Actions
        /// <summary>
        /// Only the Melnotro host shows the log-out item, so other hosts skip the service lookup.
        /// </summary>
        private void UpdateLogoutButtonState()
        {
            if (configuration.HostApplication != HostingApplicationType.Melnotro)
                return;

            var connectionService = applicationSpecificServiceFactory.GetService<IServerConnectionService>(configuration.HostApplication); 
            LogOutToolStripMenuItem.Enabled = connectionService.IsLoggedIn();
        }

        /// <summary>
        /// Returns the domain that is reverse to the one specified in the current configuration. If the configuration is MCAD, then ECAD is returned
        /// and viceversa.
        /// </summary>
        private RepositoryDomain OppositeDomain
        {
            get
            {
                return configuration.RepositoryDomain == RepositoryDomain.MCAD ? RepositoryDomain.ECAD : RepositoryDomain.MCAD;
            }
        }

        /// <summary>
        /// Any value other than MCAD maps to ECAD.
        /// </summary>
        private string GetDomainDisplayName(RepositoryDomain domain)
        {
            return domain == RepositoryDomain.MCAD ? "MCAD" : "ECAD";
        }

        /// <summary>
        /// NotConnected shows no status text, PartSelected shows a hint, and every other state
        /// shows the current project name or a not-set message.
        /// </summary>
        private void UpdateStatusText()
        {
            if (IsDisposed)
            {
                return;
            }

            string statusText = "";
            switch (CurrentState)
            {
                case UiState.NotConnected:
                    statusText = "";
                    break;
                case UiState.PartSelected:
                    statusText = "Please select the assembly, this part belongs to, in order to activate the collaboration panel.";
                    break;
                    
                default:
                    statusText = projectService.CurrentProject != null
                        ? $"Project: {projectService.CurrentProject.Name}"
                        : "Current project is not set";
                    break;
            }

            LabelStatus.Text = statusText;

            // The Mock host shows the link label in place of the list, and every other host shows
            // the plain label. Only the label for the current host is toggled; the other keeps its
            // designer default of hidden.
            if (configuration.HostApplication == HostingApplicationType.Mock)
            {
                UnmanagedProjectMessageLinkLabel.Visible = (CurrentState == UiState.NotConnected);
            }
            else
            {
                NonPcbAssemblyMessageLabel.Visible = (CurrentState == UiState.NotConnected);
            }
            // The status label and the message label are opposites: the status shows in every
            // state but NotConnected, and the message only in NotConnected.
            LabelStatus.Visible = (CurrentState != UiState.NotConnected);
        }

        /// <summary>
        /// Resets to a fresh view of the current project. It cancels previews, empties the revision
        /// cache and drops the cached designs unless notifications are suspended. It then reloads
        /// revisions and enters Idle, or enters NotConnected when there is no project. If the
        /// server environment is missing, the state is left unchanged but the status text is still
        /// refreshed.
        /// </summary>
        private void ReturnToDefaultState()
        {
            if (IsDisposed)
            {
                return;
            }

            changeIndicationService.CancelAllChangePreviews();
            ClearRevisions();

            if (!documentService.DocumentNotificationsSuspended)
            {
                userActionsData.CurrentIndicationBoardContext = null;
                userActionsData.CurrentDesign = null;
                userActionsData.LatestDesignFromRepo = null;
            }

            if (null != projectService.CurrentProject)
            {
                uiService.ExceptionBarrier(() =>
                {
                    ServerEnvironment environment = GetServerEnvironment(false, false, false);

                    if (null == environment)
                    {
                        return;
                    }

                    // Same sequence as the notification handler: set the user, add the revision
                    // slots, then enter Idle, which runs the notification check.
                    UserID = environment.Connection.UserID;
                    UpdateRevisions(environment);
                    CurrentState = UiState.Idle;
                });
            }
            else
            {
                CurrentState = UiState.NotConnected;
            }

            UpdateStatusText();
        }

        private void CreateFromRepositoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnCreateFromRepositoryButtonClick();
        }

        private void CreateNewBoardAssemblyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnCreateNewBoardAssemblyButtonClick();
        }

        /// <summary>
        /// Checks the license, then asks the service to check out the server project into
        /// userActionsData. On success, it reads the user and revisions from the environment the
        /// service stored there. It acknowledges the pulled revision's timestamp so that revision
        /// does not raise a notification.
        /// </summary>
        private void OnCreateFromRepositoryButtonClick()
        {
            if (!licensingService.CheckLicense())
            {
                return;
            }

            uiService.ExceptionBarrier(
               () =>
               {
                   var result = userActionsService.CheckoutLocalProjectFromServer(userActionsData);

                   if (false == result)
                   {
                       return;
                   }
                   UserID = userActionsData.Environment.Connection.UserID;
                   UpdateRevisions(userActionsData.Environment);
                   AcknowledgeNotification(userActionsData.LatestDesignFromRepoTimeStamp);
                   // Setting the field and calling UpdateControls directly has the same effect as
                   // assigning the CurrentState property.
                   currentState = UiState.Idle;
                   UpdateControls();
               });
        }

        /// <summary>
        /// The create call runs outside the barrier, so its exceptions reach the click handler;
        /// only the acknowledgement and the rebuild are wrapped.
        /// </summary>
        private void OnCreateNewBoardAssemblyButtonClick()
        {
            if (!licensingService.CheckLicense())
            {
                return;
            }

            var result = userActionsService.CreateInitialLocalProjectAndLinkToServer(userActionsData);
            if (false == result)
            {
                return;
            }

            uiService.ExceptionBarrier(
               () =>
               {
                   AcknowledgeNotification(DateTime.MinValue); // use a small enough time stamp so that changes won't be skipped

                   //view mode
                   currentState = UiState.Idle;
                   UpdateControls();
               });
        }

        private void CreateNewBoardAssemblyButton_Click(object sender, EventArgs e)
        {
            OnCreateNewBoardAssemblyButtonClick();
        }
        
        private void CreateFromRepositoryButton_Click(object sender, EventArgs e)
        {
            OnCreateFromRepositoryButtonClick();
        }

        private void OpenTestFilesButton_Click(object sender, EventArgs e)
        {
            userActionsService.CheckoutFromTestFiles(userActionsData);
        }

        private void SaveTestFilesButton_Click(object sender, EventArgs e)
        {
            userActionsService.ExportToTestFiles(userActionsData);
        }

        /// <summary>
        /// Wired to the Push button. After the license check it enters Post, which opens the
        /// comment panel; the push itself happens in OnPostPanelClose.
        /// </summary>
        private void PostButton_Click(object sender, EventArgs e)
        {
            if (!licensingService.CheckLicense())
            {
                return;
            }
            CurrentState = UiState.Post;
        }
        #endregion

        #region State Initialization
        /// <summary>
        /// For hosts other than Melnotro nothing is turned back on, so only the status messages
        /// from UpdateStatusText remain.
        /// </summary>
        private void SetState_NotConnected()
        {
            // This state only applies to the Melnotro user interface
            if (configuration.HostApplication == HostingApplicationType.Melnotro)
            {
                PushButton.Visible = false;
                PullButton.Visible = false;
                CreateFromRepositoryButton.Visible = true;
                CreateNewBoardAssemblyButton.Visible = true;

                CommandFlowLayoutPanel.Visible = true;
            }
        }

        /// <summary>
        /// Push stays disabled from the reset while the comment panel is open, and pull is enabled.
        /// </summary>
        private void SetState_Push()
        {
            CommandFlowLayoutPanel.Visible = true;
            RevisionListPanel.Visible = true;
            TopViewPanel.Visible = true;

            postPanel.Visible = true;
            PullButton.Enabled = true;

            // The height depends on the field length and the font size, so 
            // calculate it every time we make it visible and update the actual height.
            // Add the margins to the height to account for differences in dpi between screens.
            TopViewPanel.Height = postPanel.Height + postPanel.Margin.Top + postPanel.Margin.Bottom;
        }

        /// <summary>
        /// Builds the idle view and refreshes lastRevisionTimeStamp from the newest opposite-domain
        /// revision. The notification panel appears only when that revision is newer than the
        /// project's acknowledgement and no pull is running. With the acknowledgement at 09:00 and
        /// a revision at 09:30 it shows; after AcknowledgeNotification(09:30) it does not.
        /// </summary>
        private void SetState_Idle()
        {
            uiService.ExceptionBarrier(
            () =>
            {
                CommandFlowLayoutPanel.Visible = true;
                PullButton.Enabled = true;
                PushButton.Enabled = true;
                RevisionListPanel.Visible = true;

                // Hands the expanded panel a null change list before the rest of the idle view is
                // set up.
                lastRevisionExtendedPanel.ShowChanges(null, configuration.HostApplication);

                ServerEnvironment environment = GetServerEnvironment(false, false, false);
                // Without an environment, the buttons and list stay enabled, but
                // lastRevisionTimeStamp keeps its old value and no notification check runs.
                if (null == environment)
                {
                    return;
                }

                // Update the last notification timestamp
                var lastRevision = repositoryService.GetRevisions(environment.Connection, environment.Project, OppositeDomain, true).FirstOrDefault();
                if (null != lastRevision)
                {
                    lastRevisionTimeStamp = lastRevision.Timestamp;
                }

                if (!inPullAction &&
                    null != lastRevision && 
                    lastRevisionTimeStamp > environment.Project.LastChangeNotificationAcknowledgement)
                {
                    notificationPanel.Visible = true;
                    notificationPanel.SetRevision(lastRevision);

                    // The height depends on the field length and the font size, so 
                    // calculate it every time we make it visible and update the actual height.
                    // Add the margins to the height to account for differences in dpi between screens.
                    TopViewPanel.Height = notificationPanel.Height + notificationPanel.Margin.Top + notificationPanel.Margin.Bottom;
                    TopViewPanel.Visible = true;
                }
            });
        }

        /// <summary>
        /// Push is enabled while changes are under review, and pull stays disabled from the reset.
        /// </summary>
        private void SetState_LastRevisionExpanded()
        {
            CommandFlowLayoutPanel.Visible = true;
            PushButton.Enabled = true;
            RevisionListPanel.Visible = true;
            TopViewPanel.Visible = true;

            // The height depends on the field length and the font size, so 
            // calculate it every time we make it visible and update the actual height.
            // Add the margins to the height to account for differences in dpi between screens.
            TopViewPanel.Height = lastRevisionExtendedPanel.Height + lastRevisionExtendedPanel.Margin.Top + lastRevisionExtendedPanel.Margin.Bottom;

            lastRevisionExtendedPanel.Visible = true;
        }
        #endregion

        #region Actions

        /// <summary>
        /// Keeps skipRevisionGetData set for the duration of the call and clears it in finally,
        /// then refreshes the viewer so rows skipped meanwhile are requested again. The three out
        /// values are discarded, and a null result means the action failed.
        /// </summary>
        private IList<DesignChangeItemsViewModel> DetectIncomingDesignChanges()
        {
            skipRevisionGetData = true;
            try
            {
                return userActionsService.DetectIncomingDesignChanges(userActionsData, out _, out _, out _);
            }
            finally
            {
                skipRevisionGetData = false;
                RevisionListPanel.Refresh();
            }
        }
        private void ApplyChanges(IList<DesignChangeItemsViewModel> changes)
        {
            // Only the accepted rows come from the panel; none is reported as rejected.
            userActionsService.ApplyChanges(userActionsData, changes, new List<DesignChangeItemsViewModel>());
        }

        #endregion

        /// <summary>
        /// Logs out, then reads the login state back rather than assuming it, and resets the user
        /// ID through the property so the viewer follows.
        /// </summary>
        private void LogOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var connectionService = applicationSpecificServiceFactory.GetService<IServerConnectionService>(configuration.HostApplication);
            connectionService.Logout(false, false);
            LogOutToolStripMenuItem.Enabled = connectionService.IsLoggedIn();
            UserID = NotLoggedIn;
        }

        /// <summary>
        /// inPullAction spans the whole barrier, so any Idle rebuild inside it skips the
        /// notification panel. With changes, the expanded panel gets them before the state switch.
        /// With none, ReturnToDefaultState reloads the view and the warning is shown after painting
        /// resumes.
        /// </summary>
        private void PullButton_Click(object sender, EventArgs e)
        {
            if (!licensingService.CheckLicense())
            {
                return;
            }
            inPullAction = true;
            bool showNoChangesMessage = false;
            uiService.ExceptionBarrier(
            () =>
            {
                SuspendWindowPainting(Handle);
                try
                {
                    var changes = DetectIncomingDesignChanges();

                    // The user action failed to produce incoming changes
                    if (null == changes)
                    {
                        return;
                    }

                    if (changes.Any())
                    {
                        if (lastRevisionExtendedPanel != null)
                        {
                            lastRevisionExtendedPanel.ShowChanges(changes, configuration.HostApplication);
                        }
                        CurrentState = UiState.LastRevisionExpanded;
                        // Returning here leaves showNoChangesMessage false.
                        return;
                    }
                    ReturnToDefaultState();
                    showNoChangesMessage = true;
                }
                finally
                {
                    ResumeWindowPainting(Handle);
                    Refresh();
                }
            });
            inPullAction = false;
            if (showNoChangesMessage)
            {
                uiService.ShowWarning(NoChangesFound, string.Empty);
            }
        }

        /// <summary>
        /// The settings UI service is resolved on each click from the factory for the current host.
        /// </summary>
        private void SettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var settingsUiService =
                applicationSpecificServiceFactory.GetService<ISettingsUiService>(configuration.HostApplication); 
            settingsUiService.ShowSettingsUi();
        }

        // Lazily retrieve the revisions from the repository service.
        // Returns the value of revisionList[argIdx] and fills in the revisions
        // of the list around it.
        private DesignRevisionData GetRevisionsFromService(int argIdx)
        {
            // Try to find the necessary server project
            var environment = GetServerEnvironment(false, true, false);
            // withoutProject is true above, so a missing project is rejected here instead.
            if (null == environment)
            {
                return null;
            }
            if (null == environment.Project)
            {
                return null;
            }
            // Revisions are requested in pages of PageSize items, starting at the page boundary.
            int start = (argIdx / PageSize) * PageSize;

            // The scan runs from the page start to the end of the list, not just to the page end,
            // and stops at the first other null slot. With 25 slots, argIdx 13 and only slot 13
            // null, it finds none and fetches the single revision at index 13.
            bool isPageEmpty = true;
            for (int i = start; i <= revisionList.Count - 1; i++)
            {
                if (null == revisionList[i] && i != argIdx)
                {
                    isPageEmpty = false;
                    break;
                }
            }

            int count = 0;
            // If no other revision is missing, only the requested revision is retrieved.
            if (isPageEmpty)
            {
                start = argIdx;
                count = 1;
            }
            else
            {
                // For a list of 25 and argIdx 13, start is 10 and count is min(10, 15) = 10, so
                // slots 10 to 19 are fetched. For argIdx 23, count is min(10, 5) = 5.
                count = Math.Min(PageSize, revisionList.Count - start);
            }

            // These page requests pass a null domain, unlike the notification queries, which pass
            // OppositeDomain.
            var revisions = repositoryService.GetRevisions(environment.Connection, environment.Project, null, start, count).ToArray();
            // Only as many slots as the service returned are filled. If it returns fewer than count,
            // the rest stay null and are requested again on a later draw.
            for (int i = 0; i <= revisions.Length - 1; i++)
            {
                revisionList[start + i] = revisions[i];
            }
            return revisionList[argIdx];
        }
        

        /// <summary>
        /// Grows the cache to the server's revision count by appending null slots, and never
        /// removes slots. From 20 slots and a count of 23, indices 20 to 22 are added and the
        /// viewer's Count becomes 23; because row 0 maps to the last index, those new slots are
        /// rows 0 to 2.
        /// </summary>
        private void UpdateRevisions(ServerEnvironment environment)
        {
            int count = repositoryService.GetRevisionCount(environment.Connection, environment.Project);
            int previousCount = revisionList.Count;

            // Add empty entries for the new revisions; they are populated on demand.
            for (int i = 0; i <= count - previousCount - 1; i++)
            {
                revisionList.Add(null);
            }

            RevisionListPanel.Count = revisionList.Count;
        }



        // This is to intercept when the RevisionListPanel is requesting a revision at the specified
        // index.
        private void RevisionListPanel_RevisionGetData(object sender, Controls.RevisionRowEventArgs e)
        {
            // Rows past the end of the cache are left without a revision.
            if (skipRevisionGetData || e.RowIndex >= revisionList.Count)
            {
                return;
            }
            // The list is ordered from last to first, so the row index is mapped to the list index.
            // A missing revision is retrieved from the service together with its surroundings.
            int revisionListIndex = revisionList.Count - e.RowIndex - 1;
            // With 25 slots, row 0 reads index 24 and row 24 reads index 0. A null slot there
            // fetches its page first.
            if (null == revisionList[revisionListIndex])
            {
                GetRevisionsFromService(revisionListIndex);
            }
            // If the fetch returned nothing for this slot, it is still null and the row receives
            // null.
            e.Revision = revisionList[revisionList.Count - e.RowIndex -1];
        }

        /// <summary>
        /// The server connection (CheckConnectionStatus with the first and last flags) with the host's current
        /// project; null without a connection, or without a current project unless withoutProject.
        /// </summary>
        private ServerEnvironment GetServerEnvironment(bool raiseOnCancel, bool withoutProject, bool throwExceptionsOnFailure)
        {
            var connection = applicationSpecificServiceFactory.GetService<IServerConnectionService>(configuration.HostApplication)
                .CheckConnectionStatus(raiseOnCancel, throwExceptionsOnFailure);
            var project = projectService.CurrentProject;
            if (connection == null || (project == null && !withoutProject))
            {
                return null;
            }
            return new ServerEnvironment { Connection = connection, Project = project };
        }

        /// <summary>
        /// WM_SETREDRAW: a wParam of 0 turns redraw off and 1 turns it back on.
        /// </summary>
        private const int WM_SETREDRAW = 0x000B;

        /// <summary>Stops the window from repainting until ResumeWindowPainting (WM_SETREDRAW, as 019's ControlHelper).</summary>
        private static void SuspendWindowPainting(IntPtr handle)
        {
            Message message = Message.Create(handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
            // If no NativeWindow is registered for the handle, the message is not sent.
            NativeWindow.FromHandle(handle)?.DefWndProc(ref message);
        }

        /// <summary>
        /// Re-enabling redraw does not repaint by itself, which is why callers follow it with
        /// Refresh.
        /// </summary>
        private static void ResumeWindowPainting(IntPtr handle)
        {
            Message message = Message.Create(handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
            NativeWindow.FromHandle(handle)?.DefWndProc(ref message);
        }

        /// <summary>
        /// The offsets match the label text: Open starts at character 63 and is 4 long, and Create
        /// starts at 71 and is 6 long. Each link's data is the word itself, which the click handler
        /// compares.
        /// </summary>
        private void InitializeUnmanagedProjectMessageLinkLabel()
        {

            UnmanagedProjectMessageLinkLabel.Links.Clear();
            UnmanagedProjectMessageLinkLabel.Links.Add(63, 4, "Open");
            UnmanagedProjectMessageLinkLabel.Links.Add(71, 6, "Create");
        }

        /// <summary>
        /// Always asks the Mock host's environment service, matching UpdateStatusText, which shows
        /// this label only for the Mock host. Link data other than the two words throws.
        /// </summary>
        private void UnmanagedProjectMessageLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            const string Create = "Create";
            const string Open = "Open";

            var hostingEnvironmentService = applicationSpecificServiceFactory.GetService<IHostingEnvironmentService>(HostingApplicationType.Mock);
            string data = (string)e.Link.LinkData;

            if (data == Create)
            {
                hostingEnvironmentService.ExecuteApplicationCommand("WorkspaceManager:NewProject", "Dialog=NewFromTemplate");
            }
            else if (data == Open)
            {
                hostingEnvironmentService.ExecuteApplicationCommand("WorkspaceManager:OpenObject", "Kind=ManagedProject");
            }
            else
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// The components container owns the settings context menu and the tooltip, so disposing it
        /// releases both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private Panel TopButtonsPanel;
        private FlowLayoutPanel CommandFlowLayoutPanel;
        private DropDownButton SettingsDropDownButton;
        private CollapsibleButton PushButton;
        private ContextMenuStrip SettingsContextMenu;
        private ToolStripMenuItem LogOutToolStripMenuItem;
        private CollapsibleButton CreateFromRepositoryButton;
        private Panel ClientViewPanel;
        private FlowLayoutPanel TopViewPanel;
        private CollapsibleButton PullButton;
        private ToolStripMenuItem SettingsToolStripMenuItem;
        private Label LabelStatus;
        private CollapsibleButton CreateNewBoardAssemblyButton;
        /// <summary>
        /// The row count comes from Count, and each row's revision comes from the RevisionGetData
        /// handler in this class.
        /// </summary>
        private Controls.RevisionMessageViewer RevisionListPanel;
        private CollapsibleButton OpenTestFilesButton;
        private CollapsibleButton SaveTestFilesButton;
        private ToolStripMenuItem NewToolStripMenuItem;
        private ToolStripMenuItem createFromRepositoryToolStripMenuItem;
        private ToolStripMenuItem createNewBoardAssemblyToolStripMenuItem;
        private ToolTip ToolTip;
        private LinkLabel UnmanagedProjectMessageLinkLabel;
        private Label NonPcbAssemblyMessageLabel;

        /// <summary>
        /// Designer layout. The command row flows right to left, so the settings button, added
        /// first, sits at the right edge with push, pull and the create buttons to its left. The
        /// message labels, test buttons and revision list share the client panel below
        /// TopViewPanel. Fonts are assigned after layout resumes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            RevisionViewAppearance revisionViewAppearance = new RevisionViewAppearance();
            MessageAppearance myMessageAppearance = new MessageAppearance();
            MessageAppearance theirMessageAppearance = new MessageAppearance();
            TopButtonsPanel = new Panel();
            LabelStatus = new Label();
            CommandFlowLayoutPanel = new FlowLayoutPanel();
            SettingsDropDownButton = new DropDownButton();
            SettingsContextMenu = new ContextMenuStrip(components);
            NewToolStripMenuItem = new ToolStripMenuItem();
            createFromRepositoryToolStripMenuItem = new ToolStripMenuItem();
            createNewBoardAssemblyToolStripMenuItem = new ToolStripMenuItem();
            LogOutToolStripMenuItem = new ToolStripMenuItem();
            SettingsToolStripMenuItem = new ToolStripMenuItem();
            PushButton = new CollapsibleButton();
            PullButton = new CollapsibleButton();
            CreateFromRepositoryButton = new CollapsibleButton();
            CreateNewBoardAssemblyButton = new CollapsibleButton();
            ClientViewPanel = new Panel();
            NonPcbAssemblyMessageLabel = new Label();
            UnmanagedProjectMessageLinkLabel = new LinkLabel();
            SaveTestFilesButton = new CollapsibleButton();
            OpenTestFilesButton = new CollapsibleButton();
            RevisionListPanel = new Controls.RevisionMessageViewer();
            TopViewPanel = new FlowLayoutPanel();
            ToolTip = new ToolTip(components);
            TopButtonsPanel.SuspendLayout();
            CommandFlowLayoutPanel.SuspendLayout();
            SettingsContextMenu.SuspendLayout();
            ClientViewPanel.SuspendLayout();
            SuspendLayout();
            // 
            // TopButtonsPanel
            // 
            TopButtonsPanel.AutoSize = true;
            TopButtonsPanel.Controls.Add(LabelStatus);
            TopButtonsPanel.Controls.Add(CommandFlowLayoutPanel);
            TopButtonsPanel.Dock = DockStyle.Top;
            TopButtonsPanel.Location = new Point(0, 0);
            TopButtonsPanel.Name = "TopButtonsPanel";
            TopButtonsPanel.Size = new Size(746, 58);
            TopButtonsPanel.TabIndex = 2;
            // 
            // LabelStatus
            // 
            LabelStatus.AutoSize = true;
            LabelStatus.Dock = DockStyle.Fill;
            LabelStatus.Location = new Point(0, 35);
            LabelStatus.Margin = new Padding(0);
            LabelStatus.Name = "LabelStatus";
            LabelStatus.Padding = new Padding(5);
            LabelStatus.Size = new Size(49, 23);
            LabelStatus.TabIndex = 2;
            LabelStatus.Text = "Status";
            LabelStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // CommandFlowLayoutPanel
            // 
            CommandFlowLayoutPanel.AutoSize = true;
            CommandFlowLayoutPanel.Controls.Add(SettingsDropDownButton);
            CommandFlowLayoutPanel.Controls.Add(PushButton);
            CommandFlowLayoutPanel.Controls.Add(PullButton);
            CommandFlowLayoutPanel.Controls.Add(CreateFromRepositoryButton);
            CommandFlowLayoutPanel.Controls.Add(CreateNewBoardAssemblyButton);
            CommandFlowLayoutPanel.Dock = DockStyle.Top;
            CommandFlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
            CommandFlowLayoutPanel.Location = new Point(0, 0);
            CommandFlowLayoutPanel.Name = "CommandFlowLayoutPanel";
            CommandFlowLayoutPanel.Padding = new Padding(0, 2, 0, 0);
            CommandFlowLayoutPanel.Size = new Size(746, 35);
            CommandFlowLayoutPanel.TabIndex = 1;
            CommandFlowLayoutPanel.WrapContents = false;
            // 
            // SettingsDropDownButton
            // 
            SettingsDropDownButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            SettingsDropDownButton.ContextMenuStrip = SettingsContextMenu;
            SettingsDropDownButton.Image = Resources.settings;
            SettingsDropDownButton.Location = new Point(700, 5);
            SettingsDropDownButton.Name = "SettingsDropDownButton";
            SettingsDropDownButton.Size = new Size(43, 27);
            SettingsDropDownButton.SplitMenuStrip = SettingsContextMenu;
            SettingsDropDownButton.TabIndex = 0;
            SettingsDropDownButton.UseVisualStyleBackColor = true;
            // 
            // SettingsContextMenu
            // 
            SettingsContextMenu.Items.AddRange(new ToolStripItem[] { NewToolStripMenuItem, LogOutToolStripMenuItem, SettingsToolStripMenuItem });
            SettingsContextMenu.Name = "SettingsContextMenu";
            SettingsContextMenu.Size = new Size(126, 70);
            // 
            // NewToolStripMenuItem
            // 
            NewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { createFromRepositoryToolStripMenuItem, createNewBoardAssemblyToolStripMenuItem });
            NewToolStripMenuItem.Name = "NewToolStripMenuItem";
            NewToolStripMenuItem.Size = new Size(125, 22);
            NewToolStripMenuItem.Text = "New";
            // 
            // createFromRepositoryToolStripMenuItem
            // 
            createFromRepositoryToolStripMenuItem.Name = "createFromRepositoryToolStripMenuItem";
            createFromRepositoryToolStripMenuItem.Size = new Size(232, 22);
            createFromRepositoryToolStripMenuItem.Text = "Create From Repository...";
            createFromRepositoryToolStripMenuItem.Click += CreateFromRepositoryToolStripMenuItem_Click;
            // 
            // createNewBoardAssemblyToolStripMenuItem
            // 
            createNewBoardAssemblyToolStripMenuItem.Name = "createNewBoardAssemblyToolStripMenuItem";
            createNewBoardAssemblyToolStripMenuItem.Size = new Size(232, 22);
            createNewBoardAssemblyToolStripMenuItem.Text = "Create New Board Assembly...";
            createNewBoardAssemblyToolStripMenuItem.Click += CreateNewBoardAssemblyToolStripMenuItem_Click;
            // 
            // LogOutToolStripMenuItem
            // 
            LogOutToolStripMenuItem.Name = "LogOutToolStripMenuItem";
            LogOutToolStripMenuItem.Size = new Size(125, 22);
            LogOutToolStripMenuItem.Text = "&Log Out";
            LogOutToolStripMenuItem.Click += LogOutToolStripMenuItem_Click;
            // 
            // SettingsToolStripMenuItem
            // 
            SettingsToolStripMenuItem.Name = "SettingsToolStripMenuItem";
            SettingsToolStripMenuItem.Size = new Size(125, 22);
            SettingsToolStripMenuItem.Text = "&Settings...";
            SettingsToolStripMenuItem.Click += SettingsToolStripMenuItem_Click;
            // 
            // PushButton
            // 
            PushButton.AutoSize = true;
            PushButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            PushButton.Image = Resources.Push_16x16;
            PushButton.Location = new Point(596, 5);
            PushButton.Name = "PushButton";
            PushButton.Padding = new Padding(20, 2, 20, 2);
            PushButton.Size = new Size(98, 27);
            PushButton.TabIndex = 1;
            PushButton.Text = "Push";
            PushButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            ToolTip.SetToolTip(PushButton, "Push Design To PCB");
            PushButton.UseVisualStyleBackColor = true;
            PushButton.Click += PostButton_Click;
            // 
            // PullButton
            // 
            PullButton.AutoSize = true;
            PullButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            PullButton.Image = Resources.Pull_16x16;
            PullButton.Location = new Point(490, 5);
            PullButton.Name = "PullButton";
            PullButton.Padding = new Padding(24, 2, 24, 2);
            PullButton.Size = new Size(100, 27);
            PullButton.TabIndex = 4;
            PullButton.Text = "Pull";
            PullButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            ToolTip.SetToolTip(PullButton, "Pull Design From PCB");
            PullButton.UseVisualStyleBackColor = true;
            PullButton.Click += PullButton_Click;
            // 
            // CreateFromRepositoryButton
            // 
            CreateFromRepositoryButton.AutoSize = true;
            CreateFromRepositoryButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            CreateFromRepositoryButton.Image = Resources.Pull_Board_from_Vault_16x16;
            CreateFromRepositoryButton.Location = new Point(329, 5);
            CreateFromRepositoryButton.Name = "CreateFromRepositoryButton";
            CreateFromRepositoryButton.Padding = new Padding(5, 2, 5, 2);
            CreateFromRepositoryButton.Size = new Size(155, 27);
            CreateFromRepositoryButton.TabIndex = 2;
            CreateFromRepositoryButton.Text = "Pull Board From Server";
            CreateFromRepositoryButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            CreateFromRepositoryButton.UseVisualStyleBackColor = true;
            CreateFromRepositoryButton.Click += CreateFromRepositoryButton_Click;
            // 
            // CreateNewBoardAssemblyButton
            // 
            CreateNewBoardAssemblyButton.AutoSize = true;
            CreateNewBoardAssemblyButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            CreateNewBoardAssemblyButton.Image = Resources.New_Board_Assembly_16x16;
            CreateNewBoardAssemblyButton.Location = new Point(173, 5);
            CreateNewBoardAssemblyButton.Name = "CreateNewBoardAssemblyButton";
            CreateNewBoardAssemblyButton.Padding = new Padding(5, 2, 5, 2);
            CreateNewBoardAssemblyButton.Size = new Size(150, 27);
            CreateNewBoardAssemblyButton.TabIndex = 2;
            CreateNewBoardAssemblyButton.Text = "New Board Assembly";
            CreateNewBoardAssemblyButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            CreateNewBoardAssemblyButton.UseVisualStyleBackColor = true;
            CreateNewBoardAssemblyButton.Click += CreateNewBoardAssemblyButton_Click;
            // 
            // ClientViewPanel
            // 
            ClientViewPanel.Controls.Add(NonPcbAssemblyMessageLabel);
            ClientViewPanel.Controls.Add(UnmanagedProjectMessageLinkLabel);
            ClientViewPanel.Controls.Add(SaveTestFilesButton);
            ClientViewPanel.Controls.Add(OpenTestFilesButton);
            ClientViewPanel.Controls.Add(RevisionListPanel);
            ClientViewPanel.Controls.Add(TopViewPanel);
            ClientViewPanel.Dock = DockStyle.Fill;
            ClientViewPanel.Location = new Point(0, 58);
            ClientViewPanel.Name = "ClientViewPanel";
            ClientViewPanel.Size = new Size(746, 794);
            ClientViewPanel.TabIndex = 3;
            // 
            // NonPcbAssemblyMessageLabel
            // 
            NonPcbAssemblyMessageLabel.Dock = DockStyle.Fill;
            NonPcbAssemblyMessageLabel.Location = new Point(0, 10);
            NonPcbAssemblyMessageLabel.Name = "NonPcbAssemblyMessageLabel";
            NonPcbAssemblyMessageLabel.Padding = new Padding(10, 10, 0, 0);
            NonPcbAssemblyMessageLabel.Size = new Size(746, 784);
            NonPcbAssemblyMessageLabel.TabIndex = 9;
            NonPcbAssemblyMessageLabel.Text = "The current assembly is not linked to a PCB design.";
            NonPcbAssemblyMessageLabel.Visible = false;
            // 
            // UnmanagedProjectMessageLinkLabel
            // 
            UnmanagedProjectMessageLinkLabel.ActiveLinkColor = Color.DarkBlue;
            UnmanagedProjectMessageLinkLabel.Dock = DockStyle.Fill;
            UnmanagedProjectMessageLinkLabel.LinkArea = new LinkArea(0, 0);
            UnmanagedProjectMessageLinkLabel.Location = new Point(0, 10);
            UnmanagedProjectMessageLinkLabel.Name = "UnmanagedProjectMessageLinkLabel";
            UnmanagedProjectMessageLinkLabel.Padding = new Padding(10, 0, 0, 0);
            UnmanagedProjectMessageLinkLabel.Size = new Size(746, 784);
            UnmanagedProjectMessageLinkLabel.TabIndex = 8;
            UnmanagedProjectMessageLinkLabel.Text = "Only Managed Project PCB documents can be synchronized. Please Open or Create a Managed Project.";
            UnmanagedProjectMessageLinkLabel.Visible = false;
            UnmanagedProjectMessageLinkLabel.LinkClicked += UnmanagedProjectMessageLinkLabel_LinkClicked;
            // 
            // SaveTestFilesButton
            // 
            SaveTestFilesButton.Location = new Point(251, 124);
            SaveTestFilesButton.Name = "SaveTestFilesButton";
            SaveTestFilesButton.Size = new Size(160, 27);
            SaveTestFilesButton.TabIndex = 5;
            SaveTestFilesButton.Text = "Save Test Files...";
            SaveTestFilesButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            SaveTestFilesButton.UseVisualStyleBackColor = true;
            SaveTestFilesButton.Click += SaveTestFilesButton_Click;
            // 
            // OpenTestFilesButton
            // 
            OpenTestFilesButton.Location = new Point(251, 91);
            OpenTestFilesButton.Name = "OpenTestFilesButton";
            OpenTestFilesButton.Size = new Size(160, 27);
            OpenTestFilesButton.TabIndex = 5;
            OpenTestFilesButton.Text = "Open Test Files...";
            OpenTestFilesButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            OpenTestFilesButton.UseVisualStyleBackColor = true;
            OpenTestFilesButton.Click += OpenTestFilesButton_Click;
            // 
            // RevisionListPanel
            // 
            revisionViewAppearance.BackColor = Color.White;
            revisionViewAppearance.FormatDateTime = "d/MM/yyyy h:mm:ss tt";
            myMessageAppearance.BackColor = Color.FromArgb(223, 235, 248);
            myMessageAppearance.ContactColor = Color.FromArgb(60, 123, 190);
            myMessageAppearance.LineColor = Color.FromArgb(210, 210, 210);
            myMessageAppearance.LineWidth = 1f;
            myMessageAppearance.Margin = new Padding(45, 7, 15, 7);
            myMessageAppearance.Name = "MyMessage appearance properties";
            myMessageAppearance.TextColor = Color.FromArgb(61, 61, 61);
            revisionViewAppearance.MyMessageAppearance = myMessageAppearance;
            revisionViewAppearance.SelectedColor = Color.LightYellow;
            revisionViewAppearance.ShowSelected = false;
            theirMessageAppearance.BackColor = Color.FromArgb(242, 242, 242);
            theirMessageAppearance.ContactColor = Color.FromArgb(60, 123, 190);
            theirMessageAppearance.LineColor = Color.FromArgb(210, 210, 210);
            theirMessageAppearance.LineWidth = 1f;
            theirMessageAppearance.Margin = new Padding(12, 7, 45, 7);
            theirMessageAppearance.Name = "TheirMessage appearance properties";
            theirMessageAppearance.TextColor = Color.FromArgb(61, 61, 61);
            revisionViewAppearance.TheirMessageAppearance = theirMessageAppearance;
            RevisionListPanel.AppearanceProps = revisionViewAppearance;
            RevisionListPanel.BackColor = Color.White;
            RevisionListPanel.Count = 0;
            RevisionListPanel.CurrentUserID = "";
            RevisionListPanel.Dock = DockStyle.Fill;
            RevisionListPanel.Location = new Point(0, 10);
            RevisionListPanel.Margin = new Padding(3, 4, 3, 4);
            RevisionListPanel.Name = "RevisionListPanel";
            RevisionListPanel.Size = new Size(746, 784);
            RevisionListPanel.TabIndex = 7;
            RevisionListPanel.RevisionGetData += RevisionListPanel_RevisionGetData;
            // 
            // TopViewPanel
            // 
            TopViewPanel.AutoSize = true;
            TopViewPanel.BackColor = SystemColors.Window;
            TopViewPanel.Dock = DockStyle.Top;
            TopViewPanel.Location = new Point(0, 0);
            TopViewPanel.Name = "TopViewPanel";
            TopViewPanel.Padding = new Padding(5);
            TopViewPanel.Size = new Size(746, 10);
            TopViewPanel.TabIndex = 6;
            // 
            // ModernCollaborationUi
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(ClientViewPanel);
            Controls.Add(TopButtonsPanel);
            Name = "ModernCollaborationUi";
            Size = new Size(746, 852);
            TopButtonsPanel.ResumeLayout(false);
            TopButtonsPanel.PerformLayout();
            CommandFlowLayoutPanel.ResumeLayout(false);
            CommandFlowLayoutPanel.PerformLayout();
            SettingsContextMenu.ResumeLayout(false);
            ClientViewPanel.ResumeLayout(false);
            ClientViewPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
            revisionViewAppearance.MainFont = new Font("Segoe UI", 8f);
            RevisionListPanel.Font = new Font("Segoe UI", 8f);
            Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        }

        #endregion
    }
}
