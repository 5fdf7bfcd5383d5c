namespace SCH;

/// <summary>Helper class to provide access to IBIS component lists</summary>
public static class IIbisComponentListHelper
{
    /// <summary>Calls through to IIbisComponentList::GetComponent to return it as an IIbisComponent.</summary>
    /// <param name="argIndex">Index of the component</param>
    public static IIbisComponent GetComponent(this IIbisComponentList ibiscomponentlistIntf, int argIndex)
    {
        // The index is forwarded unchecked, and a mismatched element type gives null.
        return ibiscomponentlistIntf.Internal_GetComponent(argIndex) as IIbisComponent;
    }
    /// <summary>Calls through to IIbisComponentList::GetComponentByName to return it as an IIbisComponent.</summary>
    /// <param name="argName">Name of the component</param>
    public static IIbisComponent GetComponentByName(this IIbisComponentList ibiscomponentlistIntf, string argName)
    {
        // The name is forwarded unchanged, and lookup rules belong to the underlying list. A
        // non-matching type gives null.
        return ibiscomponentlistIntf.Internal_GetComponentByName(argName) as IIbisComponent;
    }
}
