/*
 * Keeps track of the project the user is working in by reacting to host notifications about
 * documents, document forms, views and version control, and gives that project's GUID, path, kind
 * and VCS state to the collaboration panel. ProcessNotification routes each notification by type
 * and code. For PCB, multiboard and harness documents it calls SetInfoByCurrentDocument, which
 * builds a ManageProjectInfo from the document's workspace project and passes it to
 * SetCurrentDocument; that method stores it in currentProjectInfo and raises the change events.
 * When closing a document leaves no view, a flag defers this until the next form activation. The
 * VCS helpers find the project's version control object through TryGetVcsProject, which fails
 * until some current project has been set.
 */
using System;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using System.IO;
using Melnotro.CollaborationPanel.Common;
using Melnotro.CollaborationPanel.Vcs;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Platform;
using Melnotro.Designer.Mechatronic.Utils;
using DXP;
using EDP;
using SCH;
using GlobalVars = DXP.GlobalVars;
using IServerConnectionService = Melnotro.CollaborationPanel.Common.IServerConnectionService;

namespace Melnotro.CollaborationPanel.Business.SystemServices
{
	/// <summary>
	/// Exported through MEF as IProjectManagerService; the two constructor services come from the
	/// importing constructor, while the imported fields below are filled only after construction.
	/// </summary>
	[Export(typeof(IProjectManagerService))]
    public class ProjectManagerService : IProjectManagerService
	{
		/// <summary>
		/// Null while no project is known; every Current* property reads through it with null
		/// propagation and so returns null or false in that state.
		/// </summary>
		private ManageProjectInfo currentProjectInfo;

		private readonly IPlatformProjectService platformProjectService;
		private readonly IServerConnectionService serverConnectionService;

		/// <summary>
		/// Compared with the notification code when the notification type is "melnotro.dxp.vcs".
		/// </summary>
		private const int VCSProjectCommited = 14;

		/// <summary>
		/// Document codes are matched only for type "melnotro.dxp.document", FormActivated only for
		/// "melnotro.dxp.documentform", and the three license codes only for "melnotro.dxp.view".
		/// </summary>
		private const int DocumentOpened = 54;
		private const int DocumentTextChanged = 3;
		private const int DocumentShown = 40;
		private const int DocumentActivated = 42;
		private const int DocumentSavedAs = 29;
		private const int DocumentClosed = 19;
		private const int FormActivated = 0;
		private const int ViewLicensesChanged = 8;
		private const int ViewLicensesSkipChanged = 10;
		private const int ViewLicensesDetailsChanged = 18;

		/// <summary>
		/// Compared case-insensitively with IServerDocument.GetKind(), together with DocKindPcb.
		/// </summary>
		private const string DocKindMultiBoardAssembly = "MultiBoardAssembly";
		private const string DocKindHarnessLayout = "HarnessLayoutDrawing";
		private const string DocKindHarnessWiringDiagram = "HarnessWiringDiagram";

		/// <summary>
		/// Field imports are not available inside the constructor; some call sites guard them with
		/// ?. before use.
		/// </summary>
		[Import]
		private IChangeIndicationService changeIndicationService;
		[Import]
		private IErrorHandlingService errorHandlingService;
		[Import]
		private Designer.Mechatronic.Contracts.UI.ICollaborationCommandsService collaborationCommandsService;

		public event EventHandler<ProjectChangedArgs> ProjectChanged;
		public event EventHandler<ProjectChangedArgs> ProjectClosing;
		public event EventHandler<ActiveDocumentChangedArgs> ActiveDocumentChanged;
		public event EventHandler LicensesDetailsChanged;

		[ImportingConstructor]
		public ProjectManagerService(IPlatformProjectService platformProjectService, IServerConnectionService serverConnectionService)
		{
			this.platformProjectService = platformProjectService;
			this.serverConnectionService = serverConnectionService;
		}

		protected virtual void OnProjectChanged(ProjectChangedArgs args)
		{
			ProjectChanged?.Invoke(this, args);
		}

		protected virtual void OnProjectClosing(ProjectChangedArgs args)
		{
			ProjectClosing?.Invoke(this, args);
		}

