
/*
 * Typed view of an item-revision-links result. It gives the first link, a lookup by a GUID string,
 * the whole IInterfaceList, and its replacement. Each getter as-casts its Internal_ result, so
 * null covers both no match and a mismatched type.
 */
namespace DXP;

public static class IULB_ItemRevisionLinksResultHelper
{
    public static DXP.IULB_ItemRevisionLink? GetFirstItemRevisionLink(this DXP.IULB_ItemRevisionLinksResult ulb_itemrevisionlinksresultIntf)
    {
        return ulb_itemrevisionlinksresultIntf.Internal_GetFirstItemRevisionLink() as DXP.IULB_ItemRevisionLink;
    }
    public static DXP.IULB_ItemRevisionLink? GetItemRevisionLinkByGUID(this DXP.IULB_ItemRevisionLinksResult ulb_itemrevisionlinksresultIntf, string argGUID)
    {
        return ulb_itemrevisionlinksresultIntf.Internal_GetItemRevisionLinkByGUID(argGUID) as DXP.IULB_ItemRevisionLink;
    }
    public static IInterfaceList? GetItemRevisionLinks(this DXP.IULB_ItemRevisionLinksResult ulb_itemrevisionlinksresultIntf)
    {
        return ulb_itemrevisionlinksresultIntf.Internal_GetItemRevisionLinks() as IInterfaceList;
    }
    /// <summary>
    /// The list is upcast to object so the call binds to the result's own SetItemRevisionLinks
    /// instead of to this extension.
    /// </summary>
    public static void SetItemRevisionLinks(this DXP.IULB_ItemRevisionLinksResult ulb_itemrevisionlinksresultIntf, IInterfaceList argValue)
    {
        var _argValue = (object)argValue;
        ulb_itemrevisionlinksresultIntf.SetItemRevisionLinks(_argValue);
    }
}
