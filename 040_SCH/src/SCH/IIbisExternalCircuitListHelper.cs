namespace SCH;

/// <summary>Helper class to provide access to External Circuits</summary>
public static class IIbisExternalCircuitListHelper
{
    /// <summary>Calls through to IIbisExternalCircuitList::GetExternalCircuit to return it as an IIbisExternalCircuit.</summary>
    /// <param name="argIndex">Index of the Circuit</param>
    public static IIbisExternalCircuit GetExternalCircuit(this IIbisExternalCircuitList ibisexternalcircuitlistIntf, int argIndex)
    {
        // The index is forwarded unchecked, and a mismatched element type gives null.
        return ibisexternalcircuitlistIntf.Internal_GetExternalCircuit(argIndex) as IIbisExternalCircuit;
    }
}
