/*
 * View model for reviewing incoming design changes, against the latest design from the repository,
 * and applying the ones the user accepts. The constructor fills the imported services, mirrors the
 * UI service's progress events into InProgress and ProgressVM, and hooks each change's Accept
 * callback and PropertyChanged event. Setting AcceptColumnChecked to true at the end runs
 * check-all. Changes to the selection rebuild the board preview. OnApplyChanges applies the
 * accepted and rejected split, uploads a record of the result on a background task, reports a
 * status, and closes after a 2.5 second delay.
 */
using Melnotro.CollaborationPanel.Common.Infrastructure;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.UI;
using System;
using System.Linq;
using System.Windows.Input;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using System.ComponentModel.Composition;
using System.Collections.ObjectModel;
using Melnotro.Designer.Mechatronic.Contracts.Repository;
using System.Net;
using System.Threading.Tasks;
using System.Collections.Generic;
using Melnotro.CollaborationPanel.Business.UI.DataModel;

namespace Melnotro.CollaborationPanel.Business.ViewModels
{
    public class McadPcbPullChangesViewModel : PullChangesViewModel
    {
        private readonly UserActionsData userActionsData;
        private readonly IUiService uiService;
        private bool? groupChecked;
        private bool hasAcceptedChanges;
        /// <summary>
        /// Read once per instance; CheckChanges uses it to keep room changes rejected when this is
        /// false.
        /// </summary>
        private readonly bool pcbRoomsSupported = DXP.IClientHelper.ProductInfo(DXP.GlobalVars.Client).SupportsUIFeature("PCB_Rooms",true);

        /// <summary>
        /// These [Import] fields are filled by SatisfyImportsOnce in the constructor and are null
        /// until that call has run.
        /// </summary>
        [Import]
        private IChangeIndicationService changeIndicationService;
        [Import]
        private IUserActionsService userActionsService;
        [Import]
        private IServerSettingsService serverSettingsService;
        [Import]
        private IApplicationSpecificServiceFactory applicationSpecificServiceFactory;
        [Import]
        private IRepositoryService repositoryService;
        [Import]
        private IServerConnectionService serverConnectionService;
        [Import]
        private INotificationService notificationService;
        [Import]
        private IErrorHandlingService errorHandlingService;
        [Import]
        private IMultiboardIndicationService mbaIndicationService;

        private bool inProgress;
        private ProgressVM progressvm;

        private OperationStatus? operationStatusResult;
        public IEnumerable<MessageViewModel> MessageViewModels { get; set; }
        public McadPcbPullChangesViewModel(IList<DesignChangeItemsViewModel> changes, UserActionsData userActionsData, IComponentCompositionService compositionService)
        {
          compositionService.SatisfyImportsOnce(this);           

          uiService = compositionService.Resolve<IUiService>();
          // Progress events are mirrored into InProgress and ProgressVM; Dispose detaches both
          // handlers.
          uiService.ProgressBegin += UiService_ProgressBegin;
          uiService.ProgressEnd += UiService_ProgressEnd;

          this.userActionsData = userActionsData;
          Changes = new ObservableCollection<DesignChangeItemsViewModel>(changes);
          foreach (var change in Changes)
          {
            // The Accept callback recomputes the tri-state header value from the current Accepted
            // flags.
            change.Accept += Accept;
          }

          SelectedChanges = new ObservableCollection<DesignChangeItemsViewModel>();
          SelectedChanges.CollectionChanged += SelectedChangesHandler;
          foreach (var c in Changes)
          {
            // Only ShowSourcePreview changes are acted on; these subscriptions are removed in
            // OnApplyChanges and OnCloseChanges.
            c.PropertyChanged += OnChangePropertyChanged;
          }

          // groupChecked starts as null, so this differs and runs OnGroupCheckCommand(true). Every
          // change that is not read-only therefore starts accepted, except room changes when rooms
          // are unsupported.
          AcceptColumnChecked = true;
        }

