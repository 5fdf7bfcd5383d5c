/*
 * Extension methods that give IULB_ItemRevisionLinksResult typed accessors for its revision links.
 * GetFirstItemRevisionLink and GetItemRevisionLinkByGUID return a single IULB_ItemRevisionLink,
 * GetItemRevisionLinks returns the whole IInterfaceList, and SetItemRevisionLinks replaces that
 * list through an object-typed setter.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IULB_ItemRevisionLinksResultHelper
  {
    public static IULB_ItemRevisionLink GetFirstItemRevisionLink(this IULB_ItemRevisionLinksResult ulb_itemrevisionlinksresultIntf)
    {
      object retObj_GetFirstItemRevisionLink = ulb_itemrevisionlinksresultIntf.Internal_GetFirstItemRevisionLink();

      // The as cast yields null for a missing or differently typed first link.
      return retObj_GetFirstItemRevisionLink as IULB_ItemRevisionLink;
    }

    public static IULB_ItemRevisionLink GetItemRevisionLinkByGUID(this IULB_ItemRevisionLinksResult ulb_itemrevisionlinksresultIntf, string argGUID)
    {
      // The GUID string is handed to the lookup as given; nothing matching gives null.
      object retObj_GetItemRevisionLinkByGUID = ulb_itemrevisionlinksresultIntf.Internal_GetItemRevisionLinkByGUID(argGUID);

      return retObj_GetItemRevisionLinkByGUID as IULB_ItemRevisionLink;
    }

    public static IInterfaceList GetItemRevisionLinks(this IULB_ItemRevisionLinksResult ulb_itemrevisionlinksresultIntf)
    {
      object retObj_GetItemRevisionLinks = ulb_itemrevisionlinksresultIntf.Internal_GetItemRevisionLinks();

      // Null when the object is not an IInterfaceList.
      return retObj_GetItemRevisionLinks as IInterfaceList;
    }

    public static void SetItemRevisionLinks(this IULB_ItemRevisionLinksResult ulb_itemrevisionlinksresultIntf, IInterfaceList argValue)
    {
      object objargValue = argValue;

      // Widened to object for the result's own SetItemRevisionLinks.
      ulb_itemrevisionlinksresultIntf.SetItemRevisionLinks(objargValue);
    }
  }
}
