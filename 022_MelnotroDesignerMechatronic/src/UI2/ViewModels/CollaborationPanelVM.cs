using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core.Interfaces;

namespace Melnotro.Designer.Mechatronic.UI2.ViewModels
{
    /// <summary>
    /// State and commands of the collaboration panel (MainPanel): push with a comment, pull and review the incoming
    /// changes, the notification of a new incoming revision, checkouts, sign-out and settings, over 022's user actions
    /// and 021's services. Its services are MEF imports: once they are set (on the UI thread) it follows the current
    /// project, the sign-in and the server's change notifications.
    /// </summary>
    public class CollaborationPanelVM : INotifyPropertyChanged, IPartImportsSatisfiedNotification
    {
        private const string NoChangesFound = "There are no new changes.";

        [Import] private IUserActionsService userActionsService = null;
        [Import] private IProjectService projectService = null;
        [Import] private IServerConnectionService serverConnectionService = null;
        [Import] private IRepositoryService repositoryService = null;
        [Import] private INotificationService notificationService = null;
        [Import] private ILicensingService licensingService = null;
        [Import] private IUiService uiService = null;
        [Import(AllowDefault = true)] private IChangeIndicationService changeIndicationService = null;
        [Import(AllowDefault = true)] private IHostingEnvironmentService hostingEnvironmentService = null;
        [Import(AllowDefault = true)] private ISettingsUiService settingsUiService = null;

        private readonly UserActionsData userActionsData = new UserActionsData();
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private SynchronizationContext uiContext;

