namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS settings</summary>
public static class IIbisExternalModelHelper
{
    /// <summary>Calls through to IIbisExternalModel::GetCornerTyp to return it as an IIbisCorner.</summary>
    public static IIbisCorner GetCornerTyp(this IIbisExternalModel ibisexternalmodelIntf)
    {
        // The typ, min and max corners are fetched separately, and any of them may be null after
        // the as-cast.
        return ibisexternalmodelIntf.Internal_GetCornerTyp() as IIbisCorner;
    }
    /// <summary>Calls through to IIbisExternalModel::GetCornerMin to return it as an IIbisCorner.</summary>
    public static IIbisCorner GetCornerMin(this IIbisExternalModel ibisexternalmodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisCorner.
        return ibisexternalmodelIntf.Internal_GetCornerMin() as IIbisCorner;
    }
    /// <summary>Calls through to IIbisExternalModel::GetCornerMax to return it as an IIbisCorner.</summary>
    public static IIbisCorner GetCornerMax(this IIbisExternalModel ibisexternalmodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisCorner.
        return ibisexternalmodelIntf.Internal_GetCornerMax() as IIbisCorner;
    }
    /// <summary>Calls through to IIbisExternalModel::GetDigitalPortList to return it as an IIbisPortList.</summary>
    public static IIbisPortList GetDigitalPortList(this IIbisExternalModel ibisexternalmodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisPortList.
        return ibisexternalmodelIntf.Internal_GetDigitalPortList() as IIbisPortList;
    }
    /// <summary>Calls through to IIbisExternalModel::GetParamList to return it as an IIbisPortList.</summary>
    public static IIbisPortList GetParamList(this IIbisExternalModel ibisexternalmodelIntf)
    {
        // The result is typed as IIbisPortList, so it is null unless the object implements that
        // interface.
        return ibisexternalmodelIntf.Internal_GetParamList() as IIbisPortList;
    }
    /// <summary>Calls through to IIbisExternalModel::GetPortList to return it as an IIbisPortList.</summary>
    public static IIbisPortList GetPortList(this IIbisExternalModel ibisexternalmodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisPortList.
        return ibisexternalmodelIntf.Internal_GetPortList() as IIbisPortList;
    }
    /// <summary>Calls through to IIbisExternalModel::GetPortTypeList to return it as an IIbisPortTypeList.</summary>
    public static IIbisPortTypeList GetPortTypeList(this IIbisExternalModel ibisexternalmodelIntf)
    {
        // The as-cast yields null if the object is not an IIbisPortTypeList.
        return ibisexternalmodelIntf.Internal_GetPortTypeList() as IIbisPortTypeList;
    }
}
