
/*
 * Typed view of a folders result. It gives the first folder, a lookup by a GUID string, the full
 * list, and its replacement. Getters as-cast their Internal_ results, yielding null on no match or
 * a type mismatch. SetFolders upcasts the list to reach the object-accepting member.
 */
namespace DXP;

public static class IULB_FoldersResultHelper
{
    public static DXP.IULB_Folder? GetFirstFolder(this DXP.IULB_FoldersResult ulb_foldersresultIntf)
    {
        return ulb_foldersresultIntf.Internal_GetFirstFolder() as DXP.IULB_Folder;
    }
    public static DXP.IULB_Folder? GetFolderByGUID(this DXP.IULB_FoldersResult ulb_foldersresultIntf, string argGUID)
    {
        return ulb_foldersresultIntf.Internal_GetFolderByGUID(argGUID) as DXP.IULB_Folder;
    }
    public static IInterfaceList? GetFolders(this DXP.IULB_FoldersResult ulb_foldersresultIntf)
    {
        return ulb_foldersresultIntf.Internal_GetFolders() as IInterfaceList;
    }
    public static void SetFolders(this DXP.IULB_FoldersResult ulb_foldersresultIntf, IInterfaceList argValue)
    {
        var _argValue = (object)argValue;
        ulb_foldersresultIntf.SetFolders(_argValue);
    }
}
