/*
 * Drives the pull panel: it tracks the current project and its latest valid ECAD activity, detects
 * incoming design changes on request, lets the user tick which ones to accept, and applies them to
 * the design. Project switches, document-service changes, server activity updates and a new
 * LastValidEcadActivity all run the same reset: ClearActionData, hide the list, reload Activity
 * through LastEcadActivity, recompute IsNewEcadActivity from the project's acknowledgement
 * timestamp, and raise NewEcadActivity. ViewCommandExecute fills Changes and captures the
 * repository design, current design and indication context, which AcceptCommandExecute later
 * passes to the user-actions service. For multiboard PCB parts it downloads the referenced designs
 * in background tasks counted by inProgressCount, and applying stays blocked while any download is
 * pending. Imports are satisfied in the constructor before any imported service is used, and
 * Dispose detaches the handlers the constructor attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Issues;
using Melnotro.Designer.Mechatronic.Contracts.Repository;
using Melnotro.Designer.Mechatronic.Contracts.UI;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI;
using Melnotro.Designer.Mechatronic.Plugin.DataModel;
using Melnotro.Designer.Mechatronic.Plugin.Infrastructure;
using Melnotro.Designer.Mechatronic.Plugin.Properties;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using Melnotro.Designer.Mechatronic.Utils;
using IssueDescriptor = Melnotro.Designer.Mechatronic.Contracts.Issues.IssueDescriptor;
using Property = Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    /// <summary>
    /// Several setters also raise notifications for computed properties such as CanApplyChanges,
    /// CanDiscardChanges and ShowChangesWindow, because those have no setter of their own to
    /// announce a change.
    /// </summary>
    public class PullViewModel : ViewModelBase
    {
        private readonly ViewModelFactory factory;
        private readonly IUiService uiService;

        /// <summary>
        /// This and the other [Import] fields are filled by SatisfyImportsOnce in the constructor
        /// and stay null until that call runs, so the constructor must not touch them before it.
        /// </summary>
        [Import]
        private IUserActionsService userActionService;

        [Import]
        private IProjectService projectService;

        [Import]
        private IChangeIndicationService changeIndicationService;

        [Import]
        private IDocumentService documentService;

        [Import]
        private IErrorHandlingService errorHandlingService;

        [Import]
        private IHostingEnvironmentService hostingEnvironmentService;

        [Import]
        private IRepositoryService repositoryService;

        [Import]
        private IPluginServerConnectionService serverConnectionService;

        [Import]
        private INotificationService notificationService;

        /// <summary>
        /// Filled by the import and then replaced in the constructor with the instance resolved
        /// from the composition service.
        /// </summary>
        [Import]
        private IAnalyticsService analyticsService;

        [Import]
        private ICollaborationCommandsService collaborationCommandsService;

        [Import]
        private IDesignImportService designImportService;

        [Import]
        private IBoardIndicationService boardIndicationService;

        [Import]
        private ISettingsUiService settingsUiService;

        /// <summary>
        /// Only passed on to the design download helper in DownloadDesign.
        /// </summary>
        [Import]
        private Melnotro.Designer.Mechatronic.Interfaces.ILocalSettings localSettings;

        /// <summary>
        /// Shared activity data from the constructor; its LastEcadRevision change triggers a
        /// reload, and IsNewEcadActivity writes AcknowledgingActivity back into it. Dispose sets it
        /// to null.
        /// </summary>
        private ServerActivitiesData serverActivities;

        private UserActivityViewModel activeMessage;

        /// <summary>
        /// Written on each project switch from whether the server vault supports advanced MCAD
        /// history for the current connection.
        /// </summary>
        private bool advancedHistorySupported;

        public bool IsPreviewRunning
        {
            get { return boardIndicationService.IsRunning; }
        }

        public bool AdvancedHistorySupported
        {
            get
            {
                return this.advancedHistorySupported;
            }

            private set
            {
                if (this.advancedHistorySupported != value)
                {
                    this.advancedHistorySupported = value;
                    this.OnPropertyChanged("AdvancedHistorySupported");
                }
            }
        }

        public bool AdvancedHistoryLicensed
        {
            get
            {
                // True only when the local setting does not disable the feature and the server
                // allows either of two feature keys; it is evaluated on every read and raises no
                // notification of its own.
                return !LocalSettingsUtils.DisableAdvancedHistory
                    && (this.serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedHistory")
                        || this.serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedHistory.ALPHA"));
            }
        }

        /// <summary>
        /// False when there is no document service, no active project context, or the context is
        /// not multiboard; it is re-announced at the end of each project switch.
        /// </summary>
        public bool IsMultiboardProject => this.documentService?.ActiveProjectContext?.IsMultiboard == true;

        private bool isActive;

        public bool IsActive
        {
            get { return this.isActive; }
            private set
            {
                if (this.isActive != value)
                {
                    this.isActive = value;
                    this.OnPropertyChanged("IsActive");
                }
            }
        }

        /// <summary>
        /// The setter moves the PropertyChanged subscription from the old activity to the new one,
        /// so only the current activity's IsError changes re-evaluate CanApplyChanges; setting
        /// null, as Dispose does, only detaches.
        /// </summary>
        public UserActivityViewModel Activity
        {
            get
            {
                return this.activeMessage;
            }

            private set
            {
                if (this.activeMessage == value)
                {
                    return;
                }

                // Account for status of Notification change. May be this is not the perfect place though
                if (this.activeMessage != null)
                {
                    this.activeMessage.PropertyChanged -= this.ActiveMessage_PropertyChanged;
                }

                this.activeMessage = value;
                if (this.activeMessage != null)
                {
                    this.activeMessage.PropertyChanged += this.ActiveMessage_PropertyChanged;
                }

                this.OnPropertyChanged("Activity");
            }
        }

        /// <summary>
        /// Any property other than IsError on the activity is ignored here.
        /// </summary>
        private void ActiveMessage_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsError")
            {
                this.OnPropertyChanged(nameof(this.CanApplyChanges));
            }
        }

        /// <summary>
        /// Starts as an empty list, but ClearActionData sets it to null, so every reader checks for
        /// null before enumerating.
        /// </summary>
        private List<ChangeItemViewModel> changes = new List<ChangeItemViewModel>();

        public List<ChangeItemViewModel> Changes
        {
            get
            {
                return this.changes;
            }
            private set
            {
                if (this.changes == value)
                {
                    return;
                }

                this.changes = value;
                this.OnPropertyChanged("Changes");
            }
        }

        private bool showChanges;

        /// <summary>
        /// Also raises ShowChangesWindow, which is computed from this value and
        /// OperationStatusResult.
        /// </summary>
        public bool ShowChanges
        {
            get
            {
                return this.showChanges;
            }

            private set
            {
                if (this.showChanges != value)
                {
                    this.showChanges = value;
                    this.OnPropertyChanged("ShowChanges");
                    this.OnPropertyChanged("ShowChangesWindow");
                }
            }
        }

        private bool hasPullChanges;

        /// <summary>
        /// Set after a view to whether detection returned any change, and reset to false by
        /// ClearActionData.
        /// </summary>
        public bool HasPullChanges
        {
            get { return this.hasPullChanges; }
            set
            {
                if (this.hasPullChanges != value)
                {
                    this.hasPullChanges = value;
                    this.OnPropertyChanged("HasPullChanges");
                }
            }
        }

        private bool isNoIncomingDesign;

        public bool IsNoIncomingDesign
        {
            get { return this.isNoIncomingDesign; }
            set
            {
                if (this.isNoIncomingDesign != value)
                {
                    this.isNoIncomingDesign = value;
                    this.OnPropertyChanged("IsNoIncomingDesign");
                }
            }
        }

        /// <summary>
        /// Discarding is allowed at any time except while an accept is running.
        /// </summary>
        public bool CanDiscardChanges
        {
            get { return !this.IsAcceptInProgress; }
        }

        /// <summary>
        /// The checks run in order, and the first that fails returns false: no accept running, no
        /// error on the activity, no pending design download, and no accepted item that cannot be
        /// applied. Then any accepted item is enough; otherwise any item with a non-empty comment
        /// still allows applying. Example: nothing accepted but one item commented gives true,
        /// while one accepted item that cannot be applied gives false whatever else holds.
        /// </summary>
        public bool CanApplyChanges
        {
            get
            {
                if (this.IsAcceptInProgress) return false;
                if (this.Activity?.IsError ?? false) return false;
                if (this.IsInProgress) return false;
                if (this.Changes != null && this.Changes.Any(model => model.Accepted && !model.IsChangeCanBeApplied))
                    return false;

                if (this.HasAcceptedChanges)
                    return true;

                return this.Changes != null && this.Changes.Any(model => !string.IsNullOrEmpty(model.Comment));
            }
        }

        private bool hasAcceptedChanges;

        /// <summary>
        /// Raises CanApplyChanges too, because that property reads this value.
        /// </summary>
        public bool HasAcceptedChanges
        {
            get
            {
                return this.hasAcceptedChanges;
            }
            set
            {
                if (this.hasAcceptedChanges != value)
                {
                    this.hasAcceptedChanges = value;
                    this.OnPropertyChanged("HasAcceptedChanges");
                    this.OnPropertyChanged(nameof(this.CanApplyChanges));
                }
            }
        }

        private bool isAcceptInProgress;

        /// <summary>
        /// Raises both CanApplyChanges and CanDiscardChanges, since both read this flag.
        /// </summary>
        public bool IsAcceptInProgress
        {
            get { return this.isAcceptInProgress; }
            set
            {
                if (this.isAcceptInProgress != value)
                {
                    this.isAcceptInProgress = value;
                    this.OnPropertyChanged("IsAcceptInProgress");
                    this.OnPropertyChanged(nameof(this.CanApplyChanges));
                    this.OnPropertyChanged(nameof(this.CanDiscardChanges));
                }
            }
        }

        public ICommand ViewCommand { get; }

        public ICommand AcceptCommand { get; }

        public ICommand DiscardCommand { get; }

        public bool Handled { get; set; }

        private bool? groupChecked;

        /// <summary>
        /// Because the setter runs OnGroupCheckCommand, assigning true ticks all items and false
        /// clears them, while null changes nothing. So assigning the computed header state, as
        /// OnItemAcceptedStateChanged and ViewCommandExecute do, can also re-tick or clear items;
        /// the equality check keeps repeated assignments of the same value from running the command
        /// again.
        /// </summary>
        public bool? GroupChecked
        {
            get { return this.groupChecked; }
            set
            {
                if (this.groupChecked == value)
                {
                    return;
                }

                this.groupChecked = value;
                this.OnPropertyChanged("GroupChecked");
                this.OnGroupCheckCommand(value);
            }
        }

        private bool isNewEcadActivity;

        /// <summary>
        /// When the value turns true, IsNotLatest is cleared. The setter also stores the current
        /// activity's revision data, or null, as the acknowledging activity in the shared activity
        /// data, when that data exists.
        /// </summary>
        public bool IsNewEcadActivity
        {
            get
            {
                return this.isNewEcadActivity;
            }
            set
            {
                if (this.isNewEcadActivity != value)
                {
                    this.isNewEcadActivity = value;

                    if (isNewEcadActivity)
                        IsNotLatest = false;

                    if(this.serverActivities != null)
                        this.serverActivities.AcknowledgingActivity = this.isNewEcadActivity ? this.Activity?.DesignRevisionData : null;
                    this.OnPropertyChanged("IsNewEcadActivity");
                }
            }
        }

        /// <summary>
        /// Its token is passed to every design download started from ViewCommandExecute.
        /// </summary>
        private readonly CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Raised with null event args by both ViewCommandExecute and AcceptCommandExecute before
        /// they do their work.
        /// </summary>
        public event EventHandler PullStarted;

        /// <summary>Raised before the accepted changes are written to the design, and after (also on failure).</summary>
        public event EventHandler ChangesApplicationStarted;
        public event EventHandler ChangesApplicationDone;

        /// <summary>
        /// Raised with null args from OnNewEcadActivity whenever a reset finds an activity or an
        /// unacknowledged one.
        /// </summary>
        public event EventHandler NewEcadActivity;

        /// <summary>
        /// This and the three commands below are guarded by CanExecuteCommand, so they run only
        /// while board modification is enabled.
        /// </summary>
        public ICommand ChangesCheckAllCommand { get; }

        public ICommand ChangesClearAllCommand { get; }

        public ICommand ChangesCheckSelectedCommand { get; }

        public ICommand ChangesClearSelectedCommand { get; }

        private ChangeItemViewModel selectedItem;

        /// <summary>
        /// A change runs OnSelectedItemChanged, which rebuilds the board preview from the
        /// IsSelected flags of all items rather than from this single item.
        /// </summary>
        public ChangeItemViewModel SelectedItem
        {
            get { return this.selectedItem; }
            set
            {
                if (this.selectedItem != value)
                {
                    this.selectedItem = value;
                    this.OnPropertyChanged("SelectedItem");
                    this.OnSelectedItemChanged();
                }
            }
        }

        private readonly LoggedInViewModel loggedInViewModel;

        /// <summary>
        /// ID of the project the panel is bound to. It is compared with the current project to
        /// detect switches, and LastEcadActivity only returns activities whose revision belongs to
        /// it.
        /// </summary>
        private string currentProjectGuid;

        private ServerActivitiesViewModel serverActivitiesViewModel;

        /// <summary>
        /// Returns early while document notifications are suspended, when there was no project and
        /// still is none, and when the stored ID equals the current project's ID. Example: stored
        /// "A" and current "A" does nothing; stored "A" and current "B", or stored "A" and no
        /// project, clears all state and rebinds.
        /// </summary>
        private void ProjectServiceProjectChanged()
        {
            using (new ScopesLogger(this.errorHandlingService, false))
            {
                if (this.documentService.DocumentNotificationsSuspended)
                {
                    return;
                }

                if (string.IsNullOrEmpty(this.currentProjectGuid) && this.projectService.CurrentProject == null)
                {
                    return;
                }

                if (!string.IsNullOrEmpty(this.currentProjectGuid) && this.projectService.CurrentProject != null 
                    && this.currentProjectGuid.Equals(this.projectService.CurrentProject.ID))
                {
                    return;
                }

                // IsActive is reset to false first, so the later IsNewEcadActivity || IsActive
                // effectively reduces to IsNewEcadActivity.
                this.ClearActionData();
                this.ShowChanges = false;
                this.IsActive = false;
                this.currentProjectGuid = null;
                if (this.projectService.CurrentProject != null)
                {
                    // The ID must be stored before LastEcadActivity runs, because that method
                    // discards activities of any other project.
                    this.currentProjectGuid = this.projectService.CurrentProject.ID;
                    this.Activity = this.LastEcadActivity();
                    this.IsNewEcadActivity = this.IsUnAcknowledgedActivity(this.Activity);
                    this.IsActive = this.IsNewEcadActivity || this.IsActive;
                    this.advancedHistorySupported = this.serverConnectionService.DoesVaultSupportMCADAdvancedHistory(this.serverConnectionService.Connection);
                    if (this.Activity != null || this.IsNewEcadActivity)
                    {
                        this.OnNewEcadActivity();
                    }
                }

                this.OnPropertyChanged(nameof(this.IsMultiboardProject));
            }
        }

        /// <summary>
        /// IsNewEcadActivity is only true here with a non-null Activity, because every caller sets
        /// it from IsUnAcknowledgedActivity, which returns false for null; this keeps Activity.User
        /// from being read on a null activity.
        /// </summary>
        private void OnNewEcadActivity()
        {
            NewEcadActivity?.Invoke(this, null);
            if (this.IsNewEcadActivity)
            {
                collaborationCommandsService.RaiseChanged(this.Activity.User.Name);
            }
        }

        /// <summary>
        /// The order matters: imports are satisfied before the imported services are subscribed to,
        /// and currentProjectGuid is set before LastEcadActivity filters by it. IsNewEcadActivity
        /// is not computed here, so a fresh instance starts inactive until the first reset.
        /// </summary>
        public PullViewModel(ViewModelFactory factory, ServerActivitiesData activities, ServerActivitiesViewModel serverActivitiesViewModel, LoggedInViewModel loggedInViewModel)
        {
            this.serverActivitiesViewModel = serverActivitiesViewModel;

            this.factory = factory;
            factory.CompositionService.SatisfyImportsOnce(this);
            this.uiService = factory.CompositionService.Resolve<IUiService>();
            this.analyticsService = factory.CompositionService.Resolve<IAnalyticsService>();
            this.uiService.ProgressBegin += this.UiService_ProgressBegin;
            this.uiService.ProgressEnd += this.UiService_ProgressEnd;
            this.settingsUiService.SettingsApplied += this.UiService_SettingsApplied;

            this.serverActivities = activities;
            this.serverActivities.PropertyChanged += this.ServerActivitiesPropertyChanged;
            this.projectService.ProjectChanged += this.ProjectServiceProjectChanged;
            this.documentService.PropertyChanged += this.DocumentServicePropertyChanged;
            currentProjectGuid = this.projectService.CurrentProject?.ID;
            this.Activity = this.LastEcadActivity();
            this.IsActive = false;
            this.ShowChanges = false;
            // View needs board modification and a hidden list; Discard has no guard; Accept and
            // the check/clear commands need board modification only.
            this.ViewCommand = new SimpleCommand(this.ViewCommandExecute, this.ViewCommandCanExecute);
            this.AcceptCommand = new SimpleCommand(this.AcceptCommandExecute, this.CanExecuteCommand);
            this.DiscardCommand = new SimpleCommand(this.DiscardCommandExecute);
            this.ChangesCheckAllCommand = new SimpleCommand(this.OnChangesCheckAllCommand, CanExecuteCommand);
            this.ChangesClearAllCommand = new SimpleCommand(this.OnChangesClearAllCommand, CanExecuteCommand);
            this.ChangesCheckSelectedCommand = new SimpleCommand(this.OnChangesCheckSelectedCommand, CanExecuteCommand);
            this.ChangesClearSelectedCommand = new SimpleCommand(this.OnChangesClearSelectedCommand, CanExecuteCommand);
            this.hostingEnvironmentService.BoardModificationEnabledChanged += this.HostingEnvironmentService_BoardModificationEnabledChanged;
            this.loggedInViewModel = loggedInViewModel;
            this.loggedInViewModel.PropertyChanged += LoggedInViewModel_PropertyChanged;
            this.serverActivitiesViewModel.PropertyChanged += ServerActivitiesViewModel_PropertyChanged;
        }

        /// <summary>
        /// When the applied settings are flagged as pull changes and a project is open, detection
        /// runs at once without going through the command's CanExecute.
        /// </summary>
        private void UiService_SettingsApplied(object sender, bool isPullChanges)
        {
            if (isPullChanges && this.projectService.CurrentProject != null)
            {
                this.ViewCommandExecute();
            }
        }

        /// <summary>
        /// Reacts only to LastValidEcadActivity. It skips the reset when the new activity is the
        /// same instance or has the same revision ID; two null activities compare equal by ID, so
        /// that case is skipped too.
        /// </summary>
        private void ServerActivitiesViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(this.serverActivitiesViewModel.LastValidEcadActivity))
                return;

            var newActivity = this.LastEcadActivity();
            if (this.Activity == newActivity || this.Activity?.DesignRevisionData?.ID == newActivity?.DesignRevisionData?.ID)
                return;

            this.ClearActionData();
            this.ShowChanges = false;
            this.Activity = this.LastEcadActivity();
            this.IsNewEcadActivity = IsUnAcknowledgedActivity(Activity);
            this.IsActive = this.IsNewEcadActivity || this.IsActive;
            if (this.Activity != null || this.IsNewEcadActivity)
            {
                this.OnNewEcadActivity();
            }
        }

        /// <summary>
        /// Only IsPersonal changes affect the button caption, so only that property is forwarded.
        /// </summary>
        private void LoggedInViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(this.loggedInViewModel.IsPersonal))
            {
                this.OnPropertyChanged(nameof(this.PullButtonText));
            }
        }

        /// <summary>
        /// Full UI needs all three conditions: a personal login, the legacy personal UX setting
        /// off, and a specific host product.
        /// </summary>
        public bool IsFullUI => this.loggedInViewModel.IsPersonal == true && !LocalSettingsUtils.LegacyPersonalUX && this.hostingEnvironmentService.HostProduct == HostProduct.MelnotroDesigner;

        public string PullButtonText => !this.IsFullUI ? "Pull from ECAD" : "Update";

        /// <summary>
        /// Stored on the logged-in view model rather than here, so this only forwards reads and
        /// writes.
        /// </summary>
        public bool ForceFullscreenProgressState
        {
            get { return this.loggedInViewModel.ForceFullscreenProgressState; }
            set { this.loggedInViewModel.ForceFullscreenProgressState = value; }
        }

        private bool inProgress;

        /// <summary>
        /// Mirrors the UI service's progress begin and end events; it is separate from
        /// IsInProgress, which counts this panel's own design downloads.
        /// </summary>
        public bool InProgress
        {
            get
            {
                return inProgress;
            }

            set
            {
                if (value == this.inProgress)
                {
                    return;
                }

                this.inProgress = value;

                this.OnPropertyChanged("InProgress");
            }
        }

        private ProgressVM progressvm;

        public ProgressVM ProgressVM
        {
            get
            {
                return this.progressvm;
            }

            set
            {
                if (value == this.progressvm)
                {
                    return;
                }

                this.progressvm = value;

                this.OnPropertyChanged("ProgressVM");
            }
        }

        /// <summary>
        /// Clears the progress state set by UiService_ProgressBegin, including the fullscreen flag
        /// on the logged-in view model.
        /// </summary>
        private void UiService_ProgressEnd(object sender, ProgressVM e)
        {
            this.InProgress = false;
            this.ForceFullscreenProgressState = false;
            this.ProgressVM = null;
        }

        private void UiService_ProgressBegin(object sender, ProgressVM e)
        {
            this.InProgress = true;
            this.ForceFullscreenProgressState = e.ForceFullscreenProgressState;
            this.ProgressVM = e;
        }

        private OperationStatus? operationStatusResult;

        /// <summary>
        /// Also raises ShowChangesWindow, because a pending status keeps the window visible after
        /// the list is hidden.
        /// </summary>
        public OperationStatus? OperationStatusResult
        {
            get
            {
                return this.operationStatusResult;
            }

            set
            {
                if (this.operationStatusResult == value)
                {
                    return;
                }

                this.operationStatusResult = value;
                this.OnPropertyChanged("OperationStatusResult");
                this.OnPropertyChanged("ShowChangesWindow");
            }
        }

        /// <summary>
        /// The window stays open while the list is shown or while a status banner from
        /// RaiseOperationStatus is waiting for its delay to expire.
        /// </summary>
        public bool ShowChangesWindow
        {
            get
            {
                return this.ShowChanges || this.OperationStatusResult.HasValue;
            }
        }

        public bool CanExecuteCommand()
        {
            return this.hostingEnvironmentService.BoardModificationEnabled;
        }

        /// <summary>
        /// The casts hold because the constructor creates each of these commands as a
        /// SimpleCommand; raising CanExecuteChanged makes bindings re-query their guards after the
        /// board modification flag changes.
        /// </summary>
        private void HostingEnvironmentService_BoardModificationEnabledChanged(object sender, object e)
        {
            ((SimpleCommand)this.AcceptCommand).RaiseCanExecuteChanged();
            ((SimpleCommand)this.ViewCommand).RaiseCanExecuteChanged();
            ((SimpleCommand)this.ChangesCheckAllCommand).RaiseCanExecuteChanged();
            ((SimpleCommand)this.ChangesClearAllCommand).RaiseCanExecuteChanged();
            ((SimpleCommand)this.ChangesClearSelectedCommand).RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Each unsubscribe pairs with a subscription made in the constructor. Setting Activity to
        /// null detaches the activity handler, and ClearActionData cancels open change previews
        /// before the base class is disposed.
        /// </summary>
        public override void Dispose()
        {
            if (this.serverActivities != null)
            {
                this.serverActivities.PropertyChanged -= this.ServerActivitiesPropertyChanged;
            }

            if (this.projectService != null)
            {
                this.projectService.ProjectChanged -= this.ProjectServiceProjectChanged;
            }

            if (this.documentService != null)
            {
                this.documentService.PropertyChanged -= this.DocumentServicePropertyChanged;
            }

            if (this.uiService != null)
            {
                this.uiService.ProgressBegin -= this.UiService_ProgressBegin;
                this.uiService.ProgressEnd -= this.UiService_ProgressEnd;
            }

            if (this.settingsUiService != null)
            {
                this.settingsUiService.SettingsApplied -= this.UiService_SettingsApplied;
            }

            if (this.hostingEnvironmentService != null)
            {
                this.hostingEnvironmentService.BoardModificationEnabledChanged -= this.HostingEnvironmentService_BoardModificationEnabledChanged;
            }

            if (this.loggedInViewModel != null)
            {
                this.loggedInViewModel.PropertyChanged -= LoggedInViewModel_PropertyChanged;
            }

            if (this.serverActivitiesViewModel != null)
            {
                this.serverActivitiesViewModel.PropertyChanged -= ServerActivitiesViewModel_PropertyChanged;
            }

            this.Activity = null;
            this.serverActivities = null;
            this.ClearActionData();
            base.Dispose();
        }

        /// <summary>
        /// Any property change on the document service re-runs the project check, which itself
        /// ignores changes that leave the project the same.
        /// </summary>
        private void DocumentServicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.documentService.DocumentNotificationsSuspended)
            {
                return;
            }

            this.ProjectServiceProjectChanged();
        }

        /// <summary>
        /// Null is the indeterminate header state and leaves all items untouched; true ticks all
        /// items and false clears them.
        /// </summary>
        private void OnGroupCheckCommand(bool? isChecked)
        {
            if (!isChecked.HasValue)
            {
                return;
            }

            if (isChecked.HasValue && isChecked.Value)
            {
                this.OnChangesCheckAllCommand();
            }
            else
            {
                this.OnChangesClearAllCommand();
            }
        }

        private bool isnotLatest;

        /// <summary>
        /// Raises the notification on every assignment, even when the value does not change.
        /// </summary>
        public bool IsNotLatest
        {
            get
            {
                return isnotLatest;
            }
            set
            {
                if (isnotLatest != value)
                {
                    isnotLatest = value;
                }
                OnPropertyChanged(nameof(this.IsNotLatest));
            }
        }

        private string isnotlatestTooltip = "";
        public string IsNotLatestTooltip
        {
            get
            {
                return isnotlatestTooltip;
            }
            set
            {
                this.isnotlatestTooltip = value;
                this.OnPropertyChanged(nameof(this.IsNotLatestTooltip));
            }
        }

        /// <summary>
        /// Returns null, and clears IsNotLatest, when there is no valid activity or it belongs to
        /// another project. When the newest activity differs from the last valid one, it flags
        /// IsNotLatest, forces IsNewEcadActivity false and builds a tooltip from the newest
        /// revision. Example: valid R1 and newest R2 gives R1's activity back, with a tooltip
        /// showing R2's local time and comment plus R2's error messages if its issues are loaded.
        /// </summary>
        private UserActivityViewModel LastEcadActivity()
        {
            var activity = this.serverActivitiesViewModel.LastValidEcadActivity;
            if (activity == null)
            {
                IsNotLatest = false;
                return null;
            }

            if (activity.DesignRevisionData.ProjectID != currentProjectGuid)
            {
                IsNotLatest = false;
                return null;
            }

            var last = serverActivitiesViewModel.LastEcadActivity;
            if (last != activity)
            {
                IsNotLatest = true;
                IsNewEcadActivity = false;
                IsNotLatestTooltip = string.Format(Property.FailedRevision01Tooltip, last.DesignRevisionData.Timestamp.ToLocalTime(), last.DesignRevisionData.Comment);
                if (last.IssuesLoaded)
                {
                    // Issues are read through the application dispatcher, since this method is
                    // also called from a task continuation in FinishPulling.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        IsNotLatestTooltip += string.Join(Environment.NewLine, last.Issues.Where(i => i.IsError).Select(i => i.Message));
                    });
                }
            }
            else
            {
                IsNotLatest = false;
            }

            return activity;
        }

        /// <summary>
        /// While the panel is active and the list is open, revision updates are ignored, so an open
        /// review is not cleared underneath the user; otherwise a LastEcadRevision change runs the
        /// standard reset.
        /// </summary>
        private void ServerActivitiesPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            using (new ScopesLogger(this.errorHandlingService, false))
            {
                if (this.IsActive && this.ShowChanges)
                {
                    return;
                }

                if (e.PropertyName == "LastEcadRevision")
                {
                    this.ClearActionData();
                    this.ShowChanges = false;
                    this.Activity = LastEcadActivity();
                    this.IsNewEcadActivity = this.IsUnAcknowledgedActivity(this.Activity);
                    this.IsActive = this.IsNewEcadActivity || this.IsActive;
                    if (this.Activity != null || this.IsNewEcadActivity)
                    {
                        this.OnNewEcadActivity();
                    }
                }
            }
        }

        /// <summary>
        /// Compares with milliseconds truncated. Example: an activity at 10:00:00.750 becomes
        /// 10:00:00, which is not later than an acknowledgement at 10:00:00, so it counts as
        /// acknowledged. A null activity or no current project gives false.
        /// </summary>
        private bool IsUnAcknowledgedActivity(UserActivityViewModel activity)
        {
            if (activity == null || this.projectService.CurrentProject == null)
            {
                return false;
            }

            return activity.Timestamp.TruncateMilliseconds() > this.projectService.CurrentProject.LastChangeNotificationAcknowledgement;
        }

        /// <summary>
        /// After a successful detection this reloads the activity, and the list stays visible only
        /// when an activity exists, because ShowChanges is set from IsActive.
        /// </summary>
        public void OnShowChanges()
        {
            using (new ScopesLogger(this.errorHandlingService, false))
            {
                this.ClearActionData();
                this.ViewCommandExecute();

                // When detection aborts or logs warnings or errors, ViewCommandExecute has already
                // cleared the log and closed the view.
                if (!this.ShowChanges)
                {
                    return;
                }

                this.Activity = this.LastEcadActivity();
                this.IsNewEcadActivity = this.IsUnAcknowledgedActivity(this.Activity);
                this.IsActive = this.Activity != null;
                this.ShowChanges = this.IsActive;
            }
        }

        /// <summary>
        /// Recomputes the aggregate flags from the items in order: HasAcceptedChanges first,
        /// because AcceptColumnHeaderState reads it, then the header state.
        /// </summary>
        public void OnItemAcceptedStateChanged(bool isAccepted)
        {
            this.HasAcceptedChanges = this.Changes != null && this.Changes.Where(c => c.Accepted).Any();
            this.GroupChecked = this.AcceptColumnHeaderState();
            this.OnPropertyChanged(nameof(this.CanApplyChanges));
        }

        /// <summary>
        /// No list gives null. Some items accepted while a valid item is still unaccepted gives
        /// null. Otherwise the result is HasAcceptedChanges. Example: three valid items with two
        /// accepted gives null; all accepted gives true; none accepted gives false. Invalid
        /// unaccepted items do not make the state indeterminate.
        /// </summary>
        private bool? AcceptColumnHeaderState()
        {
            var hasAvailable = this.Changes != null && this.Changes.Where(c => !c.IsInvalid && !c.Accepted).Any();

            // Checked or unchecked
            if (!(this.Changes == null || this.HasAcceptedChanges && hasAvailable))
                return this.HasAcceptedChanges;

            // Indeterminate
            return null;
        }

        /// <summary>
        /// The preview must be ended with the captured indication context before ClearActionData
        /// sets that context to null. Acknowledging first makes the following
        /// IsUnAcknowledgedActivity return false for the current activity.
        /// </summary>
        private void DiscardCommandExecute()
        {
            if (this.IsNewEcadActivity && this.Activity != null)
            {
                this.projectService.UpdateLastAcknowledgement(this.Activity.Timestamp);
            }

            this.changeIndicationService.EndPreviewMode(this.currentIndicationBoardContext);
            this.ClearActionData();
            this.ShowChanges = false;
            this.Activity = LastEcadActivity();
            this.IsNewEcadActivity = IsUnAcknowledgedActivity(Activity);
            this.IsActive = IsNewEcadActivity;
        }

        /// <summary>
        /// Errors and warnings take precedence over important entries. Example: a log with one
        /// Important and one Warning entry gives Failed; a log with only Important entries gives
        /// SuccessWithWarnings; an empty log gives Success.
        /// </summary>
        private void RaiseOperationStatus()
        {
            if (this.errorHandlingService.WarningsAndErrors.Any(entry => entry.Level == LogEntry.Status.Error || entry.Level == LogEntry.Status.Warning))
            {
                this.OperationStatusResult = DataModel.OperationStatus.Failed;
            }
            else if (this.errorHandlingService.WarningsAndErrors.Any(entry => entry.Level == LogEntry.Status.Important))
            {
                this.OperationStatusResult = DataModel.OperationStatus.SuccessWithWarnings;
            }
            else
            {
                this.OperationStatusResult = DataModel.OperationStatus.Success;
            }
        }

        private void ReleaseOperationStatus()
        {
            this.OperationStatusResult = null;
        }

        /// <summary>
        /// These three fields are captured from the detection data in ViewCommandExecute, passed to
        /// ApplyChanges on accept, and set to null by ClearActionData.
        /// </summary>
        private object latestDesignFromRepo;
        private object currentDesign;
        private IndicationContext currentIndicationBoardContext;

        /// <summary>
        /// The log is cleared first so that the status banner reflects only this apply. The
        /// revision recorded on the server is the activity's revision, or the project's last good
        /// revision when there is no activity.
        /// </summary>
        private void AcceptCommandExecute()
        {
            using (var scopedLogger = new ScopesLogger(this.errorHandlingService, false))
            {
                try
                {
                    this.errorHandlingService.ClearLog();

                    this.OnPullStarted();
                    this.IsAcceptInProgress = true;
                    if (this.IsNewEcadActivity && this.Activity != null)
                    {
                        this.projectService.UpdateLastAcknowledgement(this.Activity.Timestamp);
                    }

                    var connection = this.serverConnectionService.CheckConnectionStatus(false);
                    DesignRevisionData latestRevision;
                    if (this.Activity != null)
                    {
                        latestRevision = Activity.DesignRevisionData;
                    }
                    else
                    {
                        List<IssueDescriptor> issues;
                        DesignRevisionData lastValidRevision;
                        HttpStatusCode status;
                        latestRevision = this.repositoryService.GetLastGoodRevision(connection, this.projectService.CurrentProject.ID, RepositoryDomain.Primary, false, out issues, out lastValidRevision, out status);
                    }

                    // Items that are accepted, or not read-only, take part; read-only unaccepted
                    // items fall into neither list. This is a deferred query over the list held at
                    // this point, so later uses re-enumerate it and see the Accepted flags as they
                    // are at that time.
                    var applying = this.Changes.Where(model => model.Accepted || !model.IsReadonly);
                    var accepted = applying.Where(x => x.Accepted).ToList();
                    var notAccepted = applying.Where(x => !x.Accepted).ToList();

                    scopedLogger.Debug("Appying accepted changes:");
                    foreach (var changeItem in accepted)
                    {
                        scopedLogger.Debug($"{changeItem.ChangeData}");
                    }

                    // The preview is ended before the design is modified.
                    this.changeIndicationService.EndPreviewMode(currentIndicationBoardContext);
                    var data = new UserActionsData
                    {
                        LatestDesignFromRepo = this.latestDesignFromRepo,
                        CurrentDesign = this.currentDesign,
                        DefinedMbaPcbPaths = CollectDefinedMbaPcbPaths(accepted),
                        DefinedPcbVariants = CollectSelectedVariants(accepted),
                    };
                    this.ChangesApplicationStarted?.Invoke(this, EventArgs.Empty);
                    try
                    {
                        this.userActionService.ApplyChanges(data, accepted.Select(i => i.ChangeData).ToList(), notAccepted.Select(i => i.ChangeData).ToList());
                    }
                    finally
                    {
                        this.ChangesApplicationDone?.Invoke(this, EventArgs.Empty);
                    }

                    // Connection status is checked again after applying, and the result is
                    // recorded on the server only when a connection exists.
                    connection = this.serverConnectionService.CheckConnectionStatus(false);
                    if (connection != null && applying != null)
                    {
                        var projectToApplyChanges = this.projectService.CurrentProject;
                        var commit = applying.Where(x => !x.Accepted).ToList();
                        // Example: three participating items with one unaccepted produce the
                        // comment "Not all applied" and item states Applied, Applied, Rejected,
                        // each identified by object type and name.
                        var changesApoplication = new ChangeApplication { CollaborationGuid = latestRevision.ID, Comment = commit.Any() ? "Not all applied" : "" };
                        var changesApplicationResultsItems = applying.Select(c => new ChangeApplicationItem { ChangeType = c.ChangeType, Comment = c.Comment, ObjectId = $"{c.ObjectType}: {c.ObjectName}", State = c.Accepted ? "Applied" : "Rejected" });

                        // Runs without being awaited; its exceptions are caught and logged here.
                        // The project is captured before the task starts, so a later project
                        // switch does not redirect the save. On success, other clients are
                        // notified and the applications for this revision are reloaded.
                        Task.Run(() =>
                        {
                            try
                            {
                                this.errorHandlingService.Logger.Debug("Saving change application on server");
                                var applicationGuid = this.repositoryService.PutApplyChanges(connection, projectToApplyChanges, changesApoplication, changesApplicationResultsItems);
                                if (!string.IsNullOrEmpty(applicationGuid))
                                {
                                    var notification = new ChangeApplicationNotification
                                    {
                                        ChangeApplicationGuid = applicationGuid,
                                        CollaborationGuid = changesApoplication.CollaborationGuid,
                                        ProjectGuid = projectToApplyChanges.ID,
                                    };

                                    this.errorHandlingService.Logger.Debug("Notifying about new change application");
                                    this.notificationService.SendNotification(NotificationMessage.CreateNotificationMessage(projectToApplyChanges.ID, StringUtilities.Serialize(notification)));

                                    this.serverActivitiesViewModel.ReloadApplications(latestRevision.ID);
                                }
                                else
                                {
                                    this.errorHandlingService.Logger.Error("Failed to created change application");
                                }
                            }
                            catch (Exception e)
                            {
                                this.errorHandlingService.Logger.Error(e, "Failed to save change application information due to: " + e.Message);
                            }
                        });
                    }

                    // FinishPulling clears IsAcceptInProgress itself; the finally block also
                    // clears it when an exception escapes before that point.
                    this.FinishPulling();
                }
                finally
                {
                    this.IsAcceptInProgress = false;
                }
            }
        }

        /// <summary>
        /// Collects the chosen PCB path for each added multiboard PCB part, keyed by its managed
        /// project GUID; items without a path are skipped, and a later item with the same GUID
        /// overwrites an earlier one.
        /// </summary>
        private Dictionary<string, string> CollectDefinedMbaPcbPaths(List<ChangeItemViewModel> changes)
        {
            var definedPaths = new Dictionary<string, string>();
            foreach (var model in changes)
            {
                if (!this.IsMbaAddedPcbChange(model.ChangeData) || string.IsNullOrEmpty(model.PcbPath))
                    continue;

                if (!(model.ChangeData.Changes.First().MbaObject is IMbaPartPcb pcbPart))
                    continue;

                definedPaths[pcbPart.ManagedProjectGuid] = model.PcbPath;
            }

            return definedPaths;
        }

        /// <summary>
        /// Takes only added PCB parts with a real variant selection and no PCB path, so a defined
        /// path wins over a variant for the same item. When the selected entry carries no Variant
        /// object, a fixed fallback string is stored as its ID.
        /// </summary>
        private Dictionary<string, string> CollectSelectedVariants(List<ChangeItemViewModel> changes)
        {
            var definedPcbVariants = new Dictionary<string, string>();
            foreach (var model in changes)
            {
                var canSelectVariant = this.IsMbaAddedPcbChange(model.ChangeData) &&
                                       model.SelectedVariant != null &&
                                       !model.SelectedVariant.IsNoVariant &&
                                       string.IsNullOrEmpty(model.PcbPath);
                if (!canSelectVariant)
                    continue;

                if (!(model.ChangeData.Changes.First().MbaObject is IMbaPartPcb pcbPart))
                    continue;

                definedPcbVariants[pcbPart.ManagedProjectGuid] = model.SelectedVariant.Variant?.UniqueId ?? "000000000000000000000000000000000";
            }

            return definedPcbVariants;
        }

        /// <summary>
        /// The status is shown at once, and the reset plus the refresh of boards, project list and
        /// active document run in a continuation after the configured show delay. Only the board
        /// definition update is explicitly marshalled to the application dispatcher.
        /// </summary>
        private void FinishPulling()
        {
            this.IsAcceptInProgress = false;

            this.RaiseOperationStatus();
            Task.Delay(UiUtils.OperationResultShowDelay)
                .ContinueWith(task =>
                {
                    this.ReleaseOperationStatus();

                    this.ClearActionData();
                    this.ShowChanges = false;
                    this.Activity = this.LastEcadActivity();
                    this.IsNewEcadActivity = this.IsUnAcknowledgedActivity(this.Activity);
                    this.IsActive = this.IsNewEcadActivity;

                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        this.serverActivitiesViewModel.BoardDefinitionViewModel.UpdateCommand.Execute(null);
                    });

                    this.serverActivitiesViewModel.LoggedInViewModel.UpdateProjectsList(false);
                    this.serverActivitiesViewModel.LoggedInViewModel.UpdateActiveDocumentByCurrentProject();
                    this.userActionService.UserActionPostBuild();
                });
        }

        /// <summary>
        /// Setting GroupChecked to null runs no check or clear command, and a null Changes makes
        /// the check/clear commands return early until the next view. Change previews are cancelled
        /// as well.
        /// </summary>
        private void ClearActionData()
        {
            this.HasPullChanges = false;
            this.HasAcceptedChanges = false;
            this.GroupChecked = null;
            this.Changes = null;
            this.latestDesignFromRepo = null;
            this.currentDesign = null;
            this.currentIndicationBoardContext = null;
            this.changeIndicationService.CancelAllChangePreviews();
            this.IsNoIncomingDesign = false;
        }

        /// <summary>
        /// The guard stops when the active context is a sub-assembly whose project is not among the
        /// available projects, and only refreshes the project list instead. A null context has
        /// equal null IDs, so it passes the guard.
        /// </summary>
        private void ViewCommandExecute()
        {
            using (new ScopesLogger(this.errorHandlingService, false))
            {
                var activeProject = this.documentService.ActiveProjectContext;
                if (activeProject?.ProjectAssemblyId != activeProject?.RootAssemblyId && 
                    !this.documentService.GetAvailableProjects(false).Any(p => p.ID == activeProject.ID))
                {
                    this.loggedInViewModel.UpdateProjectsList(true);
                    return;
                }

                this.OnPullStarted();
                // Viewing counts as acknowledging, so the new-activity flag is recomputed right
                // after the acknowledgement timestamp is updated.
                if (this.IsNewEcadActivity && this.Activity != null)
                {
                    this.projectService.UpdateLastAcknowledgement(this.Activity.Timestamp);
                    this.IsNewEcadActivity = this.IsUnAcknowledgedActivity(this.Activity);
                }

                this.errorHandlingService.Logger.Info("Pulling changes to view for " + this.projectService.CurrentProject.Name + " (" + this.projectService.CurrentProject.ID + ")");
                this.ShowChanges = true;
                var data = new UserActionsData();
                // When detection reports a newer activity, the whole view is restarted recursively
                // and this result is dropped.
                var changes = this.userActionService.DetectIncomingDesignChanges(data, out var cancel, out var noIncomingDesign, out var newActivity);
                if (newActivity)
                {
                    this.ViewCommandExecute();
                    return;
                }
                // A null result becomes an empty list, so the code below can enumerate Changes
                // without a null check.
                this.Changes = changes != null ? changes.Select(c => this.factory.CreateChangeItemViewModel(this, c, data, hostingEnvironmentService)).ToList() : new List<ChangeItemViewModel>();
                this.IsNoIncomingDesign = noIncomingDesign;
                // On a cancel or a logged warning or error the list is not shown: unless cancelled,
                // the status banner is set from the log (shown for 2.5 seconds before the pending
                // state is cleared), and then the log is cleared.
                if (cancel || this.errorHandlingService.WarningsAndErrors.Any(e => e.Level == LogEntry.Status.Warning || e.Level == LogEntry.Status.Error))
                {
                    if (!cancel)
                    {
                        this.RaiseOperationStatus();
                        Task.Delay(UiUtils.OperationResultShowDelay)
                            .ContinueWith(task =>
                            {
                                this.ReleaseOperationStatus();
                                this.ClearActionData();
                            });
                    }
                    this.errorHandlingService.ClearLog();
                    this.ShowChanges = false;
                    return;
                }

                // Items are ticked by default, except read-only ones and those marked not accepted
                // by default.
                this.OnChangesCheckAllCommand();

                this.latestDesignFromRepo = data.LatestDesignFromRepo;
                this.currentDesign = data.CurrentDesign;
                this.currentIndicationBoardContext = data.CurrentIndicationBoardContext;
                this.HasPullChanges = this.Changes != null && this.Changes.Any();
                this.HasAcceptedChanges = this.Changes != null && this.Changes.Where(c => c.Accepted).Any();
                this.GroupChecked = this.AcceptColumnHeaderState();

                // Without a connection the list is still shown, but no design downloads start.
                var connection = this.serverConnectionService.CheckConnectionStatus(false);
                if (connection == null)
                {
                    return;
                }

                // First pass: one download per managed project GUID of added PCB parts, followed
                // by a variant update. Second pass: changes to PCB documents or libraries reuse
                // that download when the GUID matches, or start their own. Example: an added
                // PcbDoc and a PcbLib change for the same GUID share one download, so the counter
                // is raised once. An added PcbDoc change matches both passes and receives both
                // updates.
                var mbaAddedChanges = this.Changes.Where(model => this.IsMbaAddedPcbChange(model.ChangeData));
                var changesByPcbManagedProjGuid = this.GroupMbaAddedChangesByManagedProjectGuid(mbaAddedChanges);
                var pcbManagedProjDownloadGuids = new Dictionary<string, Task<IDesignData>>();

                foreach (var group in changesByPcbManagedProjGuid)
                {
                    this.IncrementInProgress();
                    var guid = group.Key;
                    var changesToUpdate = group.Value;
                    var pcbManagedProjDataDownloadingTask = Task.Run(() => this.DownloadDesign(guid, connection));
                    pcbManagedProjDataDownloadingTask.ContinueWith(task =>
                    {
                        this.UpdateVariantsChangesWithDesignData(changesToUpdate, task.Result);
                    });
                    pcbManagedProjDownloadGuids.Add(guid, pcbManagedProjDataDownloadingTask);
                }

                var partChanges = this.Changes.Where(model => this.IsMbaChange(model.ChangeData));
                var changesByManagedProjGuid = this.GroupMbaAddedChangesByManagedProjectGuid(partChanges);
                foreach (var group in changesByManagedProjGuid)
                {
                    Task<IDesignData> pcbManagedProjDataDownloadingTask;
                    if (!pcbManagedProjDownloadGuids.TryGetValue(group.Key, out pcbManagedProjDataDownloadingTask))
                    {
                        this.IncrementInProgress();
                        pcbManagedProjDataDownloadingTask = Task.Run(() => this.DownloadDesign(group.Key, connection));
                        pcbManagedProjDataDownloadingTask.ContinueWith(task =>
                        {
                            this.UpdateChangesWithDesignData(group.Value, task.Result);
                        });
                    }
                    else
                    {
                        pcbManagedProjDataDownloadingTask.ContinueWith(task =>
                        {
                            this.UpdateChangesWithDesignData(group.Value, task.Result);
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Items whose first change is not a DesignChangeItem with a PCB part object are skipped.
        /// Keys use the dictionary's default, case-sensitive string comparison.
        /// </summary>
        private Dictionary<string, List<ChangeItemViewModel>> GroupMbaAddedChangesByManagedProjectGuid(IEnumerable<ChangeItemViewModel> added)
        {
            var changesGroupedByManagedProjectGuid = new Dictionary<string, List<ChangeItemViewModel>>();
            foreach (var model in added)
            {
                if (!(model.ChangeData?.Changes?.FirstOrDefault() is DesignChangeItem firstChange))
                    continue;
                if (!(firstChange.MbaObject is IMbaPartPcb pcbPart))
                    continue;

                var pcbManagedProjGuid = pcbPart.ManagedProjectGuid;
                if (!changesGroupedByManagedProjectGuid.TryGetValue(pcbManagedProjGuid, out var pcbChanges))
                {
                    pcbChanges = new List<ChangeItemViewModel>();
                    changesGroupedByManagedProjectGuid[pcbManagedProjGuid] = pcbChanges;
                }

                pcbChanges.Add(model);
            }

            return changesGroupedByManagedProjectGuid;
        }

        /// <summary>
        /// Non-zero while any design download started by ViewCommandExecute is still running;
        /// CanApplyChanges reads it.
        /// </summary>
        public bool IsInProgress => this.inProgressCount != 0;

        private uint inProgressCount;

        private readonly object inProgressLock = new object();

        /// <summary>
        /// Called before each download task starts, and DownloadDesign's finally block decrements
        /// the counter, so each started download is counted once in each direction.
        /// </summary>
        private void IncrementInProgress()
        {
            lock (this.inProgressLock)
            {
                this.inProgressCount++;
            }
            this.OnPropertyChanged(nameof(this.CanApplyChanges));
        }

        /// <summary>
        /// Runs on the download's thread-pool thread, so the CanApplyChanges notification is raised
        /// from that thread, outside the lock.
        /// </summary>
        private void DecrementInProgress()
        {
            lock (this.inProgressLock)
            {
                this.inProgressCount--;
            }
            this.OnPropertyChanged(nameof(this.CanApplyChanges));
        }

        /// <summary>
        /// Variant updates are used for added PCB parts, while UpdateChangesWithDesignData is used
        /// for all PCB document and library changes.
        /// </summary>
        private void UpdateVariantsChangesWithDesignData(List<ChangeItemViewModel> changes, IDesignData designData)
        {
            foreach (var change in changes)
            {
                change.UpdateByDesignData(designData);
            }
        }

        private void UpdateChangesWithDesignData(List<ChangeItemViewModel> changes, IDesignData designData)
        {
            foreach (var change in changes)
            {
                change.UpdateChangesByDesignData(designData);
            }
        }

        /// <summary>
        /// Fetches the latest revision, not the last good one, and returns null when there is none.
        /// The finally block decrements the counter even when the download throws.
        /// </summary>
        private IDesignData DownloadDesign(string projectGuid, ServerConnectionData connection)
        {
            try
            {
                var lastRevision = this.repositoryService.GetLastRevision(connection, projectGuid,
                    RepositoryDomain.Primary,
                    false, out var _);
                return lastRevision != null
                    ? Common.ProjectUtils.DownloadDesignData(lastRevision, repositoryService,
                        designImportService, errorHandlingService, connection, this.localSettings, this.cancellationTokenSource.Token)
                    : null;
            }
            finally
            {
                this.DecrementInProgress();
            }
        }

        private bool ViewCommandCanExecute()
        {
            return this.hostingEnvironmentService.BoardModificationEnabled && !this.ShowChanges;
        }

        /// <summary>
        /// Previews are cancelled before any check, so clearing the list also clears the board
        /// preview. Component changes are keyed by designator, keeping the first per designator;
        /// grouping before ToDictionary prevents duplicate-key failures. Example: selected changes
        /// to U1 plus a net change associated with U1 preview only the U1 change.
        /// </summary>
        private void OnSelectedItemChanged()
        {
            using (new ScopesLogger(this.errorHandlingService, false))
            {
                this.changeIndicationService.CancelAllChangePreviews();
                if (this.Changes == null)
                {
                    return;
                }

                var selected = this.Changes.Where(i => i.IsSelected).Select(i => i.ChangeData);
                var componentChanges = selected.SelectMany(x => x.Changes).Where(x => x.ObjectType == DataChangeObjectType.Component).GroupBy(x => x.ObjectDesignator).ToDictionary(x => x.Key, x => x.First());
                var selectedChanges = selected.SelectMany(x => x.Changes).Where(
                    x =>
                    {
                        if (x.ObjectType == DataChangeObjectType.Net &&
                            x.AssociatedComponentDesignator != null &&
                            componentChanges.ContainsKey(x.AssociatedComponentDesignator))
                        {
                            return false; // This filters out net changes that are caused by component changes so that they don't break the preview
                        }
                        return true;
                    }
                ).ToArray();

                if (selectedChanges.Length > 0)
                {
                    this.changeIndicationService.ShowChangesPreview(currentIndicationBoardContext, selectedChanges);
                }
            }
        }

        /// <summary>
        /// Only ever sets Accepted to true, so items already accepted, including read-only ones,
        /// keep their state.
        /// </summary>
        private void OnChangesCheckAllCommand()
        {
            if (this.Changes == null)
            {
                return;
            }

            foreach (var model in this.Changes)
            {
                if (model.IsReadonly)
                    continue;
                if (model.NotAcceptedByDefault)
                    continue;

                model.Accepted = true;
            }
        }

        /// <summary>
        /// Read-only items keep their state; every other item is cleared.
        /// </summary>
        private void OnChangesClearAllCommand()
        {
            if (this.Changes == null)
            {
                return;
            }

            foreach (var model in this.Changes.Where(c => !c.IsReadonly))
            {
                model.Accepted = false;
            }
        }

        /// <summary>
        /// Same rules as check-all, applied only to items with IsSelected set.
        /// </summary>
        private void OnChangesCheckSelectedCommand()
        {
            if (this.Changes == null)
            {
                return;
            }

            var selectedChanges = this.Changes.Where(c => c.IsSelected);
            foreach (var model in selectedChanges)
            {
                if (model.IsReadonly)
                    continue;
                if (model.NotAcceptedByDefault)
                    continue;

                model.Accepted = true;
            }
        }

        /// <summary>
        /// Clears only items that are both selected and not read-only.
        /// </summary>
        private void OnChangesClearSelectedCommand()
        {
            if (this.Changes == null)
            {
                return;
            }

            var selectedChanges = this.Changes.Where(c => c.IsSelected && !c.IsReadonly);
            foreach (var model in selectedChanges)
            {
                model.Accepted = false;
            }
        }

        private void OnPullStarted()
        {
            this.PullStarted?.Invoke(this, null);
        }

        /// <summary>
        /// Looks only at the first change: it must add a PCB document whose multiboard object is a
        /// PCB part. An empty change list gives false.
        /// </summary>
        public bool IsMbaAddedPcbChange(DesignChangeItemsViewModel model)
        {
            var firstChange = model.Changes.FirstOrDefault();
            if (firstChange == null)
            {
                return false;
            }

            if (firstChange.ObjectType != DataChangeObjectType.PcbDoc)
            {
                return false;
            }

            if (firstChange.ChangeType != DataChangeType.Add)
            {
                return false;
            }

            if (!(firstChange.MbaObject is IMbaPartPcb))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Like IsMbaAddedPcbChange, but it accepts PCB documents or libraries with any change
        /// type.
        /// </summary>
        public bool IsMbaChange(DesignChangeItemsViewModel model)
        {
            var firstChange = model.Changes.FirstOrDefault();
            if (firstChange == null)
            {
                return false;
            }

            if ((firstChange.ObjectType != DataChangeObjectType.PcbDoc) && (firstChange.ObjectType != DataChangeObjectType.PcbLib))
            {
                return false;
            }

            if (!(firstChange.MbaObject is IMbaPartPcb))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Matches managed project GUIDs ignoring case and sets the path on every matching added
        /// PCB part, which also excludes those items from variant collection on accept;
        /// CanApplyChanges is re-evaluated afterwards.
        /// </summary>
        public void UpdateMbaChangesByManagedProjectGuidWithPcbPath(string pcbObjectManagedProjectGuid, string pcbPath)
        {
            if (this.Changes == null)
            {
                return;
            }

            var mbaAddedChanges = this.Changes.Where(model => this.IsMbaAddedPcbChange(model.ChangeData));
            foreach (var mbaAddedChange in mbaAddedChanges)
            {
                var mbaPcb = mbaAddedChange.ChangeData.Changes.First().MbaObject as IMbaPartPcb;
                if (!mbaPcb.ManagedProjectGuid.Equals(pcbObjectManagedProjectGuid, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                mbaAddedChange.PcbPath = pcbPath;
            }
            this.OnPropertyChanged(nameof(this.CanApplyChanges));
        }

        /// <summary>
        /// Selects the corresponding entry in each matching item's own variant list: the no-variant
        /// entry, the entry with no variant object, or the entry whose unique ID equals the given
        /// one ignoring case. Items without a variant list, or with no match, keep their current
        /// selection.
        /// </summary>
        public void UpdateMbaChangesByManagedProjectGuidWithSelectedVariant(string pcbObjectManagedProjectGuid, VariantVM variant)
        {
            if (this.Changes == null)
            {
                return;
            }

            var mbaAddedChanges = this.Changes.Where(model => this.IsMbaAddedPcbChange(model.ChangeData));
            foreach (var mbaAddedChange in mbaAddedChanges)
            {
                var mbaPcb = mbaAddedChange.ChangeData.Changes.First().MbaObject as IMbaPartPcb;
                if (!mbaPcb.ManagedProjectGuid.Equals(pcbObjectManagedProjectGuid, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                if (mbaAddedChange.Variants == null)
                {
                    continue;
                }

                VariantVM variantOfChange;
                if (variant.IsNoVariant)
                {
                    variantOfChange = mbaAddedChange.Variants.FirstOrDefault(vm => vm.IsNoVariant);
                }
                else if (variant.Variant == null)
                {
                    variantOfChange = mbaAddedChange.Variants.FirstOrDefault(vm => !vm.IsNoVariant && vm.Variant == null);
                }
                else
                {
                    variantOfChange = mbaAddedChange.Variants.FirstOrDefault(vm => !string.IsNullOrEmpty(vm.Variant?.UniqueId) && vm.Variant.UniqueId.Equals(variant.Variant.UniqueId, StringComparison.OrdinalIgnoreCase));
                }

                if (variantOfChange != null)
                {
                    mbaAddedChange.SetSelectedVariant(variantOfChange);
                }
            }
        }

        /// <summary>
        /// Public hook for other views to re-evaluate CanApplyChanges after they change item state.
        /// </summary>
        public void UpdateStatus()
        {
            this.OnPropertyChanged(nameof(this.CanApplyChanges));
        }
    }
}
