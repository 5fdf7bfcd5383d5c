using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Collaboration repository of design revisions and 3D models on the server.
    /// </summary>
    public interface IRepositoryService
    {
        /// <summary>
        /// Proxy to use for a download from the given url.
        /// </summary>
        IWebProxy GetWebProxy(string url);

        /// <summary>
        /// Uploads the 3D models of the list that the server does not hold yet.
        /// </summary>
        void Push3dBodyModels(ServerConnectionData serverConnection, List<Board3dBodyModelData> models);

        /// <summary>
        /// Checks the component types' CCIDs against the server (the MCAD add-ins' export); the types it could not
        /// resolve come back in unresolvedComponentTypes.
        /// </summary>
        void ValidateComponentTypeCCIDs(ServerConnectionData serverConnection, IEnumerable<BoardComponentType> componentTypes,
            Settings.Caching.ServerSettingsLazyCache serverSettingsCache, out List<BoardComponentType> unresolvedComponentTypes);

        /// <summary>
        /// Downloads the listed 3D models missing locally, component models to one folder and
        /// project models to the other.
        /// </summary>
        void DownloadMissing3dBodyModels(ServerConnectionData serverConnection, List<Board3dBodyModelData> models, string targetComponentFolder, string targetProjectFolder);

        /// <summary>
        /// Number of the project's design revisions, of one domain or of all with none given.
        /// </summary>
        int GetRevisionCount(ServerConnectionData serverConnection, ProjectData project, RepositoryDomain? domain = null);

        /// <summary>
        /// Pushes a design to the project's repository as a new revision, with the notifications it raises.
        /// </summary>
        IEnumerable<NotificationMessage> PushDesign(ServerConnectionData serverConnection, string managedProjectId, RepositoryDomain domain, string comment, Stream design);

        /// <summary>
        /// The project's latest revision of the domain (all domains with none given), with the server's
        /// answer in statusCode.
        /// </summary>
        DesignRevisionData GetLastRevision(ServerConnectionData serverConnection, string projectId, RepositoryDomain? domain, bool intialPull, out HttpStatusCode statusCode);

        /// <summary>
        /// The applications made of one revision's (collaboration's) changes.
        /// </summary>
        List<Repository.ChangeApplication> GetChangesApplications(ServerConnectionData serverConnection, string projectId, string collaborationID);

        /// <summary>
        /// Records how a revision's changes were applied, with each change's outcome; returns the
        /// record's id, null or empty when none was made.
        /// </summary>
        string PutApplyChanges(ServerConnectionData serverConnection, ProjectData project, Repository.ChangeApplication application, IEnumerable<Repository.ChangeApplicationItem> items);

        /// <summary>The project's revisions in a domain (null: all); the latest only, or at most countLimit.</summary>
        IEnumerable<DesignRevisionData> GetRevisions(ServerConnectionData serverConnection, ProjectData project, RepositoryDomain? domain, bool latestOnly, int? countLimit = null);

        /// <summary>A page of the project's revisions, oldest first: count revisions from offset.</summary>
        IEnumerable<DesignRevisionData> GetRevisions(ServerConnectionData serverConnection, ProjectData project, RepositoryDomain? domain, int offset, int count);

        /// <summary>
        /// The latest revision without blocking issues; issues are those of the latest revision when it is not
        /// that one, lastRevision the latest revision itself.
        /// </summary>
        DesignRevisionData GetLastGoodRevision(ServerConnectionData serverConnection, string projectId, RepositoryDomain? domain, bool intialPull,
            out List<Issues.IssueDescriptor> issues, out DesignRevisionData lastRevision, out HttpStatusCode statusCode);

        /// <summary>The preview image of a revision of the project; null when there is none.</summary>
        byte[] GetPreview(ServerConnectionData connection, string projectId, string revision);

        /// <summary>Whether the project has been pulled into MCAD before.</summary>
        bool WasProjectPulled(ServerConnectionData serverConnection, ProjectData projectData);

        List<Repository.ChangeApplicationItem> GetChangeApplicationItems(ServerConnectionData serverConnection, string projectId, Repository.ChangeApplication application);

        /// <summary>The issues reported for a revision (collaboration) of the project.</summary>
        List<Issues.IssueDescriptor> GetIssues(ServerConnectionData serverConnection, string projectId, string collaborationID);

        List<ProjectData> GetChildProjects(ServerConnectionData connection, string projectId);

        List<FolderData> GetFolders(ServerConnectionData connection);
    }
}