        public CollaborationPanelVM()
        {
            PushCommand = Command(() => { if (licensingService.CheckLicense()) PostPanelVisible = true; });
            PostDesignCommand = Command(PostDesign);
            CancelPostDesignCommand = Command(() => PostPanelVisible = false);
            PullCommand = Command(() => { if (licensingService.CheckLicense()) DetectIncomingChanges(); });
            ViewNewChangesCommand = Command(() => { NotificationPanelVisible = false; DetectIncomingChanges(); });
            DiscardChangesCommand = Command(DiscardChanges);
            AcceptChangesCommand = Command(AcceptChanges);
            ShowChangeIndication = new DelegateCommand(items => uiService.ExceptionBarrier(() => ShowPreview(items as DesignChangeItem[])));
            CreateFromRepositoryCommand = Command(() => { if (licensingService.CheckLicense()) userActionsService.CheckoutLocalProjectFromServer(userActionsData); });
            CreateNewBoardCommand = Command(() => { if (licensingService.CheckLicense()) userActionsService.CreateInitialLocalProjectAndLinkToServer(userActionsData); });
            NewProjectPlatformCommand = Command(() => hostingEnvironmentService.ExecuteApplicationCommand("WorkspaceManager:NewProject", "Dialog=NewFromTemplate"));
            OpenProjectPlatformCommand = Command(() => hostingEnvironmentService.ExecuteApplicationCommand("WorkspaceManager:OpenObject", "Kind=ManagedProject"));
            LogoutCommand = Command(() => serverConnectionService.Logout(false, false));
            ShowSettingsCommand = Command(() => settingsUiService.ShowSettingsUi());
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #region State

        /// <summary>The host has a current project of the server: push and pull are offered.</summary>
        public bool ConnectedToProject { get => Get<bool>(); private set => Set(value); }

        /// <summary>An MCAD host without a current project: the checkout and new-board commands are offered.</summary>
        public bool DisconnectedProjectPlugin { get => Get<bool>(); private set => Set(value); }

        /// <summary>The PCB host without a managed project: opening or creating one is offered.</summary>
        public bool DisconnectedProjectPlatform { get => Get<bool>(); private set => Set(value); }

        /// <summary>The panel is the PCB host's (the ECAD side of the exchange).</summary>
        public bool IsPlatform => userActionsService?.Configuration?.RepositoryDomain == RepositoryDomain.ECAD;

        /// <summary>A command is running.</summary>
        public bool ActionInProgress { get => Get<bool>(); private set => Set(value); }

        public string StatusMessage { get => Get<string>(); private set => Set(value); }

        /// <summary>The settings menu (sign-out, settings) is offered: the PCB host's panel only.</summary>
        public bool ToolsMenuAvailable { get => Get<bool>(); private set => Set(value); }

        public bool LogoutAvailable { get => Get<bool>(); private set => Set(value); }

        public bool DesignChangesVisible { get => Get<bool>(); private set => Set(value); }

        public bool PostPanelVisible { get => Get<bool>(); private set => Set(value); }

        public bool NotificationPanelVisible { get => Get<bool>(); private set => Set(value); }

        /// <summary>The incoming change rows of the last pull; the user ticks the accepted ones.</summary>
        public IList<DesignChangeItemsViewModel> DesignChanges { get => Get<IList<DesignChangeItemsViewModel>>(); private set => Set(value); }

        /// <summary>The comment the next post pushes with.</summary>
        public string PostComment { get => Get<string>(); set => Set(value); }

        /// <summary>The newest incoming revision not yet acknowledged; null when there is none.</summary>
        public RevisionItemVM Notification { get => Get<RevisionItemVM>(); private set => Set(value); }

        #endregion

        #region Commands

        public ICommand PushCommand { get; }
        public ICommand PostDesignCommand { get; }
        public ICommand CancelPostDesignCommand { get; }
        public ICommand PullCommand { get; }
        public ICommand ViewNewChangesCommand { get; }
        public ICommand DiscardChangesCommand { get; }
        public ICommand AcceptChangesCommand { get; }

        /// <summary>Previews the given DesignChangeItem[] on the board; null ends the previews.</summary>
        public ICommand ShowChangeIndication { get; }

        public ICommand CreateFromRepositoryCommand { get; }
        public ICommand CreateNewBoardCommand { get; }
        public ICommand NewProjectPlatformCommand { get; }
        public ICommand OpenProjectPlatformCommand { get; }
        public ICommand LogoutCommand { get; }
        public ICommand ShowSettingsCommand { get; }

        #endregion

        public void OnImportsSatisfied()
        {
            uiContext = SynchronizationContext.Current;
            projectService.ProjectChanged += Refresh;
            serverConnectionService.OnLoggedInHandler += (sender, e) => Refresh();
            notificationService.NewNotificationEx += (sender, e) => OnUiThread(CheckNotification);
            Refresh();
        }

        /// <summary>Reads the state again from the current project and connection.</summary>
        public void Refresh()
        {
            var project = projectService.CurrentProject;
            ConnectedToProject = project != null;
            DisconnectedProjectPlugin = project == null && !IsPlatform;
            DisconnectedProjectPlatform = project == null && IsPlatform;
            StatusMessage = project != null ? $"Project: {project.Name}" : "Current project is not set";
            ToolsMenuAvailable = IsPlatform;
            LogoutAvailable = IsPlatform && serverConnectionService.IsLoggedIn();
            OnPropertyChanged(nameof(IsPlatform));
            CheckNotification();
        }

        /// <summary>Shows the notification when the other side's latest revision is newer than the project's acknowledgement.</summary>
        private void CheckNotification()
        {
            var project = projectService.CurrentProject;
            var connection = serverConnectionService.Connection;
            var incomingDomain = IsPlatform ? RepositoryDomain.MCAD : RepositoryDomain.ECAD;
            var latest = project == null || connection == null
                ? null
                : repositoryService.GetRevisions(connection, project, incomingDomain, true).FirstOrDefault();
            bool notify = latest != null && latest.Timestamp > project.LastChangeNotificationAcknowledgement && !DesignChangesVisible;
            Notification = notify ? new RevisionItemVM(latest) : null;
            NotificationPanelVisible = notify;
        }

        private void PostDesign()
        {
            string comment = PostComment ?? string.Empty;
            var notifications = userActionsService.PushLocalDesignToServer(userActionsData, comment)?.ToList();
            if (notifications != null && notifications.Any())
            {
                foreach (var notification in notifications)
                    notificationService.SendNotification(notification);
            }
            else if (projectService.CurrentProject != null)
            {
                // No design changes in the push: the comment alone is sent.
                notificationService.SendNotification(projectService.CurrentProject.ID, comment);
            }

            PostComment = string.Empty;
            PostPanelVisible = false;
        }

        private void DetectIncomingChanges()
        {
            var changes = userActionsService.DetectIncomingDesignChanges(userActionsData, out _, out _, out _);
            if (changes == null)
                return;
            if (changes.Any())
            {
                DesignChanges = changes;
                DesignChangesVisible = true;
            }
            else
            {
                projectService.UpdateLastAcknowledgement(userActionsData.LatestDesignFromRepoTimeStamp);
                uiService.ShowWarning(NoChangesFound, string.Empty);
            }
        }

        /// <summary>The incoming revision counts as seen; the notification and the change rows are closed.</summary>
        private void DiscardChanges()
        {
            var latest = userActionsData.LatestDesignFromRepo != null ? userActionsData.LatestDesignFromRepoTimeStamp : Notification?.RevisionData?.Timestamp;
            if (latest.HasValue)
                projectService.UpdateLastAcknowledgement(latest.Value);
            changeIndicationService?.CancelAllChangePreviews();
            NotificationPanelVisible = false;
            Notification = null;
            DesignChangesVisible = false;
            DesignChanges = null;
        }

        /// <summary>Applies the ticked change rows (the others are rejected) and closes the change rows.</summary>
        private void AcceptChanges()
        {
            var changes = DesignChanges ?? new List<DesignChangeItemsViewModel>();
            userActionsService.ApplyChanges(userActionsData, changes.Where(change => change.Accepted).ToList(),
                changes.Where(change => !change.Accepted).ToList());
            DesignChangesVisible = false;
            DesignChanges = null;
        }

        private void ShowPreview(DesignChangeItem[] items)
        {
            changeIndicationService?.CancelAllChangePreviews();
            if (items != null && items.Length > 0 && userActionsData.CurrentIndicationBoardContext != null)
                changeIndicationService?.ShowChangesPreview(userActionsData.CurrentIndicationBoardContext, items);
        }

        /// <summary>A command run through the UI service's error barrier, with ActionInProgress set while it runs.</summary>
        private ICommand Command(Action action)
        {
            return new DelegateCommand(parameter =>
            {
                ActionInProgress = true;
                try
                {
                    uiService.ExceptionBarrier(action);
                }
                finally
                {
                    ActionInProgress = false;
                    Refresh();
                }
            });
        }

        private void OnUiThread(Action action)
        {
            if (uiContext != null)
                uiContext.Post(state => uiService.ExceptionBarrier(action, true), null);
            else
                uiService.ExceptionBarrier(action, true);
        }

        private T Get<T>([System.Runtime.CompilerServices.CallerMemberName] string name = null)
        {
            return values.TryGetValue(name, out var value) ? (T)value : default(T);
        }

        private void Set<T>(T value, [System.Runtime.CompilerServices.CallerMemberName] string name = null)
        {
            if (values.TryGetValue(name, out var old) && Equals(old, value))
                return;
            values[name] = value;
            OnPropertyChanged(name);
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
