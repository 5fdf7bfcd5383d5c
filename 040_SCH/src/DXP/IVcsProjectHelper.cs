/*
 * Typed front for a VCS project. It covers file operations such as check-in, commit, update, lock,
 * add, delete, revert and restore, as well as status and revision queries, checkout, switching and
 * project wiring. File name lists, design vaults, threads and projects cross the interface as
 * object, commands and provider types cross as int, and status and add-flag sets cross as
 * SetHelper masks. Most operations hand back the interface's int or string result unchanged. Out
 * parameters are passed straight through, so the interface call fills them. Getters for the
 * project, design vault and revisions cast with as and yield null on a type mismatch.
 */
namespace DXP;

public static class IVcsProjectHelper
{
	public static int GetProjPath(this IVcsProject vcsprojectIntf, IVcsDesignVault argDesignVault)
	{
		object i = argDesignVault;
		// The design vault goes in as object, and the interface's int result is returned as is.
		return vcsprojectIntf.GetProjPath(i);
	}

	public static int RemoveProject(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames, string argComment)
	{
		object i = argFileNames;
		return vcsprojectIntf.RemoveProject(i, argComment);
	}

	public static int RunVcs(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames)
	{
		object i = argFileNames;
		return vcsprojectIntf.RunVcs(i);
	}

	public static TVCSStatusSet GetStatus(this IVcsProject vcsprojectIntf, string argFileName, IVcsBackgroundThread argThread)
	{
		object i = argThread;
		// The status for argFileName comes back as a mask and is expanded with the count 15, the
		// same count that GetStatusWithPrefetch and GetLocalStatus use.
		return new TVCSStatusSet(SetHelper<TVCSStatus>.GetEnumSet(vcsprojectIntf.Internal_GetStatus(argFileName, i), 15));
	}

	public static TVCSStatusSet GetStatusWithPrefetch(this IVcsProject vcsprojectIntf, string argFileName, IVcsBackgroundThread argThread)
	{
		object i = argThread;
		// This differs from GetStatus only in the interface member that supplies the mask.
		return new TVCSStatusSet(SetHelper<TVCSStatus>.GetEnumSet(vcsprojectIntf.Internal_GetStatusWithPrefetch(argFileName, i), 15));
	}

	public static int CheckIn(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames, string argComment)
	{
		object i = argFileNames;
		return vcsprojectIntf.CheckIn(i, argComment);
	}

	public static int CheckInKeep(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames, string argComment)
	{
		object i = argFileNames;
		return vcsprojectIntf.CheckInKeep(i, argComment);
	}

	public static int Lock(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames, string argComment)
	{
		object i = argFileNames;
		return vcsprojectIntf.Lock(i, argComment);
	}

	public static int Remove(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames, string argComment)
	{
		object i = argFileNames;
		return vcsprojectIntf.Remove(i, argComment);
	}

	public static int Unlock(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames)
	{
		object i = argFileNames;
		return vcsprojectIntf.Unlock(i);
	}

	public static int Get(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames)
	{
		object i = argFileNames;
		return vcsprojectIntf.Get(i);
	}

	public static int History(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames)
	{
		object i = argFileNames;
		return vcsprojectIntf.History(i);
	}

	public static int Update(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames, bool argForce)
	{
		object i = argFileNames;
		return vcsprojectIntf.Update(i, argForce);
	}

	public static int Commit(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames, string argComment)
	{
		object i = argFileNames;
		return vcsprojectIntf.Commit(i, argComment);
	}

	public static int Resolve(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames)
	{
		object i = argFileNames;
		return vcsprojectIntf.Resolve(i);
	}

	public static IVcsRevisions GetRevisions(this IVcsProject vcsprojectIntf, string argFileName, IVcsBackgroundThread argThread)
	{
		object i = argThread;
		return vcsprojectIntf.Internal_GetRevisions(argFileName, i) as IVcsRevisions;
	}

	public static int GetCommandOptions(this IVcsProject vcsprojectIntf, TVcsCommand argCommand)
	{
		// The command is passed as its underlying int, and the options come back as a plain int,
		// not as a typed value.
		int i = (int)argCommand;
		return vcsprojectIntf.GetCommandOptions(i);
	}

	public static bool SupportsCommand(this IVcsProject vcsprojectIntf, TVcsCommand argCommand, string argFileName)
	{
		int i = (int)argCommand;
		// The command gets the same int conversion as in GetCommandOptions, with the file name
		// passed alongside.
		return vcsprojectIntf.SupportsCommand(i, argFileName);
	}

	public static string CheckoutProject(this IVcsProject vcsprojectIntf, IVcsDesignVault argDesignVault, string argPath, string argLocalPath, string argRelPath)
	{
		object i = argDesignVault;
		return vcsprojectIntf.CheckoutProject(i, argPath, argLocalPath, argRelPath);
	}

