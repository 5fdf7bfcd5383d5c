namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS settings</summary>
public static class IIbisComponentHelper
{
    /// <summary>Calls through to IIbisComponent::GetPackage to return it as an IIbisPackage.</summary>
    public static IIbisPackage GetPackage(this IIbisComponent ibiscomponentIntf)
    {
        // Every getter in this class returns null when the object lacks the expected interface.
        return ibiscomponentIntf.Internal_GetPackage() as IIbisPackage;
    }
    /// <summary>Calls through to IIbisComponent::GetPins to return it as an IIbisPinList.</summary>
    public static IIbisPinList GetPins(this IIbisComponent ibiscomponentIntf)
    {
        // The as-cast yields null if the object is not an IIbisPinList.
        return ibiscomponentIntf.Internal_GetPins() as IIbisPinList;
    }
    /// <summary>Calls through to IIbisComponent::GetPinMappings to return it as an IIbisPinMappingList.</summary>
    public static IIbisPinMappingList GetPinMappings(this IIbisComponent ibiscomponentIntf)
    {
        // The as-cast yields null if the object is not an IIbisPinMappingList.
        return ibiscomponentIntf.Internal_GetPinMappings() as IIbisPinMappingList;
    }
    /// <summary>Calls through to IIbisComponent::GetDiffPins to return it as an IIbisDiffPinList.</summary>
    public static IIbisDiffPinList GetDiffPins(this IIbisComponent ibiscomponentIntf)
    {
        // The as-cast yields null if the object is not an IIbisDiffPinList.
        return ibiscomponentIntf.Internal_GetDiffPins() as IIbisDiffPinList;
    }
    /// <summary>Calls through to IIbisComponent::GetSiLocation to return it as an TIbisTestLocationType.</summary>
    public static TIbisTestLocationType GetSiLocation(this IIbisComponent ibiscomponentIntf)
    {
        // The enum cast is unvalidated; the same holds for the timing location below.
        return (TIbisTestLocationType)ibiscomponentIntf.Internal_GetSiLocation();
    }
    /// <summary>Calls through to IIbisComponent::GetTimingLocation to return it as an TIbisTestLocationType.</summary>
    public static TIbisTestLocationType GetTimingLocation(this IIbisComponent ibiscomponentIntf)
    {
        // The enum cast passes undefined numbers through unchanged.
        return (TIbisTestLocationType)ibiscomponentIntf.Internal_GetTimingLocation();
    }
    /// <summary>Calls through to IIbisComponent::GetSeriesSwitchGroups to return it as an IIbisSeriesSwitchGroupList.</summary>
    public static IIbisSeriesSwitchGroupList GetSeriesSwitchGroups(this IIbisComponent ibiscomponentIntf)
    {
        // The as-cast yields null if the object is not an IIbisSeriesSwitchGroupList.
        return ibiscomponentIntf.Internal_GetSeriesSwitchGroups() as IIbisSeriesSwitchGroupList;
    }
    /// <summary>Calls through to IIbisComponent::GetSeriesPinMappings to return it as an IIbisSeriesPinMappingList.</summary>
    public static IIbisSeriesPinMappingList GetSeriesPinMappings(this IIbisComponent ibiscomponentIntf)
    {
        // The as-cast yields null if the object is not an IIbisSeriesPinMappingList.
        return ibiscomponentIntf.Internal_GetSeriesPinMappings() as IIbisSeriesPinMappingList;
    }
    /// <summary>Calls through to IIbisComponent::GetAlternatePackageModels to return it as an IIbisAlternatePackageModelList.</summary>
    public static IIbisAlternatePackageModelList GetAlternatePackageModels(this IIbisComponent ibiscomponentIntf)
    {
        // The as-cast yields null if the object is not an IIbisAlternatePackageModelList.
        return ibiscomponentIntf.Internal_GetAlternatePackageModels() as IIbisAlternatePackageModelList;
    }
    /// <summary>Calls through to IIbisComponent::GetNodes to return it as an IIbisSNodeList.</summary>
    public static IIbisSNodeList GetNodes(this IIbisComponent ibiscomponentIntf)
    {
        // The as-cast yields null if the object is not an IIbisSNodeList.
        return ibiscomponentIntf.Internal_GetNodes() as IIbisSNodeList;
    }
    /// <summary>Calls through to IIbisComponent::GetCircuitCalls to return it as an IIbisCircuitCallList.</summary>
    public static IIbisCircuitCallList GetCircuitCalls(this IIbisComponent ibiscomponentIntf)
    {
        // The as-cast yields null if the object is not an IIbisCircuitCallList.
        return ibiscomponentIntf.Internal_GetCircuitCalls() as IIbisCircuitCallList;
    }
    /// <summary>Calls through to IIbisComponent::GetComponentEmi to return it as an IIbisComponentEmi.</summary>
    public static IIbisComponentEmi GetComponentEmi(this IIbisComponent ibiscomponentIntf)
    {
        // The as-cast yields null if the object is not an IIbisComponentEmi.
        return ibiscomponentIntf.Internal_GetComponentEmi() as IIbisComponentEmi;
    }
    /// <summary>Calls through to IIbisComponent::GetModels to return it as an IIbisModelList.</summary>
    public static IIbisModelList GetModels(this IIbisComponent ibiscomponentIntf)
    {
        // The as-cast yields null if the object is not an IIbisModelList.
        return ibiscomponentIntf.Internal_GetModels() as IIbisModelList;
    }
    /// <summary>Calls through to IIbisComponent::GetModelSelectors to return it as an IIbisModelSelectorList.</summary>
    public static IIbisModelSelectorList GetModelSelectors(this IIbisComponent ibiscomponentIntf)
    {
        // The as-cast yields null if the object is not an IIbisModelSelectorList.
        return ibiscomponentIntf.Internal_GetModelSelectors() as IIbisModelSelectorList;
    }
}
