/*
 * Indexed access into the list that GetRangePList on a curve returns. Each entry is typed as
 * IIbisRangeP, or null if it is not one.
 */
using SCH;

namespace SCH
{
public static class IIbisRangePListHelper
{
    public static IIbisRangeP GetRangeP(this IIbisRangePList ibisrangeplistIntf, System.Int32 argIndex)
    {
        return ibisrangeplistIntf.Internal_GetRangeP(argIndex) as IIbisRangeP;
    }


}
}
