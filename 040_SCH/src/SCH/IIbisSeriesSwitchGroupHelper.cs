/*
 * Returns the group's functions as IIbisStrings, or null if the underlying object is not that
 * type.
 */
using SCH;

namespace SCH
{
public static class IIbisSeriesSwitchGroupHelper
{
    public static IIbisStrings GetFunctions(this IIbisSeriesSwitchGroup ibisseriesswitchgroupIntf)
    {
        return ibisseriesswitchgroupIntf.Internal_GetFunctions() as IIbisStrings;
    }


}
}
