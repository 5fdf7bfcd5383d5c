namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS switch info settings</summary>
public static class IIbisSwitchInfoHelper
{
    /// <summary>Calls through to IIbisSwitchInfo::GetRSeries to return it as an IIbisRange.</summary>
    public static IIbisRange GetRSeries(this IIbisSwitchInfo ibisswitchinfoIntf)
    {
        // The as-cast yields null, not an exception, when the returned object is not an
        // IIbisRange, so callers must null-check. A null receiver throws NullReferenceException
        // here, not ArgumentNullException.
        return ibisswitchinfoIntf.Internal_GetRSeries() as IIbisRange;
    }
    /// <summary>Calls through to IIbisSwitchInfo::GetLSeries to return it as an IIbisRange.</summary>
    public static IIbisRange GetLSeries(this IIbisSwitchInfo ibisswitchinfoIntf)
    {
        // As with the other series getters, a result of the wrong type comes back as null.
        return ibisswitchinfoIntf.Internal_GetLSeries() as IIbisRange;
    }
    /// <summary>Calls through to IIbisSwitchInfo::GetRlSeries to return it as an IIbisRange.</summary>
    public static IIbisRange GetRlSeries(this IIbisSwitchInfo ibisswitchinfoIntf)
    {
        // Null here can mean either no value or an object that is not an IIbisRange; this helper
        // does not tell them apart.
        return ibisswitchinfoIntf.Internal_GetRlSeries() as IIbisRange;
    }
    /// <summary>Calls through to IIbisSwitchInfo::GetCSeries to return it as an IIbisRange.</summary>
    public static IIbisRange GetCSeries(this IIbisSwitchInfo ibisswitchinfoIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibisswitchinfoIntf.Internal_GetCSeries() as IIbisRange;
    }
    /// <summary>Calls through to IIbisSwitchInfo::GetRcSeries to return it as an IIbisRange.</summary>
    public static IIbisRange GetRcSeries(this IIbisSwitchInfo ibisswitchinfoIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibisswitchinfoIntf.Internal_GetRcSeries() as IIbisRange;
    }
    /// <summary>Calls through to IIbisSwitchInfo::GetLcSeries to return it as an IIbisRange.</summary>
    public static IIbisRange GetLcSeries(this IIbisSwitchInfo ibisswitchinfoIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibisswitchinfoIntf.Internal_GetLcSeries() as IIbisRange;
    }
    /// <summary>Calls through to IIbisSwitchInfo::GetSeriesCurrent to return it as an IIbisCurve.</summary>
    public static IIbisCurve GetSeriesCurrent(this IIbisSwitchInfo ibisswitchinfoIntf)
    {
        // Null is returned both when there is no curve and when the object is not an IIbisCurve.
        return ibisswitchinfoIntf.Internal_GetSeriesCurrent() as IIbisCurve;
    }
    /// <summary>Calls through to IIbisSwitchInfo::GetSeriesMosfetList to return it as an IIbisSeriesMosfetList.</summary>
    public static IIbisSeriesMosfetList GetSeriesMosfetList(this IIbisSwitchInfo ibisswitchinfoIntf)
    {
        // The as-cast yields null if the list object does not implement IIbisSeriesMosfetList.
        return ibisswitchinfoIntf.Internal_GetSeriesMosfetList() as IIbisSeriesMosfetList;
    }
}
