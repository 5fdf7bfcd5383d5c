/*
 * Checks out a repository project and merges its latest server design into the local one. Each
 * checkout first checks the project out, then reads the local design, downloads and imports the
 * latest revision, detects the changes against the local design, and applies them. PCB projects go
 * through the board design service, and MBA projects go through the multiboard design service.
 * Each download lands in a temporary file that is removed whatever the outcome. AddProjectToMap
 * walks an MBA design's boards recursively and collects every project they reference.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Actions;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;

// The namespace the using above names; no type of it is used here.
namespace Melnotro.Designer.Mechatronic.Contracts.Actions { }

namespace Melnotro.Designer.Mechatronic.Services
{
    [Export(typeof(MbaActionsService))]
    public class MbaActionsService
    {
        [Import] private IRepositoryService repositoryService;
        [Import] private IDesignImportService designImportService;
        [Import] private IDesignChangeDetectionService designChangeDetectionService;
        [Import] private IBoardDesignService boardDesignService;
        // The hosts without multiboard support (027, 051) export none; CheckoutMbaProject is not called there.
        [Import(AllowDefault = true)] private IMultiboardDesignService multiboardDesignService;
        [Import] private IHostingEnvironmentService hostingEnvironmentService;
        [Import] private IMbaObjectsFactory mbaObjectsFactory;
        [Import] private IProjectService projectService;


        #region Checkout PCB project

        public void CheckoutPcbProject(ProjectData project, ServerConnectionData connection, RepositoryDomain domain)
        {
            // The checkout runs before the local design is read, and both happen before any
            // changes are applied.
            projectService.CheckoutProject(project, null);

            var localDesign = boardDesignService.GetDesignDataForProject(project, null, false);

            // The revision's extra out value is discarded; only its design URL is used.
            var lastRevision = repositoryService.GetLastRevision(connection, project.ID, domain, true, out _);
            var remoteDesign = PullPcbDesignData(lastRevision, connection);
            // When the project has no local design yet, an empty board design is compared instead
            // of null.
            var changes = designChangeDetectionService.DetectDesignChanges(remoteDesign, localDesign ?? NewEmptyDesign());
            boardDesignService.ApplyChangesToProject(project, remoteDesign, changes, null);
        }

        #endregion


        #region Checkout MBA project

        public void CheckoutMbaProject(ProjectData project, IMbaResourceDictionary mbaResources, ServerConnectionData connection, RepositoryDomain domain)
        {
            projectService.CheckoutProject(project, null);

            var localDesign = multiboardDesignService.GetDesignData(project, new List<ProjectData>());
            
            var remoteDesign = PullMbaDesignForProject(project.ID, connection, domain);
            // The factory's empty design stands in for a missing local design during detection
            // only.
            var changes = designChangeDetectionService.DetectMbaDesignChanges(remoteDesign, localDesign ?? mbaObjectsFactory.CreateEmptyDesign());
            // The local design is passed as the current one and the remote design as the one the
            // changes come from; a null local design reaches ApplyChanges as null. No board files or
            // variants are chosen for the boards.
            multiboardDesignService.ApplyChanges(project, localDesign, remoteDesign, changes, new Dictionary<string, string>(), new Dictionary<string, string>());
        }

        /// <summary>
        /// Pulls the latest revision's MBA design for a project ID without touching local data, so
        /// it can be called separately from a checkout.
        /// </summary>
        public IMbaDesignData PullMbaDesignForProject(string projectId, ServerConnectionData connection, RepositoryDomain domain)
        {
            var lastRevision = repositoryService.GetLastRevision(connection, projectId, domain, true, out _);
            var remoteDesign = PullMbaDesignData(lastRevision, connection);

            return remoteDesign;
        }

        #endregion


        #region Helper methods

        /// <summary>
        /// Depth-first collection keyed by project ID. A project is added before its children are
        /// visited, so shared or cyclic references end at the ContainsKey check. Example: MBA A has
        /// boards referencing PCB B and MBA C. The map gets A, then B (not expanded), then C, and
        /// then C's own boards are visited.
        /// </summary>
        private void AddProjectToMap(MbaProjectMap map, ProjectData project, ServerConnectionData connection, RepositoryDomain domain, IEnumerable<ProjectData> vaultProjects)
        {
            if (map.Data.ContainsKey(project.ID))
            {
                return;
            }

            map.Data.Add(project.ID, project);

            // Non-MBA projects are recorded but not expanded, because only MBA designs list child
            // boards.
            if (project.ProjectType != ProjectType.Mba)
            {
                return;
            }

            // Unlike the checkout paths, this passes false for the revision lookup flag.
            var revision = repositoryService.GetLastRevision(connection, project.ID, domain, false, out _);
            if (revision == null)
            {
                throw new InformationMessageException($"Can't found any revision for project {project.Name} from {domain.ToString()} side");
            }

            var design = PullMbaDesignData(revision, connection);
            if (design == null)
            {
                throw new InformationMessageException($"Can't found design data for project {project.Name} from {domain.ToString()} side");
            }

            foreach (var part in design.Children)
            {
                string managedProjectId = null;
                // Only embedded and standalone boards carry a managed project ID; other part kinds
                // are skipped.
                if (part.ObjectKind == MbaObjectKind.EmbeddedBoard)
                {
                    managedProjectId = (part as IMbaPartMba).ManagedProjectGuid;
                }
                else if (part.ObjectKind == MbaObjectKind.StandaloneBoard)
                {
                    managedProjectId = (part as IMbaPartPcb).ManagedProjectGuid;
                }

                if (managedProjectId != null)
                {
                    // References to projects not present in vaultProjects are skipped without
                    // error.
                    var subproject = vaultProjects.FirstOrDefault(p => p.ID == managedProjectId);
                    if (subproject != null)
                    {
                        AddProjectToMap(map, subproject, connection, domain, vaultProjects);
                    }
                }
            }
        }

        /// <summary>
        /// Path.GetTempFileName creates an empty file, which DownloadFile then overwrites. The
        /// SessionID header carries the vault session to the server.
        /// </summary>
        private IDesignData PullPcbDesignData(DesignRevisionData revision, ServerConnectionData serverConnection)
        {
            var designCachedPath = Path.GetTempFileName();

            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Headers.Add("SessionID", serverConnection.VaultSessionID);
                    client.DownloadFile(revision.DesignUrl, designCachedPath);
                }

                using (var fs = new FileStream(designCachedPath, FileMode.Open, FileAccess.Read))
                {
                    // The using disposes the stream before the finally block runs, so the file is
                    // closed by the time it is deleted.
                    return designImportService.ImportDesign(fs, new DataImportContext());
                }
            }
            finally
            {
                // Deletion runs even when the download or import throws. Delete errors are
                // swallowed so they cannot replace the original exception or the returned design.
                try
                {
                    if (File.Exists(designCachedPath))
                    {
                        File.Delete(designCachedPath);
                    }
                }
                catch
                {}
            }
        }

        /// <summary>
        /// Same download and cleanup sequence as the PCB pull, but the file is imported as an MBA
        /// design.
        /// </summary>
        private IMbaDesignData PullMbaDesignData(DesignRevisionData revision, ServerConnectionData serverConnection)
        {
            var designCachedPath = Path.GetTempFileName();

            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Headers.Add("SessionID", serverConnection.VaultSessionID);
                    client.DownloadFile(revision.DesignUrl, designCachedPath);
                }

                using (var fs = new FileStream(designCachedPath, FileMode.Open, FileAccess.Read))
                {
                    return designImportService.ImportMBADesign(fs, new DataImportContext());
                }
            }
            finally
            {
                try
                {
                    if (File.Exists(designCachedPath))
                    {
                        File.Delete(designCachedPath);
                    }
                }
                catch
                {}
            }
        }

        private IDesignData NewEmptyDesign()
        {
            // Empty component, hole and cutout lists. Case sensitivity follows the hosting
            // environment.
            return new BoardDesignData(new List<BoardComponentType>(), new List<BoardHole>(), new List<BoardCutout>(), hostingEnvironmentService.BoardDataCaseSensitive, false);
        }

        #endregion
    }
}
