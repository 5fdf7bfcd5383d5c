/*
 * Typed front for the VCS manager, covering status queries, revision lookups, interactive commit
 * and update, provider and factory lookup, and SVN database library working folders. Project,
 * document and file name arguments cross the interface as object, and provider types cross as int.
 * Status sets are masks built or read by SetHelper with the count 15, the same count used by the
 * other VCS wrappers. Returned interfaces are cast with as and come back null on a type mismatch.
 * The background variants mirror the plain status, status string and revision calls, taking the
 * same arguments.
 */
namespace DXP;

public static class IVcsManagerHelper
{
	public static TVCSStatusSet GetDocumentStatus(this IVcsManager vcsmanagerIntf, string argDocument)
	{
		// The document's status arrives as a mask and is expanded into a TVCSStatusSet; the count
		// 15 passed here matches the one used to build the mask in GetVcsRevisionString.
		return new TVCSStatusSet(SetHelper<TVCSStatus>.GetEnumSet(vcsmanagerIntf.Internal_GetDocumentStatus(argDocument), 15));
	}

	public static IDXPSVNDatabaseLibDocument GetSVNDblibDocForDocument(this IVcsManager vcsmanagerIntf, IDXPDocument argDocument)
	{
		object i = argDocument;
		return vcsmanagerIntf.Internal_GetSVNDblibDocForDocument(i) as IDXPSVNDatabaseLibDocument;
	}

	public static bool CheckoutSVNDBLIBWorkingFolders(this IVcsManager vcsmanagerIntf, IDXPSVNDatabaseLibDocument argSVNDbLibDoc)
	{
		object i = argSVNDbLibDoc;
		return vcsmanagerIntf.CheckoutSVNDBLIBWorkingFolders(i);
	}

	public static bool NeedToCheckoutSVNDBLIBWorkingFolders(this IVcsManager vcsmanagerIntf, IDXPSVNDatabaseLibDocument argSVNDbLibDoc)
	{
		object i = argSVNDbLibDoc;
		return vcsmanagerIntf.NeedToCheckoutSVNDBLIBWorkingFolders(i);
	}

	public static void Refresh(this IVcsManager vcsmanagerIntf, IVcsFileNames argDocuments)
	{
		object i = argDocuments;
		vcsmanagerIntf.Refresh(i);
	}

	public static string GetStatusString(this IVcsManager vcsmanagerIntf, IVcsProject argVCSProject, string argFullPath)
	{
		object i = argVCSProject;
		return vcsmanagerIntf.GetStatusString(i, argFullPath);
	}

	public static string BackgroundGetStatusString(this IVcsManager vcsmanagerIntf, IVcsProject argVCSProject, string argFullPath)
	{
		object i = argVCSProject;
		return vcsmanagerIntf.BackgroundGetStatusString(i, argFullPath);
	}

	public static string GetLocationInRepository(this IVcsManager vcsmanagerIntf, IVcsProject argVCSProject, string argFullPath)
	{
		object i = argVCSProject;
		return vcsmanagerIntf.GetLocationInRepository(i, argFullPath);
	}

	public static IVcsProject CreateVcsProject(this IVcsManager vcsmanagerIntf, IDXPProject argProject, string argProjectFullPath)
	{
		object i = argProject;
		// The project goes in as object together with its path, and the created VCS project is
		// cast back with as.
		return vcsmanagerIntf.Internal_CreateVcsProject(i, argProjectFullPath) as IVcsProject;
	}

	public static IVcsRevisions BackgroundGetRevisions(this IVcsManager vcsmanagerIntf, IVcsProject argVCSProject, string argFullPath)
	{
		object i = argVCSProject;
		return vcsmanagerIntf.Internal_BackgroundGetRevisions(i, argFullPath) as IVcsRevisions;
	}

	public static TVCSStatusSet BackgroundGetStatus(this IVcsManager vcsmanagerIntf, IVcsProject argVCSProject, string argFullPath)
	{
		object i = argVCSProject;
		// This is the same mask-to-set conversion as in GetStatus; the two differ only in which
		// interface member supplies the mask.
		return new TVCSStatusSet(SetHelper<TVCSStatus>.GetEnumSet(vcsmanagerIntf.Internal_BackgroundGetStatus(i, argFullPath), 15));
	}

	public static TVCSStatusSet GetStatus(this IVcsManager vcsmanagerIntf, IVcsProject argVCSProject, string argFullPath)
	{
		object i = argVCSProject;
		return new TVCSStatusSet(SetHelper<TVCSStatus>.GetEnumSet(vcsmanagerIntf.Internal_GetStatus(i, argFullPath), 15));
	}

	public static IVcsRevisions GetRevisions(this IVcsManager vcsmanagerIntf, IVcsProject argVCSProject, string argFullPath)
	{
		object i = argVCSProject;
		return vcsmanagerIntf.Internal_GetRevisions(i, argFullPath) as IVcsRevisions;
	}

	public static string CommitInteractively(this IVcsManager vcsmanagerIntf, IVcsProject argVCSProject, IVcsFileNames argFileNames)
	{
		object i = argVCSProject;
		object j = argFileNames;
		// Both the project and the file names are passed as object, and the string the interface
		// returns is handed back unchanged.
		return vcsmanagerIntf.CommitInteractively(i, j);
	}

	public static string UpdateInteractively(this IVcsManager vcsmanagerIntf, IVcsProject argVCSProject, IVcsFileNames argFileNames)
	{
		object i = argVCSProject;
		object j = argFileNames;
		return vcsmanagerIntf.UpdateInteractively(i, j);
	}

	public static IVcsProvider GetProviderByType(this IVcsManager vcsmanagerIntf, TProviderType argProviderType)
	{
		// The enum is passed as its underlying int, so the interface sees the raw number of
		// argProviderType.
		int i = (int)argProviderType;
		return vcsmanagerIntf.Internal_GetProviderByType(i) as IVcsProvider;
	}

	public static IVcsFileNamesFactory GetVcsFileNamesFactory(this IVcsManager vcsmanagerIntf)
	{
		return vcsmanagerIntf.Internal_GetVcsFileNamesFactory() as IVcsFileNamesFactory;
	}

	public static string GetVcsRevisionString(this IVcsManager vcsmanagerIntf, IVcsRevisions argRevisions, TVCSStatusSet argRevStatus)
	{
		object i = argRevisions;
		// Building the mask is the reverse of the GetEnumSet calls in this class and uses the same
		// count, 15.
		ITransportSet j = new TransportSet(SetHelper<TVCSStatus>.GetSetMask(argRevStatus, 15));
		return vcsmanagerIntf.GetVcsRevisionString(i, j);
	}

	public static IVcsFileNames GetDeletedFileList(this IVcsManager vcsmanagerIntf, IVcsProject argVCSProject)
	{
		object i = argVCSProject;
		return vcsmanagerIntf.Internal_GetDeletedFileList(i) as IVcsFileNames;
	}
}
