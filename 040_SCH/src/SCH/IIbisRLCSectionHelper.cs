namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS RLC section data</summary>
public static class IIbisRLCSectionHelper
{
    /// <summary>Calls through to IIbisRLCSection::GetLenStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetLenStatus(this IIbisRLCSection ibisrlcsectionIntf)
    {
        // Each status cast in this class is unvalidated, so unknown numbers pass through.
        return (TIbisNumStatus)ibisrlcsectionIntf.Internal_GetLenStatus();
    }
    /// <summary>Calls through to IIbisRLCSection::GetLStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetLStatus(this IIbisRLCSection ibisrlcsectionIntf)
    {
        // The enum cast is not validated, so unknown values pass through.
        return (TIbisNumStatus)ibisrlcsectionIntf.Internal_GetLStatus();
    }
    /// <summary>Calls through to IIbisRLCSection::GetRStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetRStatus(this IIbisRLCSection ibisrlcsectionIntf)
    {
        // The enum cast is not validated, so unknown values pass through.
        return (TIbisNumStatus)ibisrlcsectionIntf.Internal_GetRStatus();
    }
    /// <summary>Calls through to IIbisRLCSection::GetCStatus to return it as an TIbisNumStatus.</summary>
    public static TIbisNumStatus GetCStatus(this IIbisRLCSection ibisrlcsectionIntf)
    {
        // The enum cast is not validated, so unknown values pass through.
        return (TIbisNumStatus)ibisrlcsectionIntf.Internal_GetCStatus();
    }
}
