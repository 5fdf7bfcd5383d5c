/*
 * Drives the panel that pulls incoming ECAD design changes into the current board. It tracks the
 * latest valid ECAD activity for the current project and decides whether that activity is still
 * unacknowledged. On request it detects incoming changes and wraps each one in a
 * ChangeItemViewModel that the user can accept or clear. Events from the project, document,
 * server-activity, hosting and UI services all lead into the same reset sequence: ClearActionData,
 * refresh Activity, recompute IsNewEcadActivity and IsActive, then raise NewEcadActivity. For MBA
 * changes that carry an IMbaPartPcb, the latest design of each managed project is downloaded on
 * pool threads, and a lock-guarded counter keeps CanApplyChanges false until every download has
 * finished. The constructor must satisfy the imports before it subscribes to any imported service,
 * and Dispose detaches each handler the constructor attached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Repository;
using Melnotro.Designer.Mechatronic.Contracts.UI;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Design.ChangeMigration.Core;
using Melnotro.Designer.Mechatronic.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Plugin.DataModel;
using Melnotro.Designer.Mechatronic.Plugin.Infrastructure;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using Melnotro.Designer.Mechatronic.UI2.Views.DetailsView.Verification;
using Melnotro.Designer.Mechatronic.Utils;
using NLog;
using NLog.Fluent;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public partial class PullViewModel : ViewModelBase
    {
        /// <summary>
        /// Satisfies this instance's imports, resolves the UI and analytics services, and builds
        /// one ChangeItemViewModel for each detected change in ViewCommandExecute.
        /// </summary>
        private readonly ViewModelFactory factory;
        private readonly IUiService uiService;

        /// <summary>
        /// Shared activity data. A change to its LastEcadRevision triggers a reset, and the
        /// IsNewEcadActivity setter writes AcknowledgingActivity back into it. Dispose sets it to
        /// null, so the setter checks it before use.
        /// </summary>
        private DataModel.ServerActivitiesData serverActivities;
        
        /// <summary>
        /// Backing field for Activity. It is never assigned directly, so the PropertyChanged
        /// subscription always follows the current value.
        /// </summary>
        private UserActivityViewModel activeMessage;
        private ServerActivitiesViewModel serverActivitiesViewModel;

        private bool isNewEcadActivity;
        private bool isActive;
        private bool showChanges;
        private bool isNoIncomingDesign;

        /// <summary>
        /// Starts as an empty list but becomes null after every ClearActionData. For that reason
        /// every command and CanApplyChanges check it for null before use.
        /// </summary>
        private List<ChangeItemViewModel> changes = new List<ChangeItemViewModel>();
        /// <summary>
        /// Tri-state value for the accept column header: true when all valid items are accepted,
        /// false when none are, null for a mixed state or when there is no list.
        /// </summary>
        private bool? groupChecked;
        private bool hasPullChanges;
        private bool hasAcceptedChanges;
        private bool isAcceptInProgress;

        /// <summary>
        /// Captured from UserActionsData after a successful detection and reset to null by
        /// ClearActionData.
        /// </summary>
        private object latestDesignFromRepo;
        private object currentDesign;
        /// <summary>
        /// Board context that ShowChangesPreview and EndPreviewMode work on. It is null until a
        /// detection succeeds and again after each ClearActionData.
        /// </summary>
        private IndicationContext currentIndicationBoardContext;

        private ChangeItemViewModel selectedItem;
        /// <summary>
        /// Project ID that the panel state belongs to. ProjectServiceProjectChanged compares it
        /// with the current project to skip redundant resets, and LastEcadActivity uses it to
        /// reject activities from other projects. The constructor must set it before its first
        /// LastEcadActivity call.
        /// </summary>
        private string currentProjectGuid;
        private LoggedInViewModel loggedInViewModel;
        /// <summary>
        /// Its token is passed to every design download started by ViewCommandExecute.
        /// </summary>
        private readonly CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// The imported fields stay null until SatisfyImportsOnce runs at the start of the
        /// constructor. analyticsService is also reassigned from Resolve right after the import.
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

        [Import]
        private ILocalSettings localSettings;

        /// <summary>
        /// Reports whether the board indication service is running at the moment of the read. No
        /// change notification is raised for it.
        /// </summary>
        public bool IsPreviewRunning => boardIndicationService.IsRunning;

        /// <summary>
        /// Backing field for AdvancedHistorySupported. ProjectServiceProjectChanged writes this
        /// field directly, so that write raises no notification for AdvancedHistorySupported.
        /// </summary>
        private bool advancedHistorySupported = false;

        public bool AdvancedHistorySupported
        {
            get => advancedHistorySupported;
            private set
            {
                if (advancedHistorySupported != value)
                {
                    advancedHistorySupported = value;
                    this.OnPropertyChanged(nameof(AdvancedHistorySupported));
                }
            }
        }

        /// <summary>
        /// True only when the local setting does not disable the feature and the server connection
        /// allows at least one of the two feature names.
        /// </summary>
        public bool AdvancedHistoryLicensed => !LocalSettingsUtils.DisableAdvancedHistory && ( serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedHistory") || 
                                                                                              serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedHistory.ALPHA"));

        /// <summary>
        /// False when the document service or its active project context is missing. Its
        /// notification is raised at the end of every ProjectServiceProjectChanged pass that gets
        /// past the early returns.
        /// </summary>
        public bool IsMultiboardProject => documentService?.ActiveProjectContext?.IsMultiboard ?? false;

        public bool IsActive
        {
            get { return this.isActive; }
            private set
            {
                if (this.isActive != value)
                {
                    this.isActive = value;
                    this.OnPropertyChanged(nameof(IsActive));                    
                }
            }
        }

        /// <summary>
        /// The setter moves the PropertyChanged subscription from the old activity to the new one,
        /// so an IsError change on the shown activity refreshes CanApplyChanges. Setting null, as
        /// Dispose does, drops the subscription.
        /// </summary>
        public UserActivityViewModel Activity
        {
            get { return this.activeMessage; }
            private set
            {
                if (this.activeMessage != value)
                {
                    if (this.activeMessage != null)
                    {
                        this.activeMessage.PropertyChanged -= ActiveMessage_PropertyChanged;
                    }

                    this.activeMessage = value;

                    if (this.activeMessage != null)
                    {
                        this.activeMessage.PropertyChanged += ActiveMessage_PropertyChanged;
                    }

                    this.OnPropertyChanged(nameof(Activity));
                    
                }
            }
        }

        /// <summary>
        /// Only IsError matters here, because CanApplyChanges is the one property on this model
        /// that reads it.
        /// </summary>
        private void ActiveMessage_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(UserActivityViewModel.IsError))
            {
                this.OnPropertyChanged(nameof(CanApplyChanges));
            }
        }

        /// <summary>
        /// Changes are compared by reference, so only replacing the list raises a notification.
        /// Toggling Accepted on an item goes through OnItemAcceptedStateChanged instead.
        /// </summary>
        public List<ChangeItemViewModel> Changes
        {
            get { return this.changes; }
            private set
            {
                if (this.changes != value)
                {
                    this.changes = value;
                    this.OnPropertyChanged(nameof(Changes));
                }
            }
        }

        /// <summary>
        /// ShowChangesWindow also depends on this flag, so both notifications are raised together.
        /// </summary>
        public bool ShowChanges
        {
            get { return this.showChanges; }
            private set
            {
                if (this.showChanges != value)
                {
                    this.showChanges = value;
                    this.OnPropertyChanged(nameof(ShowChanges));
                    this.OnPropertyChanged(nameof(ShowChangesWindow));
                }
            }
        }

        /// <summary>
        /// Set only after a detection produced at least one change, and cleared by ClearActionData.
        /// </summary>
        public bool HasPullChanges
        {
            get { return this.hasPullChanges; }
            set
            {
                if (this.hasPullChanges != value)
                {
                    this.hasPullChanges = value;
                    this.OnPropertyChanged(nameof(HasPullChanges));
                }
            }
        }

        /// <summary>
        /// Holds the noIncomingDesign result of the last detection. ClearActionData resets it to
        /// false.
        /// </summary>
        public bool IsNoIncomingDesign
        {
            get { return isNoIncomingDesign; }
            set
            {
                if (isNoIncomingDesign != value)
                {
                    isNoIncomingDesign = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Discarding is blocked only while an accept is running.
        /// </summary>
        public bool CanDiscardChanges => !IsAcceptInProgress;

        /// <summary>
        /// The checks run in order and the first one that decides wins. Example: if one accepted
        /// item has IsChangeCanBeApplied false, the result is false even when other accepted items
        /// are valid. With no accepted items but one item carrying a non-empty Comment, the result
        /// is true. While a design download is pending, IsInProgress makes the result false.
        /// </summary>
        public bool CanApplyChanges
        {
            get
            {
                if (IsAcceptInProgress)
                {
                    return false;
                }

                if (Activity?.IsError == true)
                {
                    return false;
                }

                if (IsInProgress)
                {
                    return false;
                }

                if (Changes != null)
                {
                    var hasInvalidAccepted = Changes.Any(model => model.Accepted && !model.IsChangeCanBeApplied);
                    if (hasInvalidAccepted)
                    {
                        return false;
                    }
                }

                if (HasAcceptedChanges)
                {
                    return true;
                }

                if (Changes != null)
                {
                    var hasComment = Changes.Any(model => !string.IsNullOrEmpty(model.Comment));
                    return hasComment;
                }

                return false;
            }
        }

        /// <summary>
        /// Raises CanApplyChanges as well, because that property reads this one.
        /// </summary>
        public bool HasAcceptedChanges
        {
            get { return this.hasAcceptedChanges; }
            set
            {
                if (this.hasAcceptedChanges == value) return;
                this.hasAcceptedChanges = value;
                this.OnPropertyChanged();
                this.OnPropertyChanged(nameof(CanApplyChanges));
            }
        }

        /// <summary>
        /// Both CanApplyChanges and CanDiscardChanges read this flag, so both are notified on every
        /// change.
        /// </summary>
        public bool IsAcceptInProgress
        {
            get
            {
                return this.isAcceptInProgress;
            }
            set
            {
                if (this.isAcceptInProgress == value) return;
                this.isAcceptInProgress = value;
                this.OnPropertyChanged();
                this.OnPropertyChanged(nameof(CanApplyChanges));
                this.OnPropertyChanged(nameof(CanDiscardChanges));
            }
        }

        /// <summary>
        /// After notifying, the setter forwards the value to OnGroupCheckCommand: true accepts all
        /// eligible items, false clears all non-readonly items, and null changes nothing.
        /// ClearActionData relies on the null case to reset the header without touching any items.
        /// </summary>
        public bool? GroupChecked
        {
            get { return groupChecked; }
            set
            {
                if (groupChecked == value) return;
                groupChecked = value;
                OnPropertyChanged();
                OnGroupCheckCommand(groupChecked);
            }
        }

        /// <summary>
        /// Turning the flag on clears IsNotLatest. The acknowledging activity stored in
        /// serverActivities is the current activity's revision while the flag is true, and null
        /// otherwise.
        /// </summary>
        public bool IsNewEcadActivity
        {
            get { return this.isNewEcadActivity; }
            set
            {
                if (this.isNewEcadActivity != value)
                {
                    this.isNewEcadActivity = value;

                    if (this.isNewEcadActivity)
                    {
                        IsNotLatest = false;
                    }

                    if (this.serverActivities != null)
                    {
                        this.serverActivities.AcknowledgingActivity = this.isNewEcadActivity ? this.Activity?.DesignRevisionData : null;
                    }

                    this.OnPropertyChanged(nameof(IsNewEcadActivity));
                }
            }
        }

        /// <summary>
        /// Each new selection rebuilds the board preview through OnSelectedItemChanged.
        /// </summary>
        public ChangeItemViewModel SelectedItem
        {
            get => selectedItem;
            set
            {
                if (selectedItem == value) return;
                selectedItem = value;
                OnPropertyChanged();
                OnSelectedItemChanged();
            }
        }

        /// <summary>
        /// PullStarted is raised at the start of each ViewCommandExecute that passes the project
        /// check. NewEcadActivity is raised from OnNewEcadActivity. The remaining events are
        /// declared for subscribers but are not raised in this class.
        /// </summary>
        public event EventHandler PullStarted;
        public event EventHandler ChangesApplicationStarted;
        public event EventHandler ChangesApplicationDone;
        public event EventHandler NewEcadActivity;

        /// <summary>
        /// True only for a personal login, with the legacy personal UX off, on one specific host
        /// product. It dereferences loggedInViewModel, so it must not be read before the
        /// constructor assigns that field.
        /// </summary>
        public bool IsFullUI => loggedInViewModel.IsPersonal && !LocalSettingsUtils.LegacyPersonalUX && hostingEnvironmentService.HostProduct == HostProduct.Cadence;

        /// <summary>
        /// Changes only with IsFullUI. A notification is raised for it when
        /// LoggedInViewModel.IsPersonal changes.
        /// </summary>
        public string PullButtonText
        {
            get
            {
                if (IsFullUI)
                {
                    return "Update";
                }
                return "Pull from ECAD";
            }
        }

        public ICommand ViewCommand { get; }
        public ICommand AcceptCommand { get; }
        public ICommand DiscardCommand { get; }
        public ICommand ChangesCheckAllCommand { get; }
        public ICommand ChangesClearAllCommand { get; }
        public ICommand ChangesCheckSelectedCommand { get; }
        public ICommand ChangesClearSelectedCommand { get; }

        /// <summary>
        /// The steps are ordered on purpose. Imports are satisfied first because settingsUiService,
        /// projectService, documentService and hostingEnvironmentService are imported fields used
        /// just below. currentProjectGuid is read before LastEcadActivity runs, because that method
        /// rejects activities whose project ID differs from it.
        /// </summary>
        public PullViewModel(ViewModelFactory factory, DataModel.ServerActivitiesData activities, ServerActivitiesViewModel serverActivitiesViewModel, LoggedInViewModel loggedInViewModel)
        {
            this.serverActivitiesViewModel = serverActivitiesViewModel;
            this.factory = factory;
            factory.CompositionService.SatisfyImportsOnce(this);

            this.uiService = factory.CompositionService.Resolve<IUiService>();
            this.analyticsService = factory.CompositionService.Resolve<IAnalyticsService>();

            this.uiService.ProgressBegin += UiService_ProgressBegin;
            this.uiService.ProgressEnd += UiService_ProgressEnd;
            this.settingsUiService.SettingsApplied += UiService_SettingsApplied;

            this.serverActivities = activities;
            this.serverActivities.PropertyChanged += ServerActivitiesPropertyChanged;

            this.projectService.ProjectChanged += ProjectServiceProjectChanged;
            this.documentService.PropertyChanged += DocumentServicePropertyChanged;

            // Setting Activity here already subscribes to the activity's PropertyChanged. IsActive
            // and ShowChanges start false, so the panel stays idle until an event or a command
            // changes them.
            this.currentProjectGuid = this.projectService.CurrentProject?.ID;
            this.Activity = LastEcadActivity();
            this.IsActive = false;
            this.ShowChanges = false;

            // The accept and check/clear commands are enabled only while the host allows board
            // modification. The view command also requires the change list to be closed, and the
            // discard command has no condition.
            this.ViewCommand = new SimpleCommand(ViewCommandExecute, ViewCommandCanExecute);
            this.AcceptCommand = new SimpleCommand(AcceptCommandExecute, CanExecuteCommand);
            this.DiscardCommand = new SimpleCommand(DiscardCommandExecute);
            this.ChangesCheckAllCommand = new SimpleCommand(OnChangesCheckAllCommand, CanExecuteCommand);
            this.ChangesClearAllCommand = new SimpleCommand(OnChangesClearAllCommand, CanExecuteCommand);
            this.ChangesCheckSelectedCommand = new SimpleCommand(OnChangesCheckSelectedCommand, CanExecuteCommand);
            this.ChangesClearSelectedCommand = new SimpleCommand(OnChangesClearSelectedCommand, CanExecuteCommand);

            this.hostingEnvironmentService.BoardModificationEnabledChanged += HostingEnvironmentService_BoardModificationEnabledChanged;
            this.hostingEnvironmentService.BeforeDocumentSave += HostingEnvironmentService_BeforeDocumentSave;

            this.loggedInViewModel = loggedInViewModel;
            this.loggedInViewModel.PropertyChanged += LoggedInViewModel_PropertyChanged;

            this.serverActivitiesViewModel.PropertyChanged += ServerActivitiesViewModel_PropertyChanged;
        }

        /// <summary>
        /// When settings are applied with the pull-changes flag set, detection runs again, but only
        /// if a project is open.
        /// </summary>
        private void UiService_SettingsApplied(object sender, bool isPullChanges)
        {
            if (isPullChanges)
            {
                if (projectService.CurrentProject != null)
                {
                    ViewCommandExecute();
                }
            }
        }

        /// <summary>
        /// Reacts only to LastValidEcadActivity. It returns early when the activity is the same
        /// instance or has the same revision ID. Example: when both Activity and the new last
        /// activity are null, both IDs are null, so the IDs compare equal and nothing is reset.
        /// </summary>
        private void ServerActivitiesViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ServerActivitiesViewModel.LastValidEcadActivity))
            {
                UserActivityViewModel lastActivity = LastEcadActivity();
                if (Activity == lastActivity || Activity?.DesignRevisionData?.ID == lastActivity?.DesignRevisionData?.ID)
                    return;

                ClearActionData();
                this.ShowChanges = false;
                this.Activity = LastEcadActivity();
                this.IsNewEcadActivity = IsUnAcknowledgedActivity(Activity);
                // IsActive never drops here. Once active, the panel stays active until a discard,
                // a finished pull or a project change resets it.
                this.IsActive = this.IsNewEcadActivity || this.IsActive;
                if (this.Activity != null || this.IsNewEcadActivity)
                {
                    this.OnNewEcadActivity();
                }
            }
        }

        private void LoggedInViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(LoggedInViewModel.IsPersonal))
            {
                OnPropertyChanged(nameof(PullButtonText));
            }
        }

        /// <summary>
        /// Delegates to loggedInViewModel, so the fullscreen progress state is shared with that
        /// view model.
        /// </summary>
        public bool ForceFullscreenProgressState
        {
            get { return loggedInViewModel.ForceFullscreenProgressState; }
            set { loggedInViewModel.ForceFullscreenProgressState = value; }
        }

        /// <summary>
        /// Tracks progress reported by the UI service. This is separate from IsInProgress, which
        /// counts pending design downloads.
        /// </summary>
        public bool InProgress
        {
            get => inProgress;
            set
            {
                if (value == inProgress) return;
                inProgress = value;
                OnPropertyChanged();
            }
        }
        public ProgressVM ProgressVM
        {
            get => progressvm;
            set
            {
                if (value == progressvm) return;
                progressvm = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// When not null, it keeps the changes window visible after ShowChanges turns false, so the
        /// result can be shown. RaiseOperationStatus sets it and ReleaseOperationStatus clears it
        /// 2500 ms later.
        /// </summary>
        private OperationStatus? operationStatusResult = null;
        public OperationStatus? OperationStatusResult
        {
            get => operationStatusResult;
            set
            {
                if (operationStatusResult == value) return;
                operationStatusResult = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(ShowChangesWindow));
            }
        }

        /// <summary>
        /// Example: right after a pull, ShowChanges is false but OperationStatusResult is Success,
        /// so the window stays open until the status is released.
        /// </summary>
        public bool ShowChangesWindow => ShowChanges || OperationStatusResult != null;

        private bool isnotLatest = false;
        /// <summary>
        /// The notification is raised on every assignment, including one that does not change the
        /// value.
        /// </summary>
        public bool IsNotLatest
        {
            get => isnotLatest;
            set
            {
                if (isnotLatest != value)
                {
                    isnotLatest = value;
                }
                OnPropertyChanged();
            }
        }

        private string isnotlatestTooltip = "";
        /// <summary>
        /// LastEcadActivity builds this text when the newest ECAD activity is not the last valid
        /// one.
        /// </summary>
        public string IsNotLatestTooltip
        {
            get => isnotlatestTooltip;
            set
            {
                this.isnotlatestTooltip = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Clears the progress state and the fullscreen flag shared with loggedInViewModel.
        /// </summary>
        private void UiService_ProgressEnd(object sender, ProgressVM e)
        {
            this.InProgress = false;
            this.ForceFullscreenProgressState = false;
            this.ProgressVM = null;
        }

        /// <summary>
        /// Copies the fullscreen request from the progress model into the shared loggedInViewModel
        /// flag.
        /// </summary>
        private void UiService_ProgressBegin(object sender, ProgressVM e)
        {
            this.InProgress = true;
            this.ForceFullscreenProgressState = e.ForceFullscreenProgressState;
            this.ProgressVM = e;
        }

        /// <summary>
        /// Detaches each handler the constructor attached. Setting Activity to null also drops its
        /// subscription. ClearActionData then cancels all change previews through
        /// changeIndicationService, so it must run before the base disposal.
        /// </summary>
        public override void Dispose()
        {
            if (this.serverActivities != null)
            {
                this.serverActivities.PropertyChanged -= ServerActivitiesPropertyChanged;
            }

            if (this.projectService != null)
            {
                this.projectService.ProjectChanged -= ProjectServiceProjectChanged;
            }

            if (this.documentService != null)
            {
                this.documentService.PropertyChanged -= DocumentServicePropertyChanged;
            }

            if (this.uiService != null)
            {
                this.uiService.ProgressBegin -= UiService_ProgressBegin;
                this.uiService.ProgressEnd -= UiService_ProgressEnd;
            }

            if (this.settingsUiService != null)
            {
                this.settingsUiService.SettingsApplied -= UiService_SettingsApplied;
            }

            if (this.hostingEnvironmentService != null)
            {
                this.hostingEnvironmentService.BoardModificationEnabledChanged -= HostingEnvironmentService_BoardModificationEnabledChanged;
                this.hostingEnvironmentService.BeforeDocumentSave -= HostingEnvironmentService_BeforeDocumentSave;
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

            ClearActionData();
            base.Dispose();
        }

        /// <summary>
        /// Any property change of the document service is handled as a possible project switch.
        /// ProjectServiceProjectChanged compares project IDs itself, so an unrelated property
        /// change returns early there.
        /// </summary>
        private void DocumentServicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (documentService.DocumentNotificationsSuspended)
            {
                return;
            } 
            ProjectServiceProjectChanged();
        }

        /// <summary>
        /// Shared CanExecute for the accept and check/clear commands. Its result follows
        /// BoardModificationEnabled, so HostingEnvironmentService_BoardModificationEnabledChanged
        /// re-queries these commands.
        /// </summary>
        public bool CanExecuteCommand()
        {
            return hostingEnvironmentService.BoardModificationEnabled;
        }

        /// <summary>
        /// A null header value means a mixed state, so it neither accepts nor clears any items.
        /// </summary>
        private void OnGroupCheckCommand(bool? isChecked)
        {
            if (isChecked == null)
            {
                return;
            }

            if (isChecked.HasValue && isChecked.Value) OnChangesCheckAllCommand();
            else OnChangesClearAllCommand();
        }

        /// <summary>
        /// Makes the bound controls re-query CanExecute after the host changes whether board
        /// modification is allowed.
        /// </summary>
        private void HostingEnvironmentService_BoardModificationEnabledChanged(object sender, object e)
        {
            ((SimpleCommand)AcceptCommand).RaiseCanExecuteChanged();
            ((SimpleCommand)ViewCommand).RaiseCanExecuteChanged();
            ((SimpleCommand)ChangesCheckAllCommand).RaiseCanExecuteChanged();
            ((SimpleCommand)ChangesClearAllCommand).RaiseCanExecuteChanged();
            ((SimpleCommand)ChangesClearSelectedCommand).RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Ends the change preview on the current indication context before the host saves the
        /// document.
        /// </summary>
        private void HostingEnvironmentService_BeforeDocumentSave(object sender, string e)
        {
            changeIndicationService.EndPreviewMode(currentIndicationBoardContext);
        }

        /// <summary>
        /// Resets the panel only when the open project really changed. Example: a stored "A" with
        /// current "A" returns early; a stored "A" with no current project resets and clears the
        /// stored ID. The comparison is ordinal and case-sensitive.
        /// </summary>
        private void ProjectServiceProjectChanged()
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                if (documentService.DocumentNotificationsSuspended)
                {
                    return;
                }

                if (string.IsNullOrEmpty(this.currentProjectGuid) && this.projectService.CurrentProject == null)
                {
                    return;
                }

                if (!string.IsNullOrEmpty(this.currentProjectGuid) && this.projectService.CurrentProject != null && this.currentProjectGuid.Equals(this.projectService.CurrentProject.ID))
                {
                    return;
                }

                ClearActionData();
                this.ShowChanges = false;
                this.IsActive = false;

                this.currentProjectGuid = null;

                if (this.projectService.CurrentProject != null)
                {
                    this.currentProjectGuid = this.projectService.CurrentProject.ID;
                    this.Activity = this.LastEcadActivity();
                    this.IsNewEcadActivity = IsUnAcknowledgedActivity(this.Activity);
                    this.IsActive = this.IsNewEcadActivity || this.IsActive;
                    // Written to the field directly, so no AdvancedHistorySupported notification
                    // is raised here.
                    this.advancedHistorySupported = this.serverConnectionService.DoesVaultSupportMCADAdvancedHistory(this.serverConnectionService.Connection);

                    if (this.Activity != null || this.IsNewEcadActivity)
                    {
                        this.OnNewEcadActivity();
                    }
                }

                // Raised after every reset, including a switch to no project, because the active
                // context may have changed.
                OnPropertyChanged(nameof(IsMultiboardProject));
            }
        }

        /// <summary>
        /// Activity.User is read only when IsNewEcadActivity is true. IsUnAcknowledgedActivity
        /// returns false for a null activity, so in that case Activity was non-null when the flag
        /// was computed.
        /// </summary>
        private void OnNewEcadActivity()
        {
            NewEcadActivity?.Invoke(this, null);
            if (IsNewEcadActivity)
            {
                collaborationCommandsService.RaiseChanged(Activity.User.Name);
            }
        }

        /// <summary>
        /// Ignored while the panel is active with the change list open, so a new revision does not
        /// wipe a list the user is reviewing.
        /// </summary>
        private void ServerActivitiesPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                if (this.IsActive && this.ShowChanges)
                {
                    return;
                }

                if (e.PropertyName == nameof(DataModel.ServerActivitiesData.LastEcadRevision))
                {
                    ClearActionData();
                    this.ShowChanges = false;
                    this.Activity = LastEcadActivity();
                    this.IsNewEcadActivity = IsUnAcknowledgedActivity(Activity);
                    this.IsActive = this.IsNewEcadActivity || this.IsActive;
                    if (this.Activity != null || this.IsNewEcadActivity)
                    {
                        this.OnNewEcadActivity();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the last valid ECAD activity of the current project and sets IsNotLatest as a
        /// side effect. Example: if the newest activity failed and is not the last valid one, the
        /// last valid one is returned, IsNotLatest becomes true, IsNewEcadActivity is cleared, and
        /// the tooltip shows the newest activity's time and comment.
        /// </summary>
        private UserActivityViewModel LastEcadActivity()
        {
            var currentEcadActivity = serverActivitiesViewModel.LastValidEcadActivity;
            if (currentEcadActivity == null)
            {
                IsNotLatest = false;
                return null;
            }

            if (currentEcadActivity.DesignRevisionData.ProjectID != currentProjectGuid)
            {
                IsNotLatest = false;
                return null;
            }

            var lastActivity = serverActivitiesViewModel.LastEcadActivity;
            if (lastActivity != currentEcadActivity)
            {
                IsNotLatest = true;
                IsNewEcadActivity = false;

                IsNotLatestTooltip = string.Format(LocalizedStrings.FailedRevision01Tooltip, lastActivity.DesignRevisionData.Timestamp.ToLocalTime(),
                        lastActivity.DesignRevisionData.Comment);
                // When the newest activity's issues are loaded, the error messages are appended to
                // the tooltip on the UI dispatcher, because callers such as the FinishPulling
                // continuation may run off that thread.
                if (lastActivity.IssuesLoaded)
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        IsNotLatestTooltip +=
                            string.Join(
                                Environment.NewLine,
                                from i in lastActivity.Issues where i.IsError
                                select i.Message);
                    });
                }
            }
            else
            {
                IsNotLatest = false;
            }
            return currentEcadActivity;
        }

        /// <summary>
        /// An activity counts as unacknowledged when its timestamp, truncated to whole seconds, is
        /// later than the project's stored acknowledgement. It is never unacknowledged when the
        /// activity or the current project is missing.
        /// </summary>
        private bool IsUnAcknowledgedActivity(UserActivityViewModel activity)
        {
            if (activity == null || projectService.CurrentProject == null)
            {
                return false;
            }

            return activity.Timestamp.TruncateMilliseconds() > projectService.CurrentProject.LastChangeNotificationAcknowledgement;
        }

        /// <summary>
        /// Backing fields for InProgress and ProgressVM.
        /// </summary>
        private bool inProgress;
        private ProgressVM progressvm;

        /// <summary>
        /// Clears the old result and runs detection.
        /// </summary>
        public void OnShowChanges()
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                ClearActionData();
                this.ViewCommandExecute();

                // The activity is refreshed only when the view stayed open. When detection aborts
                // or logs warnings or errors, ViewCommandExecute has already closed the view.
                if (!this.ShowChanges)
                {
                    return;
                }
            
                // Past this point the view stayed open. IsActive and ShowChanges follow whether
                // the project still has an activity, so without one the view closes.
                this.Activity = this.LastEcadActivity();
                this.IsNewEcadActivity = this.IsUnAcknowledgedActivity(this.Activity);
                this.IsActive = this.Activity != null;
                this.ShowChanges = this.IsActive;
            }
        }

        /// <summary>
        /// Recomputes everything from the list rather than from the single toggle. The GroupChecked
        /// assignment can then run check-all or clear-all through OnGroupCheckCommand.
        /// </summary>
        public void OnItemAcceptedStateChanged(bool isAccepted)
        {
            this.HasAcceptedChanges = this.Changes != null && this.Changes.Where(c => c.Accepted == true).Any();
            this.GroupChecked = AcceptColumnHeaderState();
            this.OnPropertyChanged(nameof(this.CanApplyChanges));
        }

        /// <summary>
        /// The local named anyChecked is true when some valid item is not accepted. Example with
        /// three valid items: two accepted gives null (mixed), all three accepted gives true, and
        /// none accepted gives false. A null list also gives null.
        /// </summary>
        private bool? AcceptColumnHeaderState()
        {
            var anyChecked = this.Changes != null && this.Changes.Where(c => !c.IsInvalid && c.Accepted == false).Any();
            bool? headerSelection = null;

            if (this.Changes == null || (this.HasAcceptedChanges && anyChecked))
            {
                headerSelection = null;
            }
            else
            {
                headerSelection = this.HasAcceptedChanges;
            }
            return headerSelection;

        }

        /// <summary>
        /// Discarding counts as acknowledging a new activity. The preview ends before the
        /// indication context is cleared, and the panel stays active only if the reloaded activity
        /// is still newer than the acknowledgement.
        /// </summary>
        private void DiscardCommandExecute()
        {
            if (this.IsNewEcadActivity && this.Activity != null)
            {
                projectService.UpdateLastAcknowledgement(this.Activity.Timestamp);
            }
            changeIndicationService.EndPreviewMode(currentIndicationBoardContext);

            ClearActionData();
            this.ShowChanges = false;
            this.Activity = LastEcadActivity();
            this.IsNewEcadActivity = IsUnAcknowledgedActivity(this.Activity);
            this.IsActive = this.IsNewEcadActivity;
        }

        /// <summary>
        /// Shows the message on the UI dispatcher, so it can be called from any thread.
        /// </summary>
        private void ShowReplacementServerCommitFailure(string reason)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                uiService.ShowErrorMessage(
                    "Connector replacement was saved, but server commit failed.",
                    reason);
            });
        }

        /// <summary>
        /// Marshals to the UI dispatcher like ShowReplacementServerCommitFailure, with the message
        /// for a failed completion report.
        /// </summary>
        private void ShowReplacementCompletionReportingFailure(string reason)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                uiService.ShowErrorMessage(
                    "Connector replacement was saved and committed, but completion reporting failed.",
                    reason);
            });
        }

        /// <summary>
        /// Does not marshal to the dispatcher itself; its caller in CompleteReplacementApplyAsync
        /// already runs on the UI thread. A failure to display the error is logged instead of
        /// thrown.
        /// </summary>
        private void ShowReplacementApplyFailure(Exception failure)
        {
            try
            {
                uiService.ShowErrorMessage(
                    "Harness connector replacement could not be completed.",
                    failure.Message);
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger.Error(
                    ex,
                    "Unable to display the connector replacement failure.");
            }
        }

        /// <summary>
        /// A null Exception from completion means success, and a faulted completion task is handled
        /// the same way as a returned exception. The outcome is then processed on the UI thread,
        /// and every exception from that step is caught, so the returned task does not fault.
        /// </summary>
        private async Task CompleteReplacementApplyAsync(
            Task<Exception> completion,
            Action completeApplication,
            string projectId)
        {
            Exception failure;
            try
            {
                failure = await completion.ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                failure = ex;
            }

            try
            {
                await Application.Current.Dispatcher.InvokeAsync(() =>
                {
                    try
                    {
                        // A failure is reported to the user and completeApplication is skipped.
                        if (failure != null)
                        {
                            ShowReplacementApplyFailure(failure);
                            return;
                        }

                        // When another project is open (IDs compared case-insensitively), the
                        // result is dropped. When no project is open, the result still goes
                        // through.
                        string currentProjectId = projectService.CurrentProject?.ID;
                        if (!string.IsNullOrEmpty(currentProjectId) &&
                            !string.Equals(
                                currentProjectId,
                                projectId,
                                StringComparison.OrdinalIgnoreCase))
                        {
                            return;
                        }

                        completeApplication();
                    }
                    catch (Exception)
                    {
                    }
                });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Maps each added PCB's managed project GUID to the PCB path chosen for it. If several
        /// changes share a GUID, the later entry overwrites the earlier one.
        /// </summary>
        private Dictionary<string, string> CollectDefinedMbaPcbPaths(List<ChangeItemViewModel> changes)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();

            foreach (ChangeItemViewModel changeItem in changes)
            {
                if (IsMbaAddedPcbChange(changeItem.ChangeData))
                {
                    if (!string.IsNullOrEmpty(changeItem.PcbPath))
                    {
                        IMbaPartPcb pcbItem = changeItem.ChangeData.Changes.First().MbaObject as IMbaPartPcb;
                        if (pcbItem != null)
                        {
                            result[pcbItem.ManagedProjectGuid] = changeItem.PcbPath;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Covers only added-PCB changes without a PcbPath, so a change lands either in this map or
        /// in the path map, never in both. Each entry holds the selected variant's UniqueId, or the
        /// fixed fallback string when the variant object is null.
        /// </summary>
        private Dictionary<string, string> CollectSelectedVariants(List<ChangeItemViewModel> changes)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();

            foreach (ChangeItemViewModel changeItem in changes)
            {
                // if MBA - we need variant id as a separate parameter
                if (IsMbaAddedPcbChange(changeItem.ChangeData))
                {
                    if (changeItem.SelectedVariant != null && !changeItem.SelectedVariant.IsNoVariant &&
                        string.IsNullOrEmpty(changeItem.PcbPath))
                    {
                        IMbaPartPcb pcbItem = changeItem.ChangeData.Changes.First().MbaObject as IMbaPartPcb;
                        if (pcbItem != null)
                        {
                            result[pcbItem.ManagedProjectGuid] = changeItem.SelectedVariant.Variant?.UniqueId ?? "000000000000000000000000000000000";
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Reports the outcome right away, then resets the panel 2500 ms later in a continuation
        /// that does not run on the dispatcher. Only the board definition update inside it is
        /// marshalled to the UI thread explicitly.
        /// </summary>
        private void FinishPulling()
        {
            this.IsAcceptInProgress = false;

            RaiseOperationStatus();
            Task.Delay(2500).ContinueWith((Task task) =>
            {
                ReleaseOperationStatus();
                ClearActionData();
                this.ShowChanges = false;
                this.Activity = LastEcadActivity();
                this.IsNewEcadActivity = IsUnAcknowledgedActivity(this.Activity);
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
        /// Warnings count as failure, and info entries alone give SuccessWithWarnings. Example: a
        /// log with one Info and one Warning gives Failed. This must run before the log is cleared.
        /// </summary>
        private void RaiseOperationStatus()
        {
            if (errorHandlingService.WarningsAndErrors.Any(entry => entry.Level == LogEntry.Status.Error || entry.Level == LogEntry.Status.Warning))
            {
                OperationStatusResult = OperationStatus.Failed;
            }
            else if (errorHandlingService.WarningsAndErrors.Any(entry => entry.Level == LogEntry.Status.Info))
            {
                OperationStatusResult = OperationStatus.SuccessWithWarnings;
            }
            else
            {
                OperationStatusResult = OperationStatus.Success;
            }
        }

        /// <summary>
        /// Setting null hides the result and, through ShowChangesWindow, also closes the window if
        /// ShowChanges is false.
        /// </summary>
        private void ReleaseOperationStatus()
        {
            OperationStatusResult = null;
        }

        /// <summary>
        /// Resets only the detection result. Activity, ShowChanges and IsActive are left to the
        /// caller. GroupChecked becomes null before Changes, and the null value runs neither
        /// check-all nor clear-all.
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
        /// Detects incoming changes, fills Changes and starts the MBA design downloads. Each early
        /// return leaves the view either closed or showing the list without downloads.
        /// </summary>
        private void ViewCommandExecute()
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                DocumentProjectData activation = documentService.ActiveProjectContext;

                // Stops for a project whose assembly differs from the root assembly and that is
                // not among the available projects, and refreshes the project list instead. With
                // no active context both IDs are null, so the check is skipped.
                if (activation?.ProjectAssemblyId != activation?.RootAssemblyId && !documentService.GetAvailableProjects(false).Any(p => p.ID == activation.ID))
                {
                    this.loggedInViewModel.UpdateProjectsList(true);
                    return;
                }

                OnPullStarted();

                // Opening the change list counts as acknowledging the new activity, so
                // IsNewEcadActivity is recomputed right after the update.
                if (this.IsNewEcadActivity && this.Activity != null)
                {
                    this.projectService.UpdateLastAcknowledgement(this.Activity.Timestamp);
                    this.IsNewEcadActivity = IsUnAcknowledgedActivity(this.Activity);
                }

                // Dereferences CurrentProject, so a project must be open from here on.
                errorHandlingService.Logger.Info($"Pulling changes to view for {projectService.CurrentProject.Name} ({projectService.CurrentProject.ID})");

                this.ShowChanges = true;

                UserActionsData data = new UserActionsData();
                bool abort;
                bool noIncomingDesign;
                bool operationIgnored;

                // Fills data with the designs and the board context that are captured further
                // below.
                var changesItems = userActionService.DetectIncomingDesignChanges(data, out abort, out noIncomingDesign, out operationIgnored);

                // An ignored detection repeats the whole method, including the acknowledgement
                // check and the PullStarted event.
                if (operationIgnored)
                {
                    ViewCommandExecute();
                    return;
                }

                // After this line Changes is never null; an empty list stands for no changes.
                Changes = changesItems != null ?
                    changesItems.Select(c => factory.CreateChangeItemViewModel(this, c, data, hostingEnvironmentService)).ToList() : new List<ChangeItemViewModel>();
                IsNoIncomingDesign = noIncomingDesign;

                // Warnings or errors without an abort show a status banner that is released 2500
                // ms later. An abort shows none. In both cases the log is cleared after
                // RaiseOperationStatus has read it, and the view is closed.
                if (abort || errorHandlingService.WarningsAndErrors.Any(e => e.Level == LogEntry.Status.Warning || e.Level == LogEntry.Status.Error))
                {
                    if (!abort)
                    {
                        RaiseOperationStatus();
                        Task.Delay(2500).ContinueWith((Task task) =>
                        {
                            ReleaseOperationStatus();
                            ClearActionData();
                        });
                    }
                    errorHandlingService.ClearLog();
                    this.ShowChanges = false;
                    return;
                }

                // Items are pre-accepted before the flags are computed, so HasAcceptedChanges and
                // the header state reflect the default selection.
                this.OnChangesCheckAllCommand();
                this.latestDesignFromRepo = data.LatestDesignFromRepo;
                this.currentDesign = data.CurrentDesign;
                this.currentIndicationBoardContext = data.CurrentIndicationBoardContext;

                this.HasPullChanges = this.Changes != null && this.Changes.Any();
                this.HasAcceptedChanges = this.Changes != null && this.Changes.Where(changeVM => changeVM.Accepted).Any();
                this.GroupChecked = AcceptColumnHeaderState();

                // Without a connection the list stays visible, but no MBA designs are downloaded
                // and IsInProgress stays false.
                var connection = serverConnectionService.CheckConnectionStatus(false, false);
                if (connection == null)
                {
                    return;
                }

                // Handle MBA added PCB - load design in background and update the changes
                IEnumerable<ChangeItemViewModel> pcbAddedMbaChanges = Changes.Where(changeVM => IsMbaAddedPcbChange(changeVM.ChangeData));

                // One download is started for each managed project GUID. The counter is raised
                // before the task starts, so CanApplyChanges turns false at once, and
                // DownloadDesign lowers it when the task finishes.
                var groupsPcb = GroupMbaAddedChangesByManagedProjectGuid(pcbAddedMbaChanges);
                var downloadTaskPcb = new Dictionary<string, Task<IDesignData>>();
                foreach (var group in groupsPcb)
                {
                    IncrementInProgress();
                    var guid = group.Key;
                    var changesToUpdate = group.Value;

                    var localDownloadTask = Task.Run(() => DownloadDesign(guid, connection));
                    localDownloadTask.ContinueWith((task) =>
                    {
                        UpdateVariantsChangesWithDesignData(changesToUpdate, task.Result);
                    });
                    downloadTaskPcb.Add(guid, localDownloadTask);
                }

                // This grouping covers BoardInMBA and BomInMBA changes. Added-PCB changes are also
                // MBA changes, so their GUIDs reuse the downloads above instead of being fetched
                // twice.
                var groups = GroupMbaAddedChangesByManagedProjectGuid(Changes.Where(changeVM => IsMbaChange(changeVM.ChangeData)));

                foreach (var group in groups)
                {
                    // Если уже начали загрузку дизайна выше
                    if (downloadTaskPcb.TryGetValue(group.Key, out Task<IDesignData> task))
                    {
                        // Attaches to the running download without a new increment, which keeps
                        // exactly one decrement for each increment.
                        task.ContinueWith(task =>
                        {
                            UpdateChangesWithDesignData(group.Value, task.Result);
                        });
                    }
                    else
                    {
                        IncrementInProgress();
                        Task.Run(() => DownloadDesign(group.Key, connection)).ContinueWith((task) =>
                        {
                            UpdateChangesWithDesignData(group.Value, task.Result);
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Buckets changes by the managed project GUID of the IMbaPartPcb in their first change.
        /// Items without changes or without such an object are skipped, and the keys are compared
        /// case-sensitively by the default string comparer.
        /// </summary>
        private Dictionary<string, List<ChangeItemViewModel>> GroupMbaAddedChangesByManagedProjectGuid(IEnumerable<ChangeItemViewModel> added)
        {
            Dictionary<string, List<ChangeItemViewModel>> changesGroups = new Dictionary<string, List<ChangeItemViewModel>>();
            foreach (ChangeItemViewModel changeItem in added)
            {
                DesignChangeItem firstChange = changeItem.ChangeData?.Changes?.FirstOrDefault();
                if (firstChange != null)
                {
                    IMbaPartPcb pcbItem = firstChange.MbaObject as IMbaPartPcb;
                    if (pcbItem != null)
                    {
                        string guid = pcbItem.ManagedProjectGuid;
                        List<ChangeItemViewModel> group;
                        if (!changesGroups.TryGetValue(guid, out group))
                        {
                            group = new List<ChangeItemViewModel>();
                            changesGroups[guid] = group;
                        }

                        group.Add(changeItem);
                    }
                }
            }

            return changesGroups;
        }

        /// <summary>
        /// The CanApplyChanges notification is raised on the calling thread, which for decrements
        /// can be a pool thread.
        /// </summary>
        private void IncrementInProgress()
        {
            // The counter is changed under a lock, because decrements come from pool threads.
            lock (inProgressLock)
            {
                inProgressCount++;
            }
            OnPropertyChanged(nameof(CanApplyChanges));
        }

        private void DecrementInProgress()
        {
            lock (inProgressLock)
            {
                inProgressCount--;
            }
            OnPropertyChanged(nameof(CanApplyChanges));
        }

        /// <summary>
        /// Guards inProgressCount across the UI thread and the pool threads that run the downloads.
        /// </summary>
        private readonly object inProgressLock = new object();

        /// <summary>
        /// Unsigned, so the count stays correct only while every increment is paired with exactly
        /// one DownloadDesign call.
        /// </summary>
        private uint inProgressCount = 0;
        public bool IsInProgress => inProgressCount != 0;

        /// <summary>
        /// Gives each added-PCB change the downloaded design, or null when the project has no
        /// revision.
        /// </summary>
        private void UpdateVariantsChangesWithDesignData(List<ChangeItemViewModel> changes, IDesignData designData)
        {
            foreach (ChangeItemViewModel change in changes)
            {
                change.UpdateByDesignData(designData);
            }
        }

        /// <summary>
        /// Same as UpdateVariantsChangesWithDesignData, but calls UpdateChangesByDesignData on each
        /// item; used for the wider set of MBA changes.
        /// </summary>
        private void UpdateChangesWithDesignData(List<ChangeItemViewModel> changes, IDesignData designData)
        {
            foreach (ChangeItemViewModel change in changes)
            {
                change.UpdateChangesByDesignData(designData);
            }
        }

        /// <summary>
        /// Returns null when the repository has no last revision for the project. The finally block
        /// lowers the in-progress count whether the download succeeds, returns null or throws.
        /// </summary>
        private IDesignData DownloadDesign(string projectGuid, ServerConnectionData connection)
        {
            try
            {
                var latestRevision = repositoryService.GetLastRevision(connection, projectGuid, RepositoryDomain.dawForMechatronic, false, out var status);
                return latestRevision == null
                    ? null
                    : ProjectUtils.DownloadDesignData(
                        latestRevision,
                        this.repositoryService,
                        this.designImportService,
                        this.errorHandlingService,
                        connection,
                        this.localSettings, cancellationTokenSource.Token);
            }
            finally
            {
                DecrementInProgress();
            }
        }

        /// <summary>
        /// Disabled while the change list is already open, so detection cannot be started twice
        /// from the view.
        /// </summary>
        private bool ViewCommandCanExecute()
        {
            return hostingEnvironmentService.BoardModificationEnabled && ShowChanges == false;
        }

        /// <summary>
        /// Rebuilds the preview from every item with IsSelected, not only from SelectedItem. Any
        /// earlier previews are cancelled first, and nothing is shown when the list is empty or
        /// missing.
        /// </summary>
        private void OnSelectedItemChanged()
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                changeIndicationService.CancelAllChangePreviews();
                if (Changes == null)
                {
                    return;
                }

                var selectedChanges = Changes
                    .Where(i => i.IsSelected)
                    .Select(i => i.ChangeData);

                // Search all components changes
                var componentChanges = selectedChanges
                    .SelectMany(x => x.Changes)
                    .Where(x => x.ObjectType == DataChangeObjectType.Component)
                    .GroupBy(x => x.ObjectDesignator)
                    .ToDictionary(x => x.Key, x => x.First());

                // Drops a component class change when the selection also changes the component it
                // is associated with. Example: a change to R1 and a class change tied to R1
                // preview only the R1 change, together with any other selected changes.
                var designChangeItems = selectedChanges
                    .SelectMany(x => x.Changes)
                    .Where(
                        x => {
                            if (x.ObjectType == DataChangeObjectType.ComponentClass &&
                                x.AssociatedComponentDesignator != null &&
                                componentChanges.ContainsKey(x.AssociatedComponentDesignator))
                            {
                                return false;
                            }

                            return true;
                        })
                    .ToArray();

                // ShowChangesPreview is called only when at least one change remains after the
                // filter.
                if (designChangeItems.Length > 0)
                {                   
                    changeIndicationService.ShowChangesPreview(currentIndicationBoardContext, designChangeItems);
                }

            }
        }

        /// <summary>
        /// Readonly items and items marked NotAcceptedByDefault keep their current state.
        /// </summary>
        private void OnChangesCheckAllCommand()
        {
            if (Changes == null)
            {
                return;
            }
            foreach (var changeVM in Changes)
            {
                if (!changeVM.IsReadonly && !changeVM.NotAcceptedByDefault)
                {
                    changeVM.Accepted = true;
                }
            }
        }

        /// <summary>
        /// Readonly items keep their state, but items marked NotAcceptedByDefault are cleared.
        /// </summary>
        private void OnChangesClearAllCommand()
        {
            if (Changes == null)
            {
                return;
            }
            foreach (var changeVM in Changes.Where(c => !c.IsReadonly))
            {
                changeVM.Accepted = false;
            }
        }

        /// <summary>
        /// Applies the check-all rules only to items with IsSelected.
        /// </summary>
        private void OnChangesCheckSelectedCommand()
        {
            if (Changes == null)
            {
                return;
            }
            foreach (var changeVM in Changes.Where(c => c.IsSelected))
            {
                if (!changeVM.IsReadonly && !changeVM.NotAcceptedByDefault)
                {
                    changeVM.Accepted = true;
                }
            }
        }

        /// <summary>
        /// Applies the clear-all rules only to items with IsSelected.
        /// </summary>
        private void OnChangesClearSelectedCommand()
        {
            if (Changes == null)
            {
                return;
            }
            foreach (var changeVM in Changes.Where(c => c.IsSelected && !c.IsReadonly))
            {
                changeVM.Accepted = false;
            }
        }

        /// <summary>
        /// Raised before the acknowledgement and before detection runs.
        /// </summary>
        private void OnPullStarted()
        {
            PullStarted?.Invoke(this, null);
        }

        /// <summary>
        /// Only the first change is examined. It must be a BoardInMBA object of change type Added
        /// that holds an IMbaPartPcb. A null view model or an empty change list gives false.
        /// </summary>
        public bool IsMbaAddedPcbChange(DesignChangeItemsViewModel changesVM)
        {
            if (changesVM == null)
            {
                return false;
            }

            DesignChangeItem objectData = changesVM.Changes.FirstOrDefault();
            if (objectData == null)
            {
                return false;
            }

            if (objectData.ObjectType != DataChangeObjectType.BoardInMBA)
            {
                return false;
            }

            if (objectData.ChangeType != DataChangeType.Added)
            {
                return false;
            }

            if (!(objectData.MbaObject is IMbaPartPcb))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Like IsMbaAddedPcbChange, but it also accepts BomInMBA and any change type, so every
        /// added-PCB change also passes this check.
        /// </summary>
        public bool IsMbaChange(DesignChangeItemsViewModel changesVM)
        {
            if (changesVM == null)
            {
                return false;
            }

            var objectData = changesVM.Changes.FirstOrDefault();
            if (objectData == null)
            {
                return false;
            }

            if (objectData.ObjectType != DataChangeObjectType.BoardInMBA &&
                objectData.ObjectType != DataChangeObjectType.BomInMBA)
            {
                return false;
            }

            if (!(objectData.MbaObject is IMbaPartPcb))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the PCB path on every added-PCB change whose GUID matches, ignoring case. The cast
        /// cannot yield null because the filter already required an IMbaPartPcb.
        /// </summary>
        public void UpdateMbaChangesByManagedProjectGuidWithPcbPath(string pcbObjectManagedProjectGuid, string pcbPath)
        {
            if (Changes == null)
            {
                return;
            }

            foreach (var changeItemModel in Changes.Where(model => IsMbaAddedPcbChange(model.ChangeData)))
            {
                IMbaPartPcb pcb = changeItemModel.ChangeData.Changes.First().MbaObject as IMbaPartPcb;
                if (pcb.ManagedProjectGuid.Equals(pcbObjectManagedProjectGuid, StringComparison.OrdinalIgnoreCase))
                {
                    changeItemModel.PcbPath = pcbPath;
                }
            }

            // Raised because a PCB path can change which changes CanApplyChanges lets through.
            OnPropertyChanged(nameof(CanApplyChanges));
        }

        /// <summary>
        /// Finds the equivalent variant in each matching change's own list: the no-variant entry,
        /// an entry without a variant object, or the entry with the same UniqueId ignoring case.
        /// Items without a match or without variants are left unchanged.
        /// </summary>
        public void UpdateMbaChangesByManagedProjectGuidWithSelectedVariant(string pcbObjectManagedProjectGuid, VariantVM variant)
        {
            if (Changes == null)
            {
                return;
            }

            foreach (var changeItemModel in Changes.Where(model => IsMbaAddedPcbChange(model.ChangeData)))
            {
                IMbaPartPcb pcb = changeItemModel.ChangeData.Changes.First().MbaObject as IMbaPartPcb;
                if (pcb.ManagedProjectGuid.Equals(pcbObjectManagedProjectGuid, StringComparison.OrdinalIgnoreCase) && changeItemModel.Variants != null)
                {
                    VariantVM changeItemSelectedVariant;
                    if (variant.IsNoVariant)
                    {
                        changeItemSelectedVariant =
                            changeItemModel.Variants.FirstOrDefault(vm => vm.IsNoVariant);
                    }
                    else if (variant.Variant == null)
                    {
                        changeItemSelectedVariant =
                            changeItemModel.Variants.FirstOrDefault(vm => !vm.IsNoVariant && vm.Variant == null);
                    }
                    else
                    {
                        changeItemSelectedVariant =
                            changeItemModel.Variants.FirstOrDefault(vm => !string.IsNullOrEmpty(vm.Variant?.UniqueId) && vm.Variant.UniqueId.Equals(variant.Variant.UniqueId, StringComparison.OrdinalIgnoreCase));
                    }

                    if (changeItemSelectedVariant != null)
                    {
                        changeItemModel.SetSelectedVariant(changeItemSelectedVariant);
                    }
                }
            }
        }

        /// <summary>
        /// Lets other components force bound controls to re-read CanApplyChanges.
        /// </summary>
        public void UpdateStatus()
        {
            OnPropertyChanged(nameof(CanApplyChanges));
        }
}
}
