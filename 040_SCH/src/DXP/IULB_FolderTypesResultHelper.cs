
/*
 * Typed view of a folder-types result. It gives the first entry, a lookup by a GUID string, the
 * full IInterfaceList, and its replacement. Each getter as-casts what its Internal_ member
 * returns, so null stands for absent or mismatched. The setter upcasts to object so the call binds
 * to the result's own SetFolderTypes.
 */
namespace DXP;

public static class IULB_FolderTypesResultHelper
{
    public static DXP.IULB_FolderType? GetFirstFolderType(this DXP.IULB_FolderTypesResult ulb_foldertypesresultIntf)
    {
        return ulb_foldertypesresultIntf.Internal_GetFirstFolderType() as DXP.IULB_FolderType;
    }
    public static DXP.IULB_FolderType? GetFolderTypeByGUID(this DXP.IULB_FolderTypesResult ulb_foldertypesresultIntf, string argGUID)
    {
        return ulb_foldertypesresultIntf.Internal_GetFolderTypeByGUID(argGUID) as DXP.IULB_FolderType;
    }
    public static IInterfaceList? GetFolderTypes(this DXP.IULB_FolderTypesResult ulb_foldertypesresultIntf)
    {
        return ulb_foldertypesresultIntf.Internal_GetFolderTypes() as IInterfaceList;
    }
    public static void SetFolderTypes(this DXP.IULB_FolderTypesResult ulb_foldertypesresultIntf, IInterfaceList argValue)
    {
        var _argValue = (object)argValue;
        ulb_foldertypesresultIntf.SetFolderTypes(_argValue);
    }
}
