
/*
 * Typed view of an item-revisions result. It gives the first revision, a lookup by a GUID string,
 * the full IInterfaceList, and its replacement. Getters as-cast what their Internal_ member
 * returns, so null covers both no match and a type mismatch. SetItemRevisions upcasts the list so
 * the call reaches the result's own object-accepting member.
 */
namespace DXP;

public static class IULB_ItemRevisionsResultHelper
{
    public static DXP.IULB_ItemRevision? GetFirstItemRevision(this DXP.IULB_ItemRevisionsResult ulb_itemrevisionsresultIntf)
    {
        return ulb_itemrevisionsresultIntf.Internal_GetFirstItemRevision() as DXP.IULB_ItemRevision;
    }
    public static DXP.IULB_ItemRevision? GetItemRevisionByGUID(this DXP.IULB_ItemRevisionsResult ulb_itemrevisionsresultIntf, string argGUID)
    {
        return ulb_itemrevisionsresultIntf.Internal_GetItemRevisionByGUID(argGUID) as DXP.IULB_ItemRevision;
    }
    public static IInterfaceList? GetItemRevisions(this DXP.IULB_ItemRevisionsResult ulb_itemrevisionsresultIntf)
    {
        return ulb_itemrevisionsresultIntf.Internal_GetItemRevisions() as IInterfaceList;
    }
    public static void SetItemRevisions(this DXP.IULB_ItemRevisionsResult ulb_itemrevisionsresultIntf, IInterfaceList argValue)
    {
        var _argValue = (object)argValue;
        ulb_itemrevisionsresultIntf.SetItemRevisions(_argValue);
    }
}
