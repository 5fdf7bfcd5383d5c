/*
 * Returns the node at an index of the list typed as IIbisSNode, or null on a type mismatch.
 */
using SCH;

namespace SCH
{
public static class IIbisSNodeListHelper
{
    public static IIbisSNode GetNode(this IIbisSNodeList ibissnodelistIntf, System.Int32 argIndex)
    {
        return ibissnodelistIntf.Internal_GetNode(argIndex) as IIbisSNode;
    }


}
}
