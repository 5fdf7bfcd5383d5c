namespace SCH;

/// <summary>Helper class to provide access to IBIS package element lists</summary>
public static class IIbisPackageElementListHelper
{
    /// <summary>Calls through to IIbisPackageElementList::GetPackageElement to return it as an IIbisPackageElement.</summary>
    /// <param name="argIndex">Index of the Element</param>
    public static IIbisPackageElement GetPackageElement(this IIbisPackageElementList ibispackageelementlistIntf, int argIndex)
    {
        // The index is forwarded unchecked, and a mismatched element type gives null.
        return ibispackageelementlistIntf.Internal_GetPackageElement(argIndex) as IIbisPackageElement;
    }
}
