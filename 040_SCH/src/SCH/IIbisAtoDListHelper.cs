namespace SCH;

/// <summary>Helper class for provide access to IBIS list objects</summary>
public static class IIbisAtoDListHelper
{
    /// <summary>Calls through to IIbisAtoDList::GetAtoD to return it as an IIbisAtoD.</summary>
    /// <param name="argIndex">Index of the List element</param>
    public static IIbisAtoD GetAtoD(this IIbisAtoDList ibisatodlistIntf, int argIndex)
    {
        // The index is forwarded unchecked, and a mismatched element type gives null.
        return ibisatodlistIntf.Internal_GetAtoD(argIndex) as IIbisAtoD;
    }
}
