namespace SCH;

/// <summary>Helper class to provide access to IBIS model selector lists</summary>
public static class IIbisModelSelectorListHelper
{
    /// <summary>Calls through to IIbisModelSelectorList::GetModelSelector to return it as an IIbisModelSelector.</summary>
    /// <param name="argIndex">Index of the MS</param>
    public static IIbisModelSelector GetModelSelector(this IIbisModelSelectorList ibismodelselectorlistIntf, int argIndex)
    {
        // The index is forwarded unchecked, and a mismatched element type gives null.
        return ibismodelselectorlistIntf.Internal_GetModelSelector(argIndex) as IIbisModelSelector;
    }
    /// <summary>Calls through to IIbisModelSelectorList::GetModelSelectorByName to return it as an IIbisModelSelector.</summary>
    /// <param name="argName">Name of the MS</param>
    public static IIbisModelSelector GetModelSelectorByName(this IIbisModelSelectorList ibismodelselectorlistIntf, string argName)
    {
        // The name is forwarded unchanged, and lookup rules belong to the underlying list. A
        // non-matching type gives null.
        return ibismodelselectorlistIntf.Internal_GetModelSelectorByName(argName) as IIbisModelSelector;
    }
}