        private void Accept()
        {
          // Feeds AcceptColumnState, which reads this flag.
          hasAcceptedChanges = Changes != null && Changes.Where(c => c.Accepted).Any();
          AcceptColumnChecked = AcceptColumnState();
        }
        protected override void OnApplyChanges()
        {
          foreach (var c in Changes)
          {
            // Detaches the preview handler first, so ShowSourcePreview changes made during apply
            // or close no longer rebuild the preview.
            c.PropertyChanged -= OnChangePropertyChanged;
          }

          var acceptedChanges = Changes.Where(s => s.Accepted).ToList();

          var collaborationProduct = userActionsService.Configuration;
          var projectService = applicationSpecificServiceFactory.GetService<IProjectService>( collaborationProduct.HostApplication );


          // Same test as CanApplyChanges. With nothing accepted and no comments, the method skips
          // straight to the acknowledgement and the delayed close.
          if (acceptedChanges.Any() || Changes.Any(model => !String.IsNullOrEmpty(model.Comment)))
          {

            changeIndicationService.CancelAllChangePreviews();

            // Every change goes into exactly one of the two lists, accepted or not accepted.
            userActionsService.ApplyChanges(userActionsData, acceptedChanges, Changes.Where( s=> ! s.Accepted).ToList());


            // When this returns null, no upload happens and only the log-based status is reported.
            var connection = serverConnectionService.CheckConnectionStatus(false);

            if (connection != null)
            {
              HttpStatusCode statusCode;
              // The ID of this revision becomes the CollaborationGuid and is also used to find the
              // matching message view model.
              var latestRevision = repositoryService.GetLastRevision(connection, projectService.CurrentProject.ID, RepositoryDomain.Collaboration,
                                   false, out statusCode);
              var rejectedChanges = Changes.Where(x => !x.Accepted).ToList();
              // The comment is "Not all applied" if any change was rejected, otherwise it is
              // empty.
              ChangeApplication changesApoplication = new ChangeApplication()
              {
                CollaborationGuid = latestRevision.ID,
                Comment = rejectedChanges.Any() ? "Not all applied" : ""
              };
              // Deferred LINQ: this is evaluated when PutApplyChanges enumerates it on the
              // background task. An accepted change named U1 of type Component becomes ObjectId
              // "Component: U1" with State "Applied".
              var changesApplicationResultsItems = Changes.Select(c => new ChangeApplicationItem()
              {
                ChangeType = c.ChangeType, Comment = c.Comment, ObjectId = c.ObjectType + ": " + c.ObjectName, State = c.Accepted ? "Applied" : "Rejected"
              });


              // This task is not awaited. RaiseOperationStatus below runs without waiting for the
              // upload, and a failure in the upload can later set Failed over that result.
              Task.Run(() =>
              {
                try
                {
                var branchGuid = repositoryService.PutApplyChanges(connection, projectService.CurrentProject, changesApoplication, changesApplicationResultsItems);

                // The notification is sent and the applications are reloaded only when the upload
                // returns a non-empty GUID.
                if (!String.IsNullOrEmpty(branchGuid))
                {
                  var notificationMssage =
                    new ChangeApplicationNotification()
                    {
                      ChangeApplicationGuid = branchGuid,
                      CollaborationGuid = changesApoplication.CollaborationGuid,
                      ProjectGuid = projectService.CurrentProject.ID
                    };


                  notificationService.SendNotification(NotificationMessage.CreateNotificationMessage(projectService.CurrentProject.ID, notificationMssage.Serialize()));

                  // If MessageViewModels is null, or no message matches the revision, nothing is
                  // reloaded.
                  var messageViewModel = MessageViewModels?.FirstOrDefault(m => m.Message.Guid == latestRevision.ID);
                  messageViewModel?.ReloadApplications();
                }
                }
                catch (Exception ex)
                {
                  errorHandlingService.Logger.Error(ex, "Cannot upload the change application result");
                  OperationStatusResult = OperationStatus.Failed;
                }
              });
            }

            // Computes the status from the error log as it stands now, before the background
            // upload has finished.
            RaiseOperationStatus();
          }

          // The acknowledgement timestamp is updated on every apply, whether or not anything was
          // applied.
          projectService.UpdateLastAcknowledgement(userActionsData.LatestDesignFromRepoTimeStamp);

          // Runs on a continuation after 2.5 seconds. It calls the base OnCloseChanges, not this
          // class's override, so the override's preview cancel and multiboard cache clear are not
          // run on this path.
          Task.Delay(2500).ContinueWith((task) =>
          {
            ReleaseOperationStatus();
            errorHandlingService.ClearLog();
            base.OnCloseChanges();
          });

        }

        protected override void OnCloseChanges()
        {
          foreach (var c in Changes)
          {
            c.PropertyChanged -= OnChangePropertyChanged;
          }

          this.changeIndicationService.CancelAllChangePreviews();
          base.OnCloseChanges();
          this.mbaIndicationService.ClearCachedData();
        }

        public ObservableCollection<DesignChangeItemsViewModel> SelectedChanges { get; }

