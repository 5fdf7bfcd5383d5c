
/*
 * Typed access to an item revision node: its one item revision, its indexed item revision links
 * and its indexed child nodes. GetNode returns another IULB_ItemRevisionNode, so nodes form a tree
 * that callers walk with repeated GetNode calls. Getters as-cast their Internal_ results, so null
 * stands for absent or mismatched. Setters and adders upcast to object so each call binds to the
 * node's own object-accepting member.
 */
namespace DXP;

public static class IULB_ItemRevisionNodeHelper
{
    public static void SetItemRevision(this DXP.IULB_ItemRevisionNode ulb_itemrevisionnodeIntf, DXP.IULB_ItemRevision argValue)
    {
        var _argValue = (object)argValue;
        ulb_itemrevisionnodeIntf.SetItemRevision(_argValue);
    }
    public static DXP.IULB_ItemRevision? GetItemRevision(this DXP.IULB_ItemRevisionNode ulb_itemrevisionnodeIntf)
    {
        return ulb_itemrevisionnodeIntf.Internal_GetItemRevision() as DXP.IULB_ItemRevision;
    }
    /// <summary>
    /// The index goes straight to Internal_GetItemRevisionLink, so bounds are the node's to
    /// enforce.
    /// </summary>
    public static DXP.IULB_ItemRevisionLink? GetItemRevisionLink(this DXP.IULB_ItemRevisionNode ulb_itemrevisionnodeIntf, int argIndex)
    {
        return ulb_itemrevisionnodeIntf.Internal_GetItemRevisionLink(argIndex) as DXP.IULB_ItemRevisionLink;
    }
    public static void SetItemRevisionLink(this DXP.IULB_ItemRevisionNode ulb_itemrevisionnodeIntf, int argIndex, DXP.IULB_ItemRevisionLink argRecord)
    {
        var _argRecord = (object)argRecord;
        ulb_itemrevisionnodeIntf.SetItemRevisionLink(argIndex, _argRecord);
    }
    public static void AddItemRevisionLink(this DXP.IULB_ItemRevisionNode ulb_itemrevisionnodeIntf, DXP.IULB_ItemRevisionLink argRecord)
    {
        var _argRecord = (object)argRecord;
        ulb_itemrevisionnodeIntf.AddItemRevisionLink(_argRecord);
    }
    public static DXP.IULB_ItemRevisionNode? GetNode(this DXP.IULB_ItemRevisionNode ulb_itemrevisionnodeIntf, int argIndex)
    {
        return ulb_itemrevisionnodeIntf.Internal_GetNode(argIndex) as DXP.IULB_ItemRevisionNode;
    }
    public static void SetNode(this DXP.IULB_ItemRevisionNode ulb_itemrevisionnodeIntf, int argIndex, DXP.IULB_ItemRevisionNode argRecord)
    {
        var _argRecord = (object)argRecord;
        ulb_itemrevisionnodeIntf.SetNode(argIndex, _argRecord);
    }
    public static void AddNode(this DXP.IULB_ItemRevisionNode ulb_itemrevisionnodeIntf, DXP.IULB_ItemRevisionNode argRecord)
    {
        var _argRecord = (object)argRecord;
        ulb_itemrevisionnodeIntf.AddNode(_argRecord);
    }
}
