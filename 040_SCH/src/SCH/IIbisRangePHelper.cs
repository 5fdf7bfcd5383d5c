/*
 * Casts the raw value status of an IIbisRangeP to TIbisNumStatus.
 */
using SCH;

namespace SCH
{
public static class IIbisRangePHelper
{
    public static TIbisNumStatus GetValueStatus(this IIbisRangeP ibisrangepIntf)
    {
        return (TIbisNumStatus)ibisrangepIntf.Internal_GetValueStatus();
    }


}
}
