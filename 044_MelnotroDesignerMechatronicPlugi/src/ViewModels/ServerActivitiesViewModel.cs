/*
 * Presents the server's revision history as a list of user activity view models kept newest-first,
 * rebuilt whenever ServerActivitiesData reports a new History. Each rebuild first loads the
 * authors' user info. Then, on the UI dispatcher, it clears the list if the project changed, adds
 * only unlisted revisions at their timestamp position and expands the newest valid one. Entering
 * history mode, an incoming change notification or reading the latest EE and ME activities makes
 * revisions load their applications. Changes from the data source and from items are forwarded as
 * notifications for the derived properties the view binds to.
 */
namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Linq;
using System.Net.Security;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Repository;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Plugin.DataModel;
using Melnotro.Designer.Mechatronic.Plugin.Infrastructure;
using Melnotro.Designer.Mechatronic.Plugin.Server;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using Melnotro.Designer.Mechatronic.Utils;

public class ServerActivitiesViewModel : ViewModelBase
{
    private const int RevisionItemsInPage = 10;

    private readonly ViewModelFactory factory;
    
    private readonly ServerActivitiesData serverActivitiesData;

    private readonly object syncItems = new object(); // must be instance of type object

    /// <summary>
    /// Kept newest-first by timestamp; OnLoadMessages inserts to keep that order, so the Last…
    /// properties take the first match as the newest.
    /// </summary>
    private readonly ObservableCollection<UserActivityViewModel> useractivityItems = new ObservableCollection<UserActivityViewModel>();

    [Import]
    private UserInfoService userInfoService;

    [Import]
    private IHostingEnvironmentService hostingEnvironmentServicee;

    [Import]
    private IRepositoryService repositoryService;

    [Import]
    private IPluginServerConnectionService connectionService;

    [Import]
    private IAnalyticsService analyticsService;

    private ProjectData connectedProject;
    private ServerActivitiesViewMode viewMode;

    public ServerActivitiesViewModel(ViewModelFactory factory, ServerActivitiesData serverActivitiesData, LoggedInViewModel loggedInViewModel)
    {
        this.factory = factory;
        // Fills the [Import] service fields that OnLoadMessages and IsFusionTooltipBoardArea read.
        factory.CompositionService.SatisfyImportsOnce(this);

        this.BoardDefinitionViewModel = new BoardDefinitionViewModel(factory.CompositionService);
        this.LoggedInViewModel = loggedInViewModel;

        this.LoadMoreCommand = new SimpleCommand(this.LoadMoreCommandExecute);
        this.HelpCommand = new SimpleCommand(this.HelpCommandExecute);
        this.SetViewModeCommand = new RelayCommand<ServerActivitiesViewMode>(this.SetViewMode);

        // Registers syncItems as the lock WPF uses when reading this collection, so bound views
        // accept change notifications raised off the UI thread.
        BindingOperations.EnableCollectionSynchronization(this.useractivityItems, this.syncItems);
        this.serverActivitiesData = serverActivitiesData;
        this.serverActivitiesData.PropertyChanged += this.ServerActivitiesDataPropertyChanged;
        
        // An incoming change notification reloads applications only for the listed revision whose
        // ID equals its CollaborationGuid.
        this.serverActivitiesData.IncomingChangeApplication += this.ServerActivitiesData_IncomingChangeApplication;
    }

    public IEnumerable<UserActivityViewModel> Items => this.useractivityItems;

    public UserActivityViewModel LastEcadActivity
    {
        get
        {
            // Reading this property has a side effect: the newest EE revision loads its
            // applications if they are not loaded yet. The property returns null when no EE
            // revision is listed.
            var activity = this.Items?.FirstOrDefault(model => model.IsEERevision);
            if (activity?.ApplicationsLoaded == false)
            {
                activity.ReloadApplications();
            }

            return activity;
        }
    }

    public UserActivityViewModel LastMcadActivity
    {
        get
        {
            // Same lookup and on-demand application load as LastEcadActivity, for the newest ME
            // revision.
            var activity = this.Items?.FirstOrDefault(model => model.IsMERevision);
            if (activity?.ApplicationsLoaded == false)
            {
                activity.ReloadApplications();
            }

            return activity;
        }
    }

    /// <summary>
    /// Unlike LastEcadActivity, this skips invalid revisions and never triggers an application
    /// load.
    /// </summary>
    public UserActivityViewModel LastValidEcadActivity =>
        this.Items?
            .Where(i => i.IsValid)
            .FirstOrDefault(model => model.IsEERevision);

    public bool CanLoadMore => this.serverActivitiesData.CanLoadMore;

    public ICommand LoadMoreCommand { get; }

    public ICommand HelpCommand { get; }

    public ICommand SetViewModeCommand { get; }

    public BoardDefinitionViewModel BoardDefinitionViewModel { get; }

