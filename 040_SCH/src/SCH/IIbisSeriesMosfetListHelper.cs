/*
 * Indexed access to a series MOSFET list, casting the stored object to IIbisSeriesMosfet or
 * returning null.
 */
using SCH;

namespace SCH
{
public static class IIbisSeriesMosfetListHelper
{
    public static IIbisSeriesMosfet GetSeriesMosfet(this IIbisSeriesMosfetList ibisseriesmosfetlistIntf, System.Int32 argIndex)
    {
        return ibisseriesmosfetlistIntf.Internal_GetSeriesMosfet(argIndex) as IIbisSeriesMosfet;
    }


}
}
