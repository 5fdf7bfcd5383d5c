/*
 * Models one design revision in the activity history. It is built from the revision's
 * DesignRevisionData and reached through repository and connection services. On construction it
 * checks the history license and starts loading the revision's validation issues.
 * ReloadApplications later fetches the change applications, creates one ChangeApplicationViewModel
 * per application and refreshes the summary text. Every collection change is made on the UI
 * dispatcher after a background fetch. After the changes, many derived properties are raised by
 * name, because they have no notifications of their own.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Repository;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Plugin.Infrastructure;
using Melnotro.Designer.Mechatronic.Plugin.Server;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using Melnotro.Designer.Mechatronic.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public class UserActivityViewModel : ViewModelBase
    {
        private const string ContactUsUrl = "https://www.vendor.example/contact-us";
        private IRepositoryService repositoryService;
        private ViewModelFactory factory;
        private IPluginServerConnectionService connectionService;
        private IAnalyticsService analyticsService;

        private bool isexpanded;
        private bool issssuesOpened;
        private Task changesLoading;

        /// <summary>
        /// A revision is valid when no issue is an error, so a revision with no issues is valid.
        /// </summary>
        public bool IsValid => !Issues.Any(i => i.IsError);

        public DesignRevisionData DesignRevisionData { get; }
        public RepositoryDomain Domain => DesignRevisionData.Domain;

        public UserViewModel User { get; }
        public string Summary { get; set; }
        public DateTime CreatedAt { get; }
        public DateTime Timestamp { get; }
        public string Description { get; }
        public bool IsMERevision { get; set; }
        public bool IsEERevision { get; set; }

        public ObservableCollection<ChangeApplicationViewModel> Applications { get; } = new ObservableCollection<ChangeApplicationViewModel>();

        public ObservableCollection<IssueDescriptorVM> Issues { get; } = new ObservableCollection<IssueDescriptorVM>();

        public ICommand GetAppCommand { get; }
        public ICommand ContactUsCommand { get; }

        public UserActivityViewModel(
            ViewModelFactory factory,
            DesignRevisionData message,
            UserViewModel userViewModel,
            IRepositoryService repositoryService,
            IPluginServerConnectionService connectionService,
            IAnalyticsService analyticsService)
        {
            this.DesignRevisionData = message;
            this.User = userViewModel;
            // CreatedAt holds the converted local time for display, while Timestamp keeps the
            // value exactly as received.
            this.CreatedAt = DateTimeUtilities.UtcToLocalTime(this.DesignRevisionData.Timestamp);
            this.Timestamp = this.DesignRevisionData.Timestamp;
            this.Description = this.DesignRevisionData.Comment;
            this.repositoryService = repositoryService;
            this.factory = factory;
            this.connectionService = connectionService;
            this.analyticsService = analyticsService;
            this.IsMERevision = this.DesignRevisionData.Domain == RepositoryDomain.MCAD;
            this.IsEERevision = this.DesignRevisionData.Domain == RepositoryDomain.ECAD;

            // Advanced history needs two things: the local setting must not disable it, and the
            // connection must allow either of the two named features.
            HasHistoryLicense =
                !LocalSettingsUtils.DisableAdvancedHistory &&
                (connectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedHistory")
                || connectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedHistory.ALPHA"));

            // The expandable summary also needs the vault to support advanced history. Without it,
            // the IsExpanded setter ignores every change.
            IsSummaryVisible = connectionService.DoesVaultSupportMCADAdvancedHistory(connectionService.Connection) && HasHistoryLicense;

            ReloadIssues();

            // Without a history license no applications are ever loaded, so this fixed text stays
            // as the summary.
            if (!HasHistoryLicense)
            {
                this.Summary = LocalizedStrings.PullActions;
            }

            GetAppCommand = new SimpleCommand(GetAppCommandExecute, GetAppCommandCanExecute);
            ContactUsCommand = new SimpleCommand(ContactUsCommandExecute, ContactUsCommandCanExecute);
        }        

        private void GetAppCommandExecute()
        {
            var replaceProcess = new ProcessStartInfo(this.connectionService.GetApplicationUrl)
            {
                UseShellExecute = true
            };
            Process.Start(replaceProcess);
        }

        private bool GetAppCommandCanExecute()
        {
            return true;
        }

        private void ContactUsCommandExecute()
        {
            var replaceProcess = new ProcessStartInfo(ContactUsUrl)
            {
                UseShellExecute = true
            };
            Process.Start(replaceProcess);
        }

        private bool ContactUsCommandCanExecute()
        {
            return true;
        }

        public bool IsCollapsed
        {
            get
            {
                return !IsExpanded;
            }
            set
            {
                IsExpanded = !value;
            }
        }

        public bool IsExpanded
        {
            get
            {
                return this.isexpanded;
            }
            set
            {
                // When the summary is hidden, expanding is blocked entirely and no notification is
                // raised.
                if (!IsSummaryVisible)
                {
                    return;
                }

                if (this.isexpanded == value)
                {
                    return;
                }

                this.isexpanded = value;

                // An analytics event is tracked only on a change to expanded, and only when
                // DoNotTrackExpand is false.
                if (!DoNotTrackExpand && this.isexpanded)
                {
                    analyticsService.TrackEvent("CoDesigner.AdvancedHistoryExpand");
                }

                OnPropertyChanged(nameof(IsExpanded));
                OnPropertyChanged(nameof(IsCollapsed));
                // Background and Border are computed from IsCollapsed, so they must be raised here
                // to repaint.
                OnPropertyChanged(nameof(Background));
                OnPropertyChanged(nameof(Border));
            }
        }

        public bool IsIssuesOpened
        {
            get
            {
                return this.issssuesOpened;
            }
            set
            {
                if (this.issssuesOpened == value)
                {
                    return;
                }

                this.issssuesOpened = value;

                OnPropertyChanged(nameof(IsIssuesOpened));
            }
        }

        public bool IsSummaryVisible { get; set; }
        public bool DoNotTrackExpand { get; set; }
        public bool ApplicationsLoaded { get; set; }
        public bool HasHistoryLicense { get; private set; }
        public bool NoHistoryLicense => !this.HasHistoryLicense;

        public bool CommentExist => !String.IsNullOrEmpty(this.Description);

        public Brush Background
        {
            get
            {
                if (this.IsCollapsed)
                {
                    return Brushes.Transparent;
                }
                return Brushes.White;
            }
        }

        public Brush Border
        {
            get
            {
                if (this.IsCollapsed)
                {
                    return Brushes.Transparent;
                }
                return Brushes.LightGray;
            }
        }

        /// <summary>
        /// Starts the background application load, but only when both services exist and a history
        /// license is present. The summary shows the loading text at once.
        /// </summary>
        public void ReloadApplications()
        {
            if (connectionService != null && repositoryService != null && HasHistoryLicense)
            {
                // The first call always starts a load. Later calls start another only after a
                // previous load's finally block has set ApplicationsLoaded, so a call made while
                // the first load is running does not queue a second one.
                if(changesLoading == null || ApplicationsLoaded == true)
                {
                    changesLoading = Task.Run(() => LoadApplications());
                }

                Summary = LocalizedStrings.Loadingapplications;
                OnPropertyChanged(nameof(Summary));
            }
        }

        public bool IssuesLoaded { get; set; }

        public void ReloadIssues()
        {
            if (connectionService != null && repositoryService != null)
            {
                // IssuesLoaded goes false immediately but is raised only when the load ends,
                // together with the other issue-derived properties.
                this.IssuesLoaded = false;
                Task.Run(() =>
                {
                    // The issue query runs off the UI thread. Only the collection update below is
                    // sent back through the dispatcher.
                    var issues = repositoryService.GetIssues(connectionService.Connection, DesignRevisionData.ProjectID, DesignRevisionData.ID);
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        Issues.Clear();
                        foreach (var issue in issues)
                        {
                            Issues.Add(new IssueDescriptorVM(issue));
                        }
                        IssuesLoaded = true;
                        OnPropertyChanged(nameof(IssuesLoaded));
                        OnPropertyChanged(nameof(IsValid));
                        OnPropertyChanged(nameof(HasIssues));
                        OnPropertyChanged(nameof(IsWarning));
                        OnPropertyChanged(nameof(IsError));
                        OnPropertyChanged(nameof(IsInfo));
                        OnPropertyChanged(nameof(IssuesTitle));
                        OnPropertyChanged(nameof(IssuesCount));
                    });
                });
            }
        }

        /// <summary>
        /// This falls back to 0 when Issues is null, but Issues is created with the object and
        /// never reassigned.
        /// </summary>
        public int IssuesCount => Issues?.Count ?? 0;
        public bool HasIssues => Issues.Any();
        public bool IsError => Issues.Any(i => i.IsError);
        /// <summary>
        /// All returns true on an empty list, so a revision with no issues counts as IsInfo.
        /// </summary>
        public bool IsInfo => Issues.All(i => i.IsInfo);
        /// <summary>
        /// Errors take priority: when any issue is an error, IsWarning is false even if warnings
        /// are also present.
        /// </summary>
        public bool IsWarning => IsError ? false : Issues.Any(i => i.IsWarning);

        /// <summary>
        /// True, when there're any applied or rejected changes
        /// </summary>
        public bool WasEverApplied => this.Applications.Count > 0;

        /// <summary>
        /// True when there're any applied or rejected changes or when there is no license for incemental pull
        /// </summary>
        public bool ShowHistoryExpander => WasEverApplied || NoHistoryLicense;

        public bool HasRejections => this.Applications.Any(a => a.IsRejected);
        public bool IsAccepted
        {
            get
            {
                // With no applications, IsAccepted is false rather than the true that All would
                // give on an empty list.
                if (this.Applications.Any())
                {
                    return this.Applications.All(a => a.Accepted);
                }
                return false;
            }
        }

        public string IssuesTitle => LocalizedStrings.PushValidationIssues;

        #region LoadApplications

        /// <summary>
        /// Runs on a background thread. It fetches the applications, replaces the Applications
        /// collection on the UI thread and then updates the expander state and summary.
        /// </summary>
        private void LoadApplications()
        {
            var applications = new List<ChangeApplication>();

            try
            {
                // If this call throws, the dispatcher step is skipped, but the finally block still
                // runs. The exception then ends the task rather than reaching a caller.
                applications = repositoryService.GetChangesApplications(connectionService.Connection, this.DesignRevisionData.ProjectID, DesignRevisionData.ID);

                Application.Current.Dispatcher.Invoke(() =>
                {
                    Applications.Clear();

                    // Applications are listed newest first by their CreatedAt value.
                    foreach (var app in applications.OrderByDescending(a => a.CreatedAt))
                    {
                        // Each child gets this view model as its owner. A rejected child starts
                        // its own item load and later calls back into UpdateSummary.
                        var appvm = new ChangeApplicationViewModel(this, app, repositoryService, connectionService);
                        appvm.User = factory.CreateUserViewModel(app.UserId);
                        appvm.CreatedAt = DateTimeUtilities.UtcToLocalTime(app.CreatedAt);
                        appvm.IsMEApplication = this.IsEERevision;
                        Applications.Add(appvm);
                    }
                });
            }
            finally
            {
                // Setting ApplicationsLoaded, even after a failure, is what lets
                // ReloadApplications start a new load on its next call.
                ApplicationsLoaded = true;

                // The view is collapsed when there is nothing to show or no license. The
                // IsExpanded setter still ignores this when the summary is hidden.
                if (!WasEverApplied || NoHistoryLicense)
                {
                    this.IsExpanded = false;
                }

                OnPropertyChanged(nameof(ShowHistoryExpander));
                OnPropertyChanged(nameof(WasEverApplied));
                OnPropertyChanged(nameof(HasRejections));
                OnPropertyChanged(nameof(IsAccepted));

                UpdateSummary();
            }
        }

        /// <summary>
        /// Rebuilds the summary from the current Applications count. It is called at the end of
        /// each application load and by each child after it loads its items.
        /// </summary>
        public void UpdateSummary()
        {
            if (!WasEverApplied)
            {
                this.Summary = IsMERevision ? LocalizedStrings.NoPullactionsECAD : LocalizedStrings.NoPullactionsMCAD;
            }
            else
            {
                // For example, three loaded applications format the count text with 3.
                this.Summary = string.Format(LocalizedStrings._0Pullactions, Applications.Count);
            }

            OnPropertyChanged("Summary");
            OnPropertyChanged("IsSummaryVisible");
        }

        #endregion

    }
}
