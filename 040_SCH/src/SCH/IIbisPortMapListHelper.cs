/*
 * Indexed access into the list that GetPortMap on a circuit call returns. Each entry is typed as
 * IIbisPortMap, or null if it is not one.
 */
using SCH;

namespace SCH
{
public static class IIbisPortMapListHelper
{
    public static IIbisPortMap GetPortMap(this IIbisPortMapList ibisportmaplistIntf, System.Int32 argIndex)
    {
        return ibisportmaplistIntf.Internal_GetPortMap(argIndex) as IIbisPortMap;
    }


}
}