    public LoggedInViewModel LoggedInViewModel { get; }

    public bool IsFusionTooltipBoardArea => this.hostingEnvironmentServicee?.HostProduct == HostProduct.MelnotroDesigner;

    public bool IsVisibleEnclosure => true;

    public ServerActivitiesViewMode ViewMode
    {
        get => this.viewMode;
        set
        {
            if (this.viewMode == value)
            {
                return;
            }

            this.viewMode = value;
            this.OnPropertyChanged(nameof(ViewMode));
            // Entering history mode loads applications for every item not loaded yet. ToList takes
            // a snapshot before each item's ReloadApplications runs.
            if (this.viewMode == ServerActivitiesViewMode.HistoryMode)
            {
                this.useractivityItems.Where(i => !i.ApplicationsLoaded).ToList().ForEach(i => i.ReloadApplications());
            }
        }
    }

    /// <summary>
    /// The count appears only once every item has its issues loaded. For example, three loaded
    /// items with two valid give History__0_ formatted with 2; otherwise the plain History text is
    /// used. An empty list counts as all loaded and shows 0.
    /// </summary>
    public string HistoryHeader => this.useractivityItems.All(i => i.IssuesLoaded) ? string.Format(LocalizedStrings.History__0_, this.useractivityItems.Count(i => i.IsValid)) : LocalizedStrings.History;

    private void SetViewMode(ServerActivitiesViewMode mode)
    {
        this.ViewMode = mode;
    }

    private void ServerActivitiesData_IncomingChangeApplication(object sender, ChangeApplicationNotification e)
    {
        this.ReloadApplications(e.CollaborationGuid);
    }

    public override void Dispose()
    {
        this.serverActivitiesData.PropertyChanged -= this.ServerActivitiesDataPropertyChanged;
        base.Dispose();
    }

    private void LoadMoreCommandExecute()
    {
        // Only asks the data source for more messages; they arrive through its History
        // notification, which rebuilds the list.
        this.serverActivitiesData.OnLoadMoreMessages();
    }

    private void HelpCommandExecute()
    {
        // UseShellExecute lets the shell open the help address with its default handler.
        Process.Start(new ProcessStartInfo(Resource.HelpURL) { UseShellExecute = true });
    }

