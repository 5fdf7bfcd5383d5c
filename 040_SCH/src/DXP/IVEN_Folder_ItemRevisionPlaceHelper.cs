/*
 * Reads the item and the revision at a folder place, casting each Internal_ result with as to
 * IULB_Item or IULB_ItemRevision.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IVEN_Folder_ItemRevisionPlaceHelper
{
    public static IULB_Item GetItem(this IVEN_Folder_ItemRevisionPlace ven_folder_itemrevisionplaceIntf)
    {
        return ven_folder_itemrevisionplaceIntf.Internal_GetItem() as IULB_Item;
    }

    public static IULB_ItemRevision GetRevision(this IVEN_Folder_ItemRevisionPlace ven_folder_itemrevisionplaceIntf)
    {
        return ven_folder_itemrevisionplaceIntf.Internal_GetRevision() as IULB_ItemRevision;
    }
}
}
