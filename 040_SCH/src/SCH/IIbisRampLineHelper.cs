namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS settings</summary>
public static class IIbisRampLineHelper
{
    /// <summary>Calls through to IIbisRampLine::GetTypStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetTypStatus(this IIbisRampLine ibisramplineIntf)
    {
        // The enum cast does not validate the value; compare it against named members before
        // relying on it.
        return (TIbisNumStatus)ibisramplineIntf.Internal_GetTypStatus();
    }
    /// <summary>Calls through to IIbisRampLine::GetMinStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetMinStatus(this IIbisRampLine ibisramplineIntf)
    {
        // The enum cast does not validate the value; an unknown status is returned as is.
        return (TIbisNumStatus)ibisramplineIntf.Internal_GetMinStatus();
    }
    /// <summary>Calls through to IIbisRampLine::GetMaxStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetMaxStatus(this IIbisRampLine ibisramplineIntf)
    {
        // The enum cast does not validate the value; an unknown status is returned as is.
        return (TIbisNumStatus)ibisramplineIntf.Internal_GetMaxStatus();
    }
}
