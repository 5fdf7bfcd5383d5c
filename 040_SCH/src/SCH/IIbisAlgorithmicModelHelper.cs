namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS settings</summary>
public static class IIbisAlgorithmicModelHelper
{
    /// <summary>Calls through to IIbisAlgorithmicModel::GetAlgModExecutables to return it as an IIbisAlgModExecutableList.</summary>
    public static IIbisAlgModExecutableList GetAlgModExecutables(this IIbisAlgorithmicModel ibisalgorithmicmodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisAlgModExecutableList.
        return ibisalgorithmicmodelIntf.Internal_GetAlgModExecutables() as IIbisAlgModExecutableList;
    }
}
