using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Documents open in the MCAD host, as the multiboard services use them.
    /// </summary>
    public interface IDocumentService
    {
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
