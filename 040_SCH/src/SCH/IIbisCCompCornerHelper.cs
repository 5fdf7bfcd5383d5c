/*
 * Typed getters for the five CComp values of a corner: the overall value, pullup, pulldown, power
 * clamp and ground clamp. Each calls its Internal_ counterpart and casts the result with as, so
 * callers must check for null when the object is null or is not an IIbisRange.
 */
using SCH;

namespace SCH
{
public static class IIbisCCompCornerHelper
{
    public static IIbisRange GetCComp(this IIbisCCompCorner ibisccompcornerIntf)
    {
        return ibisccompcornerIntf.Internal_GetCComp() as IIbisRange;
    }

    public static IIbisRange GetCCompPullup(this IIbisCCompCorner ibisccompcornerIntf)
    {
        return ibisccompcornerIntf.Internal_GetCCompPullup() as IIbisRange;
    }

    public static IIbisRange GetCCompPulldown(this IIbisCCompCorner ibisccompcornerIntf)
    {
        return ibisccompcornerIntf.Internal_GetCCompPulldown() as IIbisRange;
    }

    public static IIbisRange GetCCompPowerClamp(this IIbisCCompCorner ibisccompcornerIntf)
    {
        return ibisccompcornerIntf.Internal_GetCCompPowerClamp() as IIbisRange;
    }

    public static IIbisRange GetCCompGndClamp(this IIbisCCompCorner ibisccompcornerIntf)
    {
        return ibisccompcornerIntf.Internal_GetCCompGndClamp() as IIbisRange;
    }


}
}
