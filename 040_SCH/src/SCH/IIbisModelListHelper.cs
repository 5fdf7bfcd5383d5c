namespace SCH;

/// <summary>Helper class to provide access to IBIS model lists</summary>
public static class IIbisModelListHelper
{
    /// <summary>Calls through to IIbisModelList::GetModel to return it as an IIbisModel.</summary>
    /// <param name="argIndex">Index of the model</param>
    public static IIbisModel GetModel(this IIbisModelList ibismodellistIntf, int argIndex)
    {
        // The index is forwarded unchecked, and a mismatched element type gives null.
        return ibismodellistIntf.Internal_GetModel(argIndex) as IIbisModel;
    }
}
