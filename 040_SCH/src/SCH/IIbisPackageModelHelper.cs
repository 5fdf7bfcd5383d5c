namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS component package model data</summary>
public static class IIbisPackageModelHelper
{
    /// <summary>Calls through to IIbisPackageModel::GetPinNumbers to return it as an IIbisStrings.</summary>
    public static IIbisStrings GetPinNumbers(this IIbisPackageModel ibispackagemodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisStrings.
        return ibispackagemodelIntf.Internal_GetPinNumbers() as IIbisStrings;
    }
    /// <summary>Calls through to IIbisPackageModel::GetPinSections to return it as an IIbisPackageElementList.</summary>
    /// <param name="argIndex">Index of the Pin.</param>
    public static IIbisPackageElementList GetPinSections(this IIbisPackageModel ibispackagemodelIntf, int argIndex)
    {
        // The pin index is forwarded unchecked, and its range is set by the underlying model. A
        // type mismatch gives null.
        return ibispackagemodelIntf.Internal_GetPinSections(argIndex) as IIbisPackageElementList;
    }
    /// <summary>Calls through to IIbisPackageModel::GetResistanceMatrix to return it as an IIbisMatrix.</summary>
    public static IIbisMatrix GetResistanceMatrix(this IIbisPackageModel ibispackagemodelIntf)
    {
        // Each matrix getter returns null when the object is not an IIbisMatrix.
        return ibispackagemodelIntf.Internal_GetResistanceMatrix() as IIbisMatrix;
    }
    /// <summary>Calls through to IIbisPackageModel::GetInductanceMatrix to return it as an IIbisMatrix.</summary>
    public static IIbisMatrix GetInductanceMatrix(this IIbisPackageModel ibispackagemodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibispackagemodelIntf.Internal_GetInductanceMatrix() as IIbisMatrix;
    }
    /// <summary>Calls through to IIbisPackageModel::GetCapacitanceMatrix to return it as an IIbisMatrix.</summary>
    public static IIbisMatrix GetCapacitanceMatrix(this IIbisPackageModel ibispackagemodelIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibispackagemodelIntf.Internal_GetCapacitanceMatrix() as IIbisMatrix;
    }
}
