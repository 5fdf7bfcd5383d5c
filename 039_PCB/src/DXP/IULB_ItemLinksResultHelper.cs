/*
 * Typed access to the item links in an IULB_ItemLinksResult: the first link, a link looked up by
 * GUID string, or all links, plus a setter for the list. Getters cast the object from each
 * Internal_ member, and the setter passes its list on as object.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IULB_ItemLinksResultHelper
  {
    public static IULB_ItemLink GetFirstItemLink(this IULB_ItemLinksResult ulb_itemlinksresultIntf)
    {
      object retObj_GetFirstItemLink = ulb_itemlinksresultIntf.Internal_GetFirstItemLink();

      // Null when no first link exists or it is not an IULB_ItemLink.
      return retObj_GetFirstItemLink as IULB_ItemLink;
    }

    public static IULB_ItemLink GetItemLinkByGUID(this IULB_ItemLinksResult ulb_itemlinksresultIntf, string argGUID)
    {
      // argGUID is forwarded unchanged to Internal_GetItemLinkByGUID.
      object retObj_GetItemLinkByGUID = ulb_itemlinksresultIntf.Internal_GetItemLinkByGUID(argGUID);

      return retObj_GetItemLinkByGUID as IULB_ItemLink;
    }

    public static IInterfaceList GetItemLinks(this IULB_ItemLinksResult ulb_itemlinksresultIntf)
    {
      object retObj_GetItemLinks = ulb_itemlinksresultIntf.Internal_GetItemLinks();

      // Null if the returned object does not implement IInterfaceList.
      return retObj_GetItemLinks as IInterfaceList;
    }

    public static void SetItemLinks(this IULB_ItemLinksResult ulb_itemlinksresultIntf, IInterfaceList argValue)
    {
      object objargValue = argValue;

      ulb_itemlinksresultIntf.SetItemLinks(objargValue);
    }
  }
}
