/*
 * Returns the call's port map as a typed IIbisPortMapList, or null if the underlying object is not
 * one.
 */
using SCH;

namespace SCH
{
public static class IIbisCircuitCallHelper
{
    public static IIbisPortMapList GetPortMap(this IIbisCircuitCall ibiscircuitcallIntf)
    {
        return ibiscircuitcallIntf.Internal_GetPortMap() as IIbisPortMapList;
    }


}
}
