/*
 * Drives the panel for pushing the local design to the server. Activate opens the panel with an
 * empty comment, PostCommand pushes with the given or typed comment, and DiscardCommand closes the
 * panel. After the synchronous push, the outcome comes from the returned notifications and the
 * logged warnings and errors. Once server messages are rechecked and a minimum delay has passed,
 * the outcome is cleared and the panel closes. Progress events from the UI service are mirrored
 * into InProgress and ProgressVM for a progress display.
 */
namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels;

using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.UI;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI;
using Melnotro.Designer.Mechatronic.Plugin.DataModel;
using Melnotro.Designer.Mechatronic.Plugin.Infrastructure;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using Melnotro.Designer.Mechatronic.Utils;

public class PushViewModel : ViewModelBase
{
    private readonly ServerActivitiesData serverActivities;

    private readonly IUiService uiService;

    private bool isActive;

    private string comment;

    private LoggedInViewModel loggedInViewModel;

    [Import]
    private IUserActionsService userActionService;

    [Import]
    private IErrorHandlingService errorHandlingService;

    [Import]
    private IHostingEnvironmentService hostingEnvironmentService;

    private bool inProgress;

    private ProgressVM progressvm;

    private OperationStatus? operationStatusResult;

    public PushViewModel(ViewModelFactory factory, ServerActivitiesData activities, LoggedInViewModel loggedInViewModel)
    {
        // Fills the [Import] fields, which must be set before any member that reads the error
        // handling, user action or hosting services, IsFullUI included.
        factory.CompositionService.SatisfyImportsOnce(this);

        this.uiService = factory.CompositionService.Resolve<IUiService>();
        // Dispose removes these two handlers again.
        this.uiService.ProgressBegin += this.UiService_ProgressBegin;
        this.uiService.ProgressEnd += this.UiService_ProgressEnd;

        this.serverActivities = activities;
        PushDescription = string.Empty;
        this.PostCommand = new RelayCommand<string>(this.PostCommandExecute);
        this.DiscardCommand = new SimpleCommand(this.DiscardCommandExecute);
        this.loggedInViewModel = loggedInViewModel;
        // A change to IsPersonal changes IsFullUI, so the view is told to re-read it.
        loggedInViewModel.PropertyChanged += this.LoggedInViewModel_PropertyChanged;
    }

    public event EventHandler? PushStarted;

    public event EventHandler? PushCompleted;

    public bool IsActive
    {
        get =>isActive;
        set
        {
            if (isActive != value)
            {
                isActive = value;
                this.OnPropertyChanged(nameof(this.IsActive));
                this.OnPropertyChanged(nameof(this.ShowChangesWindow));
            }
        }
    }

    public string PushDescription
    {
        get => this.comment;
        set
        {
            this.comment = value;
            this.OnPropertyChanged(nameof(this.PushDescription));
        }
    }

    public ICommand PushCommand { get; set; }

    public ICommand PostCommand { get; }

    public ICommand DiscardCommand { get; }

    public override void Dispose()
    {
        base.Dispose();
        if (this.uiService is not null)
        {
            this.uiService.ProgressBegin -= this.UiService_ProgressBegin;
            this.uiService.ProgressEnd -= this.UiService_ProgressEnd;
        }
    }

    public void Activate()
    {
        // The comment is cleared before showing, so a new push never starts with text from an
        // earlier one.
        PushDescription = string.Empty;
        IsActive = true;
    }

    public bool InProgress
    {
        get => this.inProgress;
        set
        {
            if (value == this.inProgress)
            {
                return;
            }

            this.inProgress = value;
            this.OnPropertyChanged(nameof(this.InProgress));
        }
    }

    public ProgressVM ProgressVM
    {
        get => this.progressvm;

        set
        {
            if (value == this.progressvm)
            {
                return;
            }

            this.progressvm = value;
            this.OnPropertyChanged(nameof(this.ProgressVM));
        }
    }

    public OperationStatus? OperationStatusResult
    {
        get => this.operationStatusResult;
        set
        {
            if (this.operationStatusResult == value)
            {
                return;
            }

            this.operationStatusResult = value;
            this.OnPropertyChanged(nameof(this.OperationStatusResult));
            this.OnPropertyChanged(nameof(this.ShowChangesWindow));
        }
    }

    /// <summary>
    /// True while the panel is active or while a push outcome is held. Both setters announce this
    /// property, so a closed panel keeps showing the result until ReleaseOperationStatus sets it
    /// back to null.
    /// </summary>
    public bool ShowChangesWindow => this.IsActive || this.OperationStatusResult.HasValue;

