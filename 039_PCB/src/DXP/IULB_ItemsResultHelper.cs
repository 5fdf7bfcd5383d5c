/*
 * Typed access to an IULB_ItemsResult, which carries three parallel collections: items, item
 * revisions and life-cycle state changes. Each collection has a first-entry getter, a GUID lookup,
 * a whole-list getter and a list setter. Getters cast the object from the matching Internal_
 * member to its interface, giving null on a miss or a type mismatch, and setters widen their
 * IInterfaceList to object. The three collections are read and written independently; setting one
 * does not touch the others here.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IULB_ItemsResultHelper
  {
    public static IULB_Item GetFirstItem(this IULB_ItemsResult ulb_itemsresultIntf)
    {
      object retObj_GetFirstItem = ulb_itemsresultIntf.Internal_GetFirstItem();

      // Null when there is no first entry or it is not an IULB_Item.
      return retObj_GetFirstItem as IULB_Item;
    }

    public static IULB_ItemRevision GetFirstItemRevision(this IULB_ItemsResult ulb_itemsresultIntf)
    {
      object retObj_GetFirstItemRevision = ulb_itemsresultIntf.Internal_GetFirstItemRevision();

      // Reads from the revision collection, not from the first item, so the two first-entry
      // results need not be related.
      return retObj_GetFirstItemRevision as IULB_ItemRevision;
    }

    public static IULB_LifeCycleStateChange GetFirstLifeCycleStateChange(this IULB_ItemsResult ulb_itemsresultIntf)
    {
      object retObj_GetFirstLifeCycleStateChange = ulb_itemsresultIntf.Internal_GetFirstLifeCycleStateChange();

      // Draws from the third collection, the state changes; null when it has no
      // IULB_LifeCycleStateChange first.
      return retObj_GetFirstLifeCycleStateChange as IULB_LifeCycleStateChange;
    }

    public static IULB_Item GetItemByGUID(this IULB_ItemsResult ulb_itemsresultIntf, string argGUID)
    {
      object retObj_GetItemByGUID = ulb_itemsresultIntf.Internal_GetItemByGUID(argGUID);

      // The GUID string goes to the item lookup unchanged; a miss or a non-item gives null.
      return retObj_GetItemByGUID as IULB_Item;
    }

    public static IULB_ItemRevision GetItemRevisionByGUID(this IULB_ItemsResult ulb_itemsresultIntf, string argGUID)
    {
      // Searches revisions only, so an item's GUID passed here is looked up among revisions, not
      // items.
      object retObj_GetItemRevisionByGUID = ulb_itemsresultIntf.Internal_GetItemRevisionByGUID(argGUID);

      return retObj_GetItemRevisionByGUID as IULB_ItemRevision;
    }

    public static IULB_LifeCycleStateChange GetLifeCycleStateChangeByGUID(this IULB_ItemsResult ulb_itemsresultIntf, string argGUID)
    {
      // Same pattern for state changes: the GUID is forwarded and a non-matching result becomes
      // null.
      object retObj_GetLifeCycleStateChangeByGUID = ulb_itemsresultIntf.Internal_GetLifeCycleStateChangeByGUID(argGUID);

      return retObj_GetLifeCycleStateChangeByGUID as IULB_LifeCycleStateChange;
    }

    public static IInterfaceList GetItems(this IULB_ItemsResult ulb_itemsresultIntf)
    {
      object retObj_GetItems = ulb_itemsresultIntf.Internal_GetItems();

      // The whole item collection, or null when the object is not an IInterfaceList.
      return retObj_GetItems as IInterfaceList;
    }

    public static IInterfaceList GetItemRevisions(this IULB_ItemsResult ulb_itemsresultIntf)
    {
      object retObj_GetItemRevisions = ulb_itemsresultIntf.Internal_GetItemRevisions();

      return retObj_GetItemRevisions as IInterfaceList;
    }

    public static IInterfaceList GetLifeCycleStateChanges(this IULB_ItemsResult ulb_itemsresultIntf)
    {
      object retObj_GetLifeCycleStateChanges = ulb_itemsresultIntf.Internal_GetLifeCycleStateChanges();

      return retObj_GetLifeCycleStateChanges as IInterfaceList;
    }

    public static void SetItems(this IULB_ItemsResult ulb_itemsresultIntf, IInterfaceList argValue)
    {
      object objargValue = argValue;

      // Replaces only the item list through the object-typed SetItems.
      ulb_itemsresultIntf.SetItems(objargValue);
    }

    public static void SetItemRevisions(this IULB_ItemsResult ulb_itemsresultIntf, IInterfaceList argValue)
    {
      object objargValue = argValue;

      // Goes to the revision setter; the items list is left as it is.
      ulb_itemsresultIntf.SetItemRevisions(objargValue);
    }

    public static void SetLifeCycleStateChanges(this IULB_ItemsResult ulb_itemsresultIntf, IInterfaceList argValue)
    {
      object objargValue = argValue;

      // Stores the state-change list; widened to object like the other two setters.
      ulb_itemsresultIntf.SetLifeCycleStateChanges(objargValue);
    }
  }
}
