/*
 * Typed access to a folder's parameters and sub-folders, by index, by GUID or by appending, plus a
 * folder search by GUID. Each getter casts the untyped value with as, so it returns null when the
 * value is null or of another type. Each setter and adder passes its argument as object, so the
 * call goes to the interface's own member and not back to this extension.
 */
namespace DXP;

public static class IULB_FolderHelper
{
	public static IULB_FolderParameter GetParameter(this IULB_Folder ulb_folderIntf, int argi)
	{
		return ulb_folderIntf.Internal_GetParameter(argi) as IULB_FolderParameter;
	}

	public static IULB_FolderParameter GetParameterByGUID(this IULB_Folder ulb_folderIntf, string argGUID)
	{
		return ulb_folderIntf.Internal_GetParameterByGUID(argGUID) as IULB_FolderParameter;
	}

	public static void AddFolderParameter(this IULB_Folder ulb_folderIntf, IULB_FolderParameter argParameter)
	{
		object i = argParameter;
		ulb_folderIntf.AddFolderParameter(i);
	}

	public static IULB_Folder GetSubFolder(this IULB_Folder ulb_folderIntf, int argIndex)
	{
		return ulb_folderIntf.Internal_GetSubFolder(argIndex) as IULB_Folder;
	}

	public static void SetSubFolder(this IULB_Folder ulb_folderIntf, int argIndex, IULB_Folder argRecord)
	{
		object i = argRecord;
		ulb_folderIntf.SetSubFolder(argIndex, i);
	}

	public static void AddSubFolder(this IULB_Folder ulb_folderIntf, IULB_Folder argRecord)
	{
		object i = argRecord;
		ulb_folderIntf.AddSubFolder(i);
	}

	public static IULB_Folder FindFolder(this IULB_Folder ulb_folderIntf, string argGUID)
	{
		return ulb_folderIntf.Internal_FindFolder(argGUID) as IULB_Folder;
	}
}
