namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS Ami Alg Mod Executable settings</summary>
public static class IIbisAlgModExecutableHelper
{
    /// <summary>Calls through to IIbisAlgModExecutable::GetAmiParseTree to return it as an IIbisAmiParseTree.</summary>
    public static IIbisAmiParseTree GetAmiParseTree(this IIbisAlgModExecutable ibisalgmodexecutableIntf)
    {
        // The as-cast yields null if the object is not an IIbisAmiParseTree.
        return ibisalgmodexecutableIntf.Internal_GetAmiParseTree() as IIbisAmiParseTree;
    }
}