		protected virtual void OnActiveDocumentChanged(ActiveDocumentChangedArgs args)
		{
			ActiveDocumentChanged?.Invoke(this, args);
		}

		/// <summary>
		/// Evaluated once, when the type is initialised; it falls back to "PCB" if the client or
		/// its product info is not available at that moment.
		/// </summary>
		private static readonly string DocKindPcb = GlobalVars.Client?.ProductInfo()?.GetPCBDocumentKind() ?? "PCB";

		/// <summary>
		/// Set when a DocumentClosed leaves no owner document in the current view, and cleared by
		/// the first FormActivated on a PCB, multiboard or harness layout document.
		/// </summary>
		private bool initialiseProjectByNextActivatedDocument;

		/// <summary>
		/// Written only in SetCurrentDocument, from the GUID of the newly set project, or null when
		/// the project is cleared.
		/// </summary>
		private string activeProjectGuid;

		/// <summary>
		/// Every notification first triggers a login-state refresh while not logged in, whatever
		/// its type.
		/// </summary>
		public void ProcessNotification(INotification notification)
		{
			if (!serverConnectionService.IsLoggedIn)
			{
				serverConnectionService.RefreshLoggedState();
			}

			if (notification.GetNotificationType() == "melnotro.dxp.vcs")
			{
				if (notification.GetNotificationCode() == VCSProjectCommited)
				{
					// A commit notification only leads to a push when the document in the current
					// view is a PCB and both host conditions below hold.
					var serverDoc = GlobalVars.Client.GetCurrentView()?.GetOwnerDocument();
					if (serverDoc != null && serverDoc.GetKind().Equals(DocKindPcb, StringComparison.OrdinalIgnoreCase))
					{
						if (HostUtils.IsCMFree() && !LocalSettingsUtils.LegacyPersonalUX)
						{
							collaborationCommandsService.PushCurrentProject(string.Empty);
						}
					}
				}
			}
			else if (notification.GetNotificationType() == "melnotro.dxp.document")
			{
				// Notifications whose data is not document data, or that carry no server document,
				// are dropped without changing state.
				var docNotification = notification.GetNotificationData() as IDataForDocumentNotification;

				if (docNotification == null)
				{
					return;
				}

				var serverDocument = docNotification.GetServerDocument();
				if (serverDocument == null)
				{
					return;
				}

				switch (notification.GetNotificationCode())
				{
					case DocumentOpened:
						// For DocumentOpened the project comes from the document in the current
						// view, not from the notification's document; multiboard and harness
						// layout documents are passed with isMultiboard true.
						var currentDocument = GlobalVars.Client.GetCurrentView()?.GetOwnerDocument();
						if (currentDocument != null && currentDocument.GetKind().Equals(DocKindPcb, StringComparison.OrdinalIgnoreCase))
						{
							SetInfoByCurrentDocument(currentDocument);
						}

						if (currentDocument != null && currentDocument.GetKind().Equals(DocKindMultiBoardAssembly, StringComparison.OrdinalIgnoreCase))
						{
							SetInfoByCurrentDocument(currentDocument, true);
						}

						if (currentDocument != null && currentDocument.GetKind().Equals(DocKindHarnessLayout, StringComparison.OrdinalIgnoreCase))
						{
							SetInfoByCurrentDocument(currentDocument, true);
						}
						break;
					case DocumentTextChanged:
					case DocumentShown:
					case DocumentActivated:
						// For these codes the notification's own document is used. A harness
						// layout document matches two of the checks below, so it updates the
						// project info and then asks the schematic server for its current
						// document. A wiring diagram is handled with isMultiboard false.
						if (serverDocument.GetKind().Equals(DocKindPcb, StringComparison.OrdinalIgnoreCase))
						{
							SetInfoByCurrentDocument(serverDocument);
						}

						if (serverDocument.GetKind().Equals(DocKindHarnessLayout, StringComparison.OrdinalIgnoreCase))
						{
							SetInfoByCurrentDocument(serverDocument);
						}

						if (serverDocument.GetKind().Equals(DocKindHarnessWiringDiagram, StringComparison.OrdinalIgnoreCase))
						{
							SetInfoByCurrentDocument(serverDocument);
						}

						if (serverDocument.GetKind().Equals(DocKindMultiBoardAssembly, StringComparison.OrdinalIgnoreCase))
						{
							SetInfoByCurrentDocument(serverDocument, true);
						}

						if (serverDocument.GetKind().Equals(DocKindHarnessLayout, StringComparison.OrdinalIgnoreCase))
						{
							var serverInterface = SCH.GlobalVars.SchServer;
							serverInterface?.GetCurrentSchDocument();
						}
						break;

					// Save As on a PCB only cancels pending change previews; the stored project
					// info stays as it is.
					case DocumentSavedAs:
						if (serverDocument.GetKind().Equals(DocKindPcb, StringComparison.OrdinalIgnoreCase))
						{
							changeIndicationService?.CancelAllChangePreviews();
						}
						break;
					case DocumentClosed:

						// Clear the current document if it's closed
						if (serverDocument.GetKind().Equals(DocKindMultiBoardAssembly, StringComparison.OrdinalIgnoreCase))
						{
							// ClearCurrentDocument only clears when the workspace has no focused
							// document, so closing one of several open documents keeps the
							// project.
							ClearCurrentDocument();
						}

						if (serverDocument.GetKind().Equals(DocKindHarnessLayout, StringComparison.OrdinalIgnoreCase))
						{
							ClearCurrentDocument();
						}

						if (serverDocument.GetKind().Equals(DocKindPcb, StringComparison.OrdinalIgnoreCase))
						{
							changeIndicationService?.CancelAllChangePreviews();
							ClearCurrentDocument();
						}

						// After any clearing, the project is taken again from the document still
						// shown; if no view remains, the flag defers this to the next form
						// activation.
						var doc = GlobalVars.Client.GetCurrentView()?.GetOwnerDocument();
						if (doc == null)
						{
							//signal for initialise project by document activation
							initialiseProjectByNextActivatedDocument = true;
						}
						else
						{
							if (doc.GetKind().Equals(DocKindPcb, StringComparison.OrdinalIgnoreCase))
							{
								SetInfoByCurrentDocument(doc);
							}

							if (doc.GetKind().Equals(DocKindMultiBoardAssembly, StringComparison.OrdinalIgnoreCase))
							{
								SetInfoByCurrentDocument(doc, true);
							}

							if (doc.GetKind().Equals(DocKindHarnessLayout, StringComparison.OrdinalIgnoreCase))
							{
								SetInfoByCurrentDocument(doc);
							}
						}
						break;
				}
			}
			else if (notification.GetNotificationType() == "melnotro.dxp.documentform" && initialiseProjectByNextActivatedDocument)
			{
				// Reached only while the deferral flag is set. The flag stays set if the activated
				// document is of another kind, so a later activation can still initialise the
				// project.
				var doc = GlobalVars.Client.GetCurrentView()?.GetOwnerDocument();
				if (doc == null)
				{
					return;
				}

				switch (notification.GetNotificationCode())
				{
					case FormActivated:
						if (doc.GetKind().Equals(DocKindPcb, StringComparison.OrdinalIgnoreCase))
						{
							initialiseProjectByNextActivatedDocument = false;
							SetInfoByCurrentDocument(doc);
						}

						if (doc.GetKind().Equals(DocKindMultiBoardAssembly, StringComparison.OrdinalIgnoreCase))
						{
							initialiseProjectByNextActivatedDocument = false;
							SetInfoByCurrentDocument(doc, true);
						}

						if (doc.GetKind().Equals(DocKindHarnessLayout, StringComparison.OrdinalIgnoreCase))
						{
							initialiseProjectByNextActivatedDocument = false;
							SetInfoByCurrentDocument(doc);
						}
						break;
				}
			}
			else if (notification.GetNotificationType() == "melnotro.dxp.view")
			{
				// All three license codes collapse into one LicensesDetailsChanged event, raised
				// with null event args.
				switch (notification.GetNotificationCode())
				{
					case ViewLicensesChanged:
					case ViewLicensesSkipChanged:
					case ViewLicensesDetailsChanged:
						LicensesChanged();
						break;
				}
			}
		}

