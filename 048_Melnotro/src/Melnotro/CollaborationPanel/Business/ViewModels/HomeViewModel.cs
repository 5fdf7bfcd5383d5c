namespace Melnotro.CollaborationPanel.Business.ViewModels
{
    /// <summary>
    /// Home view states by project kind and connection.
    /// </summary>
    public enum HomeViewModelState
    {
        Disconnected,
        NonPcbProject,
        RegularProject,
        AnotherWorkspaceProject,
        ConnectedProject,
        WipSharedProject,
        NoHistory
    }

    /// <summary>
    /// View mode applies to connected projects only.
    /// </summary>
    public enum ConnectedProjectViewMode
    {
        DefaultMode,
        HistoryMode
    }
}

namespace Melnotro.CollaborationPanel.Business.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Windows.Input;
    using Melnotro.CollaborationPanel.Business.PullActions;
    using Melnotro.CollaborationPanel.Common;
    using Melnotro.CollaborationPanel.Common.Infrastructure;
    using Melnotro.CollaborationPanel.Common.Model;
    using Melnotro.Designer.Mechatronic.Contracts;
    using Melnotro.Designer.Mechatronic.Contracts.Composition;
    using Melnotro.Designer.Mechatronic.Contracts.Repository;
    using Melnotro.Sdk.DxpAppServer.CollaborationServiceProxy;

    /// <summary>
    /// The panel's home view: the project's message history, posting the design with a comment, and the
    /// pull of incoming changes by the action that fits the active document. Collaboration features are
    /// offered only while CollaborationSupport is set (MainViewModel sets it and calls ReInit).
    /// </summary>
    [Export(typeof(HomeViewModel))]
    public class HomeViewModel : BaseViewModel
    {
        /// <summary>Messages shown: the latest page of the project's history.</summary>
        private const int MessagePageSize = 50;

        private readonly IComponentCompositionService compositionService;
        private readonly IProjectManagerService projectManagerService;
        private bool collaborationSupport;
        private string pushComment;
        private ICommand defaultPullCommand;
        private PullChangesViewModel pullChanges;

        [ImportingConstructor]
        public HomeViewModel(IComponentCompositionService compositionService)
        {
            this.compositionService = compositionService;
            this.projectManagerService = compositionService.Resolve<IProjectManagerService>();
            this.PostCommand = new Command(o => OnPostCommand());
        }

        public bool CollaborationSupport
        {
            get => collaborationSupport;
            set { collaborationSupport = value; OnPropertyChanged(nameof(CollaborationSupport)); }
        }

        public string PushComment
        {
            get => pushComment;
            set { pushComment = value; OnPropertyChanged(nameof(PushComment)); }
        }

        public ICommand PostCommand { get; }

        /// <summary>Pulls with the action of the active document; null while collaboration is not supported.</summary>
        public ICommand DefaultPullCommand
        {
            get => defaultPullCommand;
            private set { defaultPullCommand = value; OnPropertyChanged(nameof(DefaultPullCommand)); }
        }

        /// <summary>The incoming changes of the last pull; null when there are none to review.</summary>
        public PullChangesViewModel PullChanges
        {
            get => pullChanges;
            private set { pullChanges = value; OnPropertyChanged(nameof(PullChanges)); }
        }

        public ObservableCollection<MessageViewModel> MessageViewModels { get; } = new ObservableCollection<MessageViewModel>();

        /// <summary>Starts over after a state change: the pull view is closed and the pull command set up anew.</summary>
        public void ReInit()
        {
            ClosePullChanges();
            MessageViewModels.Clear();
            DefaultPullCommand = CollaborationSupport ? new Command(o => OnPull()) : null;
            if (CollaborationSupport && projectManagerService.CurrentProjectIsManaged)
            {
                LoadMessages(projectManagerService.CurrentProjectGuid);
            }
        }

        /// <summary>Commits the current project's files with PushComment as comment; the comment is cleared once committed.</summary>
        public void OnPostCommand()
        {
            if (projectManagerService.CurrentProjectVcsCommit(projectManagerService.CurrentProjectGetFiles(), PushComment ?? string.Empty))
            {
                PushComment = string.Empty;
            }
        }

        /// <summary>
        /// The pull action of the active document: multi-board assemblies and harness drawings have their own,
        /// any other document pulls the PCB changes made in MCAD.
        /// </summary>
        private string PullActionContractName
        {
            get
            {
                var kind = projectManagerService.CurrentDocumentKind;
                if (string.Equals(kind, "MultiBoardAssembly", StringComparison.InvariantCultureIgnoreCase))
                {
                    return PullMbaAction.ContractName;
                }

                if (string.Equals(kind, "HarnessLayoutDrawing", StringComparison.InvariantCultureIgnoreCase))
                {
                    return HarnessPullAction.ContractName;
                }

                return PcbFromMcadPullAction.ContractName;
            }
        }

        private void OnPull()
        {
            ClosePullChanges();
            var pullAction = compositionService.Resolve<IPullAction>(PullActionContractName);
            pullAction.MessageViewModels = MessageViewModels;
            var result = pullAction.Pull();
            if (result != null)
            {
                result.Closed += PullChangesClosed;
            }

            PullChanges = result;
        }

        private void PullChangesClosed(object sender, EventArgs e)
        {
            if (ReferenceEquals(sender, PullChanges))
            {
                ClosePullChanges();
            }
        }

        private void ClosePullChanges()
        {
            var current = PullChanges;
            if (current != null)
            {
                current.Closed -= PullChangesClosed;
                PullChanges = null;
                current.Dispose();
            }
        }

        /// <summary>The change applications made of the message's revision; null without a server connection.</summary>
        private IList<ChangeApplication> LoadApplications(string projectGuid, Message message)
        {
            var connection = compositionService.Resolve<Melnotro.Designer.Mechatronic.Contracts.IServerConnectionService>().CheckConnectionStatus(false);
            return connection == null ? null : compositionService.Resolve<IRepositoryService>().GetChangesApplications(connection, projectGuid, message.Guid);
        }

        private void LoadMessages(string projectGuid)
        {
            var dataSource = compositionService.TryResolve<ICollaborationDataSource>();
            var currentUserId = compositionService.TryResolve<Melnotro.CollaborationPanel.Common.IServerConnectionService>()?.ServerConnectionInfo?.CurrentUserId;
            dataSource?.GetMessagesByProjectAsync(new MessageFilter { ProjectGuid = projectGuid, Count = MessagePageSize }).ContinueWith(task =>
            {
                var messages = task.Status == System.Threading.Tasks.TaskStatus.RanToCompletion ? task.Result?.Messages : null;
                foreach (var message in messages ?? Enumerable.Empty<Message>())
                {
                    MessageViewModels.Add(new MessageViewModel(message, message.AuthorGuid != null && message.AuthorGuid == currentUserId, m => LoadApplications(projectGuid, m)));
                }
            }, System.Threading.SynchronizationContext.Current != null
                ? System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext()
                : System.Threading.Tasks.TaskScheduler.Current);
        }
    }
}
