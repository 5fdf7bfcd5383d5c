
/*
 * Typed view of an items result that holds three collections: items, item revisions and life-cycle
 * state changes. Each has a first-entry getter, a lookup by GUID string, a getter for the whole
 * IInterfaceList and a setter that replaces it. Getters as-cast what the matching Internal_ member
 * returns, so null means either nothing was found or the object had another type. Setters upcast
 * the list so the call binds to the result's object-accepting member.
 */
namespace DXP;

public static class IULB_ItemsResultHelper
{
    public static DXP.IULB_Item? GetFirstItem(this DXP.IULB_ItemsResult ulb_itemsresultIntf)
    {
        return ulb_itemsresultIntf.Internal_GetFirstItem() as DXP.IULB_Item;
    }
    public static DXP.IULB_ItemRevision? GetFirstItemRevision(this DXP.IULB_ItemsResult ulb_itemsresultIntf)
    {
        return ulb_itemsresultIntf.Internal_GetFirstItemRevision() as DXP.IULB_ItemRevision;
    }
    public static DXP.IULB_LifeCycleStateChange? GetFirstLifeCycleStateChange(this DXP.IULB_ItemsResult ulb_itemsresultIntf)
    {
        return ulb_itemsresultIntf.Internal_GetFirstLifeCycleStateChange() as DXP.IULB_LifeCycleStateChange;
    }
    public static DXP.IULB_Item? GetItemByGUID(this DXP.IULB_ItemsResult ulb_itemsresultIntf, string argGUID)
    {
        return ulb_itemsresultIntf.Internal_GetItemByGUID(argGUID) as DXP.IULB_Item;
    }
    /// <summary>
    /// Uses Internal_GetItemRevisionByGUID, a different member from the item lookup above, and
    /// as-casts to a revision. An item's GUID given here therefore goes to the revision lookup, not
    /// the item lookup.
    /// </summary>
    public static DXP.IULB_ItemRevision? GetItemRevisionByGUID(this DXP.IULB_ItemsResult ulb_itemsresultIntf, string argGUID)
    {
        return ulb_itemsresultIntf.Internal_GetItemRevisionByGUID(argGUID) as DXP.IULB_ItemRevision;
    }
    public static DXP.IULB_LifeCycleStateChange? GetLifeCycleStateChangeByGUID(this DXP.IULB_ItemsResult ulb_itemsresultIntf, string argGUID)
    {
        return ulb_itemsresultIntf.Internal_GetLifeCycleStateChangeByGUID(argGUID) as DXP.IULB_LifeCycleStateChange;
    }
    public static IInterfaceList? GetItems(this DXP.IULB_ItemsResult ulb_itemsresultIntf)
    {
        return ulb_itemsresultIntf.Internal_GetItems() as IInterfaceList;
    }
    public static IInterfaceList? GetItemRevisions(this DXP.IULB_ItemsResult ulb_itemsresultIntf)
    {
        return ulb_itemsresultIntf.Internal_GetItemRevisions() as IInterfaceList;
    }
    public static IInterfaceList? GetLifeCycleStateChanges(this DXP.IULB_ItemsResult ulb_itemsresultIntf)
    {
        return ulb_itemsresultIntf.Internal_GetLifeCycleStateChanges() as IInterfaceList;
    }
    /// <summary>
    /// Each of the three setters calls only its own member, so replacing the items here goes
    /// through SetItems alone and not through the revision or state-change setters.
    /// </summary>
    public static void SetItems(this DXP.IULB_ItemsResult ulb_itemsresultIntf, IInterfaceList argValue)
    {
        var _argValue = (object)argValue;
        ulb_itemsresultIntf.SetItems(_argValue);
    }
    public static void SetItemRevisions(this DXP.IULB_ItemsResult ulb_itemsresultIntf, IInterfaceList argValue)
    {
        var _argValue = (object)argValue;
        ulb_itemsresultIntf.SetItemRevisions(_argValue);
    }
    public static void SetLifeCycleStateChanges(this DXP.IULB_ItemsResult ulb_itemsresultIntf, IInterfaceList argValue)
    {
        var _argValue = (object)argValue;
        ulb_itemsresultIntf.SetLifeCycleStateChanges(_argValue);
    }
}
