
/*
 * Typed view of an item-links result. It gives the first link, a lookup by a GUID string, the full
 * IInterfaceList, and its replacement. Getters as-cast the Internal_ values, so null means absent
 * or of another type. The setter upcasts so the call binds to the result's own SetItemLinks.
 */
namespace DXP;

public static class IULB_ItemLinksResultHelper
{
    public static DXP.IULB_ItemLink? GetFirstItemLink(this DXP.IULB_ItemLinksResult ulb_itemlinksresultIntf)
    {
        return ulb_itemlinksresultIntf.Internal_GetFirstItemLink() as DXP.IULB_ItemLink;
    }
    public static DXP.IULB_ItemLink? GetItemLinkByGUID(this DXP.IULB_ItemLinksResult ulb_itemlinksresultIntf, string argGUID)
    {
        return ulb_itemlinksresultIntf.Internal_GetItemLinkByGUID(argGUID) as DXP.IULB_ItemLink;
    }
    public static IInterfaceList? GetItemLinks(this DXP.IULB_ItemLinksResult ulb_itemlinksresultIntf)
    {
        return ulb_itemlinksresultIntf.Internal_GetItemLinks() as IInterfaceList;
    }
    public static void SetItemLinks(this DXP.IULB_ItemLinksResult ulb_itemlinksresultIntf, IInterfaceList argValue)
    {
        var _argValue = (object)argValue;
        ulb_itemlinksresultIntf.SetItemLinks(_argValue);
    }
}