		private void LicensesChanged()
		{
			LicensesDetailsChanged?.Invoke(this, null);
		}

		/// <summary>
		/// Resolves the workspace's focused document, not the current view, to a server document by
		/// its path. Only MultiBoardAssembly gets isMultiboard true here. Unlike
		/// SetInfoByCurrentDocument, a null project info goes straight to SetCurrentDocument and
		/// clears the project.
		/// </summary>
		public void RefreshState(bool raiseEventDocumentChanged)
		{
			using (new ScopesLogger(errorHandlingService, true))
			{
				var doc = GlobalVars.Client?.GetDXPWorkspace()?.DM_FocusedDocument();
				if (doc != null)
				{
					var serverDoc = GlobalVars.Client.GetDocumentByPath(doc.DM_FullPath());
					if (serverDoc != null)
					{
						SetCurrentDocument(GetProjectInfoByCurrentDocument(serverDoc, serverDoc.GetKind().Equals(DocKindMultiBoardAssembly, StringComparison.OrdinalIgnoreCase)), raiseEventDocumentChanged);
					}
				}
			}
		}

		public string CurrentProjectGuid => currentProjectInfo?.ProjectGuid;

		public string CurrentProjectFullPath => currentProjectInfo?.ProjectFullPath;

		public string CurrentDomain => currentProjectInfo?.CurrentDomain;

