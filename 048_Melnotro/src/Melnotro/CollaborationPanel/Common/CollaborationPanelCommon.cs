// The panel's common contracts (namespace Melnotro.CollaborationPanel.Common), which the panel's files import and
// whose sources are not in the part: written from what the panel's services, view models and pull actions call.
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Server;

namespace Melnotro.CollaborationPanel.Common
{
    /// <summary>Property-change base of the panel's view models.</summary>
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>The open project changed (or is closing); carries its managed project guid.</summary>
    public class ProjectChangedArgs : EventArgs
    {
        public ProjectChangedArgs(string projectGuid)
        {
            ProjectGuid = projectGuid;
        }

        public string ProjectGuid { get; }
    }

    /// <summary>The active document of the open project changed.</summary>
    public class ActiveDocumentChangedArgs : EventArgs
    {
    }

    /// <summary>State of the project open in the host, its documents and its version control.</summary>
    public interface IProjectManagerService
    {
        event EventHandler<ProjectChangedArgs> ProjectChanged;
        event EventHandler<ProjectChangedArgs> ProjectClosing;
        event EventHandler<ActiveDocumentChangedArgs> ActiveDocumentChanged;
        event EventHandler LicensesDetailsChanged;

        string CurrentDocumentKind { get; }
        bool CurrentProjectIsManaged { get; }
        bool CurrentProjectIsWipShared { get; }
        string CurrentProjectGuid { get; }
        IList<string> CurrentProjectGetFiles();
        bool CurrentProjectVcsCommit(IList<string> fileNames, string comment);
    }

    /// <summary>Users and groups of the signed-in organization.</summary>
    public interface IUserManagerService
    {
        System.Threading.Tasks.Task<Melnotro.Sdk.DxpAppServer.IDSUser[]> GetOrganizationUsersAsync();
        Melnotro.Sdk.DxpAppServer.IDSUser GetCurrentUserInfo();
        Melnotro.Sdk.DxpAppServer.IDSUser GetUserByName(string userName);
    }

    /// <summary>Addresses and session of the workspace the panel is signed in to.</summary>
    public class ServerConnectionInfo
    {
        public string SessionId { get; set; }
        public string CurrentUserId { get; set; }
        public string CurrentUserFullName { get; set; }
        public string CollaborationServiceUrl { get; set; }
        public string IdentityServiceUrl { get; set; }
        public string LocalIdsServiceUrl { get; set; }
        public string ProjectServiceUrl { get; set; }
        public bool IsWorkspaceAdmin { get; set; }
    }

    /// <summary>Kinds of workspace connection the panel lists.</summary>
    public enum WorkspaceConnectionType
    {
        Local,
        Remote
    }

    /// <summary>A workspace the user may connect to.</summary>
    public class WorkspaceInfo
    {
        public string Name { get; set; }
        public string Url { get; set; }
        public WorkspaceConnectionType Type { get; set; }
    }

    /// <summary>The server connection changed.</summary>
    public class ServerConnectionArgs : EventArgs
    {
        public ServerConnectionArgs(ServerConnectionInfo connectionInfo)
        {
            ConnectionInfo = connectionInfo;
        }

        public ServerConnectionInfo ConnectionInfo { get; }
    }

    /// <summary>The panel's sign-in state and the workspace it is connected to.</summary>
    public interface IServerConnectionService
    {
        ServerConnectionInfo ServerConnectionInfo { get; }
        bool IsLoggedIn { get; }
        bool IsServerConnection { get; }
        bool CollaborationSupport { get; }
        bool IsWorkspaceAccountLicenseAvailable { get; }

        void RefreshLoggedState();
        IEnumerable<WorkspaceInfo> GetWorkspaces();

        event EventHandler LoggedStateChanged;
        event EventHandler<ServerConnectionArgs> ServerConnectionChanged;
    }
}

namespace Melnotro.CollaborationPanel.Common.Infrastructure
{
    using System.Windows.Input;

    /// <summary>Command running an action, with or without the command parameter.</summary>
    public class Command : ICommand
    {
        private readonly Action<object> execute;

        public Command(Action<object> execute)
        {
            this.execute = execute;
        }

        public Command(Action execute)
            : this(o => execute())
        {
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => execute(parameter);
    }
}

namespace Melnotro.CollaborationPanel.Common.Model
{
    /// <summary>Which page of a project's message history to load.</summary>
    public class MessageFilter
    {
        public string ProjectGuid { get; set; }
        public string CurrentDomainGuid { get; set; }
        public string[] FilterByDomain { get; set; }
        public int Count { get; set; }
        public int Offset { get; set; }
        public DateTime? FromDateTime { get; set; }
    }
}

namespace Melnotro.CollaborationPanel.Common
{
    using System.Threading.Tasks;
    using Melnotro.CollaborationPanel.Common.Model;
    using Melnotro.Sdk.DxpAppServer.CollaborationServiceProxy;

    /// <summary>Collaborations, domains, messages and notification channels of the open project.</summary>
    public interface ICollaborationDataSource
    {
        Collaboration[] GetCollaborations(string projectGuid, out bool projectnotavailable);
        Domain GetDomainByGuid(string guid);
        Domain[] GetDomains();
        Task<PackageMessage> GetMessagesByProjectAsync(MessageFilter filter);
        Task<NotificationChannel[]> GetNotificationChannelByProjectGuid(string projectGuid);
    }

    /// <summary>The result of an invitation or share request.</summary>
    public class InvitationResult
    {
        public bool IsSuccessful { get; set; }
        public string InviteGuid { get; set; }
        public string ServerError { get; set; }
    }

    /// <summary>Invites users to the workspace and shares projects with them.</summary>
    public interface IInvitationService
    {
        InvitationResult ShareProjectWithUser(string projectId, string projectName, string userEmail, string noteMessage);
        InvitationResult InviteUserToWorkspace(string projectId, string projectName, string userEmail, string noteMessage);
        InvitationResult DoNonAdminWorkspaceInvite(string projectId, string projectName, string userEmail, string message);
        bool IsSupported();
        bool CanUseNonAdminShare();
        bool CanInviteUser();
    }
}

namespace Melnotro.CollaborationPanel.Common.Model
{
    using System.Windows.Media;
    using Melnotro.Sdk.DxpAppServer;

    /// <summary>A user's identity record with a picture loaded on first read.</summary>
    public class UserProfileData
    {
        private readonly Lazy<ImageSource> picture;

        public UserProfileData(IDSUser user, Func<IDSUser, ImageSource> loadPicture)
        {
            User = user;
            picture = new Lazy<ImageSource>(() => loadPicture(user));
        }

        public IDSUser User { get; }

        public ImageSource Picture => picture.Value;
    }
}

namespace Melnotro.CollaborationPanel.Vcs
{
    /// <summary>A version-control revision of a project folder.</summary>
    public class RevisionInfo
    {
        public RevisionInfo(string revision, string comment)
        {
            Revision = revision;
            Comment = comment;
        }

        public string Revision { get; }

        public string Comment { get; }
    }
}
