namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS settings</summary>
public static class IIbisCornerHelper
{
    /// <summary>Calls through to IIbisCorner::GetDtoAList to return it as an IIbisDtoAList.</summary>
    public static IIbisDtoAList GetDtoAList(this IIbisCorner ibiscornerIntf)
    {
        // The as-cast yields null if the object is not an IIbisDtoAList.
        return ibiscornerIntf.Internal_GetDtoAList() as IIbisDtoAList;
    }
    /// <summary>Calls through to IIbisCorner::GetAtoDList to return it as an IIbisAtoDList.</summary>
    public static IIbisAtoDList GetAtoDList(this IIbisCorner ibiscornerIntf)
    {
        // The as-cast yields null if the object is not an IIbisAtoDList.
        return ibiscornerIntf.Internal_GetAtoDList() as IIbisAtoDList;
    }
}
