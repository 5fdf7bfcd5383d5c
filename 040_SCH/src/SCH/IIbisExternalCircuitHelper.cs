namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS settings</summary>
public static class IIbisExternalCircuitHelper
{
    /// <summary>Calls through to IIbisExternalCircuit::GetExternalModel to return it as an IIbisExternalModel.</summary>
    public static IIbisExternalModel GetExternalModel(this IIbisExternalCircuit ibisexternalcircuitIntf)
    {
        // The as-cast yields null if the object is not an IIbisExternalModel.
        return ibisexternalcircuitIntf.Internal_GetExternalModel() as IIbisExternalModel;
    }
}
