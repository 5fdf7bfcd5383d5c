/*
 * Typed extension methods over IULB_ItemRevisionNode, which holds one item revision, indexed
 * revision links and indexed child nodes. GetNode and AddNode use the same IULB_ItemRevisionNode
 * type, so nodes can nest to any depth. Getters cast the object from each Internal_ member back to
 * its interface, setters widen to object, and indices pass through unchanged.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IULB_ItemRevisionNodeHelper
  {
    public static void SetItemRevision(this IULB_ItemRevisionNode ulb_itemrevisionnodeIntf, IULB_ItemRevision argValue)
    {
      object objargValue = argValue;

      // Stores the revision through the node's object-typed SetItemRevision.
      ulb_itemrevisionnodeIntf.SetItemRevision(objargValue);
    }

    public static IULB_ItemRevision GetItemRevision(this IULB_ItemRevisionNode ulb_itemrevisionnodeIntf)
    {
      object retObj_GetItemRevision = ulb_itemrevisionnodeIntf.Internal_GetItemRevision();

      // Null when the node holds no IULB_ItemRevision.
      return retObj_GetItemRevision as IULB_ItemRevision;
    }

    public static IULB_ItemRevisionLink GetItemRevisionLink(this IULB_ItemRevisionNode ulb_itemrevisionnodeIntf, int argIndex)
    {
      // No bounds check here; argIndex reaches Internal_GetItemRevisionLink as given, and a
      // non-link value comes back as null.
      object retObj_GetItemRevisionLink = ulb_itemrevisionnodeIntf.Internal_GetItemRevisionLink(argIndex);

      return retObj_GetItemRevisionLink as IULB_ItemRevisionLink;
    }

    public static void SetItemRevisionLink(this IULB_ItemRevisionNode ulb_itemrevisionnodeIntf, int argIndex, IULB_ItemRevisionLink argRecord)
    {
      object objargRecord = argRecord;

      // Index first, then the record, matching the node's own SetItemRevisionLink.
      ulb_itemrevisionnodeIntf.SetItemRevisionLink(argIndex, objargRecord);
    }

    public static void AddItemRevisionLink(this IULB_ItemRevisionNode ulb_itemrevisionnodeIntf, IULB_ItemRevisionLink argRecord)
    {
      object objargRecord = argRecord;

      ulb_itemrevisionnodeIntf.AddItemRevisionLink(objargRecord);
    }

    public static IULB_ItemRevisionNode GetNode(this IULB_ItemRevisionNode ulb_itemrevisionnodeIntf, int argIndex)
    {
      // Returns null when the child at argIndex is not an IULB_ItemRevisionNode.
      object retObj_GetNode = ulb_itemrevisionnodeIntf.Internal_GetNode(argIndex);

      return retObj_GetNode as IULB_ItemRevisionNode;
    }

    public static void SetNode(this IULB_ItemRevisionNode ulb_itemrevisionnodeIntf, int argIndex, IULB_ItemRevisionNode argRecord)
    {
      object objargRecord = argRecord;

      // Same index-then-record order as SetItemRevisionLink, applied to child nodes.
      ulb_itemrevisionnodeIntf.SetNode(argIndex, objargRecord);
    }

    public static void AddNode(this IULB_ItemRevisionNode ulb_itemrevisionnodeIntf, IULB_ItemRevisionNode argRecord)
    {
      object objargRecord = argRecord;

      // AddNode takes no index; where the child ends up is decided by the node's own AddNode.
      ulb_itemrevisionnodeIntf.AddNode(objargRecord);
    }
  }
}
