namespace SCH;

/// <summary>Helper class to provide access to IBIS sub model lists</summary>
public static class IIbisSubModelListHelper
{
    /// <summary>Calls through to IIbisSubModelList::GetSubModel to return it as an IIbisSubModel.</summary>
    /// <param name="argIndex">Index of the model</param>
    public static IIbisSubModel GetSubModel(this IIbisSubModelList ibissubmodellistIntf, int argIndex)
    {
        // The index is forwarded unchecked, and a mismatched element type gives null.
        return ibissubmodellistIntf.Internal_GetSubModel(argIndex) as IIbisSubModel;
    }
}