    /// <summary>
    /// The reduced UI is used only for a personal account in the MelnotroDesigner host without the
    /// legacy setting; any one of the three conditions gives the full UI.
    /// </summary>
    public bool IsFullUI => !this.loggedInViewModel.IsPersonal || LocalSettingsUtils.LegacyPersonalUX || this.hostingEnvironmentService.HostProduct != HostProduct.MelnotroDesigner;

    private void LoggedInViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(LoggedInViewModel.IsPersonal))
        {
            this.OnPropertyChanged(nameof(this.IsFullUI));
        }
    }

    private void UiService_ProgressEnd(object sender, ProgressVM e)
    {
        this.InProgress = false;
        this.ProgressVM = null;
    }

    private void UiService_ProgressBegin(object sender, ProgressVM e)
    {
        // ProgressBegin hands over the progress model for binding, and ProgressEnd resets both the
        // flag and the model, so the two are always set and cleared together.
        this.InProgress = true;
        this.ProgressVM = e;
    }

    /// <summary>
    /// Discarding only closes the panel; the typed comment stays until the next Activate.
    /// </summary>
    private void DiscardCommandExecute() => this.IsActive = false;

    private Task ProcessNotificationsAfterPostAsync(IEnumerable<NotificationMessage> notificationMessages)
    {
        // Task.Run unwraps the task from OnCheckNewMessagesAsync, so the notification is sent only
        // after that check has finished, faulted or not. The text sent is PushDescription as it is
        // at that moment.
        return Task.Run(() => this.serverActivities.OnCheckNewMessagesAsync()).ContinueWith(t =>
            {
                this.serverActivities.SendMessageNotification(notificationMessages, this.PushDescription);
            });
    }

    private void PostCommandExecute(string comment)
    {
        // The logger scope is disposed when this method returns, so it covers the synchronous push
        // but not the background continuation below.
        using var scopesLogger = new ScopesLogger(this.errorHandlingService);
        this.OnPushStarted();

        // A null or empty command parameter falls back to the comment typed into PushDescription.
        if (string.IsNullOrEmpty(comment))
        {
            comment = this.PushDescription;
        }

        // Runs the push on the calling thread; the returned notifications decide the outcome and
        // are later handed to the server activity data.
        var notificationMessages = this.userActionService.PushLocalDesignToServer(null, comment);

        this.RaiseOperationStatus(notificationMessages);
        this.OnPushCompleted();
        // The outcome stays shown until both the post-push message check and
        // UiUtils.OperationResultShowDelay have finished. ContinueWith runs whether those tasks
        // succeeded or failed, then clears the outcome and closes the panel.
        Task.WhenAll(
                this.ProcessNotificationsAfterPostAsync(notificationMessages),
                Task.Delay(UiUtils.OperationResultShowDelay))
            .ContinueWith(t =>
            {
                this.ReleaseOperationStatus();
                this.IsActive = false;
            });
    }

    private void RaiseOperationStatus(IEnumerable<NotificationMessage> notificationMessages)
    {
        // An empty result yields NotDone without looking at the logged entries.
        if (!notificationMessages.Any())
        {
            this.OperationStatusResult = OperationStatus.NotDone;
            return;
        }

        // Otherwise the most severe logged level decides: any Critical or Error entry gives
        // Failed, else any Warning gives SuccessWithWarnings, else Success. For example, one
        // Warning plus one Error gives Failed.
        if (this.errorHandlingService.WarningsAndErrors.Any(entry => entry.Level is LogEntry.Status.Critical or LogEntry.Status.Error))
        {
            this.OperationStatusResult = OperationStatus.Failed;
        }
        else if (this.errorHandlingService.WarningsAndErrors.Any(entry => entry.Level is LogEntry.Status.Warning))
        {
            this.OperationStatusResult = OperationStatus.SuccessWithWarnings;
        }
        else
        {
            this.OperationStatusResult = OperationStatus.Success;
        }
    }

    private void ReleaseOperationStatus()
    {
        OperationStatusResult = null;
    }

    /// <summary>
    /// Both events pass null event args. PushStarted fires before the push call, and PushCompleted
    /// fires right after it, before the notification processing and delay.
    /// </summary>
    private void OnPushStarted()
    {
        this.PushStarted?.Invoke(this, null);
    }

    private void OnPushCompleted()
    {
        this.PushCompleted?.Invoke(this, null);
    }
}
