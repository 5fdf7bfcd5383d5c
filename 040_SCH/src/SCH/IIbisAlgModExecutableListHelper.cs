namespace SCH;

/// <summary>Helper class to provide access to AlgMod Executables</summary>
public static class IIbisAlgModExecutableListHelper
{
    /// <summary>Calls through to IIbisAlgModExecutableList::GetAlgModExecutable to return it as an IIbisAlgModExecutable.</summary>
    /// <param name="argIndex">Index of the Executable</param>
    public static IIbisAlgModExecutable GetAlgModExecutable(this IIbisAlgModExecutableList ibisalgmodexecutablelistIntf, int argIndex)
    {
        // The index is forwarded unchecked, and a mismatched element type gives null.
        return ibisalgmodexecutablelistIntf.Internal_GetAlgModExecutable(argIndex) as IIbisAlgModExecutable;
    }
}
