/*
 * Builds project information from the host workspace for the focused project, a project file path,
 * a project object or an open document. Each route calls GetBaseProjectInfo for the name,
 * descriptor, managed and vault identifiers, then FillProjectDocumentsPath to find PCB and BOM
 * paths among the project's logical documents. The document overload sets the PCB path before that
 * scan, and the scan only fills empty paths unless forced, so the open PCB document is kept.
 */
using System.IO;
using Melnotro.Galvaria.Contracts.Model;
using Melnotro.Galvaria.Contracts.Services;
using Melnotro.Galvaria.Plugin.DxpIntegration;
using Melnotro.Galvaria.Plugin.Models;
using DXP;
using EDP;


namespace Melnotro.Galvaria.Plugin.Services
{
    public class ProjectInfoProviderService : IProjectInfoProviderService
    {
        public IProjectInfo GetCurrentProjectInfo()
        {
            var project = (DXP.IClientHelper.GetDXPWorkspace(GlobalVars.Client) as IWorkspace).DM_FocusedProject();
            return this.GetProjectInfo(project);
        }

        public IProjectInfo GetProjectInfo(string projectFilePath)
        {
            IProject project = (DXP.IClientHelper.GetDXPWorkspace(GlobalVars.Client) as IWorkspace).DM_GetProjectFromPath(projectFilePath);
            return this.GetProjectInfo(project);
        }

        public IProjectInfo GetProjectInfo(IProject project)
        {
            ProjectInfo info = GetBaseProjectInfo(project);
            FillProjectDocumentsPath(project, info);
            return info;
        }

        public IProjectInfo GetProjectInfo(IServerDocument document)
        {
            // The project is found by the document's file name, not taken from the focused
            // project.
            IProject project = DxpHelper.GetProjectByFilePath(document.GetFileName());
            ProjectInfo info = GetBaseProjectInfo(project);
            if (DxpHelper.IsPcbDocument(document))
            {
                info.PCBBoardDocumentPath = document.GetFileName();
                // Only this overload sets the PCB modified date.
                info.LastModifiedPcbDate = document.GetDocumentModifiedDate();
            }
            FillProjectDocumentsPath(project, info);
            return info;
        }

        public void FillProjectDocumentsPath(IProject project, IProjectInfo info, bool force = false)
        {
            // The cast throws InvalidCastException if info is some other IProjectInfo
            // implementation.
            ProjectInfo projectInfo = (ProjectInfo)info;
            for (int i = 0; i < project.DM_LogicalDocumentCount(); i++)
            {
                IDocument document = project.DM_LogicalDocuments(i);
                // Without force the first PCB or BOM document found is kept; with force each match
                // overwrites, so the last wins. With PCB documents A then B, the result is A
                // unforced and B forced.
                if (document.DM_DocumentKind() == "PCB" && (force || string.IsNullOrEmpty(projectInfo.PCBBoardDocumentPath)))
                {
                    projectInfo.PCBBoardDocumentPath = document.DM_FullPath();
                }
                else if (document.DM_DocumentKind() == "BOM" && (force || string.IsNullOrEmpty(projectInfo.ActiveBOMDocumentPath)))
                {
                    projectInfo.ActiveBOMDocumentPath = document.DM_FullPath();
                }
            }
        }

        private ProjectInfo GetBaseProjectInfo(IProject project)
        {
            // When the project is not an IDXPProject, ServerGUID falls back to the release vault
            // GUID and IsSharedWithMe is false.
            var dxpProject = project as IDXPProject;
            ProjectInfo info = new()
            {
                Name = Path.GetFileNameWithoutExtension(Path.GetFileName(project.DM_ProjectFileName())),
                Description = ((IDMObject)project).DM_ShortDescriptorString(),
                IsManaged = !string.IsNullOrEmpty(project.DM_ManagedProjectGUID()),
                ManagedProjectGUID = project.DM_ManagedProjectGUID(),
                ServerGUID = dxpProject?.DM_VaultGUID() ?? project.DM_GetReleaseVaultGUID(),
                ProjectPath = project.DM_ProjectFullPath(),
                IsSharedWithMe = dxpProject?.DM_IsSharedWithMe() ?? false
            };
            return info;
        }
    }
}
