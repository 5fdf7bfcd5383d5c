/*
 * Finds projects, documents and PCB boards in the host design environment through its DXP, EDP and
 * PCB helper calls, mostly starting from the global client and its workspace. A lookup by server
 * document becomes a lookup by file name, which then walks from workspace to document to project
 * and returns null as soon as one link is missing. Board access first opens the document hidden
 * and then asks the PCB server for the board at the same path. Other members list workspace
 * projects or a project's documents filtered by kind, choose a source document by a chain of
 * looser matches, and work out a board's last change time from disk and client data.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DM;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing
{
	/// <summary>
	/// The MEF Export attribute lets the composition container supply this class wherever
	/// IBoardDiscoveryService is imported.
	/// </summary>
	[Export(typeof(IBoardDiscoveryService))]
	internal class BoardDiscoveryService : IBoardDiscoveryService
	{
        /// <summary>
        /// A null server document gives null; otherwise only its file name is used to find the
        /// project.
        /// </summary>
        public EDP.IProject GetProjectByServerDocument(DrawingServerDocument serverDocument)
        {
            if (serverDocument == null)
            {
                return null;
            }

            var name = serverDocument.GetFileName();
            return GetProjectByDocumentName(name);
        }

        /// <summary>
        /// Returns null at the first missing link: a null name, no workspace, or no document for
        /// the path. The `as` cast also gives null when the document's project is not an
        /// EDP.IProject.
        /// </summary>
        public EDP.IProject GetProjectByDocumentName(string documentName)
        {
            if (documentName == null)
            {
                return null;
            }

            var workspace = DXP.IClientHelper.GetDXPWorkspace(DXP.GlobalVars.Client);
            if (workspace == null)
            {
                return null;
            }

            var document = DXP.IDXPWorkSpaceHelper.DM_GetDocumentFromPath(workspace, documentName);
            if (document == null)
            {
                return null;
            }

            var project = DXP.IDXPDocumentHelper.DM_Project(document);
            return project as EDP.IProject;
        }

        /// <summary>
        /// False for a null or empty name, or when the client holds no document at that path.
        /// </summary>
        public bool IsDocumentShown(string documentName)
        {
            if (string.IsNullOrEmpty(documentName))
            {
                return false;
            }

            var document = DXP.IClientHelper.GetDocumentByPath(DXP.GlobalVars.Client, documentName);
            if (document == null)
            {
                return false;
            }

            return document.GetIsShown();
        }

        public PCB.IPCB_Board GetBoardByName(DrawingServerDocument serverDocument, string name)
        {
            var project = GetProjectByServerDocument(serverDocument);
            return GetBoardByName(project, name);
        }

        /// <summary>
        /// The name is used directly as the document path.
        /// </summary>
        public PCB.IPCB_Board GetBoardByName(EDP.IProject project, string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            var client = DXP.GlobalVars.Client;
            var pcb = DXP.IClientHelper.GetServerModuleByName(client, "PCB");
            var path = name;
            // The document is opened without being shown so that the PCB server has it loaded
            // before it looks the board up by the same path.
            var document = DXP.IClientHelper.OpenDocumentShowOrHide(client, "PCB", path, false);
            return PCB.IPCB_ServerInterfaceHelper.GetPCBBoardByPath(pcb as PCB.IPCB_ServerInterface, path);
        }

        /// <summary>
        /// Opens the document of the given kind at the path, or gets it if it is already open,
        /// without showing it.
        /// </summary>
        public DXP.IServerDocument GetOpenedServerDocument(string kind, string path)
        {
            var client = DXP.GlobalVars.Client;
            return DXP.IClientHelper.OpenDocumentShowOrHide(client, kind, path, false);
        }

        public ProjectContainer GetFocusedWorkspaceProject()
        {
	        var workspace = DXP.IClientHelper.GetDXPWorkspace(DXP.GlobalVars.Client);
	        return new ProjectContainer()
	        {
		        Project = DXP.IDXPWorkSpaceHelper.DM_FocusedProject(workspace)
	        };
        }

        /// <summary>
        /// Projects whose project file is not on disk are left out of the result.
        /// </summary>
        public ProjectContainer[] GetWorkspaceProjects()
        {
	        var workspace = DXP.IClientHelper.GetDXPWorkspace(DXP.GlobalVars.Client);
	        var result = new List<ProjectContainer>();
	        int projectCount = workspace.DM_ProjectCount();
	        for (int i = 0; i <= projectCount - 1; i++)
	        {
		        var project = DXP.IDXPWorkSpaceHelper.DM_Projects(workspace, i);
		        var path = project.DM_ProjectFullPath();
		        if (File.Exists(path))
		        {
			        result.Add(new ProjectContainer()
			        {
				        Project = project
			        });
		        }
	        }

	        return result.ToArray();
        }

        /// <summary>
        /// Keeps only documents whose kind string equals documentKind exactly, which is a
        /// case-sensitive ordinal comparison.
        /// </summary>
        public DocumentContainer[] GetWorspaceProjectDocuments(DXP.IDXPProject project, string documentKind)
        {
	        var result = new List<DocumentContainer>();
	        var count = project.DM_LogicalDocumentCount();
	        for (int i = 0; i < count; i++)
	        {
		        var document = DXP.IDXPProjectHelper.DM_LogicalDocuments(project, i);
		        if (document.DM_DocumentKind() == documentKind)
		        {
			        result.Add(new DocumentContainer()
			        {
				        Document = document
			        });
		        }
	        }

	        return result.ToArray();
        }

        /// <summary>
        /// If the file is missing, both disk times stay DateTime.MinValue.
        /// </summary>
        public DateTime GetBoardLastChangeTime(string boardFileName)
        {
	        var creationDate = DateTime.MinValue;
	        var documentLastChangedDate = DateTime.MinValue;
	        if (File.Exists(boardFileName))
	        {
		        creationDate = File.GetCreationTime(boardFileName);
		        documentLastChangedDate = File.GetLastWriteTime(boardFileName);
	        }

	        // When the client has the document, the file's last write time is ignored. The
	        // client's modified date, an OLE Automation date, is converted and passed to
	        // Helper.Max together with the creation time.
	        var document = DXP.IClientHelper.GetDocumentByPath(DXP.GlobalVars.Client, boardFileName);
	        if (document != null)
	        {
		        double documentModifiedDate = document.GetDocumentModifiedDate();
		        DateTime dateTime = DateTime.FromOADate(documentModifiedDate);
		        return Helper.Max(creationDate, dateTime);
	        }

	        return Helper.Max(creationDate, documentLastChangedDate);
        }

        /// <summary>
        /// Returns an empty array rather than null when there is no server document or no project.
        /// </summary>
        public string[] GetProjectBoardNames(DrawingServerDocument serverDocument)
        {
	        if (serverDocument == null)
	        {
		        return new string[0];
	        }

	        var project = GetProjectByServerDocument(serverDocument);
	        var result = new List<string>();
	        if (project != null)
	        {
		        var logicalDocumentCount = project.DM_LogicalDocumentCount();
		        for (int i = 0; i < logicalDocumentCount; i++)
		        {
			        var logicalDocument = EDP.IProjectHelper.DM_LogicalDocuments(project, i);
			        // Only logical documents whose object kind string is exactly "PCB" count as
			        // boards, and each one is added by its full path.
			        if (logicalDocument.DM_ObjectKindString() == "PCB")
			        {
				        result.Add(logicalDocument.DM_FullPath());
			        }
		        }
	        }

	        return result.ToArray();
        }

        /// <summary>
        /// Tries three matches in turn. The first is an exact full-path match, ignoring case. The
        /// second compares file names only, so a stored "Old\Board.PcbDoc" finds the project's
        /// "Proj\board.pcbdoc". The third falls back to the first source document of the right
        /// kind. Returns null if the list is empty.
        /// </summary>
        public string GetSourceDocumentNameFirstIfNotExists(DrawingDocument document)
        {
	        var sourceDocuments = new List<string>();
	        var dxpproject = DXP.Utils.GetProjectOfDocument(document.FileName);
	        // Documents in the workspace's free-documents project are not searched, so the
	        // candidate list stays empty for them.
	        if (dxpproject != null && dxpproject != DXP.IDXPWorkSpaceHelper.DM_FreeDocumentsProject(DXP.GlobalVars.DXPWorkSpace))
	        {
		        var logicalDocumentCount2 = dxpproject.DM_LogicalDocumentCount();
		        for (int i = 0; i <= logicalDocumentCount2 - 1; i++)
		        {
			        var logicalDocument = DXP.IDXPProjectHelper.DM_LogicalDocuments(dxpproject, i);
			        if (logicalDocument.DM_DocumentKind() == DrawingDocumentKindHelper.GetSourceDocumentKind(document.DocumentKind))
			        {
				        sourceDocuments.Add(logicalDocument.DM_FullPath());
			        }
		        }
	        }

	        var result = sourceDocuments.FirstOrDefault((path) => string.Equals(path, document.SourceDocumentName, StringComparison.OrdinalIgnoreCase));
	        if (!string.IsNullOrEmpty(result))
	        {
		        return result;
	        }

	        result = sourceDocuments.FirstOrDefault((path) => string.Equals(Path.GetFileName(path), Path.GetFileName(document.SourceDocumentName), StringComparison.OrdinalIgnoreCase));
	        if (!string.IsNullOrEmpty(result))
	        {
		        return result;
	        }

	        return sourceDocuments.FirstOrDefault();
        }

        /// <summary>
        /// Compares file names only, ignoring case. Returns false for a null project or when
        /// nothing matches.
        /// </summary>
        public bool IsFileNameExistsInProject(DXP.IDXPProject project, string fileName)
        {
	        if (project == null)
	        {
		        return false;
	        }

	        var count = project.DM_LogicalDocumentCount();
	        for (int i = 0; i <= count - 1; i++)
	        {
		        var logicalDocument = DXP.IDXPProjectHelper.DM_LogicalDocuments(project, i);
		        if (string.Compare(logicalDocument.DM_FileName(), fileName, StringComparison.OrdinalIgnoreCase) == 0)
		        {
			        return true;
		        }
	        }

	        return false;
        }

        /// <summary>
        /// A null document gives a null file name through `?.`, so the project lookup returns null
        /// and the result is false.
        /// </summary>
        public bool ProjectHasBomDocument(DrawingDocument document)
        {
	        var project = GetProjectByDocumentName(document?.FileName);
	        if (project == null)
	        {
		        return false;
	        }

	        return BoardRetrievalHelper.ProjectHasDocumentKind(project, "BOM");
        }
	}
}
