/*
 * Gives a series MOSFET's Is curve typed as IIbisCurve, or null if the object has another type. It
 * also gives the status of Vds as a TIbisNumStatus value.
 */
using SCH;

namespace SCH
{
public static class IIbisSeriesMosfetHelper
{
    public static IIbisCurve GetIs(this IIbisSeriesMosfet ibisseriesmosfetIntf)
    {
        return ibisseriesmosfetIntf.Internal_GetIs() as IIbisCurve;
    }

    public static TIbisNumStatus GetVdsStatus(this IIbisSeriesMosfet ibisseriesmosfetIntf)
    {
        return (TIbisNumStatus)ibisseriesmosfetIntf.Internal_GetVdsStatus();
    }


}
}