	public static void InitializeAndAddFiles(this IVcsProject vcsprojectIntf, VCSAddFilesSettings argSettings)
	{
		// Unlike the other wrappers, the settings are typed as IVCSAddFilesSettings, not object,
		// before being handed to the interface.
		IVCSAddFilesSettings i = argSettings;
		vcsprojectIntf.InitializeAndAddFiles(i);
	}

	public static void List(this IVcsProject vcsprojectIntf, string argLocalFolderFullPath, IVcsFileNames argFileNames)
	{
		object i = argFileNames;
		// The local folder path goes first and the file name list, passed as object, goes second;
		// nothing is returned.
		vcsprojectIntf.List(argLocalFolderFullPath, i);
	}

	public static int CleanUp(this IVcsProject vcsprojectIntf, IVcsFileNames argFolders)
	{
		object i = argFolders;
		return vcsprojectIntf.CleanUp(i);
	}

	public static IDXPProject GetProject(this IVcsProject vcsprojectIntf)
	{
		return vcsprojectIntf.Internal_GetProject() as IDXPProject;
	}

	public static void SetProject(this IVcsProject vcsprojectIntf, IDXPProject argProject)
	{
		object i = argProject;
		vcsprojectIntf.SetProject(i);
	}

	public static IVcsDesignVault DesignVault(this IVcsProject vcsprojectIntf)
	{
		return vcsprojectIntf.Internal_DesignVault() as IVcsDesignVault;
	}

	public static TProviderType ProviderType(this IVcsProject vcsprojectIntf)
	{
		// The int from the interface is cast to TProviderType without a range check, so an
		// undefined number comes back as is.
		return (TProviderType)vcsprojectIntf.Internal_ProviderType();
	}

	public static string Delete(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames)
	{
		object i = argFileNames;
		return vcsprojectIntf.Delete(i);
	}

	public static string Revert(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames)
	{
		object i = argFileNames;
		return vcsprojectIntf.Revert(i);
	}

	public static string Add(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames, string argComment, TVcsAddFlagSet argFlags)
	{
		object i = argFileNames;
		// The add flags become a mask with SetHelper given 1, a different count from the 15 used
		// for status sets.
		ITransportSet j = new TransportSet(SetHelper<TVcsAddFlag>.GetSetMask(argFlags, 1));
		return vcsprojectIntf.Add(i, argComment, j);
	}

	public static string RevertEx(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames, out IVcsFileNames argReverterFileNames)
	{
		object i = argFileNames;
		// argReverterFileNames is an out parameter filled by the interface call, and the returned
		// string is passed back unchanged.
		return vcsprojectIntf.RevertEx(i, out argReverterFileNames);
	}

	public static TVCSStatusSet GetLocalStatus(this IVcsProject vcsprojectIntf, string argFileName)
	{
		return new TVCSStatusSet(SetHelper<TVCSStatus>.GetEnumSet(vcsprojectIntf.Internal_GetLocalStatus(argFileName), 15));
	}

	public static void GetOldPaths(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames, out IVcsFileNames argOldFileNames)
	{
		object i = argFileNames;
		// argOldFileNames is written only by the interface call; this wrapper supplies no value of
		// its own.
		vcsprojectIntf.GetOldPaths(i, out argOldFileNames);
	}

	public static void SwitchTo(this IVcsProject vcsprojectIntf, IVcsProject argTargetVcsProject, string argTargetRepositoryPath)
	{
		object i = argTargetVcsProject;
		vcsprojectIntf.SwitchTo(i, argTargetRepositoryPath);
	}

	public static void SwitchTo_2(this IVcsProject vcsprojectIntf, IVcsProject argTargetVcsProject, string argTargetRepositoryPath, IStrings argFilesToMigrate)
	{
		object i = argTargetVcsProject;
		object j = argFilesToMigrate;
		// This works like SwitchTo, but it also passes argFilesToMigrate as object to the
		// interface's SwitchTo_2.
		vcsprojectIntf.SwitchTo_2(i, argTargetRepositoryPath, j);
	}

	public static void GetAllRepositoryFiles(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames)
	{
		object i = argFileNames;
		vcsprojectIntf.GetAllRepositoryFiles(i);
	}

	public static int CommitEx(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames, long argCommitTime, string arguthor, string argComment)
	{
		object i = argFileNames;
		// argCommitTime, arguthor and argComment are forwarded unchanged, in that order, after the
		// file names.
		return vcsprojectIntf.CommitEx(i, argCommitTime, arguthor, argComment);
	}

	public static string Restore(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames, IVcsFileNames argRestoredFilenames)
	{
		object i = argFileNames;
		// argRestoredFilenames is an ordinary parameter, not an out parameter, so this wrapper
		// passes in the caller's object rather than receiving a new one.
		object j = argRestoredFilenames;
		return vcsprojectIntf.Restore(i, j);
	}
}
