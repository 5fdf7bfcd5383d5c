
/*
 * Typed view of a data-folders result. It gives the first folder, a lookup by a GUID string, the
 * whole IInterfaceList, and a way to replace it. Getters as-cast their Internal_ results, so null
 * means nothing was found or the type differed. SetDataFolders upcasts the list so the call
 * reaches the result's own object-accepting member.
 */
namespace DXP;

public static class IULB_DataFoldersResultHelper
{
    public static DXP.IULB_DataFolder? GetFirstDataFolder(this DXP.IULB_DataFoldersResult ulb_datafoldersresultIntf)
    {
        return ulb_datafoldersresultIntf.Internal_GetFirstDataFolder() as DXP.IULB_DataFolder;
    }
    public static DXP.IULB_DataFolder? GetDataFolderByGUID(this DXP.IULB_DataFoldersResult ulb_datafoldersresultIntf, string argGUID)
    {
        return ulb_datafoldersresultIntf.Internal_GetDataFolderByGUID(argGUID) as DXP.IULB_DataFolder;
    }
    public static IInterfaceList? GetDataFolders(this DXP.IULB_DataFoldersResult ulb_datafoldersresultIntf)
    {
        return ulb_datafoldersresultIntf.Internal_GetDataFolders() as IInterfaceList;
    }
    public static void SetDataFolders(this DXP.IULB_DataFoldersResult ulb_datafoldersresultIntf, IInterfaceList argValue)
    {
        var _argValue = (object)argValue;
        ulb_datafoldersresultIntf.SetDataFolders(_argValue);
    }
}