		public string CurrentDocumentKind => currentProjectInfo?.CurrentDocumentKind;

		public string CurrentDocumentName => currentProjectInfo?.CurrentDocumentName;

		/// <summary>
		/// Managed means the project reports a non-empty GUID; an unmanaged project can still be
		/// regular.
		/// </summary>
		public bool CurrentProjectIsManaged => !string.IsNullOrEmpty(CurrentProjectGuid);

		/// <summary>
		/// Regular means a current project is known and it had no VCS project when its info was
		/// built.
		/// </summary>
		public bool CurrentProjectIsRegular => (currentProjectInfo != null) && !currentProjectInfo.IsVcsProject;

		public bool CurrentProjectIsWipShared => (currentProjectInfo != null) && currentProjectInfo.IsWipShared;

		/// <summary>
		/// The extension of the project path, dot included: for "C:\\w\\Board.PrjPcb" it is
		/// ".PrjPcb".
		/// </summary>
		public string CurrentProjectKind => currentProjectInfo?.ProjectKind;

		/// <summary>
		/// The CurrentProject* methods read currentProjectInfo without a null check, so a current
		/// project must have been set before they are called.
		/// </summary>
		public void CurrentProjectAddFilesToVcs(IList<string> newFiles)
		{
			ProjectAddFilesToVcs(currentProjectInfo.ProjectFullPath, newFiles);
		}

		public bool CurrentProjectVcsCommit(IList<string> fileNames, string comment)
		{
			return ProjectVcsCommit(currentProjectInfo.ProjectFullPath, fileNames, comment);
		}

		public void CurrentProjectVcsUpdate()
		{
			ProjectVcsUpdate(currentProjectInfo.ProjectFullPath);
		}

		public IList<string> CurrentProjectGetFiles()
		{
			return ProjectGetFiles(currentProjectInfo.ProjectFullPath);
		}

		public RevisionInfo CurrentProjectGetLastVcsRevision()
		{
			return ProjectGetLastVcsRevision(currentProjectInfo.ProjectFullPath);
		}

		#region Project methods
		/// <summary>
		/// Lists every versioned file in the project folder and its subfolders, updates that list
		/// and then refreshes the VCS manager's state for the same files.
		/// </summary>
		public void ProjectVcsUpdate(string projectFullPath)
		{
			using (new ScopesLogger(errorHandlingService, true))
			{
				if (TryGetVcsProject(projectFullPath, out IVcsProject vcsProj))
				{
					var vcsFileNames = GetVcsProjectFiles(vcsProj);
					vcsProj.Update(vcsFileNames, true);
					Utils.VcsManager.Refresh(vcsFileNames);
				}
			}
		}