    private void ServerActivitiesDataPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // A History change is posted to the UI context to rebuild the list; the other two
        // properties are simply forwarded.
        if (e.PropertyName == nameof(ServerActivitiesData.History))
        {
            UiContext.Post(() => this.OnLoadMessages());
        }
        else if (e.PropertyName == nameof(ServerActivitiesData.CanLoadMore))
        {
            this.OnPropertyChanged(nameof(this.CanLoadMore));
        }
        else if (e.PropertyName == nameof(ServerActivitiesData.HistoryHeader))
        {
            this.OnPropertyChanged(nameof(this.HistoryHeader));
        }
    }

    private void OnLoadMessages()
    {
        // Distinct author IDs are looked up first. The continuation runs once that lookup
        // completes, faulted or not, and performs the list update through the application
        // dispatcher.
        var userIds = this.serverActivitiesData.History.Select(m => m.UserID).Distinct().ToArray();
        this.userInfoService.LoadUsersByGuidsAsync(userIds).ContinueWith(t =>
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                // check if it's another project
                if (this.useractivityItems.Any())
                {
                    // The list is cleared when the history is empty or its first message has a
                    // different project ID than the first listed item, compared
                    // case-insensitively. Otherwise existing items are kept and only new ones are
                    // merged in.
                    var message = this.serverActivitiesData.History.FirstOrDefault();
                    if (message is null)
                    {
                        this.useractivityItems.Clear();
                    }
                    else if (!message.ProjectID.Equals(this.useractivityItems.First().DesignRevisionData.ProjectID, StringComparison.CurrentCultureIgnoreCase))
                    {
                        this.useractivityItems.Clear();
                    }
                }

                if (this.serverActivitiesData.History.Any())
                {
                    // Messages are walked newest first, and an item is created only for an ID not
                    // already listed, compared case-insensitively.
                    foreach (var message in this.serverActivitiesData.History.OrderByDescending(m => m.Timestamp))
                    {
                        //if it's new - add it
                        if (!this.useractivityItems.Any(itm => itm.DesignRevisionData.ID.Equals(message.ID, StringComparison.CurrentCultureIgnoreCase)))
                        {
                            var userActivityVM = this.factory.CreateUserActivityViewModel(
                                message,
                                this.repositoryService,
                                this.connectionService,
                                this.analyticsService);
                            userActivityVM.PropertyChanged += this.UserActivityVM_PropertyChanged;
                            // In history mode a new item loads its applications right away, as the
                            // ViewMode setter does for existing ones.
                            if (!userActivityVM.ApplicationsLoaded && this.viewMode == ServerActivitiesViewMode.HistoryMode)
                            {
                                userActivityVM.ReloadApplications();
                            }

                            // Inserts keep the list newest-first: an item newer than all others
                            // goes to index 0, otherwise before the first older item, otherwise at
                            // the end. With timestamps 5, 3, 1, an item of 4 finds 3 at index 1,
                            // giving 5, 4, 3, 1. An item of 1 finds nothing older and is appended.
                            if (this.useractivityItems.All(i => i.Timestamp < userActivityVM.Timestamp))
                            {
                                this.useractivityItems.Insert(0, userActivityVM);
                            }
                            else if (this.useractivityItems.Any(i => i.Timestamp < userActivityVM.Timestamp))
                            {
                                var item = this.useractivityItems.FirstOrDefault(i => i.Timestamp < userActivityVM.Timestamp);
                                if (item is not null)
                                {
                                    var index = this.useractivityItems.IndexOf(item);
                                    this.useractivityItems.Insert(index, userActivityVM);
                                }
                            }
                            else
                            {
                                this.useractivityItems.Add(userActivityVM);
                            }
                        }
                    }

                    // expand the first item after server revison loaded
                    var userActivityVMToExpand = this.useractivityItems.Where(ua => ua.IsValid).OrderByDescending(itm => itm.Timestamp).FirstOrDefault();
                    if (userActivityVMToExpand is not null)
                    {
                        // DoNotTrackExpand is true only for this IsExpanded change, so the flag
                        // applies to this programmatic expansion alone.
                        userActivityVMToExpand.DoNotTrackExpand = true;
                        userActivityVMToExpand.IsExpanded = true;
                        userActivityVMToExpand.DoNotTrackExpand = false;
                    }
                }

                // Re-announced even when nothing was added, since the list may have been cleared.
                this.OnPropertyChanged(nameof(this.LastEcadActivity));
                this.OnPropertyChanged(nameof(this.LastMcadActivity));
                this.OnPropertyChanged(nameof(this.HistoryHeader));
            });
        });
    }

    private void UserActivityVM_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // An item's validity changes the valid count in HistoryHeader and which item
        // LastValidEcadActivity returns.
        if (e.PropertyName == nameof(UserActivityViewModel.IsValid))
        {
            this.OnPropertyChanged(nameof(this.HistoryHeader));
            this.OnPropertyChanged(nameof(this.LastValidEcadActivity));
        }
    }

    /// <summary>
    /// With no revisionId, every listed item reloads applications and expands. Otherwise only items
    /// whose ID matches are affected, using case-sensitive ordinal equality, unlike the
    /// case-insensitive lookups in OnLoadMessages.
    /// </summary>
    public void ReloadApplications(string revisionId = null)
    {
        foreach (var ua in this.useractivityItems)
        {
            if (revisionId is null || ua.DesignRevisionData.ID == revisionId)
            {
                ua.ReloadApplications();

                // expand item after applications loaded
                ua.DoNotTrackExpand = true;
                ua.IsExpanded = true;
                ua.DoNotTrackExpand = false;
            }
        }

        this.OnPropertyChanged(nameof(this.LastEcadActivity));
        this.OnPropertyChanged(nameof(this.LastMcadActivity));
        this.OnPropertyChanged(nameof(this.HistoryHeader));
    }

    /// <summary>
    /// Stores the project, refreshes the logged-in project list, runs the board definition update
    /// and syncs the active document, then re-announces the derived properties.
    /// </summary>
    public void Reload(ProjectData project)
    {
        this.connectedProject = project;

        this.LoggedInViewModel.UpdateProjectsList(false);

        this.BoardDefinitionViewModel.UpdateCommand.Execute(null);

        this.LoggedInViewModel.UpdateActiveDocumentByCurrentProject();

        this.OnPropertyChanged(nameof(this.LastEcadActivity));
        this.OnPropertyChanged(nameof(this.LastMcadActivity));
        this.OnPropertyChanged(nameof(this.HistoryHeader));
    }

    /// <summary>
    /// Returns the newest non-Documents message later than the project's
    /// LastChangeNotificationAcknowledgement, or null if there is none. The running timestamp rises
    /// with each pick, so input order does not matter. For example, with an acknowledgement of 10
    /// and messages at 12, 15 (Documents) and 11, the message at 12 is returned.
    /// </summary>
    private DesignRevisionData? GetActiveMessage(ProjectData projectData, IEnumerable<DesignRevisionData> messages)
    {
        var activeMessageTimestamp = projectData.LastChangeNotificationAcknowledgement;
        DesignRevisionData? activeMessage = null;

        foreach (var message in messages)
        {
            if (message.Domain != RepositoryDomain.Documents && message.Timestamp > activeMessageTimestamp)
            {
                activeMessage = message;
                activeMessageTimestamp = message.Timestamp;
            }
        }

        return activeMessage;
    }
}
