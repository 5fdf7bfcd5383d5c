/*
 * Status getters for a differential pin's Vdiff and for its typical, minimum and maximum Tdelay.
 * Each reads the raw value from its Internal_ member and casts it to TIbisNumStatus, and nothing
 * here checks or caches the result.
 */
using SCH;

namespace SCH
{
public static class IIbisDiffPinHelper
{
    public static TIbisNumStatus GetVdiffStatus(this IIbisDiffPin ibisdiffpinIntf)
    {
        return (TIbisNumStatus)ibisdiffpinIntf.Internal_GetVdiffStatus();
    }

    public static TIbisNumStatus GetTdelayTypStatus(this IIbisDiffPin ibisdiffpinIntf)
    {
        return (TIbisNumStatus)ibisdiffpinIntf.Internal_GetTdelayTypStatus();
    }

    public static TIbisNumStatus GetTdelayMinStatus(this IIbisDiffPin ibisdiffpinIntf)
    {
        return (TIbisNumStatus)ibisdiffpinIntf.Internal_GetTdelayMinStatus();
    }

    public static TIbisNumStatus GetTdelayMaxStatus(this IIbisDiffPin ibisdiffpinIntf)
    {
        return (TIbisNumStatus)ibisdiffpinIntf.Internal_GetTdelayMaxStatus();
    }


}
}
