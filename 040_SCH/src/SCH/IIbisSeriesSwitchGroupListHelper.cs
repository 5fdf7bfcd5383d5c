/*
 * Indexed access to series switch groups. Each entry is cast to IIbisSeriesSwitchGroup, so a
 * mismatched object yields null.
 */
using SCH;

namespace SCH
{
public static class IIbisSeriesSwitchGroupListHelper
{
    public static IIbisSeriesSwitchGroup GetSeriesSwitchGroup(this IIbisSeriesSwitchGroupList ibisseriesswitchgrouplistIntf, System.Int32 argIndex)
    {
        return ibisseriesswitchgrouplistIntf.Internal_GetSeriesSwitchGroup(argIndex) as IIbisSeriesSwitchGroup;
    }


}
}
