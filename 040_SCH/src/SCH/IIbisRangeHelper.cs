/*
 * Reports the statuses of a range's typical, minimum and maximum entries as TIbisNumStatus values.
 * These getters work on any IIbisRange, such as those returned by the package, model spec and
 * CComp getters.
 */
using SCH;

namespace SCH
{
public static class IIbisRangeHelper
{
    public static TIbisNumStatus GetTypStatus(this IIbisRange ibisrangeIntf)
    {
        return (TIbisNumStatus)ibisrangeIntf.Internal_GetTypStatus();
    }

    public static TIbisNumStatus GetMinStatus(this IIbisRange ibisrangeIntf)
    {
        return (TIbisNumStatus)ibisrangeIntf.Internal_GetMinStatus();
    }

    public static TIbisNumStatus GetMaxStatus(this IIbisRange ibisrangeIntf)
    {
        return (TIbisNumStatus)ibisrangeIntf.Internal_GetMaxStatus();
    }


}
}
