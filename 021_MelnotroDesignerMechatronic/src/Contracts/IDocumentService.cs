using System;
using System.Collections.Generic;
using System.ComponentModel;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Harness;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Documents open in the MCAD host, as the multiboard services use them.
    /// </summary>
    public interface IDocumentService : INotifyPropertyChanged
    {
        /// <summary>Raised with the document name when the enclosure bodies of an assembly change.</summary>
        event EventHandler<string> EnclosureModelsUpdated;

        /// <summary>Raised when the host asks to select a board object in the change list.</summary>
        event EventHandler<BoardObject> RequestBoardObjectSelection;

        /// <summary>Raised with the document name when the host's active document changes.</summary>
        event EventHandler<string> CurrentDocumentChanged;

        /// <summary>While set, the host's document notifications are not handled (PropertyChanged on change).</summary>
        bool DocumentNotificationsSuspended { get; set; }

        /// <summary>The project context of the active document; setting it makes it the current project.</summary>
        DocumentProjectData ActiveProjectContext { get; set; }

        bool IsMultiRegionBoardOpened { get; }

        bool SupportsCommandBar { get; }

        bool HasAssemblyDocumentOpened { get; }

        bool IsActiveDocumentSupported { get; }

        /// <summary>The collaboration project id stored with the active document; null or empty without one.</summary>
        string ActiveDocumentProjectId { get; }

        /// <summary>Lets the user pick enclosure bodies (silent: without asking).</summary>
        void AddEnclosureCommandExecute(bool silent = false);

        bool IsCurrentDeviceEnclosure(EnclosureBody enclosure);

        void SelectEnclosure(List<EnclosureBody> enclosures);

        void SelectObject(BoardObject objectToSelect);

        List<BoardArea> GetBoardAreas(bool includePotentialKeppouts);

        void UpdateBoardAreas(List<BoardArea> keepouts);

        void RemoveBoardAreas(List<BoardArea> keepouts);

        /// <summary>Closes the active document; false when it stays open.</summary>
        bool CloseActiveDocument();

        IHarnessDesign GetSavedHarnessDesign(ProjectData project, bool createIfNotExist, bool forceUpdate);

        void UpdateSavedHarnessDesign(IHarnessDesign design);

        /// <summary>ECAD coordinate to MCAD length.</summary>
        double AdToMcad(long coordsvalue);

        /// <summary>MCAD length to ECAD coordinate.</summary>
        long McadToAd(double value);

        /// <summary>
        /// While set, switching the active document raises no active-document handling.
        /// </summary>
        bool ActiveDocNotificationSuspended { get; set; }

        /// <summary>
        /// Enclosure (mechanical) bodies chosen for the active assembly.
        /// </summary>
        List<EnclosureBody> EnclosureModels { get; set; }

        void RaiseEnclosureModelsUpdated(string document);

        /// <summary>
        /// Stores the enclosure bodies with the assembly document.
        /// </summary>
        void SaveEnclouseComponents();

        /// <summary>
        /// Projects of the open documents (the active one even when it is not yet known, with
        /// forceGetCurrentActiveDocument).
        /// </summary>
        List<DocumentProjectData> GetAvailableProjects(bool forceGetCurrentActiveDocument = false);
    }

    /// <summary>
    /// Projects on the collaboration server.
    /// </summary>
    public interface IProjectService : IApplicationSpecific
    {
        ProjectData[] GetAvailableProjects(ServerConnectionData connection, UiProgressData progressData = null);

        /// <summary>Raised when the current project changes.</summary>
        event ProjectChangedHandler ProjectChanged;

        /// <summary>Asks the user for a new project and creates it; null when none was created.</summary>
        ProjectData ShowProjectCreationUi(ServerConnectionData connection);

        /// <summary>
        /// Asks the user for one of the projects (allowCreateNewProject: the short list that can also create one, else
        /// the projects browser); null when none was chosen.
        /// </summary>
        ProjectData SelectProjectUi(ServerConnectionData connection, ProjectData[] availableProjects, bool allowCreateNewProject, bool multiboard);

        /// <summary>Makes the host's new local board document of the project (linked to it) for the given design.</summary>
        void CheckoutProject(ProjectData project, IDesignData designData);

        /// <summary>Creates the project on the server.</summary>
        void CreateProject(ServerConnectionData connection, ProjectData project);

        /// <summary>The project's history events (commits and releases), newest first.</summary>
        System.Threading.Tasks.Task<List<Projects.ProjectRevisionData>> GetHistory(ServerConnectionData connection, ProjectData project);

        /// <summary>The server's project with the given GUID (null GUID: the current project); null when there is none.</summary>
        object GetProjectByGUID(ServerConnectionData connection, string guid);

        /// <summary>The address the project is shown at in the web viewer; null when there is none.</summary>
        string GetWebViewerUrl(ServerConnectionData connection, ProjectData project);

        /// <summary>Whether the licence allows pulling/pushing the project (harness, multiboard, rigid-flex features).</summary>
        bool IsPullPushActionAvailableByLicense(ProjectData project, IDesignData designData = null);

        /// <summary>Whether the licence allows pulling an earlier revision.</summary>
        bool IsPullFromPreviousRevisionAvailableByLicense();

        /// <summary>Called once the user has signed in.</summary>
        void OnLoginFinished(ServerConnectionData connection);

        /// <summary>Called when the user switched to another workspace.</summary>
        void OnWorkspaceChanged(ServerConnectionData connection);

        /// <summary>Called when the first pull of a project into the host ended.</summary>
        void OnInitialPullFinished(ServerConnectionData connection, ProjectData project);

        /// <summary>The project of the host's current document; null without one.</summary>
        ProjectData CurrentProject { get; }

        /// <summary>Marks the incoming designs up to the given time as seen for the current project.</summary>
        void UpdateLastAcknowledgement(System.DateTime stamp);

        /// <summary>
        /// Makes the project of the given document (file path) the current one; "" or null clears it.
        /// </summary>
        void SetCurrentDocument(string documentName);
    }
}
