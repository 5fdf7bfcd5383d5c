/*
 * A variant of the NX multiboard constructor that identifies documents by journal identifier
 * instead of full file path. It checks whether a part exists by looking up one segment of a
 * slash-separated path in the part database.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Core.Mba;
using Melnotro.Designer.Mcad.NXAddIn.Tools;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration
{
    public class NxMultiboardConstructorTeamCenter : NxMultiboardConstructor
    {
        /// <summary>
        /// Creates a multiboard constructor for the specified assembly level.
        /// </summary>
        /// <param name="assemblyPart">the assembly part to modify</param>
        public NxMultiboardConstructorTeamCenter(NXOpen.Part assemblyPart, IServerConnectionService serverConnectionService, IProjectService projectService, IUserActionsService userActionsService, IErrorHandlingService errorHandlingService, IMeasurementUnitsService measurementUnitsService, NXOpen.Session mcadSession, IDocumentService documentService, ProjectDirectoryStructure projectFolderStructure)
            : base(assemblyPart, serverConnectionService, projectService, userActionsService, errorHandlingService, measurementUnitsService,
                mcadSession, documentService, projectFolderStructure)
        {

        }

        protected override string GetFileName(NXOpen.Part document)
        {
            // Because OpenDocument matches loaded parts against the requested path through this
            // method, the path here must be a journal identifier.
            return document.JournalIdentifier;
        }

        protected override bool DoesPartExist(string path)
        {
            var parts = path.Split('/');

            // The path must split into exactly three segments, and only the middle one is looked
            // up. For example, "a/b/c" looks up "b" and exists when a non-empty database path
            // comes back, while "a/b" returns false without a lookup.
            return parts.Length == 3 && !string.IsNullOrEmpty(parts[1].FindPartByPartIdentifierAndReturnDbPath());
        }
    }
}
