namespace SCH;

/// <summary>Helper class for provide access to IBIS list objects</summary>
public static class IIbisPortTypeListHelper
{
    /// <summary>Calls through to IIbisPortTypeList::GetPortType to return it as an IIbisPortType.</summary>
    /// <param name="argIndex">Index of the List element</param>
    public static IIbisPortType GetPortType(this IIbisPortTypeList ibisporttypelistIntf, int argIndex)
    {
        // The index is forwarded unchecked, and a mismatched element type gives null.
        return ibisporttypelistIntf.Internal_GetPortType(argIndex) as IIbisPortType;
    }
}
