/*
 * Indexed access to a circuit call list, casting each stored entry to IIbisCircuitCall or yielding
 * null.
 */
using SCH;

namespace SCH
{
public static class IIbisCircuitCallListHelper
{
    public static IIbisCircuitCall GetCircuitCall(this IIbisCircuitCallList ibiscircuitcalllistIntf, System.Int32 argIndex)
    {
        return ibiscircuitcalllistIntf.Internal_GetCircuitCall(argIndex) as IIbisCircuitCall;
    }


}
}
