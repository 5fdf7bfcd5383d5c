namespace SCH;

/// <summary>Helper class for provide access to IBIS list objects</summary>
public static class IIbisPortListHelper
{
    /// <summary>Calls through to IIbisPortList::GetPort to return it as an IIbisPort.</summary>
    /// <param name="argIndex">Index of the List element</param>
    public static IIbisPort GetPort(this IIbisPortList ibisportlistIntf, int argIndex)
    {
        // The index is forwarded unchecked, and a mismatched element type gives null.
        return ibisportlistIntf.Internal_GetPort(argIndex) as IIbisPort;
    }
}
