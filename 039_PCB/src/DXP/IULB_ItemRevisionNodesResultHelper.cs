/*
 * Typed access to an IULB_ItemRevisionNodesResult: the first node, all nodes as an IInterfaceList,
 * and a setter for that list, each converting to or from the object values its underlying member
 * uses.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IULB_ItemRevisionNodesResultHelper
  {
    public static IULB_ItemRevisionNode GetFirstItemRevisionNode(this IULB_ItemRevisionNodesResult ulb_itemrevisionnodesresultIntf)
    {
      object retObj_GetFirstItemRevisionNode = ulb_itemrevisionnodesresultIntf.Internal_GetFirstItemRevisionNode();

      // Null when there is no first node or it is not an IULB_ItemRevisionNode.
      return retObj_GetFirstItemRevisionNode as IULB_ItemRevisionNode;
    }

    public static IInterfaceList GetItemRevisionNodes(this IULB_ItemRevisionNodesResult ulb_itemrevisionnodesresultIntf)
    {
      object retObj_GetItemRevisionNodes = ulb_itemrevisionnodesresultIntf.Internal_GetItemRevisionNodes();

      // There is no by-GUID lookup here; reach individual nodes through this list or the first
      // node.
      return retObj_GetItemRevisionNodes as IInterfaceList;
    }

    public static void SetItemRevisionNodes(this IULB_ItemRevisionNodesResult ulb_itemrevisionnodesresultIntf, IInterfaceList argValue)
    {
      object objargValue = argValue;

      // Passed on as object.
      ulb_itemrevisionnodesresultIntf.SetItemRevisionNodes(objargValue);
    }
  }
}
