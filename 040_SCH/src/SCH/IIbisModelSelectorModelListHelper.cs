namespace SCH;

/// <summary>Helper class to provide access to IBIS model selector model lists</summary>
public static class IIbisModelSelectorModelListHelper
{
    /// <summary>Calls through to IIbisModelSelectorModelList::GetModelSelectorModel to return it as an IIbisModelSelectorModel.</summary>
    /// <param name="argIndex">Index of the model</param>
    public static IIbisModelSelectorModel GetModelSelectorModel(this IIbisModelSelectorModelList ibismodelselectormodellistIntf, int argIndex)
    {
        // The index is forwarded unchecked, and a mismatched element type gives null.
        return ibismodelselectormodellistIntf.Internal_GetModelSelectorModel(argIndex) as IIbisModelSelectorModel;
    }
    /// <summary>Calls through to IIbisModelSelectorModelList::GetModelSelectorModelByName to return it as an IIbisModelSelectorModel.</summary>
    /// <param name="argName">Name of the model</param>
    public static IIbisModelSelectorModel GetModelSelectorModelByName(this IIbisModelSelectorModelList ibismodelselectormodellistIntf, string argName)
    {
        // The name goes through unchanged, and matching rules such as case or a missing name are
        // decided by the underlying list. A non-matching type gives null.
        return ibismodelselectormodellistIntf.Internal_GetModelSelectorModelByName(argName) as IIbisModelSelectorModel;
    }
}