		public void ProjectAddFilesToVcs(string projectFullPath, IList<string> newFiles)
		{
			using (new ScopesLogger(errorHandlingService, true))
			{
				if (TryGetVcsProject(projectFullPath, out IVcsProject vcsProj))
				{
					// Only the given files are added, with an empty string argument and a default
					// flag set.
					var vcsFileNames = Vcs.Extenstions.GetVcsFileNamesFactory(Utils.VcsManager).CreateFromFileNames(newFiles);
					vcsProj.Add(vcsFileNames, string.Empty, new TVcsAddFlagSet());
				}
			}
		}

		/// <summary>
		/// A Git project is pushed right after Commit, whatever Commit returned, and then the files
		/// are refreshed. The method returns true only when Commit returns 0, and false when no VCS
		/// project is found.
		/// </summary>
		public bool ProjectVcsCommit(string projectFullPath, IList<string> fileNames, string comment)
		{
			using (new ScopesLogger(errorHandlingService, true))
			{
				if (TryGetVcsProject(projectFullPath, out IVcsProject vcsProj))
				{
					var vcsFileNames = Vcs.Extenstions.GetVcsFileNamesFactory(Utils.VcsManager).CreateFromFileNames(fileNames);
					var result = vcsProj.Commit(vcsFileNames, comment);
					(vcsProj as IGitVcsProject)?.Push();
					Utils.VcsManager.Refresh(vcsFileNames);

					return result == 0;
				}
				return false;
			}
		}

		/// <summary>
		/// The project file comes first, then each logical document in index order; a project with
		/// two logical documents gives three paths. The casts and calls are not checked for null.
		/// </summary>
		public IList<string> ProjectGetFiles(string projectFullPath)
		{
			using (new ScopesLogger(errorHandlingService, true))
			{
				List<string> result = new List<string>();
				var dxpProject = (IProject)GlobalVars.Client.GetDXPWorkspace().DM_GetProjectFromPath(projectFullPath);
				result.Add(dxpProject.DM_ProjectFullPath());
				int docCnt = dxpProject.DM_LogicalDocumentCount();

				for (int i = 0; i < docCnt; i++)
				{
					result.Add(dxpProject.DM_LogicalDocuments(i).DM_FullPath());
				}

				return result;
			}
		}

		/// <summary>
		/// Returns null when there is no VCS project or the project folder has no revisions;
		/// otherwise item 0 of the folder's revisions is taken as the latest.
		/// </summary>
		public RevisionInfo ProjectGetLastVcsRevision(string projectFullPath)
		{
			using (new ScopesLogger(errorHandlingService, true))
			{
				if (!TryGetVcsProject(projectFullPath, out IVcsProject vcsProj))
				{
					return null;
				}

				var folder = Path.GetDirectoryName(projectFullPath);
				var revisions = vcsProj.GetRevisions(folder, (IVcsBackgroundThread)null);
				if (revisions.GetCount() == 0)
				{
					return null;
				}

				var lastRevisionInfo = revisions.GetItems(0);
				return new RevisionInfo(lastRevisionInfo.GetRevision(), lastRevisionInfo.GetComment());
			}
		}
		#endregion

		/// <summary>
		/// Filtered lazily, so each file is checked for existence only while the result is being
		/// enumerated. Only files whose extension matches ".PRJPCB" in any case pass: "a.PrjPcb" is
		/// kept, "a.PrjMbd" is skipped.
		/// </summary>
		public IEnumerable<string> GetProjects(IList<string> projectFiles)
		{
			foreach (var sFilePath in projectFiles)
			{
				if (File.Exists(sFilePath) && String.Equals(Path.GetExtension(sFilePath), ".PRJPCB", StringComparison.OrdinalIgnoreCase))
				{
					yield return sFilePath;
				}
			}
		}