        /// <summary>
        /// Tri-state header for the Accept column. Setting true checks all changes, false clears
        /// all, and null changes nothing. This covers values written back by Accept through
        /// AcceptColumnState.
        /// </summary>
        public bool? AcceptColumnChecked
        {
          get { return groupChecked; }
          set
          {
            if (groupChecked == value)
              return;

            groupChecked = value;
            OnPropertyChanged(nameof(AcceptColumnChecked));
            OnGroupCheckCommand(value);
          }
        }


        public bool InProgress
        {
          get
          {
            return inProgress;
          }
          set
          {
            if (value == inProgress)
              return;

            inProgress = value;
            OnPropertyChanged(nameof(InProgress));
          }
        }

        public ProgressVM ProgressVM
        {
          get { return progressvm; }
          set
          {
            if (ReferenceEquals(value, progressvm))
              return;
            progressvm = value;
            OnPropertyChanged(nameof(ProgressVM));
          }
        }

        /// <summary>
        /// Null means no status is shown. It is set by RaiseOperationStatus or by a failed upload,
        /// and reset to null after the close delay.
        /// </summary>
        public OperationStatus? OperationStatusResult
        {
          get { return operationStatusResult; }
          set
          {
            if (operationStatusResult == value)
              return;
            operationStatusResult = value;
            OnPropertyChanged(nameof(OperationStatusResult));
          }
        }


        /// <summary>
        /// Priority is Error or Fatal first, then Warning, then Success. A log holding one warning
        /// and one error yields Failed.
        /// </summary>
        void RaiseOperationStatus()
        {
          if (errorHandlingService.WarningsAndErrors.Any(entry => entry.Level == LogEntry.Status.Error || entry.Level == LogEntry.Status.Fatal))
          {
            OperationStatusResult = OperationStatus.Failed;
            return;
          }

          if (errorHandlingService.WarningsAndErrors.Any(entry => entry.Level == LogEntry.Status.Warning))
          {
            OperationStatusResult = OperationStatus.SuccessWithWarnings;
            return;
          }

          OperationStatusResult = OperationStatus.Success;
        }

        void ReleaseOperationStatus()
        {
          OperationStatusResult = null;
        }


        private void UiService_ProgressEnd(object sender, ProgressVM e)
        {
          InProgress = false;
          ProgressVM = null;
        }

        private void UiService_ProgressBegin(object sender, ProgressVM e)
        {
          ProgressVM = e;
          InProgress = true;
        }


        #region CheckUncheck Commands

        /// <summary>
        /// Each command is created on first access and cached in the field below.
        /// </summary>
        public ICommand ChangesCheckAllCommand
        {
          get { return changesCheckAllCommand ?? (changesCheckAllCommand = new Command(OnChangesCheckAllCommand)); }
        }
        public ICommand ChangesClearAllCommand
        {
          get { return changesClearAllCommand ?? (changesClearAllCommand = new Command(OnChangesClearAllCommand)); }
        }
        public ICommand ChangesCheckSelectedCommand
        {
          get { return changesCheckSelectedCommand ?? (changesCheckSelectedCommand = new Command(OnChangesCheckSelectedCommand)); }
        }
        public ICommand ChangesClearSelectedCommand
        {
          get { return changesClearSelectedCommand ?? (changesClearSelectedCommand = new Command(OnChangesClearSelectedCommand)); }
        }
        #endregion

        private ICommand changesCheckAllCommand;
        private ICommand changesClearAllCommand;

        private ICommand changesCheckSelectedCommand;
        private ICommand changesClearSelectedCommand;
    
        /// <summary>
        /// Apply is enabled when at least one change is accepted or carries a non-empty comment.
        /// </summary>
        protected override bool CanApplyChanges(object obj)
        {
           return Changes.Any(s => s.Accepted || ! String.IsNullOrEmpty(s.Comment));        
        }

        /// <summary>
        /// Any kind of selection change, whether add, remove or reset, rebuilds the whole preview,
        /// but only while a board context is set.
        /// </summary>
        void SelectedChangesHandler(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs arg)
        {
          if(this.userActionsData.CurrentIndicationBoardContext!=null)
            ShowChangesPreview();
        }

