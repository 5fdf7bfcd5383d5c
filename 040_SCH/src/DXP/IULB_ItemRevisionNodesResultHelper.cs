
/*
 * Typed view of an item-revision-nodes result. It gives the first node, the whole IInterfaceList,
 * and its replacement; unlike the similar result helpers, it has no lookup by GUID. Getters
 * as-cast their Internal_ values, so null means absent or mismatched. The setter upcasts for the
 * result's own member.
 */
namespace DXP;

public static class IULB_ItemRevisionNodesResultHelper
{
    public static DXP.IULB_ItemRevisionNode? GetFirstItemRevisionNode(this DXP.IULB_ItemRevisionNodesResult ulb_itemrevisionnodesresultIntf)
    {
        return ulb_itemrevisionnodesresultIntf.Internal_GetFirstItemRevisionNode() as DXP.IULB_ItemRevisionNode;
    }
    public static IInterfaceList? GetItemRevisionNodes(this DXP.IULB_ItemRevisionNodesResult ulb_itemrevisionnodesresultIntf)
    {
        return ulb_itemrevisionnodesresultIntf.Internal_GetItemRevisionNodes() as IInterfaceList;
    }
    public static void SetItemRevisionNodes(this DXP.IULB_ItemRevisionNodesResult ulb_itemrevisionnodesresultIntf, IInterfaceList argValue)
    {
        var _argValue = (object)argValue;
        ulb_itemrevisionnodesresultIntf.SetItemRevisionNodes(_argValue);
    }
}