		#region Internal
		/// <summary>
		/// Fails whenever currentProjectInfo is null, even if projectFullPath names a project that
		/// is open in the workspace.
		/// </summary>
		private bool TryGetVcsProject(string projectFullPath, out IVcsProject vcsProj)
		{
			vcsProj = null;
			if (currentProjectInfo == null)
			{
				return false;
			}

			var workspace = GlobalVars.Client.GetDXPWorkspace();
			if (workspace == null)
			{
				return false;
			}

			var dxpProject = workspace.DM_GetProjectFromPath(projectFullPath) as IProject;

			if (dxpProject == null)
			{
				return false;
			}

			vcsProj = dxpProject.DM_GetVCSProject() as IVcsProject;
			if (vcsProj == null)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// A document with no IProject behind it clears the current project rather than keeping the
		/// old one.
		/// </summary>
		private void SetInfoByCurrentDocument(IServerDocument doc, bool isMultiboard = false)
		{
			using (new ScopesLogger(errorHandlingService, false))
			{
				var projInfo = GetProjectInfoByCurrentDocument(doc, isMultiboard);
				if (projInfo == null)
				{
					ClearCurrentDocument();
				}
				else
				{
					SetCurrentDocument(projInfo, raiseEventDocumentChanged: true);
				}
			}
		}

		/// <summary>
		/// Clears only when the workspace has no focused document; otherwise it leaves the current
		/// project in place.
		/// </summary>
		private void ClearCurrentDocument()
		{
			using (new ScopesLogger(errorHandlingService, true))
			{
				var doc = GlobalVars.Client.GetDXPWorkspace()?.DM_FocusedDocument();
				if (doc == null)
				{
					SetCurrentDocument(null, raiseEventDocumentChanged: true);
				}
			}
		}

		/// <summary>
		/// Change detection compares GUID and path only. Moving between documents of the same
		/// project raises no ProjectChanged, but it still replaces the stored info, updates the
		/// platform's current document and raises ActiveDocumentChanged. Setting null raises
		/// ProjectChanged with a null GUID and no ActiveDocumentChanged.
		/// </summary>
		private void SetCurrentDocument(ManageProjectInfo projInfo, bool raiseEventDocumentChanged)
		{
			using (new ScopesLogger(errorHandlingService, false))
			{
				var projectChanged = !ManageProjectInfo.Equals(currentProjectInfo, projInfo);

				currentProjectInfo = projInfo;
				if (projectChanged)
				{
					activeProjectGuid = projInfo?.ProjectGuid;

					OnProjectChanged(new ProjectChangedArgs(activeProjectGuid));
				}

				if (projInfo != null)
				{
					platformProjectService.SetCurrentDocument(projInfo.CurrentDocumentName);
					errorHandlingService?.Logger?.Info($" Setting project {projInfo.ProjectFullPath} ({projInfo.ProjectGuid})");

					if (raiseEventDocumentChanged)
					{
						OnActiveDocumentChanged(new ActiveDocumentChangedArgs());
					}
				}
			}
		}

		/// <summary>
		/// A document that the workspace does not know by this path is treated as belonging to the
		/// workspace's free-documents project.
		/// </summary>
		private IDXPProject GetDxpProjectByDocumentNameInternal(string documentName)
		{
			if (documentName == null)
			{
				return null;
			}

			var workspace = GlobalVars.Client.GetDXPWorkspace();
			if (workspace == null)
			{
				return null;
			}

			var dxpFreeDoc = workspace.DM_GetDocumentFromPath(documentName);
			if (dxpFreeDoc == null)
			{
				return workspace.DM_FreeDocumentsProject();
			}

			return dxpFreeDoc.DM_Project();
		}

		/// <summary>
		/// Returns info only when the found project is an IProject; otherwise it returns null,
		/// which callers treat as clearing. The document's file name is used both for the lookup
		/// and as CurrentDocumentName.
		/// </summary>
		private ManageProjectInfo GetProjectInfoByCurrentDocument(IServerDocument doc, bool isMultiboard)
		{
			var dxpProj = GetDxpProjectByDocumentNameInternal(doc.GetFileName());
			var vcsProj = dxpProj.DM_GetVCSProject();
			var isSharedWithMe = dxpProj.DM_IsSharedWithMe();
			var proj = dxpProj as IProject;
			if (proj != null)
			{
				return new ManageProjectInfo(proj.DM_ManagedProjectGUID(), doc.GetKind(), proj.DM_ProjectFullPath(), doc.GetFileName(), vcsProj != null, isSharedWithMe, isMultiboard);
			}
			return null;
		}

		/// <summary>
		/// Collects entries from the project folder and then from every nested subdirectory into
		/// one shared list; returns null when no VCS project is given.
		/// </summary>
		private IVcsFileNames GetVcsProjectFiles(IVcsProject vcsProj)
		{
            using (new ScopesLogger(errorHandlingService, true))
            {
				if (vcsProj == null)
				{
					return null;
				}

				var resultList = Vcs.Extenstions.GetVcsFileNamesFactory(Utils.VcsManager).GetEmptyList();
				var folder = Path.GetDirectoryName(((IProject)vcsProj.GetProject()).DM_ProjectFullPath());
				vcsProj.List(folder, resultList);

				// circles on all subpath
				foreach (var dir in Directory.GetDirectories(folder, "*", SearchOption.AllDirectories))
				{
					vcsProj.List(dir, resultList);
				}

				return resultList;
			}
		}

		/// <summary>
		/// Does not depend on the current project: it returns null for an empty path, a missing
		/// workspace or a path that does not resolve to an IProject.
		/// </summary>
		public string GetManagedProjectGuidByFullPath(string projectFullPath)
		{
			if (string.IsNullOrEmpty(projectFullPath))
			{
				return null;
			}

			var ws = GlobalVars.Client.GetDXPWorkspace();
			if (ws == null)
			{
				return null;
			}

			var project = ws.DM_GetProjectFromPath(projectFullPath) as IProject;
			return project?.DM_ManagedProjectGUID();
		}

		/// <summary>
		/// Immutable snapshot of the current project and document, taken when a document is set; it
		/// is replaced as a whole and never modified.
		/// </summary>
		private class ManageProjectInfo
		{
			public ManageProjectInfo(string projectGuid, string currentDocumentKind, string projectFullPath, string currentDocumentName, bool isVcsProject, bool isWipShared, bool isMultiboard)
			{
				ProjectGuid = projectGuid;
				CurrentDocumentKind = currentDocumentKind;
				CurrentDomain = GetDomainKind(CurrentDocumentKind);
				ProjectFullPath = projectFullPath;
				CurrentDocumentName = currentDocumentName;
				IsVcsProject = isVcsProject;
				ProjectKind = Path.GetExtension(projectFullPath);
				IsWipShared = isWipShared;
				IsMultiboard = isMultiboard;
			}

			public bool IsMultiboard { get; }
			public string ProjectFullPath { get; }
			public string ProjectGuid { get; }
			public string ProjectKind { get; }
			public bool IsVcsProject { get; }
			public bool IsWipShared { get; }
			public string CurrentDomain { get; }
			public string CurrentDocumentKind { get; }
			public string CurrentDocumentName { get; }

			/// <summary>
			/// Two nulls are equal. Otherwise GUID and path are compared ordinally, ignoring case,
			/// so the same GUID with "C:\\P\\a.PrjPcb" and "c:\\p\\A.PRJPCB" counts as the same
			/// project.
			/// </summary>
			public static bool Equals(ManageProjectInfo one, ManageProjectInfo other)
			{
				if ((one == null) && (other == null))
				{
					return true;
				}

				if ((one == null) || (other == null))
				{
					return false;
				}

				return string.Equals(one.ProjectGuid, other.ProjectGuid, StringComparison.OrdinalIgnoreCase) &&
					   string.Equals(one.ProjectFullPath, other.ProjectFullPath, StringComparison.OrdinalIgnoreCase);
			}

			/// <summary>
			/// Maps the host's PCB document kind to "PCB"; every other kind passes through
			/// unchanged, so "HarnessLayoutDrawing" stays as it is.
			/// </summary>
			private string GetDomainKind(string docKind)
			{
				if (docKind.Equals(DocKindPcb, StringComparison.OrdinalIgnoreCase))
				{
					return "PCB";
				}

				return docKind;
			}
		}

        #endregion
    }
}
