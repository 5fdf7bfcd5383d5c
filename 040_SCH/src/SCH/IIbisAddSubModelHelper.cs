namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS additional model settings</summary>
public static class IIbisAddSubModelHelper
{
    /// <summary>Calls through to IIbisAddSubModel::GetSubModelMode to return it as an TIbisSubModelMode.</summary>
    public static TIbisSubModelMode GetSubModelMode(this IIbisAddSubModel ibisaddsubmodelIntf)
    {
        // The enum cast does not check the value, so an undefined number passes through as an
        // unnamed TIbisSubModelMode.
        return (TIbisSubModelMode)ibisaddsubmodelIntf.Internal_GetSubModelMode();
    }
}
