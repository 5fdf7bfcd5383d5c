namespace SCH;

/// <summary>Helper class for provide access to IBIS list objects</summary>
public static class IIbisDtoAListHelper
{
    /// <summary>Calls through to IIbisDtoAList::GetDtoA to return it as an IIbisDtoA.</summary>
    /// <param name="argIndex">Index of the List element</param>
    public static IIbisDtoA GetDtoA(this IIbisDtoAList ibisdtoalistIntf, int argIndex)
    {
        // The index is forwarded unchecked, and a mismatched element type gives null.
        return ibisdtoalistIntf.Internal_GetDtoA(argIndex) as IIbisDtoA;
    }
}
