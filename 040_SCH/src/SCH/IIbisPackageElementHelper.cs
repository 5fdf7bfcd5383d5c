namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS package element data</summary>
public static class IIbisPackageElementHelper
{
    /// <summary>Calls through to IIbisPackageElement::GetElementType to return it as an TIbisPackageElementType.</summary>
    public static TIbisPackageElementType GetElementType(this IIbisPackageElement ibispackageelementIntf)
    {
        // The enum cast is unvalidated, so an unknown element type passes through.
        return (TIbisPackageElementType)ibispackageelementIntf.Internal_GetElementType();
    }
    /// <summary>Calls through to IIbisPackageElement::GetFork to return it as an IIbisPackageElementList.</summary>
    public static IIbisPackageElementList GetFork(this IIbisPackageElement ibispackageelementIntf)
    {
        // A fork yields a nested element list, so walking the elements can recurse. A type
        // mismatch gives null.
        return ibispackageelementIntf.Internal_GetFork() as IIbisPackageElementList;
    }
    /// <summary>Calls through to IIbisPackageElement::GetRLCSection to return it as an IIbisRLCSection.</summary>
    public static IIbisRLCSection GetRLCSection(this IIbisPackageElement ibispackageelementIntf)
    {
        // The as-cast yields null if the object is not an IIbisRLCSection.
        return ibispackageelementIntf.Internal_GetRLCSection() as IIbisRLCSection;
    }
}
