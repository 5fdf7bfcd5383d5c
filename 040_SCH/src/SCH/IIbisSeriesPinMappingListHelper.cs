/*
 * Returns the series pin mapping at an index, typed as IIbisSeriesPinMapping, or null when the
 * stored object has another type.
 */
using SCH;

namespace SCH
{
public static class IIbisSeriesPinMappingListHelper
{
    public static IIbisSeriesPinMapping GetSeriesPinMapping(this IIbisSeriesPinMappingList ibisseriespinmappinglistIntf, System.Int32 argIndex)
    {
        return ibisseriespinmappinglistIntf.Internal_GetSeriesPinMapping(argIndex) as IIbisSeriesPinMapping;
    }


}
}
