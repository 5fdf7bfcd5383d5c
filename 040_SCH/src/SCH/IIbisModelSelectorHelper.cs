namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS settings</summary>
public static class IIbisModelSelectorHelper
{
    /// <summary>Calls through to IIbisModelSelector::GetModelList to return it as an IIbisModelSelectorModelList.</summary>
    public static IIbisModelSelectorModelList GetModelList(this IIbisModelSelector ibismodelselectorIntf)
    {
        // The as-cast yields null if the object is not an IIbisModelSelectorModelList.
        return ibismodelselectorIntf.Internal_GetModelList() as IIbisModelSelectorModelList;
    }
    /// <summary>Calls through to IIbisModelSelector::GetUsage to return it as an TIbisModelUsage.</summary>
    public static TIbisModelUsage GetUsage(this IIbisModelSelector ibismodelselectorIntf)
    {
        // The enum cast passes undefined numbers through unchanged.
        return (TIbisModelUsage)ibismodelselectorIntf.Internal_GetUsage();
    }
}
