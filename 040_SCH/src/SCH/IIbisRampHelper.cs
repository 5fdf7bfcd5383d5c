namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS ramps</summary>
public static class IIbisRampHelper
{
    /// <summary>Calls through to IIbisRamp::GetD_r to return it as an IIbisRampLine.</summary>
    public static IIbisRampLine GetD_r(this IIbisRamp ibisrampIntf)
    {
        // The as-cast yields null, without throwing, if the object is not an IIbisRampLine.
        return ibisrampIntf.Internal_GetD_r() as IIbisRampLine;
    }
    /// <summary>Calls through to IIbisRamp::GetD_f to return it as an IIbisRampLine.</summary>
    public static IIbisRampLine GetD_f(this IIbisRamp ibisrampIntf)
    {
        // The as-cast yields null, without throwing, if the object is not an IIbisRampLine.
        return ibisrampIntf.Internal_GetD_f() as IIbisRampLine;
    }
    /// <summary>Calls through to IIbisRamp::GetRloadStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetRloadStatus(this IIbisRamp ibisrampIntf)
    {
        // The enum cast passes undefined numbers through unchanged.
        return (TIbisNumStatus)ibisrampIntf.Internal_GetRloadStatus();
    }
}
