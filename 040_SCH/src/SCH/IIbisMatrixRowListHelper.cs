namespace SCH;

/// <summary>Helper class to provide access to IBIS component matrix row lists</summary>
public static class IIbisMatrixRowListHelper
{
    /// <summary>Calls through to IIbisMatrixRowList::GetMatrixRow to return it as an IIbisMatrixRow.</summary>
    /// <param name="argIndex">Index of the Matrix Row</param>
    public static IIbisMatrixRow GetMatrixRow(this IIbisMatrixRowList ibismatrixrowlistIntf, int argIndex)
    {
        // The index is forwarded unchecked, and a mismatched element type gives null.
        return ibismatrixrowlistIntf.Internal_GetMatrixRow(argIndex) as IIbisMatrixRow;
    }
}
