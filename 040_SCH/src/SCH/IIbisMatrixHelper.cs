namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS component pad matrix data</summary>
public static class IIbisMatrixHelper
{
    /// <summary>Calls through to IIbisMatrix::GetMatrixType to return it as an TIbisMatrixType.</summary>
    public static TIbisMatrixType GetMatrixType(this IIbisMatrix ibismatrixIntf)
    {
        // The enum cast passes undefined numbers through unchanged.
        return (TIbisMatrixType)ibismatrixIntf.Internal_GetMatrixType();
    }
    /// <summary>Calls through to IIbisMatrix::GetMatrixRows to return it as an IIbisMatrixRowList.</summary>
    public static IIbisMatrixRowList GetMatrixRows(this IIbisMatrix ibismatrixIntf)
    {
        // The as-cast yields null if the object is not an IIbisMatrixRowList.
        return ibismatrixIntf.Internal_GetMatrixRows() as IIbisMatrixRowList;
    }
}
