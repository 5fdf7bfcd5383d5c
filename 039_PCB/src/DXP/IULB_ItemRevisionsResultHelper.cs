/*
 * Typed wrappers for the item revisions in an IULB_ItemRevisionsResult: first revision, revision
 * by GUID string, the full list, and a list setter. Getters narrow the object from the matching
 * Internal_ call, and the setter widens its argument to object.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IULB_ItemRevisionsResultHelper
  {
    public static IULB_ItemRevision GetFirstItemRevision(this IULB_ItemRevisionsResult ulb_itemrevisionsresultIntf)
    {
      object retObj_GetFirstItemRevision = ulb_itemrevisionsresultIntf.Internal_GetFirstItemRevision();

      // Null for a missing or differently typed first revision.
      return retObj_GetFirstItemRevision as IULB_ItemRevision;
    }

    public static IULB_ItemRevision GetItemRevisionByGUID(this IULB_ItemRevisionsResult ulb_itemrevisionsresultIntf, string argGUID)
    {
      // argGUID is forwarded as given; no match yields null.
      object retObj_GetItemRevisionByGUID = ulb_itemrevisionsresultIntf.Internal_GetItemRevisionByGUID(argGUID);

      return retObj_GetItemRevisionByGUID as IULB_ItemRevision;
    }

    public static IInterfaceList GetItemRevisions(this IULB_ItemRevisionsResult ulb_itemrevisionsresultIntf)
    {
      object retObj_GetItemRevisions = ulb_itemrevisionsresultIntf.Internal_GetItemRevisions();

      // The as cast gives null if the object is not an IInterfaceList.
      return retObj_GetItemRevisions as IInterfaceList;
    }

    public static void SetItemRevisions(this IULB_ItemRevisionsResult ulb_itemrevisionsresultIntf, IInterfaceList argValue)
    {
      object objargValue = argValue;

      ulb_itemrevisionsresultIntf.SetItemRevisions(objargValue);
    }
  }
}