        /// <summary>
        /// Clears all previews first, so only the current selection is shown afterwards. If the
        /// filter leaves nothing, no preview remains.
        /// </summary>
        private void ShowChangesPreview()
        {
          changeIndicationService.CancelAllChangePreviews();

          var currentDesign = userActionsData.CurrentDesign;
          var repoDesign = userActionsData.LatestDesignFromRepo;
                    
          // Grouping before ToDictionary keeps only the first component change per designator, so
          // duplicate designators do not throw.
          var componentChanges = SelectedChanges
            .SelectMany(x => x.Changes)
            .Where(x => x.ObjectType == DataChangeObjectType.Component)
            .GroupBy(x => x.ObjectDesignator)
            .ToDictionary(x => x.Key,x => x.First());
          
          // Child changes whose associated component already has a component change in the
          // selection are not previewed separately. For example, a child change tied to designator
          // R5 is dropped when R5 is in the dictionary.
          var filteredItems =
            SelectedChanges
            .SelectMany(x => x.Changes)
            .Where(x =>
              {
                if (x.ObjectType == DataChangeObjectType.Child && x.AssociatedComponentDesignator != null && componentChanges.ContainsKey(x.AssociatedComponentDesignator))
                {
                  return false;
                }

                return true;
              }).ToArray();

          if (filteredItems.Length > 0)
          {
            uiService.ExceptionBarrier(() => changeIndicationService.ShowChangesPreview(userActionsData.CurrentIndicationBoardContext, filteredItems));
          }
        }

        private void OnChangesCheckAllCommand()
        {
          CheckChanges(Changes);
        }

        /// <summary>
        /// Checks each change of the list (all changes or the selected ones); a null list does nothing.
        /// </summary>
        private void CheckChanges(IEnumerable<DesignChangeItemsViewModel> changes)
        {
          if (changes == null)
            return;
          foreach (var change in changes)
          {
            // Room changes are forced to rejected when the product lacks the room feature, even
            // though checking would otherwise accept them. Read-only changes keep their current
            // state.
            if (!pcbRoomsSupported && change.IsPcbRoom)
              change.Accepted = false;
            else if (!change.IsReadonly)
              change.Accepted = true;
          }
        }

        /// <summary>
        /// Accepted toggles do not rebuild the preview. This path also runs without the
        /// board-context check that SelectedChangesHandler makes.
        /// </summary>
        private void OnChangePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args) 
        {

          switch(args.PropertyName)
          {
            case nameof(DesignChangeItemsViewModel.ShowSourcePreview):
              ShowChangesPreview();
              break;
            default:
              break;
          }
        }

        /// <summary>
        /// Reads the server setting on each get; no change notification is raised for it here.
        /// </summary>
        public bool ShowSourcePreviewAvailable 
        {
          get
          {
            return serverSettingsService.EnableComponentsRecognition;
          }
        }

        /// <summary>
        /// Unlike CheckChanges, this clears every change, including read-only and room changes.
        /// </summary>
        private void OnChangesClearAllCommand()
        {
          if (Changes == null)
            return;

          foreach (var change in Changes)
          {
            change.Accepted = false;
          }
        }

        private void OnChangesCheckSelectedCommand()
        {
          CheckChanges(SelectedChanges);
        }

        /// <summary>
        /// Despite its name, allAccepted is true when some valid change is still unaccepted. With
        /// accepted and unaccepted valid changes it returns null (mixed), with none accepted it
        /// returns false, and otherwise true. The result is written through the setter, which may
        /// run check-all or clear-all.
        /// </summary>
        private bool? AcceptColumnState()
        {
          var allAccepted = Changes != null && Changes.Where(c => !c.IsInvalid).Any(c => !c.Accepted);

          if (Changes == null || (hasAcceptedChanges && allAccepted))
            return null;

          return hasAcceptedChanges;
        }

        private void OnChangesClearSelectedCommand()
        {
          if (SelectedChanges == null)
            return;

          foreach (var change in SelectedChanges)
          {
            change.Accepted = false;
          }
        }

        /// <summary>
        /// Null, the mixed state, is ignored. True runs check-all and false runs clear-all.
        /// </summary>
        private void OnGroupCheckCommand(bool? isChecked)
        {
          if (!isChecked.HasValue)
            return;

          if (isChecked.HasValue && isChecked.Value)
            OnChangesCheckAllCommand();
          else
            OnChangesClearAllCommand();
        }

        /// <summary>
        /// Only the progress handlers are detached here; the per-change handlers are removed in
        /// OnApplyChanges and OnCloseChanges.
        /// </summary>
        public override void Dispose()
        {
          uiService.ProgressBegin -= UiService_ProgressBegin;
          uiService.ProgressEnd -= UiService_ProgressEnd;
        }

    }
}
