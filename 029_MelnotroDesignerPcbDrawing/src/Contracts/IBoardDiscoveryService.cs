using System;
using DXP;
using EDP;
using PCB;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;

namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// Provides services for accessing and inspecting the Melnotro Master Board.
/// </summary>
public interface IBoardDiscoveryService
{
	/// <summary>
	/// Gets a project interface by the specified server document.
	/// </summary>
	/// <param name="serverDocument">Server document from which to obtain the project.</param>
	/// <returns>The project or null if not found.</returns>
	IProject GetProjectByServerDocument(DrawingServerDocument serverDocument);

	/// <summary>
	/// Gets a project interface by the specified document name.
	/// </summary>
	/// <param name="documentName">The name of one of the project's documents from which to obtain the project .</param>
	/// <returns>The project or null if not found.</returns>
	IProject GetProjectByDocumentName(string documentName);

	/// <summary>
	/// Determines if the specified document is opened.
	/// </summary>
	/// <param name="documentName">Name of the document.</param>
	bool IsDocumentShown(string documentName);

	/// <summary>
	/// Looks up a board by name within the project of the given server document; the overload
	/// taking IProject does the same lookup when the project is already known.
	/// </summary>
	IPCB_Board GetBoardByName(DrawingServerDocument serverDocument, string name);

	/// <summary>
	/// Gets the date and the time of the last time the file was written to.
	/// </summary>
	/// <param name="boardFileName">The name of the board file.</param>
	/// <returns>The date and the time of the last access to the specified file.</returns>
	DateTime GetBoardLastChangeTime(string boardFileName);

	/// <summary>
	/// Gets the names of the project boards.
	/// </summary>
	/// <param name="serverDocument">The server document for which to retrieve the boards.</param>
	/// <returns>Board names.</returns>
	string[] GetProjectBoardNames(DrawingServerDocument serverDocument);

	/// <summary>
	/// Returns the document name to use by searching the project for an existing document. If it doesn't exist
	/// the document name is returned.
	/// </summary>
	/// <param name="document">Document on which to verify.</param>
	/// <returns>The verified name.</returns>
	string GetSourceDocumentNameFirstIfNotExists(DrawingDocument document);

	/// <summary>
	/// Gets the board by project and name.
	/// </summary>
	/// <param name="project">The project from which to get the board.</param>
	/// <param name="name">The name of the board.</param>
	/// <returns>IPCB_Board or null if not found.</returns>
	IPCB_Board GetBoardByName(IProject project, string name);

	/// <summary>
	/// Gets all projects loaded in the workspace.
	/// </summary>
	/// <returns>Projects.</returns>
	ProjectContainer[] GetWorkspaceProjects();

	/// <summary>
	/// Gets the focused project in the workspace.
	/// </summary>
	/// <returns>The workspace focused project.</returns>
	ProjectContainer GetFocusedWorkspaceProject();

	/// <summary>
	/// Gets all documents in a workspace project, filtered by the given document kind.
	/// </summary>
	/// <param name="project">The workspace project.</param>
	/// <returns>Filtered documents.</returns>
	DocumentContainer[] GetWorspaceProjectDocuments(IDXPProject project, string documentKind);

	/// <summary>
	/// Determines if the file name exists in the current project.
	/// </summary>
	/// <param name="project">Project where to search.</param>
	/// <param name="fileName">File name to search.</param>
	/// <returns>True if the file name exists in the project.</returns>
	bool IsFileNameExistsInProject(IDXPProject project, string fileName);

	/// <summary>
	/// Checks if the document's project contains at least one BOM document.
	/// </summary>
	/// <param name="document">The drawing document whose project to check.</param>
	/// <returns>True if the project contains at least one BOM document.</returns>
	bool ProjectHasBomDocument(DrawingDocument document);

	/// <summary>
	/// Gets the opened server document.
	/// </summary>
	/// <param name="kind">The kind.</param>
	/// <param name="path">The path.</param>
	/// <returns>IServerDocument.</returns>
	IServerDocument GetOpenedServerDocument(string kind, string path);
}
